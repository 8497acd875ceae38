/*
 * Offers to add better-performing indexes to the database and, if the user agrees, builds them on
 * a background worker while a modal marquee progress form is shown. RunCheck asks the server
 * whether either of two index kinds is needed. BgwDoBetterPerformance stops the server, clears
 * connection pools, creates the indexes for each device for which Utilities.DeviceTypeIsNotG2
 * returns false, and restarts the server. The worker hands back a result code (0 success, 1
 * service timeout, 2 IO error, 3 other), which the completion handler turns into a message box and
 * into the success flag passed to OnCompleted.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace PMS
{
    internal class UpdateDatabaseStructure
    {
        /// <summary>
        /// These three fields are set by RunCheck and read by the worker callbacks, so the handlers
        /// depend on RunCheck having run on this instance.
        /// </summary>
        private BackgroundWorker _bgw;
        private ResourceManager _res;
        private FormProgressBar _pbar;

        public event CompletedHandler OnCompleted;

        public void RunCheck(AbstractRemoteServer server, ResourceManager res)
        {
            _res = res;
            bool addIndex3 = server.CheckIfBetterIndexesAreNeeded();
            bool addIndex4 = server.CheckIfBetterIndexesAreNeededForDownload();
            // The user is asked only when at least one index kind is needed; otherwise just an
            // information box is shown.
            if (addIndex3 | addIndex4)
            {
                if (MessageBox.Show(res.GetString("DBImprovementQuestion"), res.GetString("QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    _bgw = new BackgroundWorker() { WorkerReportsProgress = true };
                    _bgw.DoWork += new DoWorkEventHandler(BgwDoBetterPerformance);
                    _bgw.ProgressChanged += new ProgressChangedEventHandler(BgwBetterPerformanceChanged);
                    _bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BgwBetterPerformanceCompleted);
                    _pbar = new FormProgressBar() { Text = res.GetString("MakingChanges"), Marquee = true, SupportsCancellation = false, HasOwnText = true };
                    // The worker is started before ShowDialog because ShowDialog blocks here until
                    // the completion handler closes the form; the worker's progress and completion
                    // events arrive through the dialog's message loop.
                    _bgw.RunWorkerAsync(new BgwParam(addIndex3, addIndex4, server));
                    _pbar.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show(res.GetString("DBImprovementNo"), res.GetString("PMS_UPDATE_LABEL_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void BgwBetterPerformanceChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState is the database path that the worker passed to ReportProgress.
            _pbar.OwnText = _res.GetString("CurrentDBfile") + " " + e.UserState;
        }

        private void BgwBetterPerformanceCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _pbar.Close();
            // An exception escaping DoWork (for example from the finally block) is reported as
            // code 3; otherwise DoWork has set a code.
            int result = e.Error != null ? 3 : (int)e.Result;
            switch (result)
            {
                case 0:
                    MessageBox.Show(_res.GetString("ChangesOK"), _res.GetString("PMS_UPDATE_LABEL_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case 1:
                    MessageBox.Show(_res.GetString("DBImprovementServiceProblem"), _res.GetString("ERROR_OCCURRED"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 2:
                    MessageBox.Show(_res.GetString("DBImprovementFileProblem"), _res.GetString("ERROR_OCCURRED"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                default:
                    MessageBox.Show(_res.GetString("UnspecifiedError"), _res.GetString("ERROR_OCCURRED"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            // Subscribers receive true only for code 0.
            if (OnCompleted != null)
                OnCompleted(result == 0);
        }

        private void BgwDoBetterPerformance(object sender, DoWorkEventArgs e)
        {
            string databasePath = string.Empty;
            BgwParam param = (BgwParam)e.Argument;
            try
            {
                // The server is stopped and the pools are cleared before any index work, so pooled
                // connections are released first.
                param.Server.StopServer();
                PMSdsServer.DataTableDevicesDataTable devices = param.Server.DSserver.DataTableDevices;
                FbConnection.ClearAllPools();
                // The path is the text after "Database=" (9 characters) in the semicolon-separated
                // connection string; for "User=x;Database=C:\db\a.fdb" it gives "C:\db\a.fdb". The
                // match is case-sensitive, and if no part matches, First throws, which ends in
                // code 3.
                string[] parts = param.Server.GetCurrentConnectionString().Split(new char[] { ';' });
                databasePath = parts.First(p => p.StartsWith("Database=")).Remove(0, 9);
                _bgw.ReportProgress(0, databasePath);
                if (devices != null)
                {
                    foreach (PMSdsServer.DataTableDevicesRow row in devices.Rows)
                    {
                        // Enum.Parse throws for a type string that is not a TYPE_DEVICE name; that
                        // exception is not a DataException, so it leaves the loop and gives code 3
                        // for the whole run.
                        if (!Utilities.DeviceTypeIsNotG2((TYPE_DEVICE)Enum.Parse(typeof(TYPE_DEVICE), row.TYPE_DEVICE)))
                        {
                            try
                            {
                                if (param.AddI3)
                                    param.Server.CreateBetterIndex(row.TYPE_DEVICE, row.GUID, null);
                                if (param.AddI4)
                                    param.Server.CreateBetterIndexForDownloading(row.TYPE_DEVICE, row.GUID, null);
                            }
                            catch (System.Data.DataException ex)
                            {
                                // Errors for a single device are caught so the loop goes on with
                                // the remaining devices; any DataException is swallowed, and only
                                // those mentioning -204 (in the database's inner error, if any) are
                                // logged.
                                if ((ex.InnerException ?? ex).Message.Contains("-204"))
                                    Console.WriteLine(ex);
                            }
                        }
                    }
                    FbConnection.ClearAllPools();
                }
                // This is reached only when nothing escaped the device loop.
                e.Result = 0;
            }
            catch (System.ServiceProcess.TimeoutException)
            {
                e.Result = 1;
            }
            catch (Exception ex)
            {
                if (ex is IOException)
                    e.Result = 2;
                else
                    e.Result = 3;
                // The pools are cleared again after a failure; a FileNotFoundException from doing
                // so is ignored so that the code chosen above is kept.
                try
                {
                    FbConnection.ClearAllPools();
                }
                catch (FileNotFoundException)
                {
                }
            }
            finally
            {
                // The server is restarted after success and after every caught failure alike.
                param.Server.StartServer();
            }
        }

        private string FindUsableName(string fullPath)
        {
            int counter = 1;
            string name = Path.GetFileNameWithoutExtension(fullPath);
            string extension = Path.GetExtension(fullPath);
            string directory = Path.GetDirectoryName(fullPath);
            string result = fullPath;
            while (File.Exists(result))
            {
                string newName = string.Format("{0}({1})", name, counter++);
                result = Path.Combine(directory, newName + extension);
            }
            return result;
        }

        private void RenameFile(string originalPath, string newPath)
        {
            for (int attempt = 0; attempt < 100; attempt++)
            {
                try
                {
                    File.Move(originalPath, newPath);
                    return;
                }
                catch (Exception ex)
                {
                    if (attempt < 99 && !(ex is FileNotFoundException))
                        Thread.Sleep(100);
                    else if (ex is FileNotFoundException)
                        throw new FileNotFoundException("Problem with database file access", ex);
                    else
                        throw new Exception("Problem with database file access", ex);
                }
            }
        }

        /// <summary>
        /// Carries the two index flags and the server into the worker as its single argument.
        /// </summary>
        private class BgwParam
        {
            public AbstractRemoteServer Server { get; set; }
            public bool AddI3 = false;
            public bool AddI4 = false;

            public BgwParam(bool addI3, bool addI4, AbstractRemoteServer server)
            {
                AddI3 = addI3;
                AddI4 = addI4;
                Server = server;
            }
        }
    }
}
