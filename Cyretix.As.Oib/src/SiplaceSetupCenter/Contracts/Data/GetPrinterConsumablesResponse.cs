/*
 * Holds printer consumable results in a string-keyed dictionary as a serializable response and
 * formats them for logs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetPrinterConsumablesResponse
    {
        [DataMember]
        public Dictionary<string, PrinterConsumableDataResult> PrinterConsumableDataResults { get; set; }

        /// <summary>
        /// Starts with an empty dictionary so code building a response can add entries without a
        /// null check; deserialization bypasses constructors, so received data without the element
        /// leaves it null.
        /// </summary>
        public GetPrinterConsumablesResponse()
        {
            this.PrinterConsumableDataResults = new Dictionary<string, PrinterConsumableDataResult>();
        }


        public override string ToString()
        {
            var message = new StringBuilder();
            try
            {
                message.AppendFormatSafe("PrinterConsumableDataResults: '{0}', ", PrinterConsumableDataResults.Log());
            }
            catch
            {
                // Don't check for expceptions here
            }
            return message.ToString();
        }
    }
}
