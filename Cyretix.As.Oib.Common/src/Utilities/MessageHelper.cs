using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    /// Helpers to manipulate message information.
    /// </summary>
    public static class MessageHelper
    {
        /// <summary>
        /// Create a buffered message copy from its byte representation.
        /// Same as 'CreateMessageFromBytes' but the message is 
        /// taken from the resulting buffer.
        /// </summary>
        /// <param name="bytes">Binary representation of the message.</param>
        /// <returns>A buffered copy of the message.</returns>
        public static MessageBuffer CreateMessageBufferFromBytes(byte[] bytes)
        {
            // Internally uses XmlDictionaryReader.CreateTextReader, which automatically uses UTF 8 and dynamically resizes the buffer!
            return CreateMessageFromBytes(bytes).CreateBufferedCopy(int.MaxValue);
        }

        /// <summary>
        /// Create a message from its byte representation.
        /// Same as 'System.ServiceModel.Channels.Message.CreateMessage(..)' but clearer because parameter only accepts byte[].
        /// </summary>
        /// <param name="bytes">Binary representation of message.</param>
        /// <returns>Message.</returns>
        public static Message CreateMessageFromBytes(byte[] bytes)
        {
            // Internally uses XmlDictionaryReader.CreateTextReader, which automatically uses UTF 8 and dynamically resizes the buffer!
            return Message.CreateMessage(XmlDictionaryReader.CreateTextReader(new MemoryStream(bytes), XmlDictionaryReaderQuotas.Max),
                                         int.MaxValue,
                                         MessageVersion.Soap12WSAddressing10);
        }

        /// <summary>
        /// Reads the whole MSMQ body, skips any bytes before the envelope start found by
        /// FindEnvelopeStart, and decodes the rest with the binary message encoder.
        /// </summary>
        public static Message CreateMessageFromMsmqMessage(System.Messaging.Message msmqMessage)
        {
            var length = msmqMessage.BodyStream.Length;
            var buffer = new byte[length];
            // One Read call is relied on. A short read is only logged, and decoding goes on with
            // the rest of the buffer still zero.
            var readBytes = msmqMessage.BodyStream.Read(buffer, 0, (int)msmqMessage.BodyStream.Length);
            if (readBytes != length)
            {
                Logger.DoLog($"CreateMessageFromMsmqMessage(): Wrong count of bytes read. Expected {length}, read {readBytes}!");
            }
            var index = FindEnvelopeStart(buffer);
            // The stream starts at the index FindEnvelopeStart returns and runs to the end of the
            // body.
            MemoryStream stream = new MemoryStream(buffer, index, buffer.Length - index);

            // All reader quotas are raised to int.MaxValue except MaxDepth, which is fixed at
            // 20002.
            var nameTableEncodingBinding = new BinaryMessageEncodingBindingElement();
            nameTableEncodingBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            nameTableEncodingBinding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            nameTableEncodingBinding.ReaderQuotas.MaxDepth = 20002;
            nameTableEncodingBinding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
            nameTableEncodingBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            return
                nameTableEncodingBinding.CreateMessageEncoderFactory().Encoder.ReadMessage(stream, int.MaxValue);
        }

        /// <summary>
        /// Create a message from its string representation.
        /// </summary>
        /// <param name="strMesssage">String representation of message.</param>
        /// <returns>Message.</returns>
        public static Message CreateMessageFromString(string strMesssage)
        {
            // The text is turned into UTF-8 bytes because CreateMessageFromBytes parses with a
            // UTF-8 text reader. A null string throws ArgumentNullException.
            return CreateMessageFromBytes(Encoding.UTF8.GetBytes(strMesssage));
        }

        /// <summary>
        /// Extracts the Siplace message from the batch message.
        /// </summary>
        /// <param name="message">The batch message</param>
        /// <param name="replacements">Old/new string pairs. Old strings will be replaced by new strings before deserialization</param>
        /// <param name="types">List of known types for DataContractDeserializer to be used</param>
        /// <returns>Siplace message of expected type or null if type of message can't be deserialized.</returns>
        // ReSharper disable once UnusedMember.Global
        // ReSharper disable once UnusedMethodReturnValue.Global
        public static T GetBatchedMessage<T>(Message message, Dictionary<string, string> replacements = null, List<Type> types = null) where T : class
        {
            // The body is loaded as a DOM. The body's first element is the batch, and its first
            // child is the message that gets returned.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(message.GetReaderAtBodyContents());

            XmlNodeList nodes = xmlDoc.ChildNodes;
            if (nodes.Count > 0)
            {
                var firstNode = nodes[0];
                if (firstNode != null)
                {
                    // Only the first child is deserialized and later children are ignored. With no
                    // body element or no child element, the result is null.
                    var childNode = firstNode.FirstChild;
                    if (childNode != null)
                    {
                        // Replacements work on the raw XML text, so they can change element names
                        // and namespaces before type lookup.
                        return ToSiplaceData<T>(ReplaceStrings(childNode.OuterXml, replacements), types);
                    }
                }
            }
            return default(T);
        }

        /// <summary>
        /// Get the byte array representation of a message buffer.
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        // ReSharper disable once MemberCanBePrivate.Global
        public static byte[] GetBytesFromBuffer(MessageBuffer buffer)
        {
            return GetBytesFromMessage(buffer.CreateMessage());
        }

        /// <summary>
        /// Get the byte array representation of a message buffer.
        /// Uses existing arrays for storage.
        /// </summary>
        /// <param name="buffer">Message buffer to analyse</param>
        /// <param name="charsBuffer">Existing char buffer of caller for temporary data</param>
        /// <param name="byteBuffer">Existing byte buffer of caller for temporary data</param>
        /// <returns>The binary representation or null if it doesn't fit into the char buffer</returns>
        public static byte[] GetBytesFromBuffer(MessageBuffer buffer, char[] charsBuffer, byte[] byteBuffer)
        {
            int numberOfBytesRead;
            int numberOfCharsRead;
            // Returns null when the serialized message is longer than either caller array.
            if (FillArraysFromStream(GetStreamFromBuffer(buffer), charsBuffer, byteBuffer, out numberOfBytesRead, out numberOfCharsRead))
            {
                // Return result, only count of bytes read is relevant
                var result = new byte[numberOfBytesRead];
                // The result is copied out so the caller can reuse byteBuffer for the next
                // message.
                Array.Copy(byteBuffer, 0, result, 0, numberOfBytesRead);
                return result;
            }
            return null;
        }

        /// <summary>
        /// Get the byte array representation of a message.
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static byte[] GetBytesFromMessage(Message message)
        {
            // ToArray copies the whole content, whatever the stream position is.
            return GetStreamFromMessage(message).ToArray();
        }

        /// <summary>
        /// Extracts the content of the given header.
        /// </summary>
        /// <param name="message">The message containing the header</param>
        /// <param name="strHeader">Name of the header to parse</param>
        /// <returns>Value of header</returns>
        public static string GetHeaderContent(Message message, string strHeader)
        {
            MessageHeaders headers = message.Headers;

            // Headers are matched by local name only, so the namespace is ignored. The first match
            // wins. A missing header gives the same empty string as a header with empty content.
            for (int i = 0; i < message.Headers.Count; i++)
            {
                if (message.Headers[i].Name == strHeader)
                {
                    return headers.GetReaderAtHeader(i).ReadInnerXml();
                }
            }
            return string.Empty;
        }

        // ReSharper disable once UnusedMember.Global
        public static bool GetHeaderContentBool(Message message, string strHeader)
        {
            MessageHeaders headers = message.Headers;

            for (int i = 0; i < message.Headers.Count; i++)
            {
                // ReSharper disable once InvertIf
                if (message.Headers[i].Name == strHeader)
                {
                    bool result;
                    // bool.TryParse ignores case but accepts only "true" or "false", not "1" or
                    // "0". If one matching header does not parse, the loop goes on to later
                    // headers with the same name.
                    if (bool.TryParse(headers.GetReaderAtHeader(i).ReadInnerXml(), out result))
                    {
                        return result;
                    }
                }
            }
            return false;
        }

        // ReSharper disable once UnusedMember.Global
        // ReSharper disable once UnusedMethodReturnValue.Global
        public static string GetHeadersFromMessage(Message message)
        {
            var headers = message.Headers;
            var count = headers.Count;

            var buffer = new StringBuilder($"{count} headers:\n");

            for (var i = 0; i < count; i++)
            {
                var header = headers[i];
                var content = headers.GetReaderAtHeader(i).ReadInnerXml();
                buffer.AppendFormatSafeLine("'{0}'['{1}']: '{2}'", header.Name, header.Namespace, content);
            }
            return buffer.ToString();
        }

        /// <summary>
        /// Get the memory stream representation of a message buffer.
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        // ReSharper disable once MemberCanBePrivate.Global
        public static MemoryStream GetStreamFromBuffer(MessageBuffer buffer)
        {
            var stream = new MemoryStream();
            // A new message is created from the buffer each time. A Message can be written only
            // once, but the buffer can hand out copies again and again.
            var message = buffer.CreateMessage();
            var writer = XmlDictionaryWriter.CreateTextWriter(stream);

            message.WriteMessage(writer);
            writer.Flush();

            // FillArraysFromStream reads from the current position. Without this rewind it would
            // read zero bytes and report an empty message.
            stream.Seek(0, SeekOrigin.Begin); //To make subsequent deserializations work
            return stream;
        }

        /// <summary>
        /// Get the memory stream representation of a message.
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        // ReSharper disable once MemberCanBePrivate.Global
        public static MemoryStream GetStreamFromMessage(Message message)
        {
            var stream = new MemoryStream();
            var xmlWriter = XmlDictionaryWriter.CreateTextWriter(stream);

            message.WriteMessage(xmlWriter);
            xmlWriter.Flush();

            stream.Seek(0, SeekOrigin.Begin); //To make subsequent deserializations work
            return stream;
        }

        /// <summary>
        /// Get the string representation of a message buffer.
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static string GetStringFromBuffer(MessageBuffer buffer)
        {
            return Encoding.UTF8.GetString(GetBytesFromBuffer(buffer));
        }

        /// <summary>
        /// Get the string representation of a message buffer.
        /// Uses existing arrays for storage.
        /// </summary>
        /// <param name="buffer">Message buffer to analyse</param>
        /// <param name="charsBuffer">Existing char buffer of caller for temporary data</param>
        /// <param name="byteBuffer">Existing byte buffer of caller for temporary data</param>
        /// <param name="messageBytes">Contains the message bytes on output</param>
        /// <returns>The string representation of the message</returns>
        public static string GetStringFromBuffer(MessageBuffer buffer, char[] charsBuffer, byte[] byteBuffer, ref byte[] messageBytes)
        {
            try
            {
                int numberOfBytesRead;
                // GetStringFromStream returns null and zero bytes when the message does not fit
                // the arrays, and that leads to the fallback below.
                var result = GetStringFromStream(GetStreamFromBuffer(buffer), charsBuffer, byteBuffer, out numberOfBytesRead);

                if (numberOfBytesRead > 0)
                {
                    // Only a null messageBytes is filled here. An array the caller passed in is
                    // left unchanged.
                    if (messageBytes == null)
                    {
                        messageBytes = new byte[numberOfBytesRead];
                        Array.Copy(byteBuffer, 0, messageBytes, 0, numberOfBytesRead);
                    }
                    // A message that serializes to zero bytes also takes the fallback path.
                    return result;
                }
            }
            catch
            {
                // If stream size is too big or other container problem. Use fall back to:
            }
            // If there are unexpected problems with buffer overflow, then an additional allocation is needed
            messageBytes = GetBytesFromBuffer(buffer);
            // On the fallback path messageBytes is always replaced by a newly allocated copy,
            // whatever was passed in.
            return Encoding.UTF8.GetString(messageBytes);
        }

        /// <summary>
        /// Get the string representation of an array of bytes.
        /// </summary>
        /// <param name="bytes">Array of byte</param>
        /// <returns></returns>
        // ReSharper disable once UnusedMember.Global
        public static string GetStringFromBytes(byte[] bytes)
        {
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Get the string representation of a message.
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        // ReSharper disable once UnusedMember.Global
        public static string GetStringFromMessage(Message message)
        {
            MessageBuffer messageBuffer = message.CreateBufferedCopy(int.MaxValue);
            return Encoding.UTF8.GetString(GetBytesFromBuffer(messageBuffer));
        }

        /// <summary>
        /// Get the string representation of a memory stream.
        /// Uses existing arrays for storage.
        /// </summary>
        /// <param name="stream">Memory stream to analyse</param>
        /// <param name="charsBuffer">Existing char buffer of caller for temporary data</param>
        /// <param name="byteBuffer">Existing byte buffer of caller for temporary data</param>
        /// <param name="bytesRead">Count of bytes written to buffer on output</param>
        /// <returns>The string representation of the stream or null if it doesn't fit into the char buffer</returns>
        public static string GetStringFromStream(Stream stream, char[] charsBuffer, byte[] byteBuffer, out int bytesRead)
        {
            int numberOfCharsRead;
            if (FillArraysFromStream(stream, charsBuffer, byteBuffer, out bytesRead, out numberOfCharsRead))
            {
                // convert to string, only use number of characters the UTF8 Encoder set in charsBuffer.
                return new string(charsBuffer, 0, numberOfCharsRead);
            }
            return null;
        }

        /// <summary>
        /// Extracts the content of the header SubscriptionTopic
        /// </summary>
        /// <param name="message">The message containing the header</param>
        /// <returns>The parsed name of subscription topic</returns>
        public static string GetSubscriptionTopic(Message message)
        {
            return GetHeaderContent(message, "SubscriptionTopic");
        }

        /// <summary>
        /// Removes header from message.
        /// </summary>
        /// <param name="message">Target message</param>
        /// <param name="strHeader">Name of header to be removed</param>
        /// <returns>void</returns>
        public static void RemoveHeader(Message message, string strHeader)
        {
            // Only the first header with a matching local name is removed. The loop must stop
            // there because RemoveAt shifts the later indices down.
            for (int i = 0; i < message.Headers.Count; i++)
            {
                if (message.Headers[i].Name == strHeader)
                {
                    message.Headers.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Converts data stream to char/string and byte arrays.
        /// </summary>
        /// <param name="stream">Input stream</param>
        /// <param name="charsBuffer">Target character buffer</param>
        /// <param name="byteBuffer">Target byte buffer</param>
        /// <param name="numberOfBytesRead">Count of read bytes on output</param>
        /// <param name="numberOfCharsRead">Count of read characters on output</param>
        /// <returns>True on success, false if it doesn't fit into the char buffer</returns>
        private static bool FillArraysFromStream(Stream stream, char[] charsBuffer, byte[] byteBuffer, out int numberOfBytesRead, out int numberOfCharsRead)
        {
            numberOfBytesRead = numberOfCharsRead = 0;
            var streamLength = stream.Length;
            // Streams longer than int.MaxValue bytes are rejected instead of being truncated by
            // the cast.
            if (streamLength <= int.MaxValue)
            {
                var streamTransferSize = (int)streamLength;

                // The byte count also bounds the char count, because UTF-8 never decodes to more
                // UTF-16 chars than it has bytes. For example, "ä" is 2 bytes and 1 char, and a
                // 4-byte sequence gives 2 chars.
                if (byteBuffer.Length >= streamTransferSize && charsBuffer.Length >= streamTransferSize)
                {
                    // read stream
                    numberOfBytesRead = stream.Read(byteBuffer, 0, streamTransferSize);
                    if (numberOfBytesRead != streamTransferSize)
                    {
                        Logger.DoLog($"GetStringFromStream(): Wrong count of bytes read. Expected {streamTransferSize}, read {numberOfBytesRead}!");
                    }

                    // convert to string
                    numberOfCharsRead = Encoding.UTF8.GetChars(byteBuffer, 0, numberOfBytesRead, charsBuffer, 0);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the index of the first 0x56 byte that is directly followed by 0x02. The first
        /// byte is compared with itself, so it can never match at index 0. If nothing matches, the
        /// loop ends at Length and the result is the last index. An empty array throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static int FindEnvelopeStart(byte[] stream)
        {
            var index = 0;
            byte lastchar = stream[index];
            for (index = 0; index < stream.Length; index++)
            {
                var ch = stream[index];
                if (ch == 0x02 && lastchar == 0x56) break;
                lastchar = ch;
            }
            return index - 1;
        }

        /// <summary>
        /// Replaces a list of old/new string pairs in a message
        /// </summary>
        /// <param name="message">Message to apply replacements to</param>
        /// <param name="replacements">List of old/new string pairs</param>
        /// <returns>Message with replaced strings</returns>
        // ReSharper disable once InvalidXmlDocComment
        private static string ReplaceStrings(string message, Dictionary<string, string> replacements)
        {
            var result = message;

            if (replacements != null)
            {
                // Pairs are applied one after another, and each sees the output of the earlier
                // ones. Dictionary enumeration order is not specified, so overlapping pairs can
                // chain differently.
                foreach (var pair in replacements)
                {
                    // The check is ordinal, matching the ordinal comparison string.Replace uses.
                    if (result.IndexOf(pair.Key, StringComparison.Ordinal) != -1)
                    {
                        result = result.Replace(pair.Key, pair.Value);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Converts the XML document into Siplace framework data objects using the data contract serializer.
        /// </summary>
        /// <param name="strXml">XML string corresponding to the tag string</param>
        /// <param name="types">List of known types for DataContractDeserializer to be used</param>
        /// <returns>The Siplace framework data object</returns>
        private static T ToSiplaceData<T>(string strXml, IEnumerable<Type> types) where T : class
        {
            // The text is encoded as UTF-16 and the reader is told Encoding.Unicode, so bytes and
            // declared encoding match.
            using (XmlDictionaryReader xr = XmlDictionaryReader.CreateTextReader(
                new MemoryStream(Encoding.Unicode.GetBytes(strXml)),
                Encoding.Unicode,
                XmlDictionaryReaderQuotas.Max,
                null))
            {
                xr.MoveToStartElement();
                // Name is the qualified name, so a prefixed root such as "a:Foo" never equals
                // Type.Name "Foo".
                var nodeName = xr.Name;
                Type resolvedType = null;
                // The list is only searched by root element name. It is not passed to the
                // serializer as known types.
                if (types != null)
                {
                    foreach (Type type in types)
                    {
                        if (type.Name == nodeName)
                        {
                            resolvedType = type;
                            break;
                        }
                    }
                }

                var serializer = resolvedType != null ? new DataContractSerializer(resolvedType) : new DataContractSerializer(typeof(T));
                // With "as", a resolved type that is not assignable to T gives null instead of an
                // exception.
                return serializer.ReadObject(xr) as T;
            }
        }
    }
}
