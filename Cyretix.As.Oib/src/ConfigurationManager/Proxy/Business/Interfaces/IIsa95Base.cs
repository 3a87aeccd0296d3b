/*
 * Common client-side properties of configuration objects. Name, Comment, ExtensionData and
 * ExtensionSchema are settable, while OID, ObjectType, CustomAttributes, Predecessors and
 * Successors are get-only, although the map and sets they return expose their own mutators.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces
{
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface of a configuration and runtime object.
    /// </summary>
    [Guid("DB3D3DA2-0BE6-430E-B82D-1C779D1190C9")]
    public interface IIsa95Base
    {
        #region Data Members
        string Name { get; set; }
        string Comment { get; set; }
        IMap CustomAttributes { get; }
        ObjectType ObjectType { get; }
        int OID { get; }
        ISet Predecessors { get; }
        ISet Successors { get; }
        string ExtensionData { get; set; }
        string ExtensionSchema { get; set; }
        #endregion
    }
}
