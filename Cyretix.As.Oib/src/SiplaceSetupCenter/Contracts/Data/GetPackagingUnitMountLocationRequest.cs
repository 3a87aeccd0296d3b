/*
 * Carries the packaging units whose mount locations are asked for, as a serialized data contract,
 * and turns them into one log line through ToString.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Request listing the packaging units whose mount locations are wanted.
    /// </summary>
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetPackagingUnitMountLocationRequest
    {
        /// <summary>
        /// The list has no initializer, so it stays null until something sets it.
        /// </summary>
        [DataMember]
        public List<PackagingUnit> PackagingUnits { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // If formatting throws, the empty catch swallows it and the method returns empty
                // text.
                sb.AppendFormatSafe("PackagingUnits: '{0}', ", PackagingUnits.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
