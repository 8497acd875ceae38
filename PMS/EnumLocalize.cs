using System;

namespace PMS
{
    /// <summary>
    /// Resource keys are built from the enum's full type name and member name.
    /// </summary>
    public static class EnumLocalize
    {
        /// <summary>
        /// Funkce pro lokalizaci výčtových typů (enums). V parametru funkce je poskytnuta instance výčtového typu. Získá se miestný název výčtového typu (namespace + typ). Sestaví se klíč, ve kterém je reference typu enum. Pokud existuje klíč v data, dojde k návraci. Pokud klíč neexistuje, dojde k návratu k pouhému vrácení textové podoby enum.
        /// </summary>
        /// <param name="enumerator"></param>
        /// <param name="res"></param>
        /// <returns></returns>
        public static string EnumDescription(this Enum enumerator, MyResourceManager res, System.Globalization.CultureInfo culture)
        {
            // This overwrites both cultures of the calling thread and does not restore them, so
            // later formatting on this thread uses the given culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            string type = enumerator.GetType().FullName;
            // Nested enums report names like "PMS.PLA44Enum+ONLINE_PAGE"; '+' becomes '_' before
            // the dots are also replaced.
            type = type.Replace('+', '_');
            string enumKey = string.Format("{0}.{1}", type, enumerator.ToString()); // => eg. string enumKey = String.Format("{0}.{1}", type, TYPE_CABLE.ACYKY_4Bx35_mm2);
            // For example, PMS.TYPE_DEVICE.PLA404 gives the key "PMS_TYPE_DEVICE_PLA404".
            enumKey = enumKey.Replace('.', '_');
            string transEnum = res.GetString(enumKey);

            // When the resource has no key, the raw member name is shown untranslated.
            if (transEnum == null)
            {
                return enumerator.ToString();
            }
            else
            {
                return transEnum;
            }
        }
    }
}
