using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace PMS.Tests
{
    /// <summary>
    /// Test helper: a controller behind the server, as the screens reach it through
    /// AbstractRemoteServer. It answers reads from a register image (function 3: 16-bit registers;
    /// 0x41: 32-bit values, two registers each), stores writes (0x10, 0x42) and records every write
    /// (0x44 reset included). Replies are [address, function, byte count, data…]. It is a remoting
    /// proxy of the abstract server class, so only these calls exist; any other throws.
    /// </summary>
    public class RegisterDevice : RealProxy
    {
        public readonly Dictionary<ushort, ushort> Registers = new Dictionary<ushort, ushort>();
        public readonly List<Tuple<byte, ushort, byte[]>> Writes = new List<Tuple<byte, ushort, byte[]>>();

        /// <summary>
        /// A read starting at this register gets an empty reply, as from a device that failed.
        /// </summary>
        public ushort? FailAt;

        public RegisterDevice() : base(typeof(AbstractRemoteServer))
        {
        }

        public AbstractRemoteServer Server
        {
            get { return (AbstractRemoteServer)GetTransparentProxy(); }
        }

        public void SetInt32(ushort address, int value)
        {
            Registers[address] = (ushort)(value >> 16);
            Registers[(ushort)(address + 1)] = (ushort)value;
        }

        public void SetFloat(ushort address, float value)
        {
            SetInt32(address, BitConverter.ToInt32(BitConverter.GetBytes(value), 0));
        }

        public int GetInt32(ushort address)
        {
            return (Reg(address) << 16) | Reg((ushort)(address + 1));
        }

        /// <summary>
        /// The data of the write of function fce to startAddress (the last one), or null.
        /// </summary>
        public byte[] Written(byte fce, ushort startAddress)
        {
            lock (Writes)
                return Writes.FindLast(w => w.Item1 == fce && w.Item2 == startAddress)?.Item3;
        }

        public float GetFloat(ushort address)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(GetInt32(address)), 0);
        }

        public ushort Reg(ushort address)
        {
            ushort value;
            return Registers.TryGetValue(address, out value) ? value : (ushort)0;
        }

        /// <summary>
        /// The reply of a read, as the server returns it.
        /// </summary>
        public byte[] Read(byte fce, ushort start, ushort num)
        {
            int registers = fce == 0x41 ? 2 * num : num;
            var reply = new List<byte> { 1, fce, (byte)(2 * registers) };
            for (int i = 0; i < registers; i++)
            {
                ushort value = Reg((ushort)(start + i));
                reply.Add((byte)(value >> 8));
                reply.Add((byte)value);
            }
            return reply.ToArray();
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            object[] a = call.Args;
            switch (call.MethodName)
            {
                case "RemoteExecuteCommands":
                    if (FailAt == (ushort)a[2])
                        return new ReturnMessage(new byte[0], null, 0, call.LogicalCallContext, call);
                    return new ReturnMessage(Read((byte)a[1], (ushort)a[2], (ushort)a[3]), null, 0, call.LogicalCallContext, call);
                case "RemoteWriteExecuteCommands":
                    byte fce = (byte)a[1];
                    ushort start = (ushort)a[2];
                    byte[] data = (byte[])a[3];
                    lock (Writes)
                        Writes.Add(Tuple.Create(fce, start, data));
                    if (fce == 0x10 || fce == 0x42)
                        for (int i = 0; i + 1 < data.Length; i += 2)
                            Registers[(ushort)(start + i / 2)] = (ushort)((data[i] << 8) | data[i + 1]);
                    return new ReturnMessage(new byte[] { 1, fce }, null, 0, call.LogicalCallContext, call);
                case "CloseComm":
                    return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
                default:
                    return new ReturnMessage(new NotSupportedException(call.MethodName), call);
            }
        }
    }
}
