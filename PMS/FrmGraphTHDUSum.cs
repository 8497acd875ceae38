namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.THDUSUM: total voltage distortion (THDU), one rolling line.
    /// </summary>
    public class FrmGraphTHDUSum : FrmGraphBase
    {
        public void AddValue(float val)
        {
            AddRollingValue(0, val);
        }
    }
}
