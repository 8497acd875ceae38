using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Steema.TeeChart.Themes;

namespace PMS
{
    /// <summary>
    /// The client's settings: start-up, language and online display, the server's address,
    /// phase colours and chart theme, the automatic new database, the alarm mail account and the
    /// service password. The main window fills the controls and properties from PMS.exe.config
    /// and writes them back after OK.
    /// </summary>
    public partial class frmProgramSetting : Form
    {
        private const string DateFormat = "dd. MM. yyyy";
        private byte[] _password = Utilities.PredefinedPassword;

        public frmProgramSetting(AbstractRemoteServer srv)
        {
            InitializeComponent();
            listBoxChartThemes.Items.AddRange(ChartTheme.Themes.Select(t => (object)t.GetType().Name).ToArray());
        }

        public MyResourceManager Res { get; set; }

        /// <summary>
        /// Milliseconds between two reads of the online values.
        /// </summary>
        public decimal RefreshOnlineInterval
        {
            get { return numericUpDownRefresh.Value; }
            set { numericUpDownRefresh.Value = Math.Max(numericUpDownRefresh.Minimum, Math.Min(numericUpDownRefresh.Maximum, value)); }
        }

        /// <summary>
        /// Set when another language is chosen.
        /// </summary>
        public bool IsLanguageChanged { get; set; }

        public bool CreateDbAutomatically
        {
            get { return checkBoxCreateDbAutomatically.Checked; }
            set { checkBoxCreateDbAutomatically.Checked = value; }
        }

        /// <summary>
        /// Day of the next new database, "dd. MM. yyyy".
        /// </summary>
        public string NextDbCreation
        {
            get { return dateTimePickerNextDb.Value.ToString(DateFormat, CultureInfo.InvariantCulture); }
            set
            {
                DateTime date;
                dateTimePickerNextDb.Value = DateTime.TryParseExact(value, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : DateTime.Today;
            }
        }

        /// <summary>
        /// Time between two new databases, "years months days".
        /// </summary>
        public string AutomaticDbInterval
        {
            get { return numericUpDownYears.Value + " " + numericUpDownMonths.Value + " " + numericUpDownDays.Value; }
            set
            {
                string[] parts = (value ?? string.Empty).Split(' ');
                int years, months, days;
                if (parts.Length == 3 && int.TryParse(parts[0], out years) && int.TryParse(parts[1], out months) && int.TryParse(parts[2], out days))
                {
                    numericUpDownYears.Value = years;
                    numericUpDownMonths.Value = months;
                    numericUpDownDays.Value = days;
                }
            }
        }

        public string SmtpAddress
        {
            get { return textBoxSmtpAddress.Text; }
            set { textBoxSmtpAddress.Text = value; }
        }

        public int SmtpPort
        {
            get { return (int)numericUpDownSmtpPort.Value; }
            set { numericUpDownSmtpPort.Value = value; }
        }

        public string SmtpEmail
        {
            get { return textBoxSmtpEmail.Text; }
            set { textBoxSmtpEmail.Text = value; }
        }

        public string SmtpUsername
        {
            get { return textBoxSmtpUsername.Text; }
            set { textBoxSmtpUsername.Text = value; }
        }

        public string SmtpPassword
        {
            get { return textBoxSmtpPassword.Text; }
            set { textBoxSmtpPassword.Text = value; }
        }

        public string VerifiedEmail1
        {
            get { return textBoxEmail1.Text; }
            set { textBoxEmail1.Text = value; }
        }

        public string VerifiedEmail2
        {
            get { return textBoxEmail2.Text; }
            set { textBoxEmail2.Text = value; }
        }

        public string VerifiedEmail3
        {
            get { return textBoxEmail3.Text; }
            set { textBoxEmail3.Text = value; }
        }

        public string VerifiedEmail4
        {
            get { return textBoxEmail4.Text; }
            set { textBoxEmail4.Text = value; }
        }

        /// <summary>
        /// True when the service mode asks for no password.
        /// </summary>
        public bool IsPasswordRemoved
        {
            get { return checkBoxPasswordRemoved.Checked; }
        }

        /// <summary>
        /// The password entered, as kept; the one in use when none was entered.
        /// </summary>
        public byte[] NewPassword
        {
            get { return textBoxNewPassword.Text.Length > 0 ? PasswordVerificationForm.Hash(textBoxNewPassword.Text) : _password; }
        }

        public Theme GetTheme
        {
            get { return ChartTheme.GetTheme(listBoxChartThemes.SelectedIndex); }
        }

        /// <summary>
        /// The service password as PMS.exe.config keeps it.
        /// </summary>
        public void PrepareServicePasswordFromFile(bool isPasswordRemoved, byte[] password)
        {
            checkBoxPasswordRemoved.Checked = isPasswordRemoved;
            _password = password;
        }

        private void frmProgramSetting_Load(object sender, EventArgs e)
        {
            Text = Res.GetString("FormMain_MENUSETTINGS");
        }

        private void comboBoxLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            IsLanguageChanged = true;
        }

        private void panelColor_Click(object sender, EventArgs e)
        {
            var panel = (Panel)sender;
            colorDialog.Color = panel.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
                panel.BackColor = colorDialog.Color;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (textBoxNewPassword.Text != textBoxConfirmPassword.Text)
            {
                MessageBox.Show(Res.GetString("PasswordsDoNotMatch"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
