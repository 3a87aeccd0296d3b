using System;
using System.IO;
using System.Xml.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy
{
    #region class Helper

    /// <summary>
    /// Helper class which proveds usful functions in different contexts.
    /// </summary>
    public class Helper
    {
        #region Methods

        /// <summary>
        /// Checks a bit field for the bits type1 and type2
        ///
        /// Example:  BitAndOperator(Session.CadImportOptions.CpufRelevant, Session.CadImportOptions.Fixed)
        /// 
        /// If CpufRelevant or Fixed is present in the bitfield, true is returned (or operator).
        /// </summary>
        public static bool BitAndOperator(int type1, int type2)
        {
            // bit AND
            if ((type1 & type2) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks a bit field for the bits type1 and type2 and type3
        ///
        /// Example:  BitAndOperator(Session.CadImportOptions.CpufRelevant, Session.CadImportOptions.Fixed, Session.CadImportOptions.XPosition)
        /// 
        /// If CpufRelevant or Fixed or XPosition is present in the bitfield, true is returned (or operator).
        /// </summary>
        public static bool BitAndOperator(int type1, int type2, int type3)
        {
            // bit AND
            if ((type1 & type2 & type3) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks a bit field for the bits type1 and type2 and type3 and type4.
        ///
        /// Example:  BitAndOperator(Session.CadImportOptions.CpufRelevant, Session.CadImportOptions.Fixed, Session.CadImportOptions.XPosition, Session.CadImportOptions.YPosition)
        /// 
        /// If CpufRelevant or Fixed or XPosition or YPosition is present in the bitfield, true is returned (or operator).
        /// </summary>
        public static bool BitAndOperator(int type1, int type2, int type3, int type4)
        {
            // bit AND
            if ((type1 & type2 & type3 & type4) > 0)
            {
                return true;
            }
            return false;
        }


        // -----------------------------------------------------------------------------
        // Method		: ConvertStringToStream()
        // -----------------------------------------------------------------------------
        internal static MemoryStream ConvertStringToStream(string strStream)
        {
            // Text that is not valid base64 throws FormatException during decoding.
            if (String.IsNullOrEmpty(strStream))
            {
                // Null and empty both give null, while ConvertStreamToString turns null into an
                // empty string. An empty string therefore round-trips back to an empty string.
                return null;
            }
            else
            {

                // decode the base64 text into a byte stream
                byte[] bytes = Convert.FromBase64String(strStream);
                MemoryStream convertedStream = new MemoryStream(bytes);

                // ready with string to stream converision
                convertedStream.Position = 0;
                return convertedStream;
            }
        }

        // -----------------------------------------------------------------------------
        // Method		: ConvertStreamToString()
        // -----------------------------------------------------------------------------
        internal static string ConvertStreamToString(Stream stream)
        {
            // validate parameter
            if (stream == null)
            {
                // Gives the same result as a stream with no bytes.
                return String.Empty;
            }
            else
            {
                // cast stream to memory stream for further processing
                MemoryStream convertedStream = stream as MemoryStream;

                // verify memory stream cast result
                byte[] bytes;
                // Any other stream is read from its start, and it must support Length for the
                // buffer to be sized.
                if (convertedStream == null)
                {
                    // reset stream if possible
                    if (stream.CanSeek)
                        stream.Seek(0, SeekOrigin.Begin);

                    // create a new byte array combine from the data of the original stream
                    bytes = new byte[stream.Length];
                    // A single Read may return fewer bytes than asked, so read until the array
                    // is full or the stream ends.
                    int offset = 0;
                    int read;
                    while (offset < bytes.Length && (read = stream.Read(bytes, offset, bytes.Length - offset)) > 0)
                        offset += read;
                }
                else
                {
                    // ToArray copies the whole content regardless of Position, so a MemoryStream
                    // is always encoded in full and its position is left unchanged.
                    bytes = convertedStream.ToArray();
                }

                // convert byte stream to base64 text
                return Convert.ToBase64String(bytes, Base64FormattingOptions.None);
            }
        }
        #endregion Methods
    }
    #endregion class Helper
}
