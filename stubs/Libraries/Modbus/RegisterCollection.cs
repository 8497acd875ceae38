// Replacement of the Modbus library's register collection (no package registry serves it): the
// registers a write request carries, built from bytes in wire order (high byte first).
namespace Modbus.Data
{
    public class RegisterCollection
    {
        private readonly byte[] _networkBytes;

        /// <summary>
        /// An odd byte count is padded with a zero byte to a whole register.
        /// </summary>
        public RegisterCollection(byte[] bytes)
        {
            _networkBytes = new byte[(bytes.Length + 1) / 2 * 2];
            bytes.CopyTo(_networkBytes, 0);
        }

        /// <summary>
        /// Number of 16-bit registers.
        /// </summary>
        internal int Count
        {
            get { return _networkBytes.Length / 2; }
        }

        internal byte[] NetworkBytes
        {
            get { return (byte[])_networkBytes.Clone(); }
        }
    }
}
