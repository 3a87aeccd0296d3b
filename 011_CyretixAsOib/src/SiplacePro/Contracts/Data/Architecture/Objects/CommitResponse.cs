/*
 * Result of a commit, carrying an int-to-int OidMappings dictionary and a NotificationUserPacket,
 * with ToString formatting both for logs.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using System.ServiceModel;
using System.Text;
using System.Web;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects
{
    [System.Runtime.Serialization.DataContractAttribute(Name="CommitResponse", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture" +
        "/Objects/")]
    public class CommitResponse
    {
        /// <summary>
        /// Has no initializer, so it is null on a new instance until set. Both members share Order
        /// 15 and are written after any unordered members, by name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public System.Collections.Generic.Dictionary<int, int> OidMappings { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public NotificationUserPacket NotificationUserPacket { get; set; }
        /// <summary>
        /// An exception from either append, such as from logging OidMappings, is swallowed, and the
        /// text built so far is returned.
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("NotificationUserPacket: {0}, ", NotificationUserPacket);
                sb.AppendFormatSafe("OidMappings: {0}, ", OidMappings.Log());
            }
            catch { }
            return sb.ToString();
        }
    }
}
