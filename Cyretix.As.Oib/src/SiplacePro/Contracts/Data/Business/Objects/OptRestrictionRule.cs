/*
 * Describes one restriction rule that links an interface-typed restriction object to an
 * interface-typed target, with extra Ext variants, int flags and object references, for
 * data-contract serialization. Each int reference property has no storage of its own and forwards
 * to a long property.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The serializer cannot turn an interface-typed member into a concrete type by itself. The
    /// types listed here are the ones it accepts in the four interface-typed members, and a value
    /// of any other type not known elsewhere makes serialization fail.
    /// </summary>
    [DataContract(Name="OptRestrictionRule", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/"), global::System.Runtime.Serialization.KnownType(typeof(Station)), global::System.Runtime.Serialization.KnownType(typeof(Line)), global::System.Runtime.Serialization.KnownType(typeof(StationType)), global::System.Runtime.Serialization.KnownType(typeof(Component)), global::System.Runtime.Serialization.KnownType(typeof(ComponentShape)), global::System.Runtime.Serialization.KnownType(typeof(LinearFeederType)), global::System.Runtime.Serialization.KnownType(typeof(MatrixTrayFeederType)), global::System.Runtime.Serialization.KnownType(typeof(TapeFeederType)), global::System.Runtime.Serialization.KnownType(typeof(TrayFeederType)), global::System.Runtime.Serialization.KnownType(typeof(ProcessingFeederType))]
    public class OptRestrictionRule : NonServerObjectBase
    {
        [DataMember]
        public IRestrictionObjectBase OptRestrictionObject { get; set; }
        [DataMember, Obsolete]
        public OptRestrictionRuleAction ActionBind { get; set; }
        [DataMember]
        public IRestrictionTargetBase OptRestrictionTarget { get; set; }
        [DataMember, Obsolete]
        public OptRestrictionRuleSubTarget SubTarget { get; set; }
        [DataMember, Obsolete]
        public OptRestrictionRuleStatus Status { get; set; }
        [DataMember]
        public int RuleNoRef { get; set; }
        [DataMember(Order=4)]
        public IRestrictionTargetBase RestrictionTargetExt { get; set; }
        [DataMember(Order=4)]
        public IRestrictionObjectBase RestrictionObjectExt { get; set; }
        /// <summary>
        /// Both this property and OptRestrictionObjectRef_Long are data members, at Order 16 and
        /// 26. On reading, the int element is applied first and the long one afterwards, so when
        /// both are present the long value wins.
        /// </summary>
        [DataMember(Order=0x10), Obsolete("Please use the new OptRestrictionObjectRef_Long property instead.")]
        public int OptRestrictionObjectRef
        {
            get
            {
                // Unless the build enables overflow checking, the cast keeps only the low 32 bits,
                // so a stored 4294967297 (2^32 + 1) reads back as 1.
                return (int)this.OptRestrictionObjectRef_Long;
            }
            set
            {
                // Widening int to long is exact, so a value written here reads back unchanged from
                // OptRestrictionObjectRef_Long.
                this.OptRestrictionObjectRef_Long = value;
            }
        }
        /// <summary>
        /// Forwards to RestrictionObjectExtRef_Long with the same ordering and truncation behavior
        /// as OptRestrictionObjectRef.
        /// </summary>
        [DataMember(Order=0x10), Obsolete("Please use the new RestrictionObjectExtRef_Long property instead.")]
        public int RestrictionObjectExtRef
        {
            get
            {
                return (int)this.RestrictionObjectExtRef_Long;
            }
            set
            {
                this.RestrictionObjectExtRef_Long = value;
            }
        }
        /// <summary>
        /// These _Int members are separate auto-properties, and nothing here copies them to or from
        /// ActionBind, SubTarget or Status.
        /// </summary>
        [DataMember(Order=0x11)]
        public int ActionBind_Int { get; set; }
        [DataMember(Order=0x11)]
        public int SubTarget_Int { get; set; }
        [DataMember(Order=0x11)]
        public int Status_Int { get; set; }
        [DataMember(Order=0x1a)]
        public long OptRestrictionObjectRef_Long { get; set; }
        [DataMember(Order=0x1a)]
        public long RestrictionObjectExtRef_Long { get; set; }

        /// <summary>
        /// Writes the base text, the interface members through their own ToString, ActionBind_Int,
        /// SubTarget_Int and RuleNoRef. Status_Int and the reference numbers are not written, and
        /// an exception cuts the line short instead of propagating.
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("OptRestrictionObject: {0}, ", this.OptRestrictionObject);
                sb.AppendFormatSafe("ActionBind_Int: {0}, ", this.ActionBind_Int);
                sb.AppendFormatSafe("OptRestrictionTarget: {0}, ", this.OptRestrictionTarget);
                sb.AppendFormatSafe("SubTarget_Int: {0}, ", this.SubTarget_Int);
                sb.AppendFormatSafe("RuleNoRef: {0}, ", this.RuleNoRef);
                sb.AppendFormatSafe("RestrictionTargetExt: {0}, ", this.RestrictionTargetExt);
                sb.AppendFormatSafe("RestrictionObjectExt: {0}, ", this.RestrictionObjectExt);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
