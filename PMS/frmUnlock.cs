using System.Windows.Forms;

namespace PMS
{
    /// <summary>
    /// Asks for the code that unlocks a controller's settings. The caller compares the entered
    /// numericUpDown1 value after an OK.
    /// </summary>
    public partial class frmUnlock : Form
    {
        public frmUnlock()
        {
            InitializeComponent();
        }
    }
}
