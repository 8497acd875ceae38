using System;

namespace cs_torviTo
{
    /// <summary>
    /// The device (with its range) whose data a chart or table window asks to load again.
    /// </summary>
    public class RefreshResultsEventArgs : EventArgs
    {
        public IdentifyDevice IdentifyDevice { get; private set; }

        public RefreshResultsEventArgs(IdentifyDevice identifyDevice)
        {
            IdentifyDevice = identifyDevice;
        }
    }
}
