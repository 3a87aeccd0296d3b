/*
 * Exposes a remote configuration manager service to COM clients as object lookups, parent lookup,
 * load and save. Each public method first calls GetChannel, which refreshes the shared _factory
 * field and takes a channel from EndpointCache. It then hands a delegate bound to that channel's
 * operation, the arguments and the same factory to an EndpointCache.DoReliableCallFactory overload
 * under the "ConfigurationManagerProxy" identity, and returns that call's result. _factory is the
 * only state the methods share.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using System;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using Contracts = Cyretix.As.Oib.ConfigurationManager.Contracts;

    /// <summary>
    /// COM sees a fixed class GUID and, because ClassInterfaceType.None suppresses an automatic
    /// class interface, only the members of Interfaces.IConfigurationManager.
    /// </summary>
    [Guid("27A72B8A-1FA7-401C-9DAC-4AC68613995E"), ComDefaultInterface(typeof(Interfaces.IConfigurationManager)), ClassInterface(ClassInterfaceType.None)]
    public class ConfigurationManager : Interfaces.IConfigurationManager
    {
        /// <summary>
        /// Null until the first GetChannel call; every call hands the current value back to
        /// ProxyEndpointHelper.GetChannelFactory and stores whatever it returns.
        /// </summary>
        private ChannelFactory<Contracts.Service.IConfigurationManager> _factory;

        /// <summary>
        /// The constructor only logs, so _factory stays null and EndpointAddress returns an empty
        /// string until some public method has run.
        /// </summary>
        private ConfigurationManager()
        {
            Logger.DoLog("ConfigurationManager constructor starting", new object[0]);
        }

        public Contracts.Data.Isa95Base GetObject(int nOID)
        {
            Contracts.Service.IConfigurationManager channel = this.GetChannel();
            // GetChannel runs on the line above, so the _factory read here is the one it just
            // stored rather than an older or null value.
            return EndpointCache.DoReliableCallFactory<Contracts.Data.Isa95Base, Contracts.Service.IConfigurationManager, int>("ConfigurationManagerProxy", new EndpointCache.RMDel<Contracts.Data.Isa95Base, int>(channel.GetObject), nOID, this._factory);
        }

        public int GetObjectId(string strObjectName, Contracts.Data.ObjectType nOT)
        {
            Contracts.Service.IConfigurationManager channel = this.GetChannel();
            return EndpointCache.DoReliableCallFactory<int, Contracts.Service.IConfigurationManager, string, Contracts.Data.ObjectType>("ConfigurationManagerProxy", new EndpointCache.RMDel<int, string, Contracts.Data.ObjectType>(channel.GetObjectId), strObjectName, nOT, this._factory);
        }

        public int GetObjectIdByPath(string strObjectPath, Contracts.Data.ObjectType nOT)
        {
            Contracts.Service.IConfigurationManager channel = this.GetChannel();
            return EndpointCache.DoReliableCallFactory<int, Contracts.Service.IConfigurationManager, string, Contracts.Data.ObjectType>("ConfigurationManagerProxy", new EndpointCache.RMDel<int, string, Contracts.Data.ObjectType>(channel.GetObjectIdByPath), strObjectPath, nOT, this._factory);
        }

        public string GetObjectName(int nOID, Contracts.Data.ObjectType nOT)
        {
            Contracts.Service.IConfigurationManager channel = this.GetChannel();
            return EndpointCache.DoReliableCallFactory<string, Contracts.Service.IConfigurationManager, int, Contracts.Data.ObjectType>("ConfigurationManagerProxy", new EndpointCache.RMDel<string, int, Contracts.Data.ObjectType>(channel.GetObjectName), nOID, nOT, this._factory);
        }

        public Contracts.Data.Isa95Base GetParent(Contracts.Data.Isa95Base configurationObject)
        {
            Contracts.Service.IConfigurationManager channel = this.GetChannel();
            return EndpointCache.DoReliableCallFactory<Contracts.Data.Isa95Base, Contracts.Service.IConfigurationManager, Contracts.Data.Isa95Base>("ConfigurationManagerProxy", new EndpointCache.RMDel<Contracts.Data.Isa95Base, Contracts.Data.Isa95Base>(channel.GetParent), configurationObject, this._factory);
        }

        public Contracts.Data.ConfigurationManager Load()
        {
            Contracts.Service.IConfigurationManager channel = this.GetChannel();
            // Load is served by the contract's LoadNi operation, not by an operation named Load.
            return EndpointCache.DoReliableCallFactory<Contracts.Data.ConfigurationManager, Contracts.Service.IConfigurationManager>("ConfigurationManagerProxy", new EndpointCache.RMDel<Contracts.Data.ConfigurationManager>(channel.LoadNi), this._factory);
        }

        public bool Save(Contracts.Data.ConfigurationManager configurationManager)
        {
            Contracts.Service.IConfigurationManager channel = this.GetChannel();
            return EndpointCache.DoReliableCallFactory<bool, Contracts.Service.IConfigurationManager, Contracts.Data.ConfigurationManager>("ConfigurationManagerProxy", new EndpointCache.RMDel<bool, Contracts.Data.ConfigurationManager>(channel.Save), configurationManager, this._factory);
        }

        private Contracts.Service.IConfigurationManager GetChannel()
        {
            // The "Reliable" name is what this proxy passes to GetChannelFactory, while the
            // identity below matches the one used by every call in this class.
            this._factory = Helper.ProxyEndpointHelper.GetChannelFactory<Contracts.Service.IConfigurationManager>("Reliable", this._factory);
            return EndpointCache.GetChannel<Contracts.Service.IConfigurationManager>("ConfigurationManagerProxy", this._factory, Logger.LogLevel.Warn);
        }

        internal string EndpointAddress
        {
            get
            {
                // Both the factory and its endpoint address are checked, so a factory without an
                // address also yields an empty string rather than an exception.
                if (this._factory != null && this._factory.Endpoint.Address != null)
                {
                    return this._factory.Endpoint.Address.ToString();
                }
                return string.Empty;
            }
        }
    }
}
