/*
 * Groups a named list of restriction rules with comment dictionaries and external links for
 * data-contract serialization. ToString logs the rules, the long-keyed comments and the links.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Name="OptRestrictions", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class OptRestrictions : NamedObjectBase
    {
        [DataMember]
        public List<OptRestrictionRule> OptRestrictionRules { get; set; }
        [DataMember]
        public Dictionary<int, string> Comments { get; set; }
        /// <summary>
        /// Comments_CR and Comments_CR_Long differ only in the inner key type, int versus long.
        /// They are independent properties, and nothing here copies one into the other.
        /// </summary>
        [DataMember(Order=8), Obsolete("Please use the new Comments_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }
        [DataMember(Order=14)]
        public List<ExternalLink> ExternalLinks { get; set; }
        [DataMember(Order=0x1a)]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }

        /// <summary>
        /// Each collection goes through Log() inside one try. If a call throws, the empty catch
        /// drops the remaining parts and returns the text built so far. Comments and Comments_CR
        /// are never written.
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("OptRestrictionRules: {0}, ", this.OptRestrictionRules.Log());
                sb.AppendFormatSafe("Comments_CR_Long: {0}, ", this.Comments_CR_Long.Log());
                sb.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
