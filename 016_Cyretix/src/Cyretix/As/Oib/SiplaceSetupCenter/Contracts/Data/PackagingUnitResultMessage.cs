using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class PackagingUnitResultMessage
    {
        /// <summary>
        /// Text of one message attached to a packaging unit result.
        /// </summary>
        public string Message { get; set; }
    }
}
