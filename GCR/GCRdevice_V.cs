/*
 * Decodes a 1.x GCR's settings from reply buffers, one ReadConfigPartN per register block, into
 * the public fields below. Float blocks go through Values32 and the stage states through Values16,
 * both inherited from GCRdevice. Each part writes only its own fields, so the parts can be loaded
 * in any order. Fields keep their last decoded value until their part runs again.
 */
namespace GCR
{
    /// <summary>
    /// Settings of a 1.x GCR: floats (0x41/0x42) at the addresses of threadWriteConfigure, the
    /// stage states as 16-bit registers from 368. The Load reads them in the parts below.
    /// </summary>
    public class GCRdevice_V : GCRdevice
    {
        public float REG_EFFECT1, REG_EFFECT2, REG_CURRENT_CONVERSION, REG_VOLTAGE_CONVERSION, REG_SWITCH_OFF_LATENCY;
        public float REG_CONNECTION_CONFIG, REG_AVG_IND_EFFECT, REG_COSFI_PERIOD, REG_COSFI_SWITCHING, REG_SAVE_MAXIMA;
        public float REG_ALARM_UNDERVOLTAGE, REG_ALARM_OVERVOLTAGE, REG_ALARM_UNDERCURRENT, REG_ALARM_OVERCURRENT,
            REG_ALARM_EFFECT, REG_ALARM_HARMONIC, REG_ALARM_TEMPERATURE, REG_ALARM_SWITCH_COUNT;
        public float REG_DISTORSION_LIMIT, REG_MAX_TEMP_ALARM, REG_THDU_LIMIT, REG_FAN_TEMP;
        public float REG_HARM_COMPONENT_3TH, REG_HARM_COMPONENT_5TH, REG_HARM_COMPONENT_7TH, REG_HARM_COMPONENT_9TH,
            REG_HARM_COMPONENT_11TH, REG_HARM_COMPONENT_13TH, REG_HARM_COMPONENT_15TH, REG_HARM_COMPONENT_17TH,
            REG_HARM_COMPONENT_19TH;

        /// <summary>
        /// These arrays start as 12 zeros and are replaced whole by the out argument in parts 2 to
        /// 5, so a reference taken before a Load keeps the old values.
        /// </summary>
        public float[] REG_STAGE_POWER = new float[12];
        public float[] REG_STAGE_DISCHARGE = new float[12];
        public float[] REG_STAGE_OFF_DELAY = new float[12];
        public float[] REG_STAGE_OFF_COUNT = new float[12];
        public short[] REG_STAGE_STATE = new short[12];

        /// <summary>200-211: factors, transformers, (208 version), switch-off time.</summary>
        public void ReadConfigPart1(byte[] reply)
        {
            float[] f;
            // Six floats span the twelve registers 200-211, two registers per float; the summary
            // places the version at 208, which is f[4], and it is not stored.
            Values32(reply, 6, out f);
            REG_EFFECT1 = f[0];
            REG_EFFECT2 = f[1];
            REG_CURRENT_CONVERSION = f[2];
            REG_VOLTAGE_CONVERSION = f[3];
            // f[5] covers registers 210-211, the last pair of the block.
            REG_SWITCH_OFF_LATENCY = f[5];
        }

        /// <summary>212-235: stage power.</summary>
        public void ReadConfigPart2(byte[] reply)
        {
            // Twelve floats span the 24 registers 212-235, one per stage, and stage n goes to
            // index n-1.
            Values32(reply, 12, out REG_STAGE_POWER);
        }

        /// <summary>236-259: stage discharge time (times 3200).</summary>
        public void ReadConfigPart3(byte[] reply)
        {
            // No scaling is applied here, so the value is kept as Values32 returns it.
            Values32(reply, 12, out REG_STAGE_DISCHARGE);
        }

        /// <summary>260-283: stage off delay (times 3200).</summary>
        public void ReadConfigPart4(byte[] reply)
        {
            Values32(reply, 12, out REG_STAGE_OFF_DELAY);
        }

        /// <summary>284-307: stage off count.</summary>
        public void ReadConfigPart5(byte[] reply)
        {
            Values32(reply, 12, out REG_STAGE_OFF_COUNT);
        }

        /// <summary>308-355: connection, harmonic limits, distortion limit, alarms, averaging.</summary>
        public void ReadConfigPart6(byte[] reply)
        {
            float[] f;
            // Twenty-four floats span the 48 registers 308-355, but only f[0] to f[19] are stored;
            // f[20] to f[23] are read and dropped.
            Values32(reply, 24, out f);
            REG_CONNECTION_CONFIG = f[0];
            REG_HARM_COMPONENT_3TH = f[1];
            REG_HARM_COMPONENT_5TH = f[2];
            REG_HARM_COMPONENT_7TH = f[3];
            REG_HARM_COMPONENT_9TH = f[4];
            REG_HARM_COMPONENT_11TH = f[5];
            REG_HARM_COMPONENT_13TH = f[6];
            REG_HARM_COMPONENT_15TH = f[7];
            REG_HARM_COMPONENT_17TH = f[8];
            REG_HARM_COMPONENT_19TH = f[9];
            REG_DISTORSION_LIMIT = f[10];
            REG_ALARM_UNDERVOLTAGE = f[11];
            REG_ALARM_OVERVOLTAGE = f[12];
            REG_ALARM_UNDERCURRENT = f[13];
            REG_ALARM_OVERCURRENT = f[14];
            REG_ALARM_EFFECT = f[15];
            REG_ALARM_HARMONIC = f[16];
            REG_ALARM_TEMPERATURE = f[17];
            REG_ALARM_SWITCH_COUNT = f[18];
            REG_AVG_IND_EFFECT = f[19];
        }

        /// <summary>Registers 368-379 (function 3): stage states.</summary>
        public void ReadConfigPart7(byte[] reply)
        {
            // Twelve 16-bit values span the registers 368-379, one per stage, and Values16's
            // result replaces the array rather than filling it.
            REG_STAGE_STATE = Values16(reply, 12);
        }

        /// <summary>356-367: temperatures, THDU limit, setpoint switching, period, maxima.</summary>
        public void ReadConfigPart8(byte[] reply)
        {
            float[] f;
            // Six floats span the twelve registers 356-367, so f[5] covers 366-367.
            Values32(reply, 6, out f);
            REG_MAX_TEMP_ALARM = f[0];
            REG_THDU_LIMIT = f[1];
            REG_COSFI_SWITCHING = f[2];
            REG_FAN_TEMP = f[3];
            REG_COSFI_PERIOD = f[4];
            REG_SAVE_MAXIMA = f[5];
        }
    }
}
