using System.IO;

namespace Cyretix.As.Oib.SiplacePro.Proxy
{
	/// <summary>
	/// Helper class
	/// </summary>
	public class Helper
	{
		/// <summary>
		/// Convert unsigned integers to appropriate bit presentation
		/// </summary>
		/// <param name="type1">The first integer number in bit presentation e.g. 0x...</param>
		/// <param name="type2">The second integer number in bit presentation e.g. 0x...</param>
		public static bool BitAndOperator(int type1, int type2)
		{
			// A result with only the sign bit set is negative and so counts as false; 0x80000000 &
			// 0x80000000 gives false.
			if ((type1 & type2) > 0)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Convert unsigned integers to appropriate bit presentation
		/// </summary>
		/// <param name="type1">The first integer number in bit presentation e.g. 0x...</param>
		/// <param name="type2">The second integer number in bit presentation e.g. 0x...</param>
		/// <param name="type3">The third integer number in bit presentation e.g. 0x...</param>
		public static bool BitAndOperator(int type1, int type2, int type3)
		{
			// True only when some bit other than the sign bit is set in all three values.
			if ((type1 & type2 & type3) > 0)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Convert unsigned integers to appropriate bit presentation
		/// </summary>
		/// <param name="type1">The first integer number in bit presentation e.g. 0x...</param>
		/// <param name="type2">The second integer number in bit presentation e.g. 0x...</param>
		/// <param name="type3">The third integer number in bit presentation e.g. 0x...</param>
		/// <param name="type4">The fourth integer number in bit presentation e.g. 0x...</param>
		public static bool BitAndOperator(int type1, int type2, int type3, int type4)
		{
			// True only when some bit other than the sign bit is set in all four values.
			if ((type1 & type2 & type3 & type4) > 0)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Converts a given base64 encoded <see cref="string"/> to a <see cref="MemoryStream"/>.
		/// </summary>
		/// <param name="strStream">
		/// The String to be converted. The string can consist only from the characters from set 
		/// [0...9 a...z A..Z +/=]
		/// </param>
		/// <returns>
		/// A new <see cref="MemoryStream"/> object or <c>null</c> if the input string is <c>null</c> or empty.
		/// </returns>
		internal static MemoryStream ConvertStringToStream(string strStream)
		{
			if (strStream == null || (strStream != null && strStream.Length == 0))
			{
				return null;
			}

			// FromBase64String throws FormatException on text outside the base64 alphabet or with
			// bad padding.
			return new MemoryStream(System.Convert.FromBase64String(strStream)) { Position = 0 };
		}
		
		/// <summary>
		/// Converts a given <see cref="Stream"/> to <see cref="string"/>.
		/// </summary>
		/// <param name="stream">The <see cref="Stream"/> to be converted.</param>
		/// <returns>
		/// A base64 encoded string of the content of the passed <see cref="Stream"/> 
		/// object or an empty string, if the input stream is <c>null</c>.
		/// </returns>
		internal static string ConvertStreamToString(Stream stream)
		{
			// An empty string here cannot be told apart from an empty stream.
			if (stream == null) return string.Empty;

			var memoryStream = stream as MemoryStream;
			byte[] bytes;
			if (memoryStream == null)
			{
				if (stream.CanSeek)
				{
					// Move back to the beginning of the file
					stream.Seek(0, SeekOrigin.Begin);
				}
				// Needs a stream that reports Length; a non-seekable stream that cannot do so
				// throws.
				bytes = new byte[stream.Length];
				// A single Read may return fewer bytes than asked, so read until the array is
				// full or the stream ends.
				int offset = 0;
				int read;
				while (offset < bytes.Length && (read = stream.Read(bytes, offset, bytes.Length - offset)) > 0)
					offset += read;
			}
			else
			{
				// In case this is a MemoryStream ensure that we don't just return the allocated bytes, 
				//but only those needed.
				bytes = memoryStream.ToArray();
			}
			// ToArray copies only the written bytes, not the unused capacity of the buffer.
			return System.Convert.ToBase64String(bytes, System.Base64FormattingOptions.None);
		}

		/// <summary>
		/// Constant values of the proxy
		/// </summary>
		public static class Constant
		{
			/// <summary>
			/// OID of an object or record that has none assigned yet
			/// </summary>
			public const int NON_INITIALIZED_OID = -1;
		}
	}
}
