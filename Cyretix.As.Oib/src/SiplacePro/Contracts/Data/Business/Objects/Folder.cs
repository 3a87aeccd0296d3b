/*
 * Folder is a data contract that carries a folder's name, system and hybrid flags, type, parent id
 * and per-user-group security entries. Obsolete int-based members remain beside their long-based
 * replacements. ParentId reads and writes through ParentId_Long, so both share one stored value.
 * ToString writes the base text and the current members as one comma-separated line.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Folder : ObjectBase
    {
        /// <summary>
        /// The empty default holds only for objects built with new. DataContractSerializer skips
        /// initializers, so a payload without Name leaves it null.
        /// </summary>
        [DataMember]
        public string Name { get; set; } = string.Empty;
        [DataMember]
        [System.Obsolete]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.FolderType TypeOfFolder { get; set; }
        [DataMember]
        public bool IsSystemFolder { get; set; }
        [DataMember]
        public bool IsHybridFolder { get; set; }
        [DataMember]
        [System.Obsolete("Please use the new ParentId_Long property instead.")]
        public int ParentId
        {
            // This is a narrowing cast: in an unchecked context a ParentId_Long of 4294967297
            // reads back as 1.
            get { return (int) ParentId_Long;}
            set { ParentId_Long = (long) value;}
        }
        [DataMember(Order = 10)]
        [System.Obsolete("Please use the new SecurityInfo_CR_Long property instead.")]
        public System.Collections.Generic.Dictionary <UserGroup, System.Collections.Generic.KeyValuePair <int, int>> SecurityInfo_CR { get; set; }
        [DataMember(Order = 16)]
        public int TypeOfFolder_Int { get; set; }
        /// <summary>
        /// Unordered members deserialize first. When a payload carries both, ParentId is set before
        /// this member and the long value is the one that stays.
        /// </summary>
        [DataMember(Order = 26)]
        public long ParentId_Long { get; set; }
        [DataMember(Order = 26)]
        public System.Collections.Generic.Dictionary <UserGroup, System.Collections.Generic.KeyValuePair <long, int>> SecurityInfo_CR_Long { get; set; }

        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("TypeOfFolder_Int: {0}, ", (Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.FolderType) TypeOfFolder_Int);
                builder.AppendFormatSafe("Name: {0}, ", Name);
                builder.AppendFormatSafe("ParentId_Long: {0}, ", ParentId_Long);
                builder.AppendFormatSafe("IsSystemFolder: {0}, ", IsSystemFolder);
                builder.AppendFormatSafe("IsHybridFolder: {0}, ", IsHybridFolder);
                builder.AppendFormatSafe("SecurityInfo_CR_Long: {0}, ", SecurityInfo_CR_Long.Log());
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
