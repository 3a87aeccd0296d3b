using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{

    /// <summary>
    /// Class to transfer a component package.
    /// </summary>
    [DataContract(Name = "ComponentPackage", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ComponentPackage : NamedObjectBase
    {
        /// <summary>
        /// OffsetX
        /// </summary>
        [DataMember]
        public double OffsetX
        { get; set; }
        /// <summary>
        /// OffsetY
        /// </summary>
        [DataMember]
        public double OffsetY
        { get; set; }
        /// <summary>
        /// OffsetZ
        /// </summary>
        [DataMember]
        public double OffsetZ
        { get; set; }
        /// <summary>
        /// Angle
        /// </summary>
        [DataMember]
        public double Angle
        { get; set; }
        /// <summary>
        /// ToleranceX
        /// </summary>
        [DataMember]
        public double ToleranceX
        { get; set; }
        /// <summary>
        /// ToleranceY
        /// </summary>
        [DataMember]
        public double ToleranceY
        { get; set; }
        /// <summary>
        /// ToleranceZ
        /// </summary>
        [DataMember]
        public double ToleranceZ
        { get; set; }
        /// <summary>
        /// ToleranceAngle
        /// </summary>
        [DataMember]
        public double ToleranceAngle
        { get; set; }
        /// <summary>
        /// DefaultFeederType
        /// </summary>
        [DataMember]
        public IFeederType DefaultFeederType
        { get; set; }
        /// <summary>
        /// OffsetFiducialX
        /// </summary>
        [DataMember]
        public double OffsetFiducialX
        { get; set; }
        /// <summary>
        /// OffsetFiducialY
        /// </summary>
        [DataMember]
        public double OffsetFiducialY
        { get; set; }
        /// <summary>
        /// FiducialType
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new FiducialType_Long property instead.")]
        public int FiducialType
        {
            // The getter narrows FiducialType_Long with an unchecked cast, so values above
            // int.MaxValue come back truncated; for example 4294967298 reads as 2.
            get
            {
                return (int)this.FiducialType_Long;
            }
            // Both this int and FiducialType_Long are data members, so the one deserialized last
            // decides the stored value.
            set
            {
                // Widening to long keeps every int value exactly as it was.
                this.FiducialType_Long = value;
            }
        }
        /// <summary>
        /// WaitTime
        /// </summary>
        [DataMember]
        public int WaitTime
        { get; set; }
        /// <summary>
        /// Returns whole dictionary of comments.
        /// </summary>
        [DataMember]
        public Dictionary<int, string> Comments
        { get; set; }
        /// <summary>
        /// Bulk feeder X profile
        /// </summary>
        [DataMember]
        public int XFeederTravelProfile
        { get; set; }

        /// <summary>
        /// Pitch
        /// </summary>
        [DataMember(Order = 3)]
        public int Pitch
        { get; set; }

        /// <summary>
        /// Returns whole dictionary of comments_CR.
        /// </summary>
        [DataMember(Order = 8)]
        [Obsolete("Please use the new Comments_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR
        { get; set; }

        /// <summary>
        /// Returns the list of external links. These links point to related information in other IT-systems.
        /// </summary>
        [DataMember(Order = 14)]
        public List<ExternalLink> ExternalLinks
        { get; set; }

        /// <summary>
        /// Returns offset that by which the fiducial shall be offset in order to get real fiducial position.
        /// </summary>
        [DataMember(Order = 19)]
        public double OffsetBarcodeFiducialX
        { get; set; }
        /// <summary>
        /// Returns offset that by which the fiducial shall be offset in order to get real fiducial position.
        /// </summary>
        [DataMember(Order = 19)]
        public double OffsetBarcodeFiducialY
        { get; set; }
        /// <summary>
        /// Returns the type of the fiducial (see FiducialType)
        /// </summary>
        [DataMember(Order = 19)]
        [Obsolete ("Please use the new BarcodeFiducialType_Long property instead.")]
        public int BarcodeFiducialType
        {
            // BarcodeFiducialType_Long is narrowed the same way, so only values in int range
            // survive a round trip through this property.
            get
            {
                return (int)this.BarcodeFiducialType_Long;
            }
            // This obsolete member is also serialized, so it can overwrite
            // BarcodeFiducialType_Long during deserialization.
            set
            {
                this.BarcodeFiducialType_Long = value;
            }
        }

        /// <summary>
        /// Bulk feeder X parameter index
        /// </summary>
        [DataMember(Order = 12)]
        public int BulkFeederXParameterIndex
        { get; set; }

        /// <summary>
        /// Indicates whether a custom waiting time should be used for this component package.
        /// </summary>
        [DataMember(Order = 20)]
        public bool CustomWaitingTime
        { get; set; }

        /// <summary>
        /// Returns whole dictionary of comments_CR.
        /// </summary>
        [DataMember(Order = 26)]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long
        { get; set; }
        /// <summary>
        /// Type of the fiducial
        /// </summary>
        [DataMember(Order = 26)]
        public long FiducialType_Long
        { get; set; }
        /// <summary>
        /// Returns the type of the barcode fiducial.
        /// </summary>
        [DataMember(Order = 26)]
        public long BarcodeFiducialType_Long
        { get; set; }
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // The package is written as one comma-separated "Name: value, " line for logging.
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            // Exceptions are swallowed, so a null collection that Log() cannot handle cuts the
            // line short without failing the caller.
            try
            {
                // The base type's text comes first so the line carries the named object's
                // identity.
                s.AppendFormatSafe("{0}, ", base.ToString());
                s.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
                s.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
                s.AppendFormatSafe("OffsetZ: {0}, ", this.OffsetZ);
                s.AppendFormatSafe("Angle: {0}, ", this.Angle);
                s.AppendFormatSafe("ToleranceX: {0}, ", this.ToleranceX);
                s.AppendFormatSafe("ToleranceY: {0}, ", this.ToleranceY);
                s.AppendFormatSafe("ToleranceZ: {0}, ", this.ToleranceZ);
                s.AppendFormatSafe("ToleranceAngle: {0}, ", this.ToleranceAngle);
                s.AppendFormatSafe("DefaultFeederType: {0}, ", this.DefaultFeederType);
                s.AppendFormatSafe("OffsetFiducialX: {0}, ", this.OffsetFiducialX);
                s.AppendFormatSafe("OffsetFiducialY: {0}, ", this.OffsetFiducialY);
                // Only the _Long fiducial types are logged because the obsolete int properties
                // merely mirror them.
                s.AppendFormatSafe("FiducialType_Long: {0}, ", this.FiducialType_Long);
                // Comments and the obsolete Comments_CR are not logged; only Comments_CR_Long is.
                s.AppendFormatSafe("Comments_CR_Long: {0}, ", this.Comments_CR_Long.Log());
                s.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
                s.AppendFormatSafe("OffsetBarcodeFiducialX: {0}, ", this.OffsetBarcodeFiducialX);
                s.AppendFormatSafe("OffsetBarcodeFiducialY: {0}, ", this.OffsetBarcodeFiducialY);
                // BarcodeFiducialType is not logged separately because it mirrors this value.
                s.AppendFormatSafe("BarcodeFiducialType_Long: {0}, ", this.BarcodeFiducialType_Long);
                s.AppendFormatSafe("BulkFeederXParameterIndex: {0}, ", this.BulkFeederXParameterIndex);
                s.AppendFormatSafe("CustomWaitingTime: {0}, ", this.CustomWaitingTime);
                s.AppendFormatSafe("XFeederTravelProfile: {0}, ", this.XFeederTravelProfile);
                s.AppendFormatSafe("Pitch: {0}, ", this.Pitch);
                // The order here differs from the order of the declarations, so a log reader
                // should match values by name, not by position.
                s.AppendFormatSafe("WaitTime: {0}, ", this.WaitTime);
            }
            catch { }

            // Returns the text built so far, always ending with ", ".
            return s.ToString();
        }
    }
}
