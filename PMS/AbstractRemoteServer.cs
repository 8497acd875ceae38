using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;

namespace PMS
{
    /// <summary>
    /// Rodičovská třída pro implementaci komunikace remot objects v klient - server implemetaci (obsluha tohoto serveru).
    /// </summary>
    public abstract class AbstractRemoteServer : MarshalByRefObject
    {
        #region member variables
        /// <summary>
        /// objekt pro správu threadu SQL update
        /// </summary>
        private bool is_serverSQLthreadRunning;
        /// <summary>
        /// objekt pro správu startu servisu
        /// </summary>
        private bool is_serverStarted;
        /// <summary>
        /// objekt pro správu stahování FLASH
        /// </summary>
        private bool is_serverFLASHdownload;

        /// <summary>
        /// Dostupnost serveru
        /// </summary>
        public bool IsServerReady = false;

        /// <summary>
        /// Zpráva o aktivitě online komunikace testovaného zařízení
        /// </summary>
        public bool IsNowTestOnline { get; set; }

        /// <summary>
        /// Dictionary online stavu stahovaných/zapisovaných zařízení - klíč guid / hodnota - objekt 
        /// </summary>
        public ConcurrentDictionary<string, DeviceOnlineInfo> DevicesOnlineInfo;

        /// <summary>
        /// Public fields and volatile members of this MarshalByRefObject are read remotely by the
        /// client through the proxy.
        /// </summary>
        public DateTime ServerStartedAt;

        /// <summary>
        /// This resource manager can be handed to EnumLocalize.EnumDescription for server-side
        /// texts.
        /// </summary>
        public MyResourceManager Res;

        /// <summary>
        /// Instance komunikace
        /// </summary>
        public PMSdsServer DSserver;

        #endregion

        #region SqlClient implementation
        /// <summary>
        /// Zjistí stav (běží/neběží) threadu vkládajícího do SQL
        /// </summary>
        public abstract bool IsServerRunning();

        /// <summary>
        /// Zapne/Vypne FirebirdServer
        /// </summary>
        /// <param name="status">true, pokud chceme zapnout, false, pokud chceme vypnout server</param>
        public abstract void FirebirdEnable(bool status);
        /// <summary>
        /// Dostane aktivní stav konkrétního GUID sql threadu
        /// </summary>
        /// <param name="guid">Identifikátor zařízení - klíč do tabulky device</param>
        /// <returns></returns>
        public abstract bool GetSqlRunningStatus(string guid);

        /// <summary>
        /// Funkce nastavuje stav (aktivní/neaktivní) daného sql threadu daného zařízení definovaném by parametry guid a state.
        /// </summary>
        /// <param name="guid">Identifikátor zařízení - klíč do tabulky device</param>
        /// <param name="isActive">stav (true/false)</param>
        public abstract void SetSqlClientActiveStatus(string guid, bool isActive);
        #endregion

        #region Communication configuration
        /// <summary>
        /// Načítání konfigurace zařízení.
        /// </summary>
        /// <param name="isServiceMode">True - hloubkový přístup k parametrům zařízení</param>
        /// <param name="guid">Identifikátor zařízení - klíč do tabulky device</param>
        /// <param name="fcemodbus">Funkční kód pro komunikaci</param>
        /// <param name="startAddress">Start address pro čtení - závisí na fcemodbus</param>
        /// <param name="numRegisters">Velikost požadovaného čtení</param>
        /// <returns>Vrací bytové pole načtené z daného zařízení</returns>
        public abstract byte[] ReadDeviceConfiguration(bool isServiceMode, string guid, byte fcemodbus, ushort startAddress, ushort numRegisters);
        /// <summary>
        /// Načítání konfigurace zařízení.
        /// </summary>
        /// <param name="htl">Hashtable požadavků</param>
        /// <returns>Vrací bytové pole načtené z daného zařízení</returns>
        public abstract List<byte[]> ReadDeviceConfiguration(List<Hashtable> htl);
        /// <summary>
        /// This returns the protocol that the device with this guid communicates over.
        /// </summary>
        public abstract TYPE_PROTOCOL GetTypeProtocol(string guid);

        /// <summary>
        /// Doposud použito pouze v případě, že server je zapnut ve službe a chceme stáhnout (dohledat) data z PlaUsb zařízení.
        /// </summary>
        /// <param name="typeDevice">typ zařízení</param>
        /// <param name="guid">guid komunikace</param>
        /// <param name="locate">komunikační prostředí - musí být typu USB</param>
        public abstract void StartDownloadingDataFromPlaUsb(TYPE_DEVICE typeDevice, string guid, string locate, string selectedDeviceId);
        /// <summary>
        /// právě se zapisuje data do databáze
        /// </summary>
        /// <returns></returns>
        public abstract RunningServiceStatus GetRunningServiceStatus();
        /// <summary>
        /// Vrací běžící verzi
        /// </summary>
        /// <returns></returns>
        public abstract Version GetCurrentVersion();
        /// <summary>
        /// Metoda pro remote execute
        /// 1. read byte[]
        /// 2. execute zápisu
        /// 3. return načtenou reakci zařízení
        /// </summary>
        /// <param name="guid">Identifikátor zařízení - klíč do tabulky device</param>
        /// <param name="fcemodbus">Funkční kód pro komunikaci</param>
        /// <param name="startAddress">Start address pro čtení - závisí na fcemodbus</param>
        /// <param name="numRegisters">Velikost požadovaného čtení</param>
        /// <returns>bytové pole načtené z daného zařízení</returns>
        public abstract byte[] RemoteExecuteCommands(string guid, byte fcemodbus, ushort startAddress, ushort numRegisters);
        /// <summary>
        /// The flags tell a client-originated write apart and let the caller skip the pause; their
        /// exact effect is up to the implementation.
        /// </summary>
        public abstract byte[] RemoteWriteExecuteCommands(string guid, byte fcemodbus, ushort startAddress, byte[] regCollection, bool clientRequest, bool noPause);
        /// <summary>
        /// Změna konfigurace v komunikačním poli na základě změněných hodnot v dataSetu. Následuje provedení commitu do databáze.
        /// </summary>
        /// <param name="ds"></param>
        public abstract void SetCommConfigure(PMSdsServer ds);
        /// <summary>
        /// Změna konfigurace v komunikačním poli na základě změněných hodnot v dataSetu. Následuje provedení commitu do databáze.
        /// </summary>
        /// <param name="ds"></param>
        public abstract void SetDevConfigure(PMSdsServer ds);
        #endregion

        #region Software
        /// <summary>
        /// Metoda řeší restart serveru
        /// </summary>
        /// <param name="isInService"></param>
        public abstract void RestartServer(bool isInService = false);
        /// <summary>
        /// Metoda pro otevření komunikací na provozovaném serveru podle guida zařízení
        /// </summary>
        /// <param name="guid">Identifikátor zařízení - klíč do tabulky device</param>
        /// <returns></returns>
        public abstract bool OpenComm(string guid);
        /// <summary>
        /// Metoda pro uzavření komunikací na provozovaném serveru podle guida zařízení
        /// </summary>
        /// <param name="guid">Identifikátor zařízení - klíč do tabulky device</param>
        /// <returns></returns>
        public abstract void CloseComm(string guid);
        /// <summary>
        /// Zastaví běžící server.
        /// </summary>
        public abstract void StopServer();
        /// <summary>
        /// Zapne server (předtím spuštěný..,má nastavené hodnoty).
        /// </summary>
        public abstract void StartServer();
        /// <summary>
        /// Pozastaví online čtení - uživatelsk zásah
        /// </summary>
        /// <param name="sender"></param>
        public abstract void PauseOnlineRead(object sender);
        /// <summary>
        /// Spustí online čtení
        /// </summary>
        /// <param name="sender"></param>
        public abstract void ResumeOnlineRead(object sender);
        /// <summary>
        /// This is the counterpart of ResumeSql and suspends SQL logging for a single device guid.
        /// </summary>
        public abstract void PauseSql(string guid);
        /// <summary>
        /// Metoda vzbudí SQL log
        /// </summary>
        /// <param name="guid"></param>
        public abstract void ResumeSql(string guid);
        /// <summary>
        /// Založit tabulku pro dané zařízení.
        /// </summary>
        /// <param name="typeDevice">Specifikace typu tabulky</param>
        /// <param name="dataTableName">název tabulky (typicky sériové číslo zařízení)</param>
        /// <param name="tableColumns">atributy tabulky</param>
        /// <param name="connectionString">Pokud je zadáno, otevře se databáze s daným spojením, jinak se použijí parametry server konstruktoru.</param>
        public abstract void CreateTableDevice(TYPE_DEVICE typeDevice, string dataTableName, string tableColumns, string connectionString = null);
        /// <summary>
        /// Založit tabulku pro load profil.
        /// </summary>
        /// <param name="dataTableName">Název tabulky (typicky sériové číslo zařízení)</param>
        /// <param name="connectionString">Pokud je zadáno, otevře se databáze s daným spojením, jinak se použijí parametry server konstruktoru.</param>
        public abstract void CreateTableLastProfile(string dataTableName, string connectionString = null);
        /// <summary>
        /// Smazání tabulky pro daný název.
        /// </summary>
        /// <param name="dataTableName">název tabulky, která se bude odstraňovat (předpoklad, že se jedná o sériové číslo)</param>
        public abstract void DropTableDevice(string dataTableName, string connectionString = null);
        /// <summary>
        /// Vytvoří generátor
        /// </summary>
        /// <param name="genName">název</param>
        /// <param name="initvalue">počáteční hodnota</param>
        /// <returns></returns>
        public abstract void CreateGenerator(string genName, int initvalue, string connectionString = null);
        /// <summary>
        /// Smaže generátor
        /// </summary>
        /// <param name="genName">Název generatoru</param>
        public abstract void DropGenerator(string genName, string connectionString = null);
        /// <summary>
        /// Vrací další hodnotu generátoru
        /// </summary>
        /// <param name="connectionString">Parametry spojení s databází</param>
        /// <param name="genName">Název generatoru</param>
        /// <returns></returns>
        public abstract int GetGenerator(string connectionString, string genName);
        /// <summary>
        /// Vrací datatable, který obsahuje záznam z databáze
        /// </summary>
        public abstract DataTable GetLastRecord(string connectionString, string columns, string table, bool isDecimal);
        /// <summary>
        /// Vrací datatable, který obsahuje záznam z databáze
        /// </summary>
        public abstract DataTable GetLastRecord(string connectionString, string columns, string table);

        #endregion

        /// <summary>
        /// Protected, so instances come only from concrete server implementations.
        /// </summary>
        protected AbstractRemoteServer()
        {
        }

        #region MethodsPLA44

        /// <summary>
        /// Nastaví online stav PLA44
        /// </summary>
        /// <param name="guid"></param>
        public abstract void Pla44SetOnlineStatus(string guid
            , bool activeOnline, List<Pla44SelectedOnlineFile> files);

        /// <summary>
        /// The online data is returned as a DataTable for the selected page of the device.
        /// </summary>
        public abstract DataTable Pla44GetFtpOnlineData(string guid, PLA44Enum.ONLINE_PAGE pageName);

        /// <summary>
        /// Načte nakonfigurované bity ve vlajkách v podobě BitArray do remote serveru 
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="bitArray"></param>
        public abstract void Pla44SetFtpDeviceBitMask(string guid, BitArray bitArray);

        /// <summary>
        /// Načte FTP konfigurační systémové soubory do bytového pole. 
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="serialNumber">Výrobní číslo zařízení</param>
        /// <param name="commId"></param>
        /// <returns></returns>
        public abstract byte[] Pla44LoadFtpConfiguration(string guid, string serialNumber, int commId = -1);

        /// <summary>
        /// Uloží FTP konfigurační systémové soubory z bytového pole. 
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="serialNumber">Výrobní číslo zařízení</param>
        /// <returns></returns>
        public abstract bool Pla44SaveFtpConfiguration(string guid, string serialNumber, byte[] fileStream);

        /// <summary>
        /// The fileStream bytes describe the folders to erase, in the same byte form as the FTP
        /// configuration.
        /// </summary>
        public abstract bool Pla44EraseSelectedFolders(string guid, string serialNumber, byte[] fileStream);

        /// <summary>
        /// 24-byte string with date and time, for example: 01-07-2015 14:33:20 ST SNEDEN<0x0d> <0x0a>
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public abstract byte[] Pla44LoadDateTime(string guid, string serialNumber);

        /// <summary>
        /// Nastaví datum a čas zařízení. Nastavuje pouze datum a čas, nikoliv letní a zimní čas.
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="serialNumber"></param>
        /// <param name="fileStream"></param>
        /// <returns></returns>
        public abstract bool Pla44SaveDateTime(string guid, string serialNumber, byte[] fileStream);

        /// <summary>
        /// The list holds profile names, which Pla44DeleteProfileFromFtp takes as profileName.
        /// </summary>
        public abstract List<string> Pla44LoadProfilesOnFtp(string guid, string serialNumber);

        /// <summary>
        /// Keys are profile names; values are sizes held as strings.
        /// </summary>
        public abstract Dictionary<string, string> Pla44LoadProfilesOnFtpAndSize(string guid, string serialNumber);

        public abstract void Pla44DeleteProfileFromFtp(string guid, string serialNumber, string profileName);

        /// <summary>
        /// The create and delete pairs differ in parameters: create takes the enum, while delete
        /// takes the device type as a string.
        /// </summary>
        public abstract void Pla44CreateTables(TYPE_DEVICE td, string guid, string connectionString = null);

        public abstract void Pla44DeleteTables(string typeDevice, string guid, string connectionString = null);

        #endregion

        #region MethodsPLA34

        /// <summary>
        /// The PLA34 methods mirror the PLA44 set one to one.
        /// </summary>
        public abstract DataTable Pla34GetFtpOnlineData(string guid, PLA34Enum.ONLINE_PAGE pageName);

        /// <summary>
        /// Použije se v dialogu pro nastavení konfigurace online FTP
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="serialNumber">Výrobní číslo zařízení</param>
        /// <param name="commId">Použije se v comm windows, v online čtení nikoliv</param>
        /// <returns></returns>
        public abstract byte[] Pla34LoadFtpConfiguration(string guid, string serialNumber, int commId = -1);

        public abstract bool Pla34SaveFtpConfiguration(string guid, string serialNumber, byte[] fileStream);

        public abstract bool Pla34EraseSelectedFolders(string guid, string serialNumber, byte[] fileStream);

        public abstract byte[] Pla34LoadDateTime(string guid, string serialNumber);

        public abstract bool Pla34SaveDateTime(string guid, string serialNumber, byte[] fileStream);

        public abstract List<string> Pla34LoadProfilesOnFtp(string guid, string serialNumber);

        public abstract Dictionary<string, string> Pla34LoadProfilesOnFtpAndSize(string guid, string serialNumber);

        public abstract void Pla34DeleteProfileFromFtp(string guid, string serialNumber, string profileName);

        public abstract void Pla34CreateTables(TYPE_DEVICE td, string guid, string connectionString = null);

        public abstract void Pla34DeleteTables(string typeDevice, string guid, string connectionString = null);

        #endregion

        #region PLA404

        /// <summary>
        /// The PLA404 methods mirror the PLA44 set; the table names for this device go through
        /// ToTableString and ShortenTableName.
        /// </summary>
        public abstract DataTable Pla404GetFtpOnlineData(string guid, PLA404Enum.ONLINE_PAGE pageName);

        /// <summary>
        /// Použije se v dialogu pro nastavení konfigurace online FTP
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="serialNumber">Výrobní číslo zařízení</param>
        /// <param name="commId">Použije se v comm windows, v online čtení nikoliv</param>
        /// <returns></returns>
        public abstract byte[] Pla404LoadFtpConfiguration(string guid, string serialNumber, int commId = -1);

        public abstract bool Pla404SaveFtpConfiguration(string guid, string serialNumber, byte[] fileStream);

        public abstract bool Pla404EraseSelectedFolders(string guid, string serialNumber, byte[] fileStream);

        public abstract byte[] Pla404LoadDateTime(string guid, string serialNumber);

        public abstract bool Pla404SaveDateTime(string guid, string serialNumber, byte[] fileStream);

        public abstract List<string> Pla404LoadProfilesOnFtp(string guid, string serialNumber);

        public abstract Dictionary<string, string> Pla404LoadProfilesOnFtpAndSize(string guid, string serialNumber);

        public abstract void Pla404DeleteProfileFromFtp(string guid, string serialNumber, string profileName);

        public abstract void Pla404CreateTables(TYPE_DEVICE td, string guid, string connectionString = null);

        public abstract void Pla404DeleteTables(string typeDevice, string guid, string connectionString = null);

        #endregion

        /// <summary>
        /// This resolves the WPD device id from a serial number, for use with
        /// StartDownloadingDataFromPlaUsb.
        /// </summary>
        public abstract string GetWpdId(string serialNumber);
        public abstract void PlaUpdateFirmwareVersion(DeviceVersion deviceVersion);
        /// <summary>
        /// Pla33 calls take a DeviceVersion because the device layout differs between versions, as
        /// the V6, V61 and V62 variants below show.
        /// </summary>
        public abstract DateTime Pla33GetDeviceDateTime(string guid, DeviceVersion version);


        public abstract byte[] Pla33ReadingOutputs(string guid);
        public abstract byte[] Pla33ReadingPowerCuts(string guid);

        /// <summary>
        /// The V6 variant must be used for tables created by devices of that version.
        /// </summary>
        public abstract DataTable Pla33LastProfileSelectFromSql(string tableName, DateTime dtFirst, DateTime dtLast);
        public abstract DataTable Pla33LastProfileSelectFromSqlV6(string tableName, DateTime dtFirst, DateTime dtLast);
        public abstract void Pla33LoadProfileGetData(string guid, DeviceVersion version);
        public abstract void Pla33LoadProfileCreate(string guid, UInt16 interval, DeviceVersion version);
        public abstract void Pla33LoadProfileDelete(string guid);

        /// <summary>
        /// Read the hour counter with the variant that matches the device firmware version.
        /// </summary>
        public abstract TimeSpan Pla33MotoHodinyRead(string guid);
        public abstract TimeSpan Pla33MotoHodinyReadV61(string guid);
        public abstract TimeSpan Pla33MotoHodinyReadV62(string guid);
        public abstract void Pla33MotoHodinyDelete(string guid);

        public abstract void Pla33CreateTables(TYPE_DEVICE td, string guid, string connectionString = null);

        public abstract void Pla33DeleteTables(string typeDevice, string guid, string connectionString = null);

        /// <summary>
        /// This reads the flash information blocks for the given device version.
        /// </summary>
        public abstract Pla33FlashInfo Pla33ReadInfoBlocks(DeviceVersion devVersion);

        public abstract DataTable Pla33SelectFlashRecentMeasurement(string guid);
        public abstract DataTable Pla33SelectFlashActiveMeasurement(string guid);

        /// <summary>
        /// The return value is a UInt32 identifying the new measurement; clearFlash chooses whether
        /// the existing flash content is cleared first.
        /// </summary>
        public abstract UInt32 Pla33CreateFlashNewMeasurement(DeviceVersion devVersion, string guid, bool clearFlash, string text, UInt32 interval, Byte[] configBytes);

        public abstract void Pla33SaveLastAddressFlashActiveMeasurement(string guid, DeviceVersion version, bool saveToXml);

        public abstract void Pla33SaveRecentAddressFlashMeasurement(string guid, DeviceVersion version);

        public abstract void Pla33DeleteRowFlashRecentMeasure(int id);

        /// <summary>
        /// continueDownload resumes from beginInterval, while origBeginInterval keeps the start of
        /// the first request.
        /// </summary>
        public abstract void Pla33DownloadStartFlashRecentMeasure(DeviceVersion devVersion, int id, DateTime origBeginInterval, DateTime beginInterval, DateTime endInterval, bool continueDownload = false);

        /// <summary>
        /// This overload takes the id as a string instead of an int.
        /// </summary>
        public abstract void Pla33DownloadStartFlashRecentMeasure(DeviceVersion devVersion, string id);

        /// <summary>
        /// numRows limits how many log rows are returned.
        /// </summary>
        public abstract string GetLog(int numRows);

        /// <summary>
        /// Volatile so that polling clients see updates made by the download thread without
        /// locking.
        /// </summary>
        public volatile Int32 Pla33FlashDownloadProgress = 0;

        public abstract string ReadConfiguration();
        public abstract void WriteConfiguration(string s);

        /// <summary>
        /// These fields are written by the analysis run and polled by the client. AnalysisFinished
        /// signals that AnalysisDataSet is complete.
        /// </summary>
        public volatile int AnalysisDevicesProcessed;
        public volatile int AnalysisDevicesCount;
        public volatile DataSet AnalysisDataSet;
        public volatile bool AnalysisFinished;
        /// <summary>
        /// Not volatile, unlike its neighbours, so a cancel request may not be seen at once by a
        /// running loop.
        /// </summary>
        public bool AnalysisCancelled = false;
        public abstract void GetDateTimesForDatabaseAnalysis();
        /// <summary>
        /// This is the progress state of SplitCurrentDatabase, polled remotely: DbSplitFilesCurrent
        /// counts up toward DbSplitFilesCount.
        /// </summary>
        public volatile bool DatabaseSplitCompleted;
        public volatile List<string> DatabaseSplitErrors;
        public volatile int DbSplitFilesCount;
        public volatile int DbSplitFilesCurrent;
        public volatile string DbSplitFilesCurrentName;
        public abstract void SplitCurrentDatabase(Dictionary<DateTime, DateTime> times, List<Dictionary<string, TYPE_DEVICE>> devices, string newPathToOld);
        /// <summary>
        /// The events and transients flags choose which record kinds are deleted.
        /// </summary>
        public abstract void DeleteCursesOlderThan(DateTime maxDateTime, bool events, bool transients);

        /// <summary>
        /// This is plain WPD download state; the client reads it through the proxy.
        /// </summary>
        public bool WpdDownloadIsActive = false;
        public int WpdDownloadPercentageInFolder = 0;
        public List<String> WpdDownloadFiles = new List<string>();
        public abstract void CancelWpdDownloadFiles();


        /// <summary>
        /// Each device family has its own create and delete pair; the type and guid together
        /// identify the tables.
        /// </summary>
        public abstract void FcrCreateTables(TYPE_DEVICE td, string guid, string connectionString = null);
        public abstract void IcrCreateTables(TYPE_DEVICE td, string guid, string connectionString = null);
        public abstract void GcrCreateTables(TYPE_DEVICE td, string guid, string connectionString = null);

        public abstract void FcrDeleteTables(string typeDevice, string guid, string connectionString = null);
        public abstract void IcrDeleteTables(string typeDevice, string guid, string connectionString = null);
        public abstract void GcrDeleteTables(string typeDevice, string guid, string connectionString = null);

        /// <summary>
        /// This check is paired with CreateBetterIndex; the download variant below has a separate
        /// pair.
        /// </summary>
        public abstract bool CheckIfBetterIndexesAreNeeded();
        public abstract void CreateBetterIndex(string deviceType, string deviceGuid, string connectionString = null);

        public abstract bool CheckIfBetterIndexesAreNeededForDownload();
        public abstract void CreateBetterIndexForDownloading(string deviceType, string deviceGuid, string connectionString = null);

        /// <summary>
        /// This returns the connection string that the server currently uses.
        /// </summary>
        public abstract string GetCurrentConnectionString();

        #region Events

        /// <summary>
        /// The handler is invoked on the server; remote subscribers need a MarshalByRefObject
        /// target.
        /// </summary>
        public event StatusServerSQLthreadRunning StatusServerSQLthreadRunning;
        /// <summary>
        /// Zjistí stav (běží/neběží) threadu vkládajícího do SQL
        /// </summary>
        public bool Is_ServerSQLthreadRunning
        {
            get { return is_serverSQLthreadRunning; }
        }
        /// <summary>
        /// The flag is set before the event fires, so handlers read the new state.
        /// </summary>
        public void StartSQLthread()
        {
            is_serverSQLthreadRunning = true;
            ChangeSQLthreadRunningStartStop();
        }
        public void StopSQLthread()
        {
            is_serverSQLthreadRunning = false;
            ChangeSQLthreadRunningStartStop();
        }
        /// <summary>
        /// Null-checked because no subscriber may be attached; the check and the call are not
        /// atomic.
        /// </summary>
        protected void ChangeSQLthreadRunningStartStop()
        {
            if (StatusServerSQLthreadRunning != null)
                StatusServerSQLthreadRunning();
        }

        public event StatusServerStartedHandler StatusServerStarted;

        /// <summary>
        /// Zjistí stav (běží/neběží) serveru
        /// </summary>
        public bool Is_ServerStarted
        {
            get { return is_serverStarted; }
        }

        /// <summary>
        /// This only sets the flag and raises the event; it does not start the server itself.
        /// </summary>
        public void SemaphoreStartServer()
        {
            is_serverStarted = true;
            ChangeStartStop();
        }
        public void SemaphoreStopServer()
        {
            is_serverStarted = false;
            ChangeStartStop();
        }

        /// <summary>
        /// Handlers run synchronously, so a slow or failing remote handler blocks or throws into
        /// the caller.
        /// </summary>
        protected void ChangeStartStop()
        {
            if (StatusServerStarted != null)
                StatusServerStarted();
        }

        public event StatusServerFLASHdownloadHandler StatusServerFLASHdownload;

        /// <summary>
        /// Zjistí stav (běží/neběží) stahování FLASH
        /// </summary>
        public bool Is_ServerFLASHthreadRunning
        {
            get { return is_serverFLASHdownload; }
        }
        public bool IsFLASHdownloadCancelled { get; set; }
        /// <summary>
        /// GUID is passed to handlers so they can tell which device changed.
        /// </summary>
        public void StartFLASHdownload(string GUID)
        {
            is_serverFLASHdownload = true;
            ChangeFLASHdownloadStartStop(GUID);
        }
        public void StopFLASHdownload(string GUID)
        {
            is_serverFLASHdownload = false;
            ChangeFLASHdownloadStartStop(GUID);
        }
        /// <summary>
        /// This overload clears the flag silently and raises no event.
        /// </summary>
        public void StopFLASHdownload()
        {
            is_serverFLASHdownload = false;
        }

        /// <summary>
        /// The guid may be null only if a caller passes null; both overloads above forward their
        /// argument.
        /// </summary>
        protected void ChangeFLASHdownloadStartStop(string guid)
        {
            if (StatusServerFLASHdownload != null)
                StatusServerFLASHdownload(guid);
        }
        #endregion

        /// <summary>
        /// Block map of a PLA33's flash memory (blocks of 0x20000 bytes), read by
        /// Pla33ReadInfoBlocks from the device's info area: the bad blocks the flash download skips,
        /// then the addresses of three pages (Page3 is the address sent when the flash is cleared).
        /// </summary>
        [Serializable]
        public class Pla33FlashInfo
        {
            public Pla33FlashInfo()
            {
                ErrorBlocks = new List<uint>();
            }

            /// <summary>Device GUID.</summary>
            public string Guid { get; set; }
            public uint Page1 { get; set; }
            public uint Page2 { get; set; }
            public uint Page3 { get; set; }

            /// <summary>Start addresses of the bad blocks.</summary>
            public List<uint> ErrorBlocks { get; private set; }

            /// <summary>Why the map read from the device was not used; null when it was.</summary>
            public string ErrorText { get; set; }

            public void AddErrorBlock(uint address)
            {
                ErrorBlocks.Add(address);
            }

            /// <summary>
            /// Replaces a map that is missing or not valid with the default one: no bad block and
            /// no page address, so the whole flash is read and no page address is sent.
            /// </summary>
            public void AddDefaultBlocks()
            {
                ErrorBlocks.Clear();
                Page1 = 0;
                Page2 = 0;
                Page3 = 0;
            }
        }

    }

}
