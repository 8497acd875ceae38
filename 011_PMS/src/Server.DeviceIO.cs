using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace PMS
{
    /// <summary>
    /// Reading and writing the devices through their channels.
    /// </summary>
    public partial class Server
    {
        public override byte[] ReadDeviceConfiguration(bool isServiceMode, string guid, byte fcemodbus, ushort startAddress, ushort numRegisters)
        {
            throw new NotImplementedException();
        }

        public override List<byte[]> ReadDeviceConfiguration(List<Hashtable> htl)
        {
            throw new NotImplementedException();
        }

        public override TYPE_PROTOCOL GetTypeProtocol(string guid)
        {
            throw new NotImplementedException();
        }

        public override byte[] RemoteExecuteCommands(string guid, byte fcemodbus, ushort startAddress, ushort numRegisters)
        {
            throw new NotImplementedException();
        }

        public override byte[] RemoteWriteExecuteCommands(string guid, byte fcemodbus, ushort startAddress, byte[] regCollection, bool clientRequest, bool noPause)
        {
            throw new NotImplementedException();
        }

        public override void PlaUpdateFirmwareVersion(DeviceVersion deviceVersion)
        {
            throw new NotImplementedException();
        }

        public override DateTime Pla33GetDeviceDateTime(string guid, DeviceVersion version)
        {
            throw new NotImplementedException();
        }

        public override void Pla33LoadProfileGetData(string guid, DeviceVersion version)
        {
            throw new NotImplementedException();
        }

        public override void Pla33LoadProfileCreate(string guid, UInt16 interval, DeviceVersion version)
        {
            throw new NotImplementedException();
        }

        public override void Pla33LoadProfileDelete(string guid)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Reads one block of a PLA33's flash memory at addr with the device's flash function fce.
        /// </summary>
        private byte[] ReadNativeFlash(string guid, byte fce, uint addr)
        {
            throw new NotImplementedException();
        }
    }
}
