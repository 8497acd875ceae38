namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.THDU: voltage distortion (THDU) of the phases, a rolling line per phase.
    /// </summary>
    public class FrmGraphTHDU : FrmGraphBase
    {
        public void AddValue(int phase, float val)
        {
            AddRollingValue(phase, val);
        }
    }
}
