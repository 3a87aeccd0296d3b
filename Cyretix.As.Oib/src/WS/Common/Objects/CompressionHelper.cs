/*
 * Compresses and decompresses payloads as gzip in memory, with string overloads that convert
 * through UTF-8, and decides from configuration whether a payload is large enough to compress.
 * DecompressBytes inflates through a private read loop into a second stream and copies that out as
 * an array; Compress writes through a gzip stream left open on its destination and copies the
 * finished bytes out. Both ShouldCompress overloads share one rule and the same defaults.
 */
namespace Cyretix.As.Oib.WS.Common.Objects
{
	using Cyretix.As.Oib.Common.ServiceModel.Configuration;
	using System.IO;
	using System.IO.Compression;
	using System.Text;

    public static class CompressionHelper
    {
        /// <summary>
        /// Inflates with DecompressBytes and decodes the result as UTF-8, so the data must hold
        /// UTF-8 text, as Compress(ref string) produces.
        /// </summary>
        public static string Decompress(byte[] bytesCompressed)
        {
            return Encoding.UTF8.GetString(DecompressBytes(bytesCompressed));
        }

        public static byte[] DecompressBytes(byte[] bytesCompressed)
        {
            // Stays a zero-length array when nothing is inflated, so callers get an empty array
            // rather than null.
            var result = new byte[0];
            MemoryStream streamUncompressed = null;

            try
            {
                using (var memoryStream = new MemoryStream())
                {
                    // The input is copied and rewound so GZipStream reads from the start; a null
                    // array throws here before any decompression.
                    memoryStream.Write(bytesCompressed, 0, bytesCompressed.Length);
                    memoryStream.Position = 0;
                    using (var zipStream = new GZipStream(memoryStream, CompressionMode.Decompress))
                    {
                        streamUncompressed = new MemoryStream();
                        ReadAllBytesFromStream(zipStream, streamUncompressed);

                        // close the stream
                        zipStream.Close();

                        streamUncompressed.Position = 0;
                    }
                }

                var uncompressed = (int)streamUncompressed.Length;
                if (uncompressed > 0)
                {
                    // Disposing the reader also disposes streamUncompressed; the finally block
                    // covers the paths that fail before this point.
                    using (var reader = new BinaryReader(streamUncompressed))
                    {
                        result = reader.ReadBytes(uncompressed);
                    }
                }
            }
            finally
            {
                if (streamUncompressed != null)
                {
                    streamUncompressed.Dispose();
                }
            }
            
            return result;
        }

        public static byte[] Compress(ref string strXml)
        {
            var buffer = Encoding.UTF8.GetBytes(strXml);
            return Compress(ref buffer);
        }
        
        public static byte[] Compress(ref byte[] buffer)
        {
            var bufferResult = new byte[0];
            var srcObjSize = buffer.Length;
            using (var resultStream = new MemoryStream())
            {
                using (var destSteam = new MemoryStream())
                {
                    // leaveOpen is true so that closing the gzip stream, which writes the
                    // remaining compressed data and the gzip footer, leaves destSteam readable for
                    // the copy below.
                    using (var zipStream = new GZipStream(destSteam, CompressionMode.Compress, true))
                    {
                        zipStream.Write(buffer, 0, srcObjSize);
                        zipStream.Close();
                    }

                    destSteam.Position = 0;
                    destSteam.WriteTo(resultStream);

                    resultStream.Position = 0;
                }
                
                bufferResult = new byte[resultStream.Length];
                resultStream.Read(bufferResult, 0, (int)resultStream.Length);
            }
            
            return bufferResult;
        }

        public static bool ShouldCompress(ref string strXml)
        {
            // These defaults apply only when no configuration section exists, and with them
            // compression is off, so the method returns false.
            var minSize = 2048;
            var bCfgEnabled = false;
            
            var compressionConfiguration = CompressionConfigurationSection.GetSection();
            if (compressionConfiguration != null)
            {
                minSize = compressionConfiguration.CompressDataIfLargerThan;
                bCfgEnabled = compressionConfiguration.Enabled;
            }

            // The comparison is strict and counts characters, not UTF-8 bytes: with a threshold of
            // 2048, a 2048-character string is not compressed and a 2049-character one is.
            if (bCfgEnabled && strXml.Length > minSize)
            {
                return true;
            }

            return false;
        }
        
        public static bool ShouldCompress(ref byte[] bytes)
        {
            var minSize = 2048;
            var bCfgEnabled = false;
            
            var compressionConfiguration = CompressionConfigurationSection.GetSection();
            if (compressionConfiguration != null)
            {
                minSize = compressionConfiguration.CompressDataIfLargerThan;
                bCfgEnabled = compressionConfiguration.Enabled;
            }
            
            // GetLength(0) is the array length; as in the string overload, a payload exactly at
            // the threshold is not compressed.
            if (bCfgEnabled && bytes.GetLength(0) > minSize)
            {
                return true;
            }
            
            return false;
        }

        private static void ReadAllBytesFromStream(GZipStream zipStream, MemoryStream streamUncompressed)
        {
            var buffer = new byte[5220];
            int nSizeIn;
            do
            {
                // Read returns 0 only at the end of the compressed data, which ends the loop;
                // shorter nonzero reads are written and the loop continues.
                nSizeIn = zipStream.Read(buffer, 0, 5120);
                if (nSizeIn == 0)
                {
                    break;
                }
                streamUncompressed.Write(buffer, 0, nSizeIn);
            }
            while (true);
        }
    }
}
