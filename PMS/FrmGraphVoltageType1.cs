namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.VOLT1: voltage, first kind, a rolling line per phase.
    /// </summary>
    public class FrmGraphVoltageType1 : FrmGraphBase
    {
        public void AddValue(int phase, float val)
        {
            AddRollingValue(phase, val);
        }
    }
}
