/*
 * Defines constant paths for data folders under one remote root, plus matching folder names that
 * hold only the last path segment, each wrapped in slashes.
 */
namespace PMS
{
    public static partial class PLA44class
    {
        /// <summary>
        /// Equals 65535, the largest value an unsigned 16-bit number can hold.
        /// </summary>
        public const int FTP_MAXNUM_FILES = 0x0000ffff;
        /// <summary>
        /// Each FTP_PATH_ value below is FTP_PATH_DATA followed by the matching PROFILE_ name
        /// without its leading slash, so renaming a folder means changing both constants.
        /// </summary>
        public const string FTP_PATH_SAVEVALUES = "/PLA44/data/save_values/";
        public const string FTP_PATH_FLAGS = "/PLA44/data/flags/";
        public const string FTP_PATH_EVENTS_HEAD = "/PLA44/data/events_heads/";
        public const string FTP_PATH_EVENTS_DATA = "/PLA44/data/events_records/";
        public const string FTP_PATH_TRANS_HEAD = "/PLA44/data/tran_heads/";
        public const string FTP_PATH_TRANS_DATA = "/PLA44/data/tran_records/";
        public const string FTP_PATH_ENERGIES = "/PLA44/data/save_energy/";
        public const string FTP_PATH_RIPPLE_CONTROL = "/PLA44/data/ripple_control/";
        public const string FTP_PATH_DATA = "/PLA44/data/";

        /// <summary>
        /// Each name begins and ends with a slash; in the matching FTP_PATH_ value the leading
        /// slash comes from the preceding root text instead.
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
