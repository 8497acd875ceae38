using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace PMS.CustomComponents
{
    /// <summary>
    /// One NTP server of a device: a caption and a list of known servers (names or addresses)
    /// that also takes a typed address. The device stores the server as a 4-byte IPv4 address.
    /// </summary>
    public partial class uc_NTPpicker : UserControl
    {
        public uc_NTPpicker()
        {
            InitializeComponent();
        }

        public string labelNTPindex_i18n
        {
            get { return labelNTPindex.Text; }
            set { labelNTPindex.Text = value; }
        }

        public object DataSource
        {
            get { return comboBoxServer.DataSource; }
            set
            {
                // Binding selects the first row; the address read from the device is kept.
                string text = comboBoxServer.Text;
                comboBoxServer.DataSource = value;
                comboBoxServer.Text = text;
            }
        }

        public string DisplayMember
        {
            get { return comboBoxServer.DisplayMember; }
            set
            {
                string text = comboBoxServer.Text;
                comboBoxServer.DisplayMember = value;
                comboBoxServer.Text = text;
            }
        }

        /// <summary>
        /// The server as 4 address bytes, first octet first. A name is looked up in DNS; the
        /// getter throws when the text is neither an IPv4 address nor a name with one.
        /// </summary>
        public byte[] IPaddress
        {
            get
            {
                string text = comboBoxServer.Text.Trim();
                IPAddress address;
                if (!IPAddress.TryParse(text, out address) || address.AddressFamily != AddressFamily.InterNetwork)
                {
                    address = Dns.GetHostAddresses(text).First(a => a.AddressFamily == AddressFamily.InterNetwork);
                }
                return address.GetAddressBytes();
            }
            set
            {
                comboBoxServer.Text = new IPAddress(value.Take(4).ToArray()).ToString();
            }
        }
    }
}
