/*
 * Serializable request wrapping a single required packaging unit location. Its namespace comes
 * from Constants.NamespaceUriData instead of Namespaces.SETUP_CENTER_DATA.
 */
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Name = "MaterialReuseRequestData", Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class MaterialReuseRequestData
    {
        [DataMember(Name = "PackagingUnitLocation", IsRequired = true)]
        public PackagingUnitLocation PackagingUnitLocation { get; set; }

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // Uses string.Format directly instead of AppendFormatSafe. The output is
                // "PackagingUnitLocation: " followed by the location's text, unquoted and empty
                // when the location is null.
                sb.Append(string.Format("{0}: {1}", "PackagingUnitLocation", PackagingUnitLocation));
            }
            catch (System.Exception ex)
            {

            }
            return sb.ToString();
        }
        #endregion
    }
}
