/*
 * Holds one component's location data (component, feeder and reserve types, track, division,
 * tower, level, four pickup coordinates and two fixed flags) as a WCF data contract, and renders
 * all of it as one text line through ToString.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
    /// <summary>
    /// Clients and services must use the same namespace, so changing Constants.NamespaceUriData
    /// breaks compatibility with existing peers.
    /// </summary>
    [DataContract(Namespace = Constants.NamespaceUriData)]
    public class RecipeDataComponentLocation
    {
        /// <summary>
        /// DataMember without a Name uses the property name on the wire, so renaming any property
        /// changes the contract.
        /// </summary>
        [DataMember]
        public String Component { get; set; }

        [DataMember]
        public String FeederType { get; set; }

        [DataMember]
        public String ReserveType { get; set; }

        [DataMember]
        public Int32 Track { get; set; }

        [DataMember]
        public Int32 Division { get; set; }

        [DataMember]
        public Int32 Tower { get; set; }

        [DataMember]
        public Int32 Level { get; set; }

        /// <summary>
        /// The four pickup values are doubles logged with the current culture's formatting.
        /// </summary>
        [DataMember]
        public Double PickupX { get; set; }

        [DataMember]
        public Double PickupY { get; set; }

        [DataMember]
        public Double PickupZ { get; set; }

        [DataMember]
        public Double PickupPhi { get; set; }

        [DataMember]
        public Boolean FixedFeeder { get; set; }

        [DataMember]
        public Boolean FixedComponent { get; set; }

        /// <summary>
        /// Logs every property in declaration order as comma-separated name and value pairs;
        /// exceptions are swallowed.
        /// </summary>
        public override string ToString()
        {
            // The builder is created before the try, so if a later append throws, the text built
            // so far is still returned; if the Tower line fails, the result ends after the
            // Division value.
            StringBuilder sbResult = new StringBuilder();
            try
            {
                sbResult.AppendFormatSafe("Component: {0}", Component);
                // Only the first segment has no leading ", ", giving "Component: A, FeederType: B,
                // ...".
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
