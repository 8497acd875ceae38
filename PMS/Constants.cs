/*
 * Holds the shared text identities of the software as compile-time constants, together with an
 * enumeration of device generations. The constants cover product and service names, executable,
 * database, configuration, log and history file names, registry keys, assembly titles and a
 * channel name. Because these are const fields, their values are copied into each assembly that
 * uses them when that assembly is compiled. A change made here therefore reaches another assembly
 * only after that assembly is rebuilt.
 */
namespace PMS
{
    /// <summary>
    /// With no explicit values, the members take the integers 0, 1 and 2 in declaration order, so
    /// inserting or reordering members changes any stored or cast numbers.
    /// </summary>
    public enum DeviceGeneration { G1, G2, G3 };

    public static class Constants {

        //naming
        public const string CompanyName = "ZENRATOR";
        public const string CompanyNameCopyright = "Copyright © ZENRATOR 2020-2021";
        public const string CompanyNameOfficial = "Zenrator Electronics";
        
        //url
        public const string CompanyWebsiteLocal = "";
        public const string CompanyWebsiteWorldWide = "http://www.zenrator.com.tr/";
        /// <summary>
        /// Despite its name, this holds the address of an XML document rather than a version
        /// number.
        /// </summary>
        public const string PmsVersion = "http://www.jalviria.cz/update/zenrator_pms_client_version.xml";
        
        //email
        public const string EmailDefaultSender = "noreply@jalviria.cz";
        public const string EmailDefaultReceiver = "spravce@jalviria.cz";

        public const string ServiceNameWithCompany = "ZENRATOR PMS service";
        public const string ServerNameWithCompany = "ZENRATOR PMS server";
        public const string SoftwareShortName = "PMS";

        public const string SoftwareLongName = "Power Monitor Software";
        public const string InstallationFolder = "ZENRATOR_PMS";
        public const string SoftwareMainFileName = "PMS.exe";
        /// <summary>
        /// File name of the separate evaluation executable, distinct from the main executable named
        /// above.
        /// </summary>
        public const string SoftwareEvalFileName = "torviTo.exe";
        public const string SoftwareEvalLongName = "PMS Data Evaluation";
        public const string SoftwareMainRegistryKey= "PMS client";
        //client
        public const string SoftwareMainAssemblyTitle = "PMS_client";
        //all  
        public const string SoftwareCommonAssemblyTitle = "PMS_remoteObject";
        public const string SoftwareCommonRegistryKey = "PMS_remoteObject";

        public const string DatabaseFileName = "DB_PMS.FDB";
        /// <summary>
        /// Must stay equal to the database file name minus its extension, because the two are
        /// declared independently and neither is derived from the other.
        /// </summary>
        public const string DatabaseFileNameWithoutExtension = "DB_PMS";
        public const string ServiceConfigFileName = "pms_service.config";
        public const string DevicesConfigFileName = "pms_ds_config.xml";

        public const string SoftwareServiceRegistryKey = "PMS service";
        public const string SoftwareServerAssemblyTitle = "PMS_server";

        //Logging
        public const string SoftwareMainLogFileName = "log_PMSclient.txt";

        //History
        public const string HistoryFileName = "pms_ds_history.xml";
        public const string SoftwareUpdateFileName = "pmsUpdate.exe";
        public const string ServiceAssemblyDescription = "Windows service for PMS server";
        public const string ServiceLogName = "ZENRATOR_PMS_serverLog";
        /// <summary>
        /// Uses the same words as the service name with spaces, joined by underscores, but it is a
        /// separate constant and must be edited together with that one.
        /// </summary>
        public const string ServiceNameWithUnderscores = "ZENRATOR_PMS_server";
        public const string ServerNameWithService = "ZENRATOR PMS server service";
        public const string ServerDescription = "Service for ZENRATOR Power Monitor System";

        //Service GUI
        public const string ServiceGuiConfigFileName = "pms_guiservice.config";
        public const string ServiceGuiChannelName = "PMSchannelGUI";
        public const string ServiceGuiName = "PMS server GUI";
        public const string ServiceGuiAssemblyName = "pms_GUIservice";

        // PqdifExportService
        public const string PqdifExportServiceLogFileName = "PqdifExportServiceLog.txt";
        public const string PqdifExportServiceFileName = "PqdifExportService.exe";

        //users
        public const string UsersInitialFile = "UserSettings";
    }
}
