namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.CURRNULL: neutral current, one rolling line.
    /// </summary>
    public class FrmGraphCURRNULL : FrmGraphBase
    {
        public void AddValue(float val)
        {
            AddRollingValue(0, val);
        }
    }
}
