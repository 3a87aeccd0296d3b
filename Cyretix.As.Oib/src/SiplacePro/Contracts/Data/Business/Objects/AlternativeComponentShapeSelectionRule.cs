/*
 * A serializable data contract that pairs an integer tag with a string value, with a ToString that
 * writes both after the base object's text for logging.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;
using System.Text;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// The contract Name and Namespace fix this type's wire identity. Neither member has an Order,
    /// so the serializer writes them alphabetically: Tag_Int before Value.
    /// </summary>
    [DataContract(Name = "AlternativeComponentShapeSelectionRule", Namespace = "http://www.placement-data.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class AlternativeComponentShapeSelectionRule : NonServerObjectBase
    {
        /// <summary>
        /// Tag identifying a certain jobdata entry
        /// </summary>
        [DataMember]
        public int Tag_Int 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Searchstring/mask to identify a certain jobdata entry 
        /// </summary>
        [DataMember]
        public string Value
        {
            get; 
            set; 
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Any exception raised while appending is swallowed, so the method returns whatever
            // text was built up to that point instead of throwing.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("Tag_Int: {0}, ", Tag_Int);
                sb.AppendFormatSafe("Value: {0}, ", Value);
            }
            catch { }
            return sb.ToString();
        }
    }
}
