/*
 * Downloads measurement records from a device's flash memory and writes them to SQL storage
 * through FwSqlServer. ThreadDownloadFlashPla33V32Cm reads an address range chosen from a table
 * row and a time interval, and it returns the address where it stopped.
 * ThreadPartiallyDownloadFlashPla33V32Cm resumes from the row's saved address, reads up to the
 * present, and writes the new resume address and time back into the row. Both reset progress under
 * _lockerFlash, poll IsFLASHdownloadCancelled after each pass, report progress to a background
 * worker, and close the storage after their loop. ReadFlash wraps the native read with retries,
 * and TestFlashEnd gives the upper read limit, stepping down past trailing error blocks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Linq;
using PMS.FlashWriters;
using PMS.LoggingService;

namespace PMS
{
    public partial class Server : AbstractRemoteServer
    {
        #region readFlash v32cm
        
        /// <summary>
        /// Returns UInt32.MaxValue when there is no row or no selected values; otherwise it returns
        /// addr where the loop stopped. Devices whose Major version is 6 or more are read as
        /// timestamped records. Older devices are read as a flat stream of 30 floats per read.
        /// </summary>
        private UInt32 ThreadDownloadFlashPla33V32Cm(Hashtable ht)
        {
            // Progress, the download start and the cancel flag are reset together inside one lock
            // on _lockerFlash. The cancel flag is cleared here because it is only checked at the
            // end of each pass, so a cancel left over from an earlier run would otherwise stop
            // this one after its first read.
            lock (_lockerFlash)
            {
                Pla33FlashDownloadProgress = 0;
                base.StartFLASHdownload((String)ht["guid"]);
                base.IsFLASHdownloadCancelled = false;
            }

            DeviceVersion deviceVersion = (DeviceVersion)ht["deviceVersion"];
            DataRow dr = (DataRow)ht["dr"];

            // A null row returns before storage is opened, so nothing needs closing.
            if (dr == null)
                return UInt32.MaxValue;
            
            DateTime origBeginInterval = (DateTime)ht["origBeginInterval"];
            DateTime beginInterval = (DateTime)ht["beginInterval"];
            DateTime endInterval = (DateTime)ht["endInterval"];
            string fileName = (String)ht["fileName"];

            int deviceID = (int)dr["ID"];
            string deviceName = (string)dr["TEXT"];
            string guid = (string)dr["GUID"];
            uint addrFirst = (UInt32)dr["FIRST_ADDRESS"];
            uint addrLast = (UInt32)dr["LAST_ADDRESS"];
            uint addrRetrieve = (UInt32)dr["RETRIEVE_ADDRESS"];
            Byte[] selectValue = (Byte[])dr["SELECT_VALUES"];
            uint saveInterval = (UInt32)dr["SAVE_INTERVAL"];
            DateTime lastDateTime = (DateTime)dr["LAST_DATETIME"];
            // The pause between reads comes from the SleepBeforeFlashRead app setting. int.Parse
            // throws if that setting is not a whole number, and it does so before anything is
            // read.
            int sleepBeforeFlashRead = int.Parse(_appSettings.AppSettings.Settings["SleepBeforeFlashRead"].Value);
            // Error blocks come from the flash info entry whose Guid matches. With no match, a new
            // Pla33FlashInfo supplies the list, so an unknown device is read with whatever list
            // that default object carries.
            List<uint> addrErr = (_deviceFlashInfoBlock.FirstOrDefault(obj => obj.Guid == guid) ?? new Pla33FlashInfo()).ErrorBlocks;

            uint numValuesByte = 0;
            // Each configuration entry names a byte of SELECT_VALUES and a bit mask, and every
            // entry whose masked bits are non-zero is counted. The count is then tripled, so four
            // matching entries give 12 floats, or 48 bytes of values per record.
            PLA33values.MeasurementValueConfigurationPacketByteList().ForEach(mv =>
                {
                    byte number = mv.ByteNumber;
                    byte bitMask = mv.BitMask;
                    int selVal = selectValue[number] & bitMask;
                    if (selVal != 0)
                    {
                        numValuesByte++;
                    }
                });
            numValuesByte *= 3;

            // With nothing selected a record has no payload, so the download ends before storage
            // is opened.
            if (numValuesByte == 0)
                return UInt32.MaxValue;
            
            float[,] arrValue = new float[10, numValuesByte];

            // The start address is addrFirst unless beginInterval differs from the original start,
            // in which case GetFlashAddrByDateTime maps the time onto an address using the record
            // size and save interval. readTo is found the same way from endInterval, unless
            // endInterval equals the stored last time.
            uint addr = addrFirst;

            if (beginInterval != origBeginInterval)
            {
                addr = GetFlashAddrByDateTime(guid, beginInterval, origBeginInterval, addrFirst, numValuesByte, saveInterval);
            }

            uint readTo = addrLast;
            if (endInterval != lastDateTime)
            {
                readTo = GetFlashAddrByDateTime(guid, endInterval, origBeginInterval, addrFirst, numValuesByte, saveInterval);
            }
            // A continued download takes RETRIEVE_ADDRESS over the time-based start, but only when
            // it lies within FIRST_ADDRESS to LAST_ADDRESS inclusive. Values outside that range
            // are ignored.
            if ((bool)ht["continueDownload"] == true && addrRetrieve >= addrFirst && addrRetrieve <= addrLast)
            {
                addr = addrRetrieve;
            }
            LogWrite(ELogLevel.Info, "SERVER FLASH", DateTime.Now + " Start address: " + addr);
            LogWrite(ELogLevel.Info, "SERVER FLASH", DateTime.Now + " End address: " + readTo);

            bool checkAddress = (addr <= readTo) ? false : true;

            foreach (uint addrErrBlock in addrErr)
            {
                LogWrite(ELogLevel.Info, "SERVER FLASH", DateTime.Now + " Error block: " + addrErrBlock);
                Thread.Sleep(20);
            }

            int progress = 0;

            IFlashWriter storage;

            // StartTime is the original interval start, whatever address the download starts from.
            // The selected values and the save interval are set on the writer before any record is
            // written.
            storage = new FwSqlServer { GUID = guid, StartTime = origBeginInterval };

            storage.OpenStorage(_connectionString);
            ((FwSqlServer) storage).SetSelectedValues(selectValue);
            ((FwSqlServer) storage).StartTime = origBeginInterval;
            ((FwSqlServer) storage).SaveInterval = saveInterval;

            // Loop state carried across passes: addressRecount marks that addr was last moved by a
            // page jump rather than by reading. relApps counts page jumps since the last written
            // record. testTime holds the last written record's time. The power-cut flags ensure
            // the power-cut table is read at most once per run of jumps.
            bool addressRecount = false;
            bool checkBegin = false;
            int relApps = 0;
            DateTime testTime = DateTime.MinValue;
            bool powerCutsTested = false;
            bool powerCutsFinished = false;
            bool readFlashFinished = false;
            bool intervalEnded = false;

            while (true)
            {
                #region v32cm
                // Version 6 and later: each pass reads 120 bytes at addr, plus 120 more at
                // addr+120 when exactly 30 values are selected. The bytes are parsed as records of
                // a 4-byte timestamp, numValuesByte floats and a six-byte closing marker.
                if (deviceVersion.Major >= 6)
                {
                    TestFlashErrBlock(ref addr, addrErr);
                    byte[] flashArray;
                    List<byte> flashList = new List<byte>();
                    for (int i = 0; i < 2; i++)
                    {
                        flashArray = ReadFlash(3000, 3, guid, 0x48, (uint)(addr + (120 * i)));
                        // A missing or short reply moves addr to the start of the next 2048-byte
                        // page (for example, 5000 becomes 6144) and stops reading for this pass.
                        // Bytes from an earlier successful read stay in flashList.
                        if (flashArray == null || flashArray.Length < 124)
                        {
                            addr = (addr / 2048) * 2048 + 2048;
                            LogWrite(ELogLevel.Info, "SERVER FLASH", DateTime.Now + " NEW PAGE: " + addr + (120 * i));
                            addressRecount = true;
                            break;
                        }
                        // Each 124-byte reply loses its first two and last two bytes, leaving 120
                        // bytes of flash content.
                        byte[] array = new byte[flashArray.Length - 4];
                        Array.Copy(flashArray, 2, array, 0, array.Length);
                        flashList.AddRange(array);
                        // Only a 30-value configuration takes the second read; any other count
                        // parses just the first 120 bytes.
                        if (numValuesByte != 30)
                        {
                            break;
                        }
                    }
                    // flashArray now holds 120 or 240 bytes, or none if the first read failed.
                    flashArray = flashList.ToArray();
                    uint i2 = 0;
                    uint shift = 0;
                    DateTime currentDateTime = new DateTime();
                    List<float> arr = new List<float>();
                    bool readTime = true;
                    // origAddr remembers where this pass began. shift becomes the offset just past
                    // the last complete record, so the next pass can start there.
                    uint origAddr = addr;
                    // The scan alternates between expecting a timestamp word (readTime) and value
                    // words, and after each word it looks for the marker that closes a record. It
                    // stops four bytes before the end so every GetSingle has four bytes. An empty
                    // array skips the loop, because Length - 4 is then negative.
                    while (i2 < flashArray.Length - 4)
                    {
                        if (readTime)
                        {
                            // A timestamp word that decodes as a NaN float means there is no
                            // record here. Bytes are passed to GetSingle in reverse order, highest
                            // index first.
                            if (float.IsNaN(Modbus.Utility.ModbusUtility.GetSingle(flashArray[i2 + 3], flashArray[i2 + 2], flashArray[i2 + 1], flashArray[i2])))
                            {
                                // checkBegin is set when the previous pass ended near a page
                                // boundary with room for one more record. A NaN timestamp then
                                // just ends this pass without counting a page jump.
                                if (checkBegin)
                                {
                                    checkBegin = false;
                                    break;
                                }
                                // After ten or more page jumps in a row, the read is about to
                                // finish. Before that, the device's power-cut table is checked
                                // once, provided a record has been written.
                                if (addressRecount == true && relApps >= 10)
                                {
                                    if (powerCutsTested == false && testTime > DateTime.MinValue)
                                    {
                                            //LISTA VYPADKU
                                            DataTable tablePowerCut = new DataTable();
                                            tablePowerCut.Columns.Add("STARTDATE", typeof(DateTime));
                                            tablePowerCut.Columns.Add("ENDDATE", typeof(DateTime));

                                            // A null or short reply leaves the table empty, so no
                                            // power cut is found and the read finishes.
                                            byte[] powerCutPLA33 = Pla33ReadingPowerCuts(guid);

                                            DateTime epoch = new DateTime(1999, 12, 31, 0, 0, 0);

                                            // The power-cut table, after the reply's address,
                                            // function and byte count, is 20 entries of 8 bytes
                                            // each: a start and an end, each in seconds from the
                                            // device epoch.
                                            if (powerCutPLA33 != null && powerCutPLA33.Length >= 163)
                                            {
                                                // shift_epoch takes the values 3, 11, up to 155, so
                                                // the last entry reads bytes 155 to 162, which the
                                                // length check of 163 guarantees.
                                                for (int shift_epoch = 3; shift_epoch < 163; shift_epoch += 8)
                                                {
                                                    UInt32 startsec = Modbus.Utility.ModbusUtility.GetUInt32(powerCutPLA33[shift_epoch + 3],
                                                        powerCutPLA33[shift_epoch + 2], powerCutPLA33[shift_epoch + 1],
                                                        powerCutPLA33[shift_epoch]);

                                                    UInt32 endsec = Modbus.Utility.ModbusUtility.GetUInt32(
                                                        powerCutPLA33[shift_epoch + 7], powerCutPLA33[shift_epoch + 6],
                                                        powerCutPLA33[shift_epoch + 5], powerCutPLA33[shift_epoch + 4]);

                                                    DateTime startDate = epoch.AddSeconds(startsec);
                                                    DateTime endDate = epoch.AddSeconds(endsec);
                                                    Trace.WriteLine("Výpadek startDate: " + startDate + "  endDate: " +
                                                                    endDate);
                                                    // Both ends are adjusted by CorrectionLeapYear for
                                                    // this device version before they are filtered.
                                                    Utilities.CorrectionLeapYear(ref startDate, deviceVersion);
                                                    Utilities.CorrectionLeapYear(ref endDate, deviceVersion);

                                                    // Only entries that start after the epoch, end in
                                                    // the past and start before they end are kept. This
                                                    // drops entries whose start seconds are zero.
                                                    if ((epoch < startDate) && (endDate < DateTime.Now) &&
                                                        (startDate < endDate))
                                                    {
                                                        DataRow drTable = tablePowerCut.NewRow();
                                                        drTable["STARTDATE"] = startDate;
                                                        drTable["ENDDATE"] = endDate;
                                                        tablePowerCut.Rows.Add(drTable);
                                                    }

                                                }
                                            }
                                            DateTime actDateTime = testTime;
                                            foreach (DataRow rw in tablePowerCut.Rows)
                                            {
                                                // A cut starting between testTime and testTime +
                                                // saveInterval sets powerCutsFinished. The pass then
                                                // jumps to the next 131072-byte boundary instead of
                                                // finishing. For example, testTime 10:00 with 900 s
                                                // accepts a cut that starts at 10:05.
                                                if ((((DateTime)rw[0]) >= actDateTime)
                                                    && (((DateTime)rw[0]) <= actDateTime.AddSeconds(saveInterval)))
                                                {
                                                    powerCutsFinished = true;
                                                    break;
                                                }
                                            }
                                            powerCutsTested = true;

                                            if (powerCutsFinished)
                                            {
                                                break;
                                            }
                                    }
                                    // No matching power cut, or no time to test against: the whole
                                    // download ends.
                                    readFlashFinished = true;
                                    break;
                                }
                                // With fewer than ten jumps, move to the next page start and count
                                // the jump.
                                addr = (addr / 2048) * 2048 + 2048;
                                Trace.WriteLine("Nova stranka: " + addr);
                                addressRecount = true;
                                relApps++;
                                break;
                            }
                            currentDateTime = Modbus.Utility.ModbusUtility.ParseDateTimeUInt32(
                                flashArray[i2 + 3], flashArray[i2 + 2], flashArray[i2 + 1], flashArray[i2]);
                            // A record after the requested end stops the download; it is the
                            // first one not taken.
                            if (endInterval != lastDateTime && currentDateTime > endInterval)
                            {
                                intervalEnded = true;
                                break;
                            }
                        }
                        else
                        {
                            // A NaN value inside a record drops the partial record, since arr is
                            // never written, and jumps to the next page.
                            float value = Modbus.Utility.ModbusUtility.GetSingle(flashArray[i2 + 3], flashArray[i2 + 2], flashArray[i2 + 1], flashArray[i2]);

                            if (!float.IsNaN(value))
                            {
                                arr.Add(value);
                            }
                            else
                            {
                                addr = (addr / 2048) * 2048 + 2048;
                                Trace.WriteLine("Nova stranka: " + addr);
                                addressRecount = true;
                                relApps++;
                                break;
                            }
                        }
                        i2 += 4;
                        // The marker test reads six bytes from i2, hence the bound Length - 6.
                        if ((i2 <= flashArray.Length - 6) &&
                            (flashArray[i2] == 82) &&
                            (flashArray[i2 + 1] == 69) &&
                            (flashArray[i2 + 2] == 84) &&
                            (flashArray[i2 + 3] == 85) &&
                            (flashArray[i2 + 4] == 82) &&
                            (flashArray[i2 + 5] == 78))
                        {
                            // Records are only written when _firebird is set. Otherwise the marker
                            // still clears arr and the scan goes on, so addresses advance without
                            // storing anything.
                            if(_firebird)
                            {
                                // A timestamp not later than the last written one causes the page
                                // to be skipped. After more than ten jumps, the download ends
                                // instead.
                                if (testTime >= currentDateTime)
                                {
                                    if (addressRecount == true && relApps > 10)
                                    {
                                        readFlashFinished = true;
                                        break;
                                    }
                                    addr = (addr / 2048) * 2048 + 2048;
                                    Trace.WriteLine("Nova stranka: " + addr);
                                    addressRecount = true;
                                    relApps++;
                                    break;
                                }
                                // A written record resets the jump counter and re-arms the
                                // power-cut check.
                                testTime = currentDateTime;
                                relApps = 0;
                                powerCutsTested = false;
                                powerCutsFinished = false;
                                ((FwSqlServer) storage).WriteV6(currentDateTime, arr.ToArray());
                            }
                            arr.Clear();
                            readTime = true;
                            // Skip the marker; shift now points at the next record's timestamp.
                            i2 += 6;
                            shift = i2;
                        }
                        else
                        {
                            readTime = false;
                        }
                    }
                    // The resume point is origAddr plus the bytes of the complete records parsed
                    // in this pass.
                    origAddr += shift;
                    // With a power cut found, addr moves to the next multiple of 131072 (for
                    // example, 151552 becomes 262144). readFlashFinished is cleared so the loop
                    // continues from there.
                    if (powerCutsFinished)
                    {
                        addr = (origAddr / 131072) * 131072 + 131072;
                        readFlashFinished = false;
                        powerCutsFinished = false;
                    }
                    else
                    {
                        // If the next 120-byte read would cross a 2048-byte page, and a whole
                        // block of numValuesByte*4 bytes would cross it too, reading skips to the
                        // next page start. Otherwise checkBegin is set. With 30 values, an
                        // origAddr of 2000 gives 2120; both checks cross 2048, so origAddr becomes
                        // 2048.
                        if ((origAddr / 2048 != (origAddr + 120) / 2048))
                        {
                            if ((origAddr / 2048 != (origAddr + (numValuesByte * 4)) / 2048))
                            {
                                origAddr = ((origAddr + 120) / 2048) * 2048;
                                Log.Info("FLASH PARTIAL READ: Move to next page.");
                                readFlashFinished = false;
                            }
                            else
                            {
                                checkBegin = true;
                            }
                        }
                        // addr keeps the larger of the two values, so a page jump made during
                        // parsing is not undone by a smaller resume point.
                        addr = addr > origAddr ? addr : origAddr;
                    }
                    // Addresses at or beyond 536870912 wrap back to 0x60000.
                    if (addr >= 536870912)
                    {
                        addr = 0x60000;
                        Log.Info("FLASH PARTIAL READ: Move from last to first block.");
                    }
                    // Only a finished read or the end of the requested interval stops the version
                    // 6 loop here; cancellation is checked below.
                    if (readFlashFinished || intervalEnded)
                    {
                        break;
                    }
                }
                #endregion
                #region v32dt
                else
                {
                    // Older devices: each read yields 30 floats, which are written one by one with
                    // storage.Write. Reading stops at readTo, at the limit from TestFlashEnd, or
                    // on a failed read. A failed read leaves the whole loop after moving addr to
                    // the next page.
                    TestFlashErrBlock(ref addr, addrErr);
                    if (TestFlashEnd(addr, addrErr)) break;
                    if (addr >= readTo) break;
                    byte[] resp = ReadFlash(3000, 3, guid, 0x48, addr);

                    if (resp == null || resp.Length < 124)
                    {
                        addr = (addr / 2048) * 2048 + 2048;
                        LogWrite(ELogLevel.Info, "SERVER FLASH", DateTime.Now + " NEW PAGE: " + addr);
                        addressRecount = true;
                        break;
                    }
                    byte[] array = new byte[resp.Length - 4];
                    Array.Copy(resp, 2, array, 0, array.Length);
                    resp = array;
                    uint shift = 0;
                    // Each 120-byte payload holds exactly 30 floats, read four bytes at a time.
                    for (int i = 0; i < 30; i++)
                    {
                        float value = Modbus.Utility.ModbusUtility.GetSingle(
                            resp[shift + 3], resp[shift + 2], resp[shift + 1], resp[shift]);

                        if (!Single.IsNaN(value))
                        {
                            if(_firebird)
                                storage.Write(value);
                            shift += 4;
                            addressRecount = false;
                        }
                        else
                        {
                            Trace.WriteLine(addr + ": " + i + " NaN");
                            // A NaN right after a page jump triggers a check of the block
                            // timestamps at addr, addr+0x20000 and addr+0x40000, which are then
                            // logged. If the next block is newer, addr moves to that block's start
                            // (for example, 0x25000 becomes 0x40000), and StartTime takes that
                            // block's time. Otherwise addr moves to the next page.
                            if (addressRecount == true)
                            {
                                Trace.WriteLine("Hodnota na nové stránce je opět NaN - výpadek");
                                DateTime currentDateTimeP = GetDateTimeofFlashBlock(guid, addr, deviceVersion);
                                DateTime nextDateTimeP = GetDateTimeofFlashBlock(guid, addr + 0x20000u, deviceVersion);
                                DateTime nextNextDateTimeP = GetDateTimeofFlashBlock(guid, addr + 0x40000u, deviceVersion);

                                LogWrite(ELogLevel.Info, "SERVER FLASH", "Hodnota na nové stránce je opět NaN - výpadek");
                                LogWrite(ELogLevel.Info, "SERVER FLASH",
                                    "Aktuální blok " + currentDateTimeP +
                                    ", následující blok " + nextDateTimeP +
                                    ", následující následující blok " + nextNextDateTimeP);

                                if (nextDateTimeP > currentDateTimeP)
                                {
                                    addr = ((uint)(addr / 0x20000u) * 0x20000u) + 0x20000u;
                                    Trace.WriteLine("V dalsim bloku je novejsi datum. Adresa bloku: " + addr);
                                    addressRecount = true;
                                    storage.StartTime = nextDateTimeP;
                                    break;
                                }
                                addr = (addr / 2048) * 2048 + 2048;
                                break;
                            }
                            else
                            {
                                // A first NaN just moves to the next page and sets addressRecount,
                                // so a second NaN there triggers the block check above.
                                addr = (addr / 2048) * 2048 + 2048;
                                Trace.WriteLine("Nova stranka: " + addr);
                                addressRecount = true;
                                break;
                            }
                        }
                    }
                    // addr advances by 120 only when the last value read was valid. After a page
                    // jump, the new addr is used as it is.
                    if (!addressRecount) addr += 120;
                }
                #endregion

                float percent;
                try
                {
                    // Progress is the share of addrFirst to readTo covered so far, capped at 100.
                    // For example, addrFirst 0, readTo 1000 and addr 250 give 25.
                    percent = (((float)(addr - addrFirst)) / (readTo - addrFirst)) * 100;
                    if (percent > 100)
                        percent = 100;
                }
                catch (Exception x)
                {
                    percent = 0;
                }

                // progress rises by at most one per pass, so a jump in percent is reported over
                // several passes, once each time percent exceeds progress + 1.
                if ((int)percent > progress + 1)
                {
                    progress++;
                    _backgroudWorkerReadFlash.ReportProgress((int)percent, guid);
                }
                // Cancellation reports 100 and ends the loop; storage is still closed below.
                if (base.IsFLASHdownloadCancelled)
                {
                    _backgroudWorkerReadFlash.ReportProgress(100);
                    break;
                }
                Thread.Sleep(sleepBeforeFlashRead);
            }
            // Storage is closed and disposed on every break from the loop; an exception thrown
            // inside the loop skips this.
            storage.CloseStorage();
            storage.Dispose();
            storage = null;
            LogWrite(ELogLevel.Info, "SERVER FLASH", DateTime.Now + " END_READ_FLASH: " + addr);

            return addr;
        }

        /// <summary>
        /// Returns null when there is no row, and the row unchanged when nothing is selected.
        /// Otherwise it returns the row with LAST_ADDRESS and LAST_DATETIME set from the last
        /// record completed and written.
        /// </summary>
        private PMSdsWorkFlash.TableFlashActiveMeasurementRow ThreadPartiallyDownloadFlashPla33V32Cm(Hashtable ht)
        {
            lock (_lockerFlash)
            {
                Pla33FlashDownloadProgress = 0;
                base.StartFLASHdownload((String)ht["guid"]);
                base.IsFLASHdownloadCancelled = false;
            }

            DeviceVersion deviceVersion = (DeviceVersion)ht["deviceVersion"];
            PMSdsWorkFlash.TableFlashActiveMeasurementRow dr = (PMSdsWorkFlash.TableFlashActiveMeasurementRow)ht["dr"];

            if (dr == null)
                return null;
            
            string guid = dr.GUID;
            uint addrFirst = dr.FIRST_ADDRESS;
            uint addrLast = dr.LAST_ADDRESS;
            Byte[] selectValue = dr.SELECT_VALUES;
            uint saveInterval = dr.SAVE_INTERVAL;
            // A null LAST_DATETIME becomes DateTime.MinValue, which the later checks treat as no
            // earlier record.
            DateTime lastDateTime = dr.IsNull("LAST_DATETIME") ? DateTime.MinValue : dr.LAST_DATETIME;

            // A stored LAST_ADDRESS other than 0 or uint.MaxValue is the resume point; otherwise
            // reading starts at FIRST_ADDRESS.
            if (addrLast != 0 && addrLast != uint.MaxValue)
            {
                addrFirst = addrLast;
            }
            // currentDateTime is the moment the read started, and a record at or after it ends the
            // read. lastnewerDateTime keeps the first timestamp met; previousDateTime keeps the
            // last one written.
            DateTime currentDateTime = DateTime.Now;
            DateTime lastnewerDateTime = DateTime.MinValue;
            DateTime previousDateTime = lastDateTime;


            int sleepBeforeFlashRead = int.Parse(_appSettings.AppSettings.Settings["SleepBeforeFlashRead"].Value);
            List<uint> addrErr = (_deviceFlashInfoBlock.FirstOrDefault(obj => obj.Guid == guid) ?? new Pla33FlashInfo()).ErrorBlocks;
            uint numValuesByte = 0;
            PLA33values.MeasurementValueConfigurationPacketByteList().ForEach(mv =>
            {
                byte number = mv.ByteNumber;
                byte bitMask = mv.BitMask;
                int selVal = selectValue[number] & bitMask;
                if (selVal != 0)
                {
                    numValuesByte++;
                }
            });
            numValuesByte *= 3;
            // With nothing selected, the row is returned without reading or opening storage.
            if (numValuesByte == 0)
                return dr;

            uint addr = addrFirst;

            LogWrite(ELogLevel.Info, "SERVER FLASH", DateTime.Now + " Start address: " + addr);
            
            foreach (uint addrErrBlock in addrErr)
            {
                LogWrite(ELogLevel.Info, "SERVER FLASH", DateTime.Now + " Error block: " + addrErrBlock);
                Thread.Sleep(20);
            }

            IFlashWriter storage;

            storage = new FwSqlServer { GUID = guid };
            storage.OpenStorage(_connectionString);
            ((FwSqlServer) storage).SetSelectedValues(selectValue);
            ((FwSqlServer)storage).SaveInterval = saveInterval;

            bool addressRecount = false;            
            bool checkBegin = false;
            int relApps = 0;
            bool powerCutsTested = false;
            bool powerCutsFinished = false;
            bool readFlashFinished = false;
            // originAddress is the resume address saved at the end. It moves only when a record's
            // marker is passed, so page jumps and power-cut skips do not change it.
            uint originAddress = addr;


            while (true)
            {
                TestFlashErrBlock(ref addr, addrErr);

                byte[] flashArray;
                List<byte> flashList = new List<byte>();
                for (int i = 0; i < 2; i++)
                {
                    flashArray = ReadFlash(3000, 3, guid, 0x48, (uint)(addr + (120 * i)));
                    if (flashArray == null || flashArray.Length < 124)
                    {
                        addr = (addr / 2048) * 2048 + 2048;
                        LogWrite(ELogLevel.Info, "SERVER FLASH", DateTime.Now + " NEW PAGE: " + addr + (120 * i));
                        addressRecount = true;
                        // Here a failed or short read ends the whole partial download after the
                        // page move.
                        readFlashFinished = true;
                        break;
                    }
                    byte[] array = new byte[flashArray.Length - 4];
                    Array.Copy(flashArray, 2, array, 0, array.Length);
                    flashList.AddRange(array);
                    if (numValuesByte != 30)
                    {
                        break;
                    }
                }
                if (readFlashFinished)
                {
                    break;
                }
                flashArray = flashList.ToArray();
                uint i2 = 0;
                uint shift = 0;
                DateTime currentDateTime2 = new DateTime();
                List<float> arr = new List<float>();
                bool readTime = true;
                uint origAddr = addr;
                // Same record layout and scan as the version 6 branch above; this method does not
                // check the device version.
                while (i2 < flashArray.Length - 4)
                {
                    if (readTime)
                    {
                        if (float.IsNaN(Modbus.Utility.ModbusUtility.GetSingle(flashArray[i2 + 3], flashArray[i2 + 2], flashArray[i2 + 1], flashArray[i2])))
                        {
                            if (checkBegin)
                            {
                                checkBegin = false;
                                break;
                            }
                            // After ten or more jumps in a row, the power-cut table is read once
                            // if any time is known. With no time known, powerCutsFinished is
                            // forced so the loop tries the next 131072-byte block once before
                            // ending.
                            if (addressRecount == true && relApps >= 10)
                            {
                                Log.Info("FLASH PARTIAL READ: Checked maximum pages.");
                                if (powerCutsTested == false && (previousDateTime > DateTime.MinValue || lastnewerDateTime > DateTime.MinValue))
                                {
                                    Log.Info("FLASH PARTIAL READ: Controlling powercuts...");

                                    //LISTA VYPADKU
                                    DataTable tablePowerCut = new DataTable();
                                    tablePowerCut.Columns.Add("STARTDATE", typeof(DateTime));
                                    tablePowerCut.Columns.Add("ENDDATE", typeof(DateTime));

                                    byte[] powerCutPLA33 = Pla33ReadingPowerCuts(guid);

                                    DateTime epoch = new DateTime(1999, 12, 31, 0, 0, 0);

                                    if (powerCutPLA33 != null && powerCutPLA33.Length >= 163)
                                    {
                                        for (int shift_epoch = 3; shift_epoch < 163; shift_epoch += 8)
                                        {
                                            UInt32 startsec = Modbus.Utility.ModbusUtility.GetUInt32(powerCutPLA33[shift_epoch + 3],
                                                powerCutPLA33[shift_epoch + 2], powerCutPLA33[shift_epoch + 1],
                                                powerCutPLA33[shift_epoch]);

                                            UInt32 endsec = Modbus.Utility.ModbusUtility.GetUInt32(
                                                powerCutPLA33[shift_epoch + 7], powerCutPLA33[shift_epoch + 6],
                                                powerCutPLA33[shift_epoch + 5], powerCutPLA33[shift_epoch + 4]);

                                            DateTime startDate = epoch.AddSeconds(startsec);
                                            DateTime endDate = epoch.AddSeconds(endsec);
                                            Trace.WriteLine("Výpadek startDate: " + startDate + "  endDate: " + endDate);
                                            Utilities.CorrectionLeapYear(ref startDate, deviceVersion);
                                            Utilities.CorrectionLeapYear(ref endDate, deviceVersion);

                                            if ((epoch < startDate) && (endDate < DateTime.Now) && (startDate < endDate))
                                            {
                                                DataRow drTable = tablePowerCut.NewRow();
                                                drTable["STARTDATE"] = startDate;
                                                drTable["ENDDATE"] = endDate;
                                                tablePowerCut.Rows.Add(drTable);
                                            }

                                        }
                                    }
                                    // The power-cut window starts at the last written time, or at
                                    // the first time seen if nothing has been written yet.
                                    DateTime actDateTime = (previousDateTime > DateTime.MinValue) ? previousDateTime : lastnewerDateTime;
                                    foreach (DataRow rw in tablePowerCut.Rows)
                                    {
                                        if ((((DateTime)rw[0]) >= actDateTime)
                                            && (((DateTime)rw[0]) <= actDateTime.AddSeconds(saveInterval)))
                                        {
                                            powerCutsFinished = true;
                                            break;
                                        }
                                    }

                                    powerCutsTested = true;
                                    if (powerCutsFinished)
                                    {
                                        Log.Info("FLASH PARTIAL READ: Powercut found");
                                        break;
                                    }
                                }
                                else if (powerCutsTested == false)
                                {
                                    Log.Info("FLASH PARTIAL READ: Times where DateTime.MinValue. Trying new block without checking powercuts.");
                                    powerCutsFinished = true;
                                    powerCutsTested = true;
                                }

                                Log.Info("FLASH PARTIAL READ: End; powerCutsTested = " + powerCutsTested);
                                readFlashFinished = true;
                                break;
                            }
                            // A NaN timestamp ends the read when the start time is within one save
                            // interval of the last written or stored time. For example, previous
                            // 11:50 with 900 s and a start of 12:00, which is before 12:05.
                            if (previousDateTime > DateTime.MinValue)
                            {
                                if (currentDateTime <= previousDateTime.AddSeconds(saveInterval))
                                {
                                    readFlashFinished = true;
                                    Log.Info("FLASH PARTIAL READ: Time is NaN but currentDateTime (" + currentDateTime + ") <= previousDateTime + saveInterval (" + previousDateTime + ")");
                                    break;
                                }
                            }
                            if (currentDateTime <= lastDateTime.AddSeconds(saveInterval))
                            { 
                                readFlashFinished = true;
                                Log.Info("FLASH PARTIAL READ: Time is NaN but currentDateTime (" + currentDateTime + ") <= lastDateTime + saveInterval (" + previousDateTime + ")");
                                break;
                            }

                            addr = (addr / 2048) * 2048 + 2048;
                            Log.Info("FLASH PARTIAL READ: New page: " + addr);
                            Log.Info("FLASH PARTIAL READ: Reason: Time is NaN");
                            addressRecount = true;
                            relApps++;
                            break;
                        }
                        currentDateTime2 = Modbus.Utility.ModbusUtility.ParseDateTimeUInt32(
                            flashArray[i2 + 3], flashArray[i2 + 2], flashArray[i2 + 1], flashArray[i2]);
                        // The first timestamp seen is kept as the progress base when there is no
                        // stored LAST_DATETIME.
                        if (lastnewerDateTime == DateTime.MinValue)
                        {
                            lastnewerDateTime = currentDateTime2;
                        }
                        // A record stamped at or after the read start ends the download without
                        // being written.
                        if (currentDateTime <= currentDateTime2)
                        {
                            readFlashFinished = true;
                            Log.Info("FLASH PARTIAL READ: currentDateTime (" + currentDateTime + ") <= time (" + currentDateTime2 + ")");
                            break;
                        }
                    }
                    else
                    {
                        float value = Modbus.Utility.ModbusUtility.GetSingle(flashArray[i2 + 3], flashArray[i2 + 2], flashArray[i2 + 1], flashArray[i2]);

                        // A NaN, or a value beyond numValuesByte, discards the partial record and
                        // jumps to the next page.
                        if (!float.IsNaN(value) && (arr.Count < numValuesByte))
                        {
                            arr.Add(value);
                        }
                        else
                        {
                            addr = (addr / 2048) * 2048 + 2048;
                            Log.Info("FLASH PARTIAL READ: New page: " + addr);
                            Log.Info(
                                (float.IsNaN(value)
                                    ? "FLASH PARTIAL READ: Reason: Some value is NaN"
                                    : "FLASH PARTIAL READ: Reason: too many values - probably corrupted RETURN"));
                            addressRecount = true;
                            relApps++;
                            break;
                        }
                    }
                    i2 += 4;
                    if ((i2 <= flashArray.Length - 6) &&
                        (flashArray[i2] == 82) &&
                        (flashArray[i2 + 1] == 69) &&
                        (flashArray[i2 + 2] == 84) &&
                        (flashArray[i2 + 3] == 85) &&
                        (flashArray[i2 + 4] == 82) &&
                        (flashArray[i2 + 5] == 78))
                    {
                        if(_firebird)
                        {
                            // A timestamp not after the last written one is replaced by previous +
                            // saveInterval when that lands on a minute divisible by 15. For
                            // example, previous 10:00 with 900 s gives 10:15, which is used.
                            // Otherwise the page is skipped, or after ten jumps the read ends.
                            if (previousDateTime >= currentDateTime2)
                            {
                                DateTime tempTest = previousDateTime.AddSeconds(saveInterval);
                                if (tempTest.Minute % 15 == 0)
                                {
                                    currentDateTime2 = tempTest;
                                }
                                else
                                {
                                    Log.Info("FLASH PARTIAL READ: previousDateTime (" + previousDateTime +
                                             ") >= time (" + currentDateTime2 + ")");
                                    if (addressRecount == true && relApps >= 10)
                                    {
                                        readFlashFinished = true;
                                        break;
                                    }
                                    addr = (addr / 2048) * 2048 + 2048;
                                    Log.Info("FLASH PARTIAL READ: New page: " + addr);
                                    Log.Info(
                                        "FLASH PARTIAL READ: Reason: Previous time is greater or equal than time");
                                    addressRecount = true;
                                    relApps++;
                                    break;
                                }
                            }
                            // A record whose value count differs from numValuesByte is not
                            // written, and the page is skipped.
                            if (arr.Count != numValuesByte)
                            {
                                if (addressRecount == true && relApps >= 10)
                                {
                                    readFlashFinished = true;
                                    break;
                                }
                                addr = (addr / 2048) * 2048 + 2048;
                                Log.Info("FLASH PARTIAL READ: New page: " + addr);
                                Log.Info(
                                    "FLASH PARTIAL READ: Reason: Number of values doesn't match - probably another measurement");
                                addressRecount = true;
                                relApps++;
                                break;
                            }

                            // A complete record resets the jump counter and re-arms the power-cut
                            // check before the write.
                            relApps = 0;
                            powerCutsTested = false;
                            powerCutsFinished = false;

                            // A failed write ends the read. The resume address and time stay
                            // before this record, so the next download reads it again.
                            try
                            {
                                ((FwSqlServer) storage).WriteV6(currentDateTime2, arr.ToArray());
                            }
                            catch (Exception ez)
                            {
                                Log.Info("FLASH PARTIAL READ: " + ez);
                                Log.Info("FLASH PARTIAL READ: " + arr.Count);
                                readFlashFinished = true;
                                break;
                            }
                            // Only a successful write moves previousDateTime, which ends up as
                            // LAST_DATETIME.
                            previousDateTime = currentDateTime2;
                        }
                        arr.Clear();
                        readTime = true;
                        i2 += 6;
                        shift = i2;
                        //dont save address, if it is not from actual record (dont save last powercut address)
                        originAddress = origAddr + shift;
                        // If numValuesByte*4 bytes from the resume address would cross a 2048-byte
                        // page, the address moves to the start of that next page. For example,
                        // 2000 with 30 values gives 2048.
                        if (((originAddress) / 2048) != ((originAddress + (numValuesByte * 4)) / 2048))
                        {
                            originAddress = ((originAddress + (numValuesByte * 4)) / 2048) * 2048;
                        }
                    }
                    else
                    {
                        readTime = false;
                    }
                }
                // A found power cut jumps to the next 131072-byte boundary; otherwise the same
                // page checks as in the full download decide the next addr.
                origAddr += shift;
                if (powerCutsFinished)
                {
                    addr = (origAddr / 131072) * 131072 + 131072;
                    readFlashFinished = false;
                    powerCutsFinished = false;
                }
                else
                {
                    if ((origAddr / 2048 != (origAddr + 120) / 2048))
                    {
                        if ((origAddr / 2048 != (origAddr + (numValuesByte * 4)) / 2048))
                        {
                            origAddr = ((origAddr + 120) / 2048) * 2048;
                            Log.Info("FLASH PARTIAL READ: Move to next page.");
                            readFlashFinished = false;
                        }
                        else
                        {
                            checkBegin = true;
                        }
                    }
                    addr = addr > origAddr ? addr : origAddr;
                }

                if (addr >= 536870912)
                {
                    addr = 0x60000;
                    Log.Info("FLASH PARTIAL READ: Move from last to first block.");
                }
                if (readFlashFinished)
                {
                    Log.Info("FLASH PARTIAL READ: Main break activated.");
                    break;
                }

                double percent;
                try
                {
                    // Progress is the elapsed record time over the elapsed time to the read start.
                    // It is measured from LAST_DATETIME or, without one, from the first timestamp
                    // seen, and is clamped to 0 to 100. For example, base 08:00, record 10:00 and
                    // start 12:00 give 50.
                    if (lastDateTime > DateTime.MinValue)
                    {
                        percent = (((currentDateTime2 - lastDateTime).TotalSeconds) * 100) / ((currentDateTime - lastDateTime).TotalSeconds);
                    }
                    else
                    {
                        percent = (((currentDateTime2 - lastnewerDateTime).TotalSeconds) * 100) / ((currentDateTime - lastnewerDateTime).TotalSeconds);
                    }
                    if (percent > 100)
                        percent = 100;
                    if (percent < 0)
                        percent = 0;
                } 
                catch(Exception xd)
                {
                    percent = 0;
                    Log.Info("FLASH PARTIAL READ: " + xd);
                    Log.Info("FLASH PARTIAL READ: " + currentDateTime2 + ", " + lastnewerDateTime + ", " + currentDateTime);
                }

                // Progress is reported on every pass, unlike the full download.
                _backgroudWorkerReadPartialFlash.ReportProgress((int)percent, guid);
                if (base.IsFLASHdownloadCancelled)
                {
                    _backgroudWorkerReadPartialFlash.ReportProgress(100);
                    break;
                }
                Thread.Sleep(sleepBeforeFlashRead);
            }
            storage.CloseStorage();
            storage.Dispose();
            storage = null;
            LogWrite(ELogLevel.Info, "SERVER FLASH", DateTime.Now + " END_READ_FLASH: " + addr);
            // The row receives the address after the last completed record and the time of the
            // last written record.
            dr.LAST_ADDRESS = originAddress;
            dr.LAST_DATETIME = previousDateTime;
            return dr;
        }
        #endregion

        /// <summary>
        /// Returns the native reply to fce at addr. A reply of any length other than 124 is retried
        /// up to repeatNum - 1 more times, waiting repeatTime ms before each retry, and the last
        /// reply is returned whatever its length. With 3 tries and 3000 ms, a failing address costs
        /// about 6 seconds.
        /// </summary>
        private byte[] ReadFlash(int repeatTime, int repeatNum, string guid, byte fce, uint addr)
        {
            byte[] resp = ReadNativeFlash(guid, fce, addr);

            if (resp.Length != 124)
            {
                LogWrite(ELogLevel.Info, "SERVER FLASH", DateTime.Now + " Response length: 0");
                LogWrite(ELogLevel.Info, "SERVER FLASH", DateTime.Now + " Address: " + addr);
                for (int i = 1; i < repeatNum; i++)
                {
                    LogWrite(ELogLevel.Info, "SERVER FLASH", DateTime.Now + " Wait " + repeatTime + "msec to repeat ...");
                    
                    Trace.WriteLine("SERVER FLASH Wait " + repeatTime + "msec to repeat ...");
                    Thread.Sleep(repeatTime);
                    // Retries are made while holding _oLocker; the first attempt is not.
                    lock(_oLocker)
                    {
                    	resp = ReadNativeFlash(guid, fce, addr);
                    }	
                    if (resp.Length == 124)
                    {
                        break;
                    }
                }
            }
            return resp;
        }

        /// <summary>
        /// Returns true when addr reaches the start of the highest block not listed in errBlocks,
        /// scanning down from 0x1FFE0000 in steps of 0x20000. For example, if 0x1FFE0000 is an
        /// error block, the limit becomes 0x1FFC0000.
        /// </summary>
        private bool TestFlashEnd(uint addr, List<uint> errBlocks)
        {
            bool endRead = false;
            uint pole2 = 0x1FFE0000;
            while (errBlocks.Contains(pole2))
            {
                LogWrite(ELogLevel.ERROR, "SERVER FLASH", DateTime.Now + " Skipped error block at address: " + pole2);
                pole2 -= 0x20000;
                Thread.Sleep(5);
            }
            if (addr >= pole2) endRead = true;
            return endRead;
        }
    }
}
