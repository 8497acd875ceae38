// Replacement of Topshelf's service configurator (no package registry serves Topshelf): how
// the service is made, started and stopped.
using System;

namespace Topshelf
{
    public class ServiceConfigurator<T> where T : class
    {
        private Func<string, T> _factory;
        private Action<T> _start;
        private Action<T> _stop;

        /// <summary>
        /// The factory gets the service name.
        /// </summary>
        public void ConstructUsing(Func<string, T> factory)
        {
            _factory = factory;
        }

        public void WhenStarted(Action<T> start)
        {
            _start = start;
        }

        public void WhenStopped(Action<T> stop)
        {
            _stop = stop;
        }

        internal void Run(string serviceName, Action waitForStop)
        {
            T service = _factory(serviceName);
            _start(service);
            waitForStop();
            _stop(service);
        }
    }
}
