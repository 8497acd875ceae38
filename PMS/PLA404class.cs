
/*
 * Defines constants shared by the PLA404 class: a file-count limit, plus each data folder in two
 * forms, as an absolute FTP path under /PLA404/data/ and as a bare folder segment.
 */
namespace PMS
{
    public static partial class PLA404class
    {
        /// <summary>
        /// 65535 equals ushort.MaxValue.
        /// </summary>
        public const int FTP_MAXNUM_FILES = 65535;

        /// <summary>
        /// Each absolute path ends in a slash, so a file name can be appended directly.
        /// </summary>
        public const string FTP_PATH_SAVEVALUES = "/PLA404/data/save_values/";
        public const string FTP_PATH_FLAGS = "/PLA404/data/flags/";
        public const string FTP_PATH_EVENTS_HEAD = "/PLA404/data/events_heads/";
        public const string FTP_PATH_EVENTS_DATA = "/PLA404/data/events_records/";
        public const string FTP_PATH_TRANS_HEAD = "/PLA404/data/tran_heads/";
        public const string FTP_PATH_TRANS_DATA = "/PLA404/data/tran_records/";
        public const string FTP_PATH_ENERGIES = "/PLA404/data/save_energy/";
        public const string FTP_PATH_RIPPLE_CONTROL = "/PLA404/data/ripple_control/";
        public const string FTP_PATH_DATA = "/PLA404/data/";

        /// <summary>
        /// Each segment names the same folder as the matching FTP_PATH_ constant, with a leading
        /// slash and no /PLA404/data prefix.
        /// </summary>
        public const string PROFILE_SAVEVALUES = "/save_values/";
        public const string PROFILE_FLAGS = "/flags/";
        public const string PROFILE_EVENTS_HEAD = "/events_heads/";
        public const string PROFILE_EVENTS_DATA = "/events_records/";
        public const string PROFILE_TRANS_HEAD = "/tran_heads/";
        public const string PROFILE_TRANS_DATA = "/tran_records/";
        public const string PROFILE_ENERGIES = "/save_energy/";
        public const string PROFILE_RIPPLE_CONTROL = "/ripple_control/";
    }
}
