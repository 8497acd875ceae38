/*
 * Localizes the device configuration screen, fills its choice lists for the device's version, and
 * moves configuration between the form's controls, the `_device` object, XML files and the device.
 * A major version of 10 selects the `_V10` fill and refresh methods and the `GCRdevice_V10` type;
 * any other major version uses the plain methods and `GCRdevice_V`. Export and write first copy
 * the control values into `_device` through `refreshObject` or `refreshObject_V10`. Import
 * replaces `_device` and then pushes it back into the controls. Writing starts the background
 * worker `bgw` and then shows a modal progress dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace GCR
{
  public partial class FormConfigure : PMS.ClassDeviceConfig
  {
    /// <summary>
    /// Sets the caption of each tab, label, check box and group box from `_res` resource keys, so
    /// every displayed string follows the resource set and culture held by the form.
    /// </summary>
    private void i18n_V10()
    {
      this.Text = this._res.GetString("GCR12_FormConfigure_TEXT");
      this.toolStripButton_WRITECONFIG.Text = this._res.GetString("PLA33_FormConfigure_MENUITEM1");
      this.toolStripButton_IMPORTCONFIG.Text = this._res.GetString("PLA33_FormConfigure_MENUITEM2");
      this.toolStripButton_EXPORTCONFIG.Text = this._res.GetString("PLA33_FormConfigure_MENUITEM3");
      this.tabPage_main.Text = this._res.GetString("FCR12_FormConfigure_TABSTAGES_MAIN");
      this.tabPage_alarm_V10.Text = this._res.GetString("FCR12_FormConfigure_TABSTAGES_ALARM");
      this.tabPage_harm.Text = this._res.GetString("FCR12_FormConfigure_TABSTAGES_HARMONIC");
      this.tabPage_stage.Text = this._res.GetString("FCR12_FormConfigure_TABSTAGES_STAGE");
      this.tabPage_about.Text = this._res.GetString("PLA33_FormConfigure_TEXT_TABABOUT");
      this.label_main_EFFECT1.Text = this._res.GetString("FCR12_REG_EFFECT1");
      this.label_main_EFFECT2.Text = this._res.GetString("FCR12_REG_EFFECT2");
      this.label_CURRENT_CONVERSION.Text = this._res.GetString("FCR12_REG_CURRENT_CONVERSION");
      this.label_VOLTAGE_CONVERSION.Text = this._res.GetString("FCR12_REG_VOLTAGE_CONVERSION");
      this.label_SWITCH_OFF_LATENCY.Text = this._res.GetString("FCR12_REG_SWITCH_OFF_LATENCY");
      this.label_CONNECTION_CONFIG.Text = this._res.GetString("FCR12_REG_CONNECTION_CONFIG");
      this.label_AVG_IND_EFFECT.Text = this._res.GetString("FCR12_REG_AVG_IND_EFFECT");
      this.label_COSFI_PERIOD.Text = this._res.GetString("GCR12_REG_COSFI_PERIOD");
      this.label_COSFI_SWITCHING.Text = this._res.GetString("GCR12_REG_COSFI_SWITCHING");
      this.label_SAVE_MAX.Text = this._res.GetString("GCR12_REG_SAVE_MAX");
      this.label_REG_TACO.Text = this._res.GetString("FCR_REG_TACO");
      this.check_REG_C_ST.Text = this._res.GetString("FCR_REG_C_ST");
      this.check_REG_E_IC.Text = this._res.GetString("FCR_REG_E_IC");
      this.label_REG_CASC.Text = this._res.GetString("FCR_REG_CASC");
      this.label51_REG_CODE.Text = this._res.GetString("FCR_REG_CODE");
      this.labelAlarmName.Text = this._res.GetString("FCR12_REG_ALARM_NAME");
      this.labelAlarmValue.Text = this._res.GetString("FCR12_REG_ALARM_VALUE");
      this.labelAlarmDuration.Text = this._res.GetString("FCR12_REG_ALARM_DELAY");
      this.labelAlarmStage.Text = this._res.GetString("FCR12_REG_ALARM_STAGEAFFECT");
      this.check_REG_ULAL.Text = this._res.GetString("FCR12_REG_ALARM_UNDERVOLTAGE");
      this.check_REG_UHAL.Text = this._res.GetString("FCR12_REG_ALARM_OVERVOLTAGE");
      this.check_REG_ILAL.Text = this._res.GetString("FCR12_REG_ALARM_UNDERCURRENT");
      this.check_REG_IHAL.Text = this._res.GetString("FCR12_REG_ALARM_OVERCURRENT");
      this.check_REG_COAL.Text = this._res.GetString("FCR12_REG_ALARM_EFFECT");
      this.check_REG_HUAL.Text = this._res.GetString("FCR12_REG_HUAL");
      this.check_REG_HIAL.Text = this._res.GetString("FCR12_REG_HIAL");
      this.check_REG_OTAL.Text = this._res.GetString("FCR12_REG_ALARM_TEMPERATURE");
      this.check_REG_RSAL.Text = this._res.GetString("FCR12_REG_ALARM_SWITCH_COUNT");
      this.label_REG_TEPV.Text = this._res.GetString("FCR12_REG_TEPV");
      this.groupBoxStorageSettings.Text = this._res.GetString("FCR_STORAGE_SETTINGS");
      this.groupBoxSQL.Text = this._res.GetString("FCR_SQL_VALUES");
      this.label2.Text = this._res.GetString("FCR_SAVING_INTERVAL");
      this.tabPage_log.Text = this._res.GetString("FCR_LOG");
      this.groupBoxMeasurement.Text = this._res.GetString("FCR_MEASUREMENT");
      this.groupBoxRegulation.Text = this._res.GetString("FCR_REGULATION");
      this.groupBoxOthers.Text = this._res.GetString("FCR_OTHERS");
      // The picker is given the form's resource set before its own `i18n` is called, in that
      // order.
      this.uc_TimeIntervalPickerUpload.RES = this._res;
      this.uc_TimeIntervalPickerUpload.i18n();
    }

    /// <summary>
    /// Fills the lists for versions other than 10. Enum-backed boxes show localized descriptions in
    /// `Enum.GetValues` order, which is sorted by underlying value, so a box's index and the enum's
    /// position line up.
    /// </summary>
    private void fillListBox()
    {
      this.comboBox_INDCAP_EFFECT1.Items.Clear();
      // One loop fills both effect boxes with the same localized `INDCAP` descriptions, so equal
      // indexes in the two boxes mean the same enum member.
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.INDCAP)))
      {
        this.comboBox_INDCAP_EFFECT1.Items.Add((object) PMS.EnumLocalize.EnumDescription((Enum) obj, this._res, Thread.CurrentThread.CurrentCulture));
        this.comboBox_INDCAP_EFFECT2.Items.Add((object) PMS.EnumLocalize.EnumDescription((Enum) obj, this._res, Thread.CurrentThread.CurrentCulture));
      }
      this.comboBox_CONNECTION_CONFIG.Items.Clear();
      // These versions offer six connection angles from 30 to 330 in steps of 60, stored as boxed
      // floats; version 10 offers twelve, from 0 to 330 in steps of 30.
      this.comboBox_CONNECTION_CONFIG.Items.Add((object) 30f);
      this.comboBox_CONNECTION_CONFIG.Items.Add((object) 90f);
      this.comboBox_CONNECTION_CONFIG.Items.Add((object) 150f);
      this.comboBox_CONNECTION_CONFIG.Items.Add((object) 210f);
      this.comboBox_CONNECTION_CONFIG.Items.Add((object) 270f);
      this.comboBox_CONNECTION_CONFIG.Items.Add((object) 330f);
      this.comboBox_AVG_IND_EFFECT.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.AVG)))
        this.comboBox_AVG_IND_EFFECT.Items.Add((object) PMS.EnumLocalize.EnumDescription((Enum) obj, this._res, Thread.CurrentThread.CurrentCulture));
      this.comboBox_COSFI_SWITCHING.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.COSFI_SWITCHING)))
        this.comboBox_COSFI_SWITCHING.Items.Add((object) PMS.EnumLocalize.EnumDescription((Enum) obj, this._res, Thread.CurrentThread.CurrentCulture));
      this.comboBox_SAVE_MAX.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.SAVE_MAX)))
        this.comboBox_SAVE_MAX.Items.Add((object) PMS.EnumLocalize.EnumDescription((Enum) obj, this._res, Thread.CurrentThread.CurrentCulture));
      this.comboBox_ALARM_UNDERVOLTAGE.Items.Clear();
      // The alarm boxes hold the `ALARM` enum values themselves rather than localized text, so the
      // text shown is each member's name and a selected item can be cast straight back to the
      // enum.
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.ALARM)))
        this.comboBox_ALARM_UNDERVOLTAGE.Items.Add(obj);
      this.comboBox_ALARM_OVERVOLTAGE.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.ALARM)))
        this.comboBox_ALARM_OVERVOLTAGE.Items.Add(obj);
      this.comboBox_ALARM_UNDERCURRENT.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.ALARM)))
        this.comboBox_ALARM_UNDERCURRENT.Items.Add(obj);
      this.comboBox_ALARM_OVERCURRENT.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.ALARM)))
        this.comboBox_ALARM_OVERCURRENT.Items.Add(obj);
      this.comboBox_ALARM_EFFECT.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.ALARM)))
        this.comboBox_ALARM_EFFECT.Items.Add(obj);
      this.comboBox_ALARM_HARMONIC.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.ALARM)))
        this.comboBox_ALARM_HARMONIC.Items.Add(obj);
      this.comboBox_ALARM_TEMPERATURE.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.ALARM)))
        this.comboBox_ALARM_TEMPERATURE.Items.Add(obj);
      this.comboBox_ALARM_SWITCH_COUNT.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.ALARM)))
        this.comboBox_ALARM_SWITCH_COUNT.Items.Add(obj);
      // Every control on the stage tab is cast to `Stage`, so a control of any other type on that
      // tab would throw `InvalidCastException`. Each stage is given the resources, localized, and
      // then filled.
      foreach (Stage stage in this.tabPage_stage.Controls)
      {
        stage.RES = this._res;
        stage.i18n();
        stage.FillStage();
      }
      // The storage controls are set up only for V2 hardware; for any other hardware the method
      // ends here.
      if (this.DevVersion.HW != PMS.TYPE_HW.V2)
        return;
      List<string> list = ((IEnumerable<string>) Enum.GetNames(typeof (PMS.TYPE_STORAGE))).ToList<string>();
      this.comboBoxStorage.DataSource = (object) list;
      // Setting the index from `(int)TypeStorage` relies on the enum's values matching the
      // positions of its names, for example 0, 1, 2 in declaration order.
      this.comboBoxStorage.SelectedIndex = (int) this.StorageParam.TypeStorage;
      // Only when index 1 is selected does the upload picker get the stored interval, in seconds;
      // an interval of 15 minutes, for example, is passed as 900.
      if (this.comboBoxStorage.SelectedIndex != 1)
        return;
      this.uc_TimeIntervalPickerUpload.SetIntervalSec(this.StorageParam.UploadInterval.TotalSeconds);
    }

    /// <summary>
    /// Same as `fillListBox`, except for the twelve-angle connection list, the `AVG_V10` averaging
    /// enum, and the version being passed to each stage.
    /// </summary>
    private void fillListBox_V10()
    {
      this.comboBox_INDCAP_EFFECT1.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.INDCAP)))
      {
        this.comboBox_INDCAP_EFFECT1.Items.Add((object) PMS.EnumLocalize.EnumDescription((Enum) obj, this._res, Thread.CurrentThread.CurrentCulture));
        this.comboBox_INDCAP_EFFECT2.Items.Add((object) PMS.EnumLocalize.EnumDescription((Enum) obj, this._res, Thread.CurrentThread.CurrentCulture));
      }
      this.comboBox_CONNECTION_CONFIG.Items.Clear();
      this.comboBox_CONNECTION_CONFIG.Items.Add((object) 0.0f);
      this.comboBox_CONNECTION_CONFIG.Items.Add((object) 30f);
      this.comboBox_CONNECTION_CONFIG.Items.Add((object) 60f);
      this.comboBox_CONNECTION_CONFIG.Items.Add((object) 90f);
      this.comboBox_CONNECTION_CONFIG.Items.Add((object) 120f);
      this.comboBox_CONNECTION_CONFIG.Items.Add((object) 150f);
      this.comboBox_CONNECTION_CONFIG.Items.Add((object) 180f);
      this.comboBox_CONNECTION_CONFIG.Items.Add((object) 210f);
      this.comboBox_CONNECTION_CONFIG.Items.Add((object) 240f);
      this.comboBox_CONNECTION_CONFIG.Items.Add((object) 270f);
      this.comboBox_CONNECTION_CONFIG.Items.Add((object) 300f);
      this.comboBox_CONNECTION_CONFIG.Items.Add((object) 330f);
      this.comboBox_AVG_IND_EFFECT.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.AVG_V10)))
        this.comboBox_AVG_IND_EFFECT.Items.Add((object) PMS.EnumLocalize.EnumDescription((Enum) obj, this._res, Thread.CurrentThread.CurrentCulture));
      this.comboBox_COSFI_SWITCHING.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.COSFI_SWITCHING)))
        this.comboBox_COSFI_SWITCHING.Items.Add((object) PMS.EnumLocalize.EnumDescription((Enum) obj, this._res, Thread.CurrentThread.CurrentCulture));
      this.comboBox_SAVE_MAX.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.SAVE_MAX)))
        this.comboBox_SAVE_MAX.Items.Add((object) PMS.EnumLocalize.EnumDescription((Enum) obj, this._res, Thread.CurrentThread.CurrentCulture));
      this.comboBox_ALARM_UNDERVOLTAGE.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.ALARM)))
        this.comboBox_ALARM_UNDERVOLTAGE.Items.Add(obj);
      this.comboBox_ALARM_OVERVOLTAGE.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.ALARM)))
        this.comboBox_ALARM_OVERVOLTAGE.Items.Add(obj);
      this.comboBox_ALARM_UNDERCURRENT.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.ALARM)))
        this.comboBox_ALARM_UNDERCURRENT.Items.Add(obj);
      this.comboBox_ALARM_OVERCURRENT.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.ALARM)))
        this.comboBox_ALARM_OVERCURRENT.Items.Add(obj);
      this.comboBox_ALARM_EFFECT.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.ALARM)))
        this.comboBox_ALARM_EFFECT.Items.Add(obj);
      this.comboBox_ALARM_HARMONIC.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.ALARM)))
        this.comboBox_ALARM_HARMONIC.Items.Add(obj);
      this.comboBox_ALARM_TEMPERATURE.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.ALARM)))
        this.comboBox_ALARM_TEMPERATURE.Items.Add(obj);
      this.comboBox_ALARM_SWITCH_COUNT.Items.Clear();
      foreach (object obj in Enum.GetValues(typeof (PMS.GCREnum.ALARM)))
        this.comboBox_ALARM_SWITCH_COUNT.Items.Add(obj);
      foreach (Stage stage in this.tabPage_stage.Controls)
      {
        stage.RES = this._res;
        stage.i18n();
        // The stage receives the device version before `FillStage` runs.
        stage.Version = this.DevVersion;
        stage.FillStage();
      }
      if (this.DevVersion.HW != PMS.TYPE_HW.V2)
        return;
      List<string> list = ((IEnumerable<string>) Enum.GetNames(typeof (PMS.TYPE_STORAGE))).ToList<string>();
      this.comboBoxStorage.DataSource = (object) list;
      this.comboBoxStorage.SelectedIndex = (int) this.StorageParam.TypeStorage;
      if (this.comboBoxStorage.SelectedIndex != 1)
        return;
      this.uc_TimeIntervalPickerUpload.SetIntervalSec(this.StorageParam.UploadInterval.TotalSeconds);
    }

    /// <summary>
    /// Rebuilds the SQL value checklist from `b`, a packed mask in which bit n checks item n. The
    /// list of blocks depends on the device type and on the major version.
    /// </summary>
    private void fill_SQLCheckedListBox(byte[] b)
    {
      // Adding a checked item raises ItemCheck, whose link to item 5 needs the whole list.
      this.checkedListBoxSQLValues.ItemCheck -= checkedListBoxSQLValues_ItemCheck;
      this.checkedListBoxSQLValues.Items.Clear();
      // An ICR (this screen) stores the blocks of its own list, which has no item 5 to link.
      if (this.DeviceType == PMS.TYPE_DEVICE.ICR)
      {
        // A null mask is treated as empty. Blocks at or beyond `stored.Count` stay unchecked; if
        // the mask converts to 8 bits and there are 12 blocks, blocks 8 to 11 are unchecked.
        BitArray stored = PMS.Utilities.ConvertByteArrToBitArr(b ?? new byte[0]);
        List<PMS.ICRvalues.SQLBlock> blocks = PMS.ICRvalues.SQLvalueList();
        for (int index = 0; index < blocks.Count; index++)
          this.checkedListBoxSQLValues.Items.Add((object) blocks[index], index < stored.Count && stored[index]);
        // This return skips the reattachment at the end, so on an ICR the ItemCheck handler stays
        // detached after the list is built.
        return;
      }
      // With no stored mask, every block is listed unchecked.
      if (b == null || b.Length == 0)
      {
        switch (this.DevVersion.Major)
        {
          case 10:
            PMS.GCRvalues.SqlValueList_V10().ForEach((Action<PMS.GCRvalues.SqlBlock>) (mv => this.checkedListBoxSQLValues.Items.Add((object) mv, false)));
            break;
          default:
            PMS.GCRvalues.SqlValueList().ForEach((Action<PMS.GCRvalues.SqlBlock>) (mv => this.checkedListBoxSQLValues.Items.Add((object) mv, false)));
            break;
        }
      }
      else
      {
        // `myBitArray` always ends up with exactly as many bits as the block list has items,
        // whether the copy succeeds or the catch runs.
        BitArray myBitArray = (BitArray) null;
        try
        {
          BitArray bitArray = PMS.Utilities.ConvertByteArrToBitArr(b);
          switch (this.DevVersion.Major)
          {
            case 10:
              myBitArray = new BitArray(PMS.GCRvalues.SqlValueList_V10().Count, false);
              break;
            default:
              myBitArray = new BitArray(PMS.GCRvalues.SqlValueList().Count, false);
              break;
          }
          // Copies only as far as the shorter of the two. A 16-bit mask against 10 blocks keeps
          // bits 0 to 9, and a 4-bit mask against 10 blocks leaves bits 4 to 9 false.
          for (int index = 0; index < bitArray.Count && index < myBitArray.Count; ++index)
            myBitArray[index] = bitArray[index];
        }
        catch
        {
          // Any exception while converting or copying falls back to a mask that is all false, so
          // the list still shows every block, unchecked.
          switch (this.DevVersion.Major)
          {
            case 10:
              myBitArray = new BitArray(PMS.GCRvalues.SqlValueList_V10().Count, false);
              break;
            default:
              myBitArray = new BitArray(PMS.GCRvalues.SqlValueList().Count, false);
              break;
          }
        }
        // The lambdas capture `index1` and advance it once per block, pairing the nth block with
        // bit n; the array was sized from the same list function, so `Get` stays in range.
        int index1 = 0;
        switch (this.DevVersion.Major)
        {
          case 10:
            PMS.GCRvalues.SqlValueList_V10().ForEach((Action<PMS.GCRvalues.SqlBlock>) (mv =>
            {
              this.checkedListBoxSQLValues.Items.Add((object) mv, myBitArray.Get(index1));
              ++index1;
            }));
            break;
          default:
            PMS.GCRvalues.SqlValueList().ForEach((Action<PMS.GCRvalues.SqlBlock>) (mv =>
            {
              this.checkedListBoxSQLValues.Items.Add((object) mv, myBitArray.Get(index1));
              ++index1;
            }));
            break;
        }
      }
      // The handler is attached again only after every item is in place, so the checks set while
      // adding items never reach it.
      this.checkedListBoxSQLValues.ItemCheck += checkedListBoxSQLValues_ItemCheck;
    }

    private void toolStripButton_WRITECONFIG_Click(object sender, EventArgs e)
    {
      this.executeMenu_writeConfigure();
    }

    /// <summary>
    /// Copies the controls into `_device` before saving, so the file holds what is on screen. The
    /// serializer type follows the major version, matching the type that import expects for that
    /// same version.
    /// </summary>
    private void toolStripButton_EXPORTCONFIG_Click(object sender, EventArgs e)
    {
      Type overrides = (Type) null;
      switch (this.DevVersion.Major)
      {
        case 10:
          this.refreshObject_V10();
          overrides = typeof (GCRdevice_V10);
          break;
        default:
          this.refreshObject();
          overrides = typeof (GCRdevice_V);
          break;
      }
      SaveFileDialog saveFileDialog = new SaveFileDialog();
      saveFileDialog.Filter = "JALVIRIA GCR config file (*.xml)|*.xml";
      saveFileDialog.RestoreDirectory = true;
      // For example, a major version of 10 gives "<type>_v10_config.xml".
      saveFileDialog.FileName = this._deviceType + "_v" + (object) this.DevVersion.Major + "_config.xml";
      if (saveFileDialog.ShowDialog() != DialogResult.OK)
        return;
      // `FileMode.Create` overwrites any existing file of the chosen name.
      using (FileStream fileStream = new FileStream(saveFileDialog.FileName, FileMode.Create))
        new XmlSerializer(overrides).Serialize((Stream) fileStream, (object) this._device);
    }

    /// <summary>
    /// The serializer type is chosen from the connected device's major version, so a file exported
    /// under another major version is expected to fail to deserialize and reach the error message.
    /// </summary>
    private void toolStripButton_IMPORTCONFIG_Click(object sender, EventArgs e)
    {
      Type type = (Type) null;
      switch (this.DevVersion.Major)
      {
        case 10:
          type = typeof (GCRdevice_V10);
          break;
        default:
          type = typeof (GCRdevice_V);
          break;
      }
      OpenFileDialog openFileDialog = new OpenFileDialog();
      openFileDialog.Filter = "JALVIRIA GCR config file (*.xml)|*.xml";
      openFileDialog.RestoreDirectory = true;
      if (openFileDialog.ShowDialog() != DialogResult.OK)
        return;
      // `FileShare.ReadWrite` allows the file to be opened while another process has it open for
      // writing.
      using (FileStream fileStream = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
      {
        XmlSerializer xmlSerializer = new XmlSerializer(type);
        object obj = (object) null;
        try
        {
          // DTDs are prohibited and no resolver is set, so a file with a DOCTYPE throws during
          // reading and is reported by the catch below like any other bad file.
          XmlReaderSettings settings = new XmlReaderSettings();
          settings.DtdProcessing = DtdProcessing.Prohibit;
          settings.XmlResolver = (XmlResolver) null;
          using (XmlReader xmlReader = XmlReader.Create((Stream) fileStream, settings))
            obj = xmlSerializer.Deserialize(xmlReader);
        }
        catch
        {
          // Every deserialization failure, not only a version mismatch, shows this message and
          // returns, leaving `_device` and the controls unchanged.
          int num = (int) MessageBox.Show("Incorrect file config version!", "PMS", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
        switch (this.DevVersion.Major)
        {
          case 10:
            // The object is cast back to the base `GCRdevice` type. The cast matches the
            // serializer type chosen above for the same major version, and the controls are then
            // refreshed from the new object.
            this._device = (GCRdevice) (GCRdevice_V10) obj;
            this.refreshFormConfigure_V10();
            break;
          default:
            this._device = (GCRdevice) (GCRdevice_V) obj;
            this.refreshFormConfigure();
            break;
        }
      }
    }

    /// <summary>
    /// The version-specific refresh copies the controls into `_device` first, so the background
    /// worker writes the values now on screen.
    /// </summary>
    private void executeMenu_writeConfigure()
    {
      switch (this.DevVersion.Major)
      {
        case 10:
          this.refreshObject_V10();
          break;
        default:
          this.refreshObject();
          break;
      }
      this.frmProgressBar.Text = this._res.GetString("FCR12_FormConfigure_PROGRESSBAR_SAVECONFIGURE");
      // The worker is started before `ShowDialog`, because `ShowDialog` blocks this method until
      // the progress dialog closes. `RunWorkerAsync` throws `InvalidOperationException` if `bgw`
      // is still busy from an earlier write.
      this.bgw.RunWorkerAsync();
      int num = (int) this.frmProgressBar.ShowDialog();
    }

    /// <summary>
    /// The menu item runs the same write path as the toolbar button.
    /// </summary>
    private void menuItemConfigurationWrite_Click(object sender, EventArgs e)
    {
      this.executeMenu_writeConfigure();
    }
  }
}
