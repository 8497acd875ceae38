// Temporary declarations of types that other helpers are writing for real. Each member has the
// signature its callers in 011_PMS need and no body; this file is deleted when their work is merged.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using FirebirdSql.Data.FirebirdClient;

namespace PMS.PLA44Enum
{
    public enum TYPE_K { Not_Use = 0 }
}


