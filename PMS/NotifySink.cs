using System;

namespace PMS
{
    /// <summary>
    /// The client's end of the server's messages: the server's ClientMessages events call it
    /// over the client's callback channel, and it hands each message to the main window.
    /// </summary>
    public class NotifySink : NotifyCallbackSink
    {
        private readonly DelegateSayFromServer _sayFromServer;
        private readonly DelegateSayFromServerExceptionHandler _sayFromServerException;

        public NotifySink(DelegateSayFromServer sayFromServer, DelegateSayFromServerExceptionHandler sayFromServerException)
        {
            _sayFromServer = sayFromServer;
            _sayFromServerException = sayFromServerException;
        }

        protected override void OnNotifyCallback(string s)
        {
            _sayFromServer(s);
        }

        protected override void OnNotifyCallbackException(byte exception, string text)
        {
            _sayFromServerException(exception, text);
        }

        /// <summary>
        /// Lives as long as the client: the server keeps calling it.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
