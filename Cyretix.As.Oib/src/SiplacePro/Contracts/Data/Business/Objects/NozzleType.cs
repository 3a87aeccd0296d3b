/*
 * Holds the properties of a nozzle type (geometry, vacuum values, force, scanning settings,
 * comments and links) for exchange through data-contract serialization, and renders them as one
 * log line. Every public member is a plain auto-property with no validation, so whatever a caller
 * or the serializer assigns is kept as is. Members without an Order are written first, then the
 * ordered groups in rising Order, alphabetically inside each group. Several members have parallel
 * _Int or _Long forms, and nothing here keeps a pair in step, so a producer must set both.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.Serialization;

    /// <summary>
    /// The contract Name and Namespace identify the XML element, not the CLR type name, so renaming
    /// the class leaves the wire format alone, while changing these strings stops matching existing
    /// payloads.
    /// </summary>
    [DataContract(Name="NozzleType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class NozzleType : ICustomizableResourceObject
    {
        /// <summary>
        /// Still a data member, so it serializes alongside Sort_Int, but the two are independent
        /// auto-properties and ToString reports only Sort_Int.
        /// </summary>
        [DataMember, Obsolete]
        public NozzleSort Sort { get; set; }
        [DataMember]
        public Color TypeRingColor { get; set; }
        [DataMember]
        public Color SortRingColor { get; set; }
        [DataMember, Obsolete]
        public NozzleMaterial Material { get; set; }
        [DataMember]
        public bool Concave { get; set; }
        [DataMember]
        public double ConcaveDiameter { get; set; }
        [DataMember]
        public double ConcaveWidth { get; set; }
        [DataMember]
        public double FlatDiameter { get; set; }
        [DataMember]
        public double VacuumCrossSection { get; set; }
        [DataMember]
        public double NominalHeight { get; set; }
        [DataMember, Obsolete("This property was removed in SIPLACE Pro V9.2 and will be removed in future versions of OIB")]
        public bool DisplayedInReducedView { get; set; }
        [DataMember]
        public int MCNumber { get; set; }
        [DataMember, Obsolete("This property was removed in SIPLACE Pro V9.2 and will be removed in future versions of OIB")]
        public int MaxSetupCount { get; set; }
        [DataMember]
        public int MaxVacOpen { get; set; }
        [DataMember]
        public int MinVacDiff { get; set; }
        [DataMember]
        public int CubicVac { get; set; }
        [DataMember]
        public int NonCubicVac { get; set; }
        [DataMember]
        public int VacTolLeaky { get; set; }
        [DataMember]
        public int VacTolDirty { get; set; }
        [DataMember]
        public NozzleCrossSection CrossSection { get; set; }
        [DataMember]
        public bool Supports0201 { get; set; }
        [DataMember, Obsolete]
        public ResourceIDs BaseTypeID { get; set; }
        [DataMember]
        public double MaxDiameter { get; set; }
        [DataMember]
        public double RealHeight { get; set; }
        [DataMember]
        public bool CanHandleSmallForces { get; set; }
        [DataMember]
        public bool IsLowForce { get; set; }
        [DataMember, Obsolete("This property was removed in SIPLACE Pro V9.2 and will be removed in future versions of OIB")]
        public bool CanBeUsedWithComponentSensor { get; set; }
        /// <summary>
        /// Comments, Comments_CR and Comments_CR_Long are three separate dictionaries keyed by int.
        /// Assigning one leaves the others untouched, and only Comments_CR_Long appears in
        /// ToString.
        /// </summary>
        [DataMember]
        public Dictionary<int, string> Comments { get; set; }
        [DataMember, Obsolete]
        public NozzleMeasureMode NozzleMeasureModeVacuum { get; set; }
        [DataMember, Obsolete]
        public NozzleMeasureMode NozzleMeasureModeHeight { get; set; }
        [DataMember]
        public bool ForceContactlessPickup { get; set; }
        [DataMember, Obsolete("This property was removed in SIPLACE Pro V9.2 and will be removed in future versions of OIB")]
        public bool EarlyAirKiss { get; set; }
        [DataMember]
        public bool Supports01005 { get; set; }
        [DataMember]
        public RotationSymetricOutline InterferingOutline { get; set; }
        /// <summary>
        /// Order=2 puts Mass, ComponentAdhesionCoefficient and DpMomentOfInertia after every
        /// unordered member and before RejectPossible at Order 3. Within the group they are written
        /// by name, not in declaration order.
        /// </summary>
        [DataMember(Order=2)]
        public double Mass { get; set; }
        [DataMember(Order=2)]
        public double ComponentAdhesionCoefficient { get; set; }
        /// <summary>
        /// DefaultValue(0) is only component-model metadata. It does not initialize the property,
        /// because a new instance holds 0.0 from the CLR default anyway, and the data-contract
        /// serializer does not use it to omit zeros.
        /// </summary>
        [DefaultValue(0), DataMember(Order=2)]
        public double DpMomentOfInertia { get; set; }
        [DataMember(Order=3)]
        public bool RejectPossible { get; set; }
        [DataMember(Order=7), Obsolete]
        public RotationSymetryAxisAngle RotationSymetryAxisAngle { get; set; }
        [DataMember(Order=7)]
        public AdvancedNozzleSettings AdvancedSettings { get; set; }
        /// <summary>
        /// The inner key here is int, while Comments_CR_Long at Order 26 has the same shape with a
        /// long inner key. No code in this class copies between them.
        /// </summary>
        [DataMember(Order=8), Obsolete("Please use the new Comments_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }
        [DataMember(Order=12)]
        public bool IdScan { get; set; }
        [DataMember(Order=12)]
        public int ScanId { get; set; }
        [DataMember(Order=14)]
        public List<ExternalLink> ExternalLinks { get; set; }
        [DataMember(Order=15)]
        public bool Supports03015 { get; set; }
        /// <summary>
        /// 0x10 is 16, so these six _Int members come after Supports03015 (Order 15) and before
        /// HasAdvancedSettings (Order 20). They are plain ints with no conversion to or from the
        /// enum-typed members of similar name.
        /// </summary>
        [DataMember(Order=0x10)]
        public int Sort_Int { get; set; }
        [DataMember(Order=0x10)]
        public int Material_Int { get; set; }
        [DataMember(Order=0x10)]
        public int BaseTypeID_Int { get; set; }
        [DataMember(Order=0x10)]
        public int NozzleMeasureModeVacuum_Int { get; set; }
        [DataMember(Order=0x10)]
        public int NozzleMeasureModeHeight_Int { get; set; }
        [DataMember(Order=0x10)]
        public int RotationSymetryAxisAngle_Int { get; set; }
        [DataMember(Order=20)]
        public bool HasAdvancedSettings { get; set; }
        [DataMember(Order=20)]
        public bool IsMechanicalGripper { get; set; }
        [DataMember(Order=0x18)]
        public bool SoftTouch { get; set; }
        [DataMember(Order=0x18)]
        public double AllowedMaximumForce { get; set; }
        /// <summary>
        /// 0x1a is 26, so this dictionary and NozzleContaminationScan are written after the Order
        /// 24 pair, SoftTouch and AllowedMaximumForce.
        /// </summary>
        [DataMember(Order=0x1a)]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }
        [DataMember(Order=0x1a)]
        public NozzleContaminationScan NozzleContaminationScan { get; set; }
        [DataMember(Order=0x1b)]
        public bool HighForceNozzleInterfaceClamping { get; set; }
        /// <summary>
        /// 0x1f is 31, the highest Order in the class, so these three members are written last, by
        /// name: NozzleTipDIPF, then VisionNozzleTipScanning, then VisionNozzleTipScanningRate.
        /// </summary>
        [DataMember(Order=0x1f)]
        public NozzleTipDIPF NozzleTipDIPF { get; set; }
        [DataMember(Order=0x1f)]
        public bool VisionNozzleTipScanning { get; set; }
        [DataMember(Order=0x1f)]
        public int VisionNozzleTipScanningRate { get; set; }

        /// <summary>
        /// Builds a "Name: value, " sequence that starts with base.ToString(). All appends share
        /// one try whose catch discards the exception, so any step that throws yields the text
        /// gathered up to that point. Members such as Sort, Material, Comments, Comments_CR,
        /// AdvancedSettings and MaterialNumber are not written, and the enum-typed ones are
        /// reported through their _Int forms.
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("Sort_Int: {0}, ", this.Sort_Int);
                sb.AppendFormatSafe("TypeRingColor: {0}, ", this.TypeRingColor);
                sb.AppendFormatSafe("SortRingColor: {0}, ", this.SortRingColor);
                sb.AppendFormatSafe("Material_Int: {0}, ", this.Material_Int);
                sb.AppendFormatSafe("Concave: {0}, ", this.Concave);
                sb.AppendFormatSafe("ConcaveDiameter: {0}, ", this.ConcaveDiameter);
                sb.AppendFormatSafe("ConcaveWidth: {0}, ", this.ConcaveWidth);
                sb.AppendFormatSafe("FlatDiameter: {0}, ", this.FlatDiameter);
                sb.AppendFormatSafe("VacuumCrossSection: {0}, ", this.VacuumCrossSection);
                sb.AppendFormatSafe("MCNumber: {0}, ", this.MCNumber);
                sb.AppendFormatSafe("MaxVacOpen: {0}, ", this.MaxVacOpen);
                sb.AppendFormatSafe("MinVacDiff: {0}, ", this.MinVacDiff);
                sb.AppendFormatSafe("CubicVac: {0}, ", this.CubicVac);
                sb.AppendFormatSafe("NonCubicVac: {0}, ", this.NonCubicVac);
                sb.AppendFormatSafe("VacTolLeaky: {0}, ", this.VacTolLeaky);
                sb.AppendFormatSafe("VacTolDirty: {0}, ", this.VacTolDirty);
                sb.AppendFormatSafe("CrossSection: {0}, ", this.CrossSection);
                sb.AppendFormatSafe("Supports0201: {0}, ", this.Supports0201);
                sb.AppendFormatSafe("BaseTypeID_Int: {0}, ", this.BaseTypeID_Int);
                sb.AppendFormatSafe("MaxDiameter: {0}, ", this.MaxDiameter);
                sb.AppendFormatSafe("RealHeight: {0}, ", this.RealHeight);
                sb.AppendFormatSafe("CanHandleSmallForces: {0}, ", this.CanHandleSmallForces);
                sb.AppendFormatSafe("IsLowForce: {0}, ", this.IsLowForce);
                // If Log() throws here, the catch below drops every later field from the result.
                sb.AppendFormatSafe("Comments_CR_Long: {0}, ", this.Comments_CR_Long.Log());
                sb.AppendFormatSafe("ForceContactlessPickup: {0}, ", this.ForceContactlessPickup);
                sb.AppendFormatSafe("Supports01005: {0}, ", this.Supports01005);
                sb.AppendFormatSafe("InterferingOutline: {0}, ", this.InterferingOutline);
                sb.AppendFormatSafe("Mass: {0}, ", this.Mass);
                sb.AppendFormatSafe("ComponentAdhesionCoefficient: {0}, ", this.ComponentAdhesionCoefficient);
                sb.AppendFormatSafe("DpMomentOfInertia: {0}, ", this.DpMomentOfInertia);
                sb.AppendFormatSafe("RotationSymetryAxisAngle_Int: {0}, ", this.RotationSymetryAxisAngle_Int);
                sb.AppendFormatSafe("IdScan: {0}, ", this.IdScan);
                sb.AppendFormatSafe("ScanId: {0}, ", this.ScanId);
                sb.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
                sb.AppendFormatSafe("Supports03015: {0}, ", this.Supports03015);
                sb.AppendFormatSafe("HasAdvancedSettings: {0}, ", this.HasAdvancedSettings);
                sb.AppendFormatSafe("IsMechanicalGripper: {0}, ", this.IsMechanicalGripper);
                sb.AppendFormatSafe("NominalHeight: {0}, ", this.NominalHeight);
                sb.AppendFormatSafe("NozzleMeasureModeVacuum_Int: {0}, ", this.NozzleMeasureModeVacuum_Int);
                sb.AppendFormatSafe("NozzleMeasureModeHeight_Int: {0}, ", this.NozzleMeasureModeHeight_Int);
                sb.AppendFormatSafe("RejectPossible: {0}, ", this.RejectPossible);
                sb.AppendFormatSafe("SoftTouch: {0}, ", this.SoftTouch);
                sb.AppendFormatSafe("AllowedMaximumForce: {0}, ", this.AllowedMaximumForce);
                sb.AppendFormatSafe("NozzleContaminationScan: {0}, ", this.NozzleContaminationScan);
                sb.AppendFormatSafe("HighForceNozzleInterfaceClamping: {0}, ", this.HighForceNozzleInterfaceClamping);
                sb.AppendFormatSafe("NozzleTipDIPF: {0}, ", this.NozzleTipDIPF);
                sb.AppendFormatSafe("VisionNozzleTipScanning: {0}, ", this.VisionNozzleTipScanning);
                sb.AppendFormatSafe("VisionNozzleTipScanningRate: {0}, ", this.VisionNozzleTipScanningRate);
            }
            catch
            {
            }
            return sb.ToString();
        }

        /// <summary>
        /// This member has no Order, so despite being declared last it is serialized in the first,
        /// unordered group, sorted by name among the other members without an Order. ToString
        /// leaves it out.
        /// </summary>
        [DataMember]
        public string MaterialNumber { get; set; }
    }
}
