/*
 * Reads one chart limit's settings (active flag, line style index, color, label text and numeric
 * value) from application settings, writes them back, and builds a grid row for editing them. The
 * keys are the limit's name plus a fixed suffix, and the constructor and SaveLimit use the same
 * keys. A failed read or conversion of one setting falls back to a default for that setting and
 * does not stop construction.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;

namespace cs_torviTo {
    class ChartLimit {
        /// <summary>
        /// Key prefix: for a name "Upper" the keys become "UpperActive", "UpperLine", "UpperColor",
        /// "UpperText" and "UpperValue".
        /// </summary>
        private string _name;

        public bool Active { get; set; }
        /// <summary>
        /// Used as an index into the lineTypes list passed to GetRow, so it must lie between 0 and
        /// that list's count minus one.
        /// </summary>
        public int Line { get; set; }
        public Color Color { get; set; }
        public string Text { get; set; }
        public float Value { get; set; }

		private const string ActiveString = "Active";
		private const string LineString = "Line";
		private const string ColorString = "Color";
		private const string TextString = "Text";
		private const string ValueString = "Value";

        public ChartLimit(string name, Configuration configuration) {
            _name = name;
            try {
                Active = Convert.ToBoolean(Common.GetAppSetting(configuration, name + ActiveString));
            } catch {
                Active = false;
            }

            try {
                Line = Convert.ToInt32(Common.GetAppSetting(configuration, name + LineString));
            } catch {
                Line = 0;
            }

            try {
                int argb = Convert.ToInt32(Common.GetAppSetting(configuration, name + ColorString));
                // Uses the first color in Common.KnownColorsWithArgb for this ARGB number when
                // there is one, and otherwise builds an unnamed color from the raw number.
                IEnumerable<Color> knownColors = Common.KnownColorsWithArgb[argb];
                if(knownColors.Any()) {
                    Color = knownColors.ElementAt(0);
                }
                else {
                    Color = Color.FromArgb(argb);
                }
            } catch {
                // Any failure here, including a non-numeric value, gives green for names
                // containing "Nominal" and red for all others.
                Color = name.Contains("Nominal") ? Color.Green : Color.Red;
            }

            try {
                Text = Common.GetAppSetting(configuration, name + TextString);
            } catch {
                Text = name + TextString;
            }

            try {
                // Parsed with the invariant culture, as SaveLimit writes it, so a value like 12.5
                // reads back the same under locales that use a comma as the decimal separator.
                Value = Convert.ToSingle(Common.GetAppSetting(configuration, name + ValueString), CultureInfo.InvariantCulture);
            } catch {
                Value = 0;
            }
        }

        public void SaveLimit(Configuration configuration) {
            Common.UpdateAppSettings(configuration, _name + ActiveString, Active.ToString());
            Common.UpdateAppSettings(configuration, _name + LineString, Line.ToString());
            Common.UpdateAppSettings(configuration, _name + ColorString, Color.ToArgb().ToString());
            Common.UpdateAppSettings(configuration, _name + TextString, Text);
            Common.UpdateAppSettings(configuration, _name + ValueString, Value.ToString(CultureInfo.InvariantCulture));
        }

        public DataGridViewRow GetRow(DataGridView dgv, ResourceManager res, List<string> lineTypes) {
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(dgv);
            // Text that still equals the name-plus-"Text" fallback is shown as the localized
            // resource string for the name. Cells go in column order: label, active, line type,
            // color, text, value.
            if (_name + TextString == Text)
            {
                row.SetValues(new object[] { res.GetString(_name), Active, lineTypes[Line], Color, res.GetString(_name), Value });
            }
            else
            {
                row.SetValues(new object[] { res.GetString(_name), Active, lineTypes[Line], Color, Text, Value });
            }
            return row;
        }
    }
}
