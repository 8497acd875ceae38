namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.REACTPOWERSUP: reactive power supply of the phases, a rolling line per phase.
    /// </summary>
    public class FrmGraphReactiveSupply : FrmGraphBase
    {
        public void AddValue(int phase, float val)
        {
            AddRollingValue(phase, val);
        }
    }
}
