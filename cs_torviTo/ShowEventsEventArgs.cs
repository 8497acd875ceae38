using System;

namespace cs_torviTo
{
    /// <summary>
    /// The device whose events a chart or table window asks to show in a table.
    /// </summary>
    public class ShowEventsEventArgs : EventArgs
    {
        public IdentifyDevice IdentifyDevice { get; private set; }

        public ShowEventsEventArgs(IdentifyDevice identifyDevice)
        {
            IdentifyDevice = identifyDevice;
        }
    }
}
