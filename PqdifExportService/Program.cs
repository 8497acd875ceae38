/*
 * Hosts PqdifExport as a Windows service through Topshelf, running it as LocalSystem and mapping
 * service start and stop to its Start and Stop methods; the host's result becomes the process exit
 * code.
 */
using Topshelf;

namespace PqdifExportService
{
    class Program
    {
        static void Main(string[] args)
        {
            var exitCode = HostFactory.Run(x =>
                {
                    x.Service<PqdifExport>(s =>
                        {
                            s.ConstructUsing(pqdifExport => new PqdifExport());
                            s.WhenStarted(pqdifExport => pqdifExport.Start());
                            s.WhenStopped(pqdifExport => pqdifExport.Stop());
                        }
                    );

                    x.RunAsLocalSystem();

                    x.SetServiceName("PqdifExportService");
                    x.SetDisplayName("PQDIF Export Service");
                    x.SetDescription("Service that can export data from database to PQDIF files to defined location in defined interval.");
                }
            );

            // Converts the Topshelf exit code enum to its underlying integer value.
            int exitCodeValue = (int)(System.Convert.ChangeType(exitCode, exitCode.GetTypeCode()));
            System.Environment.ExitCode = exitCodeValue;
        }
    }
}
