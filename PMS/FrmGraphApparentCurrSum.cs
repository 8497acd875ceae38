namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.APPCURRSUM: total apparent current, one rolling line.
    /// </summary>
    public class FrmGraphApparentCurrSum : FrmGraphBase
    {
        public void AddValue(float val)
        {
            AddRollingValue(0, val);
        }
    }
}
