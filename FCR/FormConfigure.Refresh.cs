/*
 * Moves capacitor-controller configuration between the shared _device object and the form's
 * controls. Two refresh methods copy V6 or V8 device registers into the controls, after testOnline
 * allows it. A third method goes the other way and writes the controls into a V5 device object.
 * Each method casts _device to one version's type on every access, so the caller must choose the
 * method that matches the object's runtime type or the first cast throws InvalidCastException.
 * Per-stage values pass through the stages array for indexes 0 to NUM_STAGES - 1, and a signed
 * power-factor setpoint is shown as an inductive/capacitive choice plus a positive magnitude.
 */
using System;
using PMS;

namespace FCR
{
    public partial class FormConfigure : ClassDeviceConfig
    {
        /// <summary>
        /// Fills the form from a V6 device. Scalar settings come first, then alarm groups, then
        /// stages, then the E_IC flag. An exception from an unguarded NumericUpDown assignment
        /// stops the method partway and leaves later controls with their old values.
        /// </summary>
        private void refreshFormConfigure_V6()
        {
            // When testOnline is false, nothing is read and every control keeps what it showed
            // before.
            if (!testOnline())
                return;


            // Splits the signed setpoint into direction and magnitude. A value above zero selects
            // index 0 and is shown as is. Zero or below selects index 1 and is shown negated. For
            // example, -0.92 gives index 1 and 0.92, and 0 gives index 1 and 0.
            if (((FCRdevice_V6)_device).REG_COS1 > 0)
            {
                this.comboBox_INDCAP_REG_COS1.SelectedIndex = 0;

                this.num_REG_COS1.Value = (decimal)((FCRdevice_V6)_device).REG_COS1;
            }
            else
            {
                this.comboBox_INDCAP_REG_COS1.SelectedIndex = 1;
                this.num_REG_COS1.Value = (decimal)((FCRdevice_V6)_device).REG_COS1 * -1;
            }
            // Uses the same sign split for the second setpoint, which the V8 refresh does not
            // read.
            if (((FCRdevice_V6)_device).REG_COS2 > 0)
            {
                this.comboBox_INDCAP_REG_COS2.SelectedIndex = 0;
                this.num_REG_COS2.Value = (decimal)((FCRdevice_V6)_device).REG_COS2;
            }
            else
            {
                this.comboBox_INDCAP_REG_COS2.SelectedIndex = 1;
                this.num_REG_COS2.Value = (decimal)((FCRdevice_V6)_device).REG_COS2 * -1;
            }

            // These assignments have no try block. A value outside the control's Minimum..Maximum
            // throws ArgumentOutOfRangeException and aborts the rest of the refresh.
            this.num_REG_I_TR.Value = (decimal)((FCRdevice_V6)_device).REG_I_TR;
            this.num_REG_U_TR.Value = (decimal)((FCRdevice_V6)_device).REG_U_TR;
            this.num_REG_SHTD.Value = (decimal)((FCRdevice_V6)_device).REG_SHTD;
            // Selects the item whose text exactly equals the register's ToString(). If no item
            // matches, FindStringExact returns -1 and the combo ends up with no selection.
            this.comboBox_REG_COCO.SelectedIndex = this.comboBox_REG_COCO.FindStringExact(((FCRdevice_V6)_device).REG_COCO.ToString());
            // Maps the register to a combo index: ON gives 0, OFF gives 1 and AUTO gives 2. Both
            // sides are compared as int. Any other value matches no case and leaves the previous
            // selection.
            switch ((int)((FCRdevice_V6)_device).REG__COS)
            {
                case (int)AUTO:                    
                    this.comboBox_REG__COS.SelectedIndex = 2;
                    break;
                case (int)OFF:
                    this.comboBox_REG__COS.SelectedIndex = 1;
                    break;
                case (int)ON:
                    this.comboBox_REG__COS.SelectedIndex = 0;
                    break;
            }

            num_REG_RCPO.Value = (decimal)((FCRdevice_V6)_device).REG_RCPO;

            num_REG_TACO.Value = (decimal)((FCRdevice_V6)_device).REG_TACO;

            // The box is checked only when the register equals ON exactly. Every other value
            // unchecks it.
            if (((FCRdevice_V6)_device).REG_C_ST == ON)
                this.check_REG_C_ST.Checked = true;
            else
                this.check_REG_C_ST.Checked = false;

            // Unlike the assignments above, a failure here is caught and the control falls back to
            // 0, so the refresh goes on.
            try
            {
                this.num_REG_CASC.Value = (decimal)((FCRdevice_V6)_device).REG_CASC;
            }
            catch
            {
                this.num_REG_CASC.Value = 0;
            }

            try
            {
                this.num_REG_CODE.Value = (decimal)((FCRdevice_V6)_device).REG_CODE;
            }
            catch
            {
                this.num_REG_CODE.Value = 0;
            }

            try
            {
                // If the assignment fails, for example because the value is out of range, the
                // control falls back to its own Minimum rather than 0.
                this.numericUpDownMinCurrent.Value = (decimal)((FCRdevice_V6)_device).REG_M_CU;
            }
            catch
            {
                this.numericUpDownMinCurrent.Value = this.numericUpDownMinCurrent.Minimum;
            }

            try
            {
                // A register value of exactly 60 selects index 1, and any other value selects
                // index 0. Only an exception leads to -1, which clears the selection.
                this.comboBoxFrequency.SelectedIndex = ((FCRdevice_V6)_device).REG_FREQ == 60 ? 1 : 0 ;
            }
            catch
            {
                this.comboBoxFrequency.SelectedIndex = -1;
            }

            // Each alarm group sets an enable box, two numeric settings and a second box from its
            // registers. EnableAlarmGUI is then called with that group's register id and the
            // enable box's Checked state, so it has to run after the Checked assignment.
            check_REG_ULAL.Checked = this.checkEnableAlarm(((FCRdevice_V6)_device).REG_ULAL);
            num_REG_UL.Value = (decimal)((FCRdevice_V6)_device).REG_UL;
            num_REG_T_UL.Value = (decimal)((FCRdevice_V6)_device).REG_T_UL;
            check_REG_O_UL.Checked = this.checkEnableAlarm(((FCRdevice_V6)_device).REG_O_UL);
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V6.REG_ULAL, check_REG_ULAL.Checked);

            check_REG_UHAL.Checked = this.checkEnableAlarm(((FCRdevice_V6)_device).REG_UHAL);
            num_REG_UH.Value = (decimal)((FCRdevice_V6)_device).REG_UH;
            num_REG_T_UH.Value = (decimal)((FCRdevice_V6)_device).REG_T_UH;
            check_REG_O_UH.Checked = this.checkEnableAlarm(((FCRdevice_V6)_device).REG_O_UH);
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V6.REG_UHAL, check_REG_UHAL.Checked);
            check_REG_ILAL.Checked = this.checkEnableAlarm(((FCRdevice_V6)_device).REG_ILAL);
            num_REG_IL.Value = (decimal)((FCRdevice_V6)_device).REG_IL;
            num_REG_T_IL.Value = (decimal)((FCRdevice_V6)_device).REG_T_IL;
            check_REG_O_IL.Checked = this.checkEnableAlarm(((FCRdevice_V6)_device).REG_O_IL);
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V6.REG_ILAL, check_REG_ILAL.Checked);

            check_REG_IHAL.Checked = this.checkEnableAlarm(((FCRdevice_V6)_device).REG_IHAL);
            num_REG_IH.Value = (decimal)((FCRdevice_V6)_device).REG_IH;
            num_REG_T_IH.Value = (decimal)((FCRdevice_V6)_device).REG_T_IH;
            check_REG_O_IH.Checked = this.checkEnableAlarm(((FCRdevice_V6)_device).REG_O_IH);
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V6.REG_IHAL, check_REG_IHAL.Checked);

            check_REG_COAL.Checked = this.checkEnableAlarm(((FCRdevice_V6)_device).REG_COAL);
            num_REG__CO.Value = (decimal)((FCRdevice_V6)_device).REG__CO;
            num_REG_T_CO.Value = (decimal)((FCRdevice_V6)_device).REG_T_CO;
            check_REG_O_CO.Checked = this.checkEnableAlarm(((FCRdevice_V6)_device).REG_O_CO);
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V6.REG_COAL, check_REG_COAL.Checked);

            check_REG_HUAL.Checked = this.checkEnableAlarm(((FCRdevice_V6)_device).REG_HUAL);
            num_REG_THDU.Value = (decimal)((FCRdevice_V6)_device).REG_THDU;
            num_REG_T_HU.Value = (decimal)((FCRdevice_V6)_device).REG_T_HU;
            check_REG_O_HU.Checked = this.checkEnableAlarm(((FCRdevice_V6)_device).REG_O_HU);
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V6.REG_HUAL, check_REG_HUAL.Checked);

            check_REG_HIAL.Checked = this.checkEnableAlarm(((FCRdevice_V6)_device).REG_HIAL);
            num_REG_THDI.Value = (decimal)((FCRdevice_V6)_device).REG_THDI;
            num_REG_T_HI.Value = (decimal)((FCRdevice_V6)_device).REG_T_HI;
            check_REG_O_HI.Checked = this.checkEnableAlarm(((FCRdevice_V6)_device).REG_O_HI);
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V6.REG_HIAL, check_REG_HIAL.Checked);

            check_REG_OTAL.Checked = this.checkEnableAlarm(((FCRdevice_V6)_device).REG_OTAL);
            num_REG_TEPA.Value = (decimal)((FCRdevice_V6)_device).REG_TEPA;
            num_REG_T_TE.Value = (decimal)((FCRdevice_V6)_device).REG_T_TE;
            check_REG_O_TE.Checked = this.checkEnableAlarm(((FCRdevice_V6)_device).REG_O_TE);
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V6.REG_OTAL, check_REG_OTAL.Checked);

            // This flag only sets its checkbox. No numeric settings are read for it, and
            // EnableAlarmGUI is not called.
            check_REG_RSAL.Checked = this.checkEnableAlarm(((FCRdevice_V6)_device).REG_RSAL);

            // This is another unguarded assignment, so an out-of-range value throws here.
            this.num_REG_TEPV.Value = (decimal)((FCRdevice_V6)_device).REG_TEPV;

            // Assumes that stages and every per-stage register array have at least NUM_STAGES
            // entries. Otherwise indexing throws.
            for (int i = 0; i < this._device.NUM_STAGES; i++)
            {
                // StatusV6 and StageStatus are both set before StatusRefresh, so the refresh sees
                // this pass's values rather than stale ones.
                this.stages[i].StatusV6 = ((FCRdevice_V6)_device).REG_STST[i];
                this.stages[i].StageStatus = Convert.ToInt16(((FCRdevice_V6)_device).REG_FIST[i]);
                this.stages[i].StatusRefresh();
                this.stages[i].SetStage_POWER(((FCRdevice_V6)_device).REG_ST_P[i]);
                // These three stage values are copied without any scaling. The unguarded
                // assignments throw if a value is outside a stage control's range.
                this.stages[i].numericUpDown_STAGE_DISCHARGE.Value = (decimal)((FCRdevice_V6)_device).REG_DITI[i];
                this.stages[i].numericUpDown_STAGE_OFFDELAY.Value = (decimal)((FCRdevice_V6)_device).REG_DIPA[i];
                this.stages[i].numericUpDown_STAGE_OFFCOUNT.Value = (decimal)((FCRdevice_V6)_device).REG_RSST[i];
            }

            // Only the off case calls ApplyEIC(false). When the register is ON, just the checkbox
            // is set and ApplyEIC is not called here.
            if (((FCRdevice_V6)_device).REG_E_IC == ON)
            {
                this.check_REG_E_IC.Checked = true;
            }
            else
            {
                this.check_REG_E_IC.Checked = false;
                this.ApplyEIC(false);
            }
        }

        /// <summary>
        /// Fills the form from a V8 device. It follows the same steps as the V6 refresh but reads
        /// only one setpoint and no REG_CASC. The COS2 and CASC controls therefore keep their
        /// previous values. Stage status still goes into the StatusV6 property.
        /// </summary>
        private void refreshFormConfigure_V8()
        {
            // When testOnline is false, it returns before touching any control.
            if (!testOnline())
                return;

            // Uses the same sign split as the V6 refresh. A positive value gives index 0; zero or
            // a negative value gives index 1 with the magnitude shown.
            if (((FCRdevice_V8)_device).REG_COS1 > 0)
            {
                this.comboBox_INDCAP_REG_COS1.SelectedIndex = 0;

                this.num_REG_COS1.Value = (decimal)((FCRdevice_V8)_device).REG_COS1;
            }
            else
            {
                this.comboBox_INDCAP_REG_COS1.SelectedIndex = 1;
                this.num_REG_COS1.Value = (decimal)((FCRdevice_V8)_device).REG_COS1 * -1;
            }

            // These are unguarded. An out-of-range value throws ArgumentOutOfRangeException and
            // stops the refresh.
            this.num_REG_I_TR.Value = (decimal)((FCRdevice_V8)_device).REG_I_TR;
            this.num_REG_U_TR.Value = (decimal)((FCRdevice_V8)_device).REG_U_TR;
            this.num_REG_SHTD.Value = (decimal)((FCRdevice_V8)_device).REG_SHTD;
            // If no item's text equals the register's string form, the result is -1 and the
            // selection is cleared.
            this.comboBox_REG_COCO.SelectedIndex = this.comboBox_REG_COCO.FindStringExact(((FCRdevice_V8)_device).REG_COCO.ToString());
            // Maps ON, OFF and AUTO to indexes 0, 1 and 2. An unmatched value leaves the combo
            // unchanged.
            switch ((int)((FCRdevice_V8)_device).REG__COS)
            {
                case (int)AUTO:
                    this.comboBox_REG__COS.SelectedIndex = 2;
                    break;
                case (int)OFF:
                    this.comboBox_REG__COS.SelectedIndex = 1;
                    break;
                case (int)ON:
                    this.comboBox_REG__COS.SelectedIndex = 0;
                    break;
            }

            num_REG_RCPO.Value = (decimal)((FCRdevice_V8)_device).REG_RCPO;

            num_REG_TACO.Value = (decimal)((FCRdevice_V8)_device).REG_TACO;

            if (((FCRdevice_V8)_device).REG_C_ST == ON)
                this.check_REG_C_ST.Checked = true;
            else
                this.check_REG_C_ST.Checked = false;

            // A failed assignment falls back to 0 instead of propagating.
            try
            {
                this.num_REG_CODE.Value = (decimal)((FCRdevice_V8)_device).REG_CODE;
            }
            catch
            {
                this.num_REG_CODE.Value = 0;
            }

            try
            {
                // On failure the control falls back to its Minimum.
                this.numericUpDownMinCurrent.Value = (decimal)((FCRdevice_V8)_device).REG_M_CU;
            }
            catch
            {
                this.numericUpDownMinCurrent.Value = this.numericUpDownMinCurrent.Minimum;
            }

            try
            {
                // A value of exactly 60 gives index 1, anything else gives index 0, and -1 is used
                // only after an exception.
                this.comboBoxFrequency.SelectedIndex = ((FCRdevice_V8)_device).REG_FREQ == 60 ? 1 : 0;
            }
            catch
            {
                this.comboBoxFrequency.SelectedIndex = -1;
            }

            // Each alarm group uses the V8 register ids with EnableAlarmGUI, after its enable box
            // has been set.
            check_REG_ULAL.Checked = this.checkEnableAlarm(((FCRdevice_V8)_device).REG_ULAL);
            num_REG_UL.Value = (decimal)((FCRdevice_V8)_device).REG_UL;
            num_REG_T_UL.Value = (decimal)((FCRdevice_V8)_device).REG_T_UL;
            check_REG_O_UL.Checked = this.checkEnableAlarm(((FCRdevice_V8)_device).REG_O_UL);
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V8.REG_ULAL, check_REG_ULAL.Checked);

            check_REG_UHAL.Checked = this.checkEnableAlarm(((FCRdevice_V8)_device).REG_UHAL);
            num_REG_UH.Value = (decimal)((FCRdevice_V8)_device).REG_UH;
            num_REG_T_UH.Value = (decimal)((FCRdevice_V8)_device).REG_T_UH;
            check_REG_O_UH.Checked = this.checkEnableAlarm(((FCRdevice_V8)_device).REG_O_UH);
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V8.REG_UHAL, check_REG_UHAL.Checked);
            check_REG_ILAL.Checked = this.checkEnableAlarm(((FCRdevice_V8)_device).REG_ILAL);
            num_REG_IL.Value = (decimal)((FCRdevice_V8)_device).REG_IL;
            num_REG_T_IL.Value = (decimal)((FCRdevice_V8)_device).REG_T_IL;
            check_REG_O_IL.Checked = this.checkEnableAlarm(((FCRdevice_V8)_device).REG_O_IL);
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V8.REG_ILAL, check_REG_ILAL.Checked);

            check_REG_IHAL.Checked = this.checkEnableAlarm(((FCRdevice_V8)_device).REG_IHAL);
            num_REG_IH.Value = (decimal)((FCRdevice_V8)_device).REG_IH;
            num_REG_T_IH.Value = (decimal)((FCRdevice_V8)_device).REG_T_IH;
            check_REG_O_IH.Checked = this.checkEnableAlarm(((FCRdevice_V8)_device).REG_O_IH);
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V8.REG_IHAL, check_REG_IHAL.Checked);

            check_REG_COAL.Checked = this.checkEnableAlarm(((FCRdevice_V8)_device).REG_COAL);
            num_REG__CO.Value = (decimal)((FCRdevice_V8)_device).REG__CO;
            num_REG_T_CO.Value = (decimal)((FCRdevice_V8)_device).REG_T_CO;
            check_REG_O_CO.Checked = this.checkEnableAlarm(((FCRdevice_V8)_device).REG_O_CO);
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V8.REG_COAL, check_REG_COAL.Checked);

            check_REG_HUAL.Checked = this.checkEnableAlarm(((FCRdevice_V8)_device).REG_HUAL);
            num_REG_THDU.Value = (decimal)((FCRdevice_V8)_device).REG_THDU;
            num_REG_T_HU.Value = (decimal)((FCRdevice_V8)_device).REG_T_HU;
            check_REG_O_HU.Checked = this.checkEnableAlarm(((FCRdevice_V8)_device).REG_O_HU);
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V8.REG_HUAL, check_REG_HUAL.Checked);

            check_REG_HIAL.Checked = this.checkEnableAlarm(((FCRdevice_V8)_device).REG_HIAL);
            num_REG_THDI.Value = (decimal)((FCRdevice_V8)_device).REG_THDI;
            num_REG_T_HI.Value = (decimal)((FCRdevice_V8)_device).REG_T_HI;
            check_REG_O_HI.Checked = this.checkEnableAlarm(((FCRdevice_V8)_device).REG_O_HI);
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V8.REG_HIAL, check_REG_HIAL.Checked);

            check_REG_OTAL.Checked = this.checkEnableAlarm(((FCRdevice_V8)_device).REG_OTAL);
            num_REG_TEPA.Value = (decimal)((FCRdevice_V8)_device).REG_TEPA;
            num_REG_T_TE.Value = (decimal)((FCRdevice_V8)_device).REG_T_TE;
            check_REG_O_TE.Checked = this.checkEnableAlarm(((FCRdevice_V8)_device).REG_O_TE);
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V8.REG_OTAL, check_REG_OTAL.Checked);

            // This flag has no numeric settings and no EnableAlarmGUI call.
            check_REG_RSAL.Checked = this.checkEnableAlarm(((FCRdevice_V8)_device).REG_RSAL);

            this.num_REG_TEPV.Value = (decimal)((FCRdevice_V8)_device).REG_TEPV;

            // Indexes stages and the V8 register arrays up to NUM_STAGES - 1. Each array must be
            // at least that long.
            for (int i = 0; i < this._device.NUM_STAGES; i++)
            {
                // Both status values are assigned before StatusRefresh, so the refresh works from
                // the current device data.
                this.stages[i].StatusV6 = ((FCRdevice_V8)_device).REG_STST[i];
                this.stages[i].StageStatus = Convert.ToInt16(((FCRdevice_V8)_device).REG_FIST[i]);
                this.stages[i].StatusRefresh();
                this.stages[i].SetStage_POWER(((FCRdevice_V8)_device).REG_ST_P[i]);
                this.stages[i].numericUpDown_STAGE_DISCHARGE.Value = (decimal)((FCRdevice_V8)_device).REG_DITI[i];
                this.stages[i].numericUpDown_STAGE_OFFDELAY.Value = (decimal)((FCRdevice_V8)_device).REG_DIPA[i];
                this.stages[i].numericUpDown_STAGE_OFFCOUNT.Value = (decimal)((FCRdevice_V8)_device).REG_RSST[i];
            }

            // Only when the register is not ON is ApplyEIC(false) called. ON just checks the box.
            if (((FCRdevice_V8)_device).REG_E_IC == ON)
            {
                this.check_REG_E_IC.Checked = true;
            }
            else
            {
                this.check_REG_E_IC.Checked = false;
                this.ApplyEIC(false);
            }
        }
   

        /// <summary>
        /// Writes the form's controls into a V5 device object, the opposite direction from the
        /// refresh methods. minorVersion 10 also writes REG_CODE, REG_UN, REG_C_ST, REG_TEPV and
        /// REG_TEPA. Any other minorVersion leaves those registers as they were. Decimal control
        /// values are cast to float, so a value with more precision than float holds is rounded.
        /// </summary>
        private void refreshObject_V5(int minorVersion)
        {
            // Rebuilds a signed value from the direction combo and the magnitude. Index 0 keeps
            // the sign, and any other index, including -1, negates it. For example, index 1 with
            // 0.90 stores -0.90.
            if (this.comboBox_INDCAP_REG_COS1.SelectedIndex == 0)
                ((FCRdevice_V5)_device).REG_EFFECT1 = (float)this.num_REG_COS1.Value;
            else
                ((FCRdevice_V5)_device).REG_EFFECT1 = (float)this.num_REG_COS1.Value * -1;

            // The second setpoint is rebuilt the same way from its own combo and magnitude.
            if (this.comboBox_INDCAP_REG_COS2.SelectedIndex == 0)
                ((FCRdevice_V5)_device).REG_EFFECT2 = (float)this.num_REG_COS2.Value;
            else
                ((FCRdevice_V5)_device).REG_EFFECT2 = (float)this.num_REG_COS2.Value * -1;

            ((FCRdevice_V5)_device).REG_CURRENT_CONVERSION = (float)this.num_REG_I_TR.Value;
            ((FCRdevice_V5)_device).REG_VOLTAGE_CONVERSION = (float)this.num_REG_U_TR.Value;
            ((FCRdevice_V5)_device).REG_SWITCH_OFF_LATENCY = (float)this.num_REG_SHTD.Value;
            ((FCRdevice_V5)_device).REG_CONNECTION_CONFIG = (float)this.comboBox_REG_COCO.SelectedItem;

            // Maps combo index 2, 1 and 0 to AUTO, OFF and ON. With no selection (-1), no case
            // matches and the register keeps its previous value.
            switch (this.comboBox_REG__COS.SelectedIndex)
            {
                case 2:
                    ((FCRdevice_V5)_device).REG_AVG_IND_EFFECT = AUTO;
                    break;
                case 1:
                    ((FCRdevice_V5)_device).REG_AVG_IND_EFFECT = OFF;
                    break;
                case 0:
                    ((FCRdevice_V5)_device).REG_AVG_IND_EFFECT = ON;
                    break;
            }

            ((FCRdevice_V5)_device).REG_RCPO = (float)this.num_REG_RCPO.Value;
           
            // Only minorVersion 10 writes these three registers. For other versions the object
            // keeps whatever values they already had.
            switch (minorVersion)
            {
                case 10:
                    ((FCRdevice_V5)_device).REG_CODE = (int)this.num_REG_CODE.Value; 
                    ((FCRdevice_V5)_device).REG_UN = (float)this.num51_REG_UN.Value;

                    // A checked box stores ON, and an unchecked one stores OFF.
                    if (this.check_REG_C_ST.Checked)
                        ((FCRdevice_V5)_device).REG_C_ST = ON;
                    else
                        ((FCRdevice_V5)_device).REG_C_ST = OFF;
                break;
           }


         

            // Each alarm combo maps index 0 to OFF and every other index to ON, so a combo with no
            // selection (-1) stores ON.
            if (this.comboBox_ALARM_UNDERVOLTAGE.SelectedIndex == 0)
                ((FCRdevice_V5)_device).REG_ALARM_UNDERVOLTAGE = OFF;
            else
                ((FCRdevice_V5)_device).REG_ALARM_UNDERVOLTAGE = ON;

            if (this.comboBox_ALARM_OVERVOLTAGE.SelectedIndex == 0)
                ((FCRdevice_V5)_device).REG_ALARM_OVERVOLTAGE = OFF;
            else
                ((FCRdevice_V5)_device).REG_ALARM_OVERVOLTAGE = ON;

            if (this.comboBox_ALARM_UNDERCURRENT.SelectedIndex == 0)
                ((FCRdevice_V5)_device).REG_ALARM_UNDERCURRENT = OFF;
            else
                ((FCRdevice_V5)_device).REG_ALARM_UNDERCURRENT = ON;

            if (this.comboBox_ALARM_OVERCURRENT.SelectedIndex == 0)
                ((FCRdevice_V5)_device).REG_ALARM_OVERCURRENT = OFF;
            else
                ((FCRdevice_V5)_device).REG_ALARM_OVERCURRENT = ON;

            if (this.comboBox_ALARM_EFFECT.SelectedIndex == 0)
                ((FCRdevice_V5)_device).REG_ALARM_EFFECT = OFF;
            else
                ((FCRdevice_V5)_device).REG_ALARM_EFFECT = ON;

            if (this.comboBox_ALARM_HARMONIC.SelectedIndex == 0)
                ((FCRdevice_V5)_device).REG_ALARM_HARMONIC = OFF;
            else
                ((FCRdevice_V5)_device).REG_ALARM_HARMONIC = ON;

            if (this.comboBox_ALARM_TEMPERATURE.SelectedIndex == 0)
                ((FCRdevice_V5)_device).REG_ALARM_TEMPERATURE = OFF;
            else
                ((FCRdevice_V5)_device).REG_ALARM_TEMPERATURE = ON;

            // This follows the same rule as the other alarm combos: index 0 gives OFF, and
            // anything else gives ON.
            if (this.comboBox_ALARM_SWITCH_COUNT.SelectedIndex == 0)
                    ((FCRdevice_V5)_device).REG_ALARM_SWITCH_COUNT = OFF;
                else
                    ((FCRdevice_V5)_device).REG_ALARM_SWITCH_COUNT = ON;


            // As in the earlier switch, only minorVersion 10 writes these two registers.
            switch (minorVersion)
            {
                case 10:
                    ((FCRdevice_V5)_device).REG_TEPV = (float)this.num51_REG_TEPV.Value;
                    ((FCRdevice_V5)_device).REG_TEPA = (float)this.num51_REG_TEPA.Value;
                  break;
             }

            ((FCRdevice_V5)_device).REG_HARM_COMPONENT_3TH = (float)this.numericUpDown_HARM_COMPONENT_3TH.Value;
            ((FCRdevice_V5)_device).REG_HARM_COMPONENT_5TH = (float)this.numericUpDown_HARM_COMPONENT_5TH.Value;
            ((FCRdevice_V5)_device).REG_HARM_COMPONENT_7TH = (float)this.numericUpDown_HARM_COMPONENT_7TH.Value;
            ((FCRdevice_V5)_device).REG_HARM_COMPONENT_9TH = (float)this.numericUpDown_HARM_COMPONENT_9TH.Value;
            ((FCRdevice_V5)_device).REG_HARM_COMPONENT_11TH = (float)this.numericUpDown_HARM_COMPONENT_11TH.Value;
            ((FCRdevice_V5)_device).REG_HARM_COMPONENT_13TH = (float)this.numericUpDown_HARM_COMPONENT_13TH.Value;
            ((FCRdevice_V5)_device).REG_HARM_COMPONENT_15TH = (float)this.numericUpDown_HARM_COMPONENT_15TH.Value;
            ((FCRdevice_V5)_device).REG_HARM_COMPONENT_17TH = (float)this.numericUpDown_HARM_COMPONENT_17TH.Value;
            ((FCRdevice_V5)_device).REG_HARM_COMPONENT_19TH = (float)this.numericUpDown_HARM_COMPONENT_19TH.Value;

            // For each stage, discharge and off-delay are multiplied by 3200 and off-count is
            // divided by 1000 before they are stored. For example, a discharge of 2 stores 6400,
            // and an off-count of 500 stores 0.5. The stages array and each V5 stage array must
            // hold at least NUM_STAGES entries.
            for (int i = 0; i < this._device.NUM_STAGES; i++)
            {
                ((FCRdevice_V5)_device).REG_STAGE_STATE[i] = this.stages[i].GetStage_STATUS();
                ((FCRdevice_V5)_device).REG_STAGE_POWER[i] = this.stages[i].GetStage_POWER();
                ((FCRdevice_V5)_device).REG_STAGE_DISCHARGE[i] = (float)this.stages[i].numericUpDown_STAGE_DISCHARGE.Value * 3200;
                ((FCRdevice_V5)_device).REG_STAGE_OFF_DELAY[i] = (float)this.stages[i].numericUpDown_STAGE_OFFDELAY.Value * 3200;
                ((FCRdevice_V5)_device).REG_STAGE_OFF_COUNT[i] = (float)this.stages[i].numericUpDown_STAGE_OFFCOUNT.Value / 1000;
            }

        }   
    }
}
