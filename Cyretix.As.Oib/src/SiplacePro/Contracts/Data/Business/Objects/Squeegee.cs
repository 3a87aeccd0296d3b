namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;
    using Architecture.BaseClasses;
    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// Represents a actual squeegee model.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "Squeegee")]
    public class Squeegee : NamedObjectBase
    {
        #region fields and properties
        /// <summary>
        ///Comments which refer to process relevant or important information for this object.
        /// </summary>
        [DataMember]
        public Dictionary<int, System.Collections.Generic.KeyValuePair<long, string>> Comments_CR_Long { get; set; }

            /// <summary>
        ///Describes a link from a object to an external source of information and refers to it via a URI. Examples: Google Maps, Google News.
        /// </summary>
        [DataMember]
        public List<ExternalLink> ExternalLinks { get; set; }
        
        /// <summary>
        ///Last update in which the model data was changed under the system version.
        /// </summary>
        [DataMember]
        public string LastUpdateInDoraVersion { get; set; }
        
        /// <summary>
        ///Denotes the catalogue article number or part number of the squeegee.
        /// </summary>
        [DataMember]
        public string PartNumber { get; set; }

            /// <summary>
        ///Total length of the squeegee.
        /// </summary>
        [DataMember]
        public double Length { get; set; }

            /// <summary>
        /// Slightly below this pressure low pressure warnings can be expected.
        /// In this case the squeegee might wear down faster.
        /// </summary>
        [DataMember]
        public double NominalMinPressure { get; set; }

            /// <summary>
        /// Slightly above this pressure high pressure warnings can be expected.
        /// In this case the squeegee might wear down faster.
        /// </summary>
        [DataMember]
        public double NominalMaxPressure { get; set; }

            /// <summary>
        /// The range that is regarded safe for operating the squeegee. The squeegee will wear down normally between NominalMinPressure and NominalMaxPressure.<br/>
        /// Usually this pressure is calculated by print speed and angle to Stencil.
        /// </summary>
        [DataMember]
        public double NominalPressure { get; set; }

            /// <summary>
        /// Fixed angle of squeegee relative to stencil. 0 degrees implies perpendicular.
        /// </summary>
        [DataMember]
        public double Angle { get; set; }

            /// <summary>
        /// Distance along X-axis between center of squeegee and dispense beam.<br/>
        /// </summary>
        [DataMember]
        public double DispenseOffset { get; set; }

            /// <summary>
        /// Length of the springs in the Z-axis of the squeegee holders, measured from the base (attached to the heel) to the springs horizontal center line, around which the squeegee will pivot.
        /// </summary>
        [DataMember]
        public double Pitch { get; set; }

            /// <summary>
        /// Length of blade extending past center of springs. <br/>
        /// </summary>
        [DataMember]
        public double Overhang { get; set; }

            /// <summary>
        /// Materials this squeegee supports.
        /// </summary>
        [DataMember]
        public string Material { get; set; }

            /// <summary>
        ///Describes the special verification rules for squeegee items.
        /// </summary>
        [DataMember]
        public VerificationRules VerificationRules { get; set; }
            #endregion

        #region Methods

        /// <summary>
        /// Converts the class to string.
        /// </summary>
        /// <returns>A string representing the class.</returns>
        public override string ToString()
        {
            // The squeegee record logs its comments, its links and all geometry and pressure
            // values. Since it derives from NamedObjectBase, the base text likely carries the
            // name.
            StringBuilder builder = new StringBuilder();
            // With many fields and two collections, a failure in any step only truncates the log
            // line and is never rethrown.
            try
            {
                // The base object text comes first, so the squeegee's identity leads the line.
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // The label reads "Comments_Long" although the property is Comments_CR_Long.
                // Search the logs for the label as written.
                builder.AppendFormatSafe("Comments_Long: {0}, ", this.Comments_CR_Long.Log());
                // The collections are formatted with the Log helper instead of their default
                // ToString, which would only print the type name.
                builder.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
                // String fields are inserted as they are. An empty or null string yields an empty
                // value after the label.
                builder.AppendFormatSafe("LastUpdateInDoraVersion: {0}, ", this.LastUpdateInDoraVersion);
                builder.AppendFormatSafe("PartNumber: {0}, ", this.PartNumber);
                builder.AppendFormatSafe("Length: {0}, ", this.Length);
                // The three pressure values are logged in min, max, nominal order. That order
                // differs from their meaning, where the nominal value lies between min and max.
                builder.AppendFormatSafe("NominalMinPressure: {0}, ", this.NominalMinPressure);
                builder.AppendFormatSafe("NominalMaxPressure: {0}, ", this.NominalMaxPressure);
                builder.AppendFormatSafe("NominalPressure: {0}, ", this.NominalPressure);
                // Per the property documentation, an angle of 0 means the squeegee is
                // perpendicular to the stencil.
                builder.AppendFormatSafe("Angle: {0}, ", this.Angle);
                builder.AppendFormatSafe("DispenseOffset: {0}, ", this.DispenseOffset);
                builder.AppendFormatSafe("Pitch: {0}, ", this.Pitch);
                builder.AppendFormatSafe("Overhang: {0}, ", this.Overhang);
                builder.AppendFormatSafe("Material: {0}, ", this.Material);
                // The verification rules are written through their own ToString as a nested value
                // on the same line.
                builder.AppendFormatSafe("VerificationRules: {0}, ", this.VerificationRules);
            }
            catch
            {
                // do not throw out messages or errors...
            }
            // The line may end early if a step threw. Otherwise every field ends with ", ".
            return builder.ToString();
        }
        
        #endregion
    }
}
