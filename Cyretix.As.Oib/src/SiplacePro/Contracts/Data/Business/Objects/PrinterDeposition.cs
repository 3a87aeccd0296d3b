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
    /// Documentation warnings are disabled for this file, so several members carry no summary.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "PrinterDeposition")]
    public class PrinterDeposition : NamedObjectBase
    {
        /// <summary>
        /// DORA version, that updated master data POST
        /// </summary>
        [DataMember]
        public string LastUpdateInDoraVersion { get; set; }
        
        /// <summary>
        /// The material is referenced by a long key, not by an embedded object.
        /// </summary>
        [DataMember]
        public long Material_Long { get; set; }
        
        /// <summary>
        /// A list of pairs rather than a dictionary, so duplicate keys are allowed and kept in
        /// order.
        /// </summary>
        [DataMember]
        public List<System.Collections.Generic.KeyValuePair<long, int>> CompatibleApplicatorTypes_Long_Int { get; set; }
        
        /// <summary>
        /// The squeegee setup for normal deposition for the squeegee driven dosing unit
        /// </summary>
        /// <value>The squeegee setup.</value>
        [DataMember]
        public SqueegeeSetup SqueegeeSetup { get; set; }
        
        /// <summary>
        /// The normal ProFlow Classic deposition configuration for the quantitative driven dosing unit
        /// </summary>
        /// <value>The pro flow classic.</value>
        [DataMember]
        public ProFlowClassic ProFlowClassic { get; set; }
        
        /// <summary>
        /// The ProFlow ATX deposition configuration for dosing unit applying paste "on the fly"
        /// </summary>
        /// <value>The pro flow ATX.</value>
        [DataMember]
        public ProFlowAtx ProFlowAtx { get; set; }

        /// <summary>
        /// Keyed by int, each entry pairs a long with its text.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<long, string>> Comments_CR_Long { get; set; }
        
        /// <summary>
        /// This int-keyed variant is serialized but not written by ToString.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<int, string>> Comments_CR { get; set; }
        
        /// <summary>
        /// Can be null after deserialization; logging it through Log sits inside the try.
        /// </summary>
        [DataMember]
        public List<ExternalLink> ExternalLinks { get; set; }  


        #region Serialization

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents the current whole <see cref="PrinterDeposition" />.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents the current whole <see cref="PrinterDeposition" />.</returns>
        public override string ToString()
        {
            // Outside the try so the partial summary survives an exception.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());

                sb.AppendFormatSafe("LastUpdateInDoraVersion: {0}, ", this.LastUpdateInDoraVersion);
                
                sb.AppendFormatSafe("Material_Long: {0}, ", this.Material_Long);
                // A null list makes Log fail and ends the summary here; the catch swallows it.
                sb.AppendFormatSafe("CompatibleApplicatorTypes_Long_Int: {0}, ", this.CompatibleApplicatorTypes_Long_Int.Log());
                sb.AppendFormatSafe("SqueegeeSetup: {0}, ", this.SqueegeeSetup);
                sb.AppendFormatSafe("ProFlowClassic: {0}, ", this.ProFlowClassic);
                sb.AppendFormatSafe("ProFlowAtx: {0}, ", this.ProFlowAtx);
                // The label reads "Comments_Long" while the value comes from Comments_CR_Long.
                sb.AppendFormatSafe("Comments_Long: {0}, ", this.Comments_CR_Long.Log());
                sb.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
            }
            catch
            {
            }

            // Returns the text built so far, with a trailing ", ".
            return sb.ToString();
        }
        #endregion // Serialization
    } // class
} // namespace
