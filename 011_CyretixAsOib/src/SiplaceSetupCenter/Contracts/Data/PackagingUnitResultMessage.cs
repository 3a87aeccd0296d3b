/*
 * Wraps one text message as a data contract, built either with the text or without it, and renders
 * it for logs through the shared AppendFormatSafe helper.
 */
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Name = "PackagingUnitResultMessage", Namespace = "http://setupcenter.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PackagingUnitResultMessage
    {
        public PackagingUnitResultMessage(string message)
        {
            Message = message;
        }

        /// <summary>
        /// Written out because declaring the message constructor stops C# from generating a
        /// parameterless one.
        /// </summary>
        public PackagingUnitResultMessage()
        {
        }

        /// <summary>
        /// Message
        /// </summary>
        [DataMember(Name = "Message", IsRequired = true)]
        public string Message { get; set; }

        /// <summary>
        /// A formatting exception is swallowed, so the result is what was appended before it, at
        /// worst empty.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("Message: '{0}', ", Message);
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }
    }
}
