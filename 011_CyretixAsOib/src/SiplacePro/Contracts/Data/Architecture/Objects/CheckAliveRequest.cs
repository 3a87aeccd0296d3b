/*
 * Empty request body for a check-alive call; with no members, every serialized instance is the
 * same empty element in its contract namespace.
 */
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using System.ServiceModel;
using System.Web;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data")]
    public class CheckAliveRequest
    {
    }
}
