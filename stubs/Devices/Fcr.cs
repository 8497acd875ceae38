// Device stand-in: the FCR power-factor controller. Register map, as read by FCR_values
// (OnlineValueList_V5/V6/V7/V8, SQLvalueList_V6/V7/V8), SQLworker and FrmMain (fce 3 at
// 20: byte 4 of the reply is the stage count):
//   20 stage count, 21-32 stage flags (1 = switched on), 33 decompensation latency, 34
//   temperature (°C), 36 firmware version (high byte major, low byte minor), 37 hardware
//   generation (1, the one with data logging) (HWVersion) - one register each;
//   from 50 two-register floats, high byte first:
//   firmware 5, 6 and 8: 50 power factor, 52-58 averaged power factors, 60 current, 62 current
//     distortion, 64-80 current harmonics 3rd-19th, 82 voltage, 84 voltage distortion, 86-102
//     voltage harmonics, 104 apparent, 106 active, 108 reactive, 110 needed reactive power,
//     112-134 stage contact counts; firmware 5: 136 frequency; 6 and 8: 136-158 stage operating
//     hours, 160 frequency;
//   firmware 7: 50-58 as above, 60-124 current, distortion and harmonics per phase (L1 at 60, L2
//     82, L3 104), 126 voltage, 128-146 voltage distortion and harmonics, 148-154 powers, 156-178
//     contact counts, 180-202 operating hours, 204 frequency.
// Every other register (the settings that FCR's screens read with fce 65 and write with fce 0x42
// and 0x10) keeps what was written. The settings of firmware 6 to 8 start with factory values:
// 32-bit values from the power factor setpoint COS1 (200 on 6.0-6.20 and 8, 300 on 6.21-6.39 and
// 7.0-7.1, 320 on later 7) in the order of FCRregisterMap: setpoints 0.95 inductive and 0.90
// capacitive (hundredths, negative capacitive), current transformer 500, voltage transformer 1,
// switch-off 30 s, each stage 25 kvar (in tenths) discharged in 60 s, contactor cycle 90, the
// power factor averaging on, the eight alarms (at +144, +146 where the map has M_CU) off.
// Fce 65 reads `count` two-register values, 66 writes them, 68 is the reset command (settings
// are kept).
using System;
using Modbus.CustomMessages;

namespace DeviceStandIn
{
    internal class Fcr : Device
    {
        private const int StageCount = 12;
        private const double StagePower = 4000;
        private const int On = 10002, Off = 10001;
        private static readonly int[] HarmonicOrders = { 1, 3, 5, 7, 9, 11, 13, 15, 17, 19 };

        public Fcr(byte slave, int major, int minor)
            : base(slave, major, minor)
        {
            Registers[20] = StageCount;
            Registers[33] = 30;
            Registers[36] = (ushort)(major << 8 | minor);
            Registers[37] = 1;

            int cos1 = SettingsStart;
            if (cos1 == 0) return;
            SetInt32(cos1, 95);
            SetInt32(cos1 + 2, -90);
            SetInt32(cos1 + 4, 500);
            SetInt32(cos1 + 6, 1);
            SetInt32(cos1 + 10, 30);
            for (int stage = 0; stage < StageCount; stage++)
            {
                SetInt32(cos1 + 12 + 2 * stage, 250);
                SetInt32(cos1 + 36 + 2 * stage, 60);
            }
            SetInt32(cos1 + 132, 90);
            SetInt32(cos1 + 136, On);
            for (int alarm = 0; alarm < 8; alarm++)
                SetInt32(cos1 + (HasMinimumCurrent ? 146 : 144) + 8 * alarm, Off);
        }

        /// <summary>
        /// Register of COS1, the first setting; 0 for a firmware without factory settings here.
        /// </summary>
        protected virtual int SettingsStart
        {
            get
            {
                switch (Major)
                {
                    case 6: return Minor == 21 || Minor >= 30 ? 300 : 200;
                    case 7: return Minor < 2 ? 300 : 320;
                    case 8: return 200;
                    default: return 0;
                }
            }
        }

        /// <summary>
        /// The map has the minimum current M_CU after E_IC (6.40, 7.6 and 8.91 on).
        /// </summary>
        protected virtual bool HasMinimumCurrent
        {
            get { return (Major == 6 && Minor >= 40) || (Major == 7 && Minor >= 6) || (Major == 8 && Minor >= 91); }
        }

        private void SetInt32(int address, int value)
        {
            Registers[address] = (ushort)(value >> 16);
            Registers[address + 1] = (ushort)value;
        }

        /// <summary>
        /// Firmware 7 measures each phase's current on its own.
        /// </summary>
        protected virtual bool CurrentPerPhase
        {
            get { return Major == 7; }
        }

        protected override byte[] Answer(byte[] request)
        {
            switch (request[1])
            {
                case ModbusCustomFunctionCode.ReadBMRuserFunction65:
                    Refresh();
                    return ReadRegisters(request, Word(request, 2), Word(request, 4) * 2);
                case ModbusCustomFunctionCode.WriteBMRuserFunction66:
                case ModbusCustomFunctionCode.WriteBMRuserFunction68:
                    WriteRegisters(request);
                    return Echo(request);
                default:
                    return base.Answer(request);
            }
        }

        protected override void Refresh()
        {
            // The load takes reactive power; switched capacitor stages compensate part of it.
            double lineVoltage = Math.Sqrt(3) * Voltage(0);
            double current = Current(0);
            double loadPowerFactor = LoadPowerFactor();
            double loadApparent = Math.Sqrt(3) * lineVoltage * current;
            double active = loadApparent * loadPowerFactor;
            double loadReactive = loadApparent * Math.Sin(Math.Acos(loadPowerFactor));
            int stagesOn = Math.Min(StageCount, (int)(loadReactive / StagePower));
            double reactive = loadReactive - stagesOn * StagePower;
            double apparent = Math.Sqrt(active * active + reactive * reactive);
            double powerFactor = active / apparent;

            for (int stage = 1; stage <= StageCount; stage++)
                Registers[20 + stage] = (ushort)(stage <= stagesOn ? 1 : 0);
            Registers[34] = (ushort)Math.Round(Temperature());

            SetFloat(50, powerFactor);
            SetFloat(52, powerFactor);
            SetFloat(54, 0.99);
            SetFloat(56, 1);
            SetFloat(58, 1);

            int address = 60;
            for (int phase = 0; phase < (CurrentPerPhase ? 3 : 1); phase++)
            {
                SetFloat(address, Current(phase));
                address += 2;
                foreach (int order in HarmonicOrders)
                {
                    SetFloat(address, Distortion(order) * 1.5);
                    address += 2;
                }
            }
            SetFloat(address, lineVoltage);
            address += 2;
            foreach (int order in HarmonicOrders)
            {
                SetFloat(address, Distortion(order) / 2);
                address += 2;
            }
            SetFloat(address, apparent);
            SetFloat(address + 2, active);
            SetFloat(address + 4, reactive);
            SetFloat(address + 6, reactive);
            address += 8;
            for (int stage = 1; stage <= StageCount; stage++, address += 2)
                SetFloat(address, 1000 + 37 * stage + (stage <= stagesOn ? Math.Floor(Seconds / 600) : 0));
            if (Major != 5)
            {
                for (int stage = 1; stage <= StageCount; stage++, address += 2)
                    SetFloat(address, 500 + 11 * stage + (stage <= stagesOn ? Seconds / 3600 : 0));
            }
            SetFloat(address, Frequency());
        }
    }
}
