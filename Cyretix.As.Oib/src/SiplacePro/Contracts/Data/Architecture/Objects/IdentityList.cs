using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects
{
    /// <summary>
    /// identity list
    /// </summary>
    [DataContract(Name = "IdentityList", Namespace = ContractsConstants.SiplaceContractsDataArchitectureObjectsNamespace)]
    public class IdentityList
    {
    }
}
