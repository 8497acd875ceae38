using System;
using System.Drawing;
using System.Windows.Forms;

namespace PMS
{
    /// <summary>
    /// Dockable base window shared by device configuration forms; derived forms use the protected
    /// fields directly.
    /// </summary>
    public class ClassDeviceConfig : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        protected MyResourceManager _res;//¬се параметры дл€ мультиязыковой выборки из ресурсных файлов
        protected AbstractRemoteServer _srv;//ѕередача ќбъекта сервера(COM-объект)
        
        /// <summary>
        /// Protected so derived forms can run their device queries on this background worker.
        /// </summary>
        protected  System.ComponentModel.BackgroundWorker bgw;//ѕотоков далее фоновый потом будет использоватьс€ даже у тех, кто будет от этого класса наследоватьс€
        protected FormProgressBar frmProgressBar;//форма прогресса, выводитс€ в момент фоновых запросов к устройству

        /// <summary>
        /// Backing fields are protected, so derived classes can bypass the property setters.
        /// </summary>
        protected string _guid;
        protected string _locate;
        protected TYPE_DEVICE _deviceType;
        protected byte[] _configurationPacket;
        ///<summary>ѕереключатель выполнени€ кода который в момент дебага не дает формам закрыватьс€</summary>
        public bool Debug { get; set; }

        #region properties
        ///<summary>ѕеречень ресурсов</summary>
        public MyResourceManager Res { get { return _res; } set { _res = value; } }
        ///<summary>јктивный объект сервера</summary>
        public AbstractRemoteServer Srv { get { return _srv; } set { _srv = value; } }
        ///<summary>”никальный идентификатор</summary>
        public string Guid { get { return _guid; } set { _guid = value; } }
        ///<summary>ƒисковод</summary>
        public string DeviceLocate { get { return _locate; } set { _locate = value; } }
        ///<summary>“ип устройства</summary>
        public TYPE_DEVICE DeviceType { get { return _deviceType; } set { _deviceType = value; } }
        ///<summary>’ранилище параметров записи</summary>
        public ClassDeviceStorageParam StorageParam { get; set; }
        ///<summary>—ырой пакет конфигурации</summary>
        public byte[] ConfigurationPacket { get { return _configurationPacket; } set { _configurationPacket = value; } }
        ///<summary>»нформаци€ о версии устройства</summary>
        public DeviceVersion DevVersion { get; set; }
        #endregion

        #region delegates event handlers
        ///<summary>
        ///делегат ивента дл€ подготовки сохранени€ данных в базу sqlite
        ///начало вызываетс€ в классах:
        ///<seealso cref="PLA44Config.ClassDeviceConfig.StorageGetData(StorageTypes, StatusOnlyTypes)"/><seealso cref="DORLELIO.PLA44Status. cs.StorageGetData(StatusOnlyTypes)"/>
        ///окончание в <seealso cref="AbstractRemoteServer.LocallStorageStart(ClassDeviceStorageParam storageParams)"/>
        ///</summary>
        public delegate void DelegateOnSaveStorageConfigHandler(object sender, ClassDeviceStorageParam e);
        /// <summary>ќтлавливает событие сохранени€ конфигурации в БД</summary>
        /// <remarks>—ообщает приемнику о десериализации пакета с параметрами записи, которые подготовлены по принципу проводника: выбрал запись - получил параметры её записи</remarks>
        public event DelegateOnSaveStorageConfigHandler OnSaveStorageConfig;
        #endregion

        #region  methods invokers
        /// <summary>
        /// Copies nothing and does nothing when there are no subscribers.
        /// </summary>
        protected void SaveStorageConfig(ClassDeviceStorageParam e)  { if (OnSaveStorageConfig != null) OnSaveStorageConfig(this, e); }
        #endregion
        //метод от €ндого наследовани€ Ctrl+C->Ctrl+V
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // ClassDeviceConfig
            // 
            ClientSize = new Size(284, 261);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            Name = "ClassDeviceConfig";
            Resize += new EventHandler(ClassDeviceConfig_Resize);
            ResumeLayout(false);
        }

        /// <summary>
        /// ”правление минимальными размерами
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void ClassDeviceConfig_Resize(object sender, EventArgs e)
        {
            // Parent is null until the content is docked or floated, so the check runs only once
            // it is hosted.
            if (Parent != null)
            {
                Form test = Parent.FindForm();
                if (test != null)
                {
                    // Only a floating tool-window host is switched to a normal sizable frame
                    // without icon and maximize or minimize buttons; other border styles are left
                    // as they are.
                    if (test.FormBorderStyle == FormBorderStyle.SizableToolWindow)
                    {
                        test.FormBorderStyle = FormBorderStyle.Sizable;
                        test.ShowIcon = false;
                        test.MaximizeBox = false;
                        test.MinimizeBox = false;
                    }
                }
            }
        }
        #region constructor/destructor
        /// <summary>
        /// Creates the worker and the progress window the derived forms use for their device
        /// queries; a derived form may replace them with its own.
        /// </summary>
        public ClassDeviceConfig()
        {
            InitializeComponent();
            bgw = new System.ComponentModel.BackgroundWorker();
            bgw.WorkerReportsProgress = true;
            frmProgressBar = new FormProgressBar();
        }
        #endregion
        /// <summary>
        /// ‘лаг, который показывает, подключено ли уже что то
        /// </summary>
        protected bool IsConnected = false;
    }
}
