namespace PMS
{
    /// <summary>
    /// Languages of the programs, in the order of their language lists: en-GB, cs-CZ, ru-RU,
    /// pl-PL.
    /// </summary>
    public enum LANGUAGES
    {
        English,
        Czech,
        Russian,
        Polish
    }
}
