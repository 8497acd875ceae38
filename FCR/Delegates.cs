/*
 * Declares callback signatures for reporting offline status by guid, adding one float value to a
 * graph by guid, graph type and phase, and showing an online graph.
 */
namespace FCR
{
    public delegate void DelegateOfflineDeviceStatusHandler(bool IsOffline, string guid);

    public delegate void DelegateGraphAddValueHandler(string guid, PMS.GRAPH_TYPE type_graph, int  phase, float val1);
    public delegate void DelegateGraphAdd3FValueHandler(string guid, PMS.GRAPH_TYPE typeGraph, int phase, float val1);
    /// <summary>
    /// Unlike the two signatures above, this one also carries a row index alongside the phase.
    /// </summary>
    public delegate void DelegateGraphAdd3FHarmValueHandler(string guid, PMS.GRAPH_TYPE type_graph, int phase, int row, float val1);

    public delegate void DelegateShowOnlineGraphHandler(object sender, PMS.GraphSettings graphSetting);
}
