/*
 * Lets subscribers receive broadcast messages and exception notices, and lets server code push
 * both to every subscriber. The class derives from MarshalByRefObject, so callers in another
 * application domain hold a proxy to it; its instance event accessors forward to static events, so
 * all instances share one subscriber list and the static send methods reach every handler
 * whichever instance it subscribed through.
 */
using System;
using System.Diagnostics;

namespace PMS
{
    public class ClientMessages : MarshalByRefObject, ICallsToServer
    {
        public string SomeSimpleFunction(int n)
        {
            // The carriage return with no newline sends the cursor back to the start of the line,
            // so each call overwrites the last; for n = 5 the reply is "Server says : 5".
            Console.Write("  Client sent : {0}      \r", n);

            return "Server says : " + n.ToString();
        }

        public event NotifyCallbackHandler Notify
        {
            add { s_notify += value; }
            remove { s_notify -= value; }
        }

        public event NotifyCallbackExceptionHandler NotifyException
        {
            add { s_notifyException += value; }
            remove { s_notifyException -= value; }
        }

        private static event NotifyCallbackHandler s_notify;

        private static event NotifyCallbackExceptionHandler s_notifyException;

        // Called from other thread
        public static void FireNewBroadcastedMessageEvent(string s)
        {
            try
            {
                if (s_notify != null)
                {
                    // Handlers run in subscription order. A client that throws is removed and the
                    // remaining subscribers still receive the message.
                    foreach (NotifyCallbackHandler handler in s_notify.GetInvocationList())
                    {
                        try
                        {
                            handler(s);
                        }
                        catch
                        {
                            // Removing a handler inside the loop works because GetInvocationList
                            // returned an array copy of the handlers.
                            s_notify -= handler;
                            Trace.WriteLine("FireNewBroadcastedMessageEvent - Client not responding...Sending : {0}", s);
                        }
                    }
                }
            }
            catch
            {
                // Catches anything thrown outside the per-handler calls, so an error here is only
                // traced and not passed to the caller.
                Trace.WriteLine("FireNewBroadcastedMessageEvent - Client not responding...Sending : {0}", s);
            }
        }

        // Called from client receiver thread
        public static void SendExceptionToClient(byte exception, string s)
        {
            try
            {
                if (s_notifyException != null)
                {
                    // A subscriber that throws is removed and delivery continues to later
                    // subscribers.
                    foreach (NotifyCallbackExceptionHandler handler in s_notifyException.GetInvocationList())
                    {
                        try
                        {
                            handler(exception, s);
                        }
                        catch
                        {
                            s_notifyException -= handler;
                            Trace.WriteLine("SendExceptionToClient - Client not responding...Sending : {0}", s);
                        }
                    }
                }
            }
            catch
            {
                // As above, a failure outside the per-handler calls is only traced.
                Trace.WriteLine("SendExceptionToClient - Client not responding...Sending : {0}", s);
            }
        }
    }
}
