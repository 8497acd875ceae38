// Device stand-in: the PLA33 analyser. Its register map, as far as the code gives it:
//   0-5 serial number (ASCII, 2 characters a register), 9 firmware version (major * 100 + minor)
//     (ClassConst_PLA33RX); coils 0x0B9C-0x0BB7 and the timer registers from 0x1BBF keep
//     what was written;
//   49 outputs (Pla33ReadingOutputs) keeps what was written;
//   the measured values (floats, high byte first) of PLA33values from 100 (firmware below
//     6.2) and 522 registers higher (6.2 and later), both filled: powers, cos fi, power factor,
//     frequency, voltage and current harmonics, voltages, currents, distortion and totals of a
//     three-phase model; 310-321 the six energy counters (active and reactive inductive and
//     capacitive consumption, then supply) in kWh and kvarh, growing at the model's mean power;
//   hour counter, a float of minutes: 634 (firmware below 6.1), 692 (6.1), 832 (6.2 and later)
//     (Pla33MotoHodinyRead/V61/V62), cleared by fce 69;
//   every other even register from 50 to 998 holds a float of the model: the value at register
//     50 + 2k is phase k mod 3 of quantity (k / 3) mod 8, in the order voltage, current, active,
//     reactive and apparent power, power factor, frequency, voltage distortion (PLA33's Worker
//     reads blocks there whose layout the code does not give).
// User functions (frames in Modbus/ModbusSerialMaster.cs of stubs/Libraries): 65 reads and 66 at 1
// writes the configuration packet (128 bytes from firmware 3, or 1.x above 1.0; 100 before),
// whose bytes 0-2 are the firmware major, minor and the hardware (TYPE_HW, `--hardware`: by
// default HW_PLA3_3TO5V = 4, the flash block map; HW_CLASSIC_V300 = 3, the flash start) and stay
// as they are on a write, bytes 3-13 the measurement settings (PLA33 FormConfigure.ConfigPacket.cs; factory
// values below), the rest zero until written; 67 at 1 reads
// the clock (yy from 2000, month, day, hour, minute, second) that 68 sets (or, in its 4-byte
// form, only acknowledges); 69 clears the hour counter, 71 reads the power cuts, 72-75 read
// the flash, start and stop recording.
// Flash: 0x20000000 bytes in blocks of 0x20000 and pages of 2048, erased 0xFF. Address 0 holds
// the info area read by Pla33ReadInfoBlocks (error block 0x1FFE0000, 0, Page1 0x20000, Page2
// 0x40000, Page3 0x60000). Recording (firmware 6 layout, Server.FlashDownload) writes every `interval`
// seconds a record of time, `values` floats of the model and "RETURN"; a record whose values
// would cross a page starts on the next page; after the last block it goes on at 0x60000.
// Load profile (Pla33LoadProfileGetData): from Page1 up to Page2 the device keeps, one after
// the other, every `profile-interval` seconds a record of time, the six energy counters (float,
// low byte first) and "RETURN" (34 bytes); it holds the records of the last 48 intervals before
// it was switched on, and records no more once the area is full.
using System;
using System.Collections.Generic;
using System.Text;
using Modbus.CustomMessages;

namespace DeviceStandIn
{
    internal class Pla33 : Device
    {
        private const uint PageSize = 2048;
        private const uint BlockSize = 0x20000;
        private const uint FlashSize = 0x20000000;
        private const uint FirstDataBlock = 0x60000;
        private const uint ProfileStart = BlockSize;
        private const uint ProfileEnd = 2 * BlockSize;
        private const int ProfileHistory = 48;
        private static readonly uint[] ErrorBlocks = { 0x1FFE0000 };
        private static readonly DateTime Epoch = new DateTime(1999, 12, 31);

        private readonly int _hourCounterRegister;
        private byte[] _configuration;
        private TimeSpan _clockOffset = TimeSpan.Zero;
        private double _hourCounterMinutes = 60000;
        private DateTime _hourCounterSince;
        private readonly List<DateTime[]> _powerCuts = new List<DateTime[]>();

        private readonly Dictionary<uint, byte[]> _pages = new Dictionary<uint, byte[]>();
        private readonly int _recordValues;
        private readonly TimeSpan _recordInterval;
        private bool _recording;
        private bool _recorded;
        private uint _writeAddress = FirstDataBlock;
        private uint _writePage = uint.MaxValue;
        private DateTime _nextRecord;

        private readonly TimeSpan _profileInterval;
        private uint _profileAddress = ProfileStart;
        private uint _profilePage = uint.MaxValue;
        private DateTime _nextProfileRecord;

        public Pla33(byte slave, int major, int minor, byte hardware, int recordValues, int recordIntervalSeconds, int profileIntervalSeconds)
            : base(slave, major, minor)
        {
            _recordValues = recordValues;
            _recordInterval = TimeSpan.FromSeconds(recordIntervalSeconds);
            _profileInterval = TimeSpan.FromSeconds(profileIntervalSeconds);
            _nextProfileRecord = Started - TimeSpan.FromTicks(_profileInterval.Ticks * ProfileHistory);

            byte[] serial = Encoding.ASCII.GetBytes(("PLA33" + slave.ToString("D7")).PadRight(12));
            for (int i = 0; i < 6; i++)
                Registers[i] = (ushort)(serial[2 * i] << 8 | serial[2 * i + 1]);
            Registers[9] = (ushort)(major * 100 + minor);
            Registers[49] = 1;

            if (major == 6 && minor == 1)
                _hourCounterRegister = 692;
            else if ((major == 6 && minor >= 2) || major > 6)
                _hourCounterRegister = 832;
            else
                _hourCounterRegister = 634;
            _hourCounterSince = Started;

            _configuration = new byte[major >= 3 || (major == 1 && minor > 0) ? 128 : 100];
            _configuration[0] = (byte)major;
            _configuration[1] = (byte)minor;
            _configuration[2] = hardware;
            // Factory settings: star connection, current transformer 100/5 A, voltage
            // transformer 400/400 V, 50 Hz, averaging 15 minutes.
            new byte[] { 0, 0, 100, 0, 5, 0x01, 0x90, 0x01, 0x90, 50, 15 }.CopyTo(_configuration, 3);

            // The last power cut ended when the device was switched on.
            _powerCuts.Add(new[] { Started.AddMinutes(-10), Started });

            var info = new List<uint>(ErrorBlocks) { 0, BlockSize, 2 * BlockSize, FirstDataBlock };
            for (int i = 0; i < info.Count; i++)
                WriteFlash((uint)(4 * i), BitConverter.GetBytes(info[i]), ref _writePage);
        }

        private DateTime Now
        {
            get { return DateTime.Now + _clockOffset; }
        }

        protected override byte[] Answer(byte[] request)
        {
            switch (request[1])
            {
                case ModbusCustomFunctionCode.ReadBMRuserFunction65:
                    return Reply(request[1], _configuration);
                case ModbusCustomFunctionCode.WriteBMRuserFunction66:
                    WriteUser(request);
                    return Echo(request);
                case ModbusCustomFunctionCode.ReadBMRuserFunction67:
                    return Reply(request[1], Clock(request));
                case ModbusCustomFunctionCode.WriteBMRuserFunction68:
                    SetClock(request);
                    return Echo(request);
                case ModbusCustomFunctionCode.ReadBMRuserFunction69:
                    _hourCounterMinutes = 0;
                    _hourCounterSince = DateTime.Now;
                    return Reply(request[1], new byte[0]);
                case ModbusCustomFunctionCode.ReadBMRuserFunction71:
                    return Reply(request[1], PowerCuts());
                case ModbusCustomFunctionCode.ReadBMRuserFunction72:
                    return FlashReply(request, ReadFlash(FlashAddress(request), 120));
                case ModbusCustomFunctionCode.ReadBMRuserFunction73:
                    return FlashReply(request, ReadFlash(FlashAddress(request), 4));
                case ModbusCustomFunctionCode.ReadBMRuserFunction74:
                    StartRecording(FlashAddress(request));
                    return FlashReply(request, AddressBytes(_writeAddress));
                case ModbusCustomFunctionCode.ReadBMRuserFunction75:
                    CatchUp();
                    _recording = false;
                    return FlashReply(request, AddressBytes(_writeAddress));
                default:
                    return base.Answer(request);
            }
        }

        protected override void Refresh()
        {
            for (int address = 50; address < 1000; address += 2)
            {
                int k = (address - 50) / 2;
                SetFloat(address, Measured(k / 3 % 8, k % 3));
            }
            SetValues(0);
            SetValues(522);
            for (int counter = 0; counter < 6; counter++)
                SetFloat(310 + 2 * counter, Energy(counter, DateTime.Now));
            SetFloat(_hourCounterRegister, _hourCounterMinutes + (DateTime.Now - _hourCounterSince).TotalMinutes);
        }

        /// <summary>
        /// The value blocks of PLA33values, starting shift registers above their firmware 6.1
        /// addresses.
        /// </summary>
        private void SetValues(int shift)
        {
            double active = 0, apparent = 0, reactive = 0;
            for (int phase = 0; phase < 3; phase++)
            {
                SetFloat(shift + 100 + 2 * phase, Measured(2, phase));
                SetFloat(shift + 106 + 2 * phase, Measured(4, phase));
                SetFloat(shift + 112 + 2 * phase, Measured(3, phase));
                SetFloat(shift + 118 + 2 * phase, 0);
                SetFloat(shift + 136 + 2 * phase, LoadPowerFactor());
                for (int h = 0; h < 9; h++)
                {
                    SetFloat(shift + 154 + 6 * h + 2 * phase, Distortion(2 * h + 3) / 2);
                    SetFloat(shift + 208 + 6 * h + 2 * phase, Distortion(2 * h + 3) * 1.5);
                }
                SetFloat(shift + 262 + 2 * phase, Voltage(phase));
                SetFloat(shift + 268 + 2 * phase, Math.Sqrt(3) * Voltage(phase));
                SetFloat(shift + 274 + 2 * phase, Current(phase));
                SetFloat(shift + 280 + 2 * phase, Distortion(1) / 2);
                active += Measured(2, phase);
                apparent += Measured(4, phase);
                reactive += Measured(3, phase);
            }
            SetFloat(shift + 126, Current(0) / 10);
            SetFloat(shift + 132, Frequency());
            SetFloat(shift + 144, LoadPowerFactor());
            SetFloat(shift + 288, active);
            SetFloat(shift + 294, apparent);
            SetFloat(shift + 300, reactive);
            SetFloat(shift + 306, 0);
        }

        /// <summary>
        /// Counter 0-5 (active, reactive inductive and capacitive consumption; active, reactive
        /// inductive and capacitive supply) at a time: a reading at the start plus the model's
        /// mean power since (kWh, kvarh). The load is a consumer: nothing is supplied.
        /// </summary>
        private double Energy(int counter, DateTime time)
        {
            double apparent = 3 * 230 * 40 / 1000.0;
            double[] atStart = { 1250, 430, 12, 0, 0, 0 };
            double[] power = { apparent * 0.82, apparent * Math.Sin(Math.Acos(0.82)), apparent * Math.Sin(Math.Acos(0.82)) / 100, 0, 0, 0 };
            return atStart[counter] + power[counter] * (time - Started).TotalHours;
        }

        private double Measured(int quantity, int phase)
        {
            double powerFactor = LoadPowerFactor();
            double apparent = Voltage(phase) * Current(phase);
            switch (quantity)
            {
                case 0: return Voltage(phase);
                case 1: return Current(phase);
                case 2: return apparent * powerFactor;
                case 3: return apparent * Math.Sin(Math.Acos(powerFactor));
                case 4: return apparent;
                case 5: return powerFactor;
                case 6: return Frequency();
                default: return Distortion(1);
            }
        }

        private byte[] Reply(byte function, byte[] data)
        {
            byte[] reply = new byte[3 + data.Length];
            reply[0] = Slave;
            reply[1] = function;
            reply[2] = (byte)data.Length;
            data.CopyTo(reply, 3);
            return reply;
        }

        /// <summary>
        /// Fce 66, in the standard write frame or in the program's PLA33 form
        /// [slave, 66, start, 0x00, 0x01, data] without byte count. Start 1 is the configuration
        /// packet; elsewhere the data goes into the registers.
        /// </summary>
        private void WriteUser(byte[] request)
        {
            int start = Word(request, 2);
            bool standard = request.Length > 7 && request.Length == 7 + request[6] && request[6] == 2 * Word(request, 4);
            int offset = standard ? 7 : 6;
            byte[] data = new byte[request.Length - offset];
            Array.Copy(request, offset, data, 0, data.Length);
            if (start == 1)
            {
                if (data.Length > _configuration.Length) Array.Resize(ref _configuration, data.Length);
                // Bytes 0-2, the firmware and hardware, are read only.
                for (int i = 3; i < data.Length; i++)
                    _configuration[i] = data[i];
            }
            else
            {
                for (int i = 0; i + 1 < data.Length; i += 2)
                    Registers[start + i / 2] = (ushort)Word(data, i);
            }
        }

        /// <summary>
        /// Fce 68 as a standard write at 1 with yy mm dd hh mm ss (PLA33 FormConfigure) sets the
        /// clock; the 4-byte form [slave, 68, 0xFF, 0x00] only acknowledges.
        /// </summary>
        private void SetClock(byte[] request)
        {
            if (request.Length < 13 || request.Length != 7 + request[6]) return;
            var time = new DateTime(2000 + request[7], request[8], request[9], request[10], request[11], request[12]);
            _clockOffset = time - DateTime.Now;
        }

        /// <summary>
        /// Fce 67 at 1: the clock as fce 68 sets it.
        /// </summary>
        private byte[] Clock(byte[] request)
        {
            if (request.Length != 6 || Word(request, 2) != 1) throw new RefusedException(IllegalDataAddress);
            DateTime now = Now;
            return new[] { (byte)(now.Year - 2000), (byte)now.Month, (byte)now.Day, (byte)now.Hour, (byte)now.Minute, (byte)now.Second };
        }

        private byte[] PowerCuts()
        {
            byte[] data = new byte[160];
            for (int i = 0; i < _powerCuts.Count && i < 20; i++)
            {
                BitConverter.GetBytes(DeviceSeconds(_powerCuts[i][0])).CopyTo(data, 8 * i);
                BitConverter.GetBytes(DeviceSeconds(_powerCuts[i][1])).CopyTo(data, 8 * i + 4);
            }
            return data;
        }

        private static uint DeviceSeconds(DateTime time)
        {
            return (uint)(time - Epoch).TotalSeconds;
        }

        private static uint FlashAddress(byte[] request)
        {
            if (request.Length != 6) throw new RefusedException(IllegalDataValue);
            return BitConverter.ToUInt32(request, 2);
        }

        private static byte[] AddressBytes(uint address)
        {
            byte[] data = new byte[5];
            data[0] = 4;
            BitConverter.GetBytes(address).CopyTo(data, 1);
            return data;
        }

        private byte[] FlashReply(byte[] request, byte[] data)
        {
            byte[] reply = new byte[2 + data.Length];
            reply[0] = Slave;
            reply[1] = request[1];
            data.CopyTo(reply, 2);
            return reply;
        }

        private byte[] ReadFlash(uint address, int count)
        {
            CatchUp();
            CatchUpProfile();
            byte[] data = new byte[count];
            for (int i = 0; i < count; i++)
            {
                uint a = address + (uint)i;
                byte[] page;
                data[i] = _pages.TryGetValue(a / PageSize, out page) ? page[a % PageSize] : (byte)0xFF;
            }
            return data;
        }

        /// <summary>
        /// Fce 74: address 0 starts after the last recording, any other address erases the flash
        /// from there on and starts at it.
        /// </summary>
        private void StartRecording(uint address)
        {
            CatchUp();
            if (address != 0)
            {
                foreach (uint page in new List<uint>(_pages.Keys))
                    if (page >= address / PageSize) _pages.Remove(page);
                _writeAddress = address;
            }
            else if (_recorded && _writeAddress % PageSize != 0)
            {
                _writeAddress = (_writeAddress / PageSize + 1) * PageSize;
            }
            _writePage = uint.MaxValue;
            _recording = true;
            _recorded = true;
            _nextRecord = Now;
        }

        /// <summary>
        /// Writes the records due since the last request.
        /// </summary>
        private void CatchUp()
        {
            while (_recording && _nextRecord <= Now)
            {
                WriteRecord(_nextRecord);
                _nextRecord += _recordInterval;
            }
        }

        private void WriteRecord(DateTime time)
        {
            uint valuesLength = (uint)(4 * _recordValues);
            if ((_writeAddress + valuesLength) / PageSize != _writeAddress / PageSize)
                _writeAddress = (_writeAddress / PageSize + 1) * PageSize;
            while (Array.IndexOf(ErrorBlocks, _writeAddress / BlockSize * BlockSize) >= 0 || _writeAddress >= FlashSize)
                _writeAddress = _writeAddress >= FlashSize ? FirstDataBlock : (_writeAddress / BlockSize + 1) * BlockSize;

            var record = new List<byte>(BitConverter.GetBytes(DeviceSeconds(time)));
            for (int i = 0; i < _recordValues; i++)
                record.AddRange(BitConverter.GetBytes((float)Measured(i / 3 % 8, i % 3)));
            record.AddRange(Encoding.ASCII.GetBytes("RETURN"));
            WriteFlash(_writeAddress, record.ToArray(), ref _writePage);
            _writeAddress += (uint)record.Count;
        }

        /// <summary>
        /// Writes the load profile records due since the last request, stamped with the device
        /// clock.
        /// </summary>
        private void CatchUpProfile()
        {
            while (_nextProfileRecord <= DateTime.Now && _profileAddress + 34 <= ProfileEnd)
            {
                var record = new List<byte>(BitConverter.GetBytes(DeviceSeconds(_nextProfileRecord + _clockOffset)));
                for (int counter = 0; counter < 6; counter++)
                    record.AddRange(BitConverter.GetBytes((float)Energy(counter, _nextProfileRecord)));
                record.AddRange(Encoding.ASCII.GetBytes("RETURN"));
                WriteFlash(_profileAddress, record.ToArray(), ref _profilePage);
                _profileAddress += (uint)record.Count;
                _nextProfileRecord += _profileInterval;
            }
        }

        /// <summary>
        /// Writes bytes in address order; a page is erased when the writer (its last page in
        /// currentPage) first enters it.
        /// </summary>
        private void WriteFlash(uint address, byte[] data, ref uint currentPage)
        {
            for (int i = 0; i < data.Length; i++)
            {
                uint a = address + (uint)i;
                uint pageIndex = a / PageSize;
                byte[] page;
                if (pageIndex != currentPage || !_pages.TryGetValue(pageIndex, out page))
                {
                    currentPage = pageIndex;
                    page = new byte[PageSize];
                    for (int j = 0; j < page.Length; j++) page[j] = 0xFF;
                    _pages[pageIndex] = page;
                }
                page[a % PageSize] = data[i];
            }
        }
    }
}
