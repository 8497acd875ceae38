using System.Threading;

namespace PMS
{
    /// <summary>
    /// The named Ready/Work event pair of one device's read form.
    /// </summary>
    public class MyEventHandle
    {
        public MyEventHandle(string guid, EventWaitHandle readyHandle, EventWaitHandle workHandle)
        {
            Guid = guid;
            ReadyHandle = readyHandle;
            WorkHandle = workHandle;
        }

        public string Guid { get; private set; }
        public EventWaitHandle ReadyHandle { get; private set; }
        public EventWaitHandle WorkHandle { get; private set; }
    }
}
