namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.COSFI: cos φ of the phases, a rolling line per phase.
    /// </summary>
    public class FrmGraphCosFi : FrmGraphBase
    {
        public void AddValue(int phase, float val)
        {
            AddRollingValue(phase, val);
        }
    }
}
