namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.COSFISUM: total cos φ, one rolling line.
    /// </summary>
    public class FrmGraphCosFiSum : FrmGraphBase
    {
        public void AddValue(float val)
        {
            AddRollingValue(0, val);
        }
    }
}
