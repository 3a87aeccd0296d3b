/*
 * A single selection rule for an alternative shape, pairing an integer tag with a string value,
 * serialized as a data contract and formatted for logs.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Namespace =
          "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/",
        Name = "AlternativeComponentShapeSelectionRule")]
    public class AlternativeComponentShapeSelectionRule : NonServerObjectBase
    {
        [DataMember]
        public int Tag_Int { get; set; }

        /// <summary>
        /// Any string is accepted, including null or empty, and nothing here checks it against
        /// Tag_Int.
        /// </summary>
        [DataMember]
        public string Value { get; set; }

        /// <summary>
        /// Writes the base text first, then each member followed by ", "; exceptions are swallowed
        /// and the partial text is returned.
        /// </summary>
        public override string ToString()
        {
            var result = new System.Text.StringBuilder();
            try
            {

                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("Tag_Int: {0}, ", Tag_Int);
                result.AppendFormatSafe("Value: {0}, ", Value);
            }
            catch { }
            return result.ToString();
        }

    }

}
