/*
 * A dialog that, when it loads, takes its caption from a resource string and its labels from the
 * application's company, product and version.
 */
using System;
using System.Windows.Forms;

namespace PMS
{
    /// <summary>
    /// The program's name, maker and version.
    /// </summary>
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be set before the form is shown, because the Load handler reads it.
        /// </summary>
        public System.Resources.ResourceManager Res { get; set; }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            Text = Res.GetString("FormMain_MENUITEMABOUT");
            labelProduct.Text = Application.CompanyName + " " + Application.ProductName;
            labelVersion.Text = Application.ProductVersion;
        }
    }
}
