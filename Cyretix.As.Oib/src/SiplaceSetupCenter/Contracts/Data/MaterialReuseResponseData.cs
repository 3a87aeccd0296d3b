/*
 * Serializable response returning a required packaging unit location and a required integer reuse
 * status, under the Constants.NamespaceUriData namespace.
 */
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Name = "MaterialReuseResponseData", Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class MaterialReuseResponseData
    {
        [DataMember(Name = "PackagingUnitLocation", IsRequired = true)]
        public PackagingUnitLocation PackagingUnitLocation { get; set; }
        [DataMember(Name = "ReuseStatus", IsRequired = true)]
        public int ReuseStatus { get; set; }

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.Append(string.Format("{0}: {1}", "ReuseStatus", ReuseStatus));
                // A newline separates the two entries, so a status of 3 renders as "ReuseStatus:
                // 3" on one line and the location on the next. A null location leaves that value
                // empty.
                sb.Append(string.Format("\n{0}: {1}", "PackagingUnitLocation", PackagingUnitLocation));
            }
            catch (System.Exception ex)
            {

            }
            return sb.ToString();
        }
        #endregion
    }
}
