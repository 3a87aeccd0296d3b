using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    /// <summary>
    /// The line status download result message.
    /// </summary>
    [DataContract(Namespace = "http://www.oib.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class DownloadMessage
    {
        /// <summary>
        /// The level.
        /// </summary>
        [DataMember]
        public MessageLevel Level { get; set; }

        /// <summary>
        /// The subsystem.
        /// </summary>
        [DataMember]
        public Subsystem Subsystem { get; set; }

        /// <summary>
        /// The id.
        /// </summary>
        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// The text.
        /// </summary>
        [DataMember]
        public string Text { get; set; }

        /// <summary>
        /// The sub messages.
        /// </summary>
        [DataMember]
        public List<DownloadMessage> SubMessages { get; set; }

        /// <summary>
        /// The date time.
        /// </summary>
        [DataMember]
        public DateTime DateTime { get; set; }

        /// <summary>
        /// The SMID.
        /// </summary>
        [DataMember(Order = 1)]
        public int SubMessageId { get; set; }

        /// <summary>
        /// The sub messages..
        /// </summary>
        public IList SubMessagesList
        {
            // Returns the same list object, not a copy; null when SubMessages is null.
            get { return this.SubMessages; }
        }

        /// <summary>
        /// The sub messages array.
        /// </summary>
        public DownloadMessage[] SubMessagesArray
        {
            // Throws ArgumentNullException when SubMessages is null; otherwise it is a copy, so
            // edits to the array do not change the list.
            get { return this.SubMessages.ToArray(); }
        }

        /// <summary>
        /// The download message constructor.
        /// </summary>
        /// <param name="level">The message level </param>
        /// <param name="subsystem">The subsystem </param>
        /// <param name="id">The message Id</param>
        /// <param name="strText">The message text </param>
        /// <param name="subMessages">The sub messages </param>
        /// <param name="dateTime">The message time </param>
        public DownloadMessage(MessageLevel level, Subsystem subsystem, int id, string strText, List<DownloadMessage> subMessages, DateTime dateTime)
        {
            this.Level = level;
            this.Subsystem = subsystem;
            this.Id = id;
            this.Text = strText;
            this.SubMessages = subMessages;
            this.DateTime = dateTime;
        }
    }
}
