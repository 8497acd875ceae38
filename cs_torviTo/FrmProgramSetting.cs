using System;
using System.Configuration;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using PMS;

namespace cs_torviTo
{
    /// <summary>
    /// The viewer's settings: the language and the folders the profiles are grouped in (the main
    /// window saves both after OK), and the older databases of the history, which can be taken
    /// out of it (saved to the history file on OK).
    /// </summary>
    public partial class FrmProgramSetting : Form
    {
        public ResourceManager Res { get; set; }

        private PmsDsHistory _history;
        private PmsDsHistory _edited;

        public FrmProgramSetting(Form1 form1)
        {
            InitializeComponent();
            Owner = form1;
        }

        /// <summary>
        /// The history of databases to edit; it changes only after OK.
        /// </summary>
        public void SetHistory(PmsDsHistory history)
        {
            _history = history;
            _edited = (PmsDsHistory)history.Copy();
        }

        private void FrmProgramSettingLoad(object sender, EventArgs e)
        {
            Text = Res.GetString("MENUITEMSETTING");
            tabPageGeneral.Text = Res.GetString("PROGRAMSETTINGS_TABGENERAL");
            tabPageDatabases.Text = Res.GetString("PROGRAMSETTINGS_TABDATABASES");
            labelLanguage.Text = Res.GetString("MENUITEMSETTINGLANGUAGE");
            labelAutomaticProfilesFolders.Text = Res.GetString("PROGRAMSETTINGS_AUTOMATICFOLDERS");
            buttonRemoveDatabase.Text = Res.GetString("PROGRAMSETTINGS_REMOVEDATABASE");
            buttonOk.Text = Res.GetString("BUTTONOK");
            buttonCancel.Text = Res.GetString("BUTTONCANCEL");

            comboBoxAutomaticProfilesFolders.Items.Clear();
            foreach (string name in Enum.GetNames(typeof(AutomaticFoldersIntervals)))
                comboBoxAutomaticProfilesFolders.Items.Add(Res.GetString(name));
            int interval;
            try
            {
                var map = new ExeConfigurationFileMap { ExeConfigFilename = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\JALVIRIA_PMS\\Config\\torviTo.exe.config" };
                interval = int.Parse(Common.GetAppSetting(ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None), "CreateAutomaticFolders"));
            }
            catch
            {
                interval = 0;
            }
            comboBoxAutomaticProfilesFolders.SelectedIndex = interval >= 0 && interval < comboBoxAutomaticProfilesFolders.Items.Count ? interval : 0;

            FillDatabases();
        }

        /// <summary>
        /// One line per database of the history: its connection string and the span of its data.
        /// </summary>
        private void FillDatabases()
        {
            listBoxDatabases.Items.Clear();
            foreach (var database in _edited.Devices.GroupBy(row => row.ConnectionString))
            {
                listBoxDatabases.Items.Add(new DatabaseItem(database.Key, database.Min(row => row.From), database.Max(row => row.To)));
            }
        }

        private void ButtonRemoveDatabaseClick(object sender, EventArgs e)
        {
            var item = listBoxDatabases.SelectedItem as DatabaseItem;
            if (item == null)
                return;
            foreach (var row in _edited.Devices.Where(row => row.ConnectionString == item.ConnectionString).ToList())
                row.Delete();
            _edited.AcceptChanges();
            FillDatabases();
        }

        private void ButtonOkClick(object sender, EventArgs e)
        {
            _history.Clear();
            _history.Merge(_edited);
            _history.AcceptChanges();
            _history.WriteXml(Utilities.PmsDsHistoryPath);
            DialogResult = DialogResult.OK;
        }

        private class DatabaseItem
        {
            public readonly string ConnectionString;
            private readonly DateTime _from;
            private readonly DateTime _to;

            public DatabaseItem(string connectionString, DateTime from, DateTime to)
            {
                ConnectionString = connectionString;
                _from = from;
                _to = to;
            }

            public override string ToString()
            {
                return ConnectionString + " (" + _from.ToString("d") + " - " + _to.ToString("d") + ")";
            }
        }
    }
}
