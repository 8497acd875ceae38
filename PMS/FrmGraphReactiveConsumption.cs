namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.REACTPOWERCON: reactive power consumption of the phases, a rolling line per phase.
    /// </summary>
    public class FrmGraphReactiveConsumption : FrmGraphBase
    {
        public void AddValue(int phase, float val)
        {
            AddRollingValue(phase, val);
        }
    }
}
