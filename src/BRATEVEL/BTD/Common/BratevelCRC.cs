namespace BRATEVEL.BTD.Common
{
    /// <summary>
    /// Frame check value of the inter-application protocol: a 16 bit CRC (CCITT polynomial
    /// 0x1021, initial value 0xFFFF) of the payload bytes, sent as 5 decimal digits.
    /// </summary>
    public class BratevelCRC
    {
        private readonly ushort[] _table = new ushort[256];

        public BratevelCRC()
        {
            for (int i = 0; i < 256; i++)
            {
                ushort value = (ushort)(i << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    value = (value & 0x8000) != 0 ? (ushort)((value << 1) ^ 0x1021) : (ushort)(value << 1);
                }

                _table[i] = value;
            }
        }

        /// <summary>
        /// The check value of the first length bytes.
        /// </summary>
        public int MakeFcs(byte[] bytes, uint length)
        {
            ushort fcs = 0xFFFF;
            for (uint i = 0; i < length; i++)
            {
                fcs = (ushort)((fcs << 8) ^ _table[((fcs >> 8) ^ bytes[i]) & 0xFF]);
            }

            return fcs;
        }
    }
}
