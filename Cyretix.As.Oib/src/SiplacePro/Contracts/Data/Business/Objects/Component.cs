using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Class to transfer a component.
    /// </summary>
    [DataContract(Name = "Component", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Component : IRestrictionObjectBase
    {
        /// <summary>
        /// ActionProperties
        /// </summary>
        [DataMember]
        public int ActionProperties
        { get; set; }
        /// <summary>
        /// ComponentShape
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new ComponentShape_Long property instead.")]
        public int ComponentShape
        {
            // The getter narrows ComponentShape_Long with an unchecked cast, so a shape value
            // above int.MaxValue comes back truncated to its low 32 bits; for example 4294967297
            // reads as 1.
            get
            {
                return (int)this.ComponentShape_Long;
            }
            // Both the obsolete int property and ComponentShape_Long are data members, so on
            // deserialization whichever arrives last wins; a nonzero long value can be overwritten
            // by the int one if they disagree.
            set
            {
                // The int widens to long with no loss, so a value set here reads back unchanged
                // through either property.
                this.ComponentShape_Long = value;
            }
        }
        /// <summary>
        /// MaxSetupCount
        /// </summary>
        [DataMember]
        public int MaxSetupCount
        { get; set; }
        /// <summary>
        /// Barcode list for the part
        /// </summary>
        [DataMember]
        public List<Barcode> Barcodes
        { get; set; }
        /// <summary>
        /// Returns the dictionary mapping IReserveType keys to FeederOffset values for this component.
        /// </summary>
        [DataMember]
        public Dictionary<IReserveType, FeederOffset> ReserveTypes
        { get; set; }
        /// <summary>
        /// Pitch
        /// </summary>
        [DataMember]
        public int Pitch
        { get; set; }
        /// <summary>
        /// Components Per Reel
        /// </summary>
        [DataMember]
        public int ComponentsPerReel
        { get; set; }
        /// <summary>
        /// Indicates how the part is to be verified.
        /// </summary>
        [DataMember]
        [Obsolete]
        public ValidationMode ValidationMode
        { get; set; }
        /// <summary>
        /// RejectFeeder
        /// </summary>
        [DataMember]
        public bool RejectFeeder
        { get; set; }
        /// <summary>
        /// DippingActive
        /// </summary>
        [DataMember]
        public bool DippingActive
        { get; set; }
        /// <summary>
        /// Number of repicks
        /// </summary>
        [DataMember]
        public int NumberOfRepicks
        { get; set; }
        /// <summary>
        /// Default feeder type
        /// </summary>
        [DataMember]
        public IFeederType DefaultFeederType
        { get; set; }
        /// <summary>
        /// Default reserve type
        /// </summary>
        [DataMember]
        public IReserveType DefaultReserveType
        { get; set; }
        /// <summary>
        /// Returns whole dictionary of comments.
        /// </summary>
        [DataMember]
        public Dictionary<int, string> Comments
        { get; set; }
        /// <summary>
        /// Returns the default feeder type for this part type.
        /// </summary>
        [DataMember]
        public IFeederType DefaultFeederTypeObject
        { get; set; }
        /// <summary>
        /// Returns the default reserve type for this part type.
        /// </summary>
        [DataMember]
        public IReserveType DefaultReserveTypeObject
        { get; set; }
        /// <summary>
        /// Returns the reserve type for a part type.
        /// </summary>
        [DataMember(Order = 7)]
        public IReserveType EffectiveDefaultReserveType
        { get; set; }
        /// <summary>
        /// Returns the feeder type for a part type.
        /// </summary>
        [DataMember(Order = 7)]
        public IFeederType EffectiveDefaultFeederType
        { get; set; }
        /// <summary>
        /// Returns the component type.
        /// </summary>
        [DataMember(Order = 7)]
        [Obsolete]
        public ComponentType ComponentType
        { get; set; }
        /// <summary>
        /// Returns whole dictionary of comments.
        /// </summary>
        [DataMember(Order = 8)]
        [Obsolete("Please use the new Comments_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR
        { get; set; }
        /// <summary>
        /// Indicates whether shortage tracking is used.
        /// </summary>
        [DataMember(Order = 9)]
        public bool ShortageTracking
        { get; set; }
        /// <summary>
        /// Specifies whether the orientation check by an operator shall be applied when the component is set up.
        /// </summary>
        [DataMember(Order = 12)]
        public bool OrientationCheckByOperator
        { get; set; }
        /// <summary>
        /// TRUE if the X- and Y-position on the nozzle and the rotation angle
        /// shall be measured for each picked part. This provides more
        /// flexibility, but leads to a decrease of shuttle movement
        /// optimization capabilities.
        /// FALSE if the above-mentioned positions get measured only once per
        /// station type and, if necessary, just a theta reset is carried out at
        /// the pickup position.
        /// </summary>
        [DataMember(Order = 12)]
        public bool MeasurePickupPositionPerPick
        { get; set; }
        /// <summary>
        /// Returns the list of external links. These links point to related information in other IT-systems.
        /// </summary>
        [DataMember(Order = 14)]
        public List<ExternalLink> ExternalLinks
        { get; set; }

        /// <summary>
        /// Indicates how the part is to be verified, once it has been picked off the feeder and
        /// before being transferred to the component check.
        /// </summary>
        [DataMember(Order = 16)]
        public int ValidationMode_Int
        { get; set; }
        /// <summary>
        /// Returns the component type.
        /// </summary>
        [DataMember(Order = 16)]
        public int ComponentType_Int
        { get; set; }

        /// <summary>
        /// ScanIndividualBarcode
        /// </summary>
        [DataMember(Order = 19)]
        public bool ScanIndividualBarcode
        { get; set; }

        /// <summary>
        /// With this property, it is possible to define alternative component shapes for this component.
        /// </summary>
        [DataMember(Order = 22)]
        public AlternativeComponentShapeDefinitions AlternativeComponentShapeDefinitions
        { get; set; }

        /// <summary>
        /// Option shows, if the part shall be verified electrical
        /// </summary>
        [DataMember(Order = 24)]
        public bool VerifyElectrical
        { get; set; }

        /// <summary>
        /// This property controls if absent leads should be accepted and configures side when to measure top
        /// </summary>
        [DataMember(Order = 24)]
        public ElectricalEntity ElectricalEntity
        { get; set; }
        /// <summary>
        /// This property controls what happens when the component fails electrical verification
        /// </summary>
        [DataMember(Order = 24)]
        public ElectricalVerificationHandling ElectricalVerificationHandling
        { get; set; }
        /// <summary>
        /// This property indicates how frontside to backside offset shall be measured for fine pitch parts
        /// </summary>
        [DataMember(Order = 25)]
        public FrontBacksideOffsetMeasurement FrontBacksideOffsetMeasurement
        { get; set; }
        /// <summary>
        /// Returns whole dictionary of comments_CR.
        /// </summary>
        [DataMember(Order = 26)]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long
        { get; set; }
        /// <summary>
        /// Shape of component
        /// </summary>
        [DataMember(Order = 26)]
        public long ComponentShape_Long
        { get; set; }
        /// <summary>
        /// This property indicates how check for cracked dies shall be done
        /// </summary>
        [DataMember(Order = 26)]
        public CrackedDieInspection CrackedDieInspection
        { get; set; }
        /// <summary>
        /// Alternative track handling.
        /// </summary>
        [DataMember(Order = 26)]
        public int AlternativeTrackHandling_Int
        { get; set; }
        /// <summary>
        /// Indicates if the individual barcodes of components with a BGA barcode set shall be verified
        /// </summary>
        [DataMember(Order = 26)]
        public bool ScanIndividualBarcodeOnBottom
        { get; set; }
        /// <summary>
        /// This property indicates how pickup rejects (after component check) shall be handled
        /// </summary>
        [DataMember(Order = 27)]
        public PickupRejectRateHandling IndividualPickupRejectRateHandling
        { get; set; }
        /// <summary>
        /// If you set this property true, X feeder automatic pitch learning will be performed.
        /// The pitch will be learned based on component packing characteristics and pickup difficulty
        /// </summary>
        [DataMember(Order = 28)]
        public bool AutomaticPitchLearning
        { get; set; }
        /// <summary>
        /// This sets the cycle when to learn pitch. Setting value zero means that learning will not be performed.
        /// </summary>
        [DataMember(Order = 28)]
        public int AutomaticPitchLearningCycle
        { get; set; }
        /// <summary>
        /// Indicates how orientation check is handled.
        /// </summary>
        [DataMember(Order = 28)]
        public int OrientationCheckMode_Int
        { get; set; }
        /// <summary>
        /// Object that defines period at which automatic orientation check shall be performed
        /// </summary>
        [DataMember(Order = 28)]
        public PeriodSettings AutomaticOrientationCheckSettings
        { get; set; }
        /// <summary>
        /// With this property, it is possible to configure additional processing steps according to the component's configuration.
        /// </summary>
        [DataMember(Order = 28)]
        public List<ProcessingStep> AdditionalProcessingSteps
        { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // The whole record is flattened into one comma-separated line for logging, with each
            // value written as "Name: value, ".
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            // Any exception while formatting is swallowed, so the method returns whatever was
            // appended before the failure instead of throwing from logging code.
            try
            {
                // The base text comes first so the line starts with what the base type prints for
                // identification.
                s.AppendFormatSafe("{0}, ", base.ToString());
                s.AppendFormatSafe("ActionProperties: {0}, ", this.ActionProperties);
                s.AppendFormatSafe("MaxSetupCount: {0}, ", this.MaxSetupCount);
                // Log() is an extension method called on the list itself; if it does not handle a
                // null list, the resulting exception ends the output here and the catch returns
                // the partial text.
                s.AppendFormatSafe("Barcodes: {0}, ", this.Barcodes.Log());
                s.AppendFormatSafe("ReserveTypes: {0}, ", this.ReserveTypes.Log());
                s.AppendFormatSafe("ComponentsPerReel: {0}, ", this.ComponentsPerReel);
                // Only the _Int forms of the validation mode and component type are logged, so the
                // obsolete enum properties of the same meaning never appear in the line.
                s.AppendFormatSafe("ValidationMode_Int: {0}, ", this.ValidationMode_Int);
                s.AppendFormatSafe("RejectFeeder: {0}, ", this.RejectFeeder);
                s.AppendFormatSafe("DippingActive: {0}, ", this.DippingActive);
                s.AppendFormatSafe("NumberOfRepicks: {0}, ", this.NumberOfRepicks);
                s.AppendFormatSafe("DefaultFeederType: {0}, ", this.DefaultFeederType);
                s.AppendFormatSafe("DefaultReserveType: {0}, ", this.DefaultReserveType);
                // Only Comments_CR_Long is logged; Comments and the obsolete Comments_CR are left
                // out of the line.
                s.AppendFormatSafe("Comments_CR_Long: {0}, ", this.Comments_CR_Long.Log());
                s.AppendFormatSafe("Pitch: {0}, ", this.Pitch);
                s.AppendFormatSafe("ComponentType_Int: {0}, ", this.ComponentType_Int);
                s.AppendFormatSafe("ShortageTracking: {0}, ", this.ShortageTracking);
                s.AppendFormatSafe("OrientationCheckByOperator: {0}, ", this.OrientationCheckByOperator);
                s.AppendFormatSafe("MeasurePickupPositionPerPick: {0}, ", this.MeasurePickupPositionPerPick);
                s.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
                s.AppendFormatSafe("ScanIndividualBarcode: {0}, ", this.ScanIndividualBarcode);
                // Objects without a Log() helper are formatted through their own ToString(), so
                // their detail depends on that override.
                s.AppendFormatSafe("AlternativeComponentShapeDefinitions: {0}, ", this.AlternativeComponentShapeDefinitions);
                // ComponentShape is not logged separately because it only mirrors this value.
                s.AppendFormatSafe("ComponentShape_Long: {0}, ", this.ComponentShape_Long);
                s.AppendFormatSafe("DefaultFeederTypeObject: {0}, ", this.DefaultFeederTypeObject);
                s.AppendFormatSafe("DefaultReserveTypeObject: {0}, ", this.DefaultReserveTypeObject);
                s.AppendFormatSafe("EffectiveDefaultReserveType: {0}, ", this.EffectiveDefaultReserveType);
                s.AppendFormatSafe("EffectiveDefaultFeederType: {0}, ", this.EffectiveDefaultFeederType);
                s.AppendFormatSafe("VerifyElectrical: {0}, ", this.VerifyElectrical);
                s.AppendFormatSafe("ElectricalEntity: {0}, ", this.ElectricalEntity);
                s.AppendFormatSafe("ElectricalVerificationHandling: {0}, ", this.ElectricalVerificationHandling);
                s.AppendFormatSafe("FrontBacksideOffsetMeasurement: {0}, ", this.FrontBacksideOffsetMeasurement);
                s.AppendFormatSafe("CrackedDieInspection: {0}, ", this.CrackedDieInspection);
                s.AppendFormatSafe("AlternativeTrackHandling_Int: {0}, ", this.AlternativeTrackHandling_Int);
                s.AppendFormatSafe("ScanIndividualBarcodeOnBottom: {0}, ", this.ScanIndividualBarcodeOnBottom);
                s.AppendFormatSafe("IndividualPickupRejectRateHandling: {0}, ", this.IndividualPickupRejectRateHandling);
                s.AppendFormatSafe("AutomaticPitchLearning: {0}, ", this.AutomaticPitchLearning);
                s.AppendFormatSafe("AutomaticPitchLearningCycle: {0}, ", this.AutomaticPitchLearningCycle);
                s.AppendFormatSafe("OrientationCheckMode_Int: {0}, ", this.OrientationCheckMode_Int);
                s.AppendFormatSafe("AutomaticOrientationCheckSettings: {0}, ", this.AutomaticOrientationCheckSettings);
                // Every entry keeps the trailing ", ", so the finished line always ends with a
                // comma and a space.
                s.AppendFormatSafe("AdditionalProcessingSteps: {0}, ", this.AdditionalProcessingSteps.Log());
            }
            catch { }

            // Returns the text built so far even when the try block stopped early.
            return s.ToString();
        }
    }
}
