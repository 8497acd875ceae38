// Replacement of Topshelf's host factory (no package registry serves Topshelf): runs
// the configured service in the console: constructs it, starts it, waits for Ctrl+C (SIGINT) or
// SIGTERM, stops it.
using System;
using Mono.Unix;
using Mono.Unix.Native;

namespace Topshelf
{
    public static class HostFactory
    {
        public static TopshelfExitCode Run(Action<HostConfigurator> configure)
        {
            HostConfigurator host = new HostConfigurator();
            configure(host);

            UnixSignal[] stopSignals = { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) };
            host.RunService(() =>
            {
                Console.WriteLine("{0} ({1}) is running: {2} Ctrl+C or SIGTERM stops it.", host.DisplayName, host.ServiceName, host.Description);
                int signal = UnixSignal.WaitAny(stopSignals);
                Console.WriteLine("{0} ({1}) is stopping on {2}.", host.DisplayName, host.ServiceName, stopSignals[signal].Signum);
            });
            return TopshelfExitCode.Ok;
        }
    }
}
