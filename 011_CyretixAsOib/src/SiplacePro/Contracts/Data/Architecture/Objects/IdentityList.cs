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
    /// <summary>
    /// Declares no data members, so it serializes as an empty element. Only its name and namespace
    /// must match the peer.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="IdentityList", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture" +
        "/Objects/")]
    public class IdentityList
    {
    }
}
