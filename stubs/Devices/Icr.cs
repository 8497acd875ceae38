// Device stand-in: the ICR controller. No register map of it is in the code: FrmMain reads fce
// 3 at 20 (2 registers) and SQLworker reads its value blocks with fce 65, so it answers with
// the FCR map of firmware 6 (see Fcr.cs). Its page (the GCR's page of a first-generation
// GCR) reads and writes the settings of a GCR below firmware 10 (see Gcr.cs), whatever its
// firmware, with the hardware of the version slot (209) 1: the one with data logging, which the
// server logs.
namespace DeviceStandIn
{
    internal class Icr : Gcr
    {
        public Icr(byte slave, int major, int minor)
            : base(slave, major, minor)
        {
            Registers[209] = 1;
        }

        protected override int SettingsStart
        {
            get { return 0; }
        }
    }
}
