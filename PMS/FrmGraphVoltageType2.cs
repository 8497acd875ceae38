namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.VOLT2: voltage, second kind, a rolling line per phase.
    /// </summary>
    public class FrmGraphVoltageType2 : FrmGraphBase
    {
        public void AddValue(int phase, float val)
        {
            AddRollingValue(phase, val);
        }
    }
}
