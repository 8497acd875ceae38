using System.Collections.Generic;
using System.Data;
using PMS;
using PLA34Enum = PMS.PLA34Enum;

namespace PLA34
{
    /// <summary>
    /// An online page of a PLA34; its values are in the GLOBAL table, which the server hands out
    /// for the instantaneous values.
    /// </summary>
    public class FormPLA34Value : OnlineValuePage<PLA34Enum.ONLINE_PAGE>
    {
        public FormPLA34Value(int refreshInterval, int digitsStyle, int validDigits)
            : base(refreshInterval, digitsStyle, validDigits)
        {
        }

        protected override List<MeasurementValue> ValueList()
        {
            return PLA34class.GLOBAL_valueList();
        }

        protected override DataTable ReadValues()
        {
            return SRV.Pla34GetFtpOnlineData(GUID, PLA34Enum.ONLINE_PAGE.INSTANTANEOUS_VALUES);
        }

        protected override void SetPage(GraphSettings settings)
        {
            settings.Pla34OnlinePage = NodeTag;
        }
    }
}
