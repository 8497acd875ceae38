using System.Collections.Generic;

namespace PMS.CustomComponents
{
    /// <summary>
    /// The values a PLA404 records: its value list (the one of firmware 1.0.50 when newList).
    /// The device moves some 64-bit blocks of the flags; the configuration page's
    /// ConvertFromConstListToBitArray gives the bit of each entry.
    /// </summary>
    public class uc_ValuePLA404selector : uc_ValueSelector
    {
        protected override List<MeasurementValue> ValueList(bool newList)
        {
            return newList ? PLA404class.FLASH_valueListV1_0_50() : PLA404class.FLASH_valueList();
        }

        protected override int BitPosition(int entry)
        {
            return PLA404.FormConfigure.ConvertFromConstListToBitArray(entry);
        }
    }
}
