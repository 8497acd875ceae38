/*
 * ReportPage holds one report page's name, chart bounds, phase flags and a collection of display
 * strings. Its Objects property maps those strings back to ReportObject keys through the
 * translated names built by Dictionaries.CbItems. The mapping compares translated text, so Res
 * should be the resource manager whose strings filled Collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace cs_torviTo.ReportWindow
{
    [Serializable]
    public class ReportPage
    {
        public readonly System.Resources.ResourceManager Res;

        public List<ReportObject> Objects
        {
            get
            {
                // Each item's ToString is matched against the translated names, and the dictionary
                // is rebuilt once per item. An unmatched item yields default(ReportObject),
                // because FirstOrDefault returns an empty pair.
                return Collection.Cast<Object>().Select(item => Dictionaries.CbItems(Res).FirstOrDefault(kvp => kvp.Value == item.ToString()).Key).ToList();
            }
        }

        public readonly StructValues Values;

        public object[] Collection;

        public string Name = "";
        public readonly System.Collections.Generic.List<SerializableChartBound> Bounds = new System.Collections.Generic.List<SerializableChartBound>();

        public bool[] SelectedPhases = new bool[4];

        public ReportPage(string name, Object[] collection, System.Resources.ResourceManager res, StructValues values = null)
        {
            Name = name;
            Collection = collection;
            Res = res;
            Values = values;
        }
    }

    public static class Dictionaries
    {
        /// <summary>
        /// This is overwritten on every CbItems call, so it keeps the last manager passed in.
        /// </summary>
        private static System.Resources.ResourceManager _res;

        /// <summary> Returns Combobox item selectable list </summary>
        public static Dictionary<ReportObject, string> CbItems(System.Resources.ResourceManager res)
        {
            //Used for translation
            _res = res;

            // A missing resource key makes GetString return null. Two keys translating to the same
            // text make the reverse lookup pick whichever entry is enumerated first.
            return new Dictionary<ReportObject, string>
            {
                { ReportObject.Table1, _res.GetString("TABLE_1F") },
                { ReportObject.Table3, _res.GetString("TABLE_3F") },
                { ReportObject.Table4, _res.GetString("TABLE_4F") },
                { ReportObject.GraphValues, _res.GetString("CHART_VALUES") },
                { ReportObject.GraphDistribution, _res.GetString("CHART_DISTRIBUTION") }
            };
        }
    }
}
