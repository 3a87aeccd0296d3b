using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Named fiducial type, made of DIPF data, comments, a base type and external links. The
    /// obsolete enum members sit beside their _Int replacements, and both are serialized.
    /// </summary>
    [DataContract(Name = "FiducialType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FiducialType : NamedObjectBase
    {

        /// <summary>
        /// Type of the fiducial (like DIPF etc.)
        /// </summary>
        [DataMember]
        [Obsolete]
        public FIDDIPFType FIDDIPFType { get; set; }

        /// <summary>
        /// Specific informations of the type DIPF (see FiducialDIPF structure)
        /// </summary>
        [DataMember]
        public FiducialDIPF FiducialDIPF { get; set; }

        /// <summary>
        /// Comment of the fiducial type object
        /// </summary>
        [DataMember]
        public Dictionary<int, string> Comments { get; set; }

        /// <summary>
        /// basetype of fiducial type
        /// </summary>
        [DataMember]
        [Obsolete]
        public ResourceIDs BaseTypeID { get; set; }

        /// <summary>
        /// Number of the machine code
        /// </summary>
        [DataMember(Order = 4)]
        public int MCNumber { get; set; }


        /// <summary>
        /// DEPRECATED Type of comment (e.g. General) and the comment
        /// </summary>
        [DataMember(Order = 8)]
        [Obsolete("Please use the new Comments_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }

        /// <summary>
        /// Determs if the fiducial fits in the fiducial pocket
        /// </summary>
        [DataMember(Order = 10)]
        public bool SuppressLimitCheck { get; set; }

        /// <summary>
        /// External links; data object which should be helpful for customer during integration
        /// </summary>
        [DataMember(Order = 14)]
        public List<ExternalLink> ExternalLinks { get; set; } 
        
        /// <summary>
        /// basetype of fiducial type
        /// </summary>
        [DataMember(Order = 16)]
        public int BaseTypeID_Int { get; set; }

        /// <summary>
        /// Type of the fiducial (like DIPF etc.)
        /// </summary>
        [DataMember(Order = 16)]
        public int FIDDIPFType_Int { get; set; }

        /// <summary>
        /// Type of comment (e.g. General) and the comment
        /// </summary>
        [DataMember(Order = 26)]
        public Dictionary<int, KeyValuePair<Int64, string>> Comments_CR_Long { get; set; }


      /// <summary>
      /// Logging dump of the current fields only; the obsolete enum and dictionary members are not
      /// written. Collections go through the Log extension, and any exception is swallowed,
      /// returning the partial text.
      /// </summary>
      public override string ToString()
      {
        var stringBuilder = new StringBuilder();
        try
        {
          stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
          stringBuilder.AppendFormatSafe("BaseTypeID_Int: {0}, ", this.BaseTypeID_Int);
          // FiducialDIPF is written through its own ToString, so the nested DIPF dump and its
          // shape dumps appear inline.
          stringBuilder.AppendFormatSafe("FiducialDIPF: {0}, ", this.FiducialDIPF);
          // Comments_CR_Long is logged, not the obsolete Comments_CR or Comments. The Int64
          // comment-type keys appear exactly as stored.
          stringBuilder.AppendFormatSafe("Comments_CR_Long: {0}, ", this.Comments_CR_Long.Log());
          stringBuilder.AppendFormatSafe("SuppressLimitCheck: {0}, ", this.SuppressLimitCheck);
          // ExternalLinks may be null. Log decides what is written in that case, and if it throws,
          // the dump stops here.
          stringBuilder.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
          stringBuilder.AppendFormatSafe("MCNumber: {0}, ", this.MCNumber);
          stringBuilder.AppendFormatSafe("FIDDIPFType_Int: {0}, ", this.FIDDIPFType_Int);
        }
        catch { }
        return stringBuilder.ToString();
      }
    }
}
