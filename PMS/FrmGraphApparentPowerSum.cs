namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.APPPOWERSUM: total apparent power, one rolling line.
    /// </summary>
    public class FrmGraphApparentPowerSum : FrmGraphBase
    {
        public void AddValue(float val)
        {
            AddRollingValue(0, val);
        }
    }
}
