using System;

namespace cs_torviTo
{
    /// <summary>
    /// The button pressed in a chart or table window and the device (with its range) it shows.
    /// </summary>
    public class PrevNextButtonEventArgs : EventArgs
    {
        public PrevNextButton PrevNextButton { get; private set; }
        public IdentifyDevice IdentifyDevice { get; private set; }

        public PrevNextButtonEventArgs(PrevNextButton prevNextButton, IdentifyDevice identifyDevice)
        {
            PrevNextButton = prevNextButton;
            IdentifyDevice = identifyDevice;
        }
    }
}
