using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.Adapters.WKA
{
    /// <summary>
    /// Table-driven CRC-32 with the reflected polynomial, an initial value of all ones and a final
    /// complement. The standard check value for the ASCII bytes "123456789" is 0xCBF43926.
    /// </summary>
    [SuppressMessage(
        "Microsoft.StyleCop.CSharp.SpacingRules",
        "SA1003:SymbolsMustBeSpacedCorrectly",
        Justification = "Reviewed.")]
    internal static class Crc32
    {
        private static readonly uint[] ChecksumTable;
        private static readonly uint Polynomial;

        static Crc32()
        {
            Polynomial = 0xEDB88320;
            ChecksumTable = new uint[0x100];

            // Each entry is the CRC remainder of one byte value after eight shifts, so the hash
            // loop can process a whole byte with one lookup.
            for (uint i = 0; i < 0x100; i++)
            {
                uint value = i;
                for (int j = 0; j < 8; j++)
                {
                    if ((value & 1) != 0)
                    {
                        value = (value >> 1) ^ Polynomial;
                    }
                    else
                    {
                        value >>= 1;
                    }
                }

                ChecksumTable[i] = value;
            }
        }

        /// <summary>
        /// Two hex characters per byte, so "0A1B" gives { 0x0A, 0x1B }. With an odd length the last
        /// character is ignored, and a non-hex pair throws.
        /// </summary>
        internal static byte[] HexToBytes(string input)
        {
            byte[] byteList = new byte[input.Length / 2];

            for (int i = 0; i < byteList.Length; i++)
            {
                byteList[i] = System.Convert.ToByte(input.Substring(2 * i, 2), 16);
            }
            return byteList;
        }

        /// <summary>
        /// Create a CRC Hash of the stream
        /// </summary>
        /// <param name="stream">Stream we wish to provide a CRC for</param>
        /// <returns>CRC Hash of the stream in byte format</returns>
        internal static byte[] ComputeHash(Stream stream)
        {
            //init value
            uint result = uint.MaxValue;

            int current;

            // loop over the length of the binary
            while ((current = stream.ReadByte()) != -1)
            {
                // computation
                result = ChecksumTable[(result & 0xFF) ^ (byte)current] ^ (result >> 8);
            }

            // bitwise complement and returns value in bytes
            var finalComputation = System.BitConverter.GetBytes(~result);

            return finalComputation;
        }

        // Overload for the Compute Hash method.
        // This one simply creates a Stream of the provided data before passing it on.
        internal static byte[] ComputeHash(byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
            {
                return ComputeHash(stream);
            }
        }
    }
}
