using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
    /// <summary>
    /// No member carries DataMember, so under this DataContract none of the properties are
    /// serialized and the type crosses the wire empty; only the log text shows them.
    /// </summary>
    [DataContract(Namespace = Constants.NamespaceUriData)]
    public class RecipeDataComponentLocation
    {
        /// <summary>
        /// Adding DataMember to these properties would change the wire contract for every peer.
        /// </summary>
        public String Component { get; set; }

        public String FeederType { get; set; }

        public String ReserveType { get; set; }

        public Int32 Track { get; set; }

        public Int32 Division { get; set; }

        public Int32 Tower { get; set; }

        public Int32 Level { get; set; }

        /// <summary>
        /// The four pickup values are doubles logged with the current culture's formatting.
        /// </summary>
        public Double PickupX { get; set; }

        public Double PickupY { get; set; }

        public Double PickupZ { get; set; }

        public Double PickupPhi { get; set; }

        public Boolean FixedFeeder { get; set; }

        public Boolean FixedComponent { get; set; }

        /// <summary>
        /// Logs every property in declaration order as comma-separated name and value pairs;
        /// exceptions are swallowed.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sbResult = new StringBuilder();
            try
            {
                sbResult.AppendFormatSafe("Component: {0}", Component);
                sbResult.AppendFormatSafe(", FeederType: {0}", FeederType);
                sbResult.AppendFormatSafe(", ReserveType: {0}", ReserveType);
                sbResult.AppendFormatSafe(", Track: {0}", Track);
                sbResult.AppendFormatSafe(", Division: {0}", Division);
                sbResult.AppendFormatSafe(", Tower: {0}", Tower);
                sbResult.AppendFormatSafe(", Level: {0}", Level);
                sbResult.AppendFormatSafe(", PickupX: {0}", PickupX);
                sbResult.AppendFormatSafe(", PickupY: {0}", PickupY);
                sbResult.AppendFormatSafe(", PickupZ: {0}", PickupZ);
                sbResult.AppendFormatSafe(", PickupPhi: {0}", PickupPhi);
                sbResult.AppendFormatSafe(", FixedFeeder: {0}", FixedFeeder);
                sbResult.AppendFormatSafe(", FixedComponent: {0}", FixedComponent);
            }
            catch {/* eat exceptions in case of invalid itens in object*/}

            return sbResult.ToString();
        }
    }
}
