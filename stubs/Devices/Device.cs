// Device stand-in: what every Modbus device here shares: a register image of 65536 registers and
// one of coils, the standard functions 1, 3 and 16, exception replies, and a simple time-varying
// model of a three-phase supply the device types compute their measured values from.
using System;

namespace DeviceStandIn
{
    internal abstract class Device
    {
        public const byte IllegalFunction = 1;
        public const byte IllegalDataAddress = 2;
        public const byte IllegalDataValue = 3;

        protected readonly ushort[] Registers = new ushort[65536];
        protected readonly bool[] Coils = new bool[65536];
        protected readonly byte Slave;
        protected readonly int Major;
        protected readonly int Minor;
        protected readonly DateTime Started = DateTime.Now;

        protected Device(byte slave, int major, int minor)
        {
            Slave = slave;
            Major = major;
            Minor = minor;
        }

        /// <summary>
        /// Answers one request (slave + PDU, no CRC). Returns the reply without CRC, or null when the
        /// request is for another slave.
        /// </summary>
        public byte[] Handle(byte[] request)
        {
            if (request.Length < 2 || request[0] != Slave) return null;
            lock (this)
            {
                try
                {
                    return Answer(request);
                }
                catch (RefusedException e)
                {
                    return new[] { Slave, (byte)(request[1] | 0x80), e.Code };
                }
                catch (IndexOutOfRangeException)
                {
                    return new[] { Slave, (byte)(request[1] | 0x80), IllegalDataValue };
                }
            }
        }

        protected virtual byte[] Answer(byte[] request)
        {
            switch (request[1])
            {
                case 1:
                    return ReadCoils(request);
                case 3:
                    Refresh();
                    return ReadRegisters(request, Word(request, 2), Word(request, 4));
                case 16:
                    WriteRegisters(request);
                    return Echo(request);
                default:
                    throw new RefusedException(IllegalFunction);
            }
        }

        /// <summary>
        /// Puts the model's present values into the registers before a read.
        /// </summary>
        protected abstract void Refresh();

        protected byte[] ReadRegisters(byte[] request, int start, int count)
        {
            if (count * 2 > 250) throw new RefusedException(IllegalDataValue);
            if (start + count > Registers.Length) throw new RefusedException(IllegalDataAddress);
            byte[] reply = new byte[3 + count * 2];
            reply[0] = Slave;
            reply[1] = request[1];
            reply[2] = (byte)(count * 2);
            for (int i = 0; i < count; i++)
            {
                reply[3 + 2 * i] = (byte)(Registers[start + i] >> 8);
                reply[4 + 2 * i] = (byte)Registers[start + i];
            }
            return reply;
        }

        /// <summary>
        /// Stores the data of a standard write frame [slave, fc, start, count, n, data].
        /// </summary>
        protected void WriteRegisters(byte[] request)
        {
            int start = Word(request, 2);
            int count = Word(request, 4);
            if (request.Length != 7 + request[6] || request[6] != count * 2)
                throw new RefusedException(IllegalDataValue);
            if (start + count > Registers.Length) throw new RefusedException(IllegalDataAddress);
            for (int i = 0; i < count; i++)
                Registers[start + i] = (ushort)Word(request, 7 + 2 * i);
        }

        private byte[] ReadCoils(byte[] request)
        {
            int start = Word(request, 2);
            int count = Word(request, 4);
            if (count < 1 || count > 2000) throw new RefusedException(IllegalDataValue);
            if (start + count > Coils.Length) throw new RefusedException(IllegalDataAddress);
            byte[] reply = new byte[3 + (count + 7) / 8];
            reply[0] = Slave;
            reply[1] = request[1];
            reply[2] = (byte)((count + 7) / 8);
            for (int i = 0; i < count; i++)
                if (Coils[start + i]) reply[3 + i / 8] |= (byte)(1 << (i % 8));
            return reply;
        }

        /// <summary>
        /// Reply to a write: the first six bytes of the request, or all of it when shorter.
        /// </summary>
        protected static byte[] Echo(byte[] request)
        {
            byte[] reply = new byte[Math.Min(6, request.Length)];
            Array.Copy(request, reply, reply.Length);
            return reply;
        }

        protected static int Word(byte[] frame, int index)
        {
            return frame[index] << 8 | frame[index + 1];
        }

        /// <summary>
        /// A float over two registers, most significant byte first.
        /// </summary>
        protected void SetFloat(int address, double value)
        {
            uint bits = BitConverter.ToUInt32(BitConverter.GetBytes((float)value), 0);
            Registers[address] = (ushort)(bits >> 16);
            Registers[address + 1] = (ushort)bits;
        }

        protected double Seconds
        {
            get { return (DateTime.Now - Started).TotalSeconds; }
        }

        // The supply model: phase voltage and current, load power factor, frequency, distortion
        // and temperature, each a slow sine wave around a mean so successive reads differ.

        protected double Voltage(int phase)
        {
            return Wave(230, 3, 600, phase * 2.1);
        }

        protected double Current(int phase)
        {
            return Wave(40, 15, 900, phase * 1.3);
        }

        protected double LoadPowerFactor()
        {
            return Wave(0.82, 0.05, 700, 0);
        }

        protected double Frequency()
        {
            return Wave(50, 0.05, 120, 0);
        }

        protected double Distortion(int order)
        {
            return order <= 1 ? Wave(4, 1, 500, 0) : Wave(6.0 / order, 0.3 / order, 400, order);
        }

        protected double Temperature()
        {
            return Wave(25, 2, 3600, 0);
        }

        private double Wave(double mean, double amplitude, double period, double phase)
        {
            return mean + amplitude * Math.Sin(2 * Math.PI * Seconds / period + phase);
        }
    }
}
