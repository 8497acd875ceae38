/*
 * Moves a device configuration between the form's controls, an in-memory device object and the
 * device itself, for device major versions 5 to 8. refreshObject_V6 and refreshObject_V8 copy
 * control values into the version-specific device object, converting sign selectors, checkboxes
 * and per-stage rows, and they switch alarm table rows on or off through EnableAlarmGUI. Writing
 * runs on a BackgroundWorker: DoWork picks a per-version write routine, which sends each register
 * through the write helpers as bytes with the most significant first, reports progress, and ends
 * with a reset command. When the worker finishes without an exception, the device object is
 * refreshed from the controls and saved, and the progress bar is closed in every case.
 */
using System;
using System.ComponentModel;
using PMS;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using PMS.FCR_Enum;

namespace FCR{
    public partial class FormConfigure : ClassDeviceConfig
    {
        /// <summary>
        /// Copies the V6 settings from the form controls into _device, which must hold an
        /// FCRdevice_V6 or the first cast throws InvalidCastException. Nothing is sent to the
        /// device here; the write routines read these properties later. Selector index 0 keeps
        /// num_REG_COS1 and num_REG_COS2 positive and any other index negates them, so 0.95 with
        /// the second choice is stored as -0.95. comboBox_REG_COCO.SelectedItem is unboxed straight
        /// to float, so its items must be boxed floats and something must be selected, or the cast
        /// throws.
        /// </summary>
        private void refreshObject_V6()
        {
            //indutiva
            if (comboBox_INDCAP_REG_COS1.SelectedIndex == 0)
                ((FCRdevice_V6)_device).REG_COS1 = (float)num_REG_COS1.Value;
            else
                ((FCRdevice_V6)_device).REG_COS1 = (float)num_REG_COS1.Value * -1;

            //capacitiva
            if (comboBox_INDCAP_REG_COS2.SelectedIndex == 0)
                ((FCRdevice_V6)_device).REG_COS2 = (float)num_REG_COS2.Value;
            else
                ((FCRdevice_V6)_device).REG_COS2 = (float)num_REG_COS2.Value * -1;

            ((FCRdevice_V6)_device).REG_I_TR = (float)num_REG_I_TR.Value;
            ((FCRdevice_V6)_device).REG_U_TR = (float)num_REG_U_TR.Value;
            ((FCRdevice_V6)_device).REG_SHTD = (float)num_REG_SHTD.Value;
            ((FCRdevice_V6)_device).REG_COCO = (float)comboBox_REG_COCO.SelectedItem;

            // Index 2 stores AUTO, 1 stores OFF and 0 stores ON; any other index, such as -1 with
            // nothing selected, matches no case and leaves REG__COS at its previous value.
            switch (comboBox_REG__COS.SelectedIndex)
            {
                case 2:
                    ((FCRdevice_V6)_device).REG__COS = AUTO;
                    break;
                case 1:
                    ((FCRdevice_V6)_device).REG__COS = OFF;
                    break;
                case 0:
                    ((FCRdevice_V6)_device).REG__COS = ON;
                    break;
            }

            ((FCRdevice_V6)_device).REG_RCPO = (float)num_REG_RCPO.Value;
            ((FCRdevice_V6)_device).REG_TACO = (float)num_REG_TACO.Value;

            // Checkboxes map to the ON and OFF constants rather than to a bool, the same form that
            // checkEnableAlarm tests, where only OFF counts as disabled.
            if (check_REG_C_ST.Checked)
                ((FCRdevice_V6)_device).REG_C_ST = ON;
            else
                ((FCRdevice_V6)_device).REG_C_ST = OFF;

            // A few lines below, REG_FREQ becomes 60 only when frequency index 1 is chosen; any
            // other index, including -1 with nothing selected, stores 50.
            if (check_REG_E_IC.Checked)
                ((FCRdevice_V6)_device).REG_E_IC = ON;
            else
                ((FCRdevice_V6)_device).REG_E_IC = OFF;

            ((FCRdevice_V6)_device).REG_CASC = (float)num_REG_CASC.Value;
            ((FCRdevice_V6)_device).REG_CODE = (int)num_REG_CODE.Value;
            ((FCRdevice_V6)_device).REG_M_CU = (float)numericUpDownMinCurrent.Value;
            ((FCRdevice_V6)_device).REG_FREQ = comboBoxFrequency.SelectedIndex == 1 ? 60 : 50; //1 corrisponde a 60hz
            
            // Each alarm block below follows the same order: the enable flag, its two numeric
            // values, the second flag, then EnableAlarmGUI. That call enables or disables the
            // alarm's row in the table to match the same enable checkbox.
            if(check_REG_ULAL.Checked)
                ((FCRdevice_V6)_device).REG_ULAL = ON;
            else
                ((FCRdevice_V6)_device).REG_ULAL = OFF;

            ((FCRdevice_V6)_device).REG_UL = (float)num_REG_UL.Value;
            ((FCRdevice_V6)_device).REG_T_UL = (float)num_REG_T_UL.Value;

            if (check_REG_O_UL.Checked)
                ((FCRdevice_V6)_device).REG_O_UL = ON;
            else
                ((FCRdevice_V6)_device).REG_O_UL = OFF;

            // Passing check_REG_ULAL.Checked ties row 2 of the alarm table to the checkbox that
            // just set REG_ULAL, so the row and the stored flag always agree after this method.
            EnableAlarmGUI(REG_MODBUS_CONFIG_V6.REG_ULAL, check_REG_ULAL.Checked);

            if (check_REG_UHAL.Checked)
                ((FCRdevice_V6)_device).REG_UHAL = ON;
            else
                ((FCRdevice_V6)_device).REG_UHAL = OFF;

            ((FCRdevice_V6)_device).REG_UH = (float)num_REG_UH.Value;
            ((FCRdevice_V6)_device).REG_T_UH = (float)num_REG_T_UH.Value;

            if (check_REG_O_UH.Checked)
                ((FCRdevice_V6)_device).REG_O_UH = ON;
            else
                ((FCRdevice_V6)_device).REG_O_UH = OFF;

            EnableAlarmGUI(REG_MODBUS_CONFIG_V6.REG_UHAL, check_REG_UHAL.Checked);

            if (check_REG_ILAL.Checked)
                ((FCRdevice_V6)_device).REG_ILAL = ON;
            else
                ((FCRdevice_V6)_device).REG_ILAL = OFF;

            ((FCRdevice_V6)_device).REG_IL = (float)num_REG_IL.Value;
            ((FCRdevice_V6)_device).REG_T_IL = (float)num_REG_T_IL.Value;

            if (check_REG_O_IL.Checked)
                ((FCRdevice_V6)_device).REG_O_IL = ON;
            else
                ((FCRdevice_V6)_device).REG_O_IL = OFF;

            EnableAlarmGUI(REG_MODBUS_CONFIG_V6.REG_ILAL, check_REG_ILAL.Checked);

            if (check_REG_IHAL.Checked)
                ((FCRdevice_V6)_device).REG_IHAL = ON;
            else
                ((FCRdevice_V6)_device).REG_IHAL = OFF;

            ((FCRdevice_V6)_device).REG_IH = (float)num_REG_IH.Value;
            ((FCRdevice_V6)_device).REG_T_IH = (float)num_REG_T_IH.Value;

            if (check_REG_O_IH.Checked)
                ((FCRdevice_V6)_device).REG_O_IH = ON;
            else
                ((FCRdevice_V6)_device).REG_O_IH = OFF;

            EnableAlarmGUI(REG_MODBUS_CONFIG_V6.REG_IHAL, check_REG_IHAL.Checked);

            if (check_REG_COAL.Checked)
                ((FCRdevice_V6)_device).REG_COAL = ON;
            else
                ((FCRdevice_V6)_device).REG_COAL = OFF;

            ((FCRdevice_V6)_device).REG__CO = (float)num_REG__CO.Value;
            ((FCRdevice_V6)_device).REG_T_CO = (float)num_REG_T_CO.Value;

            if (check_REG_O_CO.Checked)
                ((FCRdevice_V6)_device).REG_O_CO = ON;
            else
                ((FCRdevice_V6)_device).REG_O_CO = OFF;

            EnableAlarmGUI(REG_MODBUS_CONFIG_V6.REG_COAL, check_REG_COAL.Checked);

            if (check_REG_HUAL.Checked)
                ((FCRdevice_V6)_device).REG_HUAL = ON;
            else
                ((FCRdevice_V6)_device).REG_HUAL = OFF;

            ((FCRdevice_V6)_device).REG_THDU = (float)num_REG_THDU.Value;
            ((FCRdevice_V6)_device).REG_T_HU = (float)num_REG_T_HU.Value;

            if (check_REG_O_HU.Checked)
                ((FCRdevice_V6)_device).REG_O_HU = ON;
            else
                ((FCRdevice_V6)_device).REG_O_HU = OFF;

            EnableAlarmGUI(REG_MODBUS_CONFIG_V6.REG_HUAL, check_REG_HUAL.Checked);

            if (check_REG_HIAL.Checked)
                ((FCRdevice_V6)_device).REG_HIAL = ON;
            else
                ((FCRdevice_V6)_device).REG_HIAL = OFF;

            ((FCRdevice_V6)_device).REG_THDI = (float)num_REG_THDI.Value;
            ((FCRdevice_V6)_device).REG_T_HI = (float)num_REG_T_HI.Value;

            if (check_REG_O_HI.Checked)
                ((FCRdevice_V6)_device).REG_O_HI = ON;
            else
                ((FCRdevice_V6)_device).REG_O_HI = OFF;

            EnableAlarmGUI(REG_MODBUS_CONFIG_V6.REG_HIAL, check_REG_HIAL.Checked);

            if (check_REG_OTAL.Checked)
                ((FCRdevice_V6)_device).REG_OTAL = ON;
            else
                ((FCRdevice_V6)_device).REG_OTAL = OFF;

            ((FCRdevice_V6)_device).REG_TEPA = (float)num_REG_TEPA.Value;
            ((FCRdevice_V6)_device).REG_T_TE = (float)num_REG_T_TE.Value;

            if (check_REG_O_TE.Checked)
                ((FCRdevice_V6)_device).REG_O_TE = ON;
            else
                ((FCRdevice_V6)_device).REG_O_TE = OFF;

            EnableAlarmGUI(REG_MODBUS_CONFIG_V6.REG_OTAL, check_REG_OTAL.Checked);

            // REG_RSAL has no EnableAlarmGUI call, and EnableAlarmGUI has no case for it, so no
            // table row is toggled for this flag.
            if (check_REG_RSAL.Checked)
                ((FCRdevice_V6)_device).REG_RSAL = ON;
            else
                ((FCRdevice_V6)_device).REG_RSAL = OFF;

            ((FCRdevice_V6)_device).REG_TEPV = (float)num_REG_TEPV.Value;

            // The loop runs from 0 to NUM_STAGES - 1. Both stages and every REG_ stage array must
            // hold at least that many entries, or an IndexOutOfRangeException ends the copy with
            // the earlier fields already changed. Stage power is multiplied by 10 before it is
            // stored, so 2.5 becomes 25.
            for(int i=0; i < _device.NUM_STAGES; i++)
            {
                ((FCRdevice_V6)_device).REG_FIST[i] = stages[i].GetStage_STATUS();
                ((FCRdevice_V6)_device).REG_ST_P[i] = stages[i].GetStage_POWER() * 10;
                ((FCRdevice_V6)_device).REG_DITI[i] = (float)stages[i].numericUpDown_STAGE_DISCHARGE.Value;
                ((FCRdevice_V6)_device).REG_DIPA[i] = (float)stages[i].numericUpDown_STAGE_OFFDELAY.Value;
                ((FCRdevice_V6)_device).REG_RSST[i] = (float)stages[i].numericUpDown_STAGE_OFFCOUNT.Value;
            }
        }

        /// <summary>
        /// V8 counterpart of refreshObject_V6 with the same mapping rules, requiring _device to be
        /// an FCRdevice_V8. It sets only REG_COS1, with no second sign-selected value, skips
        /// REG_CASC, and stores REG_CODE as a float instead of an int.
        /// </summary>
        private void refreshObject_V8()
        {
            // Index 0 keeps the entered value and any other index negates it, as in the V6 method.
            if (comboBox_INDCAP_REG_COS1.SelectedIndex == 0)
                ((FCRdevice_V8)_device).REG_COS1 = (float)num_REG_COS1.Value;
            else
                ((FCRdevice_V8)_device).REG_COS1 = (float)num_REG_COS1.Value * -1;

            ((FCRdevice_V8)_device).REG_I_TR = (float)num_REG_I_TR.Value;
            ((FCRdevice_V8)_device).REG_U_TR = (float)num_REG_U_TR.Value;
            ((FCRdevice_V8)_device).REG_SHTD = (float)num_REG_SHTD.Value;
            ((FCRdevice_V8)_device).REG_COCO = (float)comboBox_REG_COCO.SelectedItem;

            // Same mapping as V6: 2 gives AUTO, 1 gives OFF, 0 gives ON, and any other index
            // leaves the value unchanged.
            switch (comboBox_REG__COS.SelectedIndex)
            {
                case 2:
                    ((FCRdevice_V8)_device).REG__COS = AUTO;
                    break;
                case 1:
                    ((FCRdevice_V8)_device).REG__COS = OFF;
                    break;
                case 0:
                    ((FCRdevice_V8)_device).REG__COS = ON;
                    break;
            }

            ((FCRdevice_V8)_device).REG_RCPO = (float)num_REG_RCPO.Value;
            ((FCRdevice_V8)_device).REG_TACO = (float)num_REG_TACO.Value;

            // The same ON/OFF mapping is used for every checkbox in this method.
            if (check_REG_C_ST.Checked)
                ((FCRdevice_V8)_device).REG_C_ST = ON;
            else
                ((FCRdevice_V8)_device).REG_C_ST = OFF;

            if (check_REG_E_IC.Checked)
                ((FCRdevice_V8)_device).REG_E_IC = ON;
            else
                ((FCRdevice_V8)_device).REG_E_IC = OFF;

            ((FCRdevice_V8)_device).REG_CODE = (float)num_REG_CODE.Value;
            ((FCRdevice_V8)_device).REG_M_CU = (float)numericUpDownMinCurrent.Value;
            ((FCRdevice_V8)_device).REG_FREQ = comboBoxFrequency.SelectedIndex == 1? 60 : 50; //1 corrisponde a 60hz

            if (check_REG_ULAL.Checked)
                ((FCRdevice_V8)_device).REG_ULAL = ON;
            else
                ((FCRdevice_V8)_device).REG_ULAL = OFF;

            ((FCRdevice_V8)_device).REG_UL = (float)num_REG_UL.Value;
            ((FCRdevice_V8)_device).REG_T_UL = (float)num_REG_T_UL.Value;

            if (check_REG_O_UL.Checked)
                ((FCRdevice_V8)_device).REG_O_UL = ON;
            else
                ((FCRdevice_V8)_device).REG_O_UL = OFF;

            // The V8 overload of EnableAlarmGUI is called here; it uses the same row numbers and
            // the same table as the V6 overload.
            EnableAlarmGUI(REG_MODBUS_CONFIG_V8.REG_ULAL, check_REG_ULAL.Checked);

            if (check_REG_UHAL.Checked)
                ((FCRdevice_V8)_device).REG_UHAL = ON;
            else
                ((FCRdevice_V8)_device).REG_UHAL = OFF;

            ((FCRdevice_V8)_device).REG_UH = (float)num_REG_UH.Value;
            ((FCRdevice_V8)_device).REG_T_UH = (float)num_REG_T_UH.Value;

            if (check_REG_O_UH.Checked)
                ((FCRdevice_V8)_device).REG_O_UH = ON;
            else
                ((FCRdevice_V8)_device).REG_O_UH = OFF;

            EnableAlarmGUI(REG_MODBUS_CONFIG_V8.REG_UHAL, check_REG_UHAL.Checked);

            if (check_REG_ILAL.Checked)
                ((FCRdevice_V8)_device).REG_ILAL = ON;
            else
                ((FCRdevice_V8)_device).REG_ILAL = OFF;

            ((FCRdevice_V8)_device).REG_IL = (float)num_REG_IL.Value;
            ((FCRdevice_V8)_device).REG_T_IL = (float)num_REG_T_IL.Value;

            if (check_REG_O_IL.Checked)
                ((FCRdevice_V8)_device).REG_O_IL = ON;
            else
                ((FCRdevice_V8)_device).REG_O_IL = OFF;

            EnableAlarmGUI(REG_MODBUS_CONFIG_V8.REG_ILAL, check_REG_ILAL.Checked);

            if (check_REG_IHAL.Checked)
                ((FCRdevice_V8)_device).REG_IHAL = ON;
            else
                ((FCRdevice_V8)_device).REG_IHAL = OFF;

            ((FCRdevice_V8)_device).REG_IH = (float)num_REG_IH.Value;
            ((FCRdevice_V8)_device).REG_T_IH = (float)num_REG_T_IH.Value;

            if (check_REG_O_IH.Checked)
                ((FCRdevice_V8)_device).REG_O_IH = ON;
            else
                ((FCRdevice_V8)_device).REG_O_IH = OFF;

            EnableAlarmGUI(REG_MODBUS_CONFIG_V8.REG_IHAL, check_REG_IHAL.Checked);

            if (check_REG_COAL.Checked)
                ((FCRdevice_V8)_device).REG_COAL = ON;
            else
                ((FCRdevice_V8)_device).REG_COAL = OFF;

            ((FCRdevice_V8)_device).REG__CO = (float)num_REG__CO.Value;
            ((FCRdevice_V8)_device).REG_T_CO = (float)num_REG_T_CO.Value;

            if (check_REG_O_CO.Checked)
                ((FCRdevice_V8)_device).REG_O_CO = ON;
            else
                ((FCRdevice_V8)_device).REG_O_CO = OFF;

            EnableAlarmGUI(REG_MODBUS_CONFIG_V8.REG_COAL, check_REG_COAL.Checked);

            if (check_REG_HUAL.Checked)
                ((FCRdevice_V8)_device).REG_HUAL = ON;
            else
                ((FCRdevice_V8)_device).REG_HUAL = OFF;

            ((FCRdevice_V8)_device).REG_THDU = (float)num_REG_THDU.Value;
            ((FCRdevice_V8)_device).REG_T_HU = (float)num_REG_T_HU.Value;

            if (check_REG_O_HU.Checked)
                ((FCRdevice_V8)_device).REG_O_HU = ON;
            else
                ((FCRdevice_V8)_device).REG_O_HU = OFF;

            EnableAlarmGUI(REG_MODBUS_CONFIG_V8.REG_HUAL, check_REG_HUAL.Checked);

            if (check_REG_HIAL.Checked)
                ((FCRdevice_V8)_device).REG_HIAL = ON;
            else
                ((FCRdevice_V8)_device).REG_HIAL = OFF;

            ((FCRdevice_V8)_device).REG_THDI = (float)num_REG_THDI.Value;
            ((FCRdevice_V8)_device).REG_T_HI = (float)num_REG_T_HI.Value;

            if (check_REG_O_HI.Checked)
                ((FCRdevice_V8)_device).REG_O_HI = ON;
            else
                ((FCRdevice_V8)_device).REG_O_HI = OFF;

            EnableAlarmGUI(REG_MODBUS_CONFIG_V8.REG_HIAL, check_REG_HIAL.Checked);

            if (check_REG_OTAL.Checked)
                ((FCRdevice_V8)_device).REG_OTAL = ON;
            else
                ((FCRdevice_V8)_device).REG_OTAL = OFF;

            ((FCRdevice_V8)_device).REG_TEPA = (float)num_REG_TEPA.Value;
            ((FCRdevice_V8)_device).REG_T_TE = (float)num_REG_T_TE.Value;

            if (check_REG_O_TE.Checked)
                ((FCRdevice_V8)_device).REG_O_TE = ON;
            else
                ((FCRdevice_V8)_device).REG_O_TE = OFF;

            EnableAlarmGUI(REG_MODBUS_CONFIG_V8.REG_OTAL, check_REG_OTAL.Checked);

            if (check_REG_RSAL.Checked)
                ((FCRdevice_V8)_device).REG_RSAL = ON;
            else
                ((FCRdevice_V8)_device).REG_RSAL = OFF;

            ((FCRdevice_V8)_device).REG_TEPV = (float)num_REG_TEPV.Value;

            // Same per-stage copy as in V6, including the factor of 10 on stage power and the same
            // array size rules.
            for (int i = 0; i < _device.NUM_STAGES; i++)
            {
                ((FCRdevice_V8)_device).REG_FIST[i] = stages[i].GetStage_STATUS();
                ((FCRdevice_V8)_device).REG_ST_P[i] = stages[i].GetStage_POWER() * 10;
                ((FCRdevice_V8)_device).REG_DITI[i] = (float)stages[i].numericUpDown_STAGE_DISCHARGE.Value;
                ((FCRdevice_V8)_device).REG_DIPA[i] = (float)stages[i].numericUpDown_STAGE_OFFDELAY.Value;
                ((FCRdevice_V8)_device).REG_RSST[i] = (float)stages[i].numericUpDown_STAGE_OFFCOUNT.Value;
            }
        }
        #region FUNCTION

        /// <summary>
        /// Returns true when _device reports a connection, and updates the status label in both
        /// cases. On a lost connection it also disables the write, export and import buttons and
        /// shows a modal warning. A caller on the UI thread therefore waits until the user closes
        /// the message before it gets false.
        /// </summary>
        private bool testOnline()
        {
            bool retVal = false;

            if (_device.IsConnected)
            {
                this.toolStripStatusLabelConfigure.Text = _res.GetString("PLA33_FormConfigure_CONNECTED");
                retVal = true;
            }
            else
            {
                this.toolStripStatusLabelConfigure.Text = _res.GetString("PLA33_FormConfigure_DISCONNECTED");
                // IsConnected was just found false, so these three assignments switch the buttons
                // off.
                toolStripButton_WRITECONFIG.Enabled = _device.IsConnected;
                toolStripButton_EXPORTCONFIG.Enabled = _device.IsConnected;
                toolStripButton_IMPORTCONFIG.Enabled = _device.IsConnected;
                MessageBox.Show(_res.GetString("PLA33_FormConfigure_ERROR1"), _res.GetString("APP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                retVal = false;
            }

            return retVal;
        }

        /* READ CONFIGURATION */
        private byte[] readConfiguration(ushort startAddress, ushort numReg)
        {
            // Reads numReg registers from startAddress with MODBUS_READ_FCE. Any exception is
            // swallowed and an empty array is returned, so callers must check Length before
            // parsing and treat zero length as a failed read.
            byte[] inputBuffer = new byte[0];

            try
            {
                inputBuffer = _srv.RemoteExecuteCommands(_guid, MODBUS_READ_FCE, startAddress, numReg);
            }
            catch
            {
                return new byte[0];
            }

            return inputBuffer;
        }

        /// <summary>
        /// Reads with function code 3 and then closes the communication for _guid through base.Srv.
        /// Unlike readConfiguration, it returns null rather than an empty array when either call
        /// throws, so callers need a null check instead of a Length check.
        /// </summary>
        private byte[] readConfigurationShort(ushort startAddress, ushort numReg)
        {
            byte[] inputBuffer = new byte[0];

            try
            {                
                inputBuffer = _srv.RemoteExecuteCommands(_guid, (byte)3, startAddress, numReg);
                base.Srv.CloseComm(_guid);
            }
            catch
            {
                return null;
            }

            return inputBuffer;
        }

        /// <summary>
        /// Only the exact OFF value counts as disabled; ON, AUTO or any other float returns true.
        /// The test is exact float equality, so a stored value must be the OFF constant itself to
        /// read as off.
        /// </summary>
        private bool checkEnableAlarm(float f)
        {
            if (f == OFF)
                return false;

            return true;
        }

        /// <summary>
        /// Maps an alarm register to its row in tableLayoutAlarmV6, from ULAL in row 2 to OTAL in
        /// row 9, and sets Enabled on the controls in columns 1 to 3 of that row, leaving column 0
        /// as it is. A value with no case leaves row at 0, so columns 1 to 3 of row 0 are toggled
        /// instead.
        /// </summary>
        private void EnableAlarmGUI(REG_MODBUS_CONFIG_V6 obj, bool enabled)
        {
            int row = 0;
            switch (obj)
            {
                case REG_MODBUS_CONFIG_V6.REG_ULAL:
                    row = 2;
                    break;
                case REG_MODBUS_CONFIG_V6.REG_UHAL:
                    row = 3;
                    break;
                case REG_MODBUS_CONFIG_V6.REG_ILAL:
                    row = 4;
                    break;
                case REG_MODBUS_CONFIG_V6.REG_IHAL:
                    row = 5;
                    break;
                case REG_MODBUS_CONFIG_V6.REG_COAL:
                    row = 6;
                    break;
                case REG_MODBUS_CONFIG_V6.REG_HUAL:
                    row = 7;
                    break;
                case REG_MODBUS_CONFIG_V6.REG_HIAL:
                    row = 8;
                    break;
                case REG_MODBUS_CONFIG_V6.REG_OTAL:
                    row = 9;
                    break;
            }

            // GetControlFromPosition returns null for an empty cell. The resulting
            // NullReferenceException is swallowed here and ends the loop, so the columns after an
            // empty cell keep their previous state.
            try
            {
                for (int i = 1; i < 4; i++)
                {
                    Control c = tableLayoutAlarmV6.GetControlFromPosition(i, row);
                    c.Enabled = enabled;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same row mapping as the V6 overload, but keyed by REG_MODBUS_CONFIG_V8. It also works on
        /// tableLayoutAlarmV6, so V6 and V8 settings drive one shared alarm table.
        /// </summary>
        private void EnableAlarmGUI(REG_MODBUS_CONFIG_V8 obj, bool enabled)
        {
            int row = 0;
            switch (obj)
            {
                case REG_MODBUS_CONFIG_V8.REG_ULAL:
                    row = 2;
                    break;
                case REG_MODBUS_CONFIG_V8.REG_UHAL:
                    row = 3;
                    break;
                case REG_MODBUS_CONFIG_V8.REG_ILAL:
                    row = 4;
                    break;
                case REG_MODBUS_CONFIG_V8.REG_IHAL:
                    row = 5;
                    break;
                case REG_MODBUS_CONFIG_V8.REG_COAL:
                    row = 6;
                    break;
                case REG_MODBUS_CONFIG_V8.REG_HUAL:
                    row = 7;
                    break;
                case REG_MODBUS_CONFIG_V8.REG_HIAL:
                    row = 8;
                    break;
                case REG_MODBUS_CONFIG_V8.REG_OTAL:
                    row = 9;
                    break;
            }

            try
            {
                for (int i = 1; i < 4; i++)
                {
                    Control c = tableLayoutAlarmV6.GetControlFromPosition(i, row);
                    c.Enabled = enabled;
                }
            }
            catch { }
        }

        /// <summary>
        /// Sends one float as four bytes with code 0x42 to startAddress, most significant byte
        /// first. BitConverter gives the host byte order, which is little-endian on common PCs, and
        /// Array.Reverse flips it; for 1.0f the IEEE 754 bytes 00 00 80 3F become 3F 80 00 00. The
        /// reply is discarded. Exceptions from the service call are not caught here, so they
        /// surface in the background worker.
        /// </summary>
        private void writeFloatValues(float value, ushort startAddress)
        {
            byte[] buffer = new byte[4];

            try
            {
                buffer = BitConverter.GetBytes(value);
                Array.Reverse(buffer);
            }
            catch
            {
                // If the conversion throws, four zero bytes are sent in place of the value, and
                // the write is not skipped.
                buffer = new byte[4];
            }

            byte[] returnBuffer = _srv.RemoteWriteExecuteCommands(_guid, 0x42, startAddress, buffer, true, true);
        }

        /// <summary>
        /// Same byte handling as writeFloatValues, but for a 32-bit integer: 1 becomes 00 00 00 01
        /// after the reverse. It uses the same code 0x42, so the device receives four bytes
        /// whichever numeric type they encode.
        /// </summary>
        private void writeInt32Values(Int32 value, ushort startAddress)
        {
            byte[] buffer = new byte[4];

            try
            {
                buffer = BitConverter.GetBytes(value);
                Array.Reverse(buffer);
            }
            catch
            {
                buffer = new byte[4];
            }

            byte[] returnBuffer = _srv.RemoteWriteExecuteCommands(_guid, 0x42, startAddress, buffer, true, true);
        }

        /// <summary>
        /// Writes a 16-bit value as two bytes with code 0x10 instead of 0x42; 300, which is 0x012C,
        /// is sent as 01 2C. If the conversion fails, both bytes are zeroed and the write still
        /// goes out.
        /// </summary>
        private void writeShortValues(short value, ushort startAddress)
        {
            byte[] buffer = new byte[2];
            try
            {
                buffer = BitConverter.GetBytes(value);
                Array.Reverse(buffer);
            }
            catch
            {
                buffer[0] = 0;
                buffer[1] = 0;
            }

            byte[] returnBuffer = _srv.RemoteWriteExecuteCommands(_guid, 0x10, startAddress, buffer, true, true);
        }

        /// <summary>
        /// Sends code 0x44 to address 0 with the two-byte payload FF 00 and ignores the reply. The
        /// V5 write routine calls it last, after every configuration register.
        /// </summary>
        private void writeReset()
        {
            byte[] returnBuffer = _srv.RemoteWriteExecuteCommands(_guid, 0x44, (ushort)0, new byte[] { 0xff, 0x00 }, true, true);
        }


        #endregion

        #region BACKGROUNDWORKER

        /// <summary>
        /// Runs on the worker thread and chooses the write routine from DevVersion.Major; major
        /// versions other than 5 to 8 write nothing. e.Argument must be a boxed int, or the
        /// unboxing throws before any write. Only the V5 path uses it, as the minor version.
        /// </summary>
        private void backgroudWorkerWriteConfig_DoWork(object sender, DoWorkEventArgs e)
        {
            int argument = (int)e.Argument;

            switch (DevVersion.Major)
            {
                case 5:
                    threadWriteConfigure_V5(argument);
                    break;
                case 6:
                    threadWriteConfigure_V6();
                    break;
                case 7:
                    threadWriteConfigure_V7();
                    break;
                case 8:
                    threadWriteConfigure_V8();
                    break;
            }
            
            // Cancellation is checked only after the whole write sequence has run. A cancel
            // request therefore marks the result as cancelled but does not stop writes already
            // sent. sender must be a BackgroundWorker, or worker is null here.
            BackgroundWorker worker = sender as BackgroundWorker;
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Runs on the UI thread for each ReportProgress call. 99 is reserved for the reset step:
        /// the V5 routine reports it just before writeReset, and the progress form's caption
        /// switches to the reset text before the bar moves.
        /// </summary>
        void backgroudWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 99)
                frmProgressBar.Text = _res.GetString("FCR12_FormConfigure_PROGRESSBAR_RESETDEVICE");

            SetProcProgressBar(e.ProgressPercentage);
        }

        /// <summary>
        /// When DoWork ended without an exception, this copies the form values back into _device
        /// with the refresh routine for the major version, then saves through saveStorageConfig.
        /// Major 7 shares refreshObject_V6, so its device object must also be an FCRdevice_V6. Only
        /// e.Error is checked, so a cancelled run still refreshes and saves. The progress bar is
        /// closed in every case.
        /// </summary>
        private void backgroudWorkerWriteConfig_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                switch (DevVersion.Major)
                {
                    case 5:
                        refreshObject_V5(DevVersion.Minor);
                        break;
                    case 6:
                    case 7:
                        refreshObject_V6();
                        break;
                    case 8:
                        refreshObject_V8();
                        break;
                }
                saveStorageConfig();
            }

            CloseProgressBar(true);
        }        

        #endregion

        #region THREAD

        /// <summary>
        /// Writes the V5 registers from the FCRdevice_V5 in _device in a fixed order, one service
        /// call per value, and reports progress through bgw. minor is the device minor version: 10
        /// adds REG_CODE, REG_UN, REG_C_ST, REG_TEPV and REG_TEPA and changes where stage states
        /// are written. An exception from any write stops the remaining writes, including the
        /// reset, and reaches RunWorkerCompleted as e.Error.
        /// </summary>
        private void threadWriteConfigure_V5(int minor)
        {
            //REG_EFFECT1
            writeFloatValues(((FCRdevice_V5)_device).REG_EFFECT1, (ushort)REG_MODBUS_CONFIG_V5.REG_EFFECT1);
            bgw.ReportProgress(10);

            //REG_EFFECT2
            writeFloatValues(((FCRdevice_V5)_device).REG_EFFECT2, (ushort)REG_MODBUS_CONFIG_V5.REG_EFFECT2);

            //REG_CURRENT_CONVERSION
            writeFloatValues(((FCRdevice_V5)_device).REG_CURRENT_CONVERSION, (ushort)REG_MODBUS_CONFIG_V5.REG_CURRENT_CONVERSION);

            //REG_VOLTAGE_CONVERSION
            writeFloatValues(((FCRdevice_V5)_device).REG_VOLTAGE_CONVERSION, (ushort)REG_MODBUS_CONFIG_V5.REG_VOLTAGE_CONVERSION);
            
            //REG_SWITCH_OFF_LATENCY
            writeFloatValues(((FCRdevice_V5)_device).REG_SWITCH_OFF_LATENCY, (ushort)REG_MODBUS_CONFIG_V5.REG_SWITCH_OFF_LATENCY);

            //REG_CONNECTION_CONFIG
            writeFloatValues(((FCRdevice_V5)_device).REG_CONNECTION_CONFIG, (ushort)REG_MODBUS_CONFIG_V5.REG_CONNECTION_CONFIG);
            
            //REG_AVG_IND_EFFECT
            writeFloatValues(((FCRdevice_V5)_device).REG_AVG_IND_EFFECT, (ushort)REG_MODBUS_READDATAONLY_V5.REG_AVG_IND_EFFECT);
            // The value just above is written to an address taken from REG_MODBUS_READDATAONLY_V5,
            // not from the configuration enum used by the other writes.
            bgw.ReportProgress(50);
            
            //REG_RCPO
            writeFloatValues(((FCRdevice_V5)_device).REG_RCPO, (ushort)REG_MODBUS_CONFIG_V5.REG_RCPO);
            
            

            // Only minor 10 writes these three registers. REG_CODE goes through writeInt32Values,
            // so it is sent as an integer, not as a float.
            if (minor == 10)
            {
                //REG_CODE
                writeInt32Values(((FCRdevice_V5)_device).REG_CODE, (ushort)REG_MODBUS_CONFIG_V5.REG_CODE);
                writeFloatValues(((FCRdevice_V5)_device).REG_UN, (ushort)REG_MODBUS_CONFIG_V5.REG_UN);
                writeFloatValues(((FCRdevice_V5)_device).REG_C_ST, (ushort)REG_MODBUS_CONFIG_V5.REG_C_ST);
                // Reports 50 again, so the bar stays at 50 across this block instead of moving
                // forward.
                bgw.ReportProgress(50);
            }

            //REG_ALARM_UNDERVOLTAGE
            writeFloatValues(((FCRdevice_V5)_device).REG_ALARM_UNDERVOLTAGE, (ushort)REG_MODBUS_CONFIG_V5.REG_ALARM_UNDERVOLTAGE);
            bgw.ReportProgress(52);

            //REG_ALARM_OVERVOLTAGE
            writeFloatValues(((FCRdevice_V5)_device).REG_ALARM_OVERVOLTAGE, (ushort)REG_MODBUS_CONFIG_V5.REG_ALARM_OVERVOLTAGE);
            bgw.ReportProgress(54);

            //REG_ALARM_UNDERCURRENT
            writeFloatValues(((FCRdevice_V5)_device).REG_ALARM_UNDERCURRENT, (ushort)REG_MODBUS_CONFIG_V5.REG_ALARM_UNDERCURRENT);
            bgw.ReportProgress(56);

            //REG_ALARM_OVERCURRENT
            writeFloatValues(((FCRdevice_V5)_device).REG_ALARM_OVERCURRENT, (ushort)REG_MODBUS_CONFIG_V5.REG_ALARM_OVERCURRENT);
            bgw.ReportProgress(58);

            //REG_ALARM_EFFECT
            writeFloatValues(((FCRdevice_V5)_device).REG_ALARM_EFFECT, (ushort)REG_MODBUS_CONFIG_V5.REG_ALARM_EFFECT);
            bgw.ReportProgress(60);

            //REG_ALARM_HARMONIC
            writeFloatValues(((FCRdevice_V5)_device).REG_ALARM_HARMONIC, (ushort)REG_MODBUS_CONFIG_V5.REG_ALARM_HARMONIC);
            bgw.ReportProgress(62);

            //REG_ALARM_TEMPERATURE
            writeFloatValues(((FCRdevice_V5)_device).REG_ALARM_TEMPERATURE, (ushort)REG_MODBUS_CONFIG_V5.REG_ALARM_TEMPERATURE);
            bgw.ReportProgress(64);

            //REG_ALARM_SWITCH_COUNT
            writeFloatValues(((FCRdevice_V5)_device).REG_ALARM_SWITCH_COUNT, (ushort)REG_MODBUS_CONFIG_V5.REG_ALARM_SWITCH_COUNT);
            bgw.ReportProgress(66);

            // Minor 10 also writes REG_TEPV and REG_TEPA here, between the alarm block and the
            // harmonic block.
            if (minor == 10)
            {
                writeFloatValues(((FCRdevice_V5)_device).REG_TEPV, (ushort)REG_MODBUS_CONFIG_V5.REG_TEPV);
                writeFloatValues(((FCRdevice_V5)_device).REG_TEPA, (ushort)REG_MODBUS_CONFIG_V5.REG_TEPA);
            }

            //REG_HARM_COMPONENT_3TH
            writeFloatValues(((FCRdevice_V5)_device).REG_HARM_COMPONENT_3TH, (ushort)REG_MODBUS_CONFIG_V5.REG_HARM_COMPONENT_3TH);
            bgw.ReportProgress(70);

            //REG_HARM_COMPONENT_5TH
            writeFloatValues(((FCRdevice_V5)_device).REG_HARM_COMPONENT_5TH, (ushort)REG_MODBUS_CONFIG_V5.REG_HARM_COMPONENT_5TH);
            bgw.ReportProgress(72);

            //REG_HARM_COMPONENT_7TH
            writeFloatValues(((FCRdevice_V5)_device).REG_HARM_COMPONENT_7TH, (ushort)REG_MODBUS_CONFIG_V5.REG_HARM_COMPONENT_7TH);
            bgw.ReportProgress(74);

            //REG_HARM_COMPONENT_9TH
            writeFloatValues(((FCRdevice_V5)_device).REG_HARM_COMPONENT_9TH, (ushort)REG_MODBUS_CONFIG_V5.REG_HARM_COMPONENT_9TH);
            bgw.ReportProgress(76);

            //REG_HARM_COMPONENT_11TH
            writeFloatValues(((FCRdevice_V5)_device).REG_HARM_COMPONENT_11TH, (ushort)REG_MODBUS_CONFIG_V5.REG_HARM_COMPONENT_11TH);
            bgw.ReportProgress(78);

            //REG_HARM_COMPONENT_13TH
            writeFloatValues(((FCRdevice_V5)_device).REG_HARM_COMPONENT_13TH, (ushort)REG_MODBUS_CONFIG_V5.REG_HARM_COMPONENT_13TH);
            bgw.ReportProgress(80);

            //REG_HARM_COMPONENT_15TH
            writeFloatValues(((FCRdevice_V5)_device).REG_HARM_COMPONENT_15TH, (ushort)REG_MODBUS_CONFIG_V5.REG_HARM_COMPONENT_15TH);
            bgw.ReportProgress(82);

            //REG_HARM_COMPONENT_17TH
            writeFloatValues(((FCRdevice_V5)_device).REG_HARM_COMPONENT_17TH, (ushort)REG_MODBUS_CONFIG_V5.REG_HARM_COMPONENT_17TH);
            bgw.ReportProgress(84);

            //REG_HARM_COMPONENT_19TH
            writeFloatValues(((FCRdevice_V5)_device).REG_HARM_COMPONENT_19TH, (ushort)REG_MODBUS_CONFIG_V5.REG_HARM_COMPONENT_19TH);

            //STAGE
            ushort var = (ushort)REG_MODBUS_CONFIG_V5.REG_STAGE_POWER;
            // Each float takes two consecutive 16-bit registers, so the address moves forward by 2
            // per stage: with a base of 200, stages 0, 1 and 2 go to 200, 202 and 204.
            for (int i = 0; i < _device.NUM_STAGES; i++)
            {
                writeFloatValues(((FCRdevice_V5)_device).REG_STAGE_POWER[i], var);
                var += 2;
            }
            bgw.ReportProgress(88);

            // The discharge, off-delay and off-count arrays use the same two-register layout, each
            // starting from its own base address.
            var = (ushort)REG_MODBUS_CONFIG_V5.REG_STAGE_DISCHARGE;
            for (int i = 0; i < _device.NUM_STAGES; i++)
            {
                writeFloatValues(((FCRdevice_V5)_device).REG_STAGE_DISCHARGE[i], var);
                var += 2;
            }
            bgw.ReportProgress(90);

            var = (ushort)REG_MODBUS_CONFIG_V5.REG_STAGE_OFF_DELAY;
            for (int i = 0; i < _device.NUM_STAGES; i++)
            {
                writeFloatValues(((FCRdevice_V5)_device).REG_STAGE_OFF_DELAY[i], var);
                var += 2;
            }
            bgw.ReportProgress(92);

            var = (ushort)REG_MODBUS_CONFIG_V5.REG_STAGE_OFF_COUNT;
            for (int i = 0; i < _device.NUM_STAGES; i++)
            {
                writeFloatValues(((FCRdevice_V5)_device).REG_STAGE_OFF_COUNT[i], var);
                var += 2;
            }
            bgw.ReportProgress(94);

            // Stage states are written as 16-bit shorts at fixed addresses. Minor 0 places them
            // one register apart starting at 356 (356, 357, 358, and so on). Minor 10 places them
            // two apart starting at 368 (368, 370, 372, and so on). Any other minor writes no
            // stage states but still goes on to the reset.
            switch (minor)
            {
                case 0:
                    var = 356;
                    for (int i = 0; i < _device.NUM_STAGES; i++)
                    {
                        writeShortValues(((FCRdevice_V5)_device).REG_STAGE_STATE[i], var);
                        var++;
                    }
                    bgw.ReportProgress(96);
                    break;
                case 10:
                    var = 368;
                    for (int i = 0; i < _device.NUM_STAGES; i++)
                    {
                        writeShortValues(((FCRdevice_V5)_device).REG_STAGE_STATE[i], var);
                        var += 2;
                    }
                    bgw.ReportProgress(96);
                    break;
            }

            // Reporting 99 makes ProgressChanged switch the caption to the reset text before the
            // reset command goes out.
            bgw.ReportProgress(99);
            
            //RESET
            writeReset();
            Trace.WriteLine("threadWriteConfigure RESET");
            // After the reset the worker sleeps for 3 seconds. RunWorkerCompleted, and with it the
            // saving and the closing of the progress bar, runs only after this pause.
            Thread.Sleep(3000);
        }
        #endregion


    }
}
