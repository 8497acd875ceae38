/*
 * Decodes replies from devices whose every configuration value arrives as a 32-bit integer.
 * ReadConfiguration gives each value its register address, and SetRegister places it by offset
 * from map.COS1. It checks, in order, a stage area of five 12-entry arrays, then fixed offsets,
 * then map.M_CU, map.CASC and map.FREQ. Anything left goes to SetAlarm by offset from map.ALARMS.
 * The addresses come from the FCRregisterMap passed in, so the same code decodes layouts that
 * differ only in those addresses. ReadStageFlags is independent of the rest.
 */
namespace FCR
{
    /// <summary>
    /// The V6 settings, also those of V7 (the same values at other addresses). Values as the
    /// write threads send them (FormConfigure.WriteV6.cs, WriteV7.cs): COS1, COS2 and _CO in hundredths, IL, IH
    /// and THDU in tenths, the rest as they are; REG_ST_P keeps the stage power times ten.
    /// </summary>
    public class FCRdevice_V6 : FCRdevice
    {
        public float REG_COS1, REG_COS2, REG_I_TR, REG_U_TR, REG_SHTD, REG_COCO, REG__COS, REG_RCPO, REG_TACO, REG_C_ST, REG_E_IC, REG_CASC, REG_M_CU, REG_FREQ;
        public float REG_ULAL, REG_UL, REG_T_UL, REG_O_UL, REG_UHAL, REG_UH, REG_T_UH, REG_O_UH, REG_ILAL, REG_IL, REG_T_IL, REG_O_IL, REG_IHAL, REG_IH, REG_T_IH, REG_O_IH, REG_COAL, REG__CO, REG_T_CO, REG_O_CO, REG_HUAL, REG_THDU, REG_T_HU, REG_O_HU, REG_HIAL, REG_THDI, REG_T_HI, REG_O_HI, REG_OTAL, REG_TEPA, REG_T_TE, REG_O_TE;
        public float REG_RSAL, REG_TEPV;
        public int REG_CODE;

        public float[] REG_ST_P = new float[12];
        public float[] REG_DITI = new float[12];
        public float[] REG_DIPA = new float[12];
        public float[] REG_RSST = new float[12];
        public float[] REG_FIST = new float[12];

        /// <summary>
        /// Stage flags, read-only registers 21-32.
        /// </summary>
        public short[] REG_STST = new short[12];

        /// <summary>
        /// Takes count values of a 0x41 reply read from startAddress.
        /// </summary>
        public void ReadConfiguration(FCRregisterMap map, ushort startAddress, byte[] reply, int count)
        {
            byte[][] values = Values32(reply, count);
            for (int i = 0; i < count; i++)
                SetRegister(map, (ushort)(startAddress + 2 * i), ToInt32(values[i]));
        }

        /// <summary>
        /// Takes the stage flags of a function 3 reply read from register 21.
        /// </summary>
        public void ReadStageFlags(byte[] reply)
        {
            // Replaces the array with the one Values16 returns instead of copying into it, so a
            // reference taken earlier keeps the old flags.
            REG_STST = Values16(reply, 12);
        }

        private void SetRegister(FCRregisterMap map, ushort address, int v)
        {
            int o = address - map.COS1;
            // Offsets 12-131 hold five blocks of 24 registers, two registers per stage. Example:
            // offset 42 gives block (42 - 12) / 24 = 1, which is REG_DITI, and stage 30 % 24 / 2 =
            // 3. Stage values are stored unscaled.
            if (o >= 12 && o < 132)
            {
                int i = (o - 12) % 24 / 2;
                switch ((o - 12) / 24)
                {
                    case 0: REG_ST_P[i] = v; break;
                    case 1: REG_DITI[i] = v; break;
                    case 2: REG_DIPA[i] = v; break;
                    case 3: REG_RSST[i] = v; break;
                    case 4: REG_FIST[i] = v; break;
                }
                return;
            }
            // Fixed offsets are tested before the map addresses, so an address that matches both
            // is taken here. Example: COS1 arrives in hundredths, so 95 becomes 0.95.
            switch (o)
            {
                case 0: REG_COS1 = v / 100f; return;
                case 2: REG_COS2 = v / 100f; return;
                case 4: REG_I_TR = v; return;
                case 6: REG_U_TR = v; return;
                case 10: REG_SHTD = v; return;
                case 132: REG_COCO = v; return;
                case 134: REG_RCPO = v; return;
                case 136: REG__COS = v; return;
                case 138: REG_TACO = v; return;
                case 140: REG_C_ST = v; return;
                case 142: REG_E_IC = v; return;
            }
            // Anything not matched so far is treated as an alarm. An address below map.ALARMS
            // gives a negative offset, which SetAlarm matches to nothing.
            if (address == map.M_CU) REG_M_CU = v;
            else if (address == map.CASC) REG_CASC = v;
            else if (address == map.FREQ) REG_FREQ = v;
            else
                SetAlarm(address - map.ALARMS, v);
        }

        private void SetAlarm(int a, int v)
        {
            // The alarms come in groups of four two-register values (the AL flag, the limit, then
            // T_ and O_), so each group starts eight registers after the last. RSAL and TEPV
            // follow at 64 and 66, and any other offset is ignored.
            switch (a)
            {
                case 0: REG_ULAL = v; break;
                case 2: REG_UL = v; break;
                case 4: REG_T_UL = v; break;
                case 6: REG_O_UL = v; break;
                case 8: REG_UHAL = v; break;
                case 10: REG_UH = v; break;
                case 12: REG_T_UH = v; break;
                case 14: REG_O_UH = v; break;
                case 16: REG_ILAL = v; break;
                // Tenths: 125 is stored as 12.5. IH and THDU are scaled the same way below, but
                // THDI is not.
                case 18: REG_IL = v / 10f; break;
                case 20: REG_T_IL = v; break;
                case 22: REG_O_IL = v; break;
                case 24: REG_IHAL = v; break;
                case 26: REG_IH = v / 10f; break;
                case 28: REG_T_IH = v; break;
                case 30: REG_O_IH = v; break;
                case 32: REG_COAL = v; break;
                case 34: REG__CO = v / 100f; break;
                case 36: REG_T_CO = v; break;
                case 38: REG_O_CO = v; break;
                case 40: REG_HUAL = v; break;
                case 42: REG_THDU = v / 10f; break;
                case 44: REG_T_HU = v; break;
                case 46: REG_O_HU = v; break;
                case 48: REG_HIAL = v; break;
                case 50: REG_THDI = v; break;
                case 52: REG_T_HI = v; break;
                case 54: REG_O_HI = v; break;
                case 56: REG_OTAL = v; break;
                case 58: REG_TEPA = v; break;
                case 60: REG_T_TE = v; break;
                case 62: REG_O_TE = v; break;
                case 64: REG_RSAL = v; break;
                case 66: REG_TEPV = v; break;
            }
        }
    }
}
