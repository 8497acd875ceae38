using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;

namespace PMS.PLA44
{
    /// <summary>
    /// An online page of a PLA44; its values are in the GLOBAL table, which the server hands out
    /// for the instantaneous values.
    /// </summary>
    public class FormPLA44Value : OnlineValuePage<PLA44Enum.ONLINE_PAGE>
    {
        public FormPLA44Value(int refreshInterval, int digitsStyle, int validDigits)
            : base(refreshInterval, digitsStyle, validDigits)
        {
        }

        /// <summary>
        /// Index in PLA44class.FTPfiles() of the online file holding the page's first value; -1
        /// before the page is loaded.
        /// </summary>
        public int IndexFile
        {
            get
            {
                string first = ValueNames.FirstOrDefault();
                if (first == null)
                    return -1;
                return PLA44class.FTPfiles().FindIndex(f =>
                {
                    using (var template = typeof(PLA44class).Assembly.GetManifestResourceStream(f[1]))
                        return XDocument.Load(template).Root.Element(first) != null;
                });
            }
        }

        protected override List<MeasurementValue> ValueList()
        {
            return PLA44class.GLOBAL_valueList();
        }

        protected override DataTable ReadValues()
        {
            return SRV.Pla44GetFtpOnlineData(GUID, PLA44Enum.ONLINE_PAGE.INSTANTANEOUS_VALUES);
        }

        protected override void SetPage(GraphSettings settings)
        {
            settings.Pla44OnlinePage = NodeTag;
        }
    }
}
