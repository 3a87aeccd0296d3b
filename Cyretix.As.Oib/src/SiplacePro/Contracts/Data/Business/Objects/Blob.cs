using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Stored binary document with format, version and default viewer details.
    /// </summary>
    [DataContract(Name = "Blob", Namespace = "http://www.placement-data.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Blob : NamedObjectBase
    {
        /// <summary>
        /// Obsolete enum members are kept as data members for older peers; Type_Int and
        /// BaseTypeID_Int carry the same information as integers.
        /// </summary>
        [DataMember]
        [Obsolete]
        public BlobType Type { get; set; }

        [DataMember]
        [Obsolete]
        public Types.ResourceIDs BaseTypeID { get; set; }

        /// <summary>
        /// Gets or sets the custom format related to the type:
        /// If type is CustomCluster this should be looked in the format
        /// </summary>
        [DataMember(Order = 7)]
        public string CustomFormat { get; set; }

        /// <summary>
        /// Gets or sets the custom version related to the type:
        /// If type is CustomCluster this should be used as version of the format
        /// </summary>
        [DataMember(Order = 7)]
        public string CustomVersion { get; set; }

        /// <summary>
        /// Default Viewer of internal/external OIB object.
        /// </summary>
        [DataMember(Order = 7)]
        public string DefaultApplication { get; set; }

        /// <summary>
        /// Integer form of the blob type; the only type value that is logged.
        /// </summary>
        [DataMember(Order = 16)]
        public int Type_Int { get; set; }

        [DataMember(Order = 16)]
        public int BaseTypeID_Int { get; set; }

        /// <summary>
        /// Additional description information.
        /// </summary>
        [DataMember(Order = 29)]
        public Dictionary<int, KeyValuePair<Int64, string>> Comments_CR_Long { get; set; }

        /// <summary>
        /// External informationrelevant to say more about external sources stored apart from OIB
        /// </summary>
        [DataMember(Order = 29)]
        public List<ExternalLink> ExternalLinks { get; set; }

        /// <summary>
        /// Logs only the integer type fields; a null comment dictionary or link list can end the
        /// output early without an exception.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("BaseTypeID_Int: {0}, ", BaseTypeID_Int);
                sb.AppendFormatSafe("Type_Int: {0}, ", Type_Int);
                sb.AppendFormatSafe("CustomFormat: {0}, ", CustomFormat);
                sb.AppendFormatSafe("CustomVersion: {0}, ", CustomVersion);
                sb.AppendFormatSafe("DefaultApplication: {0}, ", DefaultApplication);
                sb.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
                sb.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
            }
            catch { }
            return sb.ToString();
        }
    }
}
