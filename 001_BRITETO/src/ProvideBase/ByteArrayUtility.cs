/*
 * Helpers that write integers into packet buffers at a given offset, lowest byte first.
 */
namespace BRITETO.ProvideBase
{
    /// <summary>
    /// Writes numbers into packet buffers, low byte first.
    /// </summary>
    public static class ByteArrayUtility
    {
        /// <summary>
        /// Takes bits 0–31 of the long; for example 0x01020304 at offset 0 gives 04 03 02 01.
        /// </summary>
        public static void Int32ToByteArray(long tmpfValue, byte[] tmpfBuf, int tmpfOffset)
        {
            for (int i = 0; i < 4; i++)
            {
                tmpfBuf[tmpfOffset + i] = (byte)((tmpfValue >> (8 * i)) & 0xFF);
            }
        }
        public static void ShortToByteArray(short tmpfValue, byte[] tmpfBuf, int tmpfOffset)
        {
            tmpfBuf[tmpfOffset] = (byte)(tmpfValue & 0xFF);
            tmpfBuf[tmpfOffset + 1] = (byte)((tmpfValue >> 8) & 0xFF);
        }
    }
}
