using System;

namespace PMS
{
    /// <summary>
    /// Odvozená třída pro komunikaci serveru s client aplikací
    /// </summary>
    public abstract class NotifyCallbackSink : MarshalByRefObject
    {
        /// <summary>
        /// Když je poslán string, je volána tato metoda
        /// Unmark with FireNotifyCallback(string);
        /// </summary>
        /// <param name="s"></param>
        protected abstract void OnNotifyCallback(string s);
        /// <summary>
        /// Když je poslána výjimka, je volána tato metoda
        /// Unmark with FireNotifyCallbackException(byte, string);
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="text"></param>
        protected abstract void OnNotifyCallbackException(byte exception, string text);
        /// <summary>
        /// The public entry point that the server calls on this client-side sink; derived classes
        /// handle it in OnNotifyCallback.
        /// </summary>
        public void FireNotifyCallback(string s)
        {
            OnNotifyCallback(s);
        }
        /// <summary>
        /// The exception is sent as a byte code with text, not as an Exception object, so nothing
        /// needs to be serializable across the remoting boundary.
        /// </summary>
        public void FireNotifyCallbackException(byte exception, string text)
        {
            OnNotifyCallbackException(exception, text);
        }
    }
}
