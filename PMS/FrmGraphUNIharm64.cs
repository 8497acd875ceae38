using System;
using System.Data;
using System.Text.RegularExpressions;

namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.UNIHARM: the voltage harmonics of orders 1 to 64, a bar per order
    /// and phase.
    /// </summary>
    public class FrmGraphUNIharm64 : FrmGraphBase
    {
        /// <summary>
        /// Takes a device's online value table (rows NAME and VALUE, as Pla44GetFtpOnlineData
        /// gives them): each row named HARM_U{order}_L{phase} sets the bar of that order and phase.
        /// </summary>
        public void AddValue(DataTable dt)
        {
            foreach (DataRow row in dt.Rows)
            {
                Match m = Regex.Match((string)row["NAME"], @"^HARM_U(\d+)_L(\d)$");
                if (m.Success)
                    SetBarValue(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value), Convert.ToSingle(row["VALUE"]));
            }
            Redraw();
        }
    }
}
