namespace PMS
{
    /// <summary>
    /// Online graph GRAPH_TYPE.VOLTHARM: voltage harmonics, a bar per row and phase.
    /// </summary>
    public class FrmGraphVoltageHarm : FrmGraphBase
    {
        /// <summary>
        /// Sets the bar of harmonic row <paramref name="row"/> of a phase (1 to 5 are L1 to L5).
        /// </summary>
        public void AddValue(int row, int phase, float val)
        {
            SetBarValue(row, phase, val);
            Redraw();
        }
    }
}
