namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
#region Using Directives

using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Security;
using System.ServiceModel.Channels;
using System.Security.Principal;

/* CM Contracts: */
using Cyretix.As.Oib.ConfigurationManager.Contracts.Service;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Security;

/* CM Proxy: */
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Exceptions;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Messaging;
using Cyretix.As.Oib.ConfigurationManager.Proxy.LocalDB;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Workarounds;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Security;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Utility;

/* Common Utility: */
using Cyretix.As.Oib.Common.Utilities;

/* Common Proxy: */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Loadbalancing;

#endregion



/// <summary>
/// COM-visible proxy for the configuration manager service. It has only a private constructor, so
/// callers cannot create it directly with new. Every public call below follows the same pattern:
/// get a channel, then route the call through the endpoint cache under the
/// "ConfigurationManagerProxy" key.
/// </summary>
[Guid("27A72B8A-1FA7-401C-9DAC-4AC68613995E")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IConfigurationManager))]
public class ConfigurationManager : Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IConfigurationManager
{
    /// <summary>
    /// This starts out null and is created lazily by GetChannel. A value that GetChannel hands back
    /// replaces it, so EndpointAddress reflects the most recent factory.
    /// </summary>
    private ChannelFactory<IConfigurationManager> _factory;


    /// <summary>
    /// Configuration Manager proxy base constructor
    /// </summary>
    private ConfigurationManager()
    {
        Logger.DoLog("ConfigurationManager constructor starting");
    }


    #region Properties

    /// <summary>
    /// Basic
    /// </summary>
    internal string EndpointAddress
    {
        get
        {
            // The null-conditional operator covers a factory that was never created, and the null
            // check covers an endpoint with no address. In either case the property returns an
            // empty string instead of throwing.
            if (_factory?.Endpoint.Address != null)
            {
                return _factory.Endpoint.Address.ToString();
            }
            return String.Empty;
        }
    }

    #endregion


    #region Methods

    /// <summary>
    /// Gets the requested object from the configuration manager service database regardless
    /// of its type.
    /// This includes all subclasses of 'Isa95Base'.
    /// </summary>
    /// <param name="nOID">in: the Object Identifier of the object to be retrieved from the requested DB.</param>
    /// <returns>The requested object or 'null' if no object type can be found for the given OID
    /// or if no object of any type with the given OID exists in the requested database.</returns>
    public Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Isa95Base GetObject(Int32 nOID)
    {
        using (new Log4NetRuntimeContextScope("GetObject"))
        {
            // GetChannel must run before the call below, because it is what assigns _factory. The
            // reliable call is then given that same factory.
            IConfigurationManager cm = GetChannel();

            // The method group cm.GetObject is bound to this particular channel instance. This
            // lets the reliable call helper invoke it with nOID and use _factory to reach the
            // endpoint.
            Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Isa95Base obj = EndpointCache.DoReliableCallFactory<Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Isa95Base, IConfigurationManager, Int32>("ConfigurationManagerProxy", cm.GetObject, nOID, _factory);

            return obj;
        }
    }
    
    /// <summary>
    /// Gets the object id for the first object in the result set with the given name and object type.
    /// </summary>
    /// <param name="strObjectName">in: the name of object, for which the OID should be returned.</param>
    /// <param name="nOT">in: the type of the object, for which the OID should be returned.</param>
    /// <returns>The OID of the first object with the given name or -1 if no object muches the given Name 
    /// and ObjectType.</returns>
    public Int32 GetObjectId(String strObjectName, ObjectType nOT)
    {
        using (new Log4NetRuntimeContextScope("GetObjectId"))
        {
            IConfigurationManager cm = GetChannel();

            // When nothing matches the name and type, the service result of -1 is passed back to
            // the caller unchanged.
            Int32 returnValue = EndpointCache.DoReliableCallFactory<Int32, IConfigurationManager, String, ObjectType>("ConfigurationManagerProxy", cm.GetObjectId, strObjectName, nOT, _factory);

            return returnValue;
        }
    }

    /// <summary>
    /// Gets the object id id of an object given by its hierarchy full path. The full path consists
    /// of all names of this object and all parent objects down from this object.
    /// <para/>
    /// E.g.: the DN of a machine in line with the name 'LINE1' on station 'STATION1' is 'LINE1.STATION1.MACHINE1'
    /// </summary>
    /// <param name="strObjectPath">in: the full path of an object, for which the OID should be returned.</param>
    /// <param name="nOT">in: the type of the object, for which the OID should be returned.</param>
    /// <returns>The OID of the first object with the given name or -1 if no object muches the given Name 
    /// and ObjectType.</returns>
    public Int32 GetObjectIdByPath(String strObjectPath, ObjectType nOT)
    {
        using (new Log4NetRuntimeContextScope("GetObjectIdByPath"))
        {
            IConfigurationManager cm = GetChannel();

            // The path is sent to the service exactly as given. This proxy does not split or check
            // it.
            Int32 returnValue = EndpointCache.DoReliableCallFactory<Int32, IConfigurationManager, String, ObjectType>("ConfigurationManagerProxy", cm.GetObjectIdByPath, strObjectPath, nOT, _factory);

            return returnValue;
        }
    }

    /// <summary>
    /// Gets the object name for the for the object with the start oid and the given object type.
    /// </summary>
    /// <param name="nOID">in: the ID of object, for which the name should be returned.</param>
    /// <param name="nOT">in: the type of the object, for which the name should be returned.</param>
    /// <returns>The name of the first object with the given oid or '' if no object muches the given oid 
    /// and ObjectType.</returns>
    public String GetObjectName(Int32 nOID, ObjectType nOT)
    {
        using (new Log4NetRuntimeContextScope("GetObjectName"))
        {
            IConfigurationManager cm = GetChannel();

            String returnValue = EndpointCache.DoReliableCallFactory<String, IConfigurationManager, Int32, ObjectType>("ConfigurationManagerProxy", cm.GetObjectName, nOID, nOT, _factory);

            return returnValue;
        }
    }

    /// <summary>
    /// Gets the parent of an ISA95 class.
    /// </summary>
    /// <param name="configurationObject">The object for which we want to find the parent.</param>
    /// <returns>The parent object.</returns>
    public Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Isa95Base GetParent(Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Isa95Base configurationObject)
    {
        using (new Log4NetRuntimeContextScope("GetParent"))
        {
            IConfigurationManager cm = GetChannel();

            // The object itself is sent to the service, not its OID, so the whole contract
            // instance goes over the wire.
            Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Isa95Base returnObj = EndpointCache.DoReliableCallFactory<Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Isa95Base, IConfigurationManager, Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Isa95Base>("ConfigurationManagerProxy", cm.GetParent, configurationObject, _factory);

            return returnObj;
        }
    }

    /// <returns>The ConfigurationManager this instance is representing</returns>
    public Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ConfigurationManager Load()
    {
        using (new Log4NetRuntimeContextScope("Load"))
        {
            IConfigurationManager cm = GetChannel();

            // This calls the service operation LoadNi, not an operation named Load. The name is
            // taken from the contract as it stands.
            Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ConfigurationManager returnObj = EndpointCache.DoReliableCallFactory<Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ConfigurationManager, IConfigurationManager>("ConfigurationManagerProxy", cm.LoadNi, _factory);

            return returnObj;
        }
    }

    /// <summary>
    /// Saves the given object into the configued EPR Config Database on the server side.
    /// Please do prevoiusly set the ObjectType property
    /// </summary>
    public bool Save(Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ConfigurationManager configurationManager)
    {
        using (new Log4NetRuntimeContextScope("Save"))
        {
            IConfigurationManager cm = GetChannel();

            // The flag returned is the service's own result and is handed straight back to the
            // caller.
            bool flag = EndpointCache.DoReliableCallFactory<bool, IConfigurationManager, Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ConfigurationManager>("ConfigurationManagerProxy", cm.Save, configurationManager, _factory);

            return flag;
        }
    }

    #endregion


    #region Helpers

    /// <summary>
    /// Basic
    /// </summary>
    /// <returns>Ready for use RTR WCF Channel</returns>
    private IConfigurationManager GetChannel()
    {
        // The current factory is passed in so the helper can reuse it. Whatever comes back is
        // stored, so the factory persists between calls on this instance.
        _factory = ProxyEndpointHelper.GetChannelFactory<IConfigurationManager>("Reliable", _factory);

        return EndpointCache.GetChannel<IConfigurationManager>("ConfigurationManagerProxy", _factory);
    }

    #endregion
}
}
