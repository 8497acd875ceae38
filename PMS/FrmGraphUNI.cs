namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.UNI: the voltages of the phases, a rolling line per phase.
    /// </summary>
    public class FrmGraphUNI : FrmGraphBase
    {
        public void AddValue(int phase, float val)
        {
            AddRollingValue(phase, val);
        }
    }
}
