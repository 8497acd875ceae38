/*
 * Moves configuration values between the device object held in _device and the controls of the
 * configure form, in both directions. refreshFormConfigure fills the controls from a GCRdevice_V
 * after checking the connection. refreshObject copies the same controls back into the GCRdevice_V
 * registers. refreshFormConfigure_V10 fills mostly the same controls, plus extra alarm and stage
 * fields, from a GCRdevice_V10. Every access casts _device to the concrete type, so a device of
 * another type makes the cast throw InvalidCastException. The read and write directions use
 * mirrored encodings (sign split into a combo box, stage times scaled by 3200, combo indices
 * mapped to ON, OFF and AUTO) and share the stages array, indexed from 0 up to _device.NUM_STAGES.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PMS;
using PMS.GCREnum;

namespace GCR
{
    public partial class FormConfigure : ClassDeviceConfig
    {
        /// <summary>
        /// Reports the connection state in the status label and enables the write, export and
        /// import buttons only while connected. When disconnected it warns with a message box and
        /// returns before reading any register, so the controls keep whatever values they already
        /// showed.
        /// </summary>
        private void refreshFormConfigure()
        {
            if (_device.IsConnected)
            {
                toolStripStatusLabelConfigure.Text = _res.GetString("PLA33_FormConfigure_CONNECTED");


                
                toolStripButton_WRITECONFIG.Enabled = _device.IsConnected;
                toolStripButton_EXPORTCONFIG.Enabled = _device.IsConnected;
                toolStripButton_IMPORTCONFIG.Enabled = _device.IsConnected;
                
            }
            else
            {
                toolStripStatusLabelConfigure.Text = _res.GetString("PLA33_FormConfigure_DISCONNECTED");

                toolStripButton_WRITECONFIG.Enabled = _device.IsConnected;
                toolStripButton_EXPORTCONFIG.Enabled = _device.IsConnected;
                toolStripButton_IMPORTCONFIG.Enabled = _device.IsConnected;
                MessageBox.Show(_res.GetString("PLA33_FormConfigure_ERROR1"), _res.GetString("APP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
                return;
            }

            // The signed register is split into a combo index and a magnitude. A strictly positive
            // value goes to index 0 as is. Anything else, zero included, goes to index 1 with the
            // sign removed, so -0.95 shows as index 1 and 0.95. refreshObject reverses this.
            if (((GCRdevice_V)_device).REG_EFFECT1 > 0)
            {
                comboBox_INDCAP_EFFECT1.SelectedIndex = 0;
                // Setting Value outside the control's Minimum..Maximum throws
                // ArgumentOutOfRangeException, and this method catches nothing, so an out-of-range
                // register stops the refresh partway through.
                numericUpDown_EFFECT1.Value = (decimal)((GCRdevice_V)_device).REG_EFFECT1;
            }
            else
            {
                comboBox_INDCAP_EFFECT1.SelectedIndex = 1;
                numericUpDown_EFFECT1.Value = (decimal)((GCRdevice_V)_device).REG_EFFECT1 * (decimal)-1.0;
            }
            // Same sign split as above, for the second register.
            if (((GCRdevice_V)_device).REG_EFFECT2 > 0)
            {
                comboBox_INDCAP_EFFECT2.SelectedIndex = 0;
                numericUpDown_EFFECT2.Value = (decimal)((GCRdevice_V)_device).REG_EFFECT2;
            }
            else
            {
                comboBox_INDCAP_EFFECT2.SelectedIndex = 1;
                numericUpDown_EFFECT2.Value = (decimal)((GCRdevice_V)_device).REG_EFFECT2 * (decimal)-1.0;
            }
            
            // Plain copies from float to decimal with no scaling; refreshObject writes them back
            // the same way.
            numericUpDown_CURRENT_CONVERSION.Value = (decimal)((GCRdevice_V)_device).REG_CURRENT_CONVERSION;
            
            numericUpDown_VOLTAGE_CONVERSION.Value = (decimal)((GCRdevice_V)_device).REG_VOLTAGE_CONVERSION;
            
            numericUpDown_SWITCH_OFF_LATENCY.Value = (decimal)((GCRdevice_V)_device).REG_SWITCH_OFF_LATENCY;
            
            // The register is formatted with float.ToString, so an item's text must match that
            // exact form (3 becomes "3"). If no item matches, FindStringExact returns -1, which
            // clears the selection, and refreshObject then leaves the register unchanged.
            comboBox_CONNECTION_CONFIG.SelectedIndex = comboBox_CONNECTION_CONFIG.FindStringExact(((GCRdevice_V)_device).REG_CONNECTION_CONFIG.ToString());
            numericUpDown_COSFI_PERIOD.Value = (decimal)((GCRdevice_V)_device).REG_COSFI_PERIOD;
            // The register is truncated to int and compared with AUTO, OFF and ON, which map to
            // indices 2, 1 and 0. Any other value keeps the previous selection.
            switch ((int)((GCRdevice_V)_device).REG_AVG_IND_EFFECT)
            {
                case (int)AUTO: comboBox_AVG_IND_EFFECT.SelectedIndex = 2;						  
                break;
                case (int)OFF: comboBox_AVG_IND_EFFECT.SelectedIndex = 1;
                break;
                case (int)ON: comboBox_AVG_IND_EFFECT.SelectedIndex = 0;
                break;
            }
            // Only 10005 and 10006 map to indices 0 and 1; any other register value leaves the
            // selection as it was.
            switch ((int)((GCRdevice_V)_device).REG_COSFI_SWITCHING)
            {
                case 10005: comboBox_COSFI_SWITCHING.SelectedIndex = 0;
                break;
                case 10006: comboBox_COSFI_SWITCHING.SelectedIndex = 1;
                break;
            }

            // nuovi
            if (((GCRdevice_V)_device).REG_SAVE_MAXIMA == ON)
                comboBox_SAVE_MAX.SelectedIndex = 0;
            else
                comboBox_SAVE_MAX.SelectedIndex = 1; 
 
            float v;
            v = ((GCRdevice_V)_device).REG_ALARM_UNDERVOLTAGE;
            // Each alarm register maps OFF to index 0 and any other value to index 1. This order
            // is the reverse of SAVE_MAX just above, where index 0 means ON.
            if (v == OFF)
                comboBox_ALARM_UNDERVOLTAGE.SelectedIndex = 0;
            else                
                comboBox_ALARM_UNDERVOLTAGE.SelectedIndex = 1;
            v = ((GCRdevice_V)_device).REG_ALARM_OVERVOLTAGE;
            if (v == OFF)
                comboBox_ALARM_OVERVOLTAGE.SelectedIndex = 0;
            else
                comboBox_ALARM_OVERVOLTAGE.SelectedIndex = 1;
            v = ((GCRdevice_V)_device).REG_ALARM_UNDERCURRENT;
            if (v == OFF)
                comboBox_ALARM_UNDERCURRENT.SelectedIndex = 0;
            else
                comboBox_ALARM_UNDERCURRENT.SelectedIndex = 1;
            v = ((GCRdevice_V)_device).REG_ALARM_OVERCURRENT;
            if (v == OFF)
                comboBox_ALARM_OVERCURRENT.SelectedIndex = 0;
            else
                comboBox_ALARM_OVERCURRENT.SelectedIndex = 1;
            v = ((GCRdevice_V)_device).REG_ALARM_EFFECT;
            if (v == OFF)
                comboBox_ALARM_EFFECT.SelectedIndex = 0;
            else
                comboBox_ALARM_EFFECT.SelectedIndex = 1;
            v = ((GCRdevice_V)_device).REG_ALARM_HARMONIC;
            if (v == OFF)
                comboBox_ALARM_HARMONIC.SelectedIndex = 0;
            else
                comboBox_ALARM_HARMONIC.SelectedIndex = 1;
            v = ((GCRdevice_V)_device).REG_ALARM_TEMPERATURE;
            if (v == OFF)
                comboBox_ALARM_TEMPERATURE.SelectedIndex = 0;
            else
                comboBox_ALARM_TEMPERATURE.SelectedIndex = 1;
            v = ((GCRdevice_V)_device).REG_ALARM_SWITCH_COUNT;
            if (v == OFF)
                comboBox_ALARM_SWITCH_COUNT.SelectedIndex = 0;
            else
                comboBox_ALARM_SWITCH_COUNT.SelectedIndex = 1;

            // Limits and temperature thresholds are copied unscaled.
            numericUpDown_DISTORSION_LIMIT.Value = (decimal)((GCRdevice_V)_device).REG_DISTORSION_LIMIT;
            numericUpDown_THDU_LIMIT.Value = (decimal)((GCRdevice_V)_device).REG_THDU_LIMIT;
            numericUpDown_FAN_TEMP.Value = (decimal)((GCRdevice_V)_device).REG_FAN_TEMP;
            numericUpDown_MAX_TEMP_ALARM.Value = (decimal)((GCRdevice_V)_device).REG_MAX_TEMP_ALARM;
            
            // Each harmonic component register has its own control, copied unscaled.
            numericUpDown_HARM_COMPONENT_3TH.Value = (decimal)((GCRdevice_V)_device).REG_HARM_COMPONENT_3TH;
            numericUpDown_HARM_COMPONENT_5TH.Value = (decimal)((GCRdevice_V)_device).REG_HARM_COMPONENT_5TH;
            numericUpDown_HARM_COMPONENT_7TH.Value = (decimal)((GCRdevice_V)_device).REG_HARM_COMPONENT_7TH;
            numericUpDown_HARM_COMPONENT_9TH.Value = (decimal)((GCRdevice_V)_device).REG_HARM_COMPONENT_9TH;
            numericUpDown_HARM_COMPONENT_11TH.Value = (decimal)((GCRdevice_V)_device).REG_HARM_COMPONENT_11TH;
            numericUpDown_HARM_COMPONENT_13TH.Value = (decimal)((GCRdevice_V)_device).REG_HARM_COMPONENT_13TH;
            numericUpDown_HARM_COMPONENT_15TH.Value = (decimal)((GCRdevice_V)_device).REG_HARM_COMPONENT_15TH;
            numericUpDown_HARM_COMPONENT_17TH.Value = (decimal)((GCRdevice_V)_device).REG_HARM_COMPONENT_17TH;
            numericUpDown_HARM_COMPONENT_19TH.Value = (decimal)((GCRdevice_V)_device).REG_HARM_COMPONENT_19TH;

            // The stages array must hold at least NUM_STAGES entries, or indexing throws.
            for (int i = 0; i < _device.NUM_STAGES; i++)
            {
                // Status must be assigned before StatusRefresh so the refresh sees the value just
                // read.
                stages[i].Status = ((GCRdevice_V)_device).REG_STAGE_STATE[i];
                stages[i].StatusRefresh();
                stages[i].SetStage_POWER(((GCRdevice_V)_device).REG_STAGE_POWER[i]);
                
                // Discharge and off-delay registers are divided by 3200 for display. For example,
                // 6400 shows as 2 and 1600 shows as 0.5; refreshObject multiplies by 3200 again.
                stages[i].numericUpDown_STAGE_DISCHARGE.Value = (decimal)((GCRdevice_V)_device).REG_STAGE_DISCHARGE[i] / (decimal)3200.0;
                stages[i].numericUpDown_STAGE_OFFDELAY.Value = (decimal)((GCRdevice_V)_device).REG_STAGE_OFF_DELAY[i] / (decimal)3200.0;
                // The off count is shown unscaled.
                stages[i].numericUpDown_STAGE_OFFCOUNT.Value = (decimal)((GCRdevice_V)_device).REG_STAGE_OFF_COUNT[i];
            }


        }

        /// <summary>
        /// Writes the control values into the GCRdevice_V registers, the reverse of
        /// refreshFormConfigure. It does not check IsConnected itself. Each decimal goes through
        /// double to float, so digits beyond float precision (about 7 significant digits) are
        /// dropped.
        /// </summary>
        private void refreshObject()
        {
            

            // Index 0 stores the magnitude as is; any other index stores it negated. For example,
            // index 1 with 0.95 writes -0.95.
            if (comboBox_INDCAP_EFFECT1.SelectedIndex == 0)
                ((GCRdevice_V)_device).REG_EFFECT1 = (float)(double)numericUpDown_EFFECT1.Value;
            else
                ((GCRdevice_V)_device).REG_EFFECT1 = (float)(double)numericUpDown_EFFECT1.Value * -1;

            if (comboBox_INDCAP_EFFECT2.SelectedIndex == 0)
                ((GCRdevice_V)_device).REG_EFFECT2 = (float)(double)numericUpDown_EFFECT2.Value;
            else
                ((GCRdevice_V)_device).REG_EFFECT2 = (float)(double)numericUpDown_EFFECT2.Value * -1;

            ((GCRdevice_V)_device).REG_CURRENT_CONVERSION = (float)(double)numericUpDown_CURRENT_CONVERSION.Value;

            ((GCRdevice_V)_device).REG_VOLTAGE_CONVERSION = (float)(double)numericUpDown_VOLTAGE_CONVERSION.Value;

            ((GCRdevice_V)_device).REG_SWITCH_OFF_LATENCY = (float)(double)numericUpDown_SWITCH_OFF_LATENCY.Value;

            // With nothing selected (a read value that is no item), the register is left unchanged.
            if (comboBox_CONNECTION_CONFIG.SelectedItem != null)
                ((GCRdevice_V)_device).REG_CONNECTION_CONFIG = (float)comboBox_CONNECTION_CONFIG.SelectedItem;

            ((GCRdevice_V)_device).REG_COSFI_PERIOD = (float)(double)numericUpDown_COSFI_PERIOD.Value;

            // Indices 2, 1 and 0 map back to AUTO, OFF and ON. An index outside 0..2, such as -1
            // with nothing selected, leaves the register unchanged.
            switch (comboBox_AVG_IND_EFFECT.SelectedIndex) 
            {
                case 2: ((GCRdevice_V)_device).REG_AVG_IND_EFFECT = AUTO;
                break;
                case 1: ((GCRdevice_V)_device).REG_AVG_IND_EFFECT = OFF;
                break;
                case 0: ((GCRdevice_V)_device).REG_AVG_IND_EFFECT = ON;
                break;
            }
            // Only indices 0 and 1 write 10005 or 10006; no selection leaves the register as it
            // was.
            switch (comboBox_COSFI_SWITCHING.SelectedIndex)
            {
                case 0: ((GCRdevice_V)_device).REG_COSFI_SWITCHING = 10005;
                break;
                case 1: ((GCRdevice_V)_device).REG_COSFI_SWITCHING = 10006;
                break;
            }

            // Index 0 is ON here, the reverse of the alarm combos below. Any other index leaves
            // the register untouched.
            switch (comboBox_SAVE_MAX.SelectedIndex)
            {
                case 0: ((GCRdevice_V)_device).REG_SAVE_MAXIMA = ON;
                break;
                case 1: ((GCRdevice_V)_device).REG_SAVE_MAXIMA = OFF;
                break;
            }

            // Index 0 writes OFF and every other index writes ON, including -1 when nothing is
            // selected.
            if (comboBox_ALARM_UNDERVOLTAGE.SelectedIndex == 0)
                ((GCRdevice_V)_device).REG_ALARM_UNDERVOLTAGE = OFF;
            else
                ((GCRdevice_V)_device).REG_ALARM_UNDERVOLTAGE = ON;

            if (comboBox_ALARM_OVERVOLTAGE.SelectedIndex == 0)
                ((GCRdevice_V)_device).REG_ALARM_OVERVOLTAGE = OFF;
            else
                ((GCRdevice_V)_device).REG_ALARM_OVERVOLTAGE = ON;

            if (comboBox_ALARM_UNDERCURRENT.SelectedIndex == 0)
                ((GCRdevice_V)_device).REG_ALARM_UNDERCURRENT = OFF;
            else
                ((GCRdevice_V)_device).REG_ALARM_UNDERCURRENT = ON;

            if (comboBox_ALARM_OVERCURRENT.SelectedIndex == 0)
                ((GCRdevice_V)_device).REG_ALARM_OVERCURRENT = OFF;
            else
                ((GCRdevice_V)_device).REG_ALARM_OVERCURRENT = ON;

            if (comboBox_ALARM_EFFECT.SelectedIndex == 0)
                ((GCRdevice_V)_device).REG_ALARM_EFFECT = OFF;
            else
                ((GCRdevice_V)_device).REG_ALARM_EFFECT = ON;

            if (comboBox_ALARM_HARMONIC.SelectedIndex == 0)
                ((GCRdevice_V)_device).REG_ALARM_HARMONIC = OFF;
            else
                ((GCRdevice_V)_device).REG_ALARM_HARMONIC = ON;

            if (comboBox_ALARM_TEMPERATURE.SelectedIndex == 0)
                ((GCRdevice_V)_device).REG_ALARM_TEMPERATURE = OFF;
            else
                ((GCRdevice_V)_device).REG_ALARM_TEMPERATURE = ON;

            if (comboBox_ALARM_SWITCH_COUNT.SelectedIndex == 0)
                ((GCRdevice_V)_device).REG_ALARM_SWITCH_COUNT = OFF;
            else
                ((GCRdevice_V)_device).REG_ALARM_SWITCH_COUNT = ON;

            ((GCRdevice_V)_device).REG_DISTORSION_LIMIT = (float)(double)numericUpDown_DISTORSION_LIMIT.Value;
            ((GCRdevice_V)_device).REG_THDU_LIMIT = (float)(double)numericUpDown_THDU_LIMIT.Value;
            ((GCRdevice_V)_device).REG_FAN_TEMP = (float)(double)numericUpDown_FAN_TEMP.Value;
            ((GCRdevice_V)_device).REG_MAX_TEMP_ALARM = (float)(double)numericUpDown_MAX_TEMP_ALARM.Value;

            ((GCRdevice_V)_device).REG_HARM_COMPONENT_3TH = (float)(double)numericUpDown_HARM_COMPONENT_3TH.Value;
            ((GCRdevice_V)_device).REG_HARM_COMPONENT_5TH = (float)(double)numericUpDown_HARM_COMPONENT_5TH.Value;
            ((GCRdevice_V)_device).REG_HARM_COMPONENT_7TH = (float)(double)numericUpDown_HARM_COMPONENT_7TH.Value;
            ((GCRdevice_V)_device).REG_HARM_COMPONENT_9TH = (float)(double)numericUpDown_HARM_COMPONENT_9TH.Value;
            ((GCRdevice_V)_device).REG_HARM_COMPONENT_11TH = (float)(double)numericUpDown_HARM_COMPONENT_11TH.Value;
            ((GCRdevice_V)_device).REG_HARM_COMPONENT_13TH = (float)(double)numericUpDown_HARM_COMPONENT_13TH.Value;
            ((GCRdevice_V)_device).REG_HARM_COMPONENT_15TH = (float)(double)numericUpDown_HARM_COMPONENT_15TH.Value;
            ((GCRdevice_V)_device).REG_HARM_COMPONENT_17TH = (float)(double)numericUpDown_HARM_COMPONENT_17TH.Value;
            ((GCRdevice_V)_device).REG_HARM_COMPONENT_19TH = (float)(double)numericUpDown_HARM_COMPONENT_19TH.Value;
            
            ((GCRdevice_V)_device).REG_DISTORSION_LIMIT = (float)(double)numericUpDown_DISTORSION_LIMIT.Value;
            // Stage values are written back from the stage controls. Discharge and off-delay are
            // multiplied by 3200, so 1.5 becomes 4800. The stages array must cover NUM_STAGES.
            for (int i = 0; i < _device.NUM_STAGES; i++)
            {
                ((GCRdevice_V)_device).REG_STAGE_STATE[i] = stages[i].GetStage_STATUS();

                ((GCRdevice_V)_device).REG_STAGE_POWER[i] = stages[i].GetStage_POWER();

                ((GCRdevice_V)_device).REG_STAGE_DISCHARGE[i] = (float)(double)stages[i].numericUpDown_STAGE_DISCHARGE.Value * 3200;
                ((GCRdevice_V)_device).REG_STAGE_OFF_DELAY[i] = (float)(double)stages[i].numericUpDown_STAGE_OFFDELAY.Value * 3200;
                ((GCRdevice_V)_device).REG_STAGE_OFF_COUNT[i] = (float)(double)stages[i].numericUpDown_STAGE_OFFCOUNT.Value;
            }

        }

        /// <summary>
        /// Fills the form from a GCRdevice_V10, reusing the shared effect, conversion, latency,
        /// connection, period and switching controls under the V10 register names. It also fills
        /// the alarm groups, the extra numeric fields and the per-stage status. Unlike
        /// refreshFormConfigure, it does not look at IsConnected or update the status label and
        /// buttons.
        /// </summary>
        private void refreshFormConfigure_V10()
        {
            // Same sign split as in refreshFormConfigure: strictly positive goes to index 0, zero
            // or negative goes to index 1 with the sign removed.
            if (((GCRdevice_V10)_device).REG_COS1 > 0)
            {
                comboBox_INDCAP_EFFECT1.SelectedIndex = 0;
                numericUpDown_EFFECT1.Value = (decimal)((GCRdevice_V10)_device).REG_COS1;
            }
            else
            {
                comboBox_INDCAP_EFFECT1.SelectedIndex = 1;
                numericUpDown_EFFECT1.Value = (decimal)((GCRdevice_V10)_device).REG_COS1 * (decimal)-1.0;
            }
            if (((GCRdevice_V10)_device).REG_COS2 > 0)
            {
                comboBox_INDCAP_EFFECT2.SelectedIndex = 0;
                numericUpDown_EFFECT2.Value = (decimal)((GCRdevice_V10)_device).REG_COS2;
            }
            else
            {
                comboBox_INDCAP_EFFECT2.SelectedIndex = 1;
                numericUpDown_EFFECT2.Value = (decimal)((GCRdevice_V10)_device).REG_COS2 * (decimal)-1.0;
            }

            numericUpDown_CURRENT_CONVERSION.Value = (decimal)((GCRdevice_V10)_device).REG_I_TR;

            numericUpDown_VOLTAGE_CONVERSION.Value = (decimal)((GCRdevice_V10)_device).REG_U_TR;

            numericUpDown_SWITCH_OFF_LATENCY.Value = (decimal)((GCRdevice_V10)_device).REG_SHTD;

            // A register text that matches no item gives -1 and clears the selection.
            comboBox_CONNECTION_CONFIG.SelectedIndex = comboBox_CONNECTION_CONFIG.FindStringExact(((GCRdevice_V10)_device).REG_COCO.ToString());
            numericUpDown_COSFI_PERIOD.Value = (decimal)((GCRdevice_V10)_device).REG_RCPO;
            // The same AUTO/OFF/ON to 2/1/0 mapping as for GCRdevice_V; other values keep the
            // previous selection.
            switch ((int)((GCRdevice_V10)_device).REG__COS)
            {
                case (int)AUTO: comboBox_AVG_IND_EFFECT.SelectedIndex = 2;
                    break;
                case (int)OFF: comboBox_AVG_IND_EFFECT.SelectedIndex = 1;
                    break;
                case (int)ON: comboBox_AVG_IND_EFFECT.SelectedIndex = 0;
                    break;
            }
            // Only 10005 and 10006 select an item; other values keep the previous selection.
            switch ((int)((GCRdevice_V10)_device).REG_C12)
            {
                case 10005: comboBox_COSFI_SWITCHING.SelectedIndex = 0;
                    break;
                case 10006: comboBox_COSFI_SWITCHING.SelectedIndex = 1;
                    break;
            }

            // nuovi
            num_REG_TACO.Value = (decimal)((GCRdevice_V10)_device).REG_TACO;
            // The checkbox is ticked only when the register equals ON exactly; any other value
            // clears it.
            if (((GCRdevice_V10)_device).REG_C_ST == ON)
                check_REG_C_ST.Checked = true;
            else
                check_REG_C_ST.Checked = false;

            // If anything throws, the field shows 0 instead of the refresh aborting. This covers a
            // NaN or infinite float making the decimal cast throw OverflowException, or a value
            // outside the control's range.
            try
            {
                num_REG_CASC.Value = (decimal)((GCRdevice_V10)_device).REG_CASC;
            }
            catch
            {
                num_REG_CASC.Value = 0;
            }
            
            // Same fallback to 0 as for the field above.
            try
            {
                num_REG_CODE.Value = (decimal)((GCRdevice_V10)_device).REG_CODE;
            }
            catch
            {
                num_REG_CODE.Value = 0;
            }


            // Each alarm group reads its enable flag, threshold, time and output flag. It then
            // calls EnableAlarmGui with the group's register id and the Checked state just set, so
            // the checkbox must be assigned before that call.
            check_REG_ULAL.Checked = CheckEnableAlarm(((GCRdevice_V10)_device).REG_ULAL);
            num_REG_UL.Value = (decimal)((GCRdevice_V10)_device).REG_UL;
            num_REG_T_UL.Value = (decimal)((GCRdevice_V10)_device).REG_T_UL;
            check_REG_O_UL.Checked = CheckEnableAlarm(((GCRdevice_V10)_device).REG_O_UL);
            EnableAlarmGui(MODBUS_V10.REG_ULAL, check_REG_ULAL.Checked);

            check_REG_UHAL.Checked = CheckEnableAlarm(((GCRdevice_V10)_device).REG_UHAL);
            num_REG_UH.Value = (decimal)((GCRdevice_V10)_device).REG_UH;
            num_REG_T_UH.Value = (decimal)((GCRdevice_V10)_device).REG_T_UH;
            check_REG_O_UH.Checked = CheckEnableAlarm(((GCRdevice_V10)_device).REG_O_UH);
            EnableAlarmGui(MODBUS_V10.REG_UHAL, check_REG_UHAL.Checked);

            check_REG_ILAL.Checked = CheckEnableAlarm(((GCRdevice_V10)_device).REG_ILAL);
            num_REG_IL.Value = (decimal)((GCRdevice_V10)_device).REG_IL;
            num_REG_T_IL.Value = (decimal)((GCRdevice_V10)_device).REG_T_IL;
            check_REG_O_IL.Checked = CheckEnableAlarm(((GCRdevice_V10)_device).REG_O_IL);
            EnableAlarmGui(MODBUS_V10.REG_ILAL, check_REG_ILAL.Checked);

            check_REG_IHAL.Checked = CheckEnableAlarm(((GCRdevice_V10)_device).REG_IHAL);
            num_REG_IH.Value = (decimal)((GCRdevice_V10)_device).REG_IH;
            num_REG_T_IH.Value = (decimal)((GCRdevice_V10)_device).REG_T_IH;
            check_REG_O_IH.Checked = CheckEnableAlarm(((GCRdevice_V10)_device).REG_O_IH);
            EnableAlarmGui(MODBUS_V10.REG_IHAL, check_REG_IHAL.Checked);

            check_REG_COAL.Checked = CheckEnableAlarm(((GCRdevice_V10)_device).REG_COAL);
            num_REG__CO.Value = (decimal)((GCRdevice_V10)_device).REG__CO;
            num_REG_T_CO.Value = (decimal)((GCRdevice_V10)_device).REG_T_CO;
            check_REG_O_CO.Checked = CheckEnableAlarm(((GCRdevice_V10)_device).REG_O_CO);
            EnableAlarmGui(MODBUS_V10.REG_COAL, check_REG_COAL.Checked);

            check_REG_HUAL.Checked = CheckEnableAlarm(((GCRdevice_V10)_device).REG_HUAL);
            num_REG_THDU.Value = (decimal)((GCRdevice_V10)_device).REG_THDU;
            num_REG_T_HU.Value = (decimal)((GCRdevice_V10)_device).REG_T_HU;
            check_REG_O_HU.Checked = CheckEnableAlarm(((GCRdevice_V10)_device).REG_O_HU);
            EnableAlarmGui(MODBUS_V10.REG_HUAL, check_REG_HUAL.Checked);

            check_REG_HIAL.Checked = CheckEnableAlarm(((GCRdevice_V10)_device).REG_HIAL);
            num_REG_THDI.Value = (decimal)((GCRdevice_V10)_device).REG_THDI;
            num_REG_T_HI.Value = (decimal)((GCRdevice_V10)_device).REG_T_HI;
            check_REG_O_HI.Checked = CheckEnableAlarm(((GCRdevice_V10)_device).REG_O_HI);
            EnableAlarmGui(MODBUS_V10.REG_HIAL, check_REG_HIAL.Checked);

            check_REG_OTAL.Checked = CheckEnableAlarm(((GCRdevice_V10)_device).REG_OTAL);
            num_REG_TEPA.Value = (decimal)((GCRdevice_V10)_device).REG_TEPA;
            num_REG_T_TE.Value = (decimal)((GCRdevice_V10)_device).REG_T_TE;
            check_REG_O_TE.Checked = CheckEnableAlarm(((GCRdevice_V10)_device).REG_O_TE);
            EnableAlarmGui(MODBUS_V10.REG_OTAL, check_REG_OTAL.Checked);

            // This group reads only its enable flag and one value, with no time or output field
            // and no EnableAlarmGui call.
            check_REG_RSAL.Checked = CheckEnableAlarm(((GCRdevice_V10)_device).REG_RSAL);
            num_REG_TEPV.Value = (decimal)((GCRdevice_V10)_device).REG_TEPV;
           

            // Both StatusV10 and Status are set before StatusRefresh. Convert.ToInt16 rounds the
            // float to the nearest integer, with ties going to even, and throws OverflowException
            // outside the Int16 range.
            for (int i = 0; i < _device.NUM_STAGES; i++)
            {
                stages[i].StatusV10 = ((GCRdevice_V10)_device).REG_STST[i];
                stages[i].Status = Convert.ToInt16(((GCRdevice_V10)_device).REG_FIST[i]);
                stages[i].StatusRefresh();
                stages[i].SetStage_POWER(((GCRdevice_V10)_device).REG_ST_P[i]);

                // The V10 stage registers are copied without the 3200 scaling used for
                // GCRdevice_V.
                stages[i].numericUpDown_STAGE_DISCHARGE.Value = (decimal)((GCRdevice_V10)_device).REG_DITI[i];
                stages[i].numericUpDown_STAGE_OFFDELAY.Value = (decimal)((GCRdevice_V10)_device).REG_DIPA[i];
                stages[i].numericUpDown_STAGE_OFFCOUNT.Value = (decimal)((GCRdevice_V10)_device).REG_RSST[i];
            }
            // Only the off branch calls ApplyEIC(false); the on branch only ticks the checkbox and
            // makes no ApplyEIC call here.
            if (((GCRdevice_V10)_device).REG_E_IC == ON)
            {
                check_REG_E_IC.Checked = true;                
            }
            else
            {
                check_REG_E_IC.Checked = false;
                ApplyEIC(false);
            }
        }

    }
}
