/*
 * Identifies the line, by its LCIdentity, whose barcode mode is being queried. ToString embeds the
 * identity's string form and returns partial text if formatting throws.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    [DataContract(Namespace = Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Constants.NamespaceUriData)]
    public class IsLineInBarcodeModeRequest
    {
        [DataMember]
        public LCIdentity LineIdentity { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("LineIdentity: '{0}', ", LineIdentity);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
