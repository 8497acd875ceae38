using System.Collections.Generic;

namespace PMS
{
    public static partial class PLA44class
    {
        /// <summary>
        /// Maps each online file of the device to the embedded XML template that describes its
        /// layout. Element 0 is the file name on the device and element 1 is the manifest resource
        /// name. The client sizes its mask of followed online files by the number of entries.
        /// </summary>
        public static List<string[]> FTPfiles()
        {
            List<string[]> FTPfiles = new List<string[]>();
            FTPfiles.Add(new string[] { "global.dat", "PMS.XMLtemplate.PLA44_FTPglobal.xml" });
            FTPfiles.Add(new string[] { "harm_u_ln.dat", "PMS.XMLtemplate.PLA44_FTPharm_U_LN.xml" });
            FTPfiles.Add(new string[] { "group_inter_harm_u_ln.dat", "PMS.XMLtemplate.PLA44_FTPgroupinterharm_U_LN.xml" });
            FTPfiles.Add(new string[] { "group_harm_u_ln.dat", "PMS.XMLtemplate.PLA44_FTPgroupharm_U_LN.xml" });
            FTPfiles.Add(new string[] { "harm_u_ll.dat", "PMS.XMLtemplate.PLA44_FTPharm_U_LL.xml" });
            FTPfiles.Add(new string[] { "group_inter_harm_u_ll.dat", "PMS.XMLtemplate.PLA44_FTPgroupinterharm_U_LL.xml" });
            FTPfiles.Add(new string[] { "group_harm_u_ll.dat", "PMS.XMLtemplate.PLA44_FTPgroupharm_U_LL.xml" });
            FTPfiles.Add(new string[] { "harm_i.dat", "PMS.XMLtemplate.PLA44_FTPharm_I.xml" });
            FTPfiles.Add(new string[] { "group_inter_harm_i.dat", "PMS.XMLtemplate.PLA44_FTPgroupinterharm_I.xml" });
            FTPfiles.Add(new string[] { "group_harm_i.dat", "PMS.XMLtemplate.PLA44_FTPgroupharm_I.xml" });
            FTPfiles.Add(new string[] { "harm_p.dat", "PMS.XMLtemplate.PLA44_FTPharm_P.xml" });
            FTPfiles.Add(new string[] { "harm_q.dat", "PMS.XMLtemplate.PLA44_FTPharm_Q.xml" });
            FTPfiles.Add(new string[] { "scope_u_ln.dat", "PMS.XMLtemplate.PLA44_FTPscope_U_LN.xml" });
            FTPfiles.Add(new string[] { "scope_u_ll.dat", "PMS.XMLtemplate.PLA44_FTPscope_U_LL.xml" });
            FTPfiles.Add(new string[] { "scope_i.dat", "PMS.XMLtemplate.PLA44_FTPscope_I.xml" });
            FTPfiles.Add(new string[] { "max_values.dat", "PMS.XMLtemplate.PLA44_FTPmax.xml" });
            FTPfiles.Add(new string[] { "min_values.dat", "PMS.XMLtemplate.PLA44_FTPmin.xml" });
            FTPfiles.Add(new string[] { "avg_values.dat", "PMS.XMLtemplate.PLA44_FTPavg.xml" });
            FTPfiles.Add(new string[] { "energy_values.dat", "PMS.XMLtemplate.PLA44_FTPenergy.xml" });
            return FTPfiles;
        }
    }
}
