/*
 * Carries a request to load data by the name held in MLJName, with a flag asking that referenced
 * objects be included too; ToString wraps both values in single quotes for logging.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
    [DataContract(Namespace = Constants.NamespaceUriData)]
    public class LoadSpotxRequest
    {
        [DataMember]
        public String MLJName { get; set; }
        
        [DataMember]
        public bool WithReferencedObjects { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // The quotes make an empty or whitespace-only name visible in the log line.
                sb.AppendFormatSafe("MLJName: '{0}',", MLJName);
                sb.AppendFormatSafe(" WithReferencedObjects: '{0}'", WithReferencedObjects);
            }
            catch
            {
                /* eat exceptions in case of invalid itens in object*/
            }

            return sb.ToString();

        }
    }
}
