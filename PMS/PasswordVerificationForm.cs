using System;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace PMS
{
    /// <summary>
    /// Asks for the service password before the service mode; OK only when it matches the one
    /// kept in PMS.exe.config (ServicePassword, the Base64 SHA-256 hash of its text).
    /// </summary>
    public partial class PasswordVerificationForm : Form
    {
        private readonly MyResourceManager _res;

        public PasswordVerificationForm(MyResourceManager res)
        {
            InitializeComponent();
            _res = res;
            Text = res.GetString("FormMain_MENUSERVICE");
        }

        /// <summary>
        /// The form a password is kept in.
        /// </summary>
        internal static byte[] Hash(string password)
        {
            using (var sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(password));
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            var configFile = new ExeConfigurationFileMap { ExeConfigFilename = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\JALVIRIA_PMS\\Config\\PMS.exe.config" };
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
            byte[] password = Convert.FromBase64String(config.GetAppSetting("ServicePassword"));
            if (Hash(textBoxPassword.Text).SequenceEqual(password))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(_res.GetString("WrongPassword"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxPassword.SelectAll();
            }
        }
    }
}
