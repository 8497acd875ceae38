using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using PMS;

namespace cs_torviTo.Export
{
    /// <summary>
    /// Chooses the values of a G2 device to write into a PQDIF file: its measured quantities (a
    /// row of its MeasuredValues table each), its event and transient types and its energies, in
    /// the form the device panel gives them (RootNode the quantity, the type or the energy).
    /// </summary>
    public partial class ExportValuesSelection : Form
    {
        private readonly List<StructValues> _items = new List<StructValues>();

        public ExportValuesSelection(IdentifyDevice device, ResourceManager res)
        {
            InitializeComponent();
            Text = res.GetString("EXPORT_BUTTON");
            buttonOk.Text = res.GetString("BUTTONOK");
            buttonCancel.Text = res.GetString("BUTTONCANCEL");

            DataTable values = device.DeviceType == TYPE_DEVICE.PLA34 ? MeasuredValues.MeasuredValues34Table : MeasuredValues.MeasuredValues44Table;
            foreach (DataRow row in values.Rows)
                Add(new StructValues((int)row["Id"], -1, ""), ValueText((string)row["Name"], res));
            string[] events = { "RVC", "INT", "DIP", "SWELL", "IMAX" };
            for (int i = 0; i < events.Length; i++)
                Add(new StructValues(i, "E"), res.GetString("EVENTS") + " " + events[i]);
            string[] transients = { "ABS-U", "DIF-U", "ABS-I", "DIF-I", "GEN" };
            for (int i = 0; i < transients.Length; i++)
                Add(new StructValues(i, "T"), res.GetString("TRANSIENTS") + " " + transients[i]);
            string[] energies = { "ACTIVE_CONSUMPTION", "IND_CONSUMPTION", "CAP_CONSUMPTION", "ACTIVE_DISTRIBUTION", "IND_DISTRIBUTION", "CAP_DISTRIBUTION" };
            for (int i = 0; i < energies.Length; i++)
                Add(new StructValues(i, "W"), res.GetString(energies[i]));
        }

        /// <summary>
        /// The values checked, in the order of the list.
        /// </summary>
        public List<StructValues> Values
        {
            get { return checkedListBoxValues.CheckedIndices.Cast<int>().Select(index => _items[index]).ToList(); }
        }

        private void Add(StructValues value, string text)
        {
            _items.Add(value);
            checkedListBoxValues.Items.Add(text);
        }

        /// <summary>
        /// Text of a quantity; a harmonic ("…HARM_U07_LN") is the text of its group
        /// ("…HARM_U_LN") with its order.
        /// </summary>
        private static string ValueText(string name, ResourceManager res)
        {
            if (!name.Contains("HARM"))
                return res.GetString(name);
            string order = Convert.ToInt32(name.Substring(name.Length - 5, 2)).ToString();
            return String.Format(res.GetString(name.Substring(0, name.Length - 5) + name.Substring(name.Length - 3, 3)), order);
        }
    }
}
