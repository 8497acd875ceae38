namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.APPPOWER: apparent power of the phases, a rolling line per phase.
    /// </summary>
    public class FrmGraphApparentPower : FrmGraphBase
    {
        public void AddValue(int phase, float val)
        {
            AddRollingValue(phase, val);
        }
    }
}
