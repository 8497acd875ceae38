using System;

namespace cs_torviTo
{
    /// <summary>
    /// What a node of a value tree stands for (its Tag): the column read (DataMember), the name of
    /// the Y axis its series is drawn on, the chart it opens and the series' legend text.
    /// </summary>
    [Serializable]
    public class SeriesSetting
    {
        public NODE_TYPE NodeType { get; private set; }
        public string DataMember { get; private set; }
        public string YAxisName { get; private set; }
        public ChartTypes ChartType { get; private set; }
        public string Legend { get; private set; }

        public SeriesSetting(NODE_TYPE nodeType, string dataMember, string yAxisName, ChartTypes chartType, string legend)
        {
            NodeType = nodeType;
            DataMember = dataMember;
            YAxisName = yAxisName;
            ChartType = chartType;
            Legend = legend;
        }
    }
}
