using System;

namespace PMS
{
    /// <summary>
    /// Nastavení konfigurace vyvolaného grafu z app na client
    /// </summary>
    public class GraphSettings : EventArgs
    {
        /// <summary>
        /// Guid je identifikátor - je nutný nastavit
        /// </summary>
        public string Guid { get; set; }
        /// <summary>
        /// Enum typu zařízení - je nutný nastavit
        /// </summary>
        public TYPE_DEVICE Type_device { get; set; }

        /// <summary>
        /// Passed through as stored; no format or check is applied in this class.
        /// </summary>
        public string Locate { get; set; }


        public GRAPH_TYPE GraphType { get; set; }

        public GRAPH_VIEW GraphView { get; set; }

        public string Title { get; set; }
        public string XAxisText { get; set; }
        public string YAxisText { get; set; }

        public bool ShowLegend { get; set; }

        public int RoundDecimal { get; set; }

        public string Unit { get; set; }

        public int Points { get; set; }

        /// <summary>
        /// Defaults to false; it is the only property here given an explicit initializer.
        /// </summary>
        public bool IsCosFi { get; set; } = false;

        /// <summary>
        /// Only one of these three page fields is expected to matter, chosen by Type_device.
        /// </summary>
        public PLA44Enum.ONLINE_PAGE Pla44OnlinePage { get; set; }
        public PLA34Enum.ONLINE_PAGE Pla34OnlinePage { get; set; }
        public PLA404Enum.ONLINE_PAGE Pla404OnlinePage { get; set; }
    }
}
