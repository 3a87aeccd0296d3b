using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class PackagingUnitResultMessage
    {
        /// <summary>
        /// Text of one message attached to a packaging unit result.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// The message text, as the commands join the messages of a result into their errors.
        /// </summary>
        public override string ToString()
        {
            return Message;
        }
    }
}
