namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.VOLTSUM: total effective voltage, one rolling line.
    /// </summary>
    public class FrmGraphEffectiveVoltageSum : FrmGraphBase
    {
        public void AddValue(float val)
        {
            AddRollingValue(0, val);
        }
    }
}
