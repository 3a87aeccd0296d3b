/*
 * Carries a station's topology configuration table as a serializable data contract in two parallel
 * forms: an obsolete nested dictionary keyed by typed values, and a nested dictionary keyed by
 * ints at a later member order. The two are independent auto-properties, so nothing here copies
 * one into the other, and callers fill whichever form they use. ToString renders only the
 * int-keyed form, after the base class text.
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

    [DataContract(Name = "StationConfigurations", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Used for serialization.")]
    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1650:ElementDocumentationMustBeSpelledCorrectly", Justification = "Business object documentation is taken from continuous integration games.")]
    public class StationConfigurations : NonServerObjectBase
    {
        #region //Data
        /// <summary>
        /// Three levels: topology configuration, then a restriction element, then a second
        /// restriction element mapping to a ConfigureType. It is still a data member, so it is
        /// written and read alongside the int form.
        /// </summary>
        [DataMember]
        [Obsolete]
        public System.Collections.Generic.Dictionary<StationTopologyConfiguration, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements, ConfigureType>>> StationTopologyConfigurations { get; set; }

        /// <summary>
        /// Same three-level shape with every key and the leaf held as int. Order = 16 places it
        /// after every member that has no Order in the serialized output.
        /// </summary>
        [DataMember(Order = 16)]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>>> StationTopologyConfigurations_Int { get; set; }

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
            // Any exception while appending is swallowed, so the method returns the text built up
            // to that point instead of failing the caller.
            try
            {
                allProps.AppendFormatSafe("{0}, ", base.ToString());
                allProps.AppendFormatSafe("StationTopologyConfigurations_Int: {0}, ", this.StationTopologyConfigurations_Int.Log());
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
