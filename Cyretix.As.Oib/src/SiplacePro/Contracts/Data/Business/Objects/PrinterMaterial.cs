#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    
    /// <summary>
    /// Describes the paste deposition and cleaning setup of a particular paste.
    /// </summary>
    /// <remarks>
    /// Paste Attributes that have an influence on the machine setup are paste weight (if the deposition station is equipped with a weighing device), norma clean, extra clean, buffer time.
    /// </remarks>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "PrinterMaterial")]
    public class PrinterMaterial : NamedObjectBase
    {
        /// <summary>
        /// Documentation warnings are off for this file, so these members have no summaries.
        /// </summary>
        [DataMember]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }
        
        /// <summary>
        /// The int-keyed comments are serialized but not written by ToString.
        /// </summary>
        [DataMember]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }
        
        /// <summary>
        /// May be null after deserialization; Log on it runs inside the try.
        /// </summary>
        [DataMember]
        public List<ExternalLink> ExternalLinks { get; set; }

        /// <summary>
        /// A plain string that may be null; it then appends as empty text.
        /// </summary>
        [DataMember]
        public string LastUpdateInDoraVersion { get; set; }

        /// <summary>
        /// squeegeeForce and SqueegeeSpeed
        /// </summary>
        /// <value>The squeegee material.</value>
        [DataMember]
        public SqueegeeMaterial SqueegeeMaterial { get; set; }

        /// <summary>
        /// reflowSpeed, paintingPressure, paintingSuction - Pressure and Sucktion only used whenever sidewiper is dosing paste
        /// </summary>
        /// <value>The pro flow classic.</value>
        [DataMember]
        public ProFlowMaterialClassic ProFlowClassic { get; set; }
        /// <summary>
        /// flowSpeed, paintingPressure, paintingSuction
        /// </summary>
        /// <value>The pro flow ATX.</value>
        [DataMember]
        public ProFlowMaterialAtx ProFlowAtx { get; set; }

        /// <summary>
        /// Gets or sets the compatible applicator types_ long_ int.
        /// </summary>
        /// <value>The compatible applicator types_ long_ int.</value>
        [DataMember]
        public List<System.Collections.Generic.KeyValuePair<long, int>> CompatibleApplicatorTypes_Long_Int { get; set; }

        /// <summary>
        /// Gets or sets the Verification rules defined for a dosing unit.
        /// </summary>
        [DataMember]
        public VerificationRules VerificationRules { get; set; }


        #region Serialization

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents the current whole <see cref="PrinterMaterial" />.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents the current whole <see cref="PrinterMaterial" />.</returns>
        public override string ToString()
        {
            // Outside the try so text built before a failure is still returned.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                // The label reads "Comments_Long" while the value is Comments_CR_Long; a null
                // dictionary ends the summary here.
                sb.AppendFormatSafe("Comments_Long: {0}, ", this.Comments_CR_Long.Log());
                sb.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
                sb.AppendFormatSafe("LastUpdateInDoraVersion: {0}, ", this.LastUpdateInDoraVersion);
                sb.AppendFormatSafe("SqueegeeMaterial: {0}, ", this.SqueegeeMaterial);
                sb.AppendFormatSafe("ProFlowClassic: {0}, ", this.ProFlowClassic);
                sb.AppendFormatSafe("ProFlowAtx: {0}, ", this.ProFlowAtx);
                // Kept as a list of pairs, so duplicate keys appear in the log as stored.
                sb.AppendFormatSafe("CompatibleApplicatorTypes_Long_Int: {0}, ", this.CompatibleApplicatorTypes_Long_Int.Log());
                sb.AppendFormatSafe("VerificationRules: {0}, ", this.VerificationRules);
            }
            catch
            {
            }

            // Returns the built text with its trailing ", ".
            return sb.ToString();
        }
        #endregion // Serialization
    } // class
} // namespace
