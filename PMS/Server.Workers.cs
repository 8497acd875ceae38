/*
 * Reads and maps the flash memory of measuring devices, handles the background workers that
 * download it, and starts, pauses and stops the per-device SQL and online workers. Flash is
 * handled in 131072-byte blocks whose last four bytes hold a time offset, and known error blocks
 * are skipped when walking addresses. A flash download pauses SQL and online reading through
 * StatusSemaphoreStatusServerFlasHdownload, and the completion handlers resume them and save the
 * updated row of _dsWorkFlash to the flash configuration file. Configuration loading,
 * hardware-version queries and worker creation share DSserver, ListDevices and the worker lists
 * under the _lockerFlash, _lockerClientStatus and _lockerCommChannels locks.
 */
using System.Linq;

namespace PMS
{
    /// <summary>
    /// The class implement server process
    /// </summary>
    public partial class Server : AbstractRemoteServer
    {
        /// <summary>
        /// Testuje, či dátový blok, z ktorého čítame obsahuje vadné dáta.
        /// </summary>
        /// <param name="addr">Adresa</param>
        /// <param name="errBlocks">Zoznam vadných dátových blokov</param>
        private static void TestFlashErrBlock(ref uint addr, System.Collections.Generic.List<uint> errBlocks)
        {
            // Set only when at least one error block is skipped, so an address in a good block
            // keeps its offset inside that block. Example: addr 300000 gives block 262144; if the
            // list holds 262144 and 393216, addr becomes 524288, and if it holds neither, addr
            // stays 300000.
            bool nonerror = false;
            // určenie adresy dátového bloku.
            uint startBlockAddr = (addr/131072)*131072;
            // Walks forward one block at a time while the block is listed as faulty, waiting 5 ms
            // per skipped block; the result is always a block start, never the original offset.
            while (errBlocks.Contains(startBlockAddr))
            {
                nonerror = true;
                startBlockAddr += 131072;
                System.Threading.Thread.Sleep(5);
            }
            if (nonerror)
            {
                addr = startBlockAddr;
            }
        }

        /// <summary>
        /// Checks if in given address is offset time
        /// </summary>
        /// <param name="addr">Address</param>
        private bool CheckDateTimeOffsetInBlock(uint addr)
        {
            bool retval = false;
            // Integer division followed by multiplication rounds addr down to its block start; the
            // difference is the offset inside the block, the same as addr modulo 131072.
            uint startBlockAddr = addr/131072;
            startBlockAddr = startBlockAddr*131072;
            uint blockAddr = addr-startBlockAddr;

            // Time offset is at the end of block
            if (blockAddr >= 131068)
                retval = true;

            // True only for offsets 131068 to 131071, the last four bytes of a block. Example:
            // addr 262140 has block start 131072 and offset 131068, so it returns true; addr
            // 262139 returns false.
            return retval;
        }
        private uint GetFlashAddrByDateTime(string guid, System.DateTime starttime, System.DateTime time, uint startAddr, uint numValues, uint interval)
        {
            // Error-block list of the device with this guid from _deviceFlashInfoBlock; when no
            // entry matches, the list of a newly constructed Pla33FlashInfo is used instead.
            System.Collections.Generic.List<uint> errorBlock = (System.Linq.Enumerable.FirstOrDefault<Server.Pla33FlashInfo>((System.Collections.Generic.IEnumerable<Server.Pla33FlashInfo>)this._deviceFlashInfoBlock, (System.Func<Server.Pla33FlashInfo, bool>)(obj => obj.Guid == guid)) ?? new Server.Pla33FlashInfo()).ErrorBlocks;
            // Walks record by record from startAddr, moving time forward, until time passes
            // starttime, and returns the address reached; if time is already later than starttime,
            // startAddr comes back unchanged.
            while (time <= starttime)
            {

                // Moves past one record of numValues four-byte values, 4 × numValues bytes in all.
                // Example: numValues 3 moves the address on by 12.
                for (int j = 0; j < (long)(ulong)numValues; ++j)
                    startAddr = startAddr + 4U;
                // Offset of the new address inside its 131072-byte block.
                uint num = startAddr - startAddr / 131072U * 131072U;
                if (num < 131068U)
                {
                    // Each record in the data area of a block stands for one interval in seconds.
                    // Example: with numValues 3 and interval 60, each pass adds 12 bytes and 60 s,
                    // so reaching a time ten minutes later takes ten passes and 120 bytes.
                    time = time.AddSeconds((double)interval);
                }
                else
                {
                    // Here the address has reached the four-byte time offset at the end of the
                    // block; time is not advanced in this branch.
                    System.Diagnostics.Trace.WriteLine("DateTime Offset: " + num.ToString("X"));
                    // Steps over the four offset bytes, which from offsets 131068 to 131071 always
                    // lands on byte 0 to 3 of the next block.
                    startAddr = startAddr + 4U;
                    // Fixed block-aligned starting address; the loop below moves it downward one
                    // block at a time past every block listed as faulty, logging each one.
                    uint readBlockZero = 536739840U;
                    while (errorBlock.Contains(readBlockZero))
                    {
                        this.LogWrite(PMS.LoggingService.ELogLevel.logWARNING, "SERVER FLASH", string.Concat((object)System.DateTime.Now, (object)" Skipped error block at address: ", (object)readBlockZero));
                        readBlockZero -= 131072U;
                        System.Threading.Thread.Sleep(20);
                    }
                    // Ends the search, returning the current address, whenever it lies below the
                    // address found above.
                    if (startAddr < readBlockZero)
                        break;
                    // Rounds down to the start of the block just entered and then moves forward
                    // past listed error blocks. Example: 131068 + 4 = 131072, which is kept if
                    // block 131072 is good and becomes 262144 if it is listed.
                    uint num2 = startAddr / 131072U * 131072U;
                    while (errorBlock.Contains(num2))
                    {
                        this.LogWrite(PMS.LoggingService.ELogLevel.logWARNING, "SERVER FLASH", string.Concat((object)System.DateTime.Now, (object)" Skipped error block at address: ", (object)num2));
                        num2 += 131072U;
                        System.Threading.Thread.Sleep(20);
                    }
                    startAddr = num2;
                }
                // Each pass waits 20 ms, so the running time grows with the number of records
                // between the two times.
                System.Threading.Thread.Sleep(20);
            }
            return startAddr;
        }
        private System.DateTime GetDateTimeofFlashBlock(string guid, uint addr, PMS.DeviceVersion version)
        {
            // Devices of major version 6 and above are read at the given address itself; older
            // ones at a fixed offset inside the block.
            if (version.Major >= 6)
            {
                byte[] blockData = this.ReadFlash(1000, 3, guid, 73, addr);
                // A missing or reply shorter than six bytes falls back to the current time.
                if (blockData == null || blockData.Length < 6)
                    return System.DateTime.Now;
                // Bytes 5, 4, 3 and 2 are passed in that reverse order to build the timestamp.
                return Modbus.Utility.ModbusUtility.ParseDateTimeUInt32(blockData[5], blockData[4], blockData[3], blockData[2]);
            }
            // preset DateTime - error indication
            System.DateTime readFlashMemoryBlockDateTime = new System.DateTime(1999, 12, 31);

            // Starts out as the 1999-12-31 marker; it keeps that value unless a reply of an
            // accepted length is parsed.
            System.DateTime readFlashMemoryBlokcDateTimeResult = readFlashMemoryBlockDateTime;


            uint addroffset = addr / 131072;
            // Block start plus 2044. Example: addr 300000 lies in block 262144, so the read goes
            // to 264188.
            uint addrwithoffset = addroffset * 131072 + 2044;
            byte[] dataRead = this.ReadFlash(1000, 3, guid, 73, addrwithoffset);

            // Only replies of exactly 8 or 124 bytes are parsed; any other length leaves the
            // marker in place.
            if (dataRead != null && (dataRead.Length == 8 || dataRead.Length == 124))
            {
                readFlashMemoryBlokcDateTimeResult = Modbus.Utility.ModbusUtility.ParseDateTimeUInt32(dataRead[5],
                                                                                                      dataRead[4],
                                                                                                      dataRead[3],
                                                                                                      dataRead[2]);
                // The parsed time is adjusted by the leap-year correction for this device version
                // before it is compared.
                PMS.Utilities.CorrectionLeapYear(ref readFlashMemoryBlokcDateTimeResult, version);
            }

            // The marker is replaced by the current time, so a failed read gives Now, the same as
            // a parsed value equal to 1999-12-31.
            return readFlashMemoryBlokcDateTimeResult == readFlashMemoryBlockDateTime
                           ? System.DateTime.Now
                           : readFlashMemoryBlokcDateTimeResult;
        }
        /// <summary>
        /// Handles the ProgressChanged event of the _backgroudWorkerReadFlash control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.ProgressChangedEventArgs"/> instance containing the event data.</param>
        private void BackgroudWorkerReadFlashProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Stores the percentage for clients to query and logs it; the value is also
            // overwritten with 100 when the download ends.
            Pla33FlashDownloadProgress = e.ProgressPercentage;
            LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, "SERVER FLASH", string.Concat(new object[] { System.DateTime.Now, " Download: ", e.ProgressPercentage, "%" }));
        }
        /// <summary>
        /// Handles the RunWorkerCompleted event of the _backgroudWorkerReadFlash control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        private void BackgroudWorkerReadFlashRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, "SERVER FLASH", string.Concat(System.DateTime.Now, " User abort reading flash memory on PLACM device."));
            }
            else if (e.Error != null)
            {
                LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, "SERVER FLASH", string.Concat(System.DateTime.Now, " ERROR abort reading flash memory. ", e.Error.Message));
            }

            LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, "SERVER FLASH", string.Concat(System.DateTime.Now, " End of reading flash memory and send message to clients."));
            // Clients are told the read has ended before the row and file below are updated.
            SendInvokeMessage("End of reading flash memory.");
            // RunWorkerCompletedEventArgs.Result throws when the worker was cancelled or failed,
            // so in those cases the argument stored in _readFlashArgument supplies the row.
            System.Collections.Hashtable hashTable = e.Cancelled || e.Error != null ? _readFlashArgument : (System.Collections.Hashtable)e.Result;
            System.Data.DataRow dr = (System.Data.DataRow)hashTable["dr"];
            // Any exception in the row update or the file write is swallowed; the finally block
            // still releases the device.
            try
            {
                int rr = (int)dr["ID"];
                // ID and RETRIEVE_ADDRESS are taken from the row carried in the argument before dr
                // is reassigned, so the stored address is the one that row holds.
                uint addr = (uint)dr["RETRIEVE_ADDRESS"];
                // Rows of the current TableFlashRecentMeasurement with the same ID; the loop below
                // keeps the last match, and with no match the argument row itself is edited.
                System.Collections.Generic.List<PMSdsWorkFlash.TableFlashRecentMeasurementRow> list = System.Linq.Enumerable.ToList<PMS.PMSdsWorkFlash.TableFlashRecentMeasurementRow>(System.Data.TypedTableBaseExtensions.Where<PMS.PMSdsWorkFlash.TableFlashRecentMeasurementRow>((System.Data.TypedTableBase<PMS.PMSdsWorkFlash.TableFlashRecentMeasurementRow>)this._dsWorkFlash.TableFlashRecentMeasurement, (System.Func<PMS.PMSdsWorkFlash.TableFlashRecentMeasurementRow, bool>)(o => o.ID == rr)));
                foreach (PMSdsWorkFlash.TableFlashRecentMeasurementRow item in list)
                {
                    dr = (System.Data.DataRow)item;
                }
                dr.BeginEdit();
                dr["RETRIEVE_ADDRESS"] = addr;
                if (!e.Cancelled && e.Error == null)
                {
                    // DOWNLOADED is set only when the worker neither was cancelled nor failed; the
                    // address is written back in every case.
                    dr["DOWNLOADED"] = true;
                }
                dr.EndEdit();
                // Commits the edit before the whole data set is written with its schema to the
                // flash configuration path.
                _dsWorkFlash.TableFlashRecentMeasurement.AcceptChanges();
                // The application-data folder and the setting value are joined by plain
                // concatenation, with no separator inserted.
                string file = (System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + this._appSettings.AppSettings.Settings["ConfigFlashPathString"].Value);
                this._dsWorkFlash.WriteXml(file, System.Data.XmlWriteMode.WriteSchema);
            }
            catch
            {
            }
            finally
            {
                // Always runs, even when the update failed: the progress shows 100, the flash
                // download is stopped, and SQL and online reading resume for the GUID of the row
                // dr last refers to.
                this.Pla33FlashDownloadProgress = 100;
                this.StopFLASHdownload((string)dr["GUID"]);
                this.ResumeSql((string)dr["GUID"]);
                this.ResumeOnlineRead((object)"DownloadStartFlashRecentMeasure");
            }
        }

        /// <summary>
        /// Follows the same steps as the recent-measurement handler, but for
        /// TableFlashActiveMeasurement: it writes back LAST_ADDRESS, sets no DOWNLOADED flag, and
        /// takes its fallback row from _readPartialFlashArgument.
        /// </summary>
        private void BackgroudWorkerReadPartialFlashRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, "SERVER FLASH", string.Concat(System.DateTime.Now, " User abort reading flash memory on PLACM device."));
            }
            else if (e.Error != null)
            {
                LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, "SERVER FLASH", string.Concat(System.DateTime.Now, " ERROR abort reading flash memory. ", e.Error.Message));
            }

            LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, "SERVER FLASH", string.Concat(System.DateTime.Now, " End of reading flash memory and send message to clients."));
            SendInvokeMessage("End of reading flash memory.");
            // Result throws on cancellation or error, so the stored argument is used then.
            System.Collections.Hashtable hashTable = e.Cancelled || e.Error != null ? _readPartialFlashArgument : (System.Collections.Hashtable)e.Result;
            System.Data.DataRow dr = (System.Data.DataRow)hashTable["dr"];
            try
            {
                int rr = (int)dr["ID"];
                // Taken from the argument row before dr is replaced by the matching row of the
                // active-measurement table.
                uint addr = (uint)dr["LAST_ADDRESS"];
                System.Collections.Generic.List<PMS.PMSdsWorkFlash.TableFlashActiveMeasurementRow> list = System.Linq.Enumerable.ToList<PMS.PMSdsWorkFlash.TableFlashActiveMeasurementRow>(System.Data.TypedTableBaseExtensions.Where<PMS.PMSdsWorkFlash.TableFlashActiveMeasurementRow>((System.Data.TypedTableBase<PMS.PMSdsWorkFlash.TableFlashActiveMeasurementRow>)this._dsWorkFlash.TableFlashActiveMeasurement, (System.Func<PMS.PMSdsWorkFlash.TableFlashActiveMeasurementRow, bool>)(o => o.ID == rr)));
                foreach (PMSdsWorkFlash.TableFlashActiveMeasurementRow item in list)
                {
                    dr = (System.Data.DataRow)item;
                }
                dr.BeginEdit();
                dr["LAST_ADDRESS"] = addr;
                dr.EndEdit();
                _dsWorkFlash.TableFlashActiveMeasurement.AcceptChanges();
                string file = (System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + this._appSettings.AppSettings.Settings["ConfigFlashPathString"].Value);
                this._dsWorkFlash.WriteXml(file, System.Data.XmlWriteMode.WriteSchema);
            }
            catch
            {
            }
            finally
            {
                // Runs whether or not the update succeeded, so the device is always released and
                // SQL and online reading resume.
                this.Pla33FlashDownloadProgress = 100;
                this.StopFLASHdownload((string)dr["GUID"]);
                this.ResumeSql((string)dr["GUID"]);
                this.ResumeOnlineRead((object)"DownloadStartFlashRecentMeasure");
            }

        }

        /// <summary>
        /// Handles the DoWork event of the _backgroudWorkerReadDirectFlash control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
        private void BackgroudWorkerReadDirectFlashDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            var hashTable = (System.Collections.Hashtable)e.Argument;

            // The whole download runs synchronously on the worker thread.
            this.DownloadDirectFlash(hashTable);
            // Handing back the same hashtable lets the completion handler find the device guid.
            e.Result = hashTable;
        }

        /// <summary>
        /// Downloads the direct flash.
        /// </summary>
        /// <param name="ht">hashTable.</param>
        private void DownloadDirectFlash(System.Collections.Hashtable ht)
        {
            // Under _lockerFlash the progress is reset, the device is marked as downloading and
            // the cancel flag is cleared before any read is made.
            lock (_lockerFlash)
            {
                Pla33FlashDownloadProgress = 0;
                base.StartFLASHdownload((string)ht["guid"]);
                base.IsFLASHdownloadCancelled = false;
            }

            string guid = (string)ht["guid"];

            // The values under "begin" and "end" must be boxed uint; unboxing any other numeric
            // type throws InvalidCastException, which reaches the completion handler as the
            // worker's error.
            uint startAddr = (uint)ht["begin"];
            uint endAddr = (uint)ht["end"];
            string outputFileName = (string)ht["fileName"];

            // Pause between reads in milliseconds; the setting must parse as an int.
            int sleepBeforeFlashRead = int.Parse(this._appSettings.AppSettings.Settings["SleepBeforeFlashRead"].Value);

            uint actualAddr = startAddr;
            uint endFlashAddr = endAddr;

            const int MEASURE_FLASH_DATA_TYPE = 72;
            byte[] data;

            double progress;

            // preset array for flash data
            var flashData = new float[30];

            int step = 0;

            // FileMode.Create replaces any existing file of that name.
            var outputFile = new System.IO.FileStream(outputFileName, System.IO.FileMode.Create);
            var outputFileStream = new System.IO.BinaryWriter(outputFile);

            LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, "SERVER FLASH", string.Concat(System.DateTime.Now, " Create new data file for direct flash reading: ", outputFileName));
            LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, "SERVER FLASH", string.Concat(System.DateTime.Now, " STARTADDR: ", actualAddr));
            LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, "SERVER FLASH", string.Concat(System.DateTime.Now, " ENDADDR: ", endFlashAddr));

            while (true)
            {
                // One read per 120-byte step of the address.
                data = this.ReadNativeFlash(guid, MEASURE_FLASH_DATA_TYPE, actualAddr);
                if (data != null)
                {
                    // don't save address mark
                    var writedata = new byte[data.Length-4];
                    // Drops the first two and the last two bytes of the reply, so a reply must
                    // hold at least four bytes. Example: a 124-byte reply writes 120 bytes.
                    System.Array.Copy(data, 2, writedata, 0, data.Length - 4);
                    outputFileStream.Write(writedata);

                    // Cancellation is checked only after a successful read, so the chunk just read
                    // is already in the file when the loop stops.
                    if (this.IsFLASHdownloadCancelled)
                    {
                        this._backgroudWorkerReadDirectFlash.ReportProgress(100);
                        this._backgroudWorkerReadDirectFlash.CancelAsync();
                        break;
                    }
                    try
                    {
                        // Share of the address range covered so far. Example: begin 0, end 12000,
                        // current 6000 gives 50; values above 100 are clamped.
                        progress = (float)(actualAddr - startAddr) / (float)(endFlashAddr - startAddr) * 100;
                        if (progress > 100) progress = 100;
                    }
                    catch
                    {
                        progress = 0;
                    }

                    // Reports only when the integer progress exceeds step + 1, and step then grows
                    // by one, so at most one report is made per chunk. Example: step 0 and
                    // progress 1.9 report nothing, progress 2 reports 2 and sets step to 1.
                    if (((int)progress) > (step + 1))
                    {
                        ++step;
                        this._backgroudWorkerReadDirectFlash.ReportProgress((int)progress, guid);
                    }
                }
                // The address moves on even when the read returned null, so that chunk is not
                // retried and nothing is written for it.
                actualAddr = actualAddr + 120;
                // end of read flash data
                if (actualAddr >= endFlashAddr)
                {
                    break;
                }
                // Pause from the SleepBeforeFlashRead setting between two reads.
                System.Threading.Thread.Sleep(sleepBeforeFlashRead);
            }

            // Closing the writer flushes it and closes the underlying file stream.
            outputFileStream.Close();
        }

        /// <summary>
        /// Handles the ProgressChanged event of the _backgroudWorkerReadDirectFlash control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.ProgressChangedEventArgs"/> instance containing the event data.</param>
        private void BackgroudWorkerReadDirectFlashProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Same handling as the other flash progress handler: the percentage is stored and
            // logged.
            this.Pla33FlashDownloadProgress = e.ProgressPercentage;
            this.LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, "SERVER FLASH", string.Concat(System.DateTime.Now, " Download: ", e.ProgressPercentage, "%"));
        }

        /// <summary>
        /// Handles the RunWorkerCompleted event of the _backgroudWorkerReadDirectFlash control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        private void BackgroudWorkerReadDirectFlashRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                this.LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, "SERVER FLASH", string.Concat(System.DateTime.Now, " User abort direct reading flash memory on PLACM device."));
            }
            else if (e.Error != null)
            {
            }

            this.LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, "SERVER FLASH", string.Concat(System.DateTime.Now, " End of direct reading flash memory and send message to clients."));
            this.SendInvokeMessage("End of direct reading flash memory.");

            // The hashtable set as Result by the DoWork handler supplies the guid.
            var hashTable = (System.Collections.Hashtable)e.Result;

            // The download is marked stopped under the same lock used to start it; SQL is resumed
            // outside the lock, and online reading is not resumed by this handler.
            lock (_lockerFlash)
            {
                this.Pla33FlashDownloadProgress = 100;
                this.StopFLASHdownload((string)hashTable["guid"]);
            }

            this.ResumeSql((string)hashTable["guid"]);
        }

        #region START - STOP METHODS

        /// <summary>
        /// Spusti sql
        /// </summary>
        private void StartSql()
        {
            // Does nothing unless the Firebird database is in use.
            if (!_firebird)
                return;

            // start new thread for each device
            foreach (System.ComponentModel.BackgroundWorker bgw in WorkersSql.Cast<System.ComponentModel.BackgroundWorker>().Where(bgw => !bgw.IsBusy))
            {
                // Only workers that are not already busy are started, 200 ms apart.
                bgw.RunWorkerAsync();
                System.Threading.Thread.Sleep(200);
            }
        }
        /// <summary>
        /// Zrusi sql
        /// </summary>
        private void CancelSql()
        {
            if (!_firebird)
                return;

            // Cancellation is requested but not awaited; the handlers are detached first, so a
            // worker that finishes later is no longer logged here, and the list is then emptied.
            foreach (System.ComponentModel.BackgroundWorker bgw in WorkersSql)
            {
                bgw.CancelAsync();
                bgw.ProgressChanged -= WProgressChanged;
                bgw.RunWorkerCompleted -= WRunWorkerCompleted;
            }
            WorkersSql.Clear();
        }
        /// <summary>
        /// Pozastavi sql
        /// </summary>
        /// <param name="guid">Guid zariadenia</param>
        public override void PauseSql(string guid)
        {
            if (!_firebird)
                return;

            int id;
            // Looks up the worker index for the device guid; an invalid index throws inside the
            // try below and is swallowed, so the pause is skipped.
            FindModWorkersSql(guid, out id);
            try
            {
                // An already paused worker is left as it is and nothing is logged.
                if (WorkersSql[id].IsPaused)
                    return;
                LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, guid, "PauseSQL worker id=" + id);
                WorkersSql[id].Pause();
            }
            catch
            { }
        }
        /// <summary>
        /// Resumne sql
        /// </summary>
        /// <param name="guid">Guid zariadenia</param>
        public override void ResumeSql(string guid)
        {
            // Resumes only while the SQL thread is marked running.
            if (!_firebird || !Is_ServerSQLthreadRunning)
                return;

            int id;
            FindModWorkersSql(guid, out id);
            try
            {
                LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, guid, "ResumeSQL worker id=" + id);
                WorkersSql[id].Resume();
            }
            catch
            {
                // Any failure to resume the worker restarts the server.
                this.RestartServer(false);
            }
        }

        /// <summary>
        /// Spusti online
        /// </summary>
        private void StartONLINEworkers()
        {
            // The list is emptied without cancelling its workers; CancelONLINEworkers does that.
            WorkersOnlinePla44.Clear();

            // Only devices whose channel uses the FTP or FTP_MGSLIV protocol get an online worker.
            foreach (IDevices dev in ListDevices.Where(dev => dev.COMMinterface.PROTOCOL == TYPE_PROTOCOL.FTP || dev.COMMinterface.PROTOCOL == TYPE_PROTOCOL.FTP_MGSLIV))
            {
                var bgw = new PLA44.ONLINEworker(dev)
                              {
                                  WorkerReportsProgress = true
                              };
                bgw.ProgressChanged += WPla44ProgressChanged;
                WorkersOnlinePla44.Add(bgw);
            }

            foreach (System.ComponentModel.BackgroundWorker bgw in WorkersOnlinePla44.Cast<System.ComponentModel.BackgroundWorker>().Where(bgw => !bgw.IsBusy))
            {
                // Each idle worker is started, 200 ms apart.
                bgw.RunWorkerAsync();
                System.Threading.Thread.Sleep(200);
            }
        }
        /// <summary>
        /// Zrusi online
        /// </summary>
        private void CancelONLINEworkers()
        {
            foreach (System.ComponentModel.BackgroundWorker bgw in WorkersOnlinePla44)
            {
                // Cancellation is requested and the progress handler detached; the workers are not
                // awaited before the list is cleared.
                bgw.CancelAsync();
                bgw.ProgressChanged -= WPla44ProgressChanged;
            }

            WorkersOnlinePla44.Clear();
        }

        #endregion START - STOP METHODSs

        #region SQL AND USB METHODS

        /// <summary>
        /// var obsluhuje dokoncenie zapisu do SQL databazy
        /// </summary>
        /// <param name="sender">odosielatel</param>
        /// <param name="e">event arg</param>
        private void WRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The serial-number mismatch is logged as an extra line; the cancelled message below
            // is logged on every completion.
            if (e.Error is SerialNumberException)
            {
                LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, "SERVER: ", System.DateTime.Now + " Serial number doesn't match.");
            }
            LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, "SERVER: ", System.DateTime.Now + " Module SQL server is Cancelled");
        }
        /// <summary>
        /// var odosiela spravu
        /// </summary>
        /// <param name="sender">odosielatel</param>
        /// <param name="e">event arg</param>
        private static void WProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }
        /// <summary>
        /// Empty; progress reports from the online workers have no effect.
        /// </summary>
        private static void WPla44ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// var obsluhuje dokoncenie zapisu do usb adresara
        /// </summary>
        /// <param name="sender">odosielatel</param>
        /// <param name="e">event arg</param>
        private void WusbRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The flag is cleared first, so it drops on every completion, including failures.
            this.WpdDownloadIsActive = false;

            if (e.Error is SerialNumberException)
            {
                this.LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, "SERVER: ", System.DateTime.Now + " Serial number doesn't match.");
            }
        }
        /// <summary>
        /// var odosiela spravu
        /// </summary>
        /// <param name="sender">odosielatel</param>
        /// <param name="e">event arg</param>
        private void WusbProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // update progress bar
            this.WpdDownloadPercentageInFolder = e.ProgressPercentage;

            System.Console.WriteLine(this.WpdDownloadPercentageInFolder + "%");

            // Parse user data
            var userState = e.UserState as string[];
            // A two-string user state is joined with no separator and recorded as a written file;
            // any other state only updates the percentage.
            if (userState != null && userState.Length == 2)
            {
                string[] writedFile = userState;

                this.WpdDownloadFiles.Add(writedFile[0] + writedFile[1]);
            }
        }
        private void ClearWpdDownloadInformations()
        {
            this.WpdDownloadPercentageInFolder = 0;
            // A new list replaces the old one, so anyone still holding the old list keeps its
            // entries.
            this.WpdDownloadFiles = new System.Collections.Generic.List<string>();
        }

        /// <summary>
        /// Spusti alebo zastavi databazovy vlakno
        /// </summary>
        private void StatusSemaphoreStatusServerSqLsave()
        {
            // When the SQL thread is marked running, workers are rebuilt from the device list and
            // missing hardware versions are queried; otherwise every SQL and online worker is
            // cancelled.
            if (Is_ServerSQLthreadRunning)
            {
                lock (_lockerClientStatus)
                {
                    // Cleared without cancelling, so any worker still in the list is dropped
                    // unstopped.
                    WorkersSql.Clear();

                    // Devices are grouped by communication-channel ID so that all devices on one
                    // channel share a single SQL worker.
                    var loClasses = ListDevices.GroupBy(pet => pet.COMMinterface.ID, pet => pet);

                    foreach (var zoSort in loClasses)
                    {
                        System.Diagnostics.Trace.WriteLine(zoSort.Key);
                        var loClasses2 = new System.Collections.Generic.List<IDevices>();
                        foreach (IDevices ff in zoSort)
                        {
                            System.Diagnostics.Trace.WriteLine(ff.Locate);
                            loClasses2.Add(ff);
                        }

                        // The protocol of the first device decides for the whole group; FTP_MGSLIV
                        // channels get no SQL worker.
                        if (loClasses2[0].COMMinterface.PROTOCOL != TYPE_PROTOCOL.FTP_MGSLIV)
                        {
                            var devThread = new PLA.SQLworker(loClasses2, this.DevicesOnlineInfo)
                            {
                                ConnectionString = this._connectionString,
                                SQL_MIN_TIMEOUT = this._sqlMinTimeout
                            };

                            // event handlers pre kazdy SQL worker
                            devThread.ProgressChanged += WProgressChanged;
                            devThread.RunWorkerCompleted += WRunWorkerCompleted;

                            // add SQL worker
                            WorkersSql.Add(devThread);
                        }
                    }

                    // Set when any device row receives a newly queried version in the loop below.
                    bool bDevConfigureChange = false;

                    System.Data.DataTable dataTable = DSserver.DataTableDevices;
                    foreach (System.Data.DataRow rr in dataTable.Rows)
                    {
                        PMSdsServer.DataTableDevicesRow rrDevice = (PMSdsServer.DataTableDevicesRow)rr;
                        // Only rows that are in use and of type PLA44, PLA34 or PLA404 are
                        // checked.
                        if (rrDevice.USE_DEVICE && ((rrDevice.TYPE_DEVICE == TYPE_DEVICE.PLA44.ToString()) || (rrDevice.TYPE_DEVICE == TYPE_DEVICE.PLA34.ToString()) || (rrDevice.TYPE_DEVICE == TYPE_DEVICE.PLA404.ToString())))
                        {
                            // ak je prázdny - nastavime nulovy hw typ
                            DeviceVersion version;

                            var typeDev =
                                (TYPE_DEVICE)System.Enum.Parse(typeof (TYPE_DEVICE), rrDevice.TYPE_DEVICE);

                            // Uz to bude nacitane v DevConfigure
                            try
                            {
                                // A null or undeserializable stored version becomes version 0.0.0,
                                // which counts as unknown.
                                if (rrDevice.IsVERSION_DEVICENull())
                                {
                                    version = new DeviceVersion(rrDevice.GUID,typeDev, 0, 0, 0) { TypeDevice = typeDev };
                                }
                                else
                                {
                                    var versiondev = (byte[])rrDevice.VERSION_DEVICE;
                                    var ms = new System.IO.MemoryStream(versiondev);
                                    var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                                    version = (DeviceVersion)bf.Deserialize(ms);
                                }
                            }
                            catch (System.Exception)
                            {
                                version = new DeviceVersion(rrDevice.GUID,typeDev, 0, 0, 0) { TypeDevice = typeDev };
                            }

                            // ak ma verziu a je to stary typ PLA-44 alebo ma seriove cislo
                            // toto chceme vynechat v SQLworkeri
                            if (rrDevice.TYPE_DEVICE == TYPE_DEVICE.PLA44.ToString() &&
                                version.Version != new System.Version(0, 0, 0) &&
                                (version.Version < new System.Version(1, 0, 30) ||
                                 !(string.IsNullOrEmpty(version.SerialNumber) ||
                                   version.SerialNumber == "0000000000000000")))
                            {
                                // A PLA-44 row with a known version is skipped when that version
                                // is below 1.0.30 or it has a serial number other than empty or
                                // sixteen zeros. Example: 1.0.25 is skipped; 1.0.31 with serial
                                // "0000000000000000" is queried again; 0.0.0 is always queried.
                                continue;
                            }

                            // ak ma verziu a je to stary typ PLA-34 alebo ma seriove cislo
                            // toto chceme vynechat v SQLworkeri
                            if (rrDevice.TYPE_DEVICE == TYPE_DEVICE.PLA34.ToString() &&
                                version.Version != new System.Version(0, 0, 0) &&
                                (version.Version < new System.Version(1, 0, 10) ||
                                 !(string.IsNullOrEmpty(version.SerialNumber) ||
                                   version.SerialNumber == "0000000000000000")))
                            {
                                // Same rule for PLA-34 with a 1.0.10 threshold.
                                continue;
                            }

                            // ak ma verziu a je to stary typ PLA-404 alebo ma seriove cislo
                            // toto chceme vynechat v SQLworkeri
                            if (rrDevice.TYPE_DEVICE == TYPE_DEVICE.PLA404.ToString() &&
                                version.Version != new System.Version(0, 0, 0) &&
                                (version.Version < new System.Version(1, 0, 30) ||
                                 !(string.IsNullOrEmpty(version.SerialNumber) ||
                                   version.SerialNumber == "0000000000000000")))
                            {
                                // Same rule for PLA-404 with the 1.0.30 threshold.
                                continue;
                            }
                            try
                            {
                                byte[] config;

                                // Alebo ak nema verziu
                                switch (typeDev)
                                {
                                    case TYPE_DEVICE.PLA44:
                                        // Key -1 is passed here, whereas OpenPorts passes the
                                        // row's KEYID_DTCOMM.
                                        config = this.Pla44LoadFtpConfiguration(rrDevice.GUID, version.SerialNumber, -1);
                                        break;
                                    case TYPE_DEVICE.PLA34:
                                        config = this.Pla34LoadFtpConfiguration(rrDevice.GUID, version.SerialNumber, -1);
                                        break;
                                    case TYPE_DEVICE.PLA404:
                                        config = this.Pla404LoadFtpConfiguration(rrDevice.GUID, version.SerialNumber, -1);
                                        break;
                                    default:
                                        config = new byte[0];
                                        break;
                                }

                                // The version is read from the loaded configuration bytes; a
                                // result of 0.0.0 skips the row and marks no change.
                                version = HWVersion.GetDeviceVersion(this, rrDevice.GUID, typeDev, ref config);
                                if (version.Version == new System.Version(0, 0, 0))
                                {
                                    continue;
                                }
                            }
                            catch (System.Exception exc)
                            {
                                // A failed load or query is printed to the console and the row is
                                // skipped.
                                System.Console.WriteLine(exc);
                                continue;
                            }

                            // Set as soon as a version was obtained, before it is serialized
                            // below.
                            bDevConfigureChange = true;
                            byte[] versionByte = new byte[] { };
                            // save version to configuration file
                            try
                            {
                                var xx = new System.IO.MemoryStream();
                                var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                                bf.Serialize(xx, version);
                                versionByte = xx.ToArray();
                                // The version is stored in the in-memory row as BinaryFormatter
                                // bytes; a serialization failure is printed and leaves the row
                                // unchanged.
                                rrDevice.VERSION_DEVICE = versionByte;
                            }
                            catch (System.Exception exc)
                            {
                                System.Console.WriteLine("Exception caught in process: {0}", exc);
                            }
                        }
                    }

                    if (bDevConfigureChange)
                    {
                        this.SetDevConfigure(DSserver);
                        // After a change, SetDevConfigure gets the updated DSserver and the whole
                        // pass runs again; workers are started only on a pass in which no row
                        // changed.
                        this.StatusSemaphoreStatusServerSqLsave();
                    }
                    else
                    {
                        // SQL workers are started first, then the online workers.
                        this.StartSql();

                        // Start online workers
                        this.StartONLINEworkers();
                    }
                }

                // Logged on every pass that finds the SQL thread running, including the repeated
                // one.
                this.LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, "SERVER", System.DateTime.Now + " Module SQL server is started.");
            }
            else
            {
                this.LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, "SERVER: ", System.DateTime.Now + " SQL server CANCEL thread.");

                // Both kinds of worker are cancelled under the same lock used to build them.
                lock (_lockerClientStatus)
                {
                    // Cancel all SQL workers
                    this.CancelSql();

                    // Cancel all OnLine workers - PLA-44
                    this.CancelONLINEworkers();
                }
            }
        }
        /// <summary>
        /// Pozastavi sql
        /// </summary>
        /// <param name="guid">Guid zariadenia</param>
        private void StatusSemaphoreStatusServerFlasHdownload(string guid)
        {
            if (Is_ServerFLASHthreadRunning)
            {
                // While a flash download is running, SQL is paused first, then online reading.
                this.PauseSql(guid);
                this.PauseOnlineRead((object)"start flash download");
            }
            else
            {
                // Setting the flag lets a running download loop stop at its next check; online
                // reading is resumed before SQL.
                IsFLASHdownloadCancelled = true;
                this.ResumeOnlineRead((object)"start flash download");
                this.ResumeSql(guid);
            }
        }

        #endregion SQL AND USB METHODS

        #region File handling methods

        /// <summary>
        /// Method stores log to an in-memory queue.
        ///     it stores only 32767 lines of log.
        /// </summary>
        private void LogWrite(PMS.LoggingService.ELogLevel logLevel, string guid, string text)
        {
            // Writers on any thread are serialized on _lockerLog.
            lock (_lockerLog)
            {
                // Each entry is the level, a space, the text and a newline; timestamps come only
                // from the callers' text.
                var xx = logLevel + " " + text + System.Environment.NewLine;
                _listLog.Enqueue(xx);
                // Save last 32767 lines of text only ... other text is garbage
                if (_listLog.Count > 32767)
                {
                    // Drops the oldest entry, so the queue holds at most 32767 lines.
                    _listLog.Dequeue();
                }
            }
        }

        #endregion File handling methods

        #region Port Open Close

        /// <summary>
        /// Open Ports from configuration
        /// </summary>
        private void OpenPorts()
        {
            // The data set is emptied and replaced by a freshly read configuration under
            // _lockerFlash, the lock used for flash downloads.
            lock (_lockerFlash)
            {
                DSserver.Clear();
                DSserver = SinksConfigure.ReadConfiguration(this._appSettings);
            }

            this.LogWrite(PMS.LoggingService.ELogLevel.logCONTINUE, "SERVER", System.DateTime.Now + " Reading configuration ...");
            lock (_lockerCommChannels)
            {
                // HW check ...
                System.Data.DataTable dataTable = DSserver.DataTableDevices;
                foreach (System.Data.DataRow rr in dataTable.Rows)
                {
                    PMSdsServer.DataTableDevicesRow rrDevice = (PMSdsServer.DataTableDevicesRow)rr;
                    // Only rows that are in use and of type PLA44, PLA34 or PLA404 are checked.
                    if (rrDevice.USE_DEVICE && ((rrDevice.TYPE_DEVICE == TYPE_DEVICE.PLA44.ToString()) || (rrDevice.TYPE_DEVICE == TYPE_DEVICE.PLA34.ToString()) || (rrDevice.TYPE_DEVICE == TYPE_DEVICE.PLA404.ToString())))
                    {
                        // ak je prázdny - nastavime nulovy hw typ
                        DeviceVersion version;

                        var typeDev =
                            (TYPE_DEVICE)System.Enum.Parse(typeof(TYPE_DEVICE), rrDevice.TYPE_DEVICE);

                        // Uz to bude nacitane v DevConfigure
                        try
                        {
                            // A null or undeserializable stored version becomes 0.0.0.
                            if (rrDevice.IsVERSION_DEVICENull())
                            {
                                version = new DeviceVersion(rrDevice.GUID,typeDev, 0, 0, 0) { TypeDevice = typeDev };
                            }
                            else
                            {
                                var versiondev = (byte[])rrDevice.VERSION_DEVICE;
                                var ms = new System.IO.MemoryStream(versiondev);
                                var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                                version = (DeviceVersion)bf.Deserialize(ms);
                            }
                        }
                        catch (System.Exception)
                        {
                            version = new DeviceVersion(rrDevice.GUID,typeDev, 0, 0, 0) { TypeDevice = typeDev };
                        }

                        // ak ma verziu - nevykonavame
                        if (version.Version != new System.Version(0, 0, 0))
                        {
                            // Unlike the SQL start, any row with a non-zero stored version is
                            // skipped here; only versionless devices are queried.
                            continue;
                        }

                        // inak nastavime hw typ a platnosti verzie
                        // a ulozime do databazy
                        try
                        {
                            byte[] config;

                            // Alebo ak nema verziu
                            switch (typeDev)
                            {
                                case TYPE_DEVICE.PLA44:
                                    // The row's own KEYID_DTCOMM is passed as the key.
                                    config = Pla44LoadFtpConfiguration(rrDevice.GUID, version.SerialNumber,rrDevice.KEYID_DTCOMM);
                                    break;
                                case TYPE_DEVICE.PLA34:
                                    config = Pla34LoadFtpConfiguration(rrDevice.GUID, version.SerialNumber, rrDevice.KEYID_DTCOMM);
                                    break;
                                case TYPE_DEVICE.PLA404:
                                    config = Pla404LoadFtpConfiguration(rrDevice.GUID, version.SerialNumber, rrDevice.KEYID_DTCOMM);
                                    break;
                                default:
                                    config = new byte[0];
                                    break;
                            }

                            // A result of 0.0.0 leaves the row without a version.
                            version = HWVersion.GetDeviceVersion(this, rrDevice.GUID, typeDev, ref config);
                            if (version.Version == new System.Version(0, 0, 0))
                            {
                                continue;
                            }
                        }
                        catch (System.Exception exc)
                        {
                            System.Console.WriteLine(exc);
                            continue;
                        }


                        byte[] versionByte = new byte[] { };
                        // save version to configuration file
                        try
                        {
                            var xx = new System.IO.MemoryStream();
                            var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                            bf.Serialize(xx, version);
                            versionByte = xx.ToArray();
                            // Stored only in the in-memory DSserver row; this method makes no
                            // SetDevConfigure call.
                            rrDevice.VERSION_DEVICE = versionByte;
                        }
                        catch (System.Exception exc)
                        {
                            System.Console.WriteLine("Exception caught in process: {0}", exc);
                        }
                    }
                }

                // Builds ListDevices and fills ListCommchannels from DSserver after the version
                // pass, so the opened ports see the updated rows.
                ListDevices = PortComm.OpenPorts(DSserver, ref ListCommchannels);
            }
        }
        /// <summary>
        /// Close Ports
        /// </summary>
        private void ClosePorts()
        {
            lock (_lockerCommChannels)
            {
                foreach (IComm comm in ListCommchannels)
                {
                    // Each channel is closed before the list is emptied, all under the channel
                    // lock.
                    comm.CloseComm();
                }

                ListCommchannels.Clear();
            }
        }

        #endregion Port Open Close

        #region COMMUNICATE WITH CLIENTs -> RemoteClasses

        /// <summary>
        /// Odosla sprvu na vsetci klieni
        /// </summary>
        /// <param name="msg">samotna sprva</param>
        private void SendInvokeMessage(string msg)
        {
            // Broadcast to every connected client through the shared ClientMessages event.
            ClientMessages.FireNewBroadcastedMessageEvent(msg);
        }

        #endregion COMMUNICATE WITH CLIENTs -> RemoteClasses

        #region SQL Worker part

        public override object InitializeLifetimeService()
        {
            // In .NET Remoting a null lease means the server object never expires.
            return null;
        }

        // path of the flash configuration file in common application data; where there is none
        // yet (a fresh installation), an empty work-flash data set is written there first
        private string GetConfigFlashPathString()
        {
            // The folder and the setting value are joined by concatenation, with no separator
            // inserted.
            var xx = (System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + this._appSettings.AppSettings.Settings["ConfigFlashPathString"].Value);
            if (!System.IO.File.Exists(xx))
                new PMSdsWorkFlash().WriteXml(xx, System.Data.XmlWriteMode.WriteSchema);
            return xx;
        }

        // path of the measurement flash binary file in common application data
        private string GetMeasurementFlashBinPathString()
        {
            // The folder and the setting value are joined by plain concatenation, with no
            // separator added, and the file's presence is not checked.
            var xx = (System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + this._appSettings.AppSettings.Settings["MeasurementFlashBinPathString"].Value);
            return xx;
        }

        /// <summary>
        /// Get last profile records from WORK_FLASH_DATASET
        /// </summary>
        /// <returns>list type LastProfileRecent</returns>
        private System.Collections.Generic.List<DtLastProfileRecentAddress> GetRecordLastProfileFromDataSetWorkFlash(string guid)
        {
            // Projects every TableLastProfileRecentAddress row with a matching GUID into a new
            // object; no match gives an empty list.
            var list = this._dsWorkFlash.TableLastProfileRecentAddress.Where(o => o.GUID == guid).Select(o => new DtLastProfileRecentAddress() { Guid = o.GUID, LastAddress = o.LAST_ADDRESS, LastOffset = o.LAST_OFFSET, LastDatetime = o.LAST_DATETIME, Interval = o.INTERVAL }).ToList();
            return list;
        }

        #endregion
    }
}
