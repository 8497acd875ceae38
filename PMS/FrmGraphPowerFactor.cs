namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.POWERFACTOR: power factor, one rolling line.
    /// </summary>
    public class FrmGraphPowerFactor : FrmGraphBase
    {
        public void AddValue(float val)
        {
            AddRollingValue(0, val);
        }
    }
}
