namespace FCR
{
    /// <summary>
    /// Where a V6, V7 or V8 firmware keeps its settings (32-bit values, two registers each), as the
    /// write threads send them (FormConfigure.WriteV6.cs, WriteV7.cs, WriteV8.cs). All maps share one order from
    /// REG_COS1 on: COS1 +0, COS2 +2, I_TR +4, U_TR +6, SHTD +10, the five stage blocks ST_P, DITI,
    /// DIPA, RSST, FIST at +12, +36, +60, +84, +108, then COCO +132, RCPO +134, _COS +136,
    /// TACO +138, C_ST +140, E_IC +142, M_CU +144 where the map has it, then the eight alarm
    /// groups (enable, value, delay, output) and RSAL, TEPV.
    /// </summary>
    public class FCRregisterMap
    {
        public ushort COS1;
        /// <summary>0 where the map has no such register.</summary>
        public ushort M_CU, CASC, FREQ, MAN, CODE;

        /// <summary>Last register the write sends (its first is COS1).</summary>
        public ushort Last;

        public ushort ALARMS
        {
            get { return (ushort)(COS1 + (M_CU != 0 ? 146 : 144)); }
        }

        /// <summary>
        /// The map of a firmware, chosen as the write threads choose it.
        /// </summary>
        public static FCRregisterMap For(int major, int minor)
        {
            switch (major)
            {
                case 6:
                    if (minor >= 40)
                        return new FCRregisterMap { COS1 = 300, M_CU = 444, CASC = 520, FREQ = 522, Last = 523 };
                    if (minor == 21 || (minor >= 30 && minor < 40))
                        return new FCRregisterMap { COS1 = 300, CASC = 518, Last = 519 };
                    return new FCRregisterMap { COS1 = 200, CASC = 418, Last = 419 };
                case 7:
                    if (minor < 2)
                        return new FCRregisterMap { COS1 = 300, CASC = 518, Last = 519 };
                    if (minor < 6)
                        return new FCRregisterMap { COS1 = 320, CASC = 538, Last = 539 };
                    return new FCRregisterMap { COS1 = 320, M_CU = 464, CASC = 540, FREQ = 542, Last = 543 };
                default:
                    if (minor >= 91)
                        return new FCRregisterMap { COS1 = 200, M_CU = 344, MAN = 420, FREQ = 422, CODE = 424, Last = 425 };
                    return new FCRregisterMap { COS1 = 200, MAN = 418, CODE = 420, Last = 421 };
            }
        }
    }
}
