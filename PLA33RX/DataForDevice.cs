using System;
using System.Collections.Generic;

namespace PLA33RX
{
    /// <summary>
    /// Data for device.
    /// </summary>
    internal class DataForDevice
    {
        /// <summary>
        /// The settings.
        /// </summary>
        public List<byte> Settings { get; private set; }
        /// <summary>
        /// The dos.
        /// </summary>
        public List<byte> Dos { get; private set; }
        /// <summary>
        /// The firmware version.
        /// </summary>
        public Version FirmwareVersion { get; private set; }
        /// <summary>
        /// The hardware version.
        /// </summary>
        public Version HardwareVersion { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataForDevice"/> class with specified data sets.
        /// </summary>
        /// <param name="settings">Settings.</param>
        /// <param name="dos">Dos.</param>
        /// <param name="firmwareVersion">Firmware version.</param>
        /// <param name="hardwareVersion">Hardware version.</param>
        public DataForDevice(List<byte> settings, List<byte> dos, Version firmwareVersion, Version hardwareVersion)
        {
            // The lists are stored as passed, not copied, so a later change by the caller to
            // either list also shows here; the private setters only stop the references being
            // replaced.
            this.Settings = settings;
            this.Dos = dos;
            // No null check is made, so either version may be null and readers of these properties
            // must allow for that.
            this.FirmwareVersion = firmwareVersion;
            this.HardwareVersion = hardwareVersion;
        }
    }
}
