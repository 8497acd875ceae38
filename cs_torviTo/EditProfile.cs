using System;
using System.Resources;
using System.Windows.Forms;

namespace cs_torviTo
{
    /// <summary>
    /// Gives a profile a new name: after OK the profile's NewName holds the name entered (empty
    /// gives the profile its own name back).
    /// </summary>
    public partial class EditProfile : Form
    {
        private Profile _profile;

        public EditProfile()
        {
            InitializeComponent();
        }

        public Profile Profile
        {
            get { return _profile; }
            set
            {
                _profile = value;
                labelNameValue.Text = value.Name;
                textBoxNewName.Text = value.NewName;
            }
        }

        public void I18N(ResourceManager res)
        {
            Text = res.GetString("ButtonRenameProfile");
            labelName.Text = res.GetString("ProfileName");
            labelNewName.Text = res.GetString("ProfileNewName");
            buttonOk.Text = res.GetString("BUTTONOK");
            buttonCancel.Text = res.GetString("BUTTONCANCEL");
        }

        private void ButtonOkClick(object sender, EventArgs e)
        {
            _profile.NewName = textBoxNewName.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
