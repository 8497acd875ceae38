using System.Text;

namespace PMS
{
    public static partial class PLA44class
    {
        /// <summary>
        /// Only declared here; nothing in this part reads or writes it, so its role is set by the
        /// other parts of this partial class.
        /// </summary>
        static ushort MODBUSREG = 0;
        /// <summary>
        /// Event header length in bytes; the value in the trailing comment is the older length, so
        /// records parsed with a different header size will be misaligned.
        /// </summary>
        public static int EVENTS_HEAD_LENGHT = 52;//44
        /// <summary>
        /// Length of one transformer/flicker record in bytes, with the older length kept in the
        /// trailing comment.
        /// </summary>
        public static int EVENTS_TRANS_LENGHT = 40;//32
        /// <summary>
        /// Record length for the 1.0.60 format, 4 bytes longer than EVENTS_TRANS_LENGHT, which
        /// matches the CRATIO column added in that table version.
        /// </summary>
        public static int EVENTS_TRANS_LENGHTV1_0_60 = 44;//44
        /// <summary>
        /// Byte marker used to split FTP data; the reversed copy below must always hold the same
        /// letters in reverse order for searches that run from the end.
        /// </summary>
        public static byte[] FTP_DELIMITER = Encoding.ASCII.GetBytes("RETURN");
        public static byte[] FTP_DELIMITER_BACKWORDS = Encoding.ASCII.GetBytes("NRUTER");

        /// <summary>
        /// –јЅќ“≈ — Ѕ " "
        /// 
        /// таблица промежуточных/м максимальных/минимальных значений TYPE_VALUE
        /// 
        /// —оздаем таблицу, так же определ€ем структуру и название столбцов
        /// </summary>
        public static string SQLTABLECOLUMN_DATA = " (ID INTEGER, RECORD_DATETIME TIMESTAMP, TYPE_VALUE INTEGER, L1 FLOAT, L2 FLOAT, L3 FLOAT, L4 FLOAT)";
        /// <summary>
        /// Формат таблицы с полем FLAG
        /// </summary>
        public static string SQLTABLECOLUMN_DATAV1_0_26 = " (ID INTEGER, RECORD_DATETIME TIMESTAMP, FLAG INTEGER, TYPE_VALUE INTEGER, L1 FLOAT, L2 FLOAT, L3 FLOAT, L4 FLOAT)";
        /// <summary>
        /// Ќовый формат таблицы с поддержкой блоков НЕтарифицированных значений (1.0.30)
        /// Ќе имеет значени€: SAVE_INTERVAL = 3600, устанавливаем в 1.0.30 его значение = -1
        /// </summary>
        public static string SQLTABLECOLUMN_DATAV1_0_30 = " (ID INTEGER, RECORD_DATETIME TIMESTAMP, FLAG INTEGER DEFAULT -1 NOT NULL, SAVE_INTERVAL INTEGER DEFAULT -1 NOT NULL, TYPE_VALUE INTEGER, L1 FLOAT, L2 FLOAT, L3 FLOAT, L4 FLOAT)";
        /// <summary>
        /// Same as the 1.0.30 layout but SAVE_INTERVAL becomes DECIMAL(5,1) so fractional intervals
        /// such as 0.5 fit, and PROFILE is added with -1 as the default.
        /// </summary>
        public static string SQLTABLECOLUMN_DATAV1_0_50 = " (ID INTEGER, RECORD_DATETIME TIMESTAMP, FLAG INTEGER DEFAULT -1 NOT NULL, SAVE_INTERVAL DECIMAL(5,1) DEFAULT -1 NOT NULL, PROFILE INTEGER DEFAULT -1 NOT NULL, TYPE_VALUE INTEGER, L1 FLOAT, L2 FLOAT, L3 FLOAT, L4 FLOAT)";
        /// <summary>
        /// –јЅќ“≈ — Ѕ "прерывани€" / минимальные и максимальные значени€
        /// 
        /// таблица с флагами, о прерывани€х. начало и конец
        /// 
        /// —оздаем таблицу, так же определ€ем структуру и название столбцов
        /// </summary>
        public static string SQLTABLECOLUMN_FLAG = " (ID INTEGER, RECORD_DATETIME DECIMAL(18,4), RECORD_DATETIMESTOP DECIMAL(18,4), RECORD_TYPE INTEGER)";
        /// <summary>
        /// Adds PROFILE to the flag table; the DEFAULT -1 NOT NULL means rows written with the
        /// older column list still get a value.
        /// </summary>
        public static string SQLTABLECOLUMN_FLAGV1_0_50 = " (ID INTEGER, RECORD_DATETIME DECIMAL(18,4), RECORD_DATETIMESTOP DECIMAL(18,4), RECORD_TYPE INTEGER, PROFILE INTEGER DEFAULT -1 NOT NULL)";
        /// <summary>
        /// –јЅќ“≈ — Ѕ "прерывани€" / мгновенные событи€
        /// 
        /// таблица событий, кривые средних и мгновенных значений, прерывани€ и фликера
        /// 
        /// —оздаем таблицу, так же определ€ем структуру и название столбцов
        /// </summary>
        public static string SQLTABLECOLUMN_EVENT = " (ID INTEGER, RECORD_DATETIME DECIMAL(18,4), RECORD_DATETIMESTOP DECIMAL(18,4), RECORD_TYPE INTEGER, PHASE INTEGER, SCOPE_START INTEGER, SCOPE_STOP INTEGER, VALUE_MAX FLOAT, VALUE_MIN FLOAT, OFFSET INTEGER, NUMBYTES INTEGER, ID_FILEDATA INTEGER, RECORD_MASK INTEGER, CHECK_NUM INTEGER)";
        /// <summary>
        /// Event table with PROFILE appended last, so its column list must be the 1.0.50 DEF
        /// string, not the older one.
        /// </summary>
        public static string SQLTABLECOLUMN_EVENTV1_0_50 = " (ID INTEGER, RECORD_DATETIME DECIMAL(18,4), RECORD_DATETIMESTOP DECIMAL(18,4), RECORD_TYPE INTEGER, PHASE INTEGER, SCOPE_START INTEGER, SCOPE_STOP INTEGER, VALUE_MAX FLOAT, VALUE_MIN FLOAT, OFFSET INTEGER, NUMBYTES INTEGER, ID_FILEDATA INTEGER, RECORD_MASK INTEGER, CHECK_NUM INTEGER, PROFILE INTEGER DEFAULT -1 NOT NULL)";
        /// <summary>
        /// –јЅќ“≈ — Ѕ "прерывани€" / фликер
        /// 
        /// таблица работа трансформаторов и фликера
        /// 
        /// —оздаем таблицу, так же определ€ем структуру и название столбцов
        /// </summary>
        public static string SQLTABLECOLUMN_TRANS = " (ID INTEGER, RECORD_DATETIME DECIMAL(18,4), RECORD_TYPE INTEGER, PHASE INTEGER, RATIO FLOAT, OFFSET INTEGER, NUMBYTES INTEGER, RECORD_MASK INTEGER, SCOPE_START INTEGER, ID_FILEDATA INTEGER, CHECK_NUM INTEGER)";
        /// <summary>
        /// Transformer table with PROFILE appended; column order must match
        /// SQLTABLECOLUMN_TRANSV1_0_50_DEF.
        /// </summary>
        public static string SQLTABLECOLUMN_TRANSV1_0_50 = " (ID INTEGER, RECORD_DATETIME DECIMAL(18,4), RECORD_TYPE INTEGER, PHASE INTEGER, RATIO FLOAT, OFFSET INTEGER, NUMBYTES INTEGER, RECORD_MASK INTEGER, SCOPE_START INTEGER, ID_FILEDATA INTEGER, CHECK_NUM INTEGER, PROFILE INTEGER DEFAULT -1 NOT NULL)";
        /// <summary>
        /// Adds CRATIO after PROFILE with default 0, so older inserts without it still succeed.
        /// </summary>
        public static string SQLTABLECOLUMN_TRANSV1_0_60 = " (ID INTEGER, RECORD_DATETIME DECIMAL(18,4), RECORD_TYPE INTEGER, PHASE INTEGER, RATIO FLOAT, OFFSET INTEGER, NUMBYTES INTEGER, RECORD_MASK INTEGER, SCOPE_START INTEGER, ID_FILEDATA INTEGER, CHECK_NUM INTEGER, PROFILE INTEGER DEFAULT -1 NOT NULL, CRATIO FLOAT DEFAULT 0)";
        /// <summary>
        /// –јЅќ“≈ — Ѕ "событи€"
        /// 
        /// 
        /// кривые напр€жени€ и тока, нормального режима (осциллограммы)
        /// 
        /// —оздаем таблицу, так же определ€ем структуру и название столбцов
        /// </summary>
        public static string SQLTABLECOLUMN_EVENT_DATA = " (ID INTEGER, ID_FILEDATA INTEGER, CHECK_NUM INTEGER, B_REC BLOB SUB_TYPE binary SEGMENT SIZE 4096, PROFILE INTEGER DEFAULT -1 NOT NULL)";
        /// <summary>
        /// –јЅќ“≈ — Ѕ "событи€"
        /// 
        /// 
        /// кривые провалов(трансформаторов) напр€жени€ и тока, нормального режима (осциллограммы)
        /// 
        /// —оздаем таблицу, так же определ€ем структуру и название столбцов
        /// </summary>
        public static string SQLTABLECOLUMN_TRANS_DATA = " (ID INTEGER, ID_FILEDATA INTEGER, CHECK_NUM INTEGER, B_REC BLOB SUB_TYPE binary SEGMENT SIZE 4096, PROFILE INTEGER DEFAULT -1 NOT NULL)";
        /// <summary>
        /// –јЅќ“≈ — Ѕ "энергии"
        /// 
        /// 
        /// значени€ мощности за период
        /// 
        /// —оздаем таблицу, так же определ€ем структуру и название столбцов
        /// </summary>
        public static string SQLTABLECOLUMN_ENERGY = " (ID INTEGER, RECORD_DATETIME TIMESTAMP, ACTIVE_CONSUMPTION DECIMAL(18,1), IND_CONSUMPTION DECIMAL(18,1), CAP_CONSUMPTION DECIMAL(18,1), ACTIVE_DISTRIBUTION DECIMAL(18,1), IND_DISTRIBUTION DECIMAL(18,1), CAP_DISTRIBUTION DECIMAL(18,1))";
        /// <summary>
        /// –јЅќ“≈ — Ѕ "энергии"
        /// 
        /// 
        /// значени€ мощности за период = версии 1.0.46
        /// 
        /// —оздаем таблицу, так же определ€ем структуру и название столбцов
        /// 
        /// </summary>
        public static string SQLTABLECOLUMN_ENERGYV1_0_50 = " (ID INTEGER, RECORD_DATETIME TIMESTAMP, ACTIVE_CONSUMPTION DECIMAL(18,1), IND_CONSUMPTION DECIMAL(18,1), CAP_CONSUMPTION DECIMAL(18,1), ACTIVE_DISTRIBUTION DECIMAL(18,1), IND_DISTRIBUTION DECIMAL(18,1), CAP_DISTRIBUTION DECIMAL(18,1), PROFILE INTEGER DEFAULT -1 NOT NULL)";
        /// <summary>
        /// –јЅќ“≈ — Ѕ "профил€"
        /// 
        /// 
        /// таблица с профил€ми
        /// 
        /// —оздаем таблицу, так же определ€ем структуру и название столбцов
        /// 
        /// </summary>
        public static string SQLTABLECOLUMN_PROFILE = "(ID INTEGER, NAME VARCHAR(100), RECORD_DATETIME TIMESTAMP, RECORD_DATETIMESTOP TIMESTAMP)";
        /// <summary>
        /// –јЅќ“≈ — Ѕ "ripple control"
        /// 
        /// 
        /// таблица сообщений Ripple control
        /// 
        /// —оздаем таблицу, так же определ€ем структуру и название столбцов
        /// -v1.6.0 добавили ID_DATA
        /// -v1.7.0 добавили PROFILE
        /// 
        /// </summary>
        public static string SQLTABLECOLUMN_RIPPLECONTROL = "(ID INTEGER, HEADER SMALLINT, PHASE SMALLINT, WRONG_BIT SMALLINT, RESERVE SMALLINT, RECORD_DATETIME TIMESTAMP, RC_MESSAGE VARCHAR(16), DATA_ID BIGINT, PROFILE INTEGER DEFAULT -1 NOT NULL)";
        /// <summary>
        /// –јЅќ“≈ — Ѕ "ripple control"
        /// 
        /// 
        /// таблица данных сообщений Ripple control
        /// 
        /// —оздаем таблицу, так же определ€ем структуру и название столбцов
        /// </summary>
        public static string SQLTABLECOLUMN_RIPPLECONTROL_DATA = "(ID BIGINT, B_REC BLOB SUB_TYPE binary SEGMENT SIZE 26400, PROFILE INTEGER DEFAULT -1 NOT NULL)";


        #region ——трока с перечислением столбцов таблиц в строну друг от друга разделенных зап€той
        /// <summary>
        /// таблица промежуточных/м максимальных/минимальных значений TYPE_VALUE
        /// 
        /// —трока с перечислением столбцов таблицы удобна дл€ написани€ INSERT INTO Table (столбец1, столбец2) ¬ALUES (значение1, значение2)
        /// </summary>
        public static string SQLTABLECOLUMN_DATA_DEF = "ID,RECORD_DATETIME,TYPE_VALUE,L1,L2,L3,L4";
        /// <summary>
        /// Ќовый формат таблицы с поддержкой блоков НЕтарифицированных значений (1.0.27)
        /// </summary>
        public static string SQLTABLECOLUMN_DATAV1_0_26_DEF = "ID,RECORD_DATETIME,FLAG,TYPE_VALUE,L1,L2,L3,L4";
        /// <summary>
        /// Ќовый формат таблицы с поддержкой блоков НЕтарифицированных значений (1.0.30)
        /// </summary>
        public static string SQLTABLECOLUMN_DATAV1_0_30_DEF = "ID,RECORD_DATETIME,FLAG,SAVE_INTERVAL,TYPE_VALUE,L1,L2,L3,L4";
        /// <summary>
        /// Ќовый формат таблицы с поддержкой блоков профилей (1.0.46)
        /// </summary>
        public static string SQLTABLECOLUMN_DATAV1_0_50_DEF = "ID,RECORD_DATETIME,FLAG,SAVE_INTERVAL,PROFILE,TYPE_VALUE,L1,L2,L3,L4";
        /// <summary>
        /// таблица с флагами, о прерывани€х. начало и конец
        /// </summary>
        public static string SQLTABLECOLUMN_FLAG_DEF = "ID,RECORD_DATETIME,RECORD_DATETIMESTOP,RECORD_TYPE";
        /// <summary>
        /// Column order here must follow SQLTABLECOLUMN_FLAGV1_0_50 so INSERT values line up.
        /// </summary>
        public static string SQLTABLECOLUMN_FLAGV1_0_50_DEF = "ID,RECORD_DATETIME,RECORD_DATETIMESTOP,RECORD_TYPE,PROFILE";
        /// <summary>
        /// таблица событий, кривые средних и мгновенных значений, прерывани€ и фликера
        /// </summary>
        public static string SQLTABLECOLUMN_EVENT_DEF = "ID,RECORD_DATETIME,RECORD_DATETIMESTOP,RECORD_TYPE,PHASE,SCOPE_START,SCOPE_STOP,VALUE_MAX,VALUE_MIN,OFFSET,NUMBYTES,ID_FILEDATA,RECORD_MASK,CHECK_NUM";
        /// <summary>
        /// Must stay in the same order as SQLTABLECOLUMN_EVENTV1_0_50, with PROFILE last.
        /// </summary>
        public static string SQLTABLECOLUMN_EVENTV1_0_50_DEF = "ID,RECORD_DATETIME,RECORD_DATETIMESTOP,RECORD_TYPE,PHASE,SCOPE_START,SCOPE_STOP,VALUE_MAX,VALUE_MIN,OFFSET,NUMBYTES,ID_FILEDATA,RECORD_MASK,CHECK_NUM,PROFILE";
        /// <summary>
        /// таблица работа трансформаторов и фликера
        /// </summary>
        public static string SQLTABLECOLUMN_TRANS_DEF = "ID,RECORD_DATETIME,RECORD_TYPE,PHASE,RATIO,OFFSET,NUMBYTES,RECORD_MASK,SCOPE_START,ID_FILEDATA,CHECK_NUM";
        /// <summary>
        /// Must match SQLTABLECOLUMN_TRANSV1_0_50 column by column.
        /// </summary>
        public static string SQLTABLECOLUMN_TRANSV1_0_50_DEF = "ID,RECORD_DATETIME,RECORD_TYPE,PHASE,RATIO,OFFSET,NUMBYTES,RECORD_MASK,SCOPE_START,ID_FILEDATA,CHECK_NUM,PROFILE";
        /// <summary>
        /// Must match SQLTABLECOLUMN_TRANSV1_0_60; CRATIO is last.
        /// </summary>
        public static string SQLTABLECOLUMN_TRANSV1_0_60_DEF = "ID,RECORD_DATETIME,RECORD_TYPE,PHASE,RATIO,OFFSET,NUMBYTES,RECORD_MASK,SCOPE_START,ID_FILEDATA,CHECK_NUM,PROFILE,CRATIO";
        /// <summary>
        /// кривые напр€жени€ и тока, нормального режима (осциллограммы)
        /// </summary>
        public static string SQLTABLECOLUMN_EVENT_DATA_DEF = "ID,ID_FILEDATA,CHECK_NUM,B_REC,PROFILE";
        /// <summary>
        /// кривые провалов(трансформаторов) напр€жени€ и тока, нормального режима (осциллограммы)
        /// </summary>
        public static string SQLTABLECOLUMN_TRANS_DATA_DEF = "ID,ID_FILEDATA,CHECK_NUM,B_REC,PROFILE";
        /// <summary>
        /// значени€ мощности за период
        /// </summary>
        public static string SQLTABLECOLUMN_ENERGY_DEF = "ID,RECORD_DATETIME,ACTIVE_CONSUMPTION,IND_CONSUMPTION,CAP_CONSUMPTION,ACTIVE_DISTRIBUTION,IND_DISTRIBUTION,CAP_DISTRIBUTION";
        /// <summary>
        /// Must match SQLTABLECOLUMN_ENERGYV1_0_50, with PROFILE last.
        /// </summary>
        public static string SQLTABLECOLUMN_ENERGYV1_0_50_DEF = "ID,RECORD_DATETIME,ACTIVE_CONSUMPTION,IND_CONSUMPTION,CAP_CONSUMPTION,ACTIVE_DISTRIBUTION,IND_DISTRIBUTION,CAP_DISTRIBUTION,PROFILE";
        /// <summary>
        /// таблица с профил€ми
        /// </summary>
        public static string SQLTABLECOLUMN_PROFILE_DEF = "ID,NAME,RECORD_DATETIME,RECORD_DATETIMESTOP";
        /// <summary>
        /// таблица сообщений Ripple control
        /// 
        /// -v1.6.0 добавили ID_DATA
        /// -v1.7.0 добавили PROFILE
        /// </summary>
        public static string SQLTABLECOLUMN_RIPPLECONTROL_DEF = "(ID,HEADER,PHASE,WRONG_BIT,RESERVE,RECORD_DATETIME,RC_MESSAGE,DATA_ID,PROFILE)";
        /// <summary>
        /// таблица с данными Ripple Control
        /// </summary>
        public static string SQLTABLECOLUMN_RIPPLECONTROL_DATA_DEF = "(ID,B_REC,PROFILE)";
        #endregion


    }
}
