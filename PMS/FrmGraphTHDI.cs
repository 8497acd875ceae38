namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.THDI: current distortion (THDI) of the phases, a rolling line per phase.
    /// </summary>
    public class FrmGraphTHDI : FrmGraphBase
    {
        public void AddValue(int phase, float val)
        {
            AddRollingValue(phase, val);
        }
    }
}
