/*
 * Client proxy operations for the whole configuration. Load returns a ConfigurationManager, and
 * Save takes one back and returns a bool. The lookups translate between ids, names and paths, and
 * each is qualified by ObjectType except GetObject and GetParent.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces
{
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Client proxy interface for the configuration manager service.
    /// </summary>
    [Guid("65FD15F3-4EC4-4F6E-8055-1CD42CF9D1D2")]
	public interface IConfigurationManager
	{
		ConfigurationManager Load();
        bool Save(ConfigurationManager configurationManager);
        string GetObjectName(int nOID, ObjectType nOT);
        int GetObjectId(string strObjectName, ObjectType nOT);
        Isa95Base GetObject(int nOID);
        int GetObjectIdByPath(string strObjectPath, ObjectType nOT);
        Isa95Base GetParent(Isa95Base configurationObject);
	}
}
