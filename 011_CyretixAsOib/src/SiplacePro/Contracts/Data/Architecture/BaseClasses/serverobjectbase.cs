/*
 * Adds no members. It serializes under its own contract name while carrying only what
 * NamedObjectBase and ObjectBase define.
 */
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses
{
    [DataContract (Name = "ServerObjectBase", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/BaseClasses/")]
    public class ServerObjectBase : NamedObjectBase
    {

    }
}
