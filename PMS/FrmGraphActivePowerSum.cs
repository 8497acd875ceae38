namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.ACTPOWERSUM: total active power, one rolling line.
    /// </summary>
    public class FrmGraphActivePowerSum : FrmGraphBase
    {
        public void AddValue(float val)
        {
            AddRollingValue(0, val);
        }
    }
}
