using System;
using System.Net;
using System.Net.Mail;
using System.Resources;
using System.Windows.Forms;

namespace PMS
{
    /// <summary>
    /// One e-mail recipient of a device's alarm mails. An address is taken only after a test mail
    /// to it went out through the device's SMTP server (Host, Port, SmtpEmail as sender,
    /// SmtpUsername and Password as login); the verified address is what the device gets.
    /// Verifying an empty address removes the recipient.
    /// </summary>
    public partial class EmailRecipientSettings : UserControl
    {
        public delegate void VerifiedEmailChangedHandler(string address);

        /// <summary>
        /// Raised whenever VerifiedEmail is set, with the new address.
        /// </summary>
        public event VerifiedEmailChangedHandler OnVerifiedEmailChanged;

        private string _verifiedEmail = string.Empty;
        private ResourceManager _res;

        public EmailRecipientSettings()
        {
            InitializeComponent();
        }

        public string RecipientTitle
        {
            get { return groupBoxRecipient.Text; }
            set { groupBoxRecipient.Text = value; }
        }

        public ResourceManager Res
        {
            get { return _res; }
            set
            {
                _res = value;
                buttonVerify.Text = _res.GetString("EmailVerify");
                ShowState();
            }
        }

        public string Host { get; set; }
        public int Port { get; set; }
        public string SmtpEmail { get; set; }
        public string SmtpUsername { get; set; }
        public string Password { get; set; }

        public string VerifiedEmail
        {
            get { return _verifiedEmail; }
            set
            {
                _verifiedEmail = value ?? string.Empty;
                textBoxAddress.Text = _verifiedEmail;
                ShowState();
                if (OnVerifiedEmailChanged != null)
                    OnVerifiedEmailChanged(_verifiedEmail);
            }
        }

        private void ShowState()
        {
            labelState.Text = _verifiedEmail.Length == 0 || _res == null ? string.Empty : _res.GetString("EmailVerified");
        }

        private void buttonVerify_Click(object sender, EventArgs e)
        {
            string address = textBoxAddress.Text.Trim();
            if (address.Length == 0)
            {
                VerifiedEmail = string.Empty;
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                SendTestEmail(address);
                VerifiedEmail = address;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, RecipientTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sends the test mail; any failure of the server or the address throws.
        /// </summary>
        private void SendTestEmail(string address)
        {
            using (var client = new SmtpClient(Host, Port))
            using (var message = new MailMessage(SmtpEmail, address))
            {
                // Ports 465 and 587 are the mail submission ports, which want an encrypted session.
                client.EnableSsl = Port == 465 || Port == 587;
                if (!string.IsNullOrEmpty(SmtpUsername))
                    client.Credentials = new NetworkCredential(SmtpUsername, Password);
                message.Subject = _res.GetString("EmailTestSubject");
                message.Body = _res.GetString("EmailTestBody");
                client.Send(message);
            }
        }
    }
}
