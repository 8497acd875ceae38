namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.FREQ: frequency, one rolling line.
    /// </summary>
    public class FrmGraphFREQ : FrmGraphBase
    {
        public void AddValue(float val)
        {
            AddRollingValue(0, val);
        }
    }
}
