using System.Collections;

namespace PMS
{
    /// <summary>
    /// The online files followed for one device: a bit per entry of the device's FTP file list.
    /// </summary>
    public class GuidBitArray
    {
        public GuidBitArray(string guid, BitArray bitArray)
        {
            Guid = guid;
            BitArray = bitArray;
        }

        public string Guid { get; private set; }
        public BitArray BitArray { get; private set; }

        public void SetBit(int index, bool value)
        {
            BitArray.Set(index, value);
        }

        public void SetBitAllOff()
        {
            BitArray.SetAll(false);
        }
    }
}
