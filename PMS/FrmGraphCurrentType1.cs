namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.THDU3: current, first kind, a rolling line per phase.
    /// </summary>
    public class FrmGraphCurrentType1 : FrmGraphBase
    {
        public void AddValue(int phase, float val)
        {
            AddRollingValue(phase, val);
        }
    }
}
