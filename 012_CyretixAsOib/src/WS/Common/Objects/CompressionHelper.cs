namespace Cyretix.As.Oib.WS.Common.Objects
{
    using System.IO;
    using System.IO.Compression;
    using System.Text;
    using Cyretix.As.Oib.Common.ServiceModel.Configuration;

    /// <summary>
    /// The byte and string forms use gzip and UTF-8 on both sides, so Compress output round-trips
    /// through Decompress.
    /// </summary>
    public static class CompressionHelper
    {

        /// <summary>
        /// Converts the string into an array of UTF-8 bytes and compresses it using gzip.
        /// </summary>
        /// <param name="strXml"></param>
        /// <returns></returns>
        public static byte[] Compress(ref string strXml)
        {
            byte[] data = Encoding.UTF8.GetBytes(strXml);
            return Compress(ref data);
        }

        /// <summary>
        /// Decompress the bytes back into an string.
        /// </summary>
        /// <param name="bytesCompressed">Bytes to be decompressed.</param>
        /// <returns>Formatted string using given encoding.</returns>
        public static string Decompress(byte[] bytesCompressed)
        {
            // Input that is not valid gzip throws from the gzip stream. The result is decoded as
            // UTF-8 regardless of the encoding originally used.
            return Encoding.UTF8.GetString(DecompressBytes(bytesCompressed));
        }

        /// <summary>
        /// Decompress the bytes.
        /// </summary>
        /// <param name="bytesCompressed">Bytes to be decompressed.</param>
        /// <returns>Same bytes that where originally compressed.</returns>
        public static byte[] DecompressBytes(byte[] bytesCompressed)
        {
            // Use these bytes to return to the caller
            byte[] bytesToReturn = new byte[0];

            // Start with a null stream in case of an error
            MemoryStream streamCompressed = null;
            // The using block already disposes this stream; the second dispose in finally has no
            // further effect.
            try
            {
                // Write compressed bytes into a memory stream                    
                using (streamCompressed = new MemoryStream())
                {
                    streamCompressed.Write(bytesCompressed, 0, bytesCompressed.Length);

                    // Reset the stream
                    streamCompressed.Position = 0;

                    // Create a gzip stream around the compressed stream
                    using (GZipStream gzipCompressed = new GZipStream(streamCompressed, CompressionMode.Decompress))
                    {
                        // Create an uncompressed stream
                        using (MemoryStream streamUnCompressed = new MemoryStream())
                        {
                            // Read all data from compressed stream into the uncompressed stream
                            ReadAllBytesFromStream(gzipCompressed, streamUnCompressed);

                            // Close the gzipped stream
                            gzipCompressed.Close();

                            // Reset the uncompressed stream
                            streamUnCompressed.Position = 0;

                            // Get size of the uncompressed stream
                            int iSizeOfRestored = (int)streamUnCompressed.Length;

                            // Check that we have a size greater than 0 before reading bytes
                            // back from the uncompressed stream.
                            if (iSizeOfRestored > 0)
                            {
                                // Read bytes back gzipStream into a bytes array of the same size
                                using (BinaryReader binReader = new BinaryReader(streamUnCompressed))
                                {
                                    // Empty decompressed output leaves the zero-length array,
                                    // never null.
                                    bytesToReturn = binReader.ReadBytes(iSizeOfRestored);
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Any clean up
                if (streamCompressed != null)
                {
                    streamCompressed.Dispose();
                }
            }

            // Return the restored bytes
            return bytesToReturn;
        }

        /// <summary>
        /// Returns an array of bytes after compressing the buffer using gzip.
        /// </summary>
        /// <param name="buffer">The buffer or string to be compressed.</param>
        /// <returns>A byte array from the compressed string.</returns>
        public static byte[] Compress(ref byte[] buffer)
        {
            // A null buffer throws NullReferenceException here.
            int size = buffer.Length;

            byte[] compressedBytes;
            // we actually want 2 streams, one will be written with uncompressed 
            // bytes and the other will be read with compressed bytes
            using (MemoryStream memStreamUnCompressed = new MemoryStream())
            {
                using (MemoryStream memStreamCompressed = new MemoryStream())
                {
                    // leaveOpen is true so the gzip stream can be closed to flush its trailer
                    // while the target stream stays readable.
                    using (GZipStream gzipMemStream = new GZipStream(memStreamCompressed, CompressionMode.Compress, true))
                    {
                        // write all bytes to be compressed into our compressed stream
                        gzipMemStream.Write(buffer, 0, size);
                        gzipMemStream.Close();
                    }

                    // get all the compressed bytes and put them into our unCompressed stream
                    memStreamCompressed.Position = 0;
                    // The compressed bytes are copied to a second stream before being read into
                    // the result array.
                    memStreamCompressed.WriteTo(memStreamUnCompressed);

                    // reset this stream or we will run into problems
                    // with 'Stream was not readable'
                    memStreamUnCompressed.Position = 0;
                }

                // Now read all the compressed bytes from our unCompressed stream
                compressedBytes = new byte[memStreamUnCompressed.Length];
                memStreamUnCompressed.Read(compressedBytes, 0, (int)(memStreamUnCompressed.Length));
            }

            return compressedBytes;
        }

        /// <summary>
        /// Check if the incoming string should be compressed
        /// Will issue compression if the incoming string is
        /// of the length defined in the config file.
        /// </summary>
        /// <param name="strXml"></param>
        /// <returns></returns>
        public static bool ShouldCompress(ref string strXml)
        {
            /* get the configuration programmattic settings for algorithm and other relevant data */
            int iMinSize = 2048;           // Minimum size before compressing is activated
            // With no configuration section, compression stays off and the 2048 default has no
            // effect.
            bool bEnabled = false;          // Flag that enables/disables compressions

            /* read the configuration settings */
            var configSettings = CompressionConfigurationSection.GetSection();

            if (configSettings != null)
            {
                iMinSize = configSettings.CompressDataIfLargerThan;
                bEnabled = configSettings.Enabled;
            }

            /* check if compression has been enabled */
            if (bEnabled && strXml.Length > iMinSize)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check if the incoming byte array should be compressed
        /// Will issue compression if the incoming byte array is
        /// of the length defined in the config file.
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static bool ShouldCompress(ref byte[] bytes)
        {
            /* get the configuration programmattic settings for algorithm and other relevant data */
            int iMinSize = 2048;           // Minimum size before compressing is activated
            bool bEnabled = false;          // Flag that enables/disables compressions

            /* read the configuration settings */
            var configSettings = CompressionConfigurationSection.GetSection();

            if (configSettings != null)
            {
                iMinSize = configSettings.CompressDataIfLargerThan;
                bEnabled = configSettings.Enabled;
            }

            /* check if compression has been enabled */
            if (bEnabled && bytes.GetLength(0) > iMinSize)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Method to read from compressed stream and write to uncompressed stream
        /// in chunks of up to 5120 bytes.
        /// </summary>
        /// <param name="zipStream">Compressed stream</param>
        /// <param name="streamUncompressed">Unccompressed stream where we will write all bytes to</param>
        private static void ReadAllBytesFromStream(GZipStream zipStream, MemoryStream streamUncompressed)
        {
            // 5120 byte Chunks here
            byte[] extraLargeBytes = new byte[5120 + 100];

            int size = 0;

            while (true)
            {
                // At most 5120 bytes are read per call; the extra 100 bytes of the buffer are
                // never filled. A read of 0 marks the end of the stream.
                size = zipStream.Read(extraLargeBytes, 0, 5120);

                if (size == 0)
                {
                    break;
                }
                else
                {
                    streamUncompressed.Write(extraLargeBytes, 0, size);
                }

            }
        }

    }
}
