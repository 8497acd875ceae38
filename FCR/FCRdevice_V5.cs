/*
 * Decodes a V5 device's configuration replies and stage-state replies into public fields.
 * ReadConfiguration walks a reply of 32-bit values and works out each value's register address
 * from the start address. It stores each value either in one of four 12-entry stage arrays or in a
 * named field. ReadStageStates fills REG_STAGE_STATE from a separate 16-bit read, whose start and
 * spacing come from StageStateRegister. The two reads share no state, so they can run in either
 * order, and fields a reply does not cover keep their earlier values.
 */
using Modbus.Utility;
using PMS.FCR_Enum;

namespace FCR
{
    /// <summary>
    /// The V5 settings: floats at the addresses of REG_MODBUS_CONFIG_V5 (0x41/0x42), REG_CODE an
    /// integer, and the stage states as 16-bit registers. Values as threadWriteConfigure_V5 sends
    /// them: the stage discharge and off delay times 3200, the off count divided by 1000.
    /// </summary>
    public class FCRdevice_V5 : FCRdevice
    {
        public float REG_EFFECT1, REG_EFFECT2, REG_CURRENT_CONVERSION, REG_VOLTAGE_CONVERSION, REG_SWITCH_OFF_LATENCY,
            REG_CONNECTION_CONFIG, REG_AVG_IND_EFFECT, REG_RCPO, REG_UN, REG_C_ST, REG_TEPV, REG_TEPA;
        public float REG_ALARM_UNDERVOLTAGE, REG_ALARM_OVERVOLTAGE, REG_ALARM_UNDERCURRENT, REG_ALARM_OVERCURRENT,
            REG_ALARM_EFFECT, REG_ALARM_HARMONIC, REG_ALARM_TEMPERATURE, REG_ALARM_SWITCH_COUNT;
        public float REG_HARM_COMPONENT_3TH, REG_HARM_COMPONENT_5TH, REG_HARM_COMPONENT_7TH, REG_HARM_COMPONENT_9TH,
            REG_HARM_COMPONENT_11TH, REG_HARM_COMPONENT_13TH, REG_HARM_COMPONENT_15TH, REG_HARM_COMPONENT_17TH,
            REG_HARM_COMPONENT_19TH;
        /// <summary>
        /// Holds the integer that ToInt32 makes of the four bytes, not the float that GetSingle
        /// would read from them, so the same bytes give a different number here than in the other
        /// fields.
        /// </summary>
        public int REG_CODE;

        /// <summary>
        /// Indexed by stage 0-11 and filled by ReadConfiguration from the stage block that matches
        /// the array.
        /// </summary>
        public float[] REG_STAGE_POWER = new float[12];
        public float[] REG_STAGE_DISCHARGE = new float[12];
        public float[] REG_STAGE_OFF_DELAY = new float[12];
        public float[] REG_STAGE_OFF_COUNT = new float[12];
        public short[] REG_STAGE_STATE = new short[12];

        /// <summary>
        /// First register of the stage states: minor 0 keeps them in 356-367, minor 10 in every
        /// second register from 368; other minors have none (0).
        /// </summary>
        public static ushort StageStateRegister(int minor)
        {
            // Example: with minor 10, stage 5 sits at 368 + 2 * 5 = 378. Callers get 0 for any
            // other minor and must handle it themselves.
            return (ushort)(minor == 0 ? 356 : minor == 10 ? 368 : 0);
        }

        /// <summary>
        /// Takes count values of a 0x41 reply read from startAddress.
        /// </summary>
        public void ReadConfiguration(ushort startAddress, byte[] reply, int count)
        {
            byte[][] values = Values32(reply, count);
            for (int i = 0; i < count; i++)
            {
                // Every value spans two 16-bit registers, so value i sits at startAddress + 2i;
                // with a start of 100, i = 3 gives 106.
                ushort address = (ushort)(startAddress + 2 * i);
                byte[] b = values[i];
                float f = ModbusUtility.GetSingle(b[0], b[1], b[2], b[3]);

                // Stage values fill the registers from REG_STAGE_POWER up to, but not including,
                // REG_CONNECTION_CONFIG, which the named-field switch handles.
                if (address >= (ushort)REG_MODBUS_CONFIG_V5.REG_STAGE_POWER && address < (ushort)REG_MODBUS_CONFIG_V5.REG_CONNECTION_CONFIG)
                {
                    int o = address - (ushort)REG_MODBUS_CONFIG_V5.REG_STAGE_POWER;
                    // o / 24 picks a block of 24 registers (12 stages times two registers) and o %
                    // 24 / 2 picks the stage. Example: o = 30 is block 1, stage 3, so it goes to
                    // REG_STAGE_DISCHARGE[3]. Offsets of 96 and above match no case and are
                    // dropped.
                    int stage = o % 24 / 2;
                    switch (o / 24)
                    {
                        case 0: REG_STAGE_POWER[stage] = f; break;
                        case 1: REG_STAGE_DISCHARGE[stage] = f; break;
                        case 2: REG_STAGE_OFF_DELAY[stage] = f; break;
                        case 3: REG_STAGE_OFF_COUNT[stage] = f; break;
                    }
                    // Skips the named-field switch, so a stage value is stored only once.
                    continue;
                }

                // Addresses with no case are skipped without error, and the compiler requires
                // every case address to be distinct.
                switch (address)
                {
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_EFFECT1: REG_EFFECT1 = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_EFFECT2: REG_EFFECT2 = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_CURRENT_CONVERSION: REG_CURRENT_CONVERSION = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_VOLTAGE_CONVERSION: REG_VOLTAGE_CONVERSION = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_SWITCH_OFF_LATENCY: REG_SWITCH_OFF_LATENCY = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_CONNECTION_CONFIG: REG_CONNECTION_CONFIG = f; break;
                    // The address for this field comes from REG_MODBUS_READDATAONLY_V5, not from
                    // the configuration enum.
                    case (ushort)REG_MODBUS_READDATAONLY_V5.REG_AVG_IND_EFFECT: REG_AVG_IND_EFFECT = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_RCPO: REG_RCPO = f; break;
                    // For this address the integer conversion is stored, and the float f decoded
                    // above is not used.
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_CODE: REG_CODE = ToInt32(b); break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_UN: REG_UN = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_C_ST: REG_C_ST = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_TEPV: REG_TEPV = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_TEPA: REG_TEPA = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_ALARM_UNDERVOLTAGE: REG_ALARM_UNDERVOLTAGE = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_ALARM_OVERVOLTAGE: REG_ALARM_OVERVOLTAGE = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_ALARM_UNDERCURRENT: REG_ALARM_UNDERCURRENT = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_ALARM_OVERCURRENT: REG_ALARM_OVERCURRENT = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_ALARM_EFFECT: REG_ALARM_EFFECT = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_ALARM_HARMONIC: REG_ALARM_HARMONIC = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_ALARM_TEMPERATURE: REG_ALARM_TEMPERATURE = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_ALARM_SWITCH_COUNT: REG_ALARM_SWITCH_COUNT = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_HARM_COMPONENT_3TH: REG_HARM_COMPONENT_3TH = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_HARM_COMPONENT_5TH: REG_HARM_COMPONENT_5TH = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_HARM_COMPONENT_7TH: REG_HARM_COMPONENT_7TH = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_HARM_COMPONENT_9TH: REG_HARM_COMPONENT_9TH = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_HARM_COMPONENT_11TH: REG_HARM_COMPONENT_11TH = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_HARM_COMPONENT_13TH: REG_HARM_COMPONENT_13TH = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_HARM_COMPONENT_15TH: REG_HARM_COMPONENT_15TH = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_HARM_COMPONENT_17TH: REG_HARM_COMPONENT_17TH = f; break;
                    case (ushort)REG_MODBUS_CONFIG_V5.REG_HARM_COMPONENT_19TH: REG_HARM_COMPONENT_19TH = f; break;
                }
            }
        }

        /// <summary>
        /// Takes the stage states of a function 3 reply read from StageStateRegister(minor): one
        /// register each for minor 0, every second register for minor 10.
        /// </summary>
        public void ReadStageStates(int minor, byte[] reply)
        {
            // Minor 10 places the states two registers apart. Every other minor is read as
            // consecutive registers, including minors for which StageStateRegister returns 0.
            int step = minor == 10 ? 2 : 1;
            // 11 * step + 1 is one past the index of the last state. That is 12 registers for step
            // 1, and 23 for step 2, where the states sit at indices 0, 2, ..., 22 and the odd
            // indices are skipped.
            short[] registers = Values16(reply, 11 * step + 1);
            for (int i = 0; i < 12; i++)
                REG_STAGE_STATE[i] = registers[i * step];
        }
    }
}
