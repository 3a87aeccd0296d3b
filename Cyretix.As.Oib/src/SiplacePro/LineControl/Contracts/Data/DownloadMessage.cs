/*
 * Describes one download message: level, subsystem, numeric id, text, timestamp and a list of
 * sub-messages of the same type, so messages can nest into a tree. The constructor sets every
 * serialized member except SubMessageId, which stays 0 until assigned. ToString flattens the
 * fields and the sub-message list into one log line. Two read-only views expose the same list as a
 * non-generic IList or as an array.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class DownloadMessage
    {
        public DownloadMessage(MessageLevel level, Subsystem subsystem, int id, string strText, List<DownloadMessage> subMessages, DateTime dateTime)
        {
            Level = level;
            Subsystem = subsystem;
            Id = id;
            Text = strText;
            SubMessages = subMessages;
            DateTime = dateTime;
        }

        [DataMember]
        public MessageLevel Level { get; set; }

        [DataMember]
        public Subsystem Subsystem { get; set; }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public List<DownloadMessage> SubMessages { get; set; }

        [DataMember]
        public DateTime DateTime { get; set; }

        /// <summary>
        /// Order = 1 serializes this member after all members that have no explicit Order.
        /// </summary>
        [DataMember(Order = 1)]
        public int SubMessageId { get; set; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("Level: '{0}',", Level);
                builder.AppendFormatSafe(", Subsystem: '{0}',", Subsystem);
                builder.AppendFormatSafe(", Id: '{0}',", Id);
                builder.AppendFormatSafe(", SubMessageId: '{0}',", SubMessageId);
                builder.AppendFormatSafe(", Text: '{0}',", Text);
                builder.AppendFormatSafe(", DateTime: '{0}',", DateTime);
                builder.AppendFormatSafe(", SubMessages: '{0}'", SubMessages.Log());

            }
            catch
            {
            }

            return builder.ToString();
        }

        /// <summary>
        /// Returns the same list instance, so changes made through it show up in SubMessages.
        /// </summary>
        public IList SubMessagesList
        {
            get => SubMessages;
        }

        /// <summary>
        /// Builds a new array on every call, and throws NullReferenceException when SubMessages is
        /// null.
        /// </summary>
        public DownloadMessage[] SubMessagesArray
        {
            get => SubMessages.ToArray();
        }

    }
}
