using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

// ReSharper disable once CheckNamespace
namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// This is a data structure.
    /// Here we store all informations about the secondary notifyendpoint.
    /// On top of actual connectivity the secondary notify endpoint may act as
    /// the primary notify endpoint for one or more senders.
    /// </summary>
    [DataContract(Namespace = "http://www.pickplace.example/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public class SecondaryNode
    {
        /// <summary>
        /// Gets and sets the address.
        /// </summary>
        /// <value>The address.</value>
        [DataMember]
        public string AbsoluteUri { get; set; }

        /// <summary>
        /// Gets the host name.
        /// </summary>
        /// <value>The host.</value>
        public string HostName
        {
            get
            {
                // A missing or malformed AbsoluteUri yields an empty host name instead of an
                // exception. Callers comparing hosts therefore see "" for bad addresses.
                try
                {
                    var sUri = new Uri(AbsoluteUri);
                    // The host is lower-cased so that comparisons ignore case, for example "NODE1"
                    // and "node1" match.
                    return sUri.Host.ToLowerInvariant();
                }
                catch { return string.Empty; }
            }
            
        }

        /// <summary>
        /// Gets and sets if this secondary is connected to the primary node or not.
        /// </summary>
        /// <value><c>true</c> if connected; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool IsConnected { get; set; }

        /// <summary>
        /// Contains the notifyendpoints used by the Notification Manager of the secondary node hosting this.
        /// </summary>
        /// <value>The NM notify endpoints.</value>
        [DataMember(Order=1)]
        public Dictionary<string, bool> NotificationManagerEndpoints { get; set; } = new Dictionary<string, bool>();


        /// <summary>
        /// Formats the address, the connection state and every notification manager endpoint with
        /// its flag on one line.
        /// </summary>
        public override string ToString()
        {
            var sr = new StringBuilder("SecondaryNode");
            try
            {
                sr.AppendFormatSafe("AbsoluteUri:'" + AbsoluteUri + "'");
                sr.AppendFormatSafe($", IsConnected:'{IsConnected}'");
                // Order=1 on the dictionary puts it after the unordered members on the wire.
                // Logging it walks every entry.
                sr.AppendFormatSafe(", NotificationManagerEndpoints:'" + NotificationManagerEndpoints.Log() + "'");
            }
            catch { }
            return sr.ToString();
        }
    }
}
