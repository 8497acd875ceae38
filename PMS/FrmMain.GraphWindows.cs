/*
 * Loads a device's stored configuration on a BackgroundWorker, saves a device's storage settings
 * back to the server, and opens or re-shows one docked chart window per graph type and device.
 * Reading starts with a list of hashtables passed as the worker argument. The worker returns a
 * list of byte arrays, and the completion handler stores it in _config under _locker and closes
 * the wait dialog. Saving edits a copy of the server's dataset, sends it back, restarts the server
 * and reloads the device grid. Graph requests are keyed by graph type plus device GUID, so a
 * repeat request for the same pair reuses the open window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.ComponentModel;
using WeifenLuo.WinFormsUI.Docking;

namespace PMS
{
	public partial class FrmMain
	{
    #region --[Обработчики событий]----------------------------------------------------------------
    /// <summary>
    /// Поток
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BgwReadConfigDoWork(object sender, DoWorkEventArgs e)
    {
      var bgw = sender as BackgroundWorker;
      // The argument must be a List<Hashtable> with at least one table. The first table carries
      // the device type, server proxy, GUID and serial number that drive the branch chosen below.
      var argHelper = (List<Hashtable>)e.Argument;

      var configs = new List<byte[]>();

      // Получаем тип прибора из первой таблицы
      var di = argHelper[0];
      // These casts and lookups run before any try block, so a missing key or a value of the wrong
      // type ends the worker with an error rather than with an empty configuration.
      var typeDevice = (TYPE_DEVICE)di["type_device"];
      var srv = (AbstractRemoteServer)di["srv"];
      var guid = (string)di["guid"];
      var serialNumber = (string)di["serialNumber"];

      // The three PLA device types fetch one FTP configuration through the form's _srv field. All
      // other types hand the whole table list to the proxy taken from the first table.
      switch (typeDevice)
      {
        case TYPE_DEVICE.PLA44:
          try
          {
            // The third argument -1 is passed through unchanged, and the returned array becomes
            // the single element of the result list.
            var ba = _srv.Pla44LoadFtpConfiguration(guid, serialNumber, -1);
            configs.Add(ba);
          }
          catch (Exception ex)
          {
            Log.Error($@"bgwReadConfig_DoWork - Exception: {ex}");
            // If the call fails, an empty array takes its place, so these branches always return a
            // list with exactly one element and the completion handler can read element 0.
            configs.Add(new byte[0]);
          }
          finally
          {
            // Set in finally so the result is published on both the success and the failure path.
            e.Result = configs;
          }
          break;
        case TYPE_DEVICE.PLA34:
          try
          {
            // Same pattern as the PLA44 branch, using the PLA34 loader.
            var ba = _srv.Pla34LoadFtpConfiguration(guid, serialNumber, -1);
            configs.Add(ba);
          }
          catch (Exception ex)
          {
            Log.Error($@"bgwReadConfig_DoWork - Exception: {ex}");
            configs.Add(new byte[0]);
          }
          finally
          {
            e.Result = configs;
          }
          break;
        case TYPE_DEVICE.PLA404:
          try
          {
            // Same pattern again, using the PLA404 loader.
            var ba = _srv.Pla404LoadFtpConfiguration(guid, serialNumber, -1);
            configs.Add(ba);
          }
          catch (Exception ex)
          {
            Log.Error($@"bgwReadConfig_DoWork - Exception: {ex}");
            configs.Add(new byte[0]);
          }
          finally
          {
            e.Result = configs;
          }
          break;
        default:
          try
          {
            // In this branch the list is replaced by whatever the server returns. If the server
            // returns null, e.Result becomes null. If it returns an empty list, _config will have
            // no element 0. The server proxy in the tables stays here: Mono's remoting cannot
            // send a proxy back to the server it stands for.
            argHelper.ForEach(ht => ht.Remove("srv"));
            // The local srv was read from the first table before the "srv" entries were removed,
            // so this call still goes through that proxy. Only the tables sent as the argument
            // lose the key.
            configs = srv.ReadDeviceConfiguration(argHelper);
          }
          catch (Exception ex)
          {
            Log.Error($@"bgwReadConfig_DoWork - Exception: {ex}");
            // If the call throws, configs is still the empty list created at the top, because the
            // assignment never happened, so the result becomes a one-element list holding an empty
            // array.
            configs.Add(new byte[0]);
          }
          finally
          {
            e.Result = configs;
          }
          break;
      }
    }

    /// <summary>
    /// Выполнение работы потоком завершено
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BgwReadConfigRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // _config is written under _locker, so any other reader that takes the same lock never sees
      // a half-finished swap.
      lock (_locker)
      {
        // Whatever the worker set as Result is stored as is. This can be a one-element list from a
        // PLA branch, or the server's own list from the default branch.
        _config = (List<byte[]>)e.Result;
        if (_debug)
        {
          try
          {
            // Only in debug mode: if _config is empty or null, indexing element 0 throws, and the
            // catch below shows that message instead of the counts.
            MessageBox.Show($@"bgwReadConfig_RunWorkerCompleted, this.CONFIG.Count/this.CONFIG[0].Length: {_config.Count}/{_config[0].Length}", @"DEBUG", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          catch (Exception ee)
          {
            MessageBox.Show(ee.Message, @"DEBUG", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
      }
      // Setting this flag tells the wait dialog shown during the read to close. It is set after
      // _config is stored, so when the dialog goes away the new configuration is already in place.
      _waitDlg.ShouldCloseNow = true;
      Log.Info("bgwReadConfig_RunWorkerCompleted");
    }

    /// <summary>
    /// Сохраняем настройки в базу
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void frmMain_OnSaveStorageConfig(object sender, ClassDeviceStorageParam e)
    {
      // Works on a copy so the server's live dataset is changed only through SetDevConfigure
      // below. AcceptChanges clears any pending row states carried over from the original.
      var ds = (PMSdsServer)_srv.DSserver.Copy();
      ds.AcceptChanges();

      // Where is lazy, so each drs.First() call below runs the GUID search again. Each call
      // returns the same first matching row, and the settings are written to that row only.
      var drs = ds.DataTableDevices.Where(o =>
      {
        return o.GUID == e.GUID;
      });

      // If no device row has the event's GUID, nothing is saved, sent or restarted.
      if (drs.Any())
      {
        // Stays an empty array if serialization throws, so the row then gets an empty byte array
        // instead of the version object.
        byte[] bytesObject = new byte[] { };
        try
        {
          MemoryStream memStream = new MemoryStream();
          var binForm = new BinaryFormatter();
          // The device version object is stored in the row as BinaryFormatter bytes. Its type must
          // be serializable, or the catch leaves bytesObject empty.
          binForm.Serialize(memStream, e.DevVersion);
          bytesObject = memStream.ToArray();
        }
        catch (Exception ex)
        {
          Console.WriteLine(@"Exception caught in process: {0}", ex);
        }

        var bytesObjectAl = new byte[] { };
        try
        {
          MemoryStream memStream = new MemoryStream();
          var binForm = new BinaryFormatter();
          // The alarm list is serialized the same way, with the same empty-array fallback on
          // failure.
          binForm.Serialize(memStream, e.Alarms);
          bytesObjectAl = memStream.ToArray();
        }
        catch (Exception ex)
        {
          Console.WriteLine(@"Exception caught in process: {0}", ex);
        }
        drs.First().LIST_OF_ALARMS = bytesObjectAl;
        drs.First().VERSION_DEVICE = bytesObject;
        // The enum is stored as its integer value.
        drs.First().TYPE_STORAGE = (int)e.TypeStorage;
        // Intervals are stored as seconds in a double. For example, an upload interval of 00:05:00
        // is stored as 300, and a flash interval of 00:00:30 is stored as 30.
        drs.First().DB_SCAN_INTERVAL = e.UploadInterval.TotalSeconds;
        drs.First().FLASH_INTERVAL = e.SaveFlashInterval.TotalSeconds;
        drs.First().DB_SELECT_VALUES = e.SQLvalues;

        // This marks the edited row Unchanged again, so the dataset handed to the server carries
        // the new values with no pending row states.
        ds.AcceptChanges();
        // The whole copied dataset is sent back, not only the edited row.
        this._srv.SetDevConfigure(ds);
        // The running device takes the new settings at the restart, as after Edit devices.
        this._srv.RestartServer(true);
        // The grid is refreshed from _srv.DSserver, not from the local copy.
        this._frmDevices.ReloadDataGrid(_srv.DSserver);
      }
    }

    /// <summary>
    /// Отображение графика во flash-графике
    /// </summary>
    /// <param name="typeDevice"></param>
    /// <param name="guid"></param>
    /// <param name="locate"></param>
    /// <param name="measureName"></param>
    /// <param name="dt"></param>
    private void formOnlinePLA33_OnShowFlashGraph(string typeDevice, string guid, string locate, string measureName, DataTable dt)
    {
    }

    #endregion Обработчики событий-----------------------------------------------------------------

    #region --[Открытие окон во время работы]------------------------------------------------------

    private void formOnline_OnShowGraph(object sender, EventArgs e)
    {
      // The event args must actually be a GraphSettings, or this cast throws InvalidCastException
      // before any window is opened.
      var gs = (GraphSettings)e;
      // This key identifies one window per graph type and device. For example, GraphType UNI with
      // Guid "abc" gives "GRAPH?UNIabc". It is stored in the new form's Tag and passed to
      // FindDocument for lookups.
      var strGuid = $@"GRAPH?{gs.GraphType}{gs.Guid}";

      try
      {
        // The number of online points comes from the app setting TotalOnlinePoints.
        gs.Points = int.Parse(Utilities.GetAppSetting(_configurationApp, "TotalOnlinePoints"));
      }
      catch
      {
        // If the setting is missing or not a valid integer, int.Parse throws and the count falls
        // back to 1000.
        gs.Points = 1000;
      }

      // Every case follows the same steps. Look up an open document by key, checking its form type
      // with "as". If one is found, show it again. Otherwise create the form with the key,
      // resources and settings, then show it as an MDI child or as a floating dock window.
      switch (gs.GraphType)
      {
        case GRAPH_TYPE.UNI:
          // If a document with this key exists but is not a FrmGraphUNI, the "as" cast yields null
          // and a new window is created.
          var frmGraphUni = this.FindDocument(strGuid) as FrmGraphUNI;
          if (frmGraphUni != null)
          {
            // Re-showing the found form brings the existing window back instead of opening a
            // duplicate for the same device and graph type.
            frmGraphUni.Show(this.dockPanelMain);
          }
          else
          {
            // The _frmGraphUni field keeps only the most recently created UNI window. A second
            // device's window replaces the reference, while the first window stays open.
            this._frmGraphUni = new FrmGraphUNI { Tag = strGuid, RES = this._res, GraphSetting = gs };
            // When the dock panel is in SystemMdi style, the form becomes an ordinary MDI child of
            // the main form. In the other document styles it is added to the dock panel as a
            // floating window.
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphUni.MdiParent = this;
              _frmGraphUni.Show();
            }
            else
            {
              this._frmGraphUni.Show(this.dockPanelMain, DockState.Float);
            }
            // Called after every newly created window in each case, whichever show path was taken.
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.UNIHARM:
          // Harmonics window, with the same lookup-or-create steps as the UNI case.
          var frmGraphUniHarm = this.FindDocument(strGuid) as FrmGraphUNIharm64;
          if (frmGraphUniHarm != null)
          {
            frmGraphUniHarm.Show(this.dockPanelMain);
          }
          else
          {
            // Created with the same three settings as every other graph form: key in Tag, shared
            // resources and the graph settings with the point count filled in.
            this._frmGraphUniHarm64 = new FrmGraphUNIharm64 { Tag = strGuid, RES = this._res, GraphSetting = gs };

            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphUniHarm64.MdiParent = this;
              _frmGraphUniHarm64.Show();
            }
            else
            {
              this._frmGraphUniHarm64.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.VOLT1:
          // Voltage window of the first kind, with the same steps as above.
          var frmGraphVoltageType1 = this.FindDocument(strGuid) as FrmGraphVoltageType1;
          if (frmGraphVoltageType1 != null)
          {
            frmGraphVoltageType1.Show(this.dockPanelMain);
          }
          else
          {
            this._frmGraphVoltageType1 = new FrmGraphVoltageType1 { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphVoltageType1.MdiParent = this;
              _frmGraphVoltageType1.Show();
            }
            else
            {
              this._frmGraphVoltageType1.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.VOLT2:
          // Voltage window of the second kind, with the same steps as above.
          var frmGraphVoltageType2 = this.FindDocument(strGuid) as FrmGraphVoltageType2;
          if (frmGraphVoltageType2 != null)
          {
            frmGraphVoltageType2.Show(this.dockPanelMain);
          }
          else
          {
            this._frmGraphVoltageType2 = new FrmGraphVoltageType2 { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphVoltageType2.MdiParent = this;
              _frmGraphVoltageType2.Show();
            }
            else
            {
              this._frmGraphVoltageType2.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.THDU:
          var frmGraphThdu = this.FindDocument(strGuid) as FrmGraphTHDU;
          if (frmGraphThdu != null)
          {
            frmGraphThdu.Show(this.dockPanelMain);
          }
          else
          {
            this._frmGraphThdu = new FrmGraphTHDU { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphThdu.MdiParent = this;
              _frmGraphThdu.Show();
            }
            else
            {
              this._frmGraphThdu.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.COSFI:
          var frmGraphCosFi = this.FindDocument(strGuid) as FrmGraphCosFi;
          if (frmGraphCosFi != null)
          {
            frmGraphCosFi.Show(this.dockPanelMain);
          }
          else
          {
            this._frmGraphCosFi = new FrmGraphCosFi { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphCosFi.MdiParent = this;
              _frmGraphCosFi.Show();
            }
            else
            {
              this._frmGraphCosFi.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.FREQ:
          var frmGraphFreq = this.FindDocument(strGuid) as FrmGraphFREQ;
          if (frmGraphFreq != null)
          {
            frmGraphFreq.Show(this.dockPanelMain);
          }
          else
          {
            this._frmGraphFreq = new FrmGraphFREQ { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphFreq.MdiParent = this;
              _frmGraphFreq.Show();
            }
            else
            {
              this._frmGraphFreq.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.POWERFACTOR:
          var frmGraphPowerFactor = this.FindDocument(strGuid) as FrmGraphPowerFactor;
          if (frmGraphPowerFactor != null)
          {
            frmGraphPowerFactor.Show(this.dockPanelMain);
          }
          else
          {
            this._frmGraphPowerFactor = new FrmGraphPowerFactor { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphPowerFactor.MdiParent = this;
              _frmGraphPowerFactor.Show();
            }
            else
            {
              this._frmGraphPowerFactor.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.THDU3:
          // GRAPH_TYPE.THDU3 opens a FrmGraphCurrentType1, so the key and the form type do not
          // share a name here.
          var frmGraphCurrentType1 = this.FindDocument(strGuid) as FrmGraphCurrentType1;
          if (frmGraphCurrentType1 != null)
          {
            frmGraphCurrentType1.Show(this.dockPanelMain);
          }
          else
          {
            this._frmGraphCurrentType1 = new FrmGraphCurrentType1 { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphCurrentType1.MdiParent = this;
              _frmGraphCurrentType1.Show();
            }
            else
            {
              this._frmGraphCurrentType1.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.THDI:
          var frmGraphThdi = this.FindDocument(strGuid) as FrmGraphTHDI;
          if (frmGraphThdi != null)
          {
            frmGraphThdi.Show(this.dockPanelMain);
          }
          else
          {
            this._frmGraphThdi = new FrmGraphTHDI { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphThdi.MdiParent = this;
              _frmGraphThdi.Show();
            }
            else
            {
              this._frmGraphThdi.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.CURRNULL:
          // Same steps for the CURRNULL type.
          var frmGraphCurrnull = this.FindDocument(strGuid) as FrmGraphCURRNULL;
          if (frmGraphCurrnull != null)
          {
            frmGraphCurrnull.Show(this.dockPanelMain);
          }
          else
          {
            this._frmGraphCurrnull = new FrmGraphCURRNULL { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphCurrnull.MdiParent = this;
              _frmGraphCurrnull.Show();
            }
            else
            {
              this._frmGraphCurrnull.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.VOLTHARM:
          var frmGraphVoltageHarm = this.FindDocument(strGuid) as FrmGraphVoltageHarm;
          if (frmGraphVoltageHarm != null)
          {
            frmGraphVoltageHarm.Show(this.dockPanelMain);
          }
          else
          {
            this._frmGraphVoltageHarm = new FrmGraphVoltageHarm { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphVoltageHarm.MdiParent = this;
              _frmGraphVoltageHarm.Show();
            }
            else
            {
              this._frmGraphVoltageHarm.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.CURRHARM:
          var frmGraphCurrentHarm = this.FindDocument(strGuid) as FrmGraphCurrentHarm;
          if (frmGraphCurrentHarm != null)
          {
            frmGraphCurrentHarm.Show(this.dockPanelMain);
          }
          else
          {
            this._frmGraphCurrentHarm = new FrmGraphCurrentHarm { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphCurrentHarm.MdiParent = this;
              _frmGraphCurrentHarm.Show();
            }
            else
            {
              this._frmGraphCurrentHarm.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.APPPOWER:
          // The remaining power cases repeat the same steps, each with its own form type and
          // field.
          var frmGraphApparentPower = this.FindDocument(strGuid) as FrmGraphApparentPower;
          if (frmGraphApparentPower != null)
          {
            frmGraphApparentPower.Show(this.dockPanelMain);
          }
          else
          {
            this._frmGraphApparentPower = new FrmGraphApparentPower { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphApparentPower.MdiParent = this;
              _frmGraphApparentPower.Show();
            }
            else
            {
              this._frmGraphApparentPower.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.ACTPOWERCON:
          var frmGraphMainConsumption = this.FindDocument(strGuid) as FrmGraphMainConsumption;
          if (frmGraphMainConsumption != null)
          {
            frmGraphMainConsumption.Show(this.dockPanelMain);
          }
          else
          {
            this._frmGraphMainConsumption = new FrmGraphMainConsumption { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphMainConsumption.MdiParent = this;
              _frmGraphMainConsumption.Show();
            }
            else
            {
              this._frmGraphMainConsumption.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.REACTPOWERCON:
          var frmGraphReactiveConsumption = this.FindDocument(strGuid) as FrmGraphReactiveConsumption;
          if (frmGraphReactiveConsumption != null)
          {
            frmGraphReactiveConsumption.Show(this.dockPanelMain);
          }
          else
          {
            this._frmGraphReactiveConsumption = new FrmGraphReactiveConsumption { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphReactiveConsumption.MdiParent = this;
              _frmGraphReactiveConsumption.Show();
            }
            else
            {
              this._frmGraphReactiveConsumption.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.REACTPOWERSUP:
          var frmGraphReactiveSupply = this.FindDocument(strGuid) as FrmGraphReactiveSupply;
          if (frmGraphReactiveSupply != null)
          {
            frmGraphReactiveSupply.Show(this.dockPanelMain);
          }
          else
          {
            this._frmGraphReactiveSupply = new FrmGraphReactiveSupply { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphReactiveSupply.MdiParent = this;
              _frmGraphReactiveSupply.Show();
            }
            else
            {
              this._frmGraphReactiveSupply.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.APPPOWERSUM:
          var frmGraphApparentPowerSum = this.FindDocument(strGuid) as FrmGraphApparentPowerSum;
          if (frmGraphApparentPowerSum != null)
          {
            frmGraphApparentPowerSum.Show(this.dockPanelMain);
          }
          else
          {
            this._frmGraphApparentPowerSum = new FrmGraphApparentPowerSum { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphApparentPowerSum.MdiParent = this;
              _frmGraphApparentPowerSum.Show();
            }
            else
            {
              this._frmGraphApparentPowerSum.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.ACTPOWERSUM:
          var frmGraphActivePowerSum = this.FindDocument(strGuid) as FrmGraphActivePowerSum;
          if (frmGraphActivePowerSum != null)
          {
            frmGraphActivePowerSum.Show(this.dockPanelMain);
          }
          else
          {
            this._frmGraphActivePowerSum = new FrmGraphActivePowerSum { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphActivePowerSum.MdiParent = this;
              _frmGraphActivePowerSum.Show();
            }
            else
            {
              this._frmGraphActivePowerSum.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.REACTPOWERSUM:
          var frmGraphReactivePowerSum = this.FindDocument(strGuid) as FrmGraphReactivePowerSum;
          if (frmGraphReactivePowerSum != null)
          {
            frmGraphReactivePowerSum.Show(this.dockPanelMain);
          }
          else
          {
            this._frmGraphReactivePowerSum = new FrmGraphReactivePowerSum { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphReactivePowerSum.MdiParent = this;
              _frmGraphReactivePowerSum.Show();
            }
            else
            {
              this._frmGraphReactivePowerSum.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break; //REACTPOWERSUM
        case GRAPH_TYPE.COSFISUM:
          var frmGraphCosFiSum = this.FindDocument(strGuid) as FrmGraphCosFiSum;
          // From here the single-line if without braces is used, with the same behaviour as the
          // braced cases above.
          if (frmGraphCosFiSum != null)
            frmGraphCosFiSum.Show(this.dockPanelMain);
          else
          {
            this._frmGraphCosFiSum = new FrmGraphCosFiSum { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphCosFiSum.MdiParent = this;
              _frmGraphCosFiSum.Show();
            }
            else
            {
              this._frmGraphCosFiSum.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.APPCURRSUM:
          var frmGraphApparentCurrSum = this.FindDocument(strGuid) as FrmGraphApparentCurrSum;
          if (frmGraphApparentCurrSum != null)
            frmGraphApparentCurrSum.Show(this.dockPanelMain);
          else
          {
            this._frmGraphApparentCurrSum = new FrmGraphApparentCurrSum { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphApparentCurrSum.MdiParent = this;
              _frmGraphApparentCurrSum.Show();
            }
            else
            {
              this._frmGraphApparentCurrSum.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.THDISUM:
          var frmGraphThdiSum = this.FindDocument(strGuid) as FrmGraphTHDISum;
          if (frmGraphThdiSum != null)
            frmGraphThdiSum.Show(this.dockPanelMain);
          else
          {
            this._frmGraphThdiSum = new FrmGraphTHDISum { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphThdiSum.MdiParent = this;
              _frmGraphThdiSum.Show();
            }
            else
            {
              this._frmGraphThdiSum.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.VOLTSUM:
          var frmGraphEffectiveVoltageSum = this.FindDocument(strGuid) as FrmGraphEffectiveVoltageSum;
          if (frmGraphEffectiveVoltageSum != null)
            frmGraphEffectiveVoltageSum.Show(this.dockPanelMain);
          else
          {
            this._frmGraphEffectiveVoltageSum = new FrmGraphEffectiveVoltageSum { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphEffectiveVoltageSum.MdiParent = this;
              _frmGraphEffectiveVoltageSum.Show();
            }
            else
            {
              this._frmGraphEffectiveVoltageSum.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        case GRAPH_TYPE.THDUSUM:
          var frmGraphThduSum = this.FindDocument(strGuid) as FrmGraphTHDUSum;
          if (frmGraphThduSum != null)
            frmGraphThduSum.Show(this.dockPanelMain);
          else
          {
            this._frmGraphThduSum = new FrmGraphTHDUSum { Tag = strGuid, RES = this._res, GraphSetting = gs };
            if (this.dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
              _frmGraphThduSum.MdiParent = this;
              _frmGraphThduSum.Show();
            }
            else
            {
              this._frmGraphThduSum.Show(this.dockPanelMain, DockState.Float);
            }
            this.dockPanelMain.ResumeLayout(true, true);
          }
          break;
        // Graph types with no case open nothing. By this point gs.Points has already been
        // overwritten, so the caller's settings object is changed even though no window appears.
        default:
          return;
      }
    }
    #endregion Открытие окон во время работы
    }
}
