using System.Windows.Forms;
using PMS;

namespace FCR
{
    /// <summary>
    /// One stage of the manual mode page of the FCR online view; StageID counts from 0.
    /// </summary>
    public partial class StageMAN : UserControl
    {
        private int _stageID;

        public StageMAN()
        {
            InitializeComponent();
        }

        public MyResourceManager RES { get; set; }

        public int StageID
        {
            get { return _stageID; }
            set
            {
                _stageID = value;
                labelStage.Text = (value + 1).ToString();
            }
        }
    }
}
