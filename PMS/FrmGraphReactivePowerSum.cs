namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.REACTPOWERSUM: total reactive power, one rolling line.
    /// </summary>
    public class FrmGraphReactivePowerSum : FrmGraphBase
    {
        public void AddValue(float val)
        {
            AddRollingValue(0, val);
        }
    }
}
