using System;
using System.IO;

namespace Cyretix.As.Oib.SiplacePro.Proxy
{
	/// <summary>
	/// defines helper methods for bitfield checks and base64 stream conversion.
	/// </summary>
	public class Helper
	{
		/// <summary>
		/// Convert bitfields of bitwise and operator to boolean value
		/// </summary>
		/// <param name="type1"></param>
		/// <param name="type2"></param>
		/// <returns></returns>
		public static bool BitAndOperator(int type1, int type2)
		{
			// Testing for > 0 means a mask whose only common bit is the sign bit (0x80000000)
			// yields false.
			if ((type1 & type2) > 0) return (true);
			return (false);
		}
		/// <summary>
		/// Convert bitfields of bitwise and operator to boolean value
		/// </summary>
		/// <param name="type1"></param>
		/// <param name="type2"></param>
		/// <param name="type3"></param>
		/// <returns></returns>
		public static bool BitAndOperator(int type1, int type2, int type3)
		{

			if ((type1 & type2 & type3) > 0) return (true);

			return (false);
		}
		/// <summary>
		/// Convert bitfields of bitwise and operator to boolean value
		/// </summary>
		/// <param name="type1"></param>
		/// <param name="type2"></param>
		/// <param name="type3"></param>
		/// <param name="type4"></param>
		/// <returns></returns>
		public static bool BitAndOperator(int type1, int type2, int type3, int type4)
		{
			if ((type1 & type2 & type3 & type4) > 0) return (true);
			return (false);
		}

		internal static MemoryStream ConvertStringToStream(string strStream)
		{
			// Null and empty both yield null, not an empty stream.
			if (string.IsNullOrEmpty(strStream))
				return null;

			MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(strStream));
			// Reset this, otherwise ReadBinResult will not read any data
			memoryStream.Position = 0;
			return memoryStream;
		}

        internal static string ConvertStreamToString(Stream stream)
        {
            if (stream == null)
                return string.Empty;

            var memoryStream = stream as MemoryStream;
            byte[] inArray;

            // is the stream a memory stream? It could be a stream which generates the bytes a request:
            if (memoryStream == null)
            {
                // A stream that cannot seek is read from its current position, and Length itself
                // may throw on such a stream.
                if (stream.CanSeek)
                {
                    stream.Seek(0, SeekOrigin.Begin);
                }
                inArray = new byte[stream.Length];
                // A single Read may return fewer bytes than asked, so read until the array is
                // full or the stream ends.
                int offset = 0;
                int read;
                while (offset < inArray.Length && (read = stream.Read(inArray, offset, inArray.Length - offset)) > 0)
                    offset += read;
            }
            else
            { 
                inArray = memoryStream.ToArray();
            }

            return Convert.ToBase64String(inArray);
        }
	}	
}
