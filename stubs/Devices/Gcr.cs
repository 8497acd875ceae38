// Device stand-in: the GCR power-factor controller. Its measured-value lists (GCRvalues) are not
// in the code; 011 SQLworker reads its blocks like the FCR's (fce 3 for the block at 34, fce 65
// for the others) and 008 FrmMain reads its stage count at 20, so it answers with the FCR map of
// firmware 6 (see Fcr.cs). Its settings (002: fce 65 reads and 66/16 writes at 200-379 and
// 300-523, 68 reset) keep what was written; those of firmware 10 (from 300, the FCR order
// without M_CU) start with the factory values of Fcr.cs.
namespace DeviceStandIn
{
    internal class Gcr : Fcr
    {
        public Gcr(byte slave, int major, int minor)
            : base(slave, major, minor)
        {
        }

        protected override bool CurrentPerPhase
        {
            get { return false; }
        }

        protected override int SettingsStart
        {
            get { return Major == 10 ? 300 : 0; }
        }

        protected override bool HasMinimumCurrent
        {
            get { return false; }
        }
    }
}
