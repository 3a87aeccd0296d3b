namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using System.Text;

    using Architecture.BaseClasses;

    using Cyretix.As.Oib.Common.Utilities;
    using SiplacePro.Contracts.Data.Business.Types;
    
    
    /// <summary>
    /// Class for defining Position Attributes for support pins
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "SpecificSupportPinPositionConfig")]
    public class SpecificSupportPinPositionConfig : NonServerObjectBase
    {
        #region fields and properties

        /// <summary>
        /// Gets or sets the position attribute the support pin can deal with.
        /// </summary>
        [DataMember]
        [System.Obsolete]
        public SupportPinPositionAttribute PositionAttribute { get; set; }
            
            /// <summary>
        /// Gets or sets if the support pin should not be placed in this position.
        /// </summary>
        [DataMember(Order = 9)]
        public bool Omit { get; set; }

            /// <summary>
        /// Gets or sets a value indicating whether the support pin required in this position
        /// </summary>
        [DataMember(Order = 9)]
        public bool Required { get; set; }
        
        #endregion

        #region methods

        /// <summary>
        /// Converts the class to string.
        /// </summary>
        /// <returns>A string representing the class.</returns>
        public override string ToString()
        {
            // Only the base text and Omit are written here. PositionAttribute and Required do not
            // appear in the log line.
            StringBuilder builder = new StringBuilder();
            // The catch guarantees that logging this record never throws, even if the base
            // ToString fails.
            try
            {
                // The base text is written first, consistent with the other records in this
                // namespace.
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // Omit and Required share serialization order 9, so the contract orders them among
                // themselves by name.
                builder.AppendFormatSafe("Omit: {0}, ", this.Omit);
            }
            catch
            {
                // do not throw out messages or errors...
            }
            // The result is the text appended before any failure, possibly only the base part.
            return builder.ToString();
        }

        #endregion
    }
}
