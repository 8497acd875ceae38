namespace cs_torviTo
{
    /// <summary>
    /// The program's languages by their index in the language menu and list (the order of
    /// PMS.LANGUAGES).
    /// </summary>
    public static class Languages
    {
        private static readonly string[] Tags = { "en-GB", "cs-CZ", "ru-RU", "pl-PL" };

        /// <summary>
        /// Culture tag of the language: 0 en-GB, 1 cs-CZ, 2 ru-RU, 3 pl-PL.
        /// </summary>
        public static string GetLanguageTag(int index)
        {
            return Tags[index];
        }
    }
}
