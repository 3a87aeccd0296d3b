/*
 * Converts WCF messages to and from bytes, strings, buffers and typed data-contract objects, and
 * reads or removes SOAP headers by name. GetBatchedMessage loads the message body into an
 * XmlDocument and takes the first child of the root. It applies text replacements to that child's
 * XML, then deserializes it, choosing the target type by matching the element name against the
 * supplied types. Text round trips write XML through a text writer and decode it as UTF-8.
 * CreateMessageFromMsmqMessage instead decodes a binary-encoded envelope that starts some bytes
 * into an MSMQ body. All members are static and share no state.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml;

namespace Cyretix.As.Oib.Common.Utilities
{
   public static class MessageHelper
   {
      /// <summary>
      /// Returns null when the body has no root node or the root has no child. Only the root's
      /// first child is deserialized and any siblings are ignored. Reading the body consumes the
      /// message, so a given message can pass through here only once.
      /// </summary>
      public static T GetBatchedMessage<T>(Message message,
            Dictionary<string, string> replacements = null, List<System.Type> types = null) where T : class
      {
         XmlDocument doc = new XmlDocument();
         doc.Load(message.GetReaderAtBodyContents());

         XmlNodeList childNodes = doc.ChildNodes;
         if (childNodes.Count > 0)
         {
            XmlNode node = childNodes[0];
            if (node != null)
            {
               XmlNode n = node.FirstChild;

               if (n != null)
               {
                  return ToSiplaceData<T>(ReplaceStrings(n.OuterXml, replacements), types);
               }
            }
         }

         return null;
      }

      /// <summary>
      /// Each pair is applied to the raw XML text in the order the dictionary enumerates them, so
      /// text produced by one replacement can be matched by a later key. A null dictionary returns
      /// the input unchanged. The IndexOf check only skips Replace when the key is absent.
      /// </summary>
      private static string ReplaceStrings(string message, Dictionary<string, string> replacements)
      {
         string strMsg = message;
         if (replacements != null)
         {
            foreach (var pair in replacements)
            {
               if (strMsg.IndexOf(pair.Key, System.StringComparison.Ordinal) != -1)
               {
                  strMsg = strMsg.Replace(pair.Key, pair.Value);
               }
            }
         }

         return strMsg;
      }

      /// <summary>
      /// The XML is encoded as UTF-16 and read back with the same encoding so the bytes and the
      /// reader agree. The first type whose Type.Name equals the root element's qualified name
      /// wins. A prefixed element such as p:Foo never matches Foo and falls back to T. Because of
      /// the "as" cast, an object that is not a T comes back as null.
      /// </summary>
      private static T ToSiplaceData<T>(string strXml, IEnumerable<System.Type> types) where T : class
      {
         using (XmlDictionaryReader reader = XmlDictionaryReader.CreateTextReader(new MemoryStream(Encoding.Unicode.GetBytes(strXml)),
            Encoding.Unicode, XmlDictionaryReaderQuotas.Max, null))
         {
            // Skips the XML declaration and whitespace so that Name holds the root element's name.
            reader.MoveToStartElement();
            string name = reader.Name;

            System.Type type = null;
            if (types != null)
            {
               foreach (var typeToSearch in types)
               {
                  if (typeToSearch.Name == name)
                  {
                     type = typeToSearch;
                     break;
                  }
               }
            }

            DataContractSerializer serializer;
            if (type != null)
            {
               serializer = new DataContractSerializer(type);
            }
            else
            {
               serializer = new DataContractSerializer(typeof(T));
            }

            return serializer.ReadObject(reader) as T;
         }
      }

      /// <summary>
      /// Only the first header with a matching local name is removed, and the method returns
      /// straight after RemoveAt, so the index shift never matters. Header namespaces are not
      /// compared, and nothing happens when no header matches.
      /// </summary>
      public static void RemoveHeader(Message message, string strHeader)
      {
         for (int i = 0; i < message.Headers.Count; i++)
         {
            if (message.Headers[i].Name == strHeader)
            {
               message.Headers.RemoveAt(i);
               return;
            }
         }
      }

      /// <summary>
      /// Returns the inner XML of the first header with a matching name. The result is an empty
      /// string both when no header matches and when the matching header is empty.
      /// </summary>
      public static string GetHeaderContent(Message message, string strHeader)
      {
         var headers = message.Headers;
         for (int i = 0; i < message.Headers.Count; i++)
         {
            if (message.Headers[i].Name == strHeader)
            {
               return headers.GetReaderAtHeader(i).ReadInnerXml();
            }
         }

         return string.Empty;
      }

      /// <summary>
      /// bool.TryParse accepts "true" or "false" regardless of case and surrounding whitespace. A
      /// matching header with other text is skipped and the search continues, and the result is
      /// false when no header parses.
      /// </summary>
      public static bool GetHeaderContentBool(Message message, string strHeader)
      {
         var headers = message.Headers;
         for (int i = 0; i < message.Headers.Count; i++)
         {
            bool search;

            if (message.Headers[i].Name == strHeader
                && bool.TryParse(headers.GetReaderAtHeader(i).ReadInnerXml(), out search))
            {
               return search;
            }
         }

         return false;
      }

      public static string GetSubscriptionTopic(Message message)
      {
         return GetHeaderContent(message, "SubscriptionTopic");
      }

      public static MessageBuffer CreateMessageBufferFromBytes(byte[] bytes)
      {
         // Buffering with an int.MaxValue limit lets a message of any size be copied; the
         // temporary message is consumed by the copy.
         return CreateMessageFromBytes(bytes).CreateBufferedCopy(int.MaxValue);
      }

      public static Message CreateMessageFromBytes(byte[] bytes)
      {
         // The bytes must hold a text-encoded SOAP 1.2 envelope with WS-Addressing 1.0; header
         // size is limited only by int.MaxValue.
         return Message.CreateMessage(XmlDictionaryReader.CreateTextReader(new MemoryStream(bytes), XmlDictionaryReaderQuotas.Max), int.MaxValue, MessageVersion.Soap12WSAddressing10);
      }

      /// <summary>
      /// Everything before the envelope start is skipped, and the rest is decoded with the WCF
      /// binary encoder. All reader quotas are raised to int.MaxValue so that large or deep
      /// messages are not rejected by the default limits.
      /// </summary>
      public static Message CreateMessageFromMsmqMessage(System.Messaging.Message msmqMessage)
      {
         var bytes = new byte[msmqMessage.BodyStream.Length];
         msmqMessage.BodyStream.Read(bytes, 0, (int)(msmqMessage.BodyStream.Length));

         int startEnvolope = FindEnvolopeStart(bytes);

         var inputStream = new MemoryStream(bytes, startEnvolope, bytes.Length - startEnvolope);

         var messageEncodingBindingElement = new BinaryMessageEncodingBindingElement();
         messageEncodingBindingElement.ReaderQuotas = new XmlDictionaryReaderQuotas()
                        {
                           MaxArrayLength = int.MaxValue,
                           MaxBytesPerRead = int.MaxValue,
                           MaxDepth = int.MaxValue,
                           MaxNameTableCharCount = int.MaxValue,
                           MaxStringContentLength = int.MaxValue
                        };

         var messageEncoderFactory = messageEncodingBindingElement.CreateMessageEncoderFactory();

         return messageEncoderFactory.Encoder.ReadMessage(inputStream, int.MaxValue);
      }

      /// <summary>
      /// Scans for a byte 2 directly preceded by a byte 86 and returns the index of the 86. For
      /// example, [5, 86, 2] stops at counter 2 and returns 1. Because prev starts as stream[0],
      /// index 0 can never match. With no match, counter ends at Length and Length - 1 is returned.
      /// An empty array throws at the first read.
      /// </summary>
      private static int FindEnvolopeStart(byte[] stream)
      {
         int counter = 0;

         byte prev = stream[counter];

         for (counter = 0; counter < stream.Length; counter++)
         {
            byte current = stream[counter];
            if (current == 2 && prev == 86)
            {
               break;
            }

            prev = current;
         }

         return counter - 1;
      }

      /// <summary>
      /// The text writer produces UTF-8 by default, which is why the string helpers decode UTF-8.
      /// Writing consumes the message.
      /// </summary>
      public static byte[] GetBytesFromMessage(Message message)
      {
         var memoryStream = new MemoryStream();

         using (XmlDictionaryWriter writer = XmlDictionaryWriter.CreateTextWriter(memoryStream))
         {
            message.WriteMessage(writer);

            writer.Flush();

            memoryStream.Seek(0, SeekOrigin.Begin);

            return memoryStream.ToArray();
         }
      }

      public static byte[] GetBytesFromBuffer(MessageBuffer buffer)
      {
         // A fresh message is created from the buffer, so the buffer itself stays reusable.
         return GetBytesFromMessage(buffer.CreateMessage());
      }

      public static string GetStringFromMessage(Message message)
      {
         return Encoding.UTF8.GetString(GetBytesFromMessage(message));
      }

      public static string GetStringFromBuffer(MessageBuffer buffer)
      {
         return Encoding.UTF8.GetString(GetBytesFromBuffer(buffer));
      }

      public static string GetStringFromBytes(byte[] bytes)
      {
         return Encoding.UTF8.GetString(bytes);
      }

      public static Message CreateMessageFromString(string strMesssage)
      {
         return CreateMessageFromBytes(Encoding.UTF8.GetBytes(strMesssage));
      }
   }
}
