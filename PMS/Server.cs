/*
 * Exposes PLA-44 and PLA-34 device operations on the server: reading tables cached by a running
 * online worker, moving configuration, date-time and change files to and from a device, listing
 * and deleting profiles, and creating or dropping a device's SQL tables and generators. Each file
 * operation first asks Utilities.GetMyDeviceWpdId for a portable-device id from the serial number.
 * With an id it talks to the device through WpdUsingMtpLibrary; otherwise it takes the FTP address
 * and login from the running worker found by guid, or, for configuration loads, from a
 * communication-table row, and uses FtpClient. Most failures are traced and turned into an empty
 * array, false or null, though some steps sit outside any catch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Diagnostics;

namespace PMS
{
    public partial class Server : AbstractRemoteServer
    {
        /// <summary>
        /// Метод считывает данные последнего старта онлайн воркера модуля ПЛА-44.
        /// </summary>
        public override DataTable Pla44GetFtpOnlineData(string guid, PLA44Enum.ONLINE_PAGE pageName)
        {
            // Returns null when no online worker matches guid, when the page has no case below, or
            // when any step throws. Otherwise it returns the table object held in the worker's
            // DataSet itself, not one built here.
            DataTable ret = null;
            // FindOnlineWorker yields the index used into WorkersOnlinePla44, or -1 when no online
            // worker is found for guid.
            int idx = FindOnlineWorker(guid);
            if (idx == -1) return null;
            try
            {
                DataSet ds = WorkersOnlinePla44[idx].ds;
                // Status pages and every command page (resets, event-log clear, device request,
                // orientation, reboot, ripple control, reconnect) share the GLOBAL table. MIN,
                // MAX, AVG, the three scope pages and IO each read the table of the same name. A
                // table name absent from the DataSet gives null from the indexer, not an
                // exception.
                switch (pageName)
                {
                    case PLA44Enum.ONLINE_PAGE.INSTANTANEOUS_VALUES:
                    case PLA44Enum.ONLINE_PAGE.FLICKER:
                    case PLA44Enum.ONLINE_PAGE.POWER_FACTOR:
                    case PLA44Enum.ONLINE_PAGE.THVD:
                    case PLA44Enum.ONLINE_PAGE.POWER:
                    case PLA44Enum.ONLINE_PAGE.DIP:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA44Enum.ONLINE_PAGE.RESET_MIN:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA44Enum.ONLINE_PAGE.RESET_MAX:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA44Enum.ONLINE_PAGE.RESET_AVG:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA44Enum.ONLINE_PAGE.RESET_DAY_ENERGY:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA44Enum.ONLINE_PAGE.RESET_INTERVAL_ENERGY:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA44Enum.ONLINE_PAGE.CLEAR_EVENT_LOG:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA44Enum.ONLINE_PAGE.DEVICE_REQUEST:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA44Enum.ONLINE_PAGE.ORIENTATION:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA44Enum.ONLINE_PAGE.REBOOT:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA44Enum.ONLINE_PAGE.RIPPLE_CONTROL:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA44Enum.ONLINE_PAGE.RE_CONNECT:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA44Enum.ONLINE_PAGE.MIN:
                        ret = ds.Tables["MIN"];
                        break;
                    case PLA44Enum.ONLINE_PAGE.MAX:
                        ret = ds.Tables["MAX"];
                        break;
                    case PLA44Enum.ONLINE_PAGE.AVG:
                        ret = ds.Tables["AVG"];
                        break;
                    case PLA44Enum.ONLINE_PAGE.SCOPE_U_LN:
                        ret = ds.Tables["SCOPE_U_LN"];
                        break;
                    case PLA44Enum.ONLINE_PAGE.SCOPE_U_LL:
                        ret = ds.Tables["SCOPE_U_LL"];
                        break;
                    case PLA44Enum.ONLINE_PAGE.SCOPE_I:
                        ret = ds.Tables["SCOPE_I"];
                        break;
                    case PLA44Enum.ONLINE_PAGE.IO:
                        ret = ds.Tables["IO"];
                        break;
                }

            }
            catch
            {
                // Any exception, such as an idx outside WorkersOnlinePla44, is swallowed and
                // reported as null.
                ret = null;
            }
            return ret;
        }

        public override void Pla44SetFtpDeviceBitMask(string guid, BitArray bitArray)
        {
        }

        /// <summary>
        /// Метод загрузки конфигурационного файла с устройства ПЛА-44.
        /// </summary>
        public override byte[] Pla44LoadFtpConfiguration(string guid, string serialNumber, int commId = -1)
        {
            // The result is the content of sys_config.dat. Every failure path yields an empty
            // array rather than null, so callers test Length.
            byte[] ret;
            string wpdId = string.Empty;
            // A portable-device id found for the serial number selects the WPD route. If the
            // lookup throws, the exception is only printed and wpdId stays empty, which falls
            // through to the FTP route.
            try
            {
                wpdId = Utilities.GetMyDeviceWpdId(serialNumber);//ищем Id девайса
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            if (string.IsNullOrEmpty(wpdId))
            {
                string ip;
                int port;
                bool withPing;
                string ftp_user;
                string ftp_passwd;
                int idx;
                // Connection data comes from the running worker for guid when there is one. That
                // worker must be a DeviceTCP whose CommIdentification is a Hashtable with "ip",
                // "port" and "withPing" entries, or the casts below throw outside any catch.
                IDevices dev = FindModWorkersSql(guid, out idx);
                if (dev == null)
                {
                    // With no worker, the communication row whose ID equals commId supplies the
                    // same five settings. First throws when no row matches, for example with the
                    // default commId of -1 if no row has that ID, and nothing here catches it.
                    PMSdsServer.DataTableCommRow dtcRow = DSserver.DataTableComm.Rows.Cast<PMSdsServer.DataTableCommRow>().Where(r => r.ID == commId).First();
                    ip = dtcRow.PORT_TCP_IP;
                    port = dtcRow.PORT_TCP_PORT;
                    withPing = dtcRow.PORT_TCP_WITH_PING;
                    ftp_user = dtcRow.FTP_USER;
                    ftp_passwd = dtcRow.FTP_PASSWD;
                }
                else
                {
                    // Each entry is unboxed by key: "port" must hold an int and "withPing" a bool,
                    // or the cast throws before any FTP connection is made.
                    Hashtable props = (Hashtable)dev.COMMinterface.CommIdentification;
                    ip = (string)props["ip"];
                    port = (int)props["port"];
                    withPing = (bool)props["withPing"];
                    ftp_user = ((DeviceTCP)dev).FtpUser;
                    ftp_passwd = ((DeviceTCP)dev).FtpPasswd;
                }

                // The client is built before the try, so an exception from its constructor is not
                // turned into an empty result.
                FtpClient ftpClient = new FtpClient(ip, ftp_user, ftp_passwd, 30, port, withPing);
                try
                {
                    // Login and the change to /PLA44/system/configure/ must both succeed before
                    // the download. A failure at any of these steps, or in GetBuffer, is traced
                    // and gives an empty array.
                    ftpClient.Login();
                    ftpClient.ChangeDir("/PLA44/system/configure/");
                    ftpClient.Download("sys_config.dat");
                    // The bytes are taken from GetBuffer after Download, so these two calls must
                    // stay in this order.
                    ret = ftpClient.GetBuffer();
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    ret = new byte[0];
                }
                // Close runs after both the success path and the caught-failure path. It is not in
                // a finally, so an exception thrown by Close itself leaves the method.
                ftpClient.Close();
            }
            else
            {
                // The outer try covers construction, Connect and ChangeDir. A failure there
                // returns an empty array without calling Disconnect.
                try
                {
                    WpdUsingMtpLibrary.PortableDevice pd = new WpdUsingMtpLibrary.PortableDevice(wpdId);
                    pd.Connect();
                    pd.ChangeDir("/PLA44/system/configure/");
                    // The inner try makes Disconnect still run when a connected session fails to
                    // download the file.
                    try
                    {
                        ret = pd.DownloadFile("sys_config.dat");
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e.Message);
                        ret = new byte[0];
                    }
                    pd.Disconnect();
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    ret = new byte[0];
                }
            }
            return ret;
        }

        /// <summary>
        /// Метод загрузки конфигурационного файла в устройство ПЛА-44.
        /// </summary>
        public override bool Pla44SaveFtpConfiguration(string guid, string serialNumber, byte[] fileStream)
        {
            // Returns the upload result. It returns false when no worker runs for guid on the FTP
            // route or when a caught step fails.
            bool ret;
            string wpdId = string.Empty;
            try
            {
                wpdId = Utilities.GetMyDeviceWpdId(serialNumber);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            if (string.IsNullOrEmpty(wpdId))
            {
                string ip;
                int port;
                bool withPing;
                string ftp_user;
                string ftp_passwd;
                int idx;

                // Unlike loading the configuration, saving has no communication-table fallback:
                // without a running worker for the guid nothing is saved.
                IDevices dev = FindModWorkersSql(guid, out idx);
                if (dev == null) return false;
                Hashtable props = (Hashtable)dev.COMMinterface.CommIdentification;
                ip = (string)props["ip"];
                port = (int)props["port"];
                withPing = (bool)props["withPing"];
                // FtpUser and FtpPasswd are read through a cast to DeviceTCP, so a worker of any
                // other IDevices type throws here, before the try.
                ftp_user = ((DeviceTCP)dev).FtpUser;
                ftp_passwd = ((DeviceTCP)dev).FtpPasswd;

                FtpClient ftpClient = new FtpClient(ip, ftp_user, ftp_passwd, 30, port, withPing);
                try
                {
                    ftpClient.Login();
                    ftpClient.ChangeDir("/PLA44/system/configure/");
                    // The whole fileStream is written as sys_config.dat in
                    // /PLA44/system/configure/, the same file Pla44LoadFtpConfiguration reads.
                    ret = ftpClient.UploadBytes("sys_config.dat", fileStream);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    ret = false;
                }

                ftpClient.Close();
            }
            else
            {
                // On the WPD route Connect and ChangeDir are inside the try. Disconnect follows
                // the catch, so it runs even after Connect has failed.
                WpdUsingMtpLibrary.PortableDevice pd = new WpdUsingMtpLibrary.PortableDevice(wpdId);
                try
                {
                    pd.Connect();
                    pd.ChangeDir("/PLA44/system/configure/");
                    ret = pd.UploadFile("sys_config.dat", fileStream);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    ret = false;
                }
                pd.Disconnect();
            }

            return ret;
        }

        /// <summary>
        /// Метод удаляет выбранные на клиенте папки прибора ПЛА-44 по ftp.
        /// </summary>
        public override bool Pla44EraseSelectedFolders(string guid, string serialNumber, byte[] fileStream)
        {
            // The work done here is an upload. The client's fileStream is written as
            // immediate_changes_config.dat beside sys_config.dat, and the result is the upload's
            // flag, or false when no worker runs for guid or a caught step fails.
            bool ret;
            string wpdId = string.Empty;
            try
            {
                wpdId = Utilities.GetMyDeviceWpdId(serialNumber);//ищем Id девайса
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            if (string.IsNullOrEmpty(wpdId))
            {
                string ip;
                int port;
                bool withPing;
                string ftp_user;
                string ftp_passwd;
                int idx;

                IDevices dev = FindModWorkersSql(guid, out idx);
                if (dev == null) return false;
                Hashtable props = (Hashtable)dev.COMMinterface.CommIdentification;
                ip = (string)props["ip"];
                port = (int)props["port"];
                withPing = (bool)props["withPing"];
                ftp_user = ((DeviceTCP)dev).FtpUser;
                ftp_passwd = ((DeviceTCP)dev).FtpPasswd;

                FtpClient ftpClient = new FtpClient(ip, ftp_user, ftp_passwd, 30, port, withPing);
                try
                {
                    ftpClient.Login();
                    ftpClient.ChangeDir("/PLA44/system/configure/");
                    // Folder, connection handling and error handling match the configuration save;
                    // only the target file name differs.
                    ret = ftpClient.UploadBytes("immediate_changes_config.dat", fileStream);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    ret = false;
                }

                ftpClient.Close();
            }
            else
            {
                WpdUsingMtpLibrary.PortableDevice pd = new WpdUsingMtpLibrary.PortableDevice(wpdId);
                try
                {
                    pd.Connect();
                    pd.ChangeDir("/PLA44/system/configure/");
                    ret = pd.UploadFile("immediate_changes_config.dat", fileStream);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    ret = false;
                }
                pd.Disconnect();
            }

            return ret;
        }

        /// <summary>
        /// Метод считывает данные даты и времени с прибора ПЛА-44.
        /// </summary>
        public override byte[] Pla44LoadDateTime(string guid, string serialNumber)
        {
            // Reads device_info.dat from /PLA44/system/, one level above the configuration folder.
            // An empty array means no worker for guid on the FTP route, or a caught failure.
            byte[] ret;
            string wpdId = string.Empty;
            try
            {
                wpdId = Utilities.GetMyDeviceWpdId(serialNumber);//ищем Id девайса
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            if (string.IsNullOrEmpty(wpdId))
            {
                string ip;
                int port;
                bool withPing;
                string ftp_user;
                string ftp_passwd;
                int idx;

                IDevices dev = FindModWorkersSql(guid, out idx);
                // Unlike the configuration load, there is no communication-table fallback here, so
                // an FTP read needs a running worker.
                if (dev == null) return new byte[0];
                Hashtable props = (Hashtable)dev.COMMinterface.CommIdentification;
                ip = (string)props["ip"];
                port = (int)props["port"];
                withPing = (bool)props["withPing"];
                ftp_user = ((DeviceTCP)dev).FtpUser;
                ftp_passwd = ((DeviceTCP)dev).FtpPasswd;

                FtpClient ftpClient = new FtpClient(ip, ftp_user, ftp_passwd, 30, port, withPing);
                try
                {
                    ftpClient.Login();
                    ftpClient.ChangeDir("/PLA44/system/");
                    ftpClient.Download("device_info.dat");
                    ret = ftpClient.GetBuffer();
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    ret = new byte[0];
                }
                ftpClient.Close();
            }
            else
            {
                // The portable device is constructed outside the try. Disconnect runs after any
                // outcome of Connect, ChangeDir and DownloadFile that was caught.
                WpdUsingMtpLibrary.PortableDevice pd = new WpdUsingMtpLibrary.PortableDevice(wpdId);
                try
                {
                    pd.Connect();
                    pd.ChangeDir("/PLA44/system/");
                    ret = pd.DownloadFile("device_info.dat");
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    ret = new byte[0];
                }
                pd.Disconnect();
            }
            return ret;
        }

        /// <summary>
        /// Метод записывает данные даты и времени в прибор ПЛА-44.
        /// </summary>
        public override bool Pla44SaveDateTime(string guid, string serialNumber, byte[] fileStream)
        {
            // Writes fileStream back as device_info.dat in /PLA44/system/, the file
            // Pla44LoadDateTime reads. Returns false for a missing worker or a caught failure.
            bool ret;
            string wpdId = string.Empty;
            try
            {
                wpdId = Utilities.GetMyDeviceWpdId(serialNumber);//ищем Id девайса
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            if (string.IsNullOrEmpty(wpdId))
            {
                string ip;
                int port;
                bool withPing;
                string ftp_user;
                string ftp_passwd;
                int idx;

                IDevices dev = FindModWorkersSql(guid, out idx);
                if (dev == null) return false;
                Hashtable props = (Hashtable)dev.COMMinterface.CommIdentification;
                ip = (string)props["ip"];
                port = (int)props["port"];
                withPing = (bool)props["withPing"];
                ftp_user = ((DeviceTCP)dev).FtpUser;
                ftp_passwd = ((DeviceTCP)dev).FtpPasswd;

                FtpClient ftpClient = new FtpClient(ip, ftp_user, ftp_passwd, 30, port, withPing);
                try
                {
                    ftpClient.Login();
                    ftpClient.ChangeDir("/PLA44/system/");
                    ret = ftpClient.UploadBytes("device_info.dat", fileStream);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    ret = false;
                }
                ftpClient.Close();
            }
            else
            {
                WpdUsingMtpLibrary.PortableDevice pd = new WpdUsingMtpLibrary.PortableDevice(wpdId);
                try
                {
                    pd.Connect();
                    pd.ChangeDir("/PLA44/system/");
                    ret = pd.UploadFile("device_info.dat", fileStream);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    ret = false;
                }
                pd.Disconnect();
            }
            return ret;
        }

        /// <summary>
        /// Метод считывает список записанных профилей на устройстве ПЛА-44.
        /// </summary>
        public override List<string> Pla44LoadProfilesOnFtp(string guid, string serialNumber)
        {
            List<string> ret = new List<string>();
            IDevices dev = null;
            string wpdId = string.Empty;
            try
            {
                wpdId = Utilities.GetMyDeviceWpdId(serialNumber);//ищем Id девайса
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            // The worker is looked up only when there is no portable-device id. Otherwise dev
            // stays null, and it is also null when no worker runs for guid, so
            // Common.LoadProfilesOnFtp gets a null dev together with serialNumber in both cases.
            if (string.IsNullOrEmpty(wpdId))
            {
                int idx;
                dev = FindModWorkersSql(guid, out idx);
            }
            // The listing itself is done by Common.LoadProfilesOnFtp for TYPE_DEVICE.PLA44. The
            // entry for guid in DevicesOnlineInfo is passed through as its last argument.
            return Common.LoadProfilesOnFtp(dev, serialNumber, TYPE_DEVICE.PLA44, DevicesOnlineInfo[guid]);
        }

        /// <summary>
        /// Метод считывает список записанных профилей и их размеры на устройстве ПЛА-44.
        /// </summary>
        public override Dictionary<string, string> Pla44LoadProfilesOnFtpAndSize(string guid, string serialNumber)
        {
            List<string> ret = new List<string>();
            IDevices dev = null;
            string wpdId = string.Empty;
            try
            {
                wpdId = Utilities.GetMyDeviceWpdId(serialNumber);//ищем Id девайса
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            // Device selection matches Pla44LoadProfilesOnFtp. The name-to-size mapping comes from
            // Common.LoadProfilesOnFtpAndSize, which, unlike the plain listing, receives no
            // DevicesOnlineInfo entry.
            if (string.IsNullOrEmpty(wpdId))
            {
                int idx;
                dev = FindModWorkersSql(guid, out idx);
            }

            return Common.LoadProfilesOnFtpAndSize(dev, serialNumber, TYPE_DEVICE.PLA44);
        }

        /// <summary>
        /// Метод удаляет выбранный профиль на ПЛА-44 по ftp.
        /// </summary>
        public override void Pla44DeleteProfileFromFtp(string guid, string serialNumber, string profileName)
        {
            // The name is checked before any connection is opened, so a rejected name causes no
            // device traffic and is only traced. The method returns nothing, so callers get no
            // report of success or failure.
            if (!IsProfileFolderName(profileName))
            {
                Trace.WriteLine("Invalid profile name: " + profileName);
                return;
            }

            string wpdId = string.Empty;
            try
            {
                wpdId = Utilities.GetMyDeviceWpdId(serialNumber);//ищем Id девайса
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            if (string.IsNullOrEmpty(wpdId))
            {
                string ip;
                int port;
                bool withPing;
                string ftp_user;
                string ftp_passwd;
                int idx;

                IDevices dev = FindModWorkersSql(guid, out idx);
                if (dev == null) return;
                Hashtable props = (Hashtable)dev.COMMinterface.CommIdentification;
                ip = (string)props["ip"];
                port = (int)props["port"];
                withPing = (bool)props["withPing"];
                ftp_user = ((DeviceTCP)dev).FtpUser;
                ftp_passwd = ((DeviceTCP)dev).FtpPasswd;

                FtpClient ftpClient = new FtpClient(ip, ftp_user, ftp_passwd, 30, port, withPing);
                try
                {
                    ftpClient.Login();
                    // DeleteFtpFolder gets the full path, for example /PLA44/data/P1 for profile
                    // P1. The name check keeps that path exactly one level below /PLA44/data/.
                    DeleteFtpFolder(ftpClient, "/PLA44/data/" + profileName);
                }
                catch (Exception e)
                {
                    // A failed login or delete is only traced; Close still follows.
                    Trace.WriteLine(e.Message);
                }

                ftpClient.Close();
            }
            else
            {
                WpdUsingMtpLibrary.PortableDevice pd = new WpdUsingMtpLibrary.PortableDevice(wpdId);
                try
                {
                    pd.Connect();
                    // The WPD route enters /PLA44/data/ first and then deletes profileName
                    // relative to it, so it reaches the same folder as the FTP route.
                    pd.ChangeDir("/PLA44/data/");
                    pd.Delete(profileName, true);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                }
                pd.Disconnect();
            }
        }

        /// <summary>
        /// Проверяет, что имя профиля является именем одной папки внутри каталога данных.
        /// </summary>
        private static bool IsProfileFolderName(string profileName)
        {
            // Rejects null or empty names, names containing '/' or '\\', and the exact names "."
            // and "..". For example "P1" passes, "../system" fails on '/', and ".." fails on the
            // last test; "a..b" passes, since only the bare dot names are refused.
            if (string.IsNullOrEmpty(profileName)) return false;
            if (profileName.IndexOfAny(new[] { '/', '\\' }) >= 0) return false;
            return profileName != "." && profileName != "..";
        }

        /// <summary>
        /// Метод создает комплекс таблиц и генераторов для устройства ПЛА.
        /// </summary>
        /// <param name="td">Тип устройства(ПЛА-44, ПЛА-34 или ПЛА-404).</param>
        /// <param name="guid">Идентификатор группы устройств(Глобальный по всей базе).</param>
        /// <param name="connectionString">Строка подключения к БД. Если строка подключения не установлена вызывается метод запроса строки подключения.</param>
        public override void Pla44CreateTables(TYPE_DEVICE td, string guid, string connectionString = null)
        {
            // Each variable receives the column-definition string for one table of the chosen
            // device type. For a TYPE_DEVICE value not listed in the switch they stay empty
            // strings and are still passed to CreateTableDevice.
            string data = "";
            string flag = "";
            string _event = "";
            string event_d = "";
            string trans = "";
            string trans_d = "";
            string energy = "";
            string profile = "";
            string rp_control = "";
            string rp_control_d = "";
            // PLA44class, PLA34class and PLA404class each supply their own constants, so table
            // layouts depend on td while the naming scheme below is shared.
            switch (td)
            {
                case TYPE_DEVICE.PLA44:
                    data = PLA44class.SQLTABLECOLUMN_DATAV1_0_50;
                    flag = PLA44class.SQLTABLECOLUMN_FLAGV1_0_50;
                    _event = PLA44class.SQLTABLECOLUMN_EVENTV1_0_50;
                    event_d = PLA44class.SQLTABLECOLUMN_EVENT_DATA;
                    trans = PLA44class.SQLTABLECOLUMN_TRANSV1_0_60;
                    trans_d = PLA44class.SQLTABLECOLUMN_TRANS_DATA;
                    energy = PLA44class.SQLTABLECOLUMN_ENERGYV1_0_50;
                    profile = PLA44class.SQLTABLECOLUMN_PROFILE;
                    rp_control = PLA44class.SQLTABLECOLUMN_RIPPLECONTROL;
                    rp_control_d = PLA44class.SQLTABLECOLUMN_RIPPLECONTROL_DATA;
                    break;
                case TYPE_DEVICE.PLA34:
                    data = PLA34class.SQLTABLECOLUMN_DATAV1_0_20;
                    flag = PLA34class.SQLTABLECOLUMN_FLAGV1_0_20;
                    _event = PLA34class.SQLTABLECOLUMN_EVENTV1_0_20;
                    event_d = PLA34class.SQLTABLECOLUMN_EVENT_DATA;
                    trans = PLA34class.SQLTABLECOLUMN_TRANSV1_0_40;
                    trans_d = PLA34class.SQLTABLECOLUMN_TRANS_DATA;
                    energy = PLA34class.SQLTABLECOLUMN_ENERGYV1_0_20;
                    profile = PLA34class.SQLTABLECOLUMN_PROFILE;
                    rp_control = PLA34class.SQLTABLECOLUMN_RIPPLECONTROL;
                    rp_control_d = PLA34class.SQLTABLECOLUMN_RIPPLECONTROL_DATA;
                    break;
                case TYPE_DEVICE.PLA404:
                    data = PLA404class.SQLTABLECOLUMN_DATAV1_0_10;
                    flag = PLA404class.SQLTABLECOLUMN_FLAGV1_0_10;
                    _event = PLA404class.SQLTABLECOLUMN_EVENTV1_0_10;
                    event_d = PLA404class.SQLTABLECOLUMN_EVENT_DATA;
                    trans = PLA404class.SQLTABLECOLUMN_TRANSV1_0_20;
                    trans_d = PLA404class.SQLTABLECOLUMN_TRANS_DATA;
                    energy = PLA404class.SQLTABLECOLUMN_ENERGYV1_0_10;
                    profile = PLA404class.SQLTABLECOLUMN_PROFILE;
                    rp_control = PLA404class.SQLTABLECOLUMN_RIPPLECONTROL;
                    rp_control_d = PLA404class.SQLTABLECOLUMN_RIPPLECONTROL_DATA;
                    break;
            }

            // Each device gets ten tables and ten generators whose names are the device type, a
            // suffix and the guid, e.g. type PLA44 gives PLA44_F_<guid> with generator
            // PLA44_F0_<guid>; the suffixes must stay in step with the drop list below.
            CreateTableDevice(td, td + "_" + guid, data, connectionString);
            // Concatenating td with a string uses the enum member's name, so td = PLA34 with guid
            // g names the main table PLA34_g. The main table is the only one with two generators,
            // _0_ and _0L_, and every generator here is created with -1 as its second argument.
            CreateGenerator(td + "_0_" + guid, -1, connectionString);
            CreateGenerator(td + "_0L_" + guid, -1, connectionString);//0 device

            CreateTableDevice(td, td + "_F_" + guid, flag, connectionString);
            CreateGenerator(td + "_F0_" + guid, -1, connectionString);//1 flags

            CreateTableDevice(td, td + "_E_" + guid, _event, connectionString);
            CreateGenerator(td + "_E0_" + guid, -1, connectionString);//2 events

            CreateTableDevice(td, td + "_ED_" + guid, event_d, connectionString);
            CreateGenerator(td + "_E1_" + guid, -1, connectionString);//2 events data

            CreateTableDevice(td, td + "_T_" + guid, trans, connectionString);
            CreateGenerator(td + "_T0_" + guid, -1, connectionString);//3 transitions

            CreateTableDevice(td, td + "_TD_" + guid, trans_d, connectionString);
            CreateGenerator(td + "_T1_" + guid, -1, connectionString);//3 transitions data

            CreateTableDevice(td, td + "_W_" + guid, energy, connectionString);
            CreateGenerator(td + "_W0_" + guid, -1, connectionString);//4 daily energy

            // The profile generator holds the id of the last profile (SinksSQL.PlaInsertProfile);
            // the ripple-control data table has no generator of its own.
            CreateTableDevice(td, td + "_P_" + guid, profile, connectionString);
            // The profile table and its generator share the single name td_P_guid.
            CreateGenerator(td + "_P_" + guid, -1, connectionString);//5 profile

            CreateTableDevice(td, td + "_R_" + guid, rp_control, connectionString);
            CreateGenerator(td + "_R0_" + guid, -1, connectionString);//6 RippleControl

            // Nothing in this method catches, so if any earlier call throws, the tables and
            // generators after it are not created.
            CreateTableDevice(td, td + "_RD_" + guid, rp_control_d, connectionString);//6 RippleControl data
        }

        /// <summary>
        /// Метод удаляет комплекс таблиц и генераторов для устройства ПЛА.
        /// </summary>
        /// <param name="guid">Идентификатор группы устройств(Глобальный по всей базе).</param>
        /// <param name="connectionString">Строка подключения к БД. Если строка подключения не установлена вызывается метод запроса строки подключения.</param>
        public override void Pla44DeleteTables(string typeDevice, string guid, string connectionString = null)
        {
            // typeDevice is a plain string and must equal the enum name Pla44CreateTables used,
            // for example "PLA44", or the names will not match. Each name created there is dropped
            // here, including the shared _P_ name, once as a table and once as a generator.
            DropTableDevice(typeDevice + "_" + guid, connectionString);
            DropTableDevice(typeDevice + "_F_" + guid, connectionString);
            DropTableDevice(typeDevice + "_E_" + guid, connectionString);
            DropTableDevice(typeDevice + "_T_" + guid, connectionString);
            DropTableDevice(typeDevice + "_ED_" + guid, connectionString);
            DropTableDevice(typeDevice + "_TD_" + guid, connectionString);
            DropTableDevice(typeDevice + "_W_" + guid, connectionString);
            DropTableDevice(typeDevice + "_P_" + guid, connectionString);
            DropTableDevice(typeDevice + "_R_" + guid, connectionString);
            DropTableDevice(typeDevice + "_RD_" + guid, connectionString);

            // Generators are dropped after all tables. The list mirrors creation, and _RD_ has no
            // generator to drop.
            DropGenerator(typeDevice + "_0_" + guid, connectionString);
            DropGenerator(typeDevice + "_0L_" + guid, connectionString);
            DropGenerator(typeDevice + "_F0_" + guid, connectionString);
            DropGenerator(typeDevice + "_E0_" + guid, connectionString);
            DropGenerator(typeDevice + "_T0_" + guid, connectionString);
            DropGenerator(typeDevice + "_E1_" + guid, connectionString);
            DropGenerator(typeDevice + "_T1_" + guid, connectionString);
            DropGenerator(typeDevice + "_W0_" + guid, connectionString);
            DropGenerator(typeDevice + "_R0_" + guid, connectionString);
            DropGenerator(typeDevice + "_P_" + guid, connectionString);
        }

        /// <summary>
        /// Метод считывает данные последнего старта онлайн воркера модуля ПЛА-34.
        /// </summary>
        public override DataTable Pla34GetFtpOnlineData(string guid, PLA34Enum.ONLINE_PAGE pageName)
        {
            // The PLA-34 variant looks its worker up in WorkersOnlinePla44, the same list the
            // PLA-44 method reads, and maps pages to the same table names. It returns null for no
            // worker, an unlisted page, or any exception.
            DataTable ret = null;
            int idx = FindOnlineWorker(guid);
            if (idx == -1) return ret;
            try
            {
                DataSet ds = WorkersOnlinePla44[idx].ds;
                switch (pageName)
                {
                    case PLA34Enum.ONLINE_PAGE.INSTANTANEOUS_VALUES:
                    case PLA34Enum.ONLINE_PAGE.FLICKER:
                    case PLA34Enum.ONLINE_PAGE.POWER_FACTOR:
                    case PLA34Enum.ONLINE_PAGE.THVD:
                    case PLA34Enum.ONLINE_PAGE.POWER:
                    case PLA34Enum.ONLINE_PAGE.DIP:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA34Enum.ONLINE_PAGE.RESET_MIN:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA34Enum.ONLINE_PAGE.RESET_MAX:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA34Enum.ONLINE_PAGE.RESET_AVG:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA34Enum.ONLINE_PAGE.RESET_DAY_ENERGY:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA34Enum.ONLINE_PAGE.RESET_INTERVAL_ENERGY:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA34Enum.ONLINE_PAGE.CLEAR_EVENT_LOG:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA34Enum.ONLINE_PAGE.DEVICE_REQUEST:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA34Enum.ONLINE_PAGE.ORIENTATION:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA34Enum.ONLINE_PAGE.REBOOT:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA34Enum.ONLINE_PAGE.RIPPLE_CONTROL:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA34Enum.ONLINE_PAGE.RE_CONNECT:
                        ret = ds.Tables["GLOBAL"];
                        break;
                    case PLA34Enum.ONLINE_PAGE.MIN:
                        ret = ds.Tables["MIN"];
                        break;
                    case PLA34Enum.ONLINE_PAGE.MAX:
                        ret = ds.Tables["MAX"];
                        break;
                    case PLA34Enum.ONLINE_PAGE.AVG:
                        ret = ds.Tables["AVG"];
                        break;
                    case PLA34Enum.ONLINE_PAGE.SCOPE_U_LN:
                        ret = ds.Tables["SCOPE_U_LN"];
                        break;
                    case PLA34Enum.ONLINE_PAGE.SCOPE_U_LL:
                        ret = ds.Tables["SCOPE_U_LL"];
                        break;
                    case PLA34Enum.ONLINE_PAGE.SCOPE_I:
                        ret = ds.Tables["SCOPE_I"];
                        break;
                    case PLA34Enum.ONLINE_PAGE.IO:
                        ret = ds.Tables["IO"];
                        break;
                }

            }
            catch
            {
                ret = null;
            }
            return ret;
        }

        /// <summary>
        /// Метод загрузки конфигурационного файла с устройства ПЛА-34.
        /// </summary>
        public override byte[] Pla34LoadFtpConfiguration(string guid, string serialNumber, int commId = -1)
        {
            // Same flow as Pla44LoadFtpConfiguration, but with the /PLA34/system/configure/
            // folder. It tries the WPD id first, then the worker or the communication row with ID
            // commId, and returns an empty array on every caught failure.
            byte[] ret;
            string wpdId = string.Empty;
            try
            {
                wpdId = Utilities.GetMyDeviceWpdId(serialNumber);//ищем Id девайса
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            if (string.IsNullOrEmpty(wpdId))
            {
                string ip;
                int port;
                bool withPing;
                string ftp_user;
                string ftp_passwd;
                int idx;
                IDevices dev = FindModWorkersSql(guid, out idx);
                if (dev == null)
                {
                    // First throws when no communication row has ID commId, and that exception is
                    // not caught in this method.
                    PMSdsServer.DataTableCommRow dtcRow = DSserver.DataTableComm.Rows.Cast<PMSdsServer.DataTableCommRow>().Where(r => r.ID == commId).First();
                    ip = dtcRow.PORT_TCP_IP;
                    port = dtcRow.PORT_TCP_PORT;
                    withPing = dtcRow.PORT_TCP_WITH_PING;
                    ftp_user = dtcRow.FTP_USER;
                    ftp_passwd = dtcRow.FTP_PASSWD;
                }
                else
                {
                    Hashtable props = (Hashtable)dev.COMMinterface.CommIdentification;
                    ip = (string)props["ip"];
                    port = (int)props["port"];
                    withPing = (bool)props["withPing"];
                    ftp_user = ((DeviceTCP)dev).FtpUser;
                    ftp_passwd = ((DeviceTCP)dev).FtpPasswd;
                }

                FtpClient ftpClient = new FtpClient(ip, ftp_user, ftp_passwd, 30, port, withPing);
                try
                {
                    ftpClient.Login();
                    ftpClient.ChangeDir("/PLA34/system/configure/");
                    ftpClient.Download("sys_config.dat");
                    ret = ftpClient.GetBuffer();
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    ret = new byte[0];
                }
                ftpClient.Close();
            }
            else
            {
                // Only failures in construction, Connect or ChangeDir skip Disconnect. A download
                // failure is caught inside, and Disconnect still runs.
                try
                {
                    WpdUsingMtpLibrary.PortableDevice pd = new WpdUsingMtpLibrary.PortableDevice(wpdId);
                    pd.Connect();
                    pd.ChangeDir("/PLA34/system/configure/");
                    try
                    {
                        ret = pd.DownloadFile("sys_config.dat");
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e.Message);
                        ret = new byte[0];
                    }
                    pd.Disconnect();
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    ret = new byte[0];
                }
            }
            return ret;
        }

        /// <summary>
        /// Метод загрузки конфигурационного файла в устройство ПЛА-34.
        /// </summary>
        public override bool Pla34SaveFtpConfiguration(string guid, string serialNumber, byte[] fileStream)
        {
            // Writes sys_config.dat under /PLA34/system/configure/. The result is the upload flag,
            // or false after a caught exception.
            bool ret;
            string wpdId = string.Empty;
            try
            {
                wpdId = Utilities.GetMyDeviceWpdId(serialNumber);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            if (string.IsNullOrEmpty(wpdId))
            {
                string ip;
                int port;
                bool withPing;
                string ftp_user;
                string ftp_passwd;
                int idx;

                // Connection data comes from the running worker for guid, which must be a
                // DeviceTCP. There is no communication-table fallback.
                IDevices dev = FindModWorkersSql(guid, out idx);
                Hashtable props = (Hashtable)dev.COMMinterface.CommIdentification;
                ip = (string)props["ip"];
                port = (int)props["port"];
                withPing = (bool)props["withPing"];
                ftp_user = ((DeviceTCP)dev).FtpUser;
                ftp_passwd = ((DeviceTCP)dev).FtpPasswd;

                FtpClient ftpClient = new FtpClient(ip, ftp_user, ftp_passwd, 30, port, withPing);
                try
                {
                    ftpClient.Login();
                    ftpClient.ChangeDir("/PLA34/system/configure/");
                    ret = ftpClient.UploadBytes("sys_config.dat", fileStream);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    ret = false;
                }

                ftpClient.Close();
            }
            else
            {
                WpdUsingMtpLibrary.PortableDevice pd = new WpdUsingMtpLibrary.PortableDevice(wpdId);
                // Connect and ChangeDir run before the try, so their exceptions leave the method
                // without reaching Disconnect. Only an upload failure is turned into false.
                pd.Connect();
                pd.ChangeDir("/PLA34/system/configure/");
                try
                {
                    ret = pd.UploadFile("sys_config.dat", fileStream);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    ret = false;
                }
                pd.Disconnect();
            }

            return ret;
        }

        /// <summary>
        /// Метод удаляет выбранные на клиенте папки прибора ПЛА-34 по ftp.
        /// </summary>
        public override bool Pla34EraseSelectedFolders(string guid, string serialNumber, byte[] fileStream)
        {
            // As in the PLA-44 version, fileStream is uploaded as immediate_changes_config.dat in
            // /PLA34/system/configure/ and the upload flag is returned.
            bool ret;
            string wpdId = string.Empty;
            try
            {
                wpdId = Utilities.GetMyDeviceWpdId(serialNumber);//ищем Id девайса
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            if (string.IsNullOrEmpty(wpdId))
            {
                string ip;
                int port;
                bool withPing;
                string ftp_user;
                string ftp_passwd;
                int idx;

                // The worker is read and cast the same way as in Pla34SaveFtpConfiguration, before
                // the try.
                IDevices dev = FindModWorkersSql(guid, out idx);
                Hashtable props = (Hashtable)dev.COMMinterface.CommIdentification;
                ip = (string)props["ip"];
                port = (int)props["port"];
                withPing = (bool)props["withPing"];
                ftp_user = ((DeviceTCP)dev).FtpUser;
                ftp_passwd = ((DeviceTCP)dev).FtpPasswd;

                FtpClient ftpClient = new FtpClient(ip, ftp_user, ftp_passwd, 30, port, withPing);
                try
                {
                    ftpClient.Login();
                    ftpClient.ChangeDir("/PLA34/system/configure/");
                    ret = ftpClient.UploadBytes("immediate_changes_config.dat", fileStream);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    ret = false;
                }

                ftpClient.Close();
            }
            else
            {
                WpdUsingMtpLibrary.PortableDevice pd = new WpdUsingMtpLibrary.PortableDevice(wpdId);
                // Ordering matches Pla34SaveFtpConfiguration: only the upload is guarded, and
                // Disconnect follows the catch.
                pd.Connect();
                pd.ChangeDir("/PLA34/system/configure/");
                try
                {
                    ret = pd.UploadFile("immediate_changes_config.dat", fileStream);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    ret = false;
                }
                pd.Disconnect();
            }

            return ret;
        }
    }
}
