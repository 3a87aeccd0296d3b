/*
 * Describes a named Gerber layer type: its display colour, numbered comments, external links and
 * visibility settings keyed by an int context. Each visibility setting is a
 * GerberLayerVisibilitySetting. ToString logs the base text, the colour, the long-keyed comments
 * and the links.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using System.Drawing;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "GerberLayerTypeDisplaySetting", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]   
    public partial class GerberLayerTypeDisplaySetting : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase
    {
        [DataMember]
        public Color Color { get; set; }

        /// <summary>
        /// Unlike the int wrappers elsewhere, this dictionary has its own storage, separate from
        /// Comments_CR_Long. Setting one of them leaves the other as it was.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new Comments_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, String>> Comments_CR { get; set; }

        /// <summary>
        /// This member is available starting from API 6.30.
        /// </summary>
        [DataMember(Order = 26)]
        public Dictionary<int, KeyValuePair<long, String>> Comments_CR_Long { get; set; }

        /// <summary>
        /// This member is available starting from API 6.30.
        /// </summary>
        [DataMember(Order = 27)]
        public Dictionary<int, GerberLayerVisibilitySetting> GlobalContextSpecificVisibilitySettings_Int { get; set; }

        /// <summary>
        /// This member is available starting from API 6.30.
        /// </summary>
        [DataMember(Order = 29)]
        public List<ExternalLink> ExternalLinks { get; set; }

        /// <summary>
        /// Comments_CR and GlobalContextSpecificVisibilitySettings_Int are not written. Collections
        /// go through Log(), and an exception at any step ends the text at that point.
        /// </summary>
        public override string ToString()
        {
            StringBuilder log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("{0}, ", base.ToString());
                log.AppendFormatSafe("Color: {0}, ", Color);
                log.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
                log.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
            }
            catch { }
            return log.ToString();
        }
    }
}
