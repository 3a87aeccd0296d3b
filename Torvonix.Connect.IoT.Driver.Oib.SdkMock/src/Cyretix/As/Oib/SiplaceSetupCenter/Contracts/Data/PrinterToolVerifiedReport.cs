using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Report for messages received
    /// </summary>
	public class PrinterToolVerifiedReport
    {
        /// <summary>
        /// Wraps the verified tool. It is null until set.
        /// </summary>
        public PrinterTool PrinterTool { get; set; }
    }
}
