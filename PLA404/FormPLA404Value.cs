using System.Collections.Generic;
using System.Data;
using PMS;
using PLA404Enum = PMS.PLA404Enum;

namespace PLA404
{
    /// <summary>
    /// An online page of a PLA404; the server hands out its GLOBAL table for every page.
    /// </summary>
    public class FormPLA404Value : OnlineValuePage<PLA404Enum.ONLINE_PAGE>
    {
        public FormPLA404Value(int refreshInterval, int digitsStyle, int validDigits)
            : base(refreshInterval, digitsStyle, validDigits)
        {
        }

        protected override List<MeasurementValue> ValueList()
        {
            return PLA404class.GLOBAL_valueList();
        }

        protected override DataTable ReadValues()
        {
            return SRV.Pla404GetFtpOnlineData(GUID, NodeTag);
        }

        protected override void SetPage(GraphSettings settings)
        {
            settings.Pla404OnlinePage = NodeTag;
        }
    }
}
