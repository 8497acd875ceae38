/*
 * Shows and edits an FCR controller's configuration. On Load, the firmware major version picks the
 * device model and tabs, the registers are read into that model in blocks, and the model is copied
 * into the controls. Write, export and import each start by copying the controls into _device
 * through refreshObject. They then send it from a background worker, serialize it to XML, or
 * replace it from XML and copy it back. Major 5 uses FCRdevice_V5, major 8 uses FCRdevice_V8, and
 * every other major reaching the later switches uses FCRdevice_V6.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using PMS;

namespace FCR
{
    /// <summary>
    /// Configuration screen of the FCR controller (firmware 5 to 8).
    /// </summary>
    public partial class FormConfigure : ClassDeviceConfig
    {
        /// <summary>
        /// Model of the open device. Reads fill it and refreshes copy it to or from the controls.
        /// Its runtime type must match the firmware so that the casts in the read, refresh and XML
        /// code succeed.
        /// </summary>
        FCRdevice _device = null;
        /// <summary>
        /// Marker values stored in float registers in place of a number. refreshFormConfigure_V5
        /// compares REG_AVG_IND_EFFECT, the alarm registers and REG_C_ST against them.
        /// </summary>
        private const float AUTO = 10000f;
        private const float OFF = 10001f;
        private const float ON = 10002f;
        private const int MASTERKEY = 6570;
        /// <summary>
        /// Function code of the 32-bit block reads (0x41).
        /// </summary>
        private const byte MODBUS_READ_FCE = 65;
        /// <summary>
        /// Values per block read.
        /// </summary>
        private const ushort READ_BLOCK = 12;
        /// <summary>
        /// One Stage control per stage. Index i shows element i of the device's per-stage arrays,
        /// so the list must hold at least NUM_STAGES entries before any refresh loop runs.
        /// </summary>
        private List<Stage> stages = new List<Stage>();

        delegate void SetProcProgressBarCallback(int percent);
        delegate void CloseProgressBarCallback(bool status);

        /// <summary>
        /// Number of stages the device reported before the screen opened (register 20).
        /// </summary>
        public int NumStages { get; set; }

        /// <summary>
        /// Wires the shared worker to the write handlers once, so every Write reuses the same
        /// BackgroundWorker and progress window.
        /// </summary>
        public FormConfigure()
        {
            InitializeComponent();
            // Replaced in the Load by the model of the firmware.
            _device = new FCRdevice();

            this.frmProgressBar = new FormProgressBar();
            this.bgw = new BackgroundWorker();
            this.bgw.WorkerReportsProgress = true;
            this.bgw.DoWork += new DoWorkEventHandler(backgroudWorkerWriteConfig_DoWork);
            this.bgw.ProgressChanged += new ProgressChangedEventHandler(backgroudWorker_ProgressChanged);
            this.bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroudWorkerWriteConfig_RunWorkerCompleted);
            // The upload interval is chosen without milliseconds or seconds; saveStorageConfig
            // reads it back through GetIntervalSec.
            this.uc_TimeIntervalPickerUpload.IsMsecShown = false;
            this.uc_TimeIntervalPickerUpload.IsSecShown = false;
        }

        /// <summary>
        /// Sets the screen up for the firmware, reads the configuration from the device and shows
        /// it, locked while the device has a code.
        /// </summary>
        private void FormConfigureFCR_Load(object sender, EventArgs e)
        {
            try
            {
                // Only majors 5 to 8 get a model. Anything else throws OnErrorReadConfiguration,
                // which the catch below turns into a disabled screen.
                switch (DevVersion.Major)
                {
                    case 5:
                        _device = new FCRdevice_V5();
                        i18n_V5();
                        fillListBox_V5(DevVersion.Minor);
                        tabControlConfig.TabPages.Remove(tabPage_alarm_V6);
                        break;
                    case 6:
                    case 7:
                        _device = new FCRdevice_V6();
                        i18n_V6();
                        fillListBox_V6();
                        tabControlConfig.TabPages.Remove(tabPage_alarm_V5);
                        break;
                    case 8:
                        _device = new FCRdevice_V8();
                        i18n_V8();
                        fillListBox_V6();
                        tabControlConfig.TabPages.Remove(tabPage_alarm_V5);
                        break;
                    default:
                        // No version read: nothing to show.
                        throw new OnErrorReadConfiguration("FCR: unknown firmware " + DevVersion);
                }
                base.TabText = DevVersion + ": " + this.DeviceLocate;
                // Set after the switch because the switch replaces _device. A device reporting
                // more than 12 stages is shown as 12.
                _device.NUM_STAGES = Math.Min(NumStages, 12);

                this.Cursor = Cursors.WaitCursor;
                // Must run before the refresh below, which copies from the freshly read model. The
                // returned lock code decides whether the controls are opened.
                float code = readConfigurationOfDevice();
                _device.IsConnected = true;

                addStages();
                // Code 0 means no lock, so the controls are opened and the unlock button is not
                // needed. Any other code leaves them locked.
                if (code == 0)
                {
                    unlockForVersion();
                    toolStripButton_UNLOCK.Enabled = false;
                }
                else
                {
                    lockForVersion();
                }
                switch (DevVersion.Major)
                {
                    case 5:
                        refreshFormConfigure_V5(DevVersion.Minor);
                        break;
                    case 8:
                        refreshFormConfigure_V8();
                        break;
                    default:
                        refreshFormConfigure_V6();
                        break;
                }
                fill_SQLCheckedListBox(StorageParam == null ? null : StorageParam.SQLvalues);
            }
            catch (OnErrorReadConfiguration err)
            {
                // Only OnErrorReadConfiguration is handled here: the screen stays open but cannot
                // be edited, written or exported. Other exceptions pass on, and the cursor is
                // still reset by finally.
                MessageBox.Show(_res.GetString("PLA33_FormConfigure_ERROR1") + Environment.NewLine + err.Message, _res.GetString("APP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tabControlConfig.Enabled = false;
                this.toolStripButton_WRITECONFIG.Enabled = false;
                this.toolStripButton_EXPORTCONFIG.Enabled = false;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads every register the write of this firmware sends, in blocks of READ_BLOCK values,
        /// and the stage flags or states; returns the lock code (0: none). V5 minor 0 keeps its
        /// stage states in 356-367, so its float block ends at 355.
        /// </summary>
        private float readConfigurationOfDevice()
        {
            // V5 reads from register 200 to a fixed end, while majors 6 to 8 take their range from
            // the register map.
            if (DevVersion.Major == 5)
            {
                FCRdevice_V5 v5 = (FCRdevice_V5)_device;
                readBlocks(200, (ushort)(DevVersion.Minor == 10 ? 367 : 355), (start, reply, count) => v5.ReadConfiguration(start, reply, count));
                ushort states = FCRdevice_V5.StageStateRegister(DevVersion.Minor);
                // A zero register means this minor has no stage state block to read.
                if (states != 0)
                    v5.ReadStageStates(DevVersion.Minor, readConfigurationShort(states, (ushort)(DevVersion.Minor == 10 ? 23 : 12)));
                // Only minor 10 has a lock code register, so the other V5 minors always open
                // unlocked.
                return DevVersion.Minor == 10 ? v5.REG_CODE : 0;
            }

            // The map depends on both major and minor, so 6 and 7 share FCRdevice_V6 yet can read
            // different ranges.
            FCRregisterMap map = FCRregisterMap.For(DevVersion.Major, DevVersion.Minor);
            if (DevVersion.Major == 8)
            {
                FCRdevice_V8 v8 = (FCRdevice_V8)_device;
                readBlocks(map.COS1, map.Last, (start, reply, count) => v8.ReadConfiguration(map, start, reply, count));
                // The flags come through readConfigurationShort rather than the 32-bit block reads
                // used for the rest of the model.
                v8.ReadStageFlags(readConfigurationShort(21, 12));
                return v8.REG_CODE;
            }

            FCRdevice_V6 v6 = (FCRdevice_V6)_device;
            readBlocks(map.COS1, map.Last, (start, reply, count) => v6.ReadConfiguration(map, start, reply, count));
            v6.ReadStageFlags(readConfigurationShort(21, 12));
            return v6.REG_CODE;
        }

        /// <summary>
        /// Reads first..last as 32-bit values of two registers each, so a block of READ_BLOCK
        /// values advances start by 24 registers. Example for V5 minor 0 (200 to 355): starts 200,
        /// 224 up to 320 read 12 values each, and at 344 the count is (356 - 344) / 2 = 6, giving
        /// 78 values in all. The count rounds down, and nothing is read when first is not below
        /// last.
        /// </summary>
        private void readBlocks(ushort first, ushort last, Action<ushort, byte[], int> take)
        {
            for (int start = first; start < last; start += 2 * READ_BLOCK)
            {
                ushort count = (ushort)Math.Min(READ_BLOCK, (last + 1 - start) / 2);
                take((ushort)start, readConfiguration((ushort)start, count), count);
            }
        }

        /// <summary>
        /// Dispatches on the major version like the other switches here: 5 and 8 have their own
        /// lock, all others use the V6 one. unlockForVersion mirrors it.
        /// </summary>
        private void lockForVersion()
        {
            switch (DevVersion.Major)
            {
                case 5:
                    lock_v5();
                    break;
                case 8:
                    lock_v8();
                    break;
                default:
                    lock_v6();
                    break;
            }
        }

        private void unlockForVersion()
        {
            switch (DevVersion.Major)
            {
                case 5:
                    unlock_v5();
                    break;
                case 8:
                    unlock_v8();
                    break;
                default:
                    unlock_v6();
                    break;
            }
        }

        /// <summary>
        /// Copies the V5 device into the form; the inverse of refreshObject_V5.
        /// </summary>
        private void refreshFormConfigure_V5(int minorVersion)
        {
            // Nothing is copied while testOnline reports false, so the controls keep their
            // previous values.
            if (!testOnline())
                return;

            FCRdevice_V5 dev = (FCRdevice_V5)_device;
            // The sign of a power factor register picks index 0 or 1 in the combo, and the number
            // shows the magnitude: -0.95 selects index 1 and shows 0.95. Zero falls into the else
            // branch and selects index 1.
            if (dev.REG_EFFECT1 > 0)
            {
                this.comboBox_INDCAP_REG_COS1.SelectedIndex = 0;
                this.num_REG_COS1.Value = (decimal)dev.REG_EFFECT1;
            }
            else
            {
                this.comboBox_INDCAP_REG_COS1.SelectedIndex = 1;
                this.num_REG_COS1.Value = (decimal)dev.REG_EFFECT1 * -1;
            }
            if (dev.REG_EFFECT2 > 0)
            {
                this.comboBox_INDCAP_REG_COS2.SelectedIndex = 0;
                this.num_REG_COS2.Value = (decimal)dev.REG_EFFECT2;
            }
            else
            {
                this.comboBox_INDCAP_REG_COS2.SelectedIndex = 1;
                this.num_REG_COS2.Value = (decimal)dev.REG_EFFECT2 * -1;
            }

            this.num_REG_I_TR.Value = (decimal)dev.REG_CURRENT_CONVERSION;
            this.num_REG_U_TR.Value = (decimal)dev.REG_VOLTAGE_CONVERSION;
            this.num_REG_SHTD.Value = (decimal)dev.REG_SWITCH_OFF_LATENCY;
            // IndexOf gives -1 when the stored value is not among the items, which leaves the
            // combo without a selection.
            this.comboBox_REG_COCO.SelectedIndex = this.comboBox_REG_COCO.Items.IndexOf(dev.REG_CONNECTION_CONFIG);
            // The register is expected to hold one of the three markers. Any other value leaves
            // the combo as it was.
            switch ((int)dev.REG_AVG_IND_EFFECT)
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
            this.num_REG_RCPO.Value = (decimal)dev.REG_RCPO;

            if (minorVersion == 10)
            {
                // Assigning a NumericUpDown a value outside its range throws; the catch shows 0
                // instead of stopping the refresh.
                try
                {
                    this.num_REG_CODE.Value = dev.REG_CODE;
                }
                catch
                {
                    this.num_REG_CODE.Value = 0;
                }
                this.num51_REG_UN.Value = (decimal)dev.REG_UN;
                this.check_REG_C_ST.Checked = dev.REG_C_ST == ON;
                this.num51_REG_TEPV.Value = (decimal)dev.REG_TEPV;
                this.num51_REG_TEPA.Value = (decimal)dev.REG_TEPA;
            }

            // Only the OFF marker selects index 0; any other stored value is shown as index 1.
            this.comboBox_ALARM_UNDERVOLTAGE.SelectedIndex = dev.REG_ALARM_UNDERVOLTAGE == OFF ? 0 : 1;
            this.comboBox_ALARM_OVERVOLTAGE.SelectedIndex = dev.REG_ALARM_OVERVOLTAGE == OFF ? 0 : 1;
            this.comboBox_ALARM_UNDERCURRENT.SelectedIndex = dev.REG_ALARM_UNDERCURRENT == OFF ? 0 : 1;
            this.comboBox_ALARM_OVERCURRENT.SelectedIndex = dev.REG_ALARM_OVERCURRENT == OFF ? 0 : 1;
            this.comboBox_ALARM_EFFECT.SelectedIndex = dev.REG_ALARM_EFFECT == OFF ? 0 : 1;
            this.comboBox_ALARM_HARMONIC.SelectedIndex = dev.REG_ALARM_HARMONIC == OFF ? 0 : 1;
            this.comboBox_ALARM_TEMPERATURE.SelectedIndex = dev.REG_ALARM_TEMPERATURE == OFF ? 0 : 1;
            this.comboBox_ALARM_SWITCH_COUNT.SelectedIndex = dev.REG_ALARM_SWITCH_COUNT == OFF ? 0 : 1;

            this.numericUpDown_HARM_COMPONENT_3TH.Value = (decimal)dev.REG_HARM_COMPONENT_3TH;
            this.numericUpDown_HARM_COMPONENT_5TH.Value = (decimal)dev.REG_HARM_COMPONENT_5TH;
            this.numericUpDown_HARM_COMPONENT_7TH.Value = (decimal)dev.REG_HARM_COMPONENT_7TH;
            this.numericUpDown_HARM_COMPONENT_9TH.Value = (decimal)dev.REG_HARM_COMPONENT_9TH;
            this.numericUpDown_HARM_COMPONENT_11TH.Value = (decimal)dev.REG_HARM_COMPONENT_11TH;
            this.numericUpDown_HARM_COMPONENT_13TH.Value = (decimal)dev.REG_HARM_COMPONENT_13TH;
            this.numericUpDown_HARM_COMPONENT_15TH.Value = (decimal)dev.REG_HARM_COMPONENT_15TH;
            this.numericUpDown_HARM_COMPONENT_17TH.Value = (decimal)dev.REG_HARM_COMPONENT_17TH;
            this.numericUpDown_HARM_COMPONENT_19TH.Value = (decimal)dev.REG_HARM_COMPONENT_19TH;

            // Register values are scaled for display: a discharge or delay of 9600 shows 3, and a
            // switch count of 12 shows 12000. A scaled value above a control's Maximum (1000, or
            // 1000000 for the count) makes the assignment throw.
            for (int i = 0; i < this._device.NUM_STAGES; i++)
            {
                this.stages[i].StageStatus = dev.REG_STAGE_STATE[i];
                this.stages[i].StatusRefresh();
                this.stages[i].SetStage_POWER(dev.REG_STAGE_POWER[i]);
                this.stages[i].numericUpDown_STAGE_DISCHARGE.Value = (decimal)dev.REG_STAGE_DISCHARGE[i] / 3200;
                this.stages[i].numericUpDown_STAGE_OFFDELAY.Value = (decimal)dev.REG_STAGE_OFF_DELAY[i] / 3200;
                this.stages[i].numericUpDown_STAGE_OFFCOUNT.Value = (decimal)dev.REG_STAGE_OFF_COUNT[i] * 1000;
            }
        }

        /// <summary>
        /// Lists the values the server can log for this firmware (the list SQLworker reads), bit i
        /// of the stored selection checking item i.
        /// </summary>
        private void fill_SQLCheckedListBox(byte[] selection)
        {
            checkedListBoxSQLValues.Items.Clear();
            // An item with no stored bit, because the selection is shorter than the list, starts
            // unchecked.
            BitArray bits = Utilities.ConvertByteArrToBitArr(selection);
            List<FCR_values.SqlBlock> blocks = sqlValueList();
            // Adding a checked item raises ItemCheck, whose link to item 5 needs the whole list.
            checkedListBoxSQLValues.ItemCheck -= checkedListBoxSQLValues_ItemCheck;
            for (int i = 0; i < blocks.Count; i++)
                checkedListBoxSQLValues.Items.Add(blocks[i], i < bits.Count && bits[i]);
            checkedListBoxSQLValues.ItemCheck += checkedListBoxSQLValues_ItemCheck;
        }

        /// <summary>
        /// Majors 5, 6 and any others share the V6 list; only 7 and 8 have their own.
        /// </summary>
        private List<FCR_values.SqlBlock> sqlValueList()
        {
            switch (DevVersion.Major)
            {
                case 7:
                    return FCR_values.SQLvalueList_V7();
                case 8:
                    return FCR_values.SQLvalueList_V8();
                default:
                    return FCR_values.SQLvalueList_V6();
            }
        }

        /// <summary>
        /// Hands the logging settings of the screen to the main window, which stores them in the
        /// server's device table.
        /// </summary>
        private void saveStorageConfig()
        {
            ClassDeviceStorageParam ret = new ClassDeviceStorageParam();
            ret.DevVersion = base.DevVersion;
            ret.GUID = base.Guid;
            // No selection (-1) is stored as the first storage type.
            ret.TypeStorage = (TYPE_STORAGE)Math.Max(comboBoxStorage.SelectedIndex, 0);
            // Both intervals stay zero, and SQLvalues is not set, unless the storage type is SQL.
            ret.SaveFlashInterval = TimeSpan.FromSeconds(0);
            ret.UploadInterval = TimeSpan.FromSeconds(0);
            if (ret.TypeStorage == TYPE_STORAGE.SQL)
            {
                ret.UploadInterval = TimeSpan.FromSeconds(uc_TimeIntervalPickerUpload.GetIntervalSec());
                // The bit array is sized from the same firmware list that fill_SQLCheckedListBox
                // used to build the items, so every item has a bit.
                BitArray b = new BitArray(sqlValueList().Count);
                for (int i = 0; i < checkedListBoxSQLValues.Items.Count; i++)
                    b.Set(i, checkedListBoxSQLValues.GetItemChecked(i));
                ret.SQLvalues = Utilities.ConvertBitArrToByteArr(b);
            }
            SaveStorageConfig(ret);
        }

        private void toolStripButton_WRITECONFIG_Click(object sender, EventArgs e)
        {
            this.executeMenu_writeConfigure();
        }

        /// <summary>
        /// Copies the form into _device, which the write threads send, and writes it behind the
        /// progress window; the worker gets the minor version V5 needs.
        /// </summary>
        private void executeMenu_writeConfigure()
        {
            // Order matters: _device must hold the edited values before the worker starts sending
            // it.
            refreshObject();
            this.frmProgressBar.Text = this._res.GetString("FCR12_FormConfigure_PROGRESSBAR_SAVECONFIGURE");
            this.bgw.RunWorkerAsync(DevVersion.Minor);
            // ShowDialog blocks this form while the progress window is open, so Write cannot be
            // started again in the meantime.
            this.frmProgressBar.ShowDialog();
        }

        /// <summary>
        /// Copies the form into _device and returns the model type of the firmware.
        /// </summary>
        private Type refreshObject()
        {
            // exportConfiguration builds its serializer for the returned type, so the type must
            // match the model created in Load.
            switch (DevVersion.Major)
            {
                case 5:
                    refreshObject_V5(DevVersion.Minor);
                    return typeof(FCRdevice_V5);
                case 8:
                    refreshObject_V8();
                    return typeof(FCRdevice_V8);
                default:
                    refreshObject_V6();
                    return typeof(FCRdevice_V6);
            }
        }

        /// <summary>
        /// Saves the configuration shown as an XML file, as the GCR screen does.
        /// </summary>
        private void toolStripButton_EXPORTCONFIG_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "FCR config file (*.xml)|*.xml";
            saveFileDialog.RestoreDirectory = true;
            // For major 8 the suggested name ends in _v8_config.xml; FileMode.Create below
            // replaces an existing file.
            saveFileDialog.FileName = TYPE_DEVICE.FCR + "_v" + DevVersion.Major + "_config.xml";
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;
            using (FileStream fileStream = new FileStream(saveFileDialog.FileName, FileMode.Create))
                exportConfiguration(fileStream);
        }

        private void exportConfiguration(Stream stream)
        {
            // refreshObject runs first as the argument, so the file holds the values on screen
            // rather than only those last read.
            new XmlSerializer(refreshObject()).Serialize(stream, _device);
        }

        /// <summary>
        /// Loads a file of the same firmware into the form; the device is written only by Write.
        /// </summary>
        private void toolStripButton_IMPORTCONFIG_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "FCR config file (*.xml)|*.xml";
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;
            // FileShare.ReadWrite lets the file be read while another program still has it open.
            using (FileStream fileStream = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                importConfiguration(fileStream);
        }

        private void importConfiguration(Stream stream)
        {
            // The expected type follows the firmware, so a file saved for another model fails to
            // deserialize and is refused.
            Type type;
            switch (DevVersion.Major)
            {
                case 5:
                    type = typeof(FCRdevice_V5);
                    break;
                case 8:
                    type = typeof(FCRdevice_V8);
                    break;
                default:
                    type = typeof(FCRdevice_V6);
                    break;
            }
            object obj;
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // A file with a DTD is refused and ends up in the catch, just like a wrong
                // version.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader xmlReader = XmlReader.Create(stream, settings))
                    obj = new XmlSerializer(type).Deserialize(xmlReader);
            }
            catch
            {
                // On any failure, _device and the form stay as they were.
                MessageBox.Show("Incorrect file config version!", "PMS", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The loaded object replaces _device, so a later Write or export uses it rather than
            // what was read from the device.
            _device = (FCRdevice)obj;
            switch (DevVersion.Major)
            {
                case 5:
                    refreshFormConfigure_V5(DevVersion.Minor);
                    break;
                case 8:
                    refreshFormConfigure_V8();
                    break;
                default:
                    refreshFormConfigure_V6();
                    break;
            }
        }

        /// <summary>
        /// Notices of the server; the screen has nothing to redo for them.
        /// </summary>
        public void MessageFromServer(string Msg)
        {
            // All three notices are accepted and ignored, and any other message falls through the
            // switch as well.
            switch (Msg)
            {
                case "SINK_RELOAD_CONFIGUREDATA":
                    break;
                case "SINK_STOP_ONLINE_MEASURE":
                    break;
                case "SINK_START_ONLINE_MEASURE":
                    break;
            }
        }

        public void OnServerException(byte exception, string msg)
        {
            // Only the text is shown; the exception code is not used.
            MessageBox.Show(msg);
        }
    }
}
