using System.Net.Sockets;
using System.Text;
using WindowsApplication1.ClassComtrade;
using WindowsApplication1.ClassDataTable;

namespace PMS
{
    public static partial class PLA404class
    {
        static private ushort MODBUSREG = 0;

        /// <summary>
        /// Fixed byte lengths of event header and transient records used when splitting a
        /// recording. Changing them shifts the read position of every record after the first.
        /// </summary>
        public static int EVENTS_HEAD_LENGHT = 52;
        public static int EVENTS_TRANS_LENGHT = 40;
        /// <summary>
        /// This layout is 4 bytes longer than EVENTS_TRANS_LENGHT (44 against 40). The reader must
        /// pick the length that matches the recording's layout, or every later record is read at
        /// the wrong offset.
        /// </summary>
        public static int EVENTS_TRANS_LENGHTV1_0_20 = 44;
        public static byte[] FTP_DELIMITER = System.Text.Encoding.ASCII.GetBytes("RETURN");
        /// <summary>
        /// Holds the bytes of FTP_DELIMITER in reverse order, so a buffer can be scanned from its
        /// end for the delimiter. Both arrays must change together.
        /// </summary>
        public static byte[] FTP_DELIMITER_BACKWORDS = System.Text.Encoding.ASCII.GetBytes("NRUTER");

        /// <summary>
        /// The leading space lets the string be appended directly after a table name. The PROFILE
        /// and ripple-control strings have no leading space, so the caller must add the space for
        /// those.
        /// </summary>
        public static string SQLTABLECOLUMN_DATA = " (ID INTEGER, RECORD_DATETIME TIMESTAMP, FLAG INTEGER DEFAULT -1 NOT NULL, SAVE_INTERVAL INTEGER DEFAULT -1 NOT NULL, TYPE_VALUE INTEGER, L1 FLOAT, L2 FLOAT, L3 FLOAT, L4 FLOAT)";
        /// <summary>
        /// SAVE_INTERVAL becomes DECIMAL(5,1), so fractional intervals are kept. For example 0.2 is
        /// stored, and the largest value is 9999.9. This layout also adds PROFILE, which defaults
        /// to -1 when no profile is given.
        /// </summary>
        public static string SQLTABLECOLUMN_DATAV1_0_10 = " (ID INTEGER, RECORD_DATETIME TIMESTAMP, FLAG INTEGER DEFAULT -1 NOT NULL, SAVE_INTERVAL DECIMAL(5,1) DEFAULT -1 NOT NULL, PROFILE INTEGER DEFAULT -1 NOT NULL, TYPE_VALUE INTEGER, L1 FLOAT, L2 FLOAT, L3 FLOAT, L4 FLOAT)";
        /// <summary>
        /// Start and stop times here are stored as DECIMAL(18,4) numbers, not TIMESTAMP, so they
        /// keep four decimal places and need converting before use as dates.
        /// </summary>
        public static string SQLTABLECOLUMN_FLAG = " (ID INTEGER, RECORD_DATETIME DECIMAL(18,4), RECORD_DATETIMESTOP DECIMAL(18,4), RECORD_TYPE INTEGER)";
        public static string SQLTABLECOLUMN_FLAGV1_0_10 = " (ID INTEGER, RECORD_DATETIME DECIMAL(18,4), RECORD_DATETIMESTOP DECIMAL(18,4), RECORD_TYPE INTEGER, PROFILE INTEGER DEFAULT -1 NOT NULL)";
        public static string SQLTABLECOLUMN_EVENT = " (ID INTEGER, RECORD_DATETIME DECIMAL(18,4), RECORD_DATETIMESTOP DECIMAL(18,4), RECORD_TYPE INTEGER, PHASE INTEGER, SCOPE_START INTEGER, SCOPE_STOP INTEGER, VALUE_MAX FLOAT, VALUE_MIN FLOAT, OFFSET INTEGER, NUMBYTES INTEGER, ID_FILEDATA INTEGER, RECORD_MASK INTEGER, CHECK_NUM INTEGER)";
        public static string SQLTABLECOLUMN_EVENTV1_0_10 = " (ID INTEGER, RECORD_DATETIME DECIMAL(18,4), RECORD_DATETIMESTOP DECIMAL(18,4), RECORD_TYPE INTEGER, PHASE INTEGER, SCOPE_START INTEGER, SCOPE_STOP INTEGER, VALUE_MAX FLOAT, VALUE_MIN FLOAT, OFFSET INTEGER, NUMBYTES INTEGER, ID_FILEDATA INTEGER, RECORD_MASK INTEGER, CHECK_NUM INTEGER, PROFILE INTEGER DEFAULT -1 NOT NULL)";
        public static string SQLTABLECOLUMN_TRANS = " (ID INTEGER, RECORD_DATETIME DECIMAL(18,4), RECORD_TYPE INTEGER, PHASE INTEGER, RATIO FLOAT, OFFSET INTEGER, NUMBYTES INTEGER, RECORD_MASK INTEGER, SCOPE_START INTEGER, ID_FILEDATA INTEGER, CHECK_NUM INTEGER)";
        public static string SQLTABLECOLUMN_TRANSV1_0_10 = " (ID INTEGER, RECORD_DATETIME DECIMAL(18,4), RECORD_TYPE INTEGER, PHASE INTEGER, RATIO FLOAT, OFFSET INTEGER, NUMBYTES INTEGER, RECORD_MASK INTEGER, SCOPE_START INTEGER, ID_FILEDATA INTEGER, CHECK_NUM INTEGER, PROFILE INTEGER DEFAULT -1 NOT NULL)";
        /// <summary>
        /// Same as the V1_0_10 layout plus CRATIO, which defaults to 0 for rows inserted without
        /// it.
        /// </summary>
        public static string SQLTABLECOLUMN_TRANSV1_0_20 = " (ID INTEGER, RECORD_DATETIME DECIMAL(18,4), RECORD_TYPE INTEGER, PHASE INTEGER, RATIO FLOAT, OFFSET INTEGER, NUMBYTES INTEGER, RECORD_MASK INTEGER, SCOPE_START INTEGER, ID_FILEDATA INTEGER, CHECK_NUM INTEGER, PROFILE INTEGER DEFAULT -1 NOT NULL, CRATIO FLOAT DEFAULT 0)";
        public static string SQLTABLECOLUMN_EVENT_DATA = " (ID INTEGER, ID_FILEDATA INTEGER, CHECK_NUM INTEGER, B_REC BLOB SUB_TYPE binary SEGMENT SIZE 4096, PROFILE INTEGER DEFAULT -1 NOT NULL)";
        public static string SQLTABLECOLUMN_TRANS_DATA = " (ID INTEGER, ID_FILEDATA INTEGER, CHECK_NUM INTEGER, B_REC BLOB SUB_TYPE binary SEGMENT SIZE 4096, PROFILE INTEGER DEFAULT -1 NOT NULL)";
        public static string SQLTABLECOLUMN_ENERGY = " (ID INTEGER, RECORD_DATETIME TIMESTAMP, ACTIVE_CONSUMPTION DECIMAL(18,1), IND_CONSUMPTION DECIMAL(18,1), CAP_CONSUMPTION DECIMAL(18,1), ACTIVE_DISTRIBUTION DECIMAL(18,1), IND_DISTRIBUTION DECIMAL(18,1), CAP_DISTRIBUTION DECIMAL(18,1))";
        public static string SQLTABLECOLUMN_ENERGYV1_0_10 = " (ID INTEGER, RECORD_DATETIME TIMESTAMP, ACTIVE_CONSUMPTION DECIMAL(18,1), IND_CONSUMPTION DECIMAL(18,1), CAP_CONSUMPTION DECIMAL(18,1), ACTIVE_DISTRIBUTION DECIMAL(18,1), IND_DISTRIBUTION DECIMAL(18,1), CAP_DISTRIBUTION DECIMAL(18,1), PROFILE INTEGER DEFAULT -1 NOT NULL)";
        public static string SQLTABLECOLUMN_PROFILE = "(ID INTEGER, NAME VARCHAR(100), RECORD_DATETIME TIMESTAMP, RECORD_DATETIMESTOP TIMESTAMP)";
        public static string SQLTABLECOLUMN_RIPPLECONTROL = "(ID INTEGER, HEADER SMALLINT, PHASE SMALLINT, WRONG_BIT SMALLINT, RESERVE SMALLINT, RECORD_DATETIME TIMESTAMP, RC_MESSAGE VARCHAR(16), DATA_ID BIGINT, PROFILE INTEGER DEFAULT -1 NOT NULL)";
        /// <summary>
        /// ID is BIGINT to match DATA_ID in the ripple-control table, which refers to these rows.
        /// Its blob segment size is larger than the 4096 used for event and transient data.
        /// </summary>
        public static string SQLTABLECOLUMN_RIPPLECONTROL_DATA = "(ID BIGINT, B_REC BLOB SUB_TYPE binary SEGMENT SIZE 26400, PROFILE INTEGER DEFAULT -1 NOT NULL)";

        /// <summary>
        /// Each _DEF list names the columns of the matching SQLTABLECOLUMN string in the same
        /// order. Adding, removing or reordering a column in one requires the same change in the
        /// other, or values land in the wrong columns.
        /// </summary>
        public static string SQLTABLECOLUMN_DATA_DEF = "ID,RECORD_DATETIME,FLAG,SAVE_INTERVAL,TYPE_VALUE,L1,L2,L3,L4";
        public static string SQLTABLECOLUMN_DATAV1_0_10_DEF = "ID,RECORD_DATETIME,FLAG,SAVE_INTERVAL,PROFILE,TYPE_VALUE,L1,L2,L3,L4";
        public static string SQLTABLECOLUMN_FLAG_DEF = "ID,RECORD_DATETIME,RECORD_DATETIMESTOP,RECORD_TYPE";
        public static string SQLTABLECOLUMN_FLAGV1_0_10_DEF = "ID,RECORD_DATETIME,RECORD_DATETIMESTOP,RECORD_TYPE,PROFILE";
        public static string SQLTABLECOLUMN_EVENT_DEF = "ID,RECORD_DATETIME,RECORD_DATETIMESTOP,RECORD_TYPE,PHASE,SCOPE_START,SCOPE_STOP,VALUE_MAX,VALUE_MIN,OFFSET,NUMBYTES,ID_FILEDATA,RECORD_MASK,CHECK_NUM";
        public static string SQLTABLECOLUMN_EVENTV1_0_10_DEF = "ID,RECORD_DATETIME,RECORD_DATETIMESTOP,RECORD_TYPE,PHASE,SCOPE_START,SCOPE_STOP,VALUE_MAX,VALUE_MIN,OFFSET,NUMBYTES,ID_FILEDATA,RECORD_MASK,CHECK_NUM,PROFILE";
        public static string SQLTABLECOLUMN_TRANS_DEF = "ID,RECORD_DATETIME,RECORD_TYPE,PHASE,RATIO,OFFSET,NUMBYTES,RECORD_MASK,SCOPE_START,ID_FILEDATA,CHECK_NUM";
        public static string SQLTABLECOLUMN_TRANSV1_0_10_DEF = "ID,RECORD_DATETIME,RECORD_TYPE,PHASE,RATIO,OFFSET,NUMBYTES,RECORD_MASK,SCOPE_START,ID_FILEDATA,CHECK_NUM,PROFILE";
        public static string SQLTABLECOLUMN_TRANSV1_0_20_DEF = "ID,RECORD_DATETIME,RECORD_TYPE,PHASE,RATIO,OFFSET,NUMBYTES,RECORD_MASK,SCOPE_START,ID_FILEDATA,CHECK_NUM,PROFILE,CRATIO";
        public static string SQLTABLECOLUMN_EVENT_DATA_DEF = "ID,ID_FILEDATA,CHECK_NUM,B_REC,PROFILE";
        public static string SQLTABLECOLUMN_TRANS_DATA_DEF = "ID,ID_FILEDATA,CHECK_NUM,B_REC,PROFILE";
        public static string SQLTABLECOLUMN_ENERGY_DEF = "ID,RECORD_DATETIME,ACTIVE_CONSUMPTION,IND_CONSUMPTION,CAP_CONSUMPTION,ACTIVE_DISTRIBUTION,IND_DISTRIBUTION,CAP_DISTRIBUTION";
        public static string SQLTABLECOLUMN_ENERGYV1_0_10_DEF = "ID,RECORD_DATETIME,ACTIVE_CONSUMPTION,IND_CONSUMPTION,CAP_CONSUMPTION,ACTIVE_DISTRIBUTION,IND_DISTRIBUTION,CAP_DISTRIBUTION,PROFILE";
        public static string SQLTABLECOLUMN_PROFILE_DEF = "ID,NAME,RECORD_DATETIME,RECORD_DATETIMESTOP";
        /// <summary>
        /// These two carry their own parentheses, unlike the other _DEF lists. Callers must not
        /// wrap them again.
        /// </summary>
        public static string SQLTABLECOLUMN_RIPPLECONTROL_DEF = "(ID,HEADER,PHASE,WRONG_BIT,RESERVE,RECORD_DATETIME,RC_MESSAGE,DATA_ID,PROFILE)";
        public static string SQLTABLECOLUMN_RIPPLECONTROL_DATA_DEF = "(ID,B_REC,PROFILE)";
    }
}
