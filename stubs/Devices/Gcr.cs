// Device stand-in: the GCR power-factor controller. Its measured-value lists (GCRvalues) are not
// in the code; SQLworker reads its blocks like the FCR's (fce 3 for the block at 34, fce 65
// for the others) and FrmMain reads its stage count at 20, so it answers with the FCR map of
// firmware 6 (see Fcr.cs). Its settings (GCR: fce 65 reads and 66/16 writes at 200-379 and
// 300-523, 68 reset) keep what was written; those of firmware 10 (from 300, the FCR order
// without M_CU) start with the factory values of Fcr.cs. Below firmware 10 they are the floats
// of GCRdevice_V (and threadWriteConfigure), with factory values: setpoints 0.95 inductive
// and 0.90 capacitive (negative), current transformer 500, voltage transformer 1, 208 the
// version (major, minor, hardware 0, the first generation, as HWVersion reads it), switch-off
// 30 s, each stage 25 kvar discharged in 60 s and switched off after 10 s (times 3200), no
// switchings yet, connection 90°, harmonic limits 5, 6, 5, 1.5, 3.5, 3, 0.5, 2 and 1.5 %,
// distortion limit 8 %, alarms off, power factor averaging on, temperature alarm 55 °C, THDU limit
// 8 %, setpoint 1, fan from 35 °C, period 10 s, maxima kept; the stage modes at 368-379 (one
// register each) automatic.
namespace DeviceStandIn
{
    internal class Gcr : Fcr
    {
        private const float On = 10002, Off = 10001;
        private static readonly float[] HarmonicLimits = { 5, 6, 5, 1.5f, 3.5f, 3, 0.5f, 2, 1.5f };

        public Gcr(byte slave, int major, int minor)
            : base(slave, major, minor)
        {
            if (SettingsStart != 0) return;
            SetFloat(200, 0.95);
            SetFloat(202, -0.90);
            SetFloat(204, 500);
            SetFloat(206, 1);
            Registers[208] = (ushort)(major << 8 | minor);
            Registers[209] = 0;
            SetFloat(210, 30);
            for (int stage = 0; stage < 12; stage++)
            {
                SetFloat(212 + 2 * stage, 25);
                SetFloat(236 + 2 * stage, 60 * 3200);
                SetFloat(260 + 2 * stage, 10 * 3200);
                SetFloat(284 + 2 * stage, 0);
            }
            SetFloat(308, 90);
            for (int i = 0; i < HarmonicLimits.Length; i++)
                SetFloat(310 + 2 * i, HarmonicLimits[i]);
            SetFloat(328, 8);
            for (int alarm = 0; alarm < 8; alarm++)
                SetFloat(330 + 2 * alarm, Off);
            SetFloat(346, On);
            SetFloat(356, 55);
            SetFloat(358, 8);
            SetFloat(360, 10005);
            SetFloat(362, 35);
            SetFloat(364, 10);
            SetFloat(366, On);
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
