using System.Collections.Generic;

namespace PMS.CustomComponents
{
    /// <summary>
    /// The values a PLA34 records: its value list (the one of firmware 1.0.70 when newList),
    /// one bit per entry in list order.
    /// </summary>
    public class uc_ValuePLA34selector : uc_ValueSelector
    {
        protected override List<MeasurementValue> ValueList(bool newList)
        {
            return newList ? PLA34class.FLASH_valueListV1_0_70() : PLA34class.FLASH_valueList();
        }
    }
}
