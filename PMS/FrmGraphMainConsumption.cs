namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.ACTPOWERCON: active power consumption of the phases, a rolling line per phase.
    /// </summary>
    public class FrmGraphMainConsumption : FrmGraphBase
    {
        public void AddValue(int phase, float val)
        {
            AddRollingValue(phase, val);
        }
    }
}
