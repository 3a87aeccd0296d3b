/*
 * Generic base for driver extensions that owns a per-extension dependency injection container, a
 * TSettings object and one THandler per connected line. The constructor narrows the supported
 * modes from class attributes. PrepareBaseServices then builds a new container from host services
 * plus extension registrations and swaps Provider to it. That must happen before Initialize,
 * Connect or any line method, because TSettings, THandler and LineData are resolved from it.
 * Initialize loads settings and validates the enable mode, Connect creates and connects handlers
 * for that mode, and Disconnect tears every handler down.
 */
using System;
using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Microsoft.Extensions.DependencyInjection;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Attributes;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions
{
    public abstract class Extension<THandler, TSettings> : IExtension
        where THandler : IExtensionHandler
        where TSettings : IExtensionSettings
    {
        protected IServiceProvider Provider;
        protected IDriverLogger Log;
        protected ILineHandlers <THandler> LineData;

        public string Name { get; private set; }
        /// <summary>
        /// Resolved from the current Provider on each access, so after PrepareBaseServices it
        /// returns the singleton from the extension's own container.
        /// </summary>
        protected SharedServices SharedServices { get { return Provider.GetRequiredService<SharedServices>(); } }

        public List<ConnectMode> SupportedConnectModes { get; private set; } = new List<ConnectMode> { ConnectMode.Standard };

        /// <summary>
        /// This default applies when no SupportedEnableModes attribute is present. None is not in
        /// the list, but Initialize handles None before it checks this list.
        /// </summary>
        public List<EnableMode> SupportedEnableModes { get; private set; } = new List<EnableMode>
        {
            EnableMode.OnePerEnterprise,
            EnableMode.OnePerSite,
            EnableMode.OnePerLine
        };

        public EnableMode EnableMode { get; protected set; } = EnableMode.None;

        protected bool _isInitialized = false;

        public Extension(IServiceProvider provider, string extensionName)
        {
            Name = extensionName;
            SetProvider(provider);
            // The logger comes from the provider passed in here. PrepareBaseServices registers
            // this clone, so SharedServices.Log returns this same instance unless
            // additionalServices registers another.
            Log = provider.GetRequiredService<IDriverLogger>().Clone(Name);

            // Setting the ConnectModes supported (if any)
            SupportedConnectModesAttribute connectModesAttribute = (SupportedConnectModesAttribute)Attribute.GetCustomAttribute(this.GetType(), typeof(SupportedConnectModesAttribute));
            // A null or empty Modes array leaves the defaults in place. A non-empty one replaces
            // the defaults rather than adding to them.
            if (connectModesAttribute != null && connectModesAttribute.Modes != null && connectModesAttribute.Modes.Length > 0)
            {
                this.SupportedConnectModes.Clear();
                foreach (ConnectMode connectMode in connectModesAttribute.Modes)
                {
                    this.SupportedConnectModes.Add(connectMode);
                }
            }

            // Setting the supported EnableModes (if any)
            SupportedEnableModesAttribute enableModesAttribute = (SupportedEnableModesAttribute)Attribute.GetCustomAttribute(this.GetType(), typeof(SupportedEnableModesAttribute));
            if (enableModesAttribute != null && enableModesAttribute.Modes != null && enableModesAttribute.Modes.Length > 0)
            {
                this.SupportedEnableModes.Clear();
                foreach (EnableMode supportedEnableMode in enableModesAttribute.Modes)
                {
                    this.SupportedEnableModes.Add(supportedEnableMode);
                }
            }
        }

        protected void SetProvider(IServiceProvider provider)
        {
            Provider = provider;
        }

        public void PrepareBaseServices(IServiceProvider baseProvider, Action<IServiceCollection> additionalServices)
        {
            // Create another serviceCollection for the extension including the base services
            IServiceCollection Services = new ServiceCollection();
            // Registering this instance as IExtension lets SharedServices.Extension return the
            // extension itself.
            Services.AddSingleton((IExtension)this);
            Services.AddSingleton<SharedServices, SharedServices>();
            Services.AddSingleton<ILineHandlers<THandler>, LineHandlers<THandler>>();
            Services.AddSingleton(Log);
            Services.AddSingleton(baseProvider.GetRequiredService<ICommunicationSettings>());
            Services.AddSingleton(baseProvider.GetRequiredService<IDebugDumper>());
            Services.AddSingleton(baseProvider.GetRequiredService<IEventDispatcher>());
            Services.AddSingleton(baseProvider.GetRequiredService<ICommandsHandler>());
            Services.AddSingleton(baseProvider.GetRequiredService<IPropertiesHandler>());
            Services.AddSingleton(baseProvider.GetRequiredService<IRequestReplyHandler>());
            Services.AddSingleton(baseProvider.GetRequiredService<IOibCore>());
            Services.AddSingleton(baseProvider.GetRequiredService<IOibConfigurationManager>());
            Services.AddSingleton(baseProvider.GetRequiredService<IOibSubscriptionManager>());
            Services.AddSingleton(baseProvider.GetRequiredService<IOibSiplacePro>());
            // Runs after the base registrations. Neither TSettings nor THandler is registered
            // above, so resolving them later fails unless this callback adds them. A later
            // registration of the same service type wins when it is resolved singly.
            additionalServices?.Invoke(Services); // Include the other extension services in this new serviceCollection
            // From here on Provider is the new container, and the base provider is reached only
            // through the instances copied above.
            SetProvider(Services.BuildServiceProvider());
            this.LineData = Provider.GetRequiredService<ILineHandlers<THandler>>();
        }


        #region Public methods

        public void Initialize(IDictionary<string, object> extensionSettings)
        {
            // InitializeExtension must run before EnableMode is read, because the default
            // implementation loads the TSettings singleton that supplies it.
            Log.Debug($"Initializing Extension");

            // Initialize extension
            InitializeExtension(extensionSettings);

            // Get EnableMode
            this.EnableMode = Provider.GetRequiredService<TSettings>().EnableMode;

            // Check supported EnableModes
            if (this.EnableMode == EnableMode.None)
            {
                // None only warns: initialization still completes, and Connect later returns
                // without connecting.
                this.SharedServices.Log.Warning("Extension enable mode is set to 'None', so it will not be used.");
            }
            else if (!this.SupportedEnableModes.Contains(this.EnableMode))
            {
                this.SharedServices.Log.Error($"Mode '{this.EnableMode}' is not supported");
                // The exception is thrown before _isInitialized is set, so a later Terminate does
                // nothing.
                throw new Exception($"Mode '{this.EnableMode}' is not supported");
            }
            Log.Debug($"Extension Initialized and ready to be used");
            _isInitialized = true;
        }

        public void Terminate()
        {
            // The flag guards this, so repeated calls, or calls after a failed Initialize, skip
            // TerminateExtension.
            if (_isInitialized)
            {
                Log.Debug("Terminating Extension");
                TerminateExtension();
                Log.Debug("Terminated Extension");
                _isInitialized = false;
            }
        }

        public void Connect()
        {
            if (this.EnableMode == EnableMode.None)
            {
                this.SharedServices.Log.Warning("Extension enable mode is set to 'None', so it will not be used.");
                return;
            }

            this.ConnectToDevice();
        }

        public void Disconnect()
        {
            // Not gated by EnableMode. With no handlers in LineData, it only clears the empty
            // collection.
            DisconnectFromDevice();
        }

        #endregion // Public methods

        #region Protected methods

        /// <summary>
        /// Returns the Isa95Element that need to be used when it is supported by the extension (OnePerEnterprise or OnePerSite).
        /// Otherwise, return the given default value.
        /// </summary>
        /// <param name="defaultValue">The default value.</param>
        /// <returns>Isa95Element to be used or default value passed.</returns>
        protected string EnableModeIsa95Element(string defaultValue = "")
        {
            // OnePerEnterprise gives 'Enterprise' and OnePerSite gives the handled site's full
            // path. OnePerLine and None fall back to defaultValue, which ConnectToLine sets to the
            // line's Isa95Path.
            switch (this.EnableMode)
            {
                case EnableMode.OnePerEnterprise:
                    return "Enterprise";
                case EnableMode.OnePerSite:
                    return this.SharedServices.OibCore.HandledSite.FullPath;
            }
            return defaultValue;
        }

        #endregion // Protected methods


        #region Extension Methods that can be overwritten

        public virtual void InitializeExtension(IDictionary<string, object> extensionSettings)
        {
            TSettings settings = Provider.GetRequiredService<TSettings>();
            settings.Load(extensionSettings);
            SharedServices.Log.Debug($"Communication parameters: {settings.Dump()}");
        }
        public virtual void TerminateExtension()
        { }

        #endregion // Extension Methods that can be overwritten

        #region Handling Connections 

        public virtual void ConnectToDevice()
        {
            TSettings settings = Provider.GetRequiredService<TSettings>();
            // Switches on the settings' own EnableMode, the same value Initialize copied into
            // this.EnableMode.
            switch (settings.EnableMode)
            {
                case EnableMode.OnePerEnterprise:
                case EnableMode.OnePerSite:
                    string enterpriseName = this.EnableModeIsa95Element();
                    this.SharedServices.Log.Info($"Connecting to Interface (Isa95: '{enterpriseName}')");
                    // Enterprise and site modes keep a single handler under the empty-string key
                    // and connect it with null line data.
                    this.LineData.Add("", Provider.GetRequiredService<THandler>());
                    this.LineData.Get("").Connect(enterpriseName, null);
                    break;

                case EnableMode.OnePerLine:
                    // Creates one handler per line known to OibCore, each keyed by its full path
                    // through ConnectToLine.
                    foreach (var lineData in SharedServices.OibCore.Lines)
                    {
                        ConnectToLine(lineData.Value.FullPath);
                    }
                    break;

                // None connects nothing.
                default:
                    break;
            }
        }

        public virtual void DisconnectFromDevice()
        {
            // GetAllKeys returns a list copy, so DisconnectFromLine can remove entries while this
            // loop runs. The empty-string key used by enterprise and site modes goes through the
            // same path.
            foreach (string key in LineData.GetAllKeys())
            {
                DisconnectFromLine(key);
            }

            LineData.Clear();
        }

        public virtual void ConnectToLine(string lineFullPath) 
        {
            // A line not known to OibCore is rejected with a logged error and an exception before
            // any handler is created.
            var lineData = SharedServices.OibCore.Lines.GetValue(lineFullPath, null);
            if (lineData == null)
            {
                this.SharedServices.Log.Error($"Line '{lineFullPath}' is not present in the handled lines list");
                throw new Exception($"Line '{lineFullPath}' is not present in the handled lines list");
            }

            // An existing handler for the path is reused, so reconnecting a line does not create a
            // new THandler.
            if (LineData != null && !LineData.Contains(lineFullPath))
            {
                LineData.Add(lineFullPath, Provider.GetRequiredService<THandler>());
            }

            string enterpriseName = this.EnableModeIsa95Element(lineData.Isa95Path);
            this.SharedServices.Log.Info($"Connecting to Interface in line '{lineData.FullPath}' (Isa95: '{enterpriseName}')");
            this.LineData.Get(lineFullPath).Connect(enterpriseName, lineData);
        }

        public virtual void DisconnectFromLine(string lineFullPath) 
        {
            if (LineData.Contains(lineFullPath))
            {
                try
                {
                    // lineData may be null, for example for the empty-string key when no line has
                    // that path. Disconnect then receives null, and EnableModeIsa95Element(null)
                    // still yields 'Enterprise' or the site path in those modes.
                    var lineData = SharedServices.OibCore.Lines.GetValue(lineFullPath, null);
                    LineData.Get(lineFullPath)?.Disconnect(this.EnableModeIsa95Element(lineData?.Isa95Path), lineData);
                }
                catch (Exception ex)
                {
                    // Failures are logged and swallowed, so the entry is still removed and
                    // DisconnectFromDevice continues with the remaining lines.
                    this.Log.Error($"Failed to disconnect from the line '{lineFullPath}': {ex.Message}");
                }

                LineData.Remove(lineFullPath);
            }
        }

        #endregion 
    }
}
