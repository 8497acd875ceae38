/*
 * Sets up a device configuration form for several device firmware generations: localized captions,
 * the visible stage controls, combo-box lists and which fields are shown. Each i18n_V5, i18n_V6
 * and i18n_V8 method reads its captions by key from the shared resource manager _res.
 * fillListBox_V5 and fillListBox_V6 fill lists from enum values and fixed angle lists, then show
 * or hide fields by DevVersion. They pass _res and DevVersion to every Stage before calling its
 * FillStage, and load storage settings from StorageParam. addStages uses _device.NUM_STAGES to
 * decide how many of the twelve stage controls stay visible.
 */
using System;
using System.Linq;
using PMS;
using FCR_Enum = PMS.FCR_Enum;
using System.Threading;

namespace FCR
{
    public partial class FormConfigure : PMS.ClassDeviceConfig
    {

        #region I18n

        /// <summary>
        /// Sets captions for the version 5 layout, which has its own alarm tab (tabPage_alarm_V5),
        /// plain alarm labels and a row of harmonic labels. It ends by localizing the upload
        /// interval picker with the same resource manager.
        /// </summary>
        private void i18n_V5()
        {
            // Window title and toolbar button captions share their keys with i18n_V6 and i18n_V8,
            // so changing one of these keys affects all three layouts.
            this.Text = _res.GetString("PLA33_FormConfigure_TEXT");
            toolStripButton_WRITECONFIG.Text = _res.GetString("PLA33_FormConfigure_MENUITEM1");
            toolStripButton_IMPORTCONFIG.Text = _res.GetString("PLA33_FormConfigure_MENUITEM2");
            toolStripButton_EXPORTCONFIG.Text = _res.GetString("PLA33_FormConfigure_MENUITEM3");

            tabPage_main.Text = _res.GetString("FCR12_FormConfigure_TABSTAGES_MAIN");
            tabPage_alarm_V5.Text = _res.GetString("FCR12_FormConfigure_TABSTAGES_ALARM");
            tabPage_harm.Text = _res.GetString("FCR12_FormConfigure_TABSTAGES_HARMONIC");
            tabPage_stage.Text = _res.GetString("FCR12_FormConfigure_TABSTAGES_STAGE");

            tabPage_about.Text = _res.GetString("PLA33_FormConfigure_TEXT_TABABOUT");

            label_main_REG_COS1.Text = _res.GetString("FCR12_REG_EFFECT1");
            label_main_REG_COS2.Text = _res.GetString("FCR12_REG_EFFECT2");
            label_main_REG_I_TR.Text = _res.GetString("FCR12_REG_CURRENT_CONVERSION");
            label_main_REG_U_TR.Text = _res.GetString("FCR12_REG_VOLTAGE_CONVERSION");
            label_main_REG_SHTD.Text = _res.GetString("FCR12_REG_SWITCH_OFF_LATENCY");
            label_REG_COCO.Text = _res.GetString("FCR12_REG_CONNECTION_CONFIG");
            label_main_REG__COS.Text = _res.GetString("FCR12_REG_AVG_IND_EFFECT");
            label_REG_RCPO.Text = _res.GetString("FCR_REG_RCPO");

            
            // These three controls get captions here even though fillListBox_V5 hides them,
            // because minor version 10 shows them again.
            check_REG_C_ST.Text = _res.GetString("FCR_REG_C_ST");
            label51_REG_CODE.Text = _res.GetString("FCR_REG_CODE");
            label51_REG_UN.Text = _res.GetString("FCR_REG_UN");





            // In the version 5 layout each alarm is a label beside a combo box; the later layouts
            // use check boxes for the same captions.
            label_ALARM_UNDERVOLTAGE.Text = _res.GetString("FCR12_REG_ALARM_UNDERVOLTAGE");
            label_ALARM_OVERVOLTAGE.Text = _res.GetString("FCR12_REG_ALARM_OVERVOLTAGE");
            label_ALARM_UNDERCURRENT.Text = _res.GetString("FCR12_REG_ALARM_UNDERCURRENT");
            label_ALARM_OVERCURRENT.Text = _res.GetString("FCR12_REG_ALARM_OVERCURRENT");
            label_ALARM_EFFECT.Text = _res.GetString("FCR12_REG_ALARM_EFFECT");
            label_ALARM_HARMONIC.Text = _res.GetString("FCR12_REG_ALARM_HARMONIC");
            label_ALARM_TEMPERATURE.Text = _res.GetString("FCR12_REG_ALARM_TEMPERATURE");
            label_ALARM_SWITCH_COUNT.Text = _res.GetString("FCR12_REG_ALARM_SWITCH_COUNT");
            // label_REG_TEPV and label51_REG_TEPV read the same key, so both show identical text.
            label_REG_TEPV.Text = _res.GetString("FCR12_REG_TEPV");
            label51_REG_TEPV.Text = _res.GetString("FCR12_REG_TEPV");
            label51_REG_TEPA.Text = _res.GetString("FCR12_REG_TEPA");


            // One label for each odd harmonic from 3rd to 19th, nine in all; only the version 5
            // method sets these.
            label_HARM_COMPONENT_3TH.Text = _res.GetString("FCR12_REG_HARM_VOLTAGE_3RD");
            label_HARM_COMPONENT_5TH.Text = _res.GetString("FCR12_REG_HARM_VOLTAGE_5RD");
            label_HARM_COMPONENT_7TH.Text = _res.GetString("FCR12_REG_HARM_VOLTAGE_7RD");
            label_HARM_COMPONENT_9TH.Text = _res.GetString("FCR12_REG_HARM_VOLTAGE_9RD");
            label_HARM_COMPONENT_11TH.Text = _res.GetString("FCR12_REG_HARM_VOLTAGE_11RD");
            label_HARM_COMPONENT_13TH.Text = _res.GetString("FCR12_REG_HARM_VOLTAGE_13RD");
            label_HARM_COMPONENT_15TH.Text = _res.GetString("FCR12_REG_HARM_VOLTAGE_15RD");
            label_HARM_COMPONENT_17TH.Text = _res.GetString("FCR12_REG_HARM_VOLTAGE_17RD");
            label_HARM_COMPONENT_19TH.Text = _res.GetString("FCR12_REG_HARM_VOLTAGE_19RD");

            groupBoxStorageSettings.Text = _res.GetString("FCR_STORAGE_SETTINGS");
            groupBoxSQL.Text = _res.GetString("FCR_SQL_VALUES");
            label2.Text = _res.GetString("FCR_SAVING_INTERVAL");
            tabPage_log.Text = _res.GetString("FCR_LOG");

            groupBoxMeasurement.Text = _res.GetString("FCR_MEASUREMENT");
            groupBoxRegulation.Text = _res.GetString("FCR_REGULATION");
            groupBoxOthers.Text = _res.GetString("FCR_OTHERS");

            // The picker is given _res before its own i18n call so that call can read captions
            // from the same resources as the form.
            uc_TimeIntervalPickerUpload.RES = this._res;
            uc_TimeIntervalPickerUpload.i18n();
        }

        /// <summary>
        /// Sets captions for the version 6 layout, which uses tabPage_alarm_V6 and extra regulation
        /// fields (TACO, E_IC, CASC, frequency, minimum current). It has no harmonic labels and no
        /// UN label.
        /// </summary>
        private void i18n_V6()
        {
            this.Text = _res.GetString("PLA33_FormConfigure_TEXT");
            toolStripButton_WRITECONFIG.Text = _res.GetString("PLA33_FormConfigure_MENUITEM1");
            toolStripButton_IMPORTCONFIG.Text = _res.GetString("PLA33_FormConfigure_MENUITEM2");
            toolStripButton_EXPORTCONFIG.Text = _res.GetString("PLA33_FormConfigure_MENUITEM3");

            tabPage_main.Text = _res.GetString("FCR12_FormConfigure_TABSTAGES_MAIN");
            tabPage_alarm_V6.Text = _res.GetString("FCR12_FormConfigure_TABSTAGES_ALARM");
            tabPage_harm.Text = _res.GetString("FCR12_FormConfigure_TABSTAGES_HARMONIC");
            tabPage_stage.Text = _res.GetString("FCR12_FormConfigure_TABSTAGES_STAGE");

            tabPage_about.Text = _res.GetString("PLA33_FormConfigure_TEXT_TABABOUT");

            label_main_REG_COS1.Text = _res.GetString("FCR12_REG_EFFECT1");
            label_main_REG_COS2.Text = _res.GetString("FCR12_REG_EFFECT2");
            label_main_REG_I_TR.Text = _res.GetString("FCR12_REG_CURRENT_CONVERSION");
            label_main_REG_U_TR.Text = _res.GetString("FCR12_REG_VOLTAGE_CONVERSION");
            label_main_REG_SHTD.Text = _res.GetString("FCR12_REG_SWITCH_OFF_LATENCY");
            label_REG_COCO.Text = _res.GetString("FCR12_REG_CONNECTION_CONFIG");
            label_main_REG__COS.Text = _res.GetString("FCR12_REG_AVG_IND_EFFECT");
            label_REG_RCPO.Text = _res.GetString("FCR_REG_RCPO");
            // TACO, E_IC and CASC captions exist only in the V6 and V8 methods; fillListBox_V5
            // hides these controls.
            label_REG_TACO.Text = _res.GetString("FCR_REG_TACO");
            
            check_REG_C_ST.Text = _res.GetString("FCR_REG_C_ST");
            check_REG_E_IC.Text = _res.GetString("FCR_REG_E_IC");
            label_REG_CASC.Text = _res.GetString("FCR_REG_CASC");
            label51_REG_CODE.Text = _res.GetString("FCR_REG_CODE");
            labelFrequency.Text = _res.GetString("FrequencyHz");
            labelMinCurrent.Text = _res.GetString("MinCurrentA");

            // Column headers for the alarm table: name, value, delay and affected stage.
            labelAlarmName.Text = _res.GetString("FCR12_REG_ALARM_NAME");
            labelAlarmValue.Text = _res.GetString("FCR12_REG_ALARM_VALUE");
            labelAlarmDuration.Text = _res.GetString("FCR12_REG_ALARM_DELAY");
            labelAlarmStage.Text = _res.GetString("FCR12_REG_ALARM_STAGEAFFECT");

            // Each alarm is a check box whose text is the alarm name. Harmonic voltage and current
            // alarms use their own keys (HUAL, HIAL) instead of the version 5 single harmonic
            // alarm key.
            check_REG_ULAL.Text = _res.GetString("FCR12_REG_ALARM_UNDERVOLTAGE");
            check_REG_UHAL.Text = _res.GetString("FCR12_REG_ALARM_OVERVOLTAGE");
            check_REG_ILAL.Text = _res.GetString("FCR12_REG_ALARM_UNDERCURRENT");
            check_REG_IHAL.Text = _res.GetString("FCR12_REG_ALARM_OVERCURRENT");
            check_REG_COAL.Text = _res.GetString("FCR12_REG_ALARM_EFFECT");
            check_REG_HUAL.Text = _res.GetString("FCR12_REG_HUAL");
            check_REG_HIAL.Text = _res.GetString("FCR12_REG_HIAL");
            check_REG_OTAL.Text = _res.GetString("FCR12_REG_ALARM_TEMPERATURE");
            check_REG_RSAL.Text = _res.GetString("FCR12_REG_ALARM_SWITCH_COUNT");
            label_REG_TEPV.Text = _res.GetString("FCR12_REG_TEPV");
            
            groupBoxStorageSettings.Text = _res.GetString("FCR_STORAGE_SETTINGS");
            groupBoxSQL.Text = _res.GetString("FCR_SQL_VALUES");
            label2.Text = _res.GetString("FCR_SAVING_INTERVAL");
            tabPage_log.Text = _res.GetString("FCR_LOG");

            groupBoxMeasurement.Text = _res.GetString("FCR_MEASUREMENT");
            groupBoxRegulation.Text = _res.GetString("FCR_REGULATION");
            groupBoxOthers.Text = _res.GetString("FCR_OTHERS");

            uc_TimeIntervalPickerUpload.RES = this._res;
            uc_TimeIntervalPickerUpload.i18n();
        }
        /// <summary>
        /// Same as i18n_V6 except that no caption is set for the second effect label (COS2) or for
        /// the four alarm table headers. It uses the same tabPage_alarm_V6 page.
        /// </summary>
        private void i18n_V8()
        {
            this.Text = _res.GetString("PLA33_FormConfigure_TEXT");
            toolStripButton_WRITECONFIG.Text = _res.GetString("PLA33_FormConfigure_MENUITEM1");
            toolStripButton_IMPORTCONFIG.Text = _res.GetString("PLA33_FormConfigure_MENUITEM2");
            toolStripButton_EXPORTCONFIG.Text = _res.GetString("PLA33_FormConfigure_MENUITEM3");

            tabPage_main.Text = _res.GetString("FCR12_FormConfigure_TABSTAGES_MAIN");
            tabPage_alarm_V6.Text = _res.GetString("FCR12_FormConfigure_TABSTAGES_ALARM");
            tabPage_harm.Text = _res.GetString("FCR12_FormConfigure_TABSTAGES_HARMONIC");
            tabPage_stage.Text = _res.GetString("FCR12_FormConfigure_TABSTAGES_STAGE");

            tabPage_about.Text = _res.GetString("PLA33_FormConfigure_TEXT_TABABOUT");

            // Only the first effect label is captioned here; label_main_REG_COS2 keeps whatever
            // text it already had.
            label_main_REG_COS1.Text = _res.GetString("FCR12_REG_EFFECT1");
            label_main_REG_I_TR.Text = _res.GetString("FCR12_REG_CURRENT_CONVERSION");
            label_main_REG_U_TR.Text = _res.GetString("FCR12_REG_VOLTAGE_CONVERSION");
            label_main_REG_SHTD.Text = _res.GetString("FCR12_REG_SWITCH_OFF_LATENCY");
            label_REG_COCO.Text = _res.GetString("FCR12_REG_CONNECTION_CONFIG");
            label_main_REG__COS.Text = _res.GetString("FCR12_REG_AVG_IND_EFFECT");
            label_REG_RCPO.Text = _res.GetString("FCR_REG_RCPO");
            label_REG_TACO.Text = _res.GetString("FCR_REG_TACO");

            check_REG_C_ST.Text = _res.GetString("FCR_REG_C_ST");
            check_REG_E_IC.Text = _res.GetString("FCR_REG_E_IC");
            label_REG_CASC.Text = _res.GetString("FCR_REG_CASC");
            label51_REG_CODE.Text = _res.GetString("FCR_REG_CODE");
            labelFrequency.Text = _res.GetString("FrequencyHz");
            labelMinCurrent.Text = _res.GetString("MinCurrentA");

            check_REG_ULAL.Text = _res.GetString("FCR12_REG_ALARM_UNDERVOLTAGE");
            check_REG_UHAL.Text = _res.GetString("FCR12_REG_ALARM_OVERVOLTAGE");
            check_REG_ILAL.Text = _res.GetString("FCR12_REG_ALARM_UNDERCURRENT");
            check_REG_IHAL.Text = _res.GetString("FCR12_REG_ALARM_OVERCURRENT");
            check_REG_COAL.Text = _res.GetString("FCR12_REG_ALARM_EFFECT");
            check_REG_HUAL.Text = _res.GetString("FCR12_REG_HUAL");
            check_REG_HIAL.Text = _res.GetString("FCR12_REG_HIAL");
            check_REG_OTAL.Text = _res.GetString("FCR12_REG_ALARM_TEMPERATURE");
            check_REG_RSAL.Text = _res.GetString("FCR12_REG_ALARM_SWITCH_COUNT");
            label_REG_TEPV.Text = _res.GetString("FCR12_REG_TEPV");

            groupBoxStorageSettings.Text = _res.GetString("FCR_STORAGE_SETTINGS");
            groupBoxSQL.Text = _res.GetString("FCR_SQL_VALUES");
            label2.Text = _res.GetString("FCR_SAVING_INTERVAL");
            tabPage_log.Text = _res.GetString("FCR_LOG");

            groupBoxMeasurement.Text = _res.GetString("FCR_MEASUREMENT");
            groupBoxRegulation.Text = _res.GetString("FCR_REGULATION");
            groupBoxOthers.Text = _res.GetString("FCR_OTHERS");

            // As in the other i18n methods, the picker gets _res first and is then told to re-read
            // its captions.
            uc_TimeIntervalPickerUpload.RES = this._res;
            uc_TimeIntervalPickerUpload.i18n();
        }
        #endregion
        /// <summary>
        /// Hides every Stage on the stage tab, then registers stage1 to stage12 in order so that
        /// index i in stages is stage i+1. It then shows and numbers only the first
        /// _device.NUM_STAGES. Example: with NUM_STAGES = 6, stage1 to stage6 get IDs 1 to 6 and
        /// are shown, and stage7 to stage12 stay hidden.
        /// </summary>
        private void addStages()
        {
            // The loop casts every control on tabPage_stage to Stage, so any other kind of control
            // placed on that tab throws InvalidCastException.
            foreach (Stage s in tabPage_stage.Controls)
            {
                s.Visible = false;
            }
            stages.Add(stage1);
            stages.Add(stage2);
            stages.Add(stage3);
            stages.Add(stage4);
            stages.Add(stage5);
            stages.Add(stage6);
            stages.Add(stage7);
            stages.Add(stage8);
            stages.Add(stage9);
            stages.Add(stage10);
            stages.Add(stage11);
            stages.Add(stage12);

            // NUM_STAGES above the number of stages in the list makes stages[i] throw. Zero leaves
            // every stage hidden.
            for (int i = 0; i < _device.NUM_STAGES; i++)
            {
                stages[i].ID = i + 1;
                stages[i].Visible = true;
            }
        }


        /// <summary>
        /// Fills the lists and sets field visibility for major version 5; minorVersion only decides
        /// the extra fields shown at the end. Lists built from enums follow the order of
        /// Enum.GetValues, which sorts by underlying value, so a combo index matches an enum value
        /// only when the values run 0, 1, 2 and so on.
        /// </summary>
        private void fillListBox_V5(int minorVersion)
        {
            comboBox_INDCAP_REG_COS1.Items.Clear();
            foreach (FCR_Enum.INDCAP val in Enum.GetValues(typeof(FCR_Enum.INDCAP)))
            {
                // Items are localized description strings, not enum values, taken for the current
                // thread culture; the same text goes into both effect combo boxes.
                comboBox_INDCAP_REG_COS1.Items.Add(val.EnumDescription(_res, Thread.CurrentThread.CurrentCulture));
                comboBox_INDCAP_REG_COS2.Items.Add(val.EnumDescription(_res, Thread.CurrentThread.CurrentCulture));
            }

            comboBox_REG_COCO.Items.Clear();
            // The seven connection angles for version 5, stored as float items. 90 sits at index 2
            // here, while the twelve-entry list in fillListBox_V6 puts it at index 3.
            comboBox_REG_COCO.Items.Add(0f);
            comboBox_REG_COCO.Items.Add(30f);
            comboBox_REG_COCO.Items.Add(90f);
            comboBox_REG_COCO.Items.Add(150f);
            comboBox_REG_COCO.Items.Add(210f);
            comboBox_REG_COCO.Items.Add(270f);
            comboBox_REG_COCO.Items.Add(330f);

            comboBox_REG__COS.Items.Clear();
            foreach (FCR_Enum.AVG_V5 val in Enum.GetValues(typeof(FCR_Enum.AVG_V5)))
            {
                // The averaging list comes from AVG_V5, not AVG_V6, so its length and texts can
                // differ from the version 6 list.
                comboBox_REG__COS.Items.Add(val.EnumDescription(_res, Thread.CurrentThread.CurrentCulture));
            }
            label_REG_RCPO.Visible = true;
            // RCPO is moved to fixed pixel positions here. fillListBox_V6 only changes its
            // visibility, so it keeps the designer location there.
            label_REG_RCPO.Location = new System.Drawing.Point(8, 315);
            num_REG_RCPO.Visible = true;
            num_REG_RCPO.Location = new System.Drawing.Point(270, 310);
            // Fields that only later layouts use are hidden. UN, CODE and C_ST are hidden too, but
            // the minor version 10 case at the end shows them again.
            label_DISTORSION_LIMIT.Visible = false;
            numericUpDown_DISTORSION_LIMIT.Visible = false;
            label_REG_TACO.Visible = false;
            num_REG_TACO.Visible = false;

            check_REG_C_ST.Visible = false;
            check_REG_E_IC.Visible = false;
            label_REG_CASC.Visible = false;
            num_REG_CASC.Visible = false;
            label51_REG_CODE.Visible = false;
            num_REG_CODE.Visible = false;

            label51_REG_UN.Visible = false;
            num51_REG_UN.Visible = false;

            // Each alarm combo is cleared and then filled with the raw ALARM enum values, not
            // localized descriptions. The combo therefore shows each value's ToString name and
            // returns the enum value as SelectedItem.
            comboBox_ALARM_UNDERVOLTAGE.Items.Clear();
            foreach (FCR_Enum.ALARM val in Enum.GetValues(typeof(FCR_Enum.ALARM)))
            {
                comboBox_ALARM_UNDERVOLTAGE.Items.Add(val);
            }
            comboBox_ALARM_OVERVOLTAGE.Items.Clear();
            foreach (FCR_Enum.ALARM val in Enum.GetValues(typeof(FCR_Enum.ALARM)))
            {
                comboBox_ALARM_OVERVOLTAGE.Items.Add(val);
            }
            comboBox_ALARM_UNDERCURRENT.Items.Clear();
            foreach (FCR_Enum.ALARM val in Enum.GetValues(typeof(FCR_Enum.ALARM)))
            {
                comboBox_ALARM_UNDERCURRENT.Items.Add(val);
            }
            comboBox_ALARM_OVERCURRENT.Items.Clear();
            foreach (FCR_Enum.ALARM val in Enum.GetValues(typeof(FCR_Enum.ALARM)))
            {
                comboBox_ALARM_OVERCURRENT.Items.Add(val);
            }
            comboBox_ALARM_EFFECT.Items.Clear();
            foreach (FCR_Enum.ALARM val in Enum.GetValues(typeof(FCR_Enum.ALARM)))
            {
                comboBox_ALARM_EFFECT.Items.Add(val);
            }
            comboBox_ALARM_HARMONIC.Items.Clear();
            foreach (FCR_Enum.ALARM val in Enum.GetValues(typeof(FCR_Enum.ALARM)))
            {
                comboBox_ALARM_HARMONIC.Items.Add(val);
            }
            comboBox_ALARM_TEMPERATURE.Items.Clear();
            foreach (FCR_Enum.ALARM val in Enum.GetValues(typeof(FCR_Enum.ALARM)))
            {
                comboBox_ALARM_TEMPERATURE.Items.Add(val);
            }
            comboBox_ALARM_SWITCH_COUNT.Items.Clear();
            foreach (FCR_Enum.ALARM val in Enum.GetValues(typeof(FCR_Enum.ALARM)))
            {
                comboBox_ALARM_SWITCH_COUNT.Items.Add(val);    
            }

            // TEPV and TEPA fields start hidden; only minor version 10 shows them.
            label51_REG_TEPV.Visible = false;
            label51_REG_TEPA.Visible = false;
            num51_REG_TEPV.Visible = false;
            num51_REG_TEPA.Visible = false;

            //Stages
            foreach (Stage stage in tabPage_stage.Controls)
            {
                stage.RES = _res;
                stage.i18n();
                stage.Version = DevVersion;
                stage.FillStage();
            }

            //Storage
            if (DevVersion.HW == TYPE_HW.HW_1)
            {
                var storageList = Enum.GetNames(typeof(TYPE_STORAGE)).ToList();
                comboBoxStorage.DataSource = storageList;
                comboBoxStorage.SelectedIndex = (int)StorageParam.TypeStorage;
            }
            // On hardware other than HW_1 the combo is not bound here, and an empty combo has
            // SelectedIndex -1, which matches no case. Only SQL storage loads a setting: the
            // upload interval in seconds, e.g. a 15 minute TimeSpan gives 900.
            switch (comboBoxStorage.SelectedIndex)
            {
                case (int)TYPE_STORAGE.NONE:
                    break;
                case (int)TYPE_STORAGE.SQL:
                    uc_TimeIntervalPickerUpload.SetIntervalSec(StorageParam.UploadInterval.TotalSeconds);
                    break;
                default:
                    break;
            }
            // Only minor version 10 shows the UN, CODE, C_ST, TEPV and TEPA fields; every other
            // minor leaves the hidden state set above.
            switch (minorVersion)
            {
                case 10:
                    label51_REG_UN.Visible = true;
                    num51_REG_UN.Visible = true;
                    label51_REG_CODE.Visible = true;
                    num_REG_CODE.Visible = true;
                    check_REG_C_ST.Visible = true;

                    label51_REG_TEPV.Visible = true;
                    label51_REG_TEPA.Visible = true;
                    num51_REG_TEPV.Visible = true;
                    num51_REG_TEPA.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Fills the lists and sets field visibility for the later layouts, choosing the angle list
        /// and the frequency and minimum current fields from DevVersion.Major and DevVersion.Minor.
        /// It ends with the same stage and storage steps as fillListBox_V5.
        /// </summary>
        private void fillListBox_V6()
        {
            comboBox_INDCAP_REG_COS1.Items.Clear();
            foreach (FCR_Enum.INDCAP val in Enum.GetValues(typeof(FCR_Enum.INDCAP)))
            {
                // As in fillListBox_V5, both effect combos receive the same localized INDCAP
                // descriptions.
                comboBox_INDCAP_REG_COS1.Items.Add(val.EnumDescription(_res, Thread.CurrentThread.CurrentCulture));
                comboBox_INDCAP_REG_COS2.Items.Add(val.EnumDescription(_res, Thread.CurrentThread.CurrentCulture));
            }

            comboBox_REG_COCO.Items.Clear();
            // The value list depends on the major version. Versions 6 to 8 get twelve entries in
            // steps of 30. Version 5 and any unlisted major get seven. Because the lists differ, one value sits at
            // different indexes: 90 is index 2 in the seven-entry list but index 3 in the
            // twelve-entry one.
            switch (DevVersion.Major)
            {
                case 5:
                    comboBox_REG_COCO.Items.Add(0f);
                    comboBox_REG_COCO.Items.Add(30f);
                    comboBox_REG_COCO.Items.Add(90f);
                    comboBox_REG_COCO.Items.Add(150f);
                    comboBox_REG_COCO.Items.Add(210f);
                    comboBox_REG_COCO.Items.Add(270f);
                    comboBox_REG_COCO.Items.Add(330f);
                    break;
                case 6:         
                case 7:
                case 8:
                    comboBox_REG_COCO.Items.Add(0f);
                    comboBox_REG_COCO.Items.Add(30f);
                    comboBox_REG_COCO.Items.Add(60f);
                    comboBox_REG_COCO.Items.Add(90f);
                    comboBox_REG_COCO.Items.Add(120f);
                    comboBox_REG_COCO.Items.Add(150f);
                    comboBox_REG_COCO.Items.Add(180f);
                    comboBox_REG_COCO.Items.Add(210f);
                    comboBox_REG_COCO.Items.Add(240f);
                    comboBox_REG_COCO.Items.Add(270f);
                    comboBox_REG_COCO.Items.Add(300f);
                    comboBox_REG_COCO.Items.Add(330f);

                    // Frequency and minimum current are shown only from 6.40 on and from 7.6 on:
                    // 6.39 and 7.5 skip them, while 6.40 and 7.6 show them. Major 8 never enters
                    // this block, so those controls keep their earlier visibility.
                    if ((DevVersion.Major == 6 && DevVersion.Minor >= 40) ||
                        ( DevVersion.Major == 7 && DevVersion.Minor >= 6))
                    {
                        // The frequency list is cleared first so that calling this method again
                        // does not duplicate the two entries.
                        comboBoxFrequency.Items.Clear();
                        comboBoxFrequency.Items.Add("50 Hz");
                        comboBoxFrequency.Items.Add("60 Hz");

                        // The upper limit is raised to 1000 before the control is shown, so values
                        // up to 1000 can be set and entered.
                        numericUpDownMinCurrent.Maximum = 1000;

                        comboBoxFrequency.Visible = true;
                        labelFrequency.Visible = true;
                        numericUpDownMinCurrent.Visible = true;
                        labelMinCurrent.Visible = true;
                    }
                    break;
                default:
                    comboBox_REG_COCO.Items.Add(0f);
                    comboBox_REG_COCO.Items.Add(30f);
                    comboBox_REG_COCO.Items.Add(90f);
                    comboBox_REG_COCO.Items.Add(150f);
                    comboBox_REG_COCO.Items.Add(210f);
                    comboBox_REG_COCO.Items.Add(270f);
                    comboBox_REG_COCO.Items.Add(330f);
                    break;
            }
            comboBox_REG__COS.Items.Clear();
            // The averaging list uses AVG_V6, so item indexes follow that enum and not AVG_V5.
            foreach (FCR_Enum.AVG_V6 val in Enum.GetValues(typeof(FCR_Enum.AVG_V6)))
            {
                comboBox_REG__COS.Items.Add(val.EnumDescription(_res, Thread.CurrentThread.CurrentCulture));
            }
            // Every regulation field hidden in the version 5 path is shown here, whatever the
            // minor version.
            label_REG_RCPO.Visible = true;
            num_REG_RCPO.Visible = true;
            label_REG_TACO.Visible = true;
            num_REG_TACO.Visible = true;

            check_REG_C_ST.Visible = true;
            check_REG_E_IC.Visible = true;
            label_REG_CASC.Visible = true;
            num_REG_CASC.Visible = true;
            label51_REG_CODE.Visible = true;
            num_REG_CODE.Visible = true;

            // UN is hidden for every major version handled here; only fillListBox_V5 with minor
            // version 10 shows it.
            label51_REG_UN.Visible = false;
            num51_REG_UN.Visible = false;

            //Stages
            foreach (Stage stage in tabPage_stage.Controls)
            {
                // Same per-stage order as in fillListBox_V5: resources and version are assigned
                // before i18n and FillStage run.
                stage.RES = _res;
                stage.i18n();
                stage.Version = DevVersion;
                stage.FillStage();
            }
            //Storage
            if (DevVersion.HW == TYPE_HW.HW_1)
            {
                var storageList = Enum.GetNames(typeof(TYPE_STORAGE)).ToList();
                comboBoxStorage.DataSource = storageList;
                comboBoxStorage.SelectedIndex = (int)StorageParam.TypeStorage;
            }
            switch (comboBoxStorage.SelectedIndex)
            {
                case (int)TYPE_STORAGE.NONE:
                    break;
                case (int)TYPE_STORAGE.SQL:
                    uc_TimeIntervalPickerUpload.SetIntervalSec(StorageParam.UploadInterval.TotalSeconds);
                    break;
                default:
                    break;
            }
        }
    }
}
