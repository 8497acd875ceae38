// Replacement of Topshelf's host configurator (no package registry serves Topshelf):
// the service to run and the names it is shown with.
using System;

namespace Topshelf
{
    public class HostConfigurator
    {
        internal string ServiceName { get; private set; }
        internal string DisplayName { get; private set; }
        internal string Description { get; private set; }

        private Action<string, Action> _runService;

        public void Service<T>(Action<ServiceConfigurator<T>> configure) where T : class
        {
            ServiceConfigurator<T> service = new ServiceConfigurator<T>();
            configure(service);
            _runService = service.Run;
        }

        /// <summary>
        /// In the console the service runs under the account that started the process; there is no
        /// service account to set.
        /// </summary>
        public void RunAsLocalSystem()
        {
        }

        public void SetServiceName(string serviceName)
        {
            ServiceName = serviceName;
        }

        public void SetDisplayName(string displayName)
        {
            DisplayName = displayName;
        }

        public void SetDescription(string description)
        {
            Description = description;
        }

        internal void RunService(Action waitForStop)
        {
            _runService(ServiceName, waitForStop);
        }
    }
}
