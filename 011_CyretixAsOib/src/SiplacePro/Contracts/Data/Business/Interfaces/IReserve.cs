/*
 * Base data contract for a reserve. It holds cycle time, head wait time, a feeder offset, integer
 * component values, the reserve's IReserveType and verification attributes. The KnownType list
 * lets the serializer carry a LinearReserve, TapeReserve or TrayReserve wherever an IReserve is
 * declared. Verification attributes exist twice: as an obsolete dictionary keyed by
 * VerificationAttributeType and as a dictionary keyed by int. ToString extends the base class text
 * with this class's values.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces
{
    [System.Runtime.Serialization.DataContractAttribute(Name="IReserve", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Interf" +
        "aces/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve))]
    public class IReserve : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        /// <summary>
        /// Both dictionaries start empty on instances made with new. Keys are unique: Add with an
        /// existing key throws, while the indexer replaces the entry.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        [System.ObsoleteAttribute()]
        public System.Collections.Generic.Dictionary<VerificationAttributeType, VerificationAttribute> VerificationAttributes { get; set; } = new System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute>();
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ComponentIsFixed { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CycleTime { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HeadWaitTime { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset FeederOffset { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Component { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ComponentObject { get; set; }
        
        /// <summary>
        /// Holds the type object itself rather than an id, so it is serialized inline as part of
        /// the reserve.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IReserveType ReserveType { get; set; }
        /// <summary>
        /// Begins with the base class's ToString so inherited fields come first, and logs the
        /// dictionary only through the int-keyed VerificationAttributes_Int. Any exception is
        /// swallowed, and the partial text is returned.
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("ComponentIsFixed: {0}, ", ComponentIsFixed);
                sb.AppendFormatSafe("CycleTime: {0}, ", CycleTime);
                sb.AppendFormatSafe("HeadWaitTime: {0}, ", HeadWaitTime);
                sb.AppendFormatSafe("FeederOffset: {0}, ", FeederOffset);
                sb.AppendFormatSafe("Component: {0}, ", Component);
                sb.AppendFormatSafe("ReserveType: {0}, ", ReserveType);
                sb.AppendFormatSafe("VerificationAttributes_Int: {0}, ", VerificationAttributes_Int.Log());
            }
            catch { }
            return sb.ToString();
        }
        /// <summary>
        /// Order 16 puts this after every unordered member and after the Order 7
        /// VerificationAttributes in the serialized form.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public System.Collections.Generic.Dictionary<int, VerificationAttribute> VerificationAttributes_Int { get; set; } = new System.Collections.Generic.Dictionary<int, VerificationAttribute>();
    }
}
