/*
 * A named cleaning profile, built on NamedObjectBase rather than the NonServerObjectBase used by
 * the other printer objects here. It carries two comment dictionaries, a list of external links, a
 * version string, one profile object per cleaner variant including TQ, and a nominal clean rate.
 * ToString writes members after the base text, using Log() for a dictionary and for the link list.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "PrinterCleaningProfile", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterCleaningProfile : NamedObjectBase
    {
        #region public Members
        /// <summary>
        /// Both comment dictionaries map an int key to a pair of identifier and text. They differ
        /// only in whether the identifier is a long or an int.
        /// </summary>
        [DataMember]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }
        [DataMember]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }
        [DataMember]
        public List<ExternalLink> ExternalLinks { get; set; }
        [DataMember]
        public string LastUpdateInDoraVersion { get; set; }
        [DataMember]
        public PrinterCleaningProfileBlue Blue { get; set; }
        [DataMember]
        public PrinterCleaningProfileCyclone Cyclone { get; set; } 
        [DataMember]
        public PrinterCleaningProfileCycloneDuo CycloneDuo { get; set; }
        [DataMember]
        public PrinterCleaningProfileTQ TQ { get; set; } 
        [DataMember]
        public int NominalCleanRate { get; set; }
        #endregion

        #region public override methods
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        override public string ToString()
        {
            System.Text.StringBuilder message = new System.Text.StringBuilder();
            try
            {
                // Log() is applied to the dictionary and list members, while the four variant
                // profiles and the scalar values are passed directly. The first Log() call comes
                // right after the base text, so if it throws, only the base text remains.
                message.AppendFormatSafe("{0}, ", base.ToString());
                message.AppendFormatSafe("Comments_Long: {0}, ", Comments_CR_Long.Log());
                message.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
                message.AppendFormatSafe("LastUpdateInDoraVersion: {0}, ", LastUpdateInDoraVersion);
                message.AppendFormatSafe("Blue: {0}, ", Blue);
                message.AppendFormatSafe("Cyclone: {0}, ", Cyclone);
                message.AppendFormatSafe("CycloneDuo: {0}, ", CycloneDuo);
                message.AppendFormatSafe("TQ: {0}, ", TQ);
                message.AppendFormatSafe("NominalCleanRate: {0}, ", NominalCleanRate);
            }
            catch { }

            return message.ToString();

        }
        #endregion
    }
}
