/*
 * Carries the settings of one glue dot as a data contract: an inspect flag, a diameter with its
 * DiameterTol value, an X/Y offset and a target rectangle size. Instances travel through the data
 * contract serializer. ToString flattens them into a single log line that starts with the base
 * class text.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Text;
    
    /// <summary>
    /// The contract Name and Namespace set the XML identity. Renaming the class or moving it to
    /// another C# namespace leaves the XML unchanged, but editing these strings changes what it
    /// reads and writes.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "GlueDot", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class GlueDot : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        /// <summary>
        /// No member sets Order or IsRequired, so members serialize alphabetically by name. A
        /// payload that omits one leaves it at its default, false or 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Boolean Inspect
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double Diameter
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double DiameterTol
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double OffsetX
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double OffsetY
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double TargetRectangleSizeX
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double TargetRectangleSizeY
        {
            get;
            set;
        }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();
            // Any exception during formatting is swallowed, and the text appended before it is
            // still returned, so the log line may end early.
            try
            {
                retVal.AppendFormatSafe("{0}, ", base.ToString());
                retVal.AppendFormatSafe("Inspect: {0}, ", this.Inspect);
                retVal.AppendFormatSafe("Diameter: {0}, ", this.Diameter);
                retVal.AppendFormatSafe("DiameterTol: {0}, ", this.DiameterTol);
                retVal.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
                retVal.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
                retVal.AppendFormatSafe("TargetRectangleSizeX: {0}, ", this.TargetRectangleSizeX);
                retVal.AppendFormatSafe("TargetRectangleSizeY: {0}, ", this.TargetRectangleSizeY);
            }
            catch { }

            return retVal.ToString();
        }
    }
}
