/*
 * Polls one metering device by reading Modbus holding registers through a remote server, and
 * writes the results into whichever list of display rows is currently bound. Each cycle,
 * threadReadingData locks ListData, checks its element type and hands control to one reader: main
 * values, averaged values, energy counters, harmonics, maxima or minima. Most readers request a
 * block of registers, walk the reply four bytes at a time from byte 3, and use a running 1-based
 * position counter to send each float to a fixed row and column. Values that form a triple of
 * phases share one unit prefix from Utilities.GetMultiplier and are formatted with the worker's
 * digit style, digit count and culture. The firmware version in Version selects the register
 * counts and layouts for the averaged and energy tables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using PMS;

namespace PLA33
{
    /// <summary>
    /// Overrides two members: threadReadingData, which picks a reader by the type of the bound
    /// list, and Dispose(bool). Everything else it calls without declaring it, such as ListData,
    /// AbortRequest, Srv, Guid, Version, DigitsStyle, ValidDigits, Culture, testAnswer, ParseSingle
    /// and parseValue, is inherited from ThreadWorker or a type above it. The readers write into
    /// the list's row objects by fixed index, so the list must already hold rows of the right type,
    /// count and order before polling starts.
    /// </summary>
    class Worker : ThreadWorker, IDisposable
    {
        /// <summary>
        /// Set by Dispose(bool), so the log line is written once.
        /// </summary>
        bool m_bDisposed = false;

        /// <summary>
        /// Passes every argument on to the base constructor, then stores the server, the device
        /// identifier and the version in the members the readers use. digitsStyle, validDigits and
        /// culture are handed only to the base; the readers use DigitsStyle, ValidDigits and
        /// Culture whenever they format a number.
        /// </summary>
        public Worker(AbstractRemoteServer SRV, string GUID, DeviceVersion version, int digitsStyle, int validDigits, System.Globalization.CultureInfo culture)
            :base(SRV, GUID, version, digitsStyle, validDigits, culture)
        {
            // Every remote call below passes Guid as the first argument of
            // Srv.RemoteExecuteCommands, and the averaged-value and energy readers branch on
            // Version.Major and Version.Minor, so all three are needed before the first cycle
            // runs.
            Srv = SRV;
            Guid = GUID;
            Version = version;
        }

        /// <summary>
        /// Чтение модбас регистров
        /// </summary>
        protected override void threadReadingData()
        {
            // When a stop is requested the worker disposes itself and reads no more.
            if (AbortRequest)
            {
                // The stop check comes before the null check and before the lock, so a stop
                // request is handled even when no table is bound and without waiting for any other
                // holder of the list lock.
                Dispose();
                // Returning here means no remote request is made in the cycle that sees the stop
                // request.
                return;
            }
            // Unlocked check, so a cycle with no table bound does nothing and does not try to lock
            // a null object.
            if (ListData == null) return;

            // The table is locked for the whole read. Every remote call and every cell update of
            // one cycle happens under this lock, so other code that locks ListData waits until all
            // rows are filled.
            lock (ListData)
            {
                // Checked again after the lock is taken, in case the list became null while this
                // thread was waiting.
                if (ListData == null) return;
                // The element type of the bound list decides which register block is read. A list
                // of any other type is ignored without error.
                if (ListData is BindingList<OnlineMainValue>) readMain();
                else if (ListData is BindingList<OnlineAveragingValue>)
                {
                    // Averaged values are the one table whose register count, start registers and
                    // column use change with the firmware version held in Version.
                    readAveraring();
                }
                else if (ListData is BindingList<OnlineEnergyValue>) readEnergy();
                else if (ListData is BindingList<OnlineHarmValue>)
                {
                    // The harmonics reader is the only one of the six that catches exceptions from
                    // its remote calls. An exception in any other reader leaves this method, and
                    // the lock on ListData is released as the lock statement unwinds.
                    readHarm();
                }
                else if (ListData is BindingList<OnlineMaxValue>) readMaximum();
                else if (ListData is BindingList<OnlineMinValue>) readMin();
            }
        }

        #region Параметры профиля
        /// <summary>
        /// Fills the main-values table from three reads. The first read holds 26 floats for rows
        /// 0–8, read from the register of row 0. The second holds 12 floats for the voltage rows
        /// 9–12, read from the register of row 9. The third is the system block at register 288;
        /// only every third float of it is used, as the sum column of rows 9–12.
        /// </summary>
        private void readMain()
        {
            // Each reply variable starts as an empty array and is replaced by the result of its
            // remote call below; testAnswer then decides whether that reply is used at all.
            byte[] answer = new byte[0];
            byte[] answerU = new byte[0];
            byte[] answerSys = new byte[0];
            // Counts are in floats. Each float takes two 16-bit registers, so qty * 2 registers
            // are requested. Example: 26 floats means 52 registers, which is 104 data bytes.
            ushort qty = 26;
            // The start register is taken from row 0 of the bound list, so the list must already
            // hold at least 13 rows, in this order, before the first cycle.
            answer = Srv.RemoteExecuteCommands(Guid, 3, ((OnlineMainValue)ListData[0]).ColL1ModbusReg, (ushort)(qty * 2));
            // qtyU counts floats, as qty does: 12 floats are 24 registers and 48 data bytes,
            // covering four rows of three phases each.
            ushort qtyU = 12;
            // The second request starts at the register stored in row 9, so the voltage rows need
            // not follow rows 0–8 directly in the device's register map.
            answerU = Srv.RemoteExecuteCommands(Guid, 3, ((OnlineMainValue)ListData[9]).ColL1ModbusReg, (ushort)(qtyU * 2));
            // All three requests are sent before any reply is tested, so a failure in the first
            // block still lets the voltage block be read and shown in the same cycle.
            ushort qtySys = 10;
            // Fixed start register with 20 registers, which is 10 floats. Only floats 0, 3, 6 and
            // 9 are read from it (byte offsets 3, 15, 27 and 39).
            answerSys = Srv.RemoteExecuteCommands(Guid, 3, 288, (ushort)(qtySys * 2));
            // tmpL1 and tmpL2 carry the first two phases of a triple from one loop step to the
            // next. Case order must stay L1, L2, L3, because the third case of each triple uses
            // the two stored values.
            float tmpL1 = 0, tmpL2 = 0, tmpSys = 0;
            // When the first reply fails the test, rows 0–8 keep the text, raw floats and units
            // from the last good cycle; only the voltage block further down can still change the
            // table in this cycle.
            if (testAnswer(answer))
            {
                // i starts at 1 to match the 1-based case labels and is raised after the switch on
                // every step, also for positions whose case does nothing, so i always equals (iReg
                // − 3) / 4 + 1.
                int i = 1;
                // The reply data starts at byte 3, after the Modbus reply header of address,
                // function code and byte count. One float takes 4 bytes, so the loop visits
                // offsets 3, 7, …, 103. For qty = 26 that is exactly 26 values, and i runs from 1
                // to 26.
                for (int iReg = 3; iReg < qty * 4; iReg += 4)
                {
                    // ParseSingle turns the four bytes that start at iReg of the reply into one
                    // float. Example: position i = 14 starts at byte 3 + 13·4 = 55.
                    float result = ParseSingle(iReg, answer);
                    #region РАБОТА АКТИВНАЯ L1-L3
                    // i is the 1-based index of the float in the reply. Each case number stands
                    // for one fixed position in the device register map, so moving a case changes
                    // which quantity lands in which row.
                    switch (i)
                    {
                        // Cases 1 and 2 only keep the value. The row is written at case 3, once
                        // all three phases are known, so a row is never left with one phase new
                        // and two phases old.
                        case 1:
                            #region РАБОТА АКТИВНАЯ L1
                            tmpL1 = result;
                            break;
                        #endregion
                        case 2:
                            #region РАБОТА АКТИВНАЯ L2
                            tmpL2 = result;
                            break;
                        #endregion
                        case 3:
                            #region РАБОТА АКТИВНАЯ L3
                            // All three phases go through GetMultiplier in one call so that they
                            // share one unit prefix. The prefix is written into Unit in front of
                            // BaseUnit, while the raw floats are kept unscaled in the FloatCol
                            // fields.
                            RecalculatedValues res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                            ((OnlineMainValue)ListData[0]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[0]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[0]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[0]).FloatColL1 = tmpL1;
                            ((OnlineMainValue)ListData[0]).FloatColL2 = tmpL2;
                            ((OnlineMainValue)ListData[0]).FloatColL3 = result;

                            ((OnlineMainValue)ListData[0]).Unit = res.Multiplier + ((OnlineMainValue)ListData[0]).BaseUnit;
                            break;
                        #endregion
                        #endregion

                        #region РАБОТА ПОЛНАЯ L1-L3
                        // Positions 4–6 fill row 1.
                        case 4:
                            // tmpL1 is overwritten here, so the value kept for row 0 cannot reach
                            // row 1.
                            tmpL1 = result;
                            break;
                        case 5:
                            tmpL2 = result;
                            break;
                        case 6:
                            // Switch sections share one declaration space, so each case that
                            // declares a new variable needs a distinct name such as resL. The
                            // write pattern matches case 3, with row 1 as the target.
                            RecalculatedValues resL = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                            ((OnlineMainValue)ListData[1]).ColL1 = Utilities.FormatNumber(resL.Values[0], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[1]).ColL2 = Utilities.FormatNumber(resL.Values[1], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[1]).ColL3 = Utilities.FormatNumber(resL.Values[2], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[1]).FloatColL1 = tmpL1;
                            ((OnlineMainValue)ListData[1]).FloatColL2 = tmpL2;
                            ((OnlineMainValue)ListData[1]).FloatColL3 = result;
                            ((OnlineMainValue)ListData[1]).Unit = resL.Multiplier + ((OnlineMainValue)ListData[1]).BaseUnit;
                            break;
                        #endregion

                        #region РАБОТА НЕАКТИВНАЯ L1-L3
                        // Positions 7–9 fill row 2. Row 3 is not filled here; it is filled at
                        // position 26.
                        case 7:
                            // Positions 7–9 use the same two temporaries; they were last set at
                            // positions 4 and 5 and are overwritten before row 2 is written.
                            tmpL1 = result;
                            break;
                        case 8:
                            tmpL2 = result;
                            break;
                        case 9:
                            // Row 2 gets its own prefix; prefixes are never shared across rows,
                            // because each GetMultiplier call here sees only one triple.
                            RecalculatedValues resNa = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                            ((OnlineMainValue)ListData[2]).ColL1 = Utilities.FormatNumber(resNa.Values[0], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[2]).ColL2 = Utilities.FormatNumber(resNa.Values[1], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[2]).ColL3 = Utilities.FormatNumber(resNa.Values[2], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[2]).FloatColL1 = tmpL1;
                            ((OnlineMainValue)ListData[2]).FloatColL2 = tmpL2;
                            ((OnlineMainValue)ListData[2]).FloatColL3 = result;
                            ((OnlineMainValue)ListData[2]).Unit = resNa.Multiplier + ((OnlineMainValue)ListData[2]).BaseUnit;
                            break;
                        #endregion

                        #region РЕАКТИВНАЯ L1-L3
                        // Positions 10–12 fill row 4.
                        case 10:
                            // Positions 10–12 reuse the temporaries for row 4. Row 3 is passed
                            // over in this order because its single value comes at position 26.
                            tmpL1 = result;
                            break;
                        case 11:
                            tmpL2 = result;
                            break;
                        case 12:
                            // The triple fills row 4 with scaled text, raw floats and a unit, in
                            // the same way as the triples above.
                            RecalculatedValues resR = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                            ((OnlineMainValue)ListData[4]).ColL1 = Utilities.FormatNumber(resR.Values[0], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[4]).ColL2 = Utilities.FormatNumber(resR.Values[1], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[4]).ColL3 = Utilities.FormatNumber(resR.Values[2], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[4]).FloatColL1 = tmpL1;
                            ((OnlineMainValue)ListData[4]).FloatColL2 = tmpL2;
                            ((OnlineMainValue)ListData[4]).FloatColL3 = result;
                            ((OnlineMainValue)ListData[4]).Unit = resR.Multiplier + ((OnlineMainValue)ListData[4]).BaseUnit;
                            break;
                        #endregion

                        #region ТОК ТОЧКИ
                        // Of positions 13–15 only the middle value is shown, as the sum of row 5.
                        // The other two are read but discarded.
                        case 13:
                            // Position 13 writes nothing, but the loop still moves iReg on by 4
                            // bytes, so position 14 is read from byte 55.
                            break;
                        case 14:
                            // Only one value goes into this call, so the prefix of row 5 depends
                            // on that value alone. The phase columns of row 5 are not written by
                            // this method.
                            RecalculatedValues resP = Utilities.GetMultiplier(DigitsStyle, result);
                            ((OnlineMainValue)ListData[5]).ColSum = Utilities.FormatNumber(resP.Values[0], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[5]).FloatColSum = result;
                            ((OnlineMainValue)ListData[5]).Unit = resP.Multiplier + ((OnlineMainValue)ListData[5]).BaseUnit;
                            break;
                        case 15:
                            // Position 15 is read and dropped, like position 13.
                            break;
                        #endregion

                        #region ЧАСТОТА L1-L3
                        // Positions 16–18 fill row 6.
                        case 16:
                            // Positions 16–18 are held as L1 and L2 and completed with L3 at
                            // position 18.
                            tmpL1 = result;
                            break;
                        case 17:
                            tmpL2 = result;
                            break;
                        case 18:
                            // Row 6 is stored without any capping, unlike the triple at positions
                            // 19–21 that follows.
                            RecalculatedValues resF = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                            ((OnlineMainValue)ListData[6]).ColL1 = Utilities.FormatNumber(resF.Values[0], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[6]).ColL2 = Utilities.FormatNumber(resF.Values[1], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[6]).ColL3 = Utilities.FormatNumber(resF.Values[2], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[6]).FloatColL1 = tmpL1;
                            ((OnlineMainValue)ListData[6]).FloatColL2 = tmpL2;
                            ((OnlineMainValue)ListData[6]).FloatColL3 = result;
                            ((OnlineMainValue)ListData[6]).Unit = resF.Multiplier + ((OnlineMainValue)ListData[6]).BaseUnit;
                            break;
                        #endregion

                        #region КОЭФ. МОЩНОСТИ L1-L3
                        // Positions 19–21 fill row 8. Row 7 is filled from position 23.
                        case 19:
                            // Positions 19 and 20 are stored raw at first; the cap at 1 is applied
                            // only when the triple is complete at position 21.
                            tmpL1 = result;
                            break;
                        case 20:
                            tmpL2 = result;
                            break;
                        case 21:
                            // Values above 1 are capped at 1 before scaling and storing. Example:
                            // 1.0003 is shown as 1. Values below 1, negative ones included, pass
                            // through unchanged.
                            if (result > 1) result = 1;
                            // The cap changes tmpL1 and tmpL2 themselves, so the FloatColL1 and
                            // FloatColL2 written below hold the capped numbers too.
                            if (tmpL1 > 1) tmpL1 = 1;
                            if (tmpL2 > 1) tmpL2 = 1;
                            // GetMultiplier is given the capped values, so the prefix is picked
                            // from numbers that are no greater than 1.
                            RecalculatedValues resK = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                            ((OnlineMainValue)ListData[8]).ColL1 = Utilities.FormatNumber(resK.Values[0], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[8]).ColL2 = Utilities.FormatNumber(resK.Values[1], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[8]).ColL3 = Utilities.FormatNumber(resK.Values[2], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[8]).FloatColL1 = tmpL1;
                            ((OnlineMainValue)ListData[8]).FloatColL2 = tmpL2;
                            ((OnlineMainValue)ListData[8]).FloatColL3 = result;
                            ((OnlineMainValue)ListData[8]).Unit = resK.Multiplier + ((OnlineMainValue)ListData[8]).BaseUnit;
                            break;
                        #endregion

                        #region КОЭФ. МОЩНОСТИ L1-L3 СИСТЕМА
                        // Of positions 22–25 only position 23 is used, as the capped sum of row 7.
                        case 22:
                            // Positions 22, 24 and 25 end in a bare break, and none of them
                            // touches tmpL1 or tmpL2.
                            break;
                        case 23:
                            // The same cap at 1 as for row 8. FloatColSum of row 7 receives the
                            // capped value, not the raw one.
                            if (result > 1) result = 1;
                            // A single-value call, so row 7 gets a prefix based on this sum alone.
                            RecalculatedValues resKS = Utilities.GetMultiplier(DigitsStyle, result);
                            ((OnlineMainValue)ListData[7]).ColSum = Utilities.FormatNumber(resKS.Values[0], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[7]).FloatColSum = result;
                            ((OnlineMainValue)ListData[7]).Unit = resKS.Multiplier + ((OnlineMainValue)ListData[7]).BaseUnit;
                            break;
                        case 24:
                            break;
                        case 25:
                            break;
                        #endregion

                        #region УГОЛ КОСИНУСНЫЙ
                        // The last float, position 26, goes only to column L1 of row 3. Columns L2
                        // and L3 of that row are never written here.
                        case 26:
                            // Row 3 gets only its L1 text, FloatColL1 and Unit from this value,
                            // with a prefix chosen from this value alone.
                            RecalculatedValues resC = Utilities.GetMultiplier(DigitsStyle, result);
                            ((OnlineMainValue)ListData[3]).ColL1 = Utilities.FormatNumber(resC.Values[0], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[3]).FloatColL1 = result;
                            ((OnlineMainValue)ListData[3]).Unit = resC.Multiplier + ((OnlineMainValue)ListData[3]).BaseUnit;
                            break;
                            #endregion
                    }
                    // After 26 steps i is 27 and iReg is 107, which is not below the bound of 104,
                    // so the loop ends.
                    i++;
                }
            }
            // The voltage rows are updated only when both the phase reply and the system reply
            // pass testAnswer. This keeps the sum column from being read out of a reply that
            // failed the test.
            if (testAnswer(answerU) && testAnswer(answerSys))
            {
                // A fresh counter: positions restart at 1 for the voltage reply. tmpL1 and tmpL2
                // may still hold values from the first loop, but each triple assigns both before
                // they are read.
                int i = 1;
                // 12 floats are read in four triples, for rows 9, 10, 11 and 12.
                for (int iReg = 3; iReg < qtyU * 4; iReg += 4)
                {
                    // Phase values come from answerU. answerSys is read only at the third position
                    // of each triple, at one fixed byte offset per row.
                    float result = ParseSingle(iReg, answerU);
                    #region ПРИЛОЖЕННОЕ НАПРЯЖЕНИЕ
                    switch (i)
                    {
                        case 1:
                            #region ПРИЛОЖЕННОЕ НАПРЯЖЕНИЕ L1
                            tmpL1 = result;
                            break;
                        #endregion
                        case 2:
                            #region ПРИЛОЖЕННОЕ НАПРЯЖЕНИЕ L2
                            tmpL2 = result;
                            break;
                        #endregion
                        case 3:
                            #region ПРИЛОЖЕННОЕ НАПРЯЖЕНИЕ L3
                            // Sum for row 9: float 0 of the system block.
                            tmpSys = ParseSingle(3, answerSys);
                            // The four-argument GetMultiplier call makes the sum share one prefix
                            // with the three phases, so all four columns of the row are shown on
                            // the same scale.
                            RecalculatedValues res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result, tmpSys);
                            ((OnlineMainValue)ListData[9]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[9]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[9]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[9]).ColSum = Utilities.FormatNumber(res.Values[3], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[9]).FloatColL1 = tmpL1;
                            ((OnlineMainValue)ListData[9]).FloatColL2 = tmpL2;
                            ((OnlineMainValue)ListData[9]).FloatColL3 = result;
                            ((OnlineMainValue)ListData[9]).FloatColSum = tmpSys;
                            ((OnlineMainValue)ListData[9]).Unit = res.Multiplier + ((OnlineMainValue)ListData[9]).BaseUnit;
                            break;
                        #endregion
                        // Positions 4–6 are the second voltage triple, for row 10.
                        case 4:
                            tmpL1 = result;
                            break;
                        case 5:
                            tmpL2 = result;
                            break;
                        case 6:
                            // Sum for row 10: float 3 of the system block, at byte 3 + 3·4 = 15.
                            tmpSys = ParseSingle(15, answerSys);
                            // res was declared in case 3; switch sections share one scope, so it
                            // can be assigned again here, and it is always assigned before it is
                            // read.
                            res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result, tmpSys);
                            ((OnlineMainValue)ListData[10]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[10]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[10]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[10]).ColSum = Utilities.FormatNumber(res.Values[3], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[10]).FloatColL1 = tmpL1;
                            ((OnlineMainValue)ListData[10]).FloatColL2 = tmpL2;
                            ((OnlineMainValue)ListData[10]).FloatColL3 = result;
                            ((OnlineMainValue)ListData[10]).FloatColSum = tmpSys;
                            ((OnlineMainValue)ListData[10]).Unit = res.Multiplier + ((OnlineMainValue)ListData[10]).BaseUnit;
                            break;
                        // Positions 7–9 are the third voltage triple, for row 11.
                        case 7:
                            tmpL1 = result;
                            break;
                        case 8:
                            tmpL2 = result;
                            break;
                        case 9:
                            // Sum for row 11: float 6, at byte 27.
                            tmpSys = ParseSingle(27, answerSys);
                            res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result, tmpSys);
                            ((OnlineMainValue)ListData[11]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[11]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[11]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[11]).ColSum = Utilities.FormatNumber(res.Values[3], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[11]).FloatColL1 = tmpL1;
                            ((OnlineMainValue)ListData[11]).FloatColL2 = tmpL2;
                            ((OnlineMainValue)ListData[11]).FloatColL3 = result;
                            ((OnlineMainValue)ListData[11]).FloatColSum = tmpSys;
                            ((OnlineMainValue)ListData[11]).Unit = res.Multiplier + ((OnlineMainValue)ListData[11]).BaseUnit;
                            break;
                        // Positions 10–12 are the fourth voltage triple, for row 12.
                        case 10:
                            tmpL1 = result;
                            break;
                        case 11:
                            tmpL2 = result;
                            break;
                        case 12:
                            // Sum for row 12: float 9, at byte 39, the last float of the 10
                            // requested.
                            tmpSys = ParseSingle(39, answerSys);
                            res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result, tmpSys);
                            ((OnlineMainValue)ListData[12]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[12]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[12]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[12]).ColSum = Utilities.FormatNumber(res.Values[3], DigitsStyle, ValidDigits, Culture);
                            ((OnlineMainValue)ListData[12]).FloatColL1 = tmpL1;
                            ((OnlineMainValue)ListData[12]).FloatColL2 = tmpL2;
                            ((OnlineMainValue)ListData[12]).FloatColL3 = result;
                            ((OnlineMainValue)ListData[12]).FloatColSum = tmpSys;
                            ((OnlineMainValue)ListData[12]).Unit = res.Multiplier + ((OnlineMainValue)ListData[12]).BaseUnit;
                            break;
                    }
                    #endregion
                    // After 12 steps i is 13 and iReg is 51, past the bound of 48, so the loop
                    // ends.
                    i++;
                }
            }
        }
        #endregion

        #region Усредненные величины
        //Усредненные величины
        private void readAveraring()
        {

            // answer ends up holding either the single reply of the oldest layout or the joined
            // replies of the two later ones; each loop reads only from it.
            byte[] answer = new byte[0];
            // num counts floats in all three branches, which the loop bound num * 4 relies on. It
            // starts at 0 and is set in each branch before use.
            ushort num = 0;
            // Used only by the first and third branches, where values come in triples; the 6.1
            // layout writes each value directly.
            float tmpL1 = 0, tmpL2 = 0;

            // Three register layouts, chosen by firmware version. Versions up to and including 6.0
            // use 6 floats. Version 6.1 uses 35 single values. Every other version, 6.2 and up and
            // 7.x or higher, uses 105 floats in triples.
            if (Version.Major < 6 || (Version.Major == 6 && Version.Minor == 0))
            {
                // Six floats: a phase triple for row 0, then three single values for rows 1, 2 and
                // 3.
                num = 6;
                // True for major 3 with minor 4 or higher, and for majors 4 to 6. Those request
                // num * 2 = 12 registers. Major below 3, or major 3 with minor below 4, request
                // num = 6 registers instead. The loop below still walks 6 float offsets in both
                // cases.
                if (!((Version.Major < 3 || Version.Minor < 4) && Version.Major < 4))
                {
                    // 12 registers starting at 622, the start register that all three layouts
                    // share.
                    answer = Srv.RemoteExecuteCommands(Guid, 3, 622, (ushort)(num * 2));
                }
                else answer = Srv.RemoteExecuteCommands(Guid, 3, 622, num);
                // If the reply fails the test, rows 0–3 keep their previous text and units.
                if (testAnswer(answer))
                {
                    int i = 1;
                    // 6 floats are at offsets 3 to 23. Positions 1–3 are phase values for row 0,
                    // and 4–6 are single values for rows 1–3.
                    for (int iReg = 3; iReg < num * 4; iReg += 4)
                    {
                        // result is assigned on the next line, so the zero start value is never
                        // used.
                        float result = 0;

                        result = ParseSingle(iReg, answer);
                        #region Усредненные величины
                        // The rows filled here (0–3) and the columns used must match how the table
                        // was built for this firmware range.
                        switch (i)
                        {
                            case 1:
                                #region Фаза L1
                                tmpL1 = result;
                                break;
                            #endregion
                            case 2:
                                #region Фаза L2
                                tmpL2 = result;
                                break;
                            #endregion
                            case 3:
                                #region Фаза L3
                                // No raw float is stored for averaged values; only the text
                                // columns and Unit change, while readMain also writes the FloatCol
                                // fields.
                                RecalculatedValues res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[0]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[0]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[0]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[0]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[0]).BaseUnit;
                                break;
                            #endregion

                            #region Система
                            // res from case 3 is reused here. The single-argument call gives each
                            // system value its own prefix, and cases 4–6 write only ColSum and
                            // Unit of rows 1–3.
                            case 4:
                                #region Активная мощность в сети
                                res = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[1]).ColSum = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[1]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[1]).BaseUnit;
                                break;
                            #endregion
                            case 5:
                                #region Полная мощность в сети
                                res = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[2]).ColSum = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[2]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[2]).BaseUnit;
                                break;
                            #endregion
                            case 6:
                                #region Частота в сети
                                res = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[3]).ColSum = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[3]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[3]).BaseUnit;
                                break;
                                #endregion

                        }
                        #endregion
                        // After 6 steps i is 7 and iReg is 27, past the bound of 24.
                        i++;
                    }
                }
                        #endregion
            }
            else if (Version.Major == 6 && Version.Minor == 1)
            {
                // 35 values. The 60 registers from 622 give 30 floats, and the 10 registers from
                // 682 give 5 more.
                num = 35;
                // The two register ranges are contiguous: 622 + 60 = 682.
                byte[] answOld = Srv.RemoteExecuteCommands(Guid, 3, 622, (ushort)(20 * 3));//Fase 
                // Both requests are sent before anything is tested, so the second call is made
                // even when the first reply then fails the test.
                byte[] answ12 = Srv.RemoteExecuteCommands(Guid, 3, 682, (ushort)(10 * 1));//Sys
                // Only the first reply is tested. The second reply is appended without its first 3
                // bytes, so its data follows straight on from the first reply's data and float n
                // of the joined array is at 3 + 4·n.
                if (testAnswer(answOld))
                {
                    // Joining the two replies into one array lets a single loop and one switch
                    // walk all 35 positions.
                    List<byte> answ = new List<byte>();
                    answ.AddRange(answOld);
                    answ.AddRange(answ12.Skip(3));
                    answer = answ.ToArray();

                    // Counter for the 35 positions, raised after the switch on every step.
                    int i = 1;
                    // Bound 140: offsets 3 to 139, with i running from 1 to 35.
                    for (int iReg = 3; iReg < num * 4; iReg += 4)
                    {
                        float result = 0;

                        result = ParseSingle(iReg, answer);
                        #region Усредненные величины
                        // In this layout each position fills a single cell of row i − 1, not a
                        // triple. Most rows use column L2. Row 4, row 7 and rows 31–34 use ColSum,
                        // and row 8 uses ColL1. The column choice has to match the table built for
                        // 6.1.
                        switch (i)
                        {
                            // Every value in this layout is scaled on its own, so each row carries
                            // its own prefix in Unit, even when neighbouring rows hold related
                            // quantities.
                            case 1:
                                #region Фаза L1
                                RecalculatedValues res61_0 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[0]).ColL2 = Utilities.FormatNumber(res61_0.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[0]).Unit = res61_0.Multiplier + ((OnlineAveragingValue)ListData[0]).BaseUnit;
                                break;
                            #endregion
                            case 2:
                                #region Фаза L2
                                RecalculatedValues res61_1 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[1]).ColL2 = Utilities.FormatNumber(res61_1.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[1]).Unit = res61_1.Multiplier + ((OnlineAveragingValue)ListData[1]).BaseUnit;
                                break;
                            #endregion
                            case 3:
                                #region Фаза L3
                                RecalculatedValues res61_2 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[2]).ColL2 = Utilities.FormatNumber(res61_2.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[2]).Unit = res61_2.Multiplier + ((OnlineAveragingValue)ListData[2]).BaseUnit;
                                break;
                            #endregion
                            // Position 4, at byte 15, fills row 3 in column L2.
                            case 4:
                                #region Фаза корректированная
                                RecalculatedValues res61_3 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[3]).ColL2 = Utilities.FormatNumber(res61_3.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[3]).Unit = res61_3.Multiplier + ((OnlineAveragingValue)ListData[3]).BaseUnit;
                                break;
                            #endregion
                            // Position 5, at byte 19, is the first ColSum write of this layout.
                            case 5:
                                #region Система корректированная
                                RecalculatedValues res61_4 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[4]).ColSum = Utilities.FormatNumber(res61_4.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[4]).Unit = res61_4.Multiplier + ((OnlineAveragingValue)ListData[4]).BaseUnit;
                                break;
                            #endregion
                            case 6:
                                #region Фаза L1 THD
                                RecalculatedValues res61_5 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[5]).ColL2 = Utilities.FormatNumber(res61_5.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[5]).Unit = res61_5.Multiplier + ((OnlineAveragingValue)ListData[5]).BaseUnit;
                                break;
                            #endregion
                            case 7:
                                #region Фаза L2 THD
                                RecalculatedValues res61_6 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[6]).ColL2 = Utilities.FormatNumber(res61_6.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[6]).Unit = res61_6.Multiplier + ((OnlineAveragingValue)ListData[6]).BaseUnit;
                                break;
                            #endregion
                            case 8:
                                #region Система L1 THD
                                RecalculatedValues res61_7 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[7]).ColSum = Utilities.FormatNumber(res61_7.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[7]).Unit = res61_7.Multiplier + ((OnlineAveragingValue)ListData[7]).BaseUnit;
                                break;
                            #endregion
                            // Position 9, at byte 35, is the only value in this layout written to
                            // column L1.
                            case 9:
                                #region Фаза L3 THD
                                RecalculatedValues res61_8 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[8]).ColL1 = Utilities.FormatNumber(res61_8.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[8]).Unit = res61_8.Multiplier + ((OnlineAveragingValue)ListData[8]).BaseUnit;
                                break;
                            #endregion
                            // Positions 10–15 fill rows 9–14, all in column L2.
                            case 10:
                                #region Фаза треугольник L1-L2
                                RecalculatedValues res61_9 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[9]).ColL2 = Utilities.FormatNumber(res61_9.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[9]).Unit = res61_9.Multiplier + ((OnlineAveragingValue)ListData[9]).BaseUnit;
                                break;
                            #endregion
                            case 11:
                                #region Фаза треугольник L3-L1
                                RecalculatedValues res61_10 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[10]).ColL2 = Utilities.FormatNumber(res61_10.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[10]).Unit = res61_10.Multiplier + ((OnlineAveragingValue)ListData[10]).BaseUnit;
                                break;
                            #endregion
                            case 12:
                                #region Фаза треугольник L2-L3
                                RecalculatedValues res61_11 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[11]).ColL2 = Utilities.FormatNumber(res61_11.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[11]).Unit = res61_11.Multiplier + ((OnlineAveragingValue)ListData[11]).BaseUnit;
                                break;
                            #endregion
                            case 13:
                                #region Фаза треугольник L1-L2 mR
                                RecalculatedValues res61_12 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[12]).ColL2 = Utilities.FormatNumber(res61_12.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[12]).Unit = res61_12.Multiplier + ((OnlineAveragingValue)ListData[12]).BaseUnit;
                                break;
                            #endregion
                            case 14:
                                #region Фаза треугольник L3-L1 mR
                                RecalculatedValues res61_13 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[13]).ColL2 = Utilities.FormatNumber(res61_13.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[13]).Unit = res61_13.Multiplier + ((OnlineAveragingValue)ListData[13]).BaseUnit;
                                break;
                            #endregion
                            case 15:
                                #region Фаза треугольник L2-L3 mR
                                RecalculatedValues res61_14 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[14]).ColL2 = Utilities.FormatNumber(res61_14.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[14]).Unit = res61_14.Multiplier + ((OnlineAveragingValue)ListData[14]).BaseUnit;
                                break;
                            #endregion
                            // Positions 16–30 continue one to one into rows 15–29, all in column
                            // L2 and all from the first reply.
                            case 16:
                                #region Фаза L1 mR
                                RecalculatedValues res61_15 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[15]).ColL2 = Utilities.FormatNumber(res61_15.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[15]).Unit = res61_15.Multiplier + ((OnlineAveragingValue)ListData[15]).BaseUnit;
                                break;
                            #endregion
                            case 17:
                                #region Фаза L2 mR
                                RecalculatedValues res61_16 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[16]).ColL2 = Utilities.FormatNumber(res61_16.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[16]).Unit = res61_16.Multiplier + ((OnlineAveragingValue)ListData[16]).BaseUnit;
                                break;
                            #endregion
                            case 18:
                                #region Фаза L3 mR
                                RecalculatedValues res61_17 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[17]).ColL2 = Utilities.FormatNumber(res61_17.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[17]).Unit = res61_17.Multiplier + ((OnlineAveragingValue)ListData[17]).BaseUnit;
                                break;
                            #endregion
                            case 19:
                                #region Фаза корректированная P mR
                                RecalculatedValues res61_18 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[18]).ColL2 = Utilities.FormatNumber(res61_18.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[18]).Unit = res61_18.Multiplier + ((OnlineAveragingValue)ListData[18]).BaseUnit;
                                break;
                            #endregion
                            case 20:
                                #region Фаза L1 THD mR
                                RecalculatedValues res61_19 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[19]).ColL2 = Utilities.FormatNumber(res61_19.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[19]).Unit = res61_19.Multiplier + ((OnlineAveragingValue)ListData[19]).BaseUnit;
                                break;
                            #endregion
                            case 21:
                                #region Фаза L2 THD mR
                                RecalculatedValues res61_20 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[20]).ColL2 = Utilities.FormatNumber(res61_20.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[20]).Unit = res61_20.Multiplier + ((OnlineAveragingValue)ListData[20]).BaseUnit;
                                break;
                            #endregion
                            case 22:
                                #region Фаза L3 THD mR
                                RecalculatedValues res61_21 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[21]).ColL2 = Utilities.FormatNumber(res61_21.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[21]).Unit = res61_21.Multiplier + ((OnlineAveragingValue)ListData[21]).BaseUnit;
                                break;
                            #endregion
                            case 23:
                                #region Система L1 THD mR
                                RecalculatedValues res61_22 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[22]).ColL2 = Utilities.FormatNumber(res61_22.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[22]).Unit = res61_22.Multiplier + ((OnlineAveragingValue)ListData[22]).BaseUnit;
                                break;
                            #endregion
                            case 24:
                                #region Фаза треугольник L1-L2 mAng
                                RecalculatedValues res61_23 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[23]).ColL2 = Utilities.FormatNumber(res61_23.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[23]).Unit = res61_23.Multiplier + ((OnlineAveragingValue)ListData[23]).BaseUnit;
                                break;
                            #endregion
                            case 25:
                                #region Фаза треугольник L3-L1 mAng
                                RecalculatedValues res61_24 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[24]).ColL2 = Utilities.FormatNumber(res61_24.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[24]).Unit = res61_24.Multiplier + ((OnlineAveragingValue)ListData[24]).BaseUnit;
                                break;
                            #endregion
                            case 26:
                                #region Фаза треугольник L2-L3 mAng
                                RecalculatedValues res61_25 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[25]).ColL2 = Utilities.FormatNumber(res61_25.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[25]).Unit = res61_25.Multiplier + ((OnlineAveragingValue)ListData[25]).BaseUnit;
                                break;
                            #endregion
                            case 27:
                                #region Фаза L1 mAng
                                RecalculatedValues res61_26 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[26]).ColL2 = Utilities.FormatNumber(res61_26.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[26]).Unit = res61_26.Multiplier + ((OnlineAveragingValue)ListData[26]).BaseUnit;
                                break;
                            #endregion
                            case 28:
                                #region Фаза L2 mAng
                                RecalculatedValues res61_27 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[27]).ColL2 = Utilities.FormatNumber(res61_27.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[27]).Unit = res61_27.Multiplier + ((OnlineAveragingValue)ListData[27]).BaseUnit;
                                break;
                            #endregion
                            case 29:
                                #region Фаза L3 mAng
                                RecalculatedValues res61_28 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[28]).ColL2 = Utilities.FormatNumber(res61_28.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[28]).Unit = res61_28.Multiplier + ((OnlineAveragingValue)ListData[28]).BaseUnit;
                                break;
                            #endregion
                            case 30:
                                #region Фаза корректированная Ang
                                RecalculatedValues res61_29 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[29]).ColL2 = Utilities.FormatNumber(res61_29.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[29]).Unit = res61_29.Multiplier + ((OnlineAveragingValue)ListData[29]).BaseUnit;
                                break;
                            #endregion
                            // Position 31 is the first float of the second reply, at byte 123 of
                            // the joined array, and it fills row 30 in column L2.
                            case 31:
                                #region Фаза L1 THD mAng
                                RecalculatedValues res61_30 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[30]).ColL2 = Utilities.FormatNumber(res61_30.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[30]).Unit = res61_30.Multiplier + ((OnlineAveragingValue)ListData[30]).BaseUnit;
                                break;
                            #endregion
                            // Positions 32–35, the rest of the second reply, fill ColSum of rows
                            // 31–34.
                            case 32:
                                #region Фаза L2 THD mAng
                                RecalculatedValues res61_31 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[31]).ColSum = Utilities.FormatNumber(res61_31.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[31]).Unit = res61_31.Multiplier + ((OnlineAveragingValue)ListData[31]).BaseUnit;
                                break;
                            #endregion
                            case 33:
                                #region Фаза L3 THD mAng
                                RecalculatedValues res61_32 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[32]).ColSum = Utilities.FormatNumber(res61_32.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[32]).Unit = res61_32.Multiplier + ((OnlineAveragingValue)ListData[32]).BaseUnit;
                                break;
                            #endregion
                            case 34:
                                #region Система L2 THD mAng
                                RecalculatedValues res61_33 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[33]).ColSum = Utilities.FormatNumber(res61_33.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[33]).Unit = res61_33.Multiplier + ((OnlineAveragingValue)ListData[33]).BaseUnit;
                                break;
                            #endregion
                            case 35:
                                #region Система L3 THD mAng
                                RecalculatedValues res61_34 = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[34]).ColSum = Utilities.FormatNumber(res61_34.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[34]).Unit = res61_34.Multiplier + ((OnlineAveragingValue)ListData[34]).BaseUnit;
                                break;
                                #endregion
                        }
                        #endregion
                        // After 35 steps i is 36 and iReg is 143, past the bound of 140.
                        i++;
                    }

                }


            }
            else
            {
                // 105 floats: three blocks of 60 registers (30 floats each) plus 30 registers (15
                // floats), read from contiguous starts at 622, 682, 742 and 802.
                num = 105;
                // Each of the first three requests is 60 registers, which is 30 floats. The start
                // registers step by 60, so the four ranges meet end to end.
                byte[] answ1 = Srv.RemoteExecuteCommands(Guid, 3, 622, (ushort)(20 * 3));
                byte[] answ2 = Srv.RemoteExecuteCommands(Guid, 3, 682, (ushort)(20 * 3));
                byte[] answ3 = Srv.RemoteExecuteCommands(Guid, 3, 742, (ushort)(20 * 3));
                // The last request is 30 registers, which is 15 floats, bringing the total to 30 +
                // 30 + 30 + 15 = 105.
                byte[] answ12 = Srv.RemoteExecuteCommands(Guid, 3, 802, (ushort)(10 * 3));
                // Only the first reply is tested. Each following reply has its 3-byte header
                // skipped so the floats form one run, with float n at byte 3 + 4·n. Example: the
                // first float of the reply at 682 becomes float 30, at byte 123.
                if (testAnswer(answ1))
                {

                    // Joined in request order, so positions 1–30 come from the reply at 622, 31–60
                    // from 682, 61–90 from 742 and 91–105 from 802.
                    List<byte> answ = new List<byte>();
                    answ.AddRange(answ1);
                    answ.AddRange(answ2.Skip(3));
                    answ.AddRange(answ3.Skip(3));
                    answ.AddRange(answ12.Skip(3));
                    answer = answ.ToArray();

                    // Counter for the 105 positions of the joined array, raised after the switch
                    // on every step.
                    int i = 1;

                    // Offsets 3 to 419, with i running from 1 to 105. Most positions come in
                    // triples that fill columns L1–L3 of one row, with tmpL1 and tmpL2 holding the
                    // first two.
                    for (int iReg = 3; iReg < num * 4; iReg += 4)
                    {
                        float result = 0;

                        result = ParseSingle(iReg, answer);
                        #region Усредненные величины
                        // Row order in ListData must match these case groups: rows 0–3 from
                        // positions 1–12, row 4 from 14, rows 5–6 from 16–21, row 7 from 23, row 8
                        // from 26, rows 9–30 from 28–93, and rows 31–34 from 95, 98, 101 and 104.
                        switch (i)
                        {
                            case 1:
                                #region Фаза L1
                                // Positions 1–3 form the first triple; only the third case writes
                                // row 0.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 2:
                                #region Фаза L2
                                tmpL2 = result;
                                break;
                            #endregion
                            case 3:
                                #region Фаза L3
                                RecalculatedValues res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[0]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[0]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[0]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[0]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[0]).BaseUnit;
                                break;
                            #endregion
                            case 4:
                                #region Фаза корректированная
                                // Positions 4–6 fill row 1 as one triple with a shared prefix.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 5:
                                #region Фаза корректированная
                                tmpL2 = result;
                                break;
                            #endregion
                            case 6:
                                #region Фаза корректированная
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[1]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[1]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[1]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[1]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[1]).BaseUnit;
                                break;
                            #endregion
                            case 7:
                                #region Фаза L1 THD
                                // Positions 7–9 fill row 2.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 8:
                                #region Фаза L2 THD
                                tmpL2 = result;
                                break;
                            #endregion
                            case 9:
                                #region Фаза L3 THD
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[2]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[2]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[2]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[2]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[2]).BaseUnit;
                                break;
                            #endregion
                            case 10:
                                #region Фаза треугольник L1-L2
                                // Positions 10–12 fill row 3; after this the triple pattern gives
                                // way to the single value of row 4.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 11:
                                #region Фаза треугольник L2-L3
                                tmpL2 = result;
                                break;
                            #endregion
                            case 12:
                                #region Фаза треугольник L3-L1
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[3]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[3]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[3]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[3]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[3]).BaseUnit;
                                break;
                            #endregion
                            // For positions 13–15, only the middle value is shown, as the sum of
                            // row 4.
                            case 13:
                                #region Фаза треугольник middle mR
                                // Position 13 is read and dropped; iReg still moves on, so
                                // position 14 is read from byte 55.
                                break;
                            #endregion
                            case 14:
                                #region Фаза треугольник middle mR
                                // Row 4 takes a single value in ColSum, with its own prefix.
                                res = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[4]).ColSum = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[4]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[4]).BaseUnit;
                                break;
                            #endregion
                            case 15:
                                #region Фаза треугольник middle mR
                                break;
                            #endregion
                            case 16:
                                #region Фаза L1 mR
                                // Positions 16–18 fill row 5.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 17:
                                #region Фаза L2 mR
                                tmpL2 = result;
                                break;
                            #endregion
                            case 18:
                                #region Фаза L3 mR
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[5]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[5]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[5]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[5]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[5]).BaseUnit;
                                break;
                            #endregion
                            case 19:
                                #region Фаза корректированная mR
                                // Positions 19–21 fill row 6.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 20:
                                #region Фаза корректированная mR
                                tmpL2 = result;
                                break;
                            #endregion
                            case 21:
                                #region Фаза корректированная mR
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[6]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[6]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[6]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[6]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[6]).BaseUnit;
                                break;
                            #endregion
                            // Positions 22–25: only 23 is used, as the sum of row 7. Positions 24
                            // and 25 are skipped.
                            case 22:
                                #region Фаза L1 THD mR
                                break;
                            #endregion
                            case 23:
                                #region Фаза L1 THD mR
                                // Row 7 takes position 23 alone, in ColSum.
                                res = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[7]).ColSum = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[7]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[7]).BaseUnit;
                                break;
                            #endregion
                            case 24:
                                #region Фаза L1 THD mR
                                break;
                            #endregion
                            case 25:
                                #region Фаза L1 THD mR
                                break;
                            #endregion
                            // A single value written to column L1 of row 8, not a triple. Position
                            // 27 after it is skipped, so the next triple starts at 28.
                            case 26:
                                #region Фаза L1 THD mAng
                                // Row 8 takes position 26 alone, in column L1 and with its own
                                // prefix.
                                res = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[8]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[8]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[8]).BaseUnit;
                                break;
                            #endregion
                            case 27:
                                #region Фаза треугольник L1-L2 mAng
                                // Position 27 does nothing, which keeps the triple for row 9 at
                                // bytes 111, 115 and 119.
                                break;
                            #endregion
                            case 28:
                                #region Фаза треугольник L1-L2 mAng
                                tmpL1 = result;
                                break;
                            #endregion
                            case 29:
                                #region Фаза треугольник L1-L2 mAng
                                tmpL2 = result;
                                break;
                            #endregion
                            case 30:
                                #region Фаза треугольник L1-L2 mAng
                                // Position 30 is the last float of the first reply, so row 9 is
                                // the last row filled entirely from that reply.
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[9]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[9]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[9]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[9]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[9]).BaseUnit;
                                break;
                            #endregion
                            case 31:
                                // Position 31, the first float of the reply at 682 and at byte
                                // 123, starts the triple for row 10. From here on, the row for a
                                // triple that starts at position p is 9 + (p − 28) / 3.
                                tmpL1 = result;
                                break;
                            case 32:
                                tmpL2 = result;
                                break;
                            case 33:
                                #region Фаза треугольник L3-L1 mAng
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[10]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[10]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[10]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[10]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[10]).BaseUnit;
                                break;
                            #endregion
                            case 34:
                                #region Фаза треугольник L3-L1 mAng
                                // Positions 34–36 fill row 11.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 35:
                                #region Фаза треугольник L3-L1 mAng
                                tmpL2 = result;
                                break;
                            #endregion
                            case 36:
                                #region L2-L3
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[11]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[11]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[11]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[11]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[11]).BaseUnit;
                                break;
                            #endregion
                            case 37:
                                #region Фаза L3 THD mAng
                                // Positions 37–39 fill row 12.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 38:
                                #region Фаза L3 THD mAng
                                tmpL2 = result;
                                break;
                            #endregion
                            case 39:
                                #region Фаза L3 THD mAng
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[12]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[12]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[12]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[12]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[12]).BaseUnit;
                                break;
                            #endregion
                            case 40:
                                #region Система L1 THD mAng
                                // Positions 40–42 fill row 13.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 41:
                                #region Система L1 THD mAng
                                tmpL2 = result;
                                break;
                            #endregion
                            case 42:
                                #region Система L1 THD mAng
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[13]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[13]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[13]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[13]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[13]).BaseUnit;
                                break;
                            #endregion
                            case 43:
                                #region Фаза L1 mR
                                // Positions 43–45 fill row 14.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 44:
                                #region Фаза L1 mR
                                tmpL2 = result;
                                break;
                            #endregion
                            case 45:
                                #region Фаза L1 mR
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[14]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[14]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[14]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[14]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[14]).BaseUnit;
                                break;
                            #endregion
                            case 46:
                                #region Фаза L2 mR
                                // Positions 46–48 fill row 15.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 47:
                                #region Фаза L2 mR
                                tmpL2 = result;
                                break;
                            #endregion
                            case 48:
                                #region Фаза L2 mR
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[15]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[15]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[15]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[15]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[15]).BaseUnit;
                                break;
                            #endregion
                            case 49:
                                #region Фаза L2 mR
                                // Positions 49–51 fill row 16.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 50:
                                #region Фаза L2 mR
                                tmpL2 = result;
                                break;
                            #endregion
                            case 51:
                                #region Фаза L2 mR
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[16]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[16]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[16]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[16]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[16]).BaseUnit;
                                break;
                            #endregion
                            case 52:
                                #region Фаза L3 mR
                                // Positions 52–54 fill row 17.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 53:
                                #region Фаза L3 mR
                                tmpL2 = result;
                                break;
                            #endregion
                            case 54:
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[17]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[17]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[17]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[17]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[17]).BaseUnit;
                                break;
                            case 55:
                                #region Фаза корректир P mR
                                // Positions 55–57 fill row 18.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 56:
                                #region Фаза корректир P mR
                                tmpL2 = result;
                                break;
                            #endregion
                            case 57:
                                #region Фаза корректир P mR
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[18]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[18]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[18]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[18]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[18]).BaseUnit;
                                break;
                            #endregion
                            case 58:
                                #region Фаза L3 THD mR
                                // Positions 58–60 fill row 19; position 60 is the last float of
                                // the reply at 682.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 59:
                                #region Фаза L3 THD mR
                                tmpL2 = result;
                                break;
                            #endregion
                            case 60:
                                #region  Фаза L3 THD mR
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[19]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[19]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[19]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[19]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[19]).BaseUnit;
                                break;
                            #endregion
                            case 61:
                                #region Фаза L1 THD mR
                                // Position 61, the first float of the reply at 742 and at byte
                                // 243, starts the triple for row 20.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 62:
                                #region Фаза L1 THD mR
                                tmpL2 = result;
                                break;
                            #endregion
                            case 63:
                                #region Фаза L1 THD mR
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[20]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[20]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[20]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[20]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[20]).BaseUnit;
                                break;
                            #endregion
                            case 64:
                                #region Фаза L2 THD mR
                                // Positions 64–66 fill row 21.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 65:
                                #region Фаза L2 THD mR
                                tmpL2 = result;
                                break;
                            #endregion
                            case 66:
                                #region Фаза L2 THD mR
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[21]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[21]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[21]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[21]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[21]).BaseUnit;
                                break;
                            #endregion
                            case 67:
                                #region Фаза L3 THD mR
                                // Positions 67–69 fill row 22.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 68:
                                #region Фаза L3 THD mR
                                tmpL2 = result;
                                break;
                            #endregion
                            case 69:
                                #region Фаза L3 THD mR
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[22]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[22]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[22]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[22]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[22]).BaseUnit;
                                break;
                            #endregion
                            case 70:
                                #region Фаза треугольник L1-L2 mR
                                // Positions 70–72 fill row 23.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 71:
                                #region Фаза треугольник L1-L2 mR
                                tmpL2 = result;
                                break;
                            #endregion
                            case 72:
                                #region Фаза треугольник L1-L2 mR
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[23]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[23]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[23]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[23]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[23]).BaseUnit;
                                break;
                            #endregion
                            case 73:
                                #region Фаза треугольник L2-L3 mR
                                // Positions 73–75 fill row 24.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 74:
                                #region Фаза треугольник L2-L3 mR
                                tmpL2 = result;
                                break;
                            #endregion
                            case 75:
                                #region Фаза треугольник L2-L3 mR
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[24]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[24]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[24]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[24]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[24]).BaseUnit;
                                break;
                            #endregion
                            case 76:
                                #region Фаза треугольник L3-L1 mR
                                // Positions 76–78 fill row 25.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 77:
                                #region Фаза треугольник L3-L1 mR
                                tmpL2 = result;
                                break;
                            #endregion
                            case 78:
                                #region Фаза треугольник L3-L1 mR
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[25]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[25]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[25]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[25]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[25]).BaseUnit;
                                break;
                            #endregion
                            case 79:
                                #region Фаза L1 mAng
                                // Positions 79–81 fill row 26.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 80:
                                #region Фаза L1 mAng
                                tmpL2 = result;
                                break;
                            #endregion
                            case 81:
                                #region Фаза L1 mAng
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[26]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[26]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[26]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[26]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[26]).BaseUnit;
                                break;
                            #endregion
                            case 82:
                                #region Фаза L2 mAng
                                // Positions 82–84 fill row 27.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 83:
                                #region Фаза L2 mAng
                                tmpL2 = result;
                                break;
                            #endregion
                            case 84:
                                #region Фаза L2 mAng
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[27]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[27]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[27]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[27]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[27]).BaseUnit;
                                break;
                            #endregion
                            case 85:
                                #region Фаза L2 mAng
                                // Positions 85–87 fill row 28.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 86:
                                #region Фаза L2 mAng
                                tmpL2 = result;
                                break;
                            #endregion
                            case 87:
                                #region Фаза L2 mAng
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[28]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[28]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[28]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[28]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[28]).BaseUnit;
                                break;
                            #endregion
                            case 88:
                                #region Фаза L3 mAng
                                // Positions 88–90 fill row 29, the last triple taken from the
                                // reply at 742.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 89:
                                #region Фаза L3 mAng
                                tmpL2 = result;
                                break;
                            #endregion
                            case 90:
                                #region Фаза L3 mAng
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[29]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[29]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[29]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[29]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[29]).BaseUnit;
                                break;
                            #endregion
                            case 91:
                                #region Фаза L1 mAng
                                // Position 91, the first float of the last reply and at byte 363,
                                // starts the triple for row 30, the last row written as three
                                // phases.
                                tmpL1 = result;
                                break;
                            #endregion
                            case 92:
                                #region Фаза L1 mAng
                                tmpL2 = result;
                                break;
                            #endregion
                            case 93:
                                #region Фаза L1 mAng
                                res = Utilities.GetMultiplier(DigitsStyle, tmpL1, tmpL2, result);
                                ((OnlineAveragingValue)ListData[30]).ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[30]).ColL2 = Utilities.FormatNumber(res.Values[1], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[30]).ColL3 = Utilities.FormatNumber(res.Values[2], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[30]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[30]).BaseUnit;
                                break;
                            #endregion
                            // From here on, every third position of a triple is kept as a row sum
                            // (95, 98, 101, 104). The other two are read but not shown.
                            case 94:
                                #region Фаза корректир mAng
                                // Position 94 is read and dropped.
                                break;
                            #endregion
                            case 95:
                                #region Фаза корректир mAng
                                // Row 31 takes position 95 alone, in ColSum.
                                res = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[31]).ColSum = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[31]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[31]).BaseUnit;
                                break;
                            #endregion
                            case 96:
                                #region Фаза корректир mAng
                                break;
                            #endregion
                            case 97:
                                break;
                            case 98:
                                #region Фаза L1 THD mAng
                                // Row 32 takes position 98, in ColSum.
                                res = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[32]).ColSum = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[32]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[32]).BaseUnit;
                                break;
                            #endregion
                            case 99:
                                break;
                            case 100:
                                break;
                            case 101:
                                // Row 33 takes position 101, in ColSum.
                                res = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[33]).ColSum = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[33]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[33]).BaseUnit;
                                break;
                            case 102:
                                break;
                            case 103:
                                #region Система L2 THD mAng
                                break;
                            #endregion
                            case 104:
                                #region Система L2 THD mAng
                                // Row 34 takes position 104, the last value written by this
                                // layout.
                                res = Utilities.GetMultiplier(DigitsStyle, result);
                                ((OnlineAveragingValue)ListData[34]).ColSum = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                                ((OnlineAveragingValue)ListData[34]).Unit = res.Multiplier + ((OnlineAveragingValue)ListData[34]).BaseUnit;
                                break;
                            #endregion
                        }
                        #endregion
                        // Position 105 has no case label, so the switch does nothing for it. After
                        // 105 steps i is 106 and iReg is 423, past the bound of 420.
                        i++;
                    }
                }
            }
        }
        #endregion

        #region Гармоники
        /// <summary>
        /// Reads two blocks of 27 floats, which is 54 registers each. The first starts at row 0's
        /// register and fills rows 0–8. The second starts at row 9's register and fills rows 9–17.
        /// Unlike the other tables, the raw floats are stored here without scaling or formatting.
        /// </summary>
        private void readHarm()
        {
            // 27 floats are nine rows of three phases; the request asks for 54 registers.
            ushort num = 27;
            byte[] answer = new byte[0];
            // A failed remote call is logged and answer stays an empty array, so testAnswer
            // decides whether the block is skipped.
            try { answer = Srv.RemoteExecuteCommands(Guid, 3, ((OnlineHarmValue)ListData[0]).ColL1ModbusReg, (ushort)(num * 2)); }
            catch (Exception e) { Console.WriteLine(e); }
            // If the first block fails the test, rows 0–8 keep their last values and the second
            // block is still requested.
            if (testAnswer(answer))
            {
                // j is the row index, and i is the phase index 0, 1 or 2 within the current
                // triple.
                int j = 0;
                int i = 0;
                // Every three consecutive floats are L1, L2 and L3 of one row. j steps forward
                // once per float but moves back once after L2 and after L3, so it advances one row
                // per triple. Example: floats 0, 1, 2 fill row 0; floats 3, 4, 5 fill row 1; float
                // 26 is L3 of row 8.
                for (int iReg = 3; iReg < num * 4; iReg += 4)
                {
                    float result = 0;
                    result = ParseSingle(iReg, answer);
                    // For i = 1 and i = 2, j has already moved one past the current row, so j − 1
                    // points back to the row whose L1 was just written.
                    if (i == 0) ((OnlineHarmValue)ListData[j]).ColL1 = result;
                    else if (i == 1)
                    {
                        ((OnlineHarmValue)ListData[j - 1]).ColL2  = result;
                        // Cancels the j++ at the end of this step, so j stays one past the row
                        // after L2 is written.
                        j--;
                    }
                    else if (i == 2)
                    {
                        ((OnlineHarmValue)ListData[j - 1]).ColL3 = result;
                        j--;
                    }
                    i++;
                    // Wraps the phase index after L3, so the next float starts a new row at L1.
                    if (i > 2) i = 0;
                    // Runs after every float. After L1 it moves j one past the row; after L2 and
                    // L3 it cancels the j-- above. So j rises by one per triple and is 9 after the
                    // 27th float.
                    j++;
                }
            }

            // Reset so a failure of the second call cannot leave the first block's reply in
            // answer.
            answer = new byte[0];
            // Row 9's register gives the start of the second block, which has the same size of 27
            // floats.
            try { answer = Srv.RemoteExecuteCommands(Guid, 3, ((OnlineHarmValue)ListData[9]).ColL1ModbusReg, (ushort)(num * 2)); }
            catch (Exception e) { Console.WriteLine(e); }
            // A failure here leaves rows 9–17 unchanged but does not undo the first block.
            if (testAnswer(answer))
            {
                // Starts at row 9, so this block fills rows 9–17 with the same three-per-row
                // pattern.
                int j = 9;
                int i = 0;
                // Same walk as in the first block; after 27 floats j is 18.
                for (int iReg = 3; iReg < num * 4; iReg += 4)
                {
                    float result = 0;
                    result = ParseSingle(iReg, answer);
                    if (i == 0) ((OnlineHarmValue)ListData[j]).ColL1 = result;
                    else if (i == 1)
                    {
                        ((OnlineHarmValue)ListData[j - 1]).ColL2 = result;
                        j--;
                    }
                    else if (i == 2)
                    {
                        ((OnlineHarmValue)ListData[j - 1]).ColL3 = result;
                        j--;
                    }
                    i++;
                    if (i > 2) i = 0;
                    j++;
                }
            }
        }
        #endregion

        #region Максимумы
        /// <summary>
        /// Reads each maximum row separately, with one 2-register (single float) request per row.
        /// </summary>
        private void readMaximum()
        {
            // SQL activity on the server is paused for this device while the loop runs and resumed
            // after it, also when a call inside the loop throws.
            Srv.PauseSql(Guid);
            // The try begins after PauseSql, so ResumeSql runs only once the pause call itself has
            // returned.
            try
            {
            // Entries of other types are skipped, and rows with register 0 or below are skipped.
            foreach(object vb in ListData)
            {
                // Entries of other types fail the is-check and are passed over without a cast.
                if (vb is OnlineMaxValue)
                {
                    OnlineMaxValue v = (OnlineMaxValue)vb;
                    if (v.ColL1ModbusReg > 0)
                    {
                        // parseValue turns the 2-register reply into one value. Each row gets its
                        // own prefix from GetMultiplier, because rows are scaled one at a time.
                        RecalculatedValues res = Utilities.GetMultiplier(DigitsStyle, parseValue(Srv.RemoteExecuteCommands(Guid, 3, v.ColL1ModbusReg, 2), false));
                        // Only column L1 and Unit are written; each maximum row holds one value.
                        v.ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                        v.Unit = res.Multiplier + v.BaseUnit;
                        // A 50 ms pause between single-register requests. A table of n readable
                        // rows therefore takes at least n × 50 ms while the list lock is held.
                        System.Threading.Thread.Sleep(50);
                    }
                }
            }
            }
            finally
            {
                // Runs in finally, so an exception from a remote call or from parseValue still
                // leaves this method, but only after SQL is resumed.
                Srv.ResumeSql(Guid);
            }
        }
        #endregion

        #region Минимумы
        /// <summary>
        /// Same per-row reading as the maxima, but without pausing SQL on the server.
        /// </summary>
        private void readMin()
        {
            // Runs under the lock taken in threadReadingData, like the maxima, but with no pause
            // or resume call around the loop.
            foreach (object vb in ListData)
            {
                if (vb is OnlineMinValue)
                {
                    OnlineMinValue v = (OnlineMinValue)vb;
                    // Rows with register 0 or below are skipped without a request or a pause.
                    if (v.ColL1ModbusReg > 0)
                    {
                        // Two registers hold one float. parseValue is called with false, as in
                        // readMaximum, and the row gets its own prefix.
                        RecalculatedValues res = Utilities.GetMultiplier(DigitsStyle, parseValue(Srv.RemoteExecuteCommands(Guid, 3, v.ColL1ModbusReg, 2), false));
                        v.ColL1 = Utilities.FormatNumber(res.Values[0], DigitsStyle, ValidDigits, Culture);
                        v.Unit = res.Multiplier + v.BaseUnit;
                        // Same 50 ms spacing between requests as for the maxima.
                        System.Threading.Thread.Sleep(50);
                    }
                }
            }
        }
        #endregion

        #region Энергия
        /// <summary>
        /// The energy counters are read from row 0's register. The register count depends on
        /// firmware: 12 registers (6 floats) for major 3 with minor 5 or higher and for major 4 and
        /// up, and 10 registers (5 floats) for older versions.
        /// </summary>
        private void readEnergy()
        {
            // num counts registers here, not floats as in the other readers, so the loop bound
            // below is num * 2 rather than num * 4.
            ushort num =0;
            byte[] answer = new byte[0];
            // Example: 3.4 → 10 registers, 3.5 → 12, 2.9 → 10, 4.0 → 12.
            if (!((Version.Major < 3 || Version.Minor < 5) && Version.Major < 4))
            {
                num = 12;
                // The request starts at row 0's energy register; rows 0 and 1 are both filled from
                // this one reply.
                answer = Srv.RemoteExecuteCommands(Guid, 3, ((OnlineEnergyValue)ListData[0]).ColEnergyModbusReg, num);
            }
            else
            {
                num = 10;
                // Ten registers are five floats, so the sixth position never comes up in the loop.
                answer = Srv.RemoteExecuteCommands(Guid, 3, ((OnlineEnergyValue)ListData[0]).ColEnergyModbusReg, num);
            }
            // If the reply fails the test, both energy rows keep their last values.
            if (testAnswer(answer))
            {
                int i = 1;
                // Here the bound is num * 2 bytes, because num counts registers, not floats. For
                // 12 registers the loop visits offsets 3 to 23, so i goes from 1 to 6. For 10
                // registers it visits 3 to 19, so i goes from 1 to 5 and ColCapacity of row 1
                // keeps its old value.
                for (int iReg = 3; iReg < num * 2; iReg += 4)
                {
                    float result = 0;
                    // Rounded to 2 decimals and stored as a float, with no multiplier or unit
                    // prefix.
                    result = (float)System.Math.Round(ParseSingle(iReg, answer),2);
                    // Positions 1–3 are energy, inductive and capacitive for row 0; positions 4–6
                    // are the same three for row 1.
                    switch (i)
                    {
                        // Row 0 takes positions 1–3, at bytes 3, 7 and 11.
                        case 1:
                            ((OnlineEnergyValue)ListData[0]).ColEnergy = result;
                            break;
                        case 2:
                            ((OnlineEnergyValue)ListData[0]).ColInductance = result;
                            break;
                        case 3:
                            ((OnlineEnergyValue)ListData[0]).ColCapacity = result;
                            break;
                        // Row 1 starts at position 4, byte 15.
                        case 4:
                            ((OnlineEnergyValue)ListData[1]).ColEnergy = result;
                            break;
                        case 5:
                            ((OnlineEnergyValue)ListData[1]).ColInductance = result;
                            break;
                        case 6:
                            ((OnlineEnergyValue)ListData[1]).ColCapacity = result;
                            break;
                    }
                    // After the last step, i is 7 for 12 registers and 6 for 10 registers.
                    i++;
                }
            }
        }
        #endregion

        /// <summary>
        /// Only writes a log line when called with bDisposing true and not yet disposed; it
        /// releases nothing.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            // m_bDisposed makes later calls skip both the log line and the flag write.
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    Console.WriteLine("Dispose Worker");
                }
                // Set whether or not bDisposing is true, so a first call with false also blocks
                // any later log line.
                m_bDisposed = true;
            }
            // Runs on every call, including repeat calls.
            GC.SuppressFinalize(this);
        }

    }
}
