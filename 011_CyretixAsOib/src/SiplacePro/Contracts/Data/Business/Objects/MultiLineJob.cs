/*
 * Carries a named job object with an optimizer stream, two comment dictionaries, referenced
 * objects and folders keyed by string, and a list of external links, exchanged as a data contract.
 * It derives from NamedObjectBase, and ToString prints every member except Comments.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Friendships;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Support;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    

    [DataContract(Name = "MultiLineJob", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class MultiLineJob : NamedObjectBase
    {
        [DataMember]
        public StreamWrapper OptimizerStream { get; set; }
        [DataMember]
        public Dictionary<int, string> Comments { get; set; }
        /// <summary>
        /// Each int key maps to a pair of an int and a string, unlike Comments, which maps straight
        /// to a string; the two dictionaries are independent and nothing here keeps them in step.
        /// </summary>
        [DataMember]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }
        /// <summary>
        /// Values are typed as an interface, so each concrete type stored here must be known to the
        /// serializer, or serialization fails.
        /// </summary>
        [DataMember]
        public Dictionary<string, IReferableNamedObject> ReferencedObjects { get; set; }
        [DataMember]
        public Dictionary<string, Folder> ReferencedFolders { get; set; }
        [DataMember]
        public List<ExternalLink> ExternalLinks { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("OptimizerStream: {0}, ", OptimizerStream);
                sb.AppendFormatSafe("Comments_CR: {0}, ", Comments_CR.Log());
                sb.AppendFormatSafe("ReferencedObjects: {0}, ", ReferencedObjects.Log());
                sb.AppendFormatSafe("ReferencedFolders: {0}, ", ReferencedFolders.Log());
                sb.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
            }
            catch { }
            return sb.ToString();
        }
    }
}
