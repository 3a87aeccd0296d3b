/*
 * Reply to a check-alive call that carries an integer ProcessId and a flag reporting whether the
 * callback channel is faulted; both are plain data members with no logic.
 */
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using System.ServiceModel;
using System.Web;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data")]
    public class CheckAliveResponse
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProcessId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCallbackChannelFaulted { get; set; }
    }
}
