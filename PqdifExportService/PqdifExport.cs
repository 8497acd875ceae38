/*
 * Runs PQDIF exports on a repeating schedule inside a hosted service. A service timer fires,
 * creates an exporter, reads the export interval from it and starts an export. The timer is not
 * restarted after a successful Export call until the exporter raises its finished event, so a new
 * run waits for the previous one to report. A second timer with the same interval only logs an
 * error when a run overruns that interval. Logging is configured before either timer is created.
 */
using System;
using System.IO;
using System.Reflection;
using System.Timers;
using log4net;
using log4net.Config;
using cs_torviTo.PqdifExport;

namespace PqdifExportService
{
    public class PqdifExport
    {

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Milliseconds (one minute), used at startup and whenever the configured interval reads as
        /// zero.
        /// </summary>
        private const int DefaultInterval = 60000;
        
        private readonly Timer _serviceTimer;
        /// <summary>
        /// Started after Export returns and stopped when the finished event arrives; if it elapses
        /// first, the run has taken longer than one interval.
        /// </summary>
        private readonly Timer _timeoutTimer;
        /// <summary>
        /// Holds the current run's exporter so the finished handler can unhook itself; null between
        /// runs.
        /// </summary>
        private PqdifExporter _pqdifExporter;

        public PqdifExport()
        {
            SetLog4Net();

            _serviceTimer = new Timer();
            _serviceTimer.Elapsed += ServiceTimerElapsed;

            _timeoutTimer = new Timer();
            _timeoutTimer.Elapsed += TimeoutTimerElapsed;

            SetTimersIntervals(DefaultInterval);
        }


        public void Start()
        {
            log.Info("Starting PQDIF export service");
            _serviceTimer.Start();
        }

        public void Stop()
        {
            log.Info("Stopping PQDIF export service");
            _serviceTimer.Stop();
        }


        private void SetLog4Net()
        {
            var logPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            var logFileLocation = Path.Combine(logPath, "JALVIRIA_PMS", "Logs", "PqdifExportServiceLog.txt");
            // Set before ConfigureAndWatch reads the file, so the configuration can use the log
            // path as the LogName property.
            GlobalContext.Properties["LogName"] = logFileLocation;

            var serviceAssemblyPath = Path.Combine(logPath, "JALVIRIA_PMS", "Config", "PqdifExportService.exe.config");
            var log4NetConfigFile = new FileInfo(serviceAssemblyPath);

            XmlConfigurator.ConfigureAndWatch(log4NetConfigFile);
        }

        private void ServiceTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Stopped so no further tick starts a run meanwhile; each path below restarts it,
            // except a successful Export, where the finished handler does.
            _serviceTimer.Stop();

            _pqdifExporter = new PqdifExporter();
            _pqdifExporter.PqdifExportFinished += PqdifExporterPqdifExportFinished;

            long interval;
            try
            {
                interval = _pqdifExporter.GetExportInterval();
            }
            catch (Exception ex)
            {
                log.Error(string.Format("Unexcpected error while reading the PQDIF export interval: {0}{1}{2}", ex.Message, Environment.NewLine, ex));
                _serviceTimer.Start();
                return;
            }
            // Zero means no export this round: fall back to the one-minute default and check again
            // later.
            if (interval == 0)
            {
                SetTimersIntervals(DefaultInterval);
                _serviceTimer.Start();
                return;
            }

            // Example: 300000 sets both timers to five minutes, so the next run starts five
            // minutes after this one finishes.
            SetTimersIntervals(interval);

            try
            {
                _pqdifExporter.Export();
                _timeoutTimer.Start();
            }
            catch (Exception ex)
            {
                log.Error(string.Format("Unexcpected error during exporting PQDIF file from service: {0}{1}{2}", ex.Message, Environment.NewLine, ex));

                // Unhooks and drops the failed exporter so its finished event no longer reaches
                // the handler.
                _pqdifExporter.PqdifExportFinished -= PqdifExporterPqdifExportFinished;
                _pqdifExporter = null;
                
                GC.Collect();

                _timeoutTimer.Stop();
                _serviceTimer.Start();
            }
        }

        /// <summary>
        /// Restarts the schedule after every run that reports finishing, whether it succeeded or
        /// not.
        /// </summary>
        private void PqdifExporterPqdifExportFinished(bool finishedOk, string errorMessage)
        {
            _pqdifExporter.PqdifExportFinished -= PqdifExporterPqdifExportFinished;
            _pqdifExporter = null;
            
            GC.Collect();

            _timeoutTimer.Stop();

            if (!finishedOk)
            {
                log.Warn("Exporting finished with error: " + errorMessage);
            }

            _serviceTimer.Start();
        }

        private void TimeoutTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Stopped so the overrun is logged once per run; the export itself is left running.
            _timeoutTimer.Stop();

            log.Error(string.Format("Exporting takes more than {0} ms so the next export could not start at time.", _timeoutTimer.Interval));
        }


        private void SetTimersIntervals(long interval)
        {
            _serviceTimer.Interval = interval;
            _timeoutTimer.Interval = interval;
        }
    }
}
