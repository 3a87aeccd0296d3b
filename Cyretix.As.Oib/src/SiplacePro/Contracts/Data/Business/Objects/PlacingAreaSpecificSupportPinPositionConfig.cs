/*
 * Holds a serializable dictionary that maps string keys to SpecificSupportPinPositionConfig
 * entries. ToString builds one comma-separated log line from the base object's text followed by
 * the dictionary's Log() output.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// The contract name and namespace are the serialized identity, so both ends must agree on them
    /// for a data contract serializer to match the type.
    /// </summary>
    [DataContractAttribute(Name = "PlacingAreaSpecificSupportPinPositionConfig", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PlacingAreaSpecificSupportPinPositionConfig : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets the specific support pin position configurations.
        /// </summary>
        [DataMember]
        public Dictionary<string, SpecificSupportPinPositionConfig> SpecificSupportPinPositionConfigurations { get; set; }
        /// <summary>
        /// Returns a <see cref="StringBuilder"/> that represents this object.
        /// </summary>
        public override string ToString()
        {
            // The builder is created before the try so that the return after the catch can still
            // use it.
            StringBuilder sb = new StringBuilder();
            // The empty catch swallows any exception, so the text appended up to that point is
            // what gets returned.
            try
            {
                ExtensionMethods.AppendFormatSafe(sb, "{0}, ", base.ToString());
                // If Log() throws here, only the base text from the previous step is returned.
                ExtensionMethods.AppendFormatSafe(sb, "SpecificSupportPinPositionConfigurations: {0}, ", SpecificSupportPinPositionConfigurations.Log());
            }
            catch { }
            return sb.ToString();
        }
    }
}
