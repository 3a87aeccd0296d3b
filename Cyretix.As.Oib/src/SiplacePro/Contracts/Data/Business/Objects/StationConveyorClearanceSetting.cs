/*
 * Holds the conveyor clearance setting for one station sub-unit as a data contract: an id, a flag,
 * a Z setting and a Z range. It has no behaviour beyond plain properties and a ToString that lists
 * the base text and then all four values in declaration order.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Text;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.Common.Utilities;

    [DataContract(Name = "StationConveyorClearanceSetting", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Used for serialization.")]
    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1650:ElementDocumentationMustBeSpelledCorrectly", Justification = "Business object documentation is taken from continuous integration games.")]
    public class StationConveyorClearanceSetting : NonServerObjectBase
    {
        #region //Data
        /// <summary>
        /// None of these members sets an Order, so DataContractSerializer writes them after the
        /// base members in alphabetical order: ClearanceZRange, ClearanceZSetting,
        /// IsDiscreteSetting, SubId, whatever their order here.
        /// </summary>
        [DataMember]
        public int SubId { get; set; }

        [DataMember]
        public bool IsDiscreteSetting { get; set; }

        [DataMember]
        public double ClearanceZSetting { get; set; }

        /// <summary>
        /// Stored exactly as given. No check here relates the range to the setting, so a zero or
        /// negative range is accepted unchanged.
        /// </summary>
        [DataMember]
        public double ClearanceZRange { get; set; }

        #region SerializationAndToString

        /// <summary>
        /// Returns a System.String that represents the properties of this particular instance.
        /// </summary>
        /// <returns>
        /// A System.String that represents the properties of this particular instance.
        /// </returns>
        public override string ToString()
        {
            StringBuilder allProps = new StringBuilder();
            // An exception from any append ends the sequence silently, and the partial text is
            // still returned.
            try
            {
                allProps.AppendFormatSafe("{0}, ", base.ToString());
                allProps.AppendFormatSafe("SubId: {0}, ", this.SubId);
                allProps.AppendFormatSafe("IsDiscreteSetting: {0}, ", this.IsDiscreteSetting);
                allProps.AppendFormatSafe("ClearanceZSetting: {0}, ", this.ClearanceZSetting);
                allProps.AppendFormatSafe("ClearanceZRange: {0}, ", this.ClearanceZRange);
            }
            catch
            {
            }

            return allProps.ToString();
        }
        #endregion
        #endregion
    }
}
