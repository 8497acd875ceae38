using System;
using System.Collections.Generic;

namespace PMS
{
    /// <summary>
    /// The SMTP account and the recipients of the alarm mails, kept in PMS.exe.config as a
    /// Base64 BinaryFormatter blob (EmailSettings).
    /// </summary>
    [Serializable]
    public class Pla33EmailSettings
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public string Email { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public List<string> Recipients { get; set; }
    }
}
