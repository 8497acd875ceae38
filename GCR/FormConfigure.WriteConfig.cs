/*
 * Copies the configuration form into the device object, writes it to a remote device through _srv,
 * and saves the storage settings. refreshObject_V10 moves control values into the GCRdevice_V10
 * register properties and toggles the alarm rows. A BackgroundWorker runs threadWriteConfigure or
 * threadWriteConfigure_V10, chosen by DevVersion.Major, and each one sends values to fixed
 * register addresses through RemoteWriteExecuteCommands while reporting progress. Both sequences
 * report 99 and then call writeReset. The completion handler refreshes the device object, saves a
 * ClassDeviceStorageParam and closes the progress form. The read helpers wrap
 * RemoteExecuteCommands and turn failures into null or zero.
 */
using System;
using System.Collections;
using System.Threading;

using System.Windows.Forms;

using Modbus.Utility;

using PMS;
using PMS.GCREnum;



namespace GCR
{
    public partial class FormConfigure : ClassDeviceConfig
    {
        #region MODULO SERVER

        /// <summary>
        /// Copies every control on the version 10 form into the matching property of _device, which
        /// must actually be a GCRdevice_V10 or each cast throws. Some values are scaled here and
        /// others are scaled later in threadWriteConfigure_V10. Combo boxes whose index matches no
        /// case leave the previous property value in place.
        /// </summary>
        private void refreshObject_V10()
        {
            // V10
            
            if (comboBox_INDCAP_EFFECT1.SelectedIndex == 0)
                ((GCRdevice_V10)_device).REG_COS1 = (float)numericUpDown_EFFECT1.Value;
            else
                ((GCRdevice_V10)_device).REG_COS1 = (float)numericUpDown_EFFECT1.Value * -1;

            // Index 0 keeps the value positive and any other index negates it. For example, 0.95
            // with index 1 stores -0.95, which threadWriteConfigure_V10 later multiplies by 100
            // and sends as -95.
            if (comboBox_INDCAP_EFFECT2.SelectedIndex == 0)
                ((GCRdevice_V10)_device).REG_COS2 = (float)numericUpDown_EFFECT2.Value;
            else
                ((GCRdevice_V10)_device).REG_COS2 = (float)numericUpDown_EFFECT2.Value * -1;
            
            ((GCRdevice_V10)_device).REG_I_TR = (float)numericUpDown_CURRENT_CONVERSION.Value;

            ((GCRdevice_V10)_device).REG_U_TR = (float)numericUpDown_VOLTAGE_CONVERSION.Value;

            ((GCRdevice_V10)_device).REG_SHTD = (float)(numericUpDown_SWITCH_OFF_LATENCY.Value);

            // Unboxing SelectedItem with a float cast succeeds only when the item is a boxed
            // float, so the combo box items must be float values. With no selection the previous
            // REG_COCO is kept.
            if (comboBox_CONNECTION_CONFIG.SelectedItem != null)
                ((GCRdevice_V10)_device).REG_COCO = (float)(comboBox_CONNECTION_CONFIG.SelectedItem);

            ((GCRdevice_V10)_device).REG_RCPO = (float)numericUpDown_COSFI_PERIOD.Value;

            // The combo order is reversed against the constants: index 0 stores ON, 1 stores OFF
            // and 2 stores AUTO.
            switch (comboBox_AVG_IND_EFFECT.SelectedIndex)
            {
                case 2:
                    ((GCRdevice_V10)_device).REG__COS = (float)(AUTO);
                    break;
                case 1:
                    ((GCRdevice_V10)_device).REG__COS = (float)(OFF);
                    break;
                case 0:
                    ((GCRdevice_V10)_device).REG__COS = (float)(ON);
                    break;
            }

            // Only indices 0 and 1 are mapped, to the literal values 10005 and 10006, and those
            // values are written unchanged to address 520.
            switch (comboBox_COSFI_SWITCHING.SelectedIndex)
            {
                case 0:
                    ((GCRdevice_V10)_device).REG_C12 = 10005;
                    break;
                case 1:
                    ((GCRdevice_V10)_device).REG_C12 = 10006;
                    break;
            }

            ((GCRdevice_V10)_device).REG_TACO = (float)num_REG_TACO.Value;
            ((GCRdevice_V10)_device).REG_C_ST = check_REG_C_ST.Checked ? (float)(ON) : (float)(OFF);
            ((GCRdevice_V10)_device).REG_E_IC = check_REG_E_IC.Checked ? (float)(ON) : (float)(OFF);
            ((GCRdevice_V10)_device).REG_CASC = (float)num_REG_CASC.Value;
            ((GCRdevice_V10)_device).REG_CODE = (int)(num_REG_CODE.Value);

            ((GCRdevice_V10)_device).REG_ULAL = check_REG_ULAL.Checked ? (float)(ON) : (float)(OFF);
            ((GCRdevice_V10)_device).REG_UL = (float)num_REG_UL.Value;
            ((GCRdevice_V10)_device).REG_T_UL = (float)num_REG_T_UL.Value;
            ((GCRdevice_V10)_device).REG_O_UL = check_REG_O_UL.Checked ? (float)(ON) : (float)(OFF);

            // Each alarm group is stored as an enable flag, a threshold, a time and an output
            // flag, all taken from the group's row of controls. The enable checkbox then switches
            // that row's other controls on or off through EnableAlarmGui.
            EnableAlarmGui(MODBUS_V10.REG_ULAL , check_REG_ULAL.Checked);

            ((GCRdevice_V10)_device).REG_UHAL = check_REG_UHAL.Checked ? (float)(ON) : (float)(OFF);
            ((GCRdevice_V10)_device).REG_UH = (float)num_REG_UH.Value;
            ((GCRdevice_V10)_device).REG_T_UH = (float)num_REG_T_UH.Value;
            ((GCRdevice_V10)_device).REG_O_UH = check_REG_O_UH.Checked ? (float)(ON) : (float)(OFF);
            EnableAlarmGui(MODBUS_V10.REG_UHAL , check_REG_UHAL.Checked);
            
            ((GCRdevice_V10)_device).REG_ILAL = check_REG_ILAL.Checked ? (float)(ON) : (float)(OFF);
            ((GCRdevice_V10)_device).REG_IL = (float)num_REG_IL.Value;
            ((GCRdevice_V10)_device).REG_T_IL = (float)num_REG_T_IL.Value;
            ((GCRdevice_V10)_device).REG_O_IL = check_REG_O_IL.Checked ? (float)(ON) : (float)(OFF);
            EnableAlarmGui(MODBUS_V10.REG_ILAL , check_REG_ILAL.Checked);

            ((GCRdevice_V10)_device).REG_IHAL = check_REG_IHAL.Checked ? (float)(ON) : (float)(OFF);
            ((GCRdevice_V10)_device).REG_IH = (float)num_REG_IH.Value;
            ((GCRdevice_V10)_device).REG_T_IH = (float)num_REG_T_IH.Value;
            ((GCRdevice_V10)_device).REG_O_IH = check_REG_O_IH.Checked ? (float)(ON) : (float)(OFF);
            EnableAlarmGui(MODBUS_V10.REG_IHAL , check_REG_IHAL.Checked);
            
            ((GCRdevice_V10)_device).REG_COAL = check_REG_COAL.Checked ? (float)(ON) : (float)(OFF);
            ((GCRdevice_V10)_device).REG__CO = (float)num_REG__CO.Value;
            ((GCRdevice_V10)_device).REG_T_CO = (float)num_REG_T_CO.Value;
            ((GCRdevice_V10)_device).REG_O_CO = check_REG_O_CO.Checked ? (float)(ON) : (float)(OFF);
            EnableAlarmGui(MODBUS_V10.REG_COAL , check_REG_COAL.Checked);

            ((GCRdevice_V10)_device).REG_HUAL = check_REG_HUAL.Checked ? (float)(ON) : (float)(OFF);
            ((GCRdevice_V10)_device).REG_THDU = (float)num_REG_THDU.Value;
            ((GCRdevice_V10)_device).REG_T_HU = (float)num_REG_T_HU.Value;
            ((GCRdevice_V10)_device).REG_O_HU = check_REG_O_HU.Checked ? (float)(ON) : (float)(OFF);
            EnableAlarmGui(MODBUS_V10.REG_HUAL , check_REG_HUAL.Checked);

            ((GCRdevice_V10)_device).REG_HIAL = check_REG_HIAL.Checked ? (float)(ON) : (float)(OFF);
            ((GCRdevice_V10)_device).REG_THDI = (float)num_REG_THDI.Value;
            ((GCRdevice_V10)_device).REG_T_HI = (float)num_REG_T_HI.Value;
            ((GCRdevice_V10)_device).REG_O_HI = check_REG_O_HI.Checked ? (float)(ON) : (float)(OFF);
            EnableAlarmGui(MODBUS_V10.REG_HIAL , check_REG_HIAL.Checked);

            ((GCRdevice_V10)_device).REG_OTAL = check_REG_OTAL.Checked ? (float)(ON) : (float)(OFF);
            ((GCRdevice_V10)_device).REG_TEPA = (float)num_REG_TEPA.Value;
            ((GCRdevice_V10)_device).REG_T_TE = (float)num_REG_T_TE.Value;
            ((GCRdevice_V10)_device).REG_O_TE = check_REG_O_TE.Checked ? (float)(ON) : (float)(OFF);
            EnableAlarmGui(MODBUS_V10.REG_OTAL , check_REG_OTAL.Checked);

            ((GCRdevice_V10)_device).REG_RSAL = check_REG_RSAL.Checked ? (float)(ON) : (float)(OFF);
            ((GCRdevice_V10)_device).REG_TEPV = (float)num_REG_TEPV.Value;

                // Fills the five per-stage arrays from the stage controls for indexes 0 to
                // NUM_STAGES-1, so stages and the REG_ arrays must hold at least NUM_STAGES
                // entries. Stage power is multiplied by 10 here: for example, 2.5 becomes 25.
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    ((GCRdevice_V10)_device).REG_FIST[i] = stages[i].GetStage_STATUS();
                    ((GCRdevice_V10)_device).REG_ST_P[i] = (float)(stages[i].GetStage_POWER() * 10);
                    ((GCRdevice_V10)_device).REG_DITI[i] = (float)(stages[i].numericUpDown_STAGE_DISCHARGE.Value);
                    ((GCRdevice_V10)_device).REG_DIPA[i] = (float)(stages[i].numericUpDown_STAGE_OFFDELAY.Value);
                    ((GCRdevice_V10)_device).REG_RSST[i] = (float)(stages[i].numericUpDown_STAGE_OFFCOUNT.Value);

                }
        }
        /// <summary>
        /// Treats any value other than OFF, including AUTO, as an enabled alarm.
        /// </summary>
        private static bool CheckEnableAlarm(float f)
        {
            return (f != OFF);
        }
        /// <summary>
        /// Maps an alarm enable register to its row in tableLayoutAlarmV10 and sets Enabled on the
        /// controls in columns 1 to 3 of that row, leaving column 0 alone.
        /// </summary>
        private void EnableAlarmGui(MODBUS_V10 obj , bool enabled)
        {
            // A value matching none of the cases leaves rowNum at 0, so row 0 is affected.
            int rowNum = 0;
            switch (obj)
            {
                case MODBUS_V10.REG_ULAL :
                    rowNum = 2;
                    break;
                case MODBUS_V10.REG_UHAL:
                    rowNum = 3;
                    break;
                case MODBUS_V10.REG_ILAL:
                    rowNum = 4;
                    break;
                case MODBUS_V10.REG_IHAL:
                    rowNum = 5;
                    break;
                case MODBUS_V10.REG_COAL:
                    rowNum = 6;
                    break;
                case MODBUS_V10.REG_HUAL :
                    rowNum = 7;
                    break;
                case MODBUS_V10.REG_HIAL :
                    rowNum = 8;
                    break;
                case MODBUS_V10.REG_OTAL :
                    rowNum = 9;
                    break;
            }

            try
            {
                // GetControlFromPosition returns null for an empty cell, and setting Enabled on it
                // throws. That exception ends the loop and is only written to the console, so any
                // remaining columns keep their state.
                for (int i = 1; i < 4; i++)
                {

                    Control ctl = this.tableLayoutAlarmV10.GetControlFromPosition(i, rowNum);
                    ctl.Enabled = enabled;

                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        } 



        /// <summary>
        /// Sends function code 65 for numReg registers from startAddress and returns the raw reply.
        /// It returns null if the call throws, so callers must check for null before indexing.
        /// </summary>
        private byte[] readConfiguration(ushort startAddress, ushort numReg)
        {
            byte[] buffer = new byte[0];

            try
            {
                buffer = _srv.RemoteExecuteCommands(_guid, 65, startAddress, numReg);
            }
            catch
            {
                return null;
            }

            return buffer;
        }
        /// <summary>
        /// Same as readConfiguration but with function code 3, the standard Modbus read of holding
        /// registers.
        /// </summary>
        private byte[] readConfigurationShort(ushort startAddress, ushort numReg)
        {
            byte[] buffer = new byte[0];

            try
            {
                buffer = _srv.RemoteExecuteCommands(_guid, 3, startAddress, numReg);
            }
            catch
            {
                return null;
            }
            return buffer;
        }
        /// <summary>
        /// Reads one register at address 20 and combines reply bytes 3 and 4 into the stage count.
        /// Any exception, including a reply too short to index, gives 0.
        /// </summary>
        private int readNumStages()
        {
            int numStages = 0;
            byte[] buffer = new byte[0];
            try
            {
                buffer = _srv.RemoteExecuteCommands(_guid, 3, 20, 1);
                // Data bytes begin at index 3 of the reply, after the three bytes the code skips.
                // Byte 4 is passed first and byte 3 second.
                numStages = ModbusUtility.GetUInt16(buffer[4], buffer[3]);
            }
            catch
            {
                numStages = 0;
            }

            return numStages;
        }
        /// <summary>
        /// Reads one value with function code 65 and decodes reply bytes 3 to 6 as a float. A
        /// failed call, a null reply or a reply shorter than 7 bytes all give 0.
        /// </summary>
        private float readFloatValues(ushort startAddress)
        {
            float val = 0;
            byte[] buffer = new byte[0];
            try
            {
                buffer = _srv.RemoteExecuteCommands(_guid, 65, startAddress, 1);
                
            }
            catch
            {
                return val;
            }
                if (buffer != null)
                {
                    try
                    {
                        // A reply shorter than 7 bytes throws IndexOutOfRangeException here, which
                        // is mapped to 0.
                        val = ModbusUtility.GetSingle(buffer[3], buffer[4], buffer[5], buffer[6]);
                    }
                    catch (IndexOutOfRangeException)
                    {
                        val = 0;
                    }
                    if (!float.IsNaN(val))
                    {
                        return (val);
                    }
                }
                

            return val;
        }

        /// <summary>
        /// Reads one holding register with function code 3 and returns it as a ushort. Failure, a
        /// null reply or a short reply all give 0.
        /// </summary>
        private ushort readShortValues(ushort startAddress)
        {
            ushort val = 0;
            byte[] buffer = new byte[0];
            try
            {
                buffer = _srv.RemoteExecuteCommands(_guid, 3, startAddress, 1);

            }
            catch
            {
                return val;
            }
            if (buffer != null)
            {
                try
                {
                    // The two data bytes are passed as byte 4 and then byte 3, matching
                    // readNumStages.
                    val = ModbusUtility.GetUInt16(buffer[4], buffer[3]);
                }
                catch (IndexOutOfRangeException)
                {
                    val = 0;
                }


            }

            return val;
        }
        

        /// <summary>
        /// Sends one float with function code 66 to startAddress. Each call first sleeps 200 ms, so
        /// the long write sequence in threadWriteConfigure takes several seconds on sleeps alone.
        /// </summary>
        private void writeFloatValues(float value, ushort startAddress)
        {
            System.Threading.Thread.Sleep(200);
            
            byte[] val = new byte[4];
            try
            {
                val = BitConverter.GetBytes(value);
                // BitConverter uses the host's byte order. Reversing puts the most significant
                // byte first on a little-endian host, the big-endian order Modbus registers use.
                Array.Reverse(val);
            }
            catch
            {
                val[0] = 0;
                val[1] = 0;
                val[2] = 0;
                val[3] = 0;
            }

            // The returned reply is not checked, and exceptions from the call propagate to the
            // BackgroundWorker and end up in e.Error.
            byte[] buffer = _srv.RemoteWriteExecuteCommands(_guid, 66, startAddress, val, true, true);

        }
        /// <summary>
        /// Sends one 16-bit value, reversed to most significant byte first, with function code 16,
        /// the standard Modbus write of multiple registers. It sleeps 200 ms before the write.
        /// </summary>
        private void writeShortValues(short value, ushort startAddress)
        {
            System.Threading.Thread.Sleep(200);
            
            byte[] val = new byte[0];
            try
            {
                val = BitConverter.GetBytes(value);
                Array.Reverse(val);
            }
            catch
            {
                val[0] = 0;
                val[1] = 0;
            }

            byte[] buffer = _srv.RemoteWriteExecuteCommands(_guid, 16, startAddress, val, true, true);

        }
        /// <summary>
        /// Sends the value 255 with function code 68 to address 0, then waits 3 seconds before
        /// returning so the device has time to act on the command before anything else runs.
        /// </summary>
        private void writeReset()
        {
            byte[] val = new byte[0];
            try
            {
                byte reg = 255;
                // Widening 255 to a short gives two bytes, and they are sent without reversal, so
                // a little-endian host sends 0xFF first and then 0x00.
                val = BitConverter.GetBytes((short)reg);
            }
            catch
            {
                val[0] = 0;
            }
            byte[] buffer = _srv.RemoteWriteExecuteCommands(_guid, 68, 0, val, true, true);
            // This wait, plus the extra sleep in each write sequence, runs on the worker thread
            // and delays the completion handler.
            System.Threading.Thread.Sleep(3000);
        }


        /// <summary>
        /// Runs on the worker thread and picks the write sequence from the device's major version:
        /// 10 uses the V10 register map and every other version uses the older map.
        /// </summary>
        private void bgwWriteConfig_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            switch (base.DevVersion.Major)
            {
                case 10:
                    threadWriteConfigure_V10();
                    break;
                default:
                    threadWriteConfigure();
                    break;
            }
            
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            // Cancellation is checked only after the whole write sequence has finished, so a
            // cancel request cannot interrupt the writes.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }
        private void bgw_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // The value 99 is reported just before writeReset, so the progress form's title
            // changes to the reset-device text while the reset and its waits run.
            if (e.ProgressPercentage == 99)
                frmProgressBar.Text = _res.GetString("FCR12_FormConfigure_PROGRESSBAR_RESETDEVICE");

            SetProgressBarDownloadFlash(e.ProgressPercentage);
        }
        private void bgwWriteConfig_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A cancelled or failed run skips the object refresh and the storage save but still
            // reaches the progress form close at the end.
            if (e.Cancelled)
            {
                
            }
            else
            {
                if (e.Error != null)
                {
                    
                }
                else
                {
                    switch(base.DevVersion.Major)
                    {
                        case 10:
                            refreshObject_V10();
                            break;
                        default:
                            refreshObject();
                            break ;
                    }
                    
                    // Builds the storage settings from the form's storage controls and passes them
                    // to SaveStorageConfig, keyed by the base class's version and GUID.
                    ClassDeviceStorageParam ret = new ClassDeviceStorageParam();
                    ret.DevVersion = base.DevVersion;
                    ret.GUID = base.Guid;
                    ret.TypeStorage = (TYPE_STORAGE)comboBoxStorage.SelectedIndex;
                    // For NONE both intervals are zero. For SQL the upload interval comes from the
                    // picker and each checked list item sets one bit. Any other index leaves both
                    // intervals at their defaults and SQLvalues unset.
                    switch (comboBoxStorage.SelectedIndex)
                    {
                        case (int)TYPE_STORAGE.NONE:
                            ret.UploadInterval = TimeSpan.FromSeconds(0);
                            ret.SaveFlashInterval = TimeSpan.FromSeconds(0);
                            break;
                        case (int)TYPE_STORAGE.SQL:
                            ret.UploadInterval = TimeSpan.FromSeconds(uc_TimeIntervalPickerUpload.GetIntervalSec());
                            ret.SaveFlashInterval = TimeSpan.FromSeconds(0);
                            BitArray b = null;
                            switch(base.DevVersion.Major)
                            {
                                case 10 :
                                    // The bit array length is the count of the version's SQL value
                                    // list. Set throws if checkedListBoxSQLValues holds more items
                                    // than that count.
                                    b = new BitArray(GCRvalues.SqlValueList_V10().Count);
                                    break;
                                default:
                                    b = new BitArray(GCRvalues.SqlValueList().Count);
                                    break ;
                            }
                            // Bit i mirrors list item i, so the list must be in the same order as
                            // the value list. Bits past the item count stay false.
                            for (int i = 0; i < checkedListBoxSQLValues.Items.Count; i++)
                            {
                                b.Set(i, checkedListBoxSQLValues.GetItemChecked(i));
                            }
                            ret.SQLvalues = new byte[0];
                            ret.SQLvalues = Utilities.ConvertBitArrToByteArr(b);
                            break;
                    }

                    SaveStorageConfig(ret);
                }
                
            }


            // Runs on every outcome, and passing true makes the helper close the progress form.
            CloseProgressBarDownloadFlash(true);
        }


        /// <summary>
        /// Writes the device configuration for versions other than 10, one float per address. The
        /// addresses are spaced 2 apart, one float per two 16-bit registers. Progress rises from 10
        /// to 96 at fixed points, and the sequence ends with the reset. _device must be a
        /// GCRdevice_V.
        /// </summary>
        private void threadWriteConfigure()
        {
            // The first write triggers progress 10, so the whole scalar block before the alarms
            // shows progress 10.
            writeFloatValues(((GCRdevice_V)_device).REG_EFFECT1, 200);
            bgw.ReportProgress(10);

            writeFloatValues(((GCRdevice_V)_device).REG_EFFECT2, 202);

            writeFloatValues(((GCRdevice_V)_device).REG_CURRENT_CONVERSION, 204);

            writeFloatValues(((GCRdevice_V)_device).REG_VOLTAGE_CONVERSION, 206);

            writeFloatValues(((GCRdevice_V)_device).REG_SWITCH_OFF_LATENCY, 210);

            writeFloatValues(((GCRdevice_V)_device).REG_CONNECTION_CONFIG, 308);

            writeFloatValues(((GCRdevice_V)_device).REG_AVG_IND_EFFECT, 346);

            writeFloatValues(((GCRdevice_V)_device).REG_COSFI_PERIOD, 364);

            writeFloatValues(((GCRdevice_V)_device).REG_COSFI_SWITCHING, 360);

            writeFloatValues(((GCRdevice_V)_device).REG_SAVE_MAXIMA, 366);
            bgw.ReportProgress(50);
            //ALARM
            writeFloatValues(((GCRdevice_V)_device).REG_ALARM_UNDERVOLTAGE, 330);
            
            
            bgw.ReportProgress(52);
            writeFloatValues(((GCRdevice_V)_device).REG_ALARM_OVERVOLTAGE, 332);
            
            
            bgw.ReportProgress(54);
            writeFloatValues(((GCRdevice_V)_device).REG_ALARM_UNDERCURRENT, 334);
            
            
            bgw.ReportProgress(56);
            writeFloatValues(((GCRdevice_V)_device).REG_ALARM_OVERCURRENT, 336);
            
            
            bgw.ReportProgress(58);
            writeFloatValues(((GCRdevice_V)_device).REG_ALARM_EFFECT, 338);
            
            
            bgw.ReportProgress(60);
            writeFloatValues(((GCRdevice_V)_device).REG_ALARM_HARMONIC, 340);
            
            
            bgw.ReportProgress(62);
            writeFloatValues(((GCRdevice_V)_device).REG_ALARM_TEMPERATURE, 342);
            
            
            bgw.ReportProgress(64);
            writeFloatValues(((GCRdevice_V)_device).REG_ALARM_SWITCH_COUNT, 344);

            writeFloatValues(((GCRdevice_V)_device).REG_DISTORSION_LIMIT, 328);

            writeFloatValues(((GCRdevice_V)_device).REG_MAX_TEMP_ALARM, 356);

            writeFloatValues(((GCRdevice_V)_device).REG_THDU_LIMIT, 358);

            bgw.ReportProgress(65);
            //FAN
            writeFloatValues(((GCRdevice_V)_device).REG_FAN_TEMP, 362);

            writeFloatValues(((GCRdevice_V)_device).REG_SAVE_MAXIMA, 366);

            //Harmonic

            bgw.ReportProgress(66);
            writeFloatValues(((GCRdevice_V)_device).REG_HARM_COMPONENT_3TH, 310);
            
            
            bgw.ReportProgress(70);
            writeFloatValues(((GCRdevice_V)_device).REG_HARM_COMPONENT_5TH, 312);
            
            
            bgw.ReportProgress(72);
            writeFloatValues(((GCRdevice_V)_device).REG_HARM_COMPONENT_7TH, 314);
            
            
            bgw.ReportProgress(74);
            writeFloatValues(((GCRdevice_V)_device).REG_HARM_COMPONENT_9TH, 316);
            
            
            bgw.ReportProgress(76);
            writeFloatValues(((GCRdevice_V)_device).REG_HARM_COMPONENT_11TH, 318);
            
           
            bgw.ReportProgress(78);
            writeFloatValues(((GCRdevice_V)_device).REG_HARM_COMPONENT_13TH, 320);
            
            
            bgw.ReportProgress(80);
            writeFloatValues(((GCRdevice_V)_device).REG_HARM_COMPONENT_15TH, 322);
            
            
            bgw.ReportProgress(82);
            writeFloatValues(((GCRdevice_V)_device).REG_HARM_COMPONENT_17TH, 324);
            
            
            bgw.ReportProgress(84);
            writeFloatValues(((GCRdevice_V)_device).REG_HARM_COMPONENT_19TH, 326);

            bgw.ReportProgress(86);


            // Each stage block holds NUM_STAGES floats at a 2-register stride, starting at 212,
            // 236, 260 and 284. The starts are 24 apart, so up to 12 stages fit before one block
            // reaches the next. For example, stage 3 power goes to 212 + 3*2 = 218.
            ushort j = 212;

            for(int i = 0; i < _device.NUM_STAGES; i ++)
            {
                writeFloatValues(((GCRdevice_V)_device).REG_STAGE_POWER[i], j);
                j += 2;
            }

            bgw.ReportProgress(88);
            j = 236;

            for (int i = 0; i < _device.NUM_STAGES; i++)
            {
                writeFloatValues(((GCRdevice_V)_device).REG_STAGE_DISCHARGE[i], j);
                j += 2;
            }

            bgw.ReportProgress(90);
            j = 260;
            for (int i = 0; i < _device.NUM_STAGES; i++)
            {
                writeFloatValues(((GCRdevice_V)_device).REG_STAGE_OFF_DELAY[i], j);
                j += 2;
            }

            bgw.ReportProgress(92);
            j = 284;
            for (int i = 0; i < _device.NUM_STAGES; i++)
            {
                writeFloatValues(((GCRdevice_V)_device).REG_STAGE_OFF_COUNT[i], j);
                j += 2;
            }
            bgw.ReportProgress(94);
            // Stage states are 16-bit values, so the address advances by 1 per stage: stage 0 at
            // 368, stage 1 at 369.
            j = 368;
            for (int i = 0; i < _device.NUM_STAGES; i++)
            {
                writeShortValues(((GCRdevice_V)_device).REG_STAGE_STATE[i], j);
                j++;
            }

            bgw.ReportProgress(96);

            // Reporting 99 before writeReset lets bgw_ProgressChanged change the title first. The
            // following 1 second sleep comes on top of writeReset's own 3 seconds.
            bgw.ReportProgress(99);
            writeReset();
            Thread.Sleep(1000);
        }

        /// <summary>
        /// Writes the version 10 configuration. Each float property is converted to an int, some
        /// after scaling, and sent as a 32-bit register pair through writeInt32Values. Progress is
        /// reported in steps from 1 to 80, then 99 before the reset. _device must be a
        /// GCRdevice_V10, normally filled by refreshObject_V10.
        /// </summary>
        private void threadWriteConfigure_V10()
        {
            //1o step
            bgw.ReportProgress(1);
            // Convert.ToInt32 rounds to the nearest integer, with ties going to the even value.
            // For example, a REG_COS1 of 0.95 is sent as 95, and a REG_COS1 of -0.95 is sent as
            // -95.
            writeInt32Values(Convert.ToInt32( ((GCRdevice_V10)_device).REG_COS1 * 100), 300);
            writeInt32Values(Convert.ToInt32( ((GCRdevice_V10)_device).REG_COS2 *100), 302);                 
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_I_TR), 304);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_U_TR), 306);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_SHTD), 310);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_COCO), 432);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG__COS), 436);
            // The scaling factors differ per register: RCPO, IL, IH and THDU are multiplied by 10,
            // COS1, COS2 and _CO by 100, and the rest are sent unscaled. A factor can only be
            // changed if the device expects it.
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_RCPO * 10), 434);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_TACO), 438);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_C_ST), 440);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_E_IC), 442);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_CASC), 518);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_C12), 520);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_ULAL), 444);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_UL), 446);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_T_UL), 448);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_O_UL), 450);
            bgw.ReportProgress(20);

            //2o step
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_UHAL), 452);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_UH), 454);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_T_UH), 456);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_O_UH), 458);
            bgw.ReportProgress(25);              

            //3o step
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_ILAL), 460);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_IL * 10), 462);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_T_IL), 464);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_O_IL), 466);
            bgw.ReportProgress(30);

            //4o step
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_IHAL), 468);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_IH * 10), 470);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_T_IH), 472);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_O_IH), 474);
            bgw.ReportProgress(35);

            //5o step
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_COAL), 476);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG__CO *100), 478);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_T_CO), 480);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_O_CO), 482);
            bgw.ReportProgress(40);

            //6o step
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_HUAL), 484);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_THDU * 10), 486);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_T_HU), 488);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_O_HU), 490);
            bgw.ReportProgress(45);

            //7o step
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_HIAL), 492);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_THDI), 494);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_T_HI), 496);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_O_HI), 498);
            bgw.ReportProgress(50);

            //8o step
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_OTAL), 500);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_TEPA), 502);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_T_TE), 504);
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_O_TE), 506);
            bgw.ReportProgress(55);

            //9o step
            //RSAL
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_RSAL), 508);
            //TEPV
            writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_TEPV), 510);

            //10o step

            ushort j = 312;
            // The stage blocks start at 312, 336, 360, 384 and 408 with a stride of 2, so 24
            // registers per block hold up to 12 stages. For example, stage 2 power goes to 312 +
            // 2*2 = 316, and it was already multiplied by 10 in refreshObject_V10.
            for (int i = 0; i < _device.NUM_STAGES; i++)
            {
                writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_ST_P[i] ), j);
                j += 2;
            }
            bgw.ReportProgress(60);

            //11o step
            j = 336;

            for (int i = 0; i < _device.NUM_STAGES; i++)
            {
                writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_DITI[i]), j);
                j += 2;
            }
            bgw.ReportProgress(65);

            //12o step
            j = 360;
            for (int i = 0; i < _device.NUM_STAGES; i++)
            {
                writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_DIPA[i]), j);
                j += 2;
            }
            bgw.ReportProgress(70);


            //13o step
            j = 384;
            for (int i = 0; i < _device.NUM_STAGES; i++)
            {
                writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_RSST[i]), j);
                j += 2;
            }
            bgw.ReportProgress(75);


            //14o step
            j = 408;
            // REG_FIST holds each stage's status value, which is written as a 32-bit integer like
            // every other value in this sequence.
            for (int i = 0; i < _device.NUM_STAGES; i++)
            {
                writeInt32Values(Convert.ToInt32(((GCRdevice_V10)_device).REG_FIST[i]), j);
                j += 2;
            }

            bgw.ReportProgress(80);

            bgw.ReportProgress(99);
            // Waits 2 seconds after writeReset's own 3 seconds before the worker finishes.
            writeReset();
            Thread.Sleep(2000);
        }

        /// <summary>
        /// Sends a 32-bit integer with function code 66. Unlike writeFloatValues it does not sleep
        /// first, so the V10 writes go out back to back.
        /// </summary>
        private void writeInt32Values(int value, ushort startAddress)
        {

            byte[] val = new byte[4];
            try
            {
                val = BitConverter.GetBytes(value);
                // Reversal gives the most significant byte first on a little-endian host. For
                // example, 95 becomes 00 00 00 5F.
                Array.Reverse(val);
            }
            catch
            {
                val = new byte[4];
            }

            byte[] buffer = _srv.RemoteWriteExecuteCommands(_guid, 66, startAddress, val, true, true);

        }

        #region HELPERS
        delegate void SetProgressBarDownloadFlashCallback(int percent);
        /// <summary>
        /// Sets the progress bar value, re-invoking itself through the form's Invoke when the
        /// caller is not on the progress form's UI thread. The disposed check makes updates after
        /// the form is closed do nothing.
        /// </summary>
        private void SetProgressBarDownloadFlash(int percent)
        {
            if (this.frmProgressBar.InvokeRequired)
            {
                SetProgressBarDownloadFlashCallback d = new SetProgressBarDownloadFlashCallback(SetProgressBarDownloadFlash);
                // Invoke blocks the calling thread until the UI thread has run the callback.
                this.Invoke(d, new object[] { percent });
                return;
            }

            if (this.frmProgressBar.IsDisposed)
            {
                return;
            }

            this.frmProgressBar.ProgressValue = percent;
        }

        delegate void CloseProgressBarDownloadFlashCallback(bool status);
        /// <summary>
        /// Closes the progress form on the UI thread when status is true. A form that is already
        /// disposed is left alone, and false does nothing.
        /// </summary>
        private void CloseProgressBarDownloadFlash(bool status)
        {
            if (this.frmProgressBar.InvokeRequired)
            {
                CloseProgressBarDownloadFlashCallback d = new CloseProgressBarDownloadFlashCallback(CloseProgressBarDownloadFlash);
                this.Invoke(d, new object[] { status });
                return;
            }

            if (this.frmProgressBar.IsDisposed)
            {
                return;
            }

            if (status)
                this.frmProgressBar.Close();
        }

        #endregion
        #endregion
        #region MODULO USER

        #region IHM EVENTS

        /// <summary>
        /// Enables the SQL value list and the interval panel only for SQL and resets the upload
        /// interval: 0 for NONE, 300 seconds for SQL. These are the values the completion handler
        /// later saves.
        /// </summary>
        private void comboBoxStorage_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch(((ComboBox)sender).SelectedIndex)
            {
                case (int)TYPE_STORAGE.NONE:
                    checkedListBoxSQLValues.Enabled = false;
                    panelStorageIntervalUpload.Enabled = false;
                    uc_TimeIntervalPickerUpload.SetIntervalSec(0);
                    break;
                case (int)TYPE_STORAGE.SQL:
                    checkedListBoxSQLValues.Enabled = true;
                    panelStorageIntervalUpload.Enabled = true;
                    uc_TimeIntervalPickerUpload.SetIntervalSec(300);
                    break;
            }
        }

        /// <summary>
        /// Sets num_REG_CODE to 0, which the next refreshObject_V10 copies into REG_CODE.
        /// </summary>
        private void linkLabelDisableCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.num_REG_CODE .Value = 0;
        }

        #endregion


        #endregion

        #region MODULO MICRO

        /// <summary>
        /// Disables the write, export and import toolbar buttons, hides the code label, the code
        /// field and its link, and disables the five configuration tab pages through EnableTabPage.
        /// </summary>
        private void LockV10()
        {
             toolStripButton_WRITECONFIG.Enabled = false;
                toolStripButton_EXPORTCONFIG.Enabled = false;
                toolStripButton_IMPORTCONFIG.Enabled = false;

                label51_REG_CODE.Visible = false;
                this.num_REG_CODE.Visible = false;
                this.linkLabelDisableCode.Visible = false;

                EnableTabPage (this.tabPage_main , false);
                EnableTabPage (this.tabPage_alarm_V10 , false);
                EnableTabPage (this.tabPage_stage , false);
                EnableTabPage (this.tabPage_harm , false);
                EnableTabPage (this.tabPage_log , false);
            
        }
        #endregion
    }
}
