using System;
using System.IO;
using System.IO.Compression; // for compressionmode
using System.Text;
using Cyretix.As.Oib.Common.ServiceModel.Configuration;


namespace Cyretix.As.Oib.WS.Common.Objects
{
	public static class CompressionHelper
	{
		/// <summary>
		/// Decompress the gzip compressed buffer
		/// </summary>
		public static string Decompress(byte[] bytesCompressed)
		{
			// The bytes are decoded as UTF-8, which matches the encoding used by Compress(ref
			// string).
			return Encoding.UTF8.GetString(DecompressBytes(bytesCompressed));
		}

		/// <summary>
		/// Decompress the gzip compressed buffer
		/// </summary>
		public static byte[] DecompressBytes(byte[] bytesCompressed)
		{
			// The method returns an empty array, never null, when the input decompresses to zero
			// bytes.
			byte[] buffer = new byte[0];

			MemoryStream msUncompressed = null;
			try
			{
				using (MemoryStream msCompressed = new MemoryStream())
				{
					
					// A null input throws here.
					msCompressed.Write(bytesCompressed, 0, bytesCompressed.Length);
					msCompressed.Position = 0;

					using (GZipStream gZipStream = new GZipStream(msCompressed, CompressionMode.Decompress))
					{
						msUncompressed = new MemoryStream();
						// Reads until the gzip stream reports no more data.
						ReadAllBytesFromStream(gZipStream, msUncompressed);   
						gZipStream.Close();
						msUncompressed.Position = 0;
					}
				}
				int nBufferLength = (int) msUncompressed.Length;
				if( nBufferLength > 0)
				{
					// Disposing the reader also closes msUncompressed. The extra Dispose in
					// finally has no further effect.
					using (BinaryReader binaryReader = new BinaryReader(msUncompressed))
					{
						buffer = binaryReader.ReadBytes(nBufferLength);
					}
				}
			}
			finally
			{
				if (null != msUncompressed)
					msUncompressed.Dispose();
			}

			return buffer;
		}

        /// <summary>
        /// Takes the XML and converts it into a bytes array, which is passed by reference to the
        /// Compress method ( Compress(ref bytesMessage)).
        /// </summary>
        /// <param name="strXml">A String of XML representing an object</param>
        /// <returns>The compressed byte array</returns>
        public static byte[] Compress(ref string strXml)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(strXml);
            return Compress(ref bytes);
        }

        /// <summary>
        /// Compresses the bytes array passed by reference.
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static byte[] Compress(ref byte[] buffer)
        {
            int nBytesLength = buffer.Length;

            using (MemoryStream msCompressed = new MemoryStream())
            {
                using (MemoryStream msUnCompressed = new MemoryStream())
                {
                    // leaveOpen is true so the target stream stays usable after the gzip stream
                    // closes. The gzip stream must be closed first so its trailing bytes are
                    // written before the stream is read.
                    using (GZipStream gZipStream = new GZipStream(msUnCompressed, CompressionMode.Compress, true))
                    {
                        gZipStream.Write(buffer, 0, nBytesLength);
                        gZipStream.Close();
                    }
                    msUnCompressed.Position = 0;
                    msUnCompressed.WriteTo(msCompressed);
                    msCompressed.Position = 0;
                }
                byte[] bytesCompressed = new byte[msCompressed.Length];
                msCompressed.Read(bytesCompressed, 0, (int)msCompressed.Length);

                return bytesCompressed;
            }

        }

		/// <summary>
		/// Checks the config file to see if compression should be ran against
		/// the message or not 
		/// </summary>
		/// <returns>true if the message should be compressed, false otherwise</returns>
		public static bool ShouldCompress(ref string strXml)
		{
			// Compression needs a config section with Enabled set. Without a section it never
			// happens, whatever the default size. For example, with a limit of 2048, a string of
			// 2049 characters is compressed but one of 2048 is not. The check counts characters,
			// not encoded bytes.
			int nBytesLengthMaxForUncompressed = 2048;
			bool bCompressEnabled = false;

			CompressionConfigurationSection compressConfigSection =
				CompressionConfigurationSection.GetSection();
			if (null != compressConfigSection)
			{
				nBytesLengthMaxForUncompressed = compressConfigSection.CompressDataIfLargerThan;
				bCompressEnabled = compressConfigSection.Enabled;
			}

			// There is an upper limit of how small a message can be to get 
			// benefits from the compression
			if ((bCompressEnabled) && (strXml.Length > nBytesLengthMaxForUncompressed))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Checks the config file to see if compression should be ran against
		/// the message or not 
		/// </summary>
		/// <returns>true if the message should be compressed, false otherwise</returns>
		public static bool ShouldCompress(ref byte[] bytes)
		{
			// Same rule as the string overload, but here the limit is compared with the array
			// length in bytes.
			int nBytesLengthMaxForUncompressed = 2048;
			bool bCompressEnabled = false;

			CompressionConfigurationSection compressConfigSection =
				CompressionConfigurationSection.GetSection();
			if (null != compressConfigSection)
			{
				nBytesLengthMaxForUncompressed = compressConfigSection.CompressDataIfLargerThan;
				bCompressEnabled = compressConfigSection.Enabled;
			}

			// There is an upper limit of how small a message can be to get 
			// benefits from the compression
			if ((bCompressEnabled) && (bytes.GetLength(0) > nBytesLengthMaxForUncompressed))
			{
				return true;
			}
			return false;
            }

		private static void ReadAllBytesFromStream(GZipStream zipStream, MemoryStream streamUncompressed)
		{
			byte[] buffer = new byte[5220];
			while (true)
			{
				int read = zipStream.Read(buffer, 0, 5120);
				if (read == 0)
				{
					return;
				}
				streamUncompressed.Write(buffer, 0, read);
		    }
		}
	}
}
