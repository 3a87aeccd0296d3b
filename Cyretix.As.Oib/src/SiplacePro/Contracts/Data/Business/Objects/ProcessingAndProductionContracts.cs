namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using System;
    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// <para xml:lang="en">Contains information about the stencil print pass.</para>
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PrintPass", Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrintPass : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// <para xml:lang="en">Contains information about the stencil print pass of a product class</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains information about the stencil print pass of a product class</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PrintPassMode_Int {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">X position of search mark relative to the Vision</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">X position of search mark relative to the Vision</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SelectMarkX {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Y position of search mark relative to the Vision</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Y position of search mark relative to the Vision</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SelectMarkY {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">VisualFoundAction</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">VisualFoundAction</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VisualFound_Int {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">VisualNotFoundAction</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">VisualNotFoundAction</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VisualNotFound_Int {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Converts this instance to a string representation.</para>
        /// </summary>
        /// <returns><para xml:lang="en">A <see cref="System.String"/> that represents this instance.</para></returns>
        public override string ToString() {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            try {
                // Every ToString in this file follows the same pattern. It opens with the base
                // class's text and then appends one "Name: value, " segment per member. Because of
                // that, the result always ends with a trailing comma and a space.
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("PrintPassMode_Int: {0}, ", this.PrintPassMode_Int);
                result.AppendFormatSafe("SelectMarkX: {0}, ", this.SelectMarkX);
                result.AppendFormatSafe("SelectMarkY: {0}, ", this.SelectMarkY);
                result.AppendFormatSafe("VisualFound_Int: {0}, ", this.VisualFound_Int);
                result.AppendFormatSafe("VisualNotFound_Int: {0}, ", this.VisualNotFound_Int);
            }
            catch {
            }
            return result.ToString();
        }
    }
    
    /// <summary>
    /// <para xml:lang="en">Describes a privilege and its security policies for user groups.</para>
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Privilege", Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Privilege : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// <para xml:lang="en">If TypeName is set to PrivilegeTypeName_Custom, this property contains the name of the custom privilege type</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">This Property is only used if the CustomPrivilegeTypeName is set.</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeName {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Type</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">
        ///             Obsolete, use TypeName instead.
        /// </para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PrivilegeType Type {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains security policies for user groups</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains security policies for user groups</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public System.Collections.Generic.Dictionary<UserGroup, int> Security {
            // The entries are keyed by UserGroup, so the dictionary's key lookup depends on how
            // UserGroup compares for equality. Security is not logged by ToString.
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains security policies for user groups</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">As key the Enum value of the corresponding user group is expected.
        /// As value for each user group a key value pair is expected. The key of the second containers the Enum value of the corresponding privilegetype. The second value contains an security and containers an Enumeration Flag.</para>
        /// <para xml:lang="en">This property is for internal use only.</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        [System.ObsoleteAttribute("Please use the new Security_CR_Long property instead.")]
        public System.Collections.Generic.Dictionary<UserGroup, System.Collections.Generic.KeyValuePair<int, int>> Security_CR {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Represents SiplacePro.Common.Interfaces.Privilege.Type.</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Used by SiplacePro.Common.Interfaces.PrivilegeInfo.Main(PrivilegeType, IPrivilege[]) to identify a privilege.</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int Type_Int {
            // Type_Int is a data member alongside the obsolete Type. Nothing in this class links
            // the two, so they can hold different values.
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains security policies for user groups</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">As key the Enum value of the corresponding user group is expected.
        /// As value for each user group a key value pair is expected. The key of the second containers the Enum value of the corresponding privilegetype. The second value contains an security and containers an Enumeration Flag</para>
        /// <para xml:lang="en">This property is for internal use only.</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public System.Collections.Generic.Dictionary<UserGroup, System.Collections.Generic.KeyValuePair<long, int>> Security_CR_Long {
            // This member has Order=26 and so follows Security_CR, which has Order=8, on the wire.
            // It is the only security member that ToString logs.
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Converts this instance to a string representation.</para>
        /// </summary>
        /// <returns><para xml:lang="en">A <see cref="System.String"/> that represents this instance.</para></returns>
        public override string ToString() {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            try {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("TypeName: {0}, ", this.TypeName);
                result.AppendFormatSafe("Type_Int: {0}, ", this.Type_Int);
                // If Security_CR_Long is null, the Log() call can throw an exception. The catch
                // below then drops this segment and every segment after it. Security and
                // Security_CR are never logged here.
                result.AppendFormatSafe("Security_CR_Long: {0}, ", this.Security_CR_Long.Log());
            }
            catch {
            }
            return result.ToString();
        }
    }
    
    /// <summary>
    /// <para xml:lang="en">Stores information about one attribute</para>
    /// </summary>
    /// <remarks>
    /// <para xml:lang="en">Stores information about one attribute and its type. E.g. a bake time.</para>
    /// </remarks>
    [System.Runtime.Serialization.DataContractAttribute(Name="ProcessAttribute", Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ProcessAttribute : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// <para xml:lang="en">Defines the attribute type</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">
        ///     Obsolete, please use AttributeType_Int instead.
        /// </para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ProcessAttributeType AttributeType {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains the tag string. If the client supports language modules this value is the key for the string table.</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains the tag string. If the client supports language modules this value is the key for the string table.</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Tag {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Defines the attribute type; Represents Attribute.Type.</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Determines the type of the Attribute. Used by MachineInterface/Configuration to determine how to treat the attribute</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int AttributeType_Int {
            // AttributeType_Int is separate storage from the obsolete AttributeType. Neither is
            // kept in step with the other in this class.
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Converts this instance to a string representation.</para>
        /// </summary>
        /// <returns><para xml:lang="en">A <see cref="System.String"/> that represents this instance.</para></returns>
        public override string ToString() {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            try {
                result.AppendFormatSafe("{0}, ", base.ToString());
                // Only AttributeType_Int is logged here. Tag and the obsolete AttributeType never
                // appear in the text.
                result.AppendFormatSafe("AttributeType_Int: {0}, ", this.AttributeType_Int);
            }
            catch {
            }
            return result.ToString();
        }
    }
    
    /// <summary>
    /// <para xml:lang="en">Type describing a feeder carry attached to 4Front modules to circulate product inside the machine or a feeder stacker.</para>
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ProcessingFeeder", Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ProcessingFeeder : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeeder {
        
        /// <summary>
        /// <para xml:lang="en">Process/material channel of a feeder</para>
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<FixedProcessingFeederDivision, ProcessingFeederDivision> ProcessingDivisions {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains a bit flag value describing the type of the instance</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Can be used to distinguish instances of the same type with a different content e.g. MaterialFeeders with and without a fiducial</para>
        /// <para xml:lang="en">
        ///     Obsolete, please use Type_Long instead.
        /// </para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute("Please use the new Type_Long property instead.")]
        public int Type {
            get {
                // Type_Long is the single backing value, so this legacy view truncates it to its
                // low 32 bits. For example, a Type_Long of 0x1_0000_0002 reads back here as 2. A
                // flag kept above bit 31 is therefore invisible through Type, and a client that
                // reads Type and writes it back clears every high flag.
                return ((int)(this.Type_Long));
            }
            set {
                // The int is widened into Type_Long, which overwrites the whole long, including
                // any flags above bit 31 that were set earlier. A negative int is sign-extended,
                // so -1 becomes a long with all 64 bits set. Both Type and Type_Long are data
                // members, so deserialization calls this setter as well, and the final value
                // depends on which of the two members is read last.
                this.Type_Long = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains a bit flag value describing the type of the instance</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Can be used to distinguish instances of the same type with a different content e.g. MaterialFeeders with and without a fiducial</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public long Type_Long {
            // Type_Long is the value that ToString logs. It has Order=26, so on the wire it comes
            // after the legacy Type member, which has no Order. When both members are present,
            // Type_Long is therefore applied last and overwrites whatever Type set.
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Converts this instance to a string representation.</para>
        /// </summary>
        /// <returns><para xml:lang="en">A <see cref="System.String"/> that represents this instance.</para></returns>
        public override string ToString() {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            try {
                result.AppendFormatSafe("{0}, ", base.ToString());
                // If ProcessingDivisions is null, this Log() call can throw. In that case the
                // Type_Long segment is lost along with it.
                result.AppendFormatSafe("ProcessingDivisions: {0}, ", this.ProcessingDivisions.Log());
                result.AppendFormatSafe("Type_Long: {0}, ", this.Type_Long);
            }
            catch {
            }
            return result.ToString();
        }
    }
    
    /// <summary>
    /// <para xml:lang="en">Base class for feeder divisions that provide additional functions and can vary by feeder type and process definition.</para>
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ProcessingFeederDivision", Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ProcessingFeederDivision : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// <para xml:lang="en">Indicates whether the division is not configurable in any way.</para>
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Fixed {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Configuration-dependent parameters of a dipping division</para>
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DipFluxDivision DipFluxDivisionParameters {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Configuration-dependent parameters of a glue dispenser division</para>
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GlueDivision GlueDivisionParameters {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Configuration-dependent parameters of a feeder-based reject conveyor division</para>
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public RejectFeederDivision RejectConveyorParameters {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Configuration-dependent parameters of a generic tray conveyor division</para>
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=28)]
        public GenericProcessingDivision GenericDivision {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Converts this instance to a string representation.</para>
        /// </summary>
        /// <returns><para xml:lang="en">A <see cref="System.String"/> that represents this instance.</para></returns>
        public override string ToString() {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            try {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("Fixed: {0}, ", this.Fixed);
                // A null division parameter object appears here as an empty value rather than
                // failing. Formatting a null argument yields an empty string.
                result.AppendFormatSafe("DipFluxDivisionParameters: {0}, ", this.DipFluxDivisionParameters);
                result.AppendFormatSafe("GlueDivisionParameters: {0}, ", this.GlueDivisionParameters);
                result.AppendFormatSafe("RejectConveyorParameters: {0}, ", this.RejectConveyorParameters);
                result.AppendFormatSafe("GenericDivision: {0}, ", this.GenericDivision);
            }
            catch {
            }
            return result.ToString();
        }
    }
    
    /// <summary>
    /// <para xml:lang="en">Class containing information about the process/material features available on a particular feeder type</para>
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ProcessingFeederType", Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ProcessingFeederType : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeederType {
        
        /// <summary>
        /// <para xml:lang="en">Specifies which process/material features are supported by the feeder type.</para>
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SupportedProcessMaterialSubclasses {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<FixedProcessingFeederDivision> ProcessingDivisions {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Specifies the distance between the teaching plate and the tray holding pins</para>
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetTrayTeachingToolY {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains the key to the internal resource</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains the key to the internal resource</para>
        /// <para xml:lang="en">
        ///     Obsolete, please use BaseTypeID_Int instead.
        /// </para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseTypeID {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains the key to the internal resource</para>
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int BaseTypeID_Int {
            // BaseTypeID_Int is separate storage from the obsolete BaseTypeID. No conversion
            // between them happens in this class.
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Specifies the capabilities of the feeder in the signal space – note that this also affects some slot capabilities</para>
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public ElectricalMeasuringCapabilities ElectricalMeasuringCapabilities {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Specifies the ability of the feeder type to perform dipping</para>
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public DipCapabilities DipCapabilities {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Converts this instance to a string representation.</para>
        /// </summary>
        /// <returns><para xml:lang="en">A <see cref="System.String"/> that represents this instance.</para></returns>
        public override string ToString() {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            try {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("SupportedProcessMaterialSubclasses: {0}, ", this.SupportedProcessMaterialSubclasses);
                // If ProcessingDivisions is null and Log() throws, this segment and every segment
                // after it in this method are lost.
                result.AppendFormatSafe("ProcessingDivisions: {0}, ", this.ProcessingDivisions.Log());
                result.AppendFormatSafe("OffsetTrayTeachingToolY: {0}, ", this.OffsetTrayTeachingToolY);
                result.AppendFormatSafe("BaseTypeID_Int: {0}, ", this.BaseTypeID_Int);
                result.AppendFormatSafe("ElectricalMeasuringCapabilities: {0}, ", this.ElectricalMeasuringCapabilities);
                result.AppendFormatSafe("DipCapabilities: {0}, ", this.DipCapabilities);
            }
            catch {
            }
            return result.ToString();
        }
    }
    
    /// <summary>
    /// <para xml:lang="en">Describes an operation that is/should be carried out on the CORE or during the job preparation process.</para>
    /// </summary>
    /// <remarks>
    /// <para xml:lang="en">
    ///         A processing step is an abstract recipe step that represents a well-known processing phase. The exact configuration of each step depends on the particular production route and the project specifications.
    /// </para>
    /// </remarks>
    [System.Runtime.Serialization.DataContractAttribute(Name="ProcessingStep", Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ProcessingStep : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// <para xml:lang="en">Contains the unique name of the processing step.</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains the unique name of the processing step.</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains the X offset from the stencil printer position.</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains the X offset from the stencil printer position.</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetX {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains the Y offset from the stencil printer position.</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains the Y offset from the stencil printer position.</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetY {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains the Z offset from the stencil printer position.</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">The stencil printer position in Z Axes is defining the top of the board means stencil is 0,0,0 .Minus values are inside the board thickness not in the solder paste or board holding system.</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetZ {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains the angle.</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains the angle.</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Angle {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains the duration.</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains the duration.</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Duration {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Used to determine how the machine should react when the step fails.</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Used to determine how the machine should react when the step fails.</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Criticality_Int {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains the type.</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains the type.</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StepType_Int {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Converts this instance to a string representation.</para>
        /// </summary>
        /// <returns><para xml:lang="en">A <see cref="System.String"/> that represents this instance.</para></returns>
        public override string ToString() {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            try {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("Name: {0}, ", this.Name);
                result.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
                result.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
                result.AppendFormatSafe("OffsetZ: {0}, ", this.OffsetZ);
                result.AppendFormatSafe("Angle: {0}, ", this.Angle);
                result.AppendFormatSafe("Duration: {0}, ", this.Duration);
                result.AppendFormatSafe("Criticality_Int: {0}, ", this.Criticality_Int);
                result.AppendFormatSafe("StepType_Int: {0}, ", this.StepType_Int);
            }
            catch {
            }
            return result.ToString();
        }
    }
    
    /// <summary>
    /// <para xml:lang="en">Contains process-relevant material information</para>
    /// </summary>
    /// <remarks>
    /// <para xml:lang="en">Contains information about materials like solder paste and glue. It holds the necessary information to select the required feeder/materialContainer type in the configuration.</para>
    /// </remarks>
    [System.Runtime.Serialization.DataContractAttribute(Name="ProcessMaterial", Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ProcessMaterial : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase {
        
        /// <summary>
        /// <para xml:lang="en">Contains a color representation of the product class</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Display color of product class in different user interfaces</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Drawing.Color Color {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains comments</para>
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute("Please use the new Comments_CR_Long property instead.")]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<int, string>> Comments_CR {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains comments</para>
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, string> Comments {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains the EINC for the corresponding product class</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains the EINC for the corresponding product class</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public System.Collections.Generic.List<ExternalLink> ExternalLinks {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains comments</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains comments for the different process materials e.g. Syringe or Slot to be used: Key is the Enum value of the process material, value the comment.</para>
        /// <para xml:lang="en">This property is for internal use only.</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<long, string>> Comments_CR_Long {
            // Comments_CR_Long and SupplierBarcodes share Order=26. Within the same order, the
            // data contract serializer arranges members alphabetically by name.
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains the supplier barcodes for automated process/material identification</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains the supplier barcodes for automated process/material identification.</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public System.Collections.Generic.List<Barcode> SupplierBarcodes {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Converts this instance to a string representation.</para>
        /// </summary>
        /// <returns><para xml:lang="en">A <see cref="System.String"/> that represents this instance.</para></returns>
        public override string ToString() {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            try {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("Color: {0}, ", this.Color);
                // Of the three comment members, only Comments_CR_Long is logged. Comments and
                // Comments_CR do not appear in the text.
                result.AppendFormatSafe("Comments_CR_Long: {0}, ", this.Comments_CR_Long.Log());
                // The three list and dictionary members are logged in this order. If one of them
                // is null and Log() throws, that segment and the ones after it are lost.
                result.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
                result.AppendFormatSafe("SupplierBarcodes: {0}, ", this.SupplierBarcodes.Log());
            }
            catch {
            }
            return result.ToString();
        }
    }
    
    /// <summary>
    /// <para xml:lang="en">A production data manager element contains CORE relevant production information that is exclusive for one production data manager.</para>
    /// </summary>
    /// <remarks>
    /// <para xml:lang="en">Each production data manager has optional unique production related settings for LineControl, Optimizers or Recipes</para>
    /// </remarks>
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductionData", Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ProductionData : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// <para xml:lang="en">Contains the recipe information for production</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Key identity of the recipe, value RecipeProductionInformation</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, RecipeProductionInfo> RecipeInformation {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Converts this instance to a string representation.</para>
        /// </summary>
        /// <returns><para xml:lang="en">A <see cref="System.String"/> that represents this instance.</para></returns>
        public override string ToString() {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            try {
                result.AppendFormatSafe("{0}, ", base.ToString());
                // If RecipeInformation is null and Log() throws, only the base class's text
                // remains in the result.
                result.AppendFormatSafe("RecipeInformation: {0}, ", this.RecipeInformation.Log());
            }
            catch {
            }
            return result.ToString();
        }
    }
    
    /// <summary>
    /// <para xml:lang="en">This class holds all core-runtime-relevant information of a production data manager</para>
    /// </summary>
    /// <remarks>
    /// <para xml:lang="en">This class holds all information, that is relevant for the CORE in a Production Data Manager. Each Production Data Manager has unique Core-Relevant settings for: production-specific LineControl settings, production settings, recipe selection rules,...</para>
    /// </remarks>
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductionDataManager", Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ProductionDataManager : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase {
        
        /// <summary>
        /// <para xml:lang="en">Header data for the line control during production</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Header data for the line control during production</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LineControlData LineControlData {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains additional Optimizers related Production settings</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Additional Optimizers related Production settings</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OptimizerData OptimizerData {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains the recipe-leven production settings</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Recipe-leven production settings</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public ProductionData ProductionData {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Converts this instance to a string representation.</para>
        /// </summary>
        /// <returns><para xml:lang="en">A <see cref="System.String"/> that represents this instance.</para></returns>
        public override string ToString() {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            try {
                result.AppendFormatSafe("{0}, ", base.ToString());
                // OptimizerData is not logged. The nested members format themselves through their
                // own ToString.
                result.AppendFormatSafe("LineControlData: {0}, ", this.LineControlData);
                result.AppendFormatSafe("ProductionData: {0}, ", this.ProductionData);
            }
            catch {
            }
            return result.ToString();
        }
    }
    
    /// <summary>
    /// <para xml:lang="en">This class holds all CORE-runtime-related information of a production schedule</para>
    /// </summary>
    /// <remarks>
    /// <para xml:lang="en">This class holds all information, that is relevant for the CORE, in a Production Schedule: e.g. the list of Production Data Manager Identities specifying the Production Data Managers for the CORE during production, Line Control Download Settings and comments.</para>
    /// </remarks>
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductionSchedule", Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ProductionSchedule : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase {
        
        /// <summary>
        /// <para xml:lang="en">Contains the unique identity relation of an equipment</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains the unique identity relation of an equipment</para>
        /// <para xml:lang="en">
        ///     Obsolete, please use 'Line_Long' instead.
        /// </para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute("Please use the new Line_Long property instead.")]
        public int Line {
            get {
                // Line_Long is the single backing value, so this legacy getter returns only its
                // low 32 bits. A line identity above int.MaxValue comes back as a different,
                // possibly negative, number. For example, a Line_Long of 4294967297 reads back
                // here as 1.
                return ((int)(this.Line_Long));
            }
            set {
                // The int is widened into Line_Long and replaces the whole value. Deserialization
                // also runs this setter, because Line is a data member. Line has no Order and is
                // read before Line_Long, which has Order=26, so a Line_Long value on the wire wins
                // over this one.
                this.Line_Long = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains the production schedule elements</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains the production schedule elements</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ProductionScheduleElement> ProductionScheduleElements {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains comments</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains comments</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, string> Comments {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains settings which (sub)files to download to the target equipment</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains settings which (sub)files to download to the target equipment</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int LineControlDownloadSettings {
            // LineControlDownloadSettings is a plain int. It is taken as is and logged without any
            // decoding.
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains the random feeder setup mode</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains the random feeder setup mode</para>
        /// <para xml:lang="en">
        ///     Obsolete, Please use RandomFeederSetupMode_Int instead.
        /// </para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.RandomFeederSetupMode RandomFeederSetupMode {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains comments</para>
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        [System.ObsoleteAttribute("Please use the new Comments_CR_Long property instead.")]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<int, string>> Comments_CR {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains the EINC for the corresponding product class</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains the EINC for the corresponding product class</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public System.Collections.Generic.List<ExternalLink> ExternalLinks {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains the random feeder setup mode</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains the random feeder setup mode; 0: Default, 1: Modal; 2: Sequential; 3: Adaptive</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int RandomFeederSetupMode_Int {
            // RandomFeederSetupMode_Int is independent of the obsolete enum member of the same
            // name. The remarks list 0 to 3 as its values, but nothing here rejects any other
            // number.
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains comments</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains comments for the different equipment type specific ProductionData e.g. a SiplaceProductionSchedule or
        /// a GlueProductionSchedule to be used: Key is the Enum value of the ProductionSchedule's equipment type, value the comment.</para>
        /// <para xml:lang="en">This property is for internal use only.</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<long, string>> Comments_CR_Long {
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Contains the unique identity relation of an equipment</para>
        /// </summary>
        /// <remarks>
        /// <para xml:lang="en">Contains the unique identity relation of an equipment</para>
        /// </remarks>
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public long Line_Long {
            // Line_Long is the value that ToString logs. Line only reads and writes this value
            // through a cast, so the two can never hold separate values.
            get;
            set;
        }
        
        /// <summary>
        /// <para xml:lang="en">Converts this instance to a string representation.</para>
        /// </summary>
        /// <returns><para xml:lang="en">A <see cref="System.String"/> that represents this instance.</para></returns>
        public override string ToString() {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            try {
                result.AppendFormatSafe("{0}, ", base.ToString());
                // Only the Long members are logged. The obsolete Line, Comments_CR and
                // RandomFeederSetupMode, and Comments, never appear in the text.
                result.AppendFormatSafe("Line_Long: {0}, ", this.Line_Long);
                // If any of these collections is null and Log() throws, the segments after it are
                // dropped. The scalar settings between them are dropped as well.
                result.AppendFormatSafe("ProductionScheduleElements: {0}, ", this.ProductionScheduleElements.Log());
                result.AppendFormatSafe("Comments_CR_Long: {0}, ", this.Comments_CR_Long.Log());
                result.AppendFormatSafe("LineControlDownloadSettings: {0}, ", this.LineControlDownloadSettings);
                result.AppendFormatSafe("RandomFeederSetupMode_Int: {0}, ", this.RandomFeederSetupMode_Int);
                result.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
            }
            catch {
            }
            return result.ToString();
        }
    }
}
