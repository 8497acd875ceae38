namespace PMS
{
    /// <summary>
    /// One row of the energy counters of a PLA33: the register of the block (row 0 holds it) and
    /// the energy with its inductive and capacitive parts.
    /// </summary>
    public class OnlineEnergyValue
    {
        public ushort ColEnergyModbusReg { get; set; }
        public float ColEnergy { get; set; }
        public float ColInductance { get; set; }
        public float ColCapacity { get; set; }
    }
}
