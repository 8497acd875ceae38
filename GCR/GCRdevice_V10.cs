namespace GCR
{
    /// <summary>
    /// Settings of a V10 GCR: 32-bit integers (0x41/0x42) at the addresses of
    /// threadWriteConfigure_V10, in its units: COS1, COS2 and _CO in hundredths, RCPO, IL, IH and
    /// THDU in tenths, the rest as they are; REG_ST_P keeps the stage power times ten. The block
    /// 512-523 ends with CASC 518, REG_C12 520 and the lock code 522 (the code closes the group, as
    /// REG_CODE does in the FCR V8 map); 308, 512-516 are not used. Stage flags: registers 21-32.
    /// </summary>
    public class GCRdevice_V10 : GCRdevice
    {
        public float REG_COS1, REG_COS2, REG_I_TR, REG_U_TR, REG_SHTD, REG_COCO, REG__COS, REG_RCPO, REG_TACO, REG_C_ST, REG_E_IC, REG_CASC, REG_C12;
        public float REG_ULAL, REG_UL, REG_T_UL, REG_O_UL, REG_UHAL, REG_UH, REG_T_UH, REG_O_UH, REG_ILAL, REG_IL, REG_T_IL, REG_O_IL,
            REG_IHAL, REG_IH, REG_T_IH, REG_O_IH, REG_COAL, REG__CO, REG_T_CO, REG_O_CO, REG_HUAL, REG_THDU, REG_T_HU, REG_O_HU,
            REG_HIAL, REG_THDI, REG_T_HI, REG_O_HI, REG_OTAL, REG_TEPA, REG_T_TE, REG_O_TE;
        public float REG_RSAL, REG_TEPV;
        public int REG_CODE;

        public float[] REG_ST_P = new float[12];
        public float[] REG_DITI = new float[12];
        public float[] REG_DIPA = new float[12];
        public float[] REG_RSST = new float[12];
        public float[] REG_FIST = new float[12];
        public short[] REG_STST = new short[12];

        /// <summary>300-311: COS1, COS2, I_TR, U_TR, (308), SHTD.</summary>
        public void ReadConfigPart1(byte[] reply)
        {
            int[] v = Int32Values(reply, 6);
            REG_COS1 = v[0] / 100f;
            REG_COS2 = v[1] / 100f;
            REG_I_TR = v[2];
            REG_U_TR = v[3];
            REG_SHTD = v[5];
        }

        /// <summary>312-335: stage power (times ten).</summary>
        public void ReadConfigPart2(byte[] reply, int numStages)
        {
            ReadStages(reply, numStages, REG_ST_P);
        }

        /// <summary>336-359: stage discharge time.</summary>
        public void ReadConfigPart3(byte[] reply, int numStages)
        {
            ReadStages(reply, numStages, REG_DITI);
        }

        /// <summary>360-383: stage off delay.</summary>
        public void ReadConfigPart4(byte[] reply, int numStages)
        {
            ReadStages(reply, numStages, REG_DIPA);
        }

        /// <summary>384-407: stage off count.</summary>
        public void ReadConfigPart5(byte[] reply, int numStages)
        {
            ReadStages(reply, numStages, REG_RSST);
        }

        /// <summary>408-431: stage state (FIST).</summary>
        public void ReadConfigPart6(byte[] reply, int numStages)
        {
            ReadStages(reply, numStages, REG_FIST);
        }

        /// <summary>432-443: COCO, RCPO, _COS, TACO, C_ST, E_IC.</summary>
        public void ReadConfigPart7(byte[] reply)
        {
            int[] v = Int32Values(reply, 6);
            REG_COCO = v[0];
            REG_RCPO = v[1] / 10f;
            REG__COS = v[2];
            REG_TACO = v[3];
            REG_C_ST = v[4];
            REG_E_IC = v[5];
        }

        /// <summary>444-451: undervoltage alarm.</summary>
        public void ReadConfigPart8(byte[] reply)
        {
            int[] v = Int32Values(reply, 4);
            REG_ULAL = v[0]; REG_UL = v[1]; REG_T_UL = v[2]; REG_O_UL = v[3];
        }

        /// <summary>452-459: overvoltage alarm.</summary>
        public void ReadConfigPart9(byte[] reply)
        {
            int[] v = Int32Values(reply, 4);
            REG_UHAL = v[0]; REG_UH = v[1]; REG_T_UH = v[2]; REG_O_UH = v[3];
        }

        /// <summary>460-467: undercurrent alarm.</summary>
        public void ReadConfigPart10(byte[] reply)
        {
            int[] v = Int32Values(reply, 4);
            REG_ILAL = v[0]; REG_IL = v[1] / 10f; REG_T_IL = v[2]; REG_O_IL = v[3];
        }

        /// <summary>468-475: overcurrent alarm.</summary>
        public void ReadConfigPart11(byte[] reply)
        {
            int[] v = Int32Values(reply, 4);
            REG_IHAL = v[0]; REG_IH = v[1] / 10f; REG_T_IH = v[2]; REG_O_IH = v[3];
        }

        /// <summary>476-483: power factor alarm.</summary>
        public void ReadConfigPart12(byte[] reply)
        {
            int[] v = Int32Values(reply, 4);
            REG_COAL = v[0]; REG__CO = v[1] / 100f; REG_T_CO = v[2]; REG_O_CO = v[3];
        }

        /// <summary>484-491: voltage THD alarm.</summary>
        public void ReadConfigPart13(byte[] reply)
        {
            int[] v = Int32Values(reply, 4);
            REG_HUAL = v[0]; REG_THDU = v[1] / 10f; REG_T_HU = v[2]; REG_O_HU = v[3];
        }

        /// <summary>492-499: current THD alarm.</summary>
        public void ReadConfigPart14(byte[] reply)
        {
            int[] v = Int32Values(reply, 4);
            REG_HIAL = v[0]; REG_THDI = v[1]; REG_T_HI = v[2]; REG_O_HI = v[3];
        }

        /// <summary>500-507: temperature alarm.</summary>
        public void ReadConfigPart15(byte[] reply)
        {
            int[] v = Int32Values(reply, 4);
            REG_OTAL = v[0]; REG_TEPA = v[1]; REG_T_TE = v[2]; REG_O_TE = v[3];
        }

        /// <summary>508-511: RSAL, TEPV.</summary>
        public void ReadConfigPart16(byte[] reply)
        {
            int[] v = Int32Values(reply, 2);
            REG_RSAL = v[0];
            REG_TEPV = v[1];
        }

        /// <summary>512-523: (512-516), CASC, C12, CODE.</summary>
        public void ReadConfigPart17(byte[] reply)
        {
            int[] v = Int32Values(reply, 6);
            REG_CASC = v[3];
            REG_C12 = v[4];
            REG_CODE = v[5];
        }

        /// <summary>Registers 21-32 (function 3): stage flags.</summary>
        public void ReadConfigPart18(byte[] reply, int numStages)
        {
            short[] v = Values16(reply, numStages);
            for (int i = 0; i < numStages; i++)
                REG_STST[i] = v[i];
        }

        private void ReadStages(byte[] reply, int numStages, float[] target)
        {
            int[] v = Int32Values(reply, numStages);
            for (int i = 0; i < numStages; i++)
                target[i] = v[i];
        }
    }
}
