namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.THDISUM: total current distortion (THDI), one rolling line.
    /// </summary>
    public class FrmGraphTHDISum : FrmGraphBase
    {
        public void AddValue(float val)
        {
            AddRollingValue(0, val);
        }
    }
}
