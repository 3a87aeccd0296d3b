/*
 * GroupType is a data contract that pairs a group object with its type. The type is kept both as
 * the obsolete Types.GroupType enum and as Type_Int. ToString reports the group and Type_Int only.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class GroupType : NonServerObjectBase
    {
        [DataMember]
        [System.Obsolete]
        public Types.GroupType Type { get; set; }
        /// <summary>
        /// Typed as ObjectBase, so a derived instance needs a type known to the serializer.
        /// </summary>
        [DataMember]
        public ObjectBase Group { get; set; }
        /// <summary>
        /// Order 16 places this after the unordered Group and Type members.
        /// </summary>
        [DataMember(Order = 16)]
        public int Type_Int { get; set; }

        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("Group: {0}, ", Group);
                builder.AppendFormatSafe("Type_Int: {0}, ", Type_Int);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
