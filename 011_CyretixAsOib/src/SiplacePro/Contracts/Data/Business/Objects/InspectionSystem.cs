/*
 * Describes a named inspection system as a data contract: an IP name, an Int32 IPAddress,
 * comments, external links, a software version string and an integer Type. ToString appends each
 * after the base class text and routes the comment dictionary and the link list through Log.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Collections.Generic;
    using System.Text;
    
    [System.Runtime.Serialization.DataContractAttribute(Name = "InspectionSystem", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class InspectionSystem : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.String IPName
        {
            get;
            set;
        }

        /// <summary>
        /// Held as an Int32, not a string, and serialized as that integer, separately from the
        /// IPName string.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32 IPAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Has the same shape as GridBoard.Comments_CR, an integer key mapped to an integer and
        /// string pair. It is null until assigned or deserialized.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.KeyValuePair<System.Int32, System.String>> Comments_CR
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink> ExternalLinks
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.String SoftwareVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Type is a plain integer code. SoftwareVersion beside it is free text with no format
        /// check.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32 Type
        {
            get;
            set;
        }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();
            // An exception from any entry stops the listing, and the text already built is
            // returned.
            try
            {
                retVal.AppendFormatSafe("{0}, ", base.ToString());
                retVal.AppendFormatSafe("IPName: {0}, ", this.IPName);
                retVal.AppendFormatSafe("IPAddress: {0}, ", this.IPAddress);
                retVal.AppendFormatSafe("Comments_CR: {0}, ", this.Comments_CR.Log());
                retVal.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
                retVal.AppendFormatSafe("SoftwareVersion: {0}, ", this.SoftwareVersion);
                retVal.AppendFormatSafe("Type: {0}, ", this.Type);
            }
            catch { }

            return retVal.ToString();
        }
    }
}
