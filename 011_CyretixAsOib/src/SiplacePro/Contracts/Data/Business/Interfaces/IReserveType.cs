/*
 * Base data contract for a reserve type: cycle and wait times, size and zero-point offset, display
 * color, a component-height flag, feeder speed profiles and pick-up place rules. The KnownType
 * list lets LinearReserveType, TapeFixedReserveType or TrayReserveType travel wherever an
 * IReserveType is declared. Species, pick-up place Y and its rules appear both as obsolete
 * enum-based members and as integer-based _Int members. Several dictionaries also have a _CR form
 * whose value is a pair rather than a single number. ToString adds the integer and _CR forms to
 * the base text.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using System.Drawing;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces
{
    [System.Runtime.Serialization.DataContractAttribute(Name="IReserveType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Interf" +
        "aces/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType))]
    public class IReserveType : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ReserveSpecies Species { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PickUpPlaceY PickUpPlaceY { get; set; }
        
        /// <summary>
        /// Keys are KeyValuePair structs, which compare on both parts. An operator paired with 0.5
        /// reaches the same entry each time, but a different operator or a different number forms a
        /// new key.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY, double>, double> PickUpPlaceYRules { get; set; } = new System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY, double>, double>();
        
        /// <summary>
        /// Keeps the same key shape but maps to an int and double pair instead of one double. Order
        /// 8 writes it, together with FeederSpeedProfiles_CR, after all unordered members.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        [System.ObsoleteAttribute()]
        public System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY, double>, System.Collections.Generic.KeyValuePair<int, double>> PickUpPlaceYRules_CR { get; set; } = new System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY, double>, System.Collections.Generic.KeyValuePair<int, double>>();
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CycleTime { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HeadWaitTime { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SizeX { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SizeY { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetZeroPointX { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetZeroPointY { get; set; }
        
        /// <summary>
        /// System.Drawing.Color is part of the contract, so both ends need that type available to
        /// read this member.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Drawing.Color Color { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ConsiderComponentHeight { get; set; }
        
        /// <summary>
        /// Has no initializer, so it is null on a new instance, unlike the rule dictionaries;
        /// FeederSpeedProfiles_CR likewise starts null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, int> FeederSpeedProfiles { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DefaultFeederSpeedProfile { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public System.Collections.Generic.Dictionary<int, KeyValuePair<int, int>> FeederSpeedProfiles_CR { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int Species_Int { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int PickUpPlaceY_Int { get; set; }
        
        /// <summary>
        /// Order 17 places PickUpPlaceX_Int after every Order 16 member, making it the last member
        /// this class writes.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public int PickUpPlaceX_Int { get; set; }
        
        /// <summary>
        /// Integer-keyed counterpart of PickUpPlaceYRules_CR: the key pairs an int with the double
        /// in place of the operator enum, and the value is an int and double pair.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public System.Collections.Generic.Dictionary<KeyValuePair<int, double>, KeyValuePair<int, double>> PickUpPlaceYRules_Int_CR { get; set; } = new System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<int, double>, System.Collections.Generic.KeyValuePair<int, double>>();
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public System.Collections.Generic.Dictionary<KeyValuePair<int, double>, double> PickUpPlaceYRules_Int { get; set; } = new System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<int, double>, double>();
        /// <summary>
        /// Starts with the base text, then the scalar values, then the two _CR dictionaries through
        /// the Log helper. An exception anywhere is swallowed, and the text built so far is
        /// returned.
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("CycleTime: {0}, ", CycleTime);
                sb.AppendFormatSafe("HeadWaitTime: {0}, ", HeadWaitTime);
                sb.AppendFormatSafe("SizeX: {0}, ", SizeX);
                sb.AppendFormatSafe("SizeY: {0}, ", SizeY);
                sb.AppendFormatSafe("OffsetZeroPointX: {0}, ", OffsetZeroPointX);
                sb.AppendFormatSafe("OffsetZeroPointY: {0}, ", OffsetZeroPointY);
                sb.AppendFormatSafe("Color: {0}, ", Color);
                sb.AppendFormatSafe("ConsiderComponentHeight: {0}, ", ConsiderComponentHeight);
                sb.AppendFormatSafe("DefaultFeederSpeedProfile: {0}, ", DefaultFeederSpeedProfile);
                sb.AppendFormatSafe("Species_Int: {0}, ", Species_Int);
                sb.AppendFormatSafe("PickUpPlaceY_Int: {0}, ", PickUpPlaceY_Int);
                sb.AppendFormatSafe("PickUpPlaceX_Int: {0}, ", PickUpPlaceX_Int);
                sb.AppendFormatSafe("FeederSpeedProfiles_CR: {0}, ", FeederSpeedProfiles_CR.Log());
                sb.AppendFormatSafe("PickUpPlaceYRules_Int_CR: {0}, ", PickUpPlaceYRules_Int_CR.Log());
            }
            catch { }
            return sb.ToString();
        }
    }
}
