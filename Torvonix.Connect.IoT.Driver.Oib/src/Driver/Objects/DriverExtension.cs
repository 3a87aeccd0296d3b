using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;

using Microsoft.Extensions.DependencyInjection;

namespace Torvonix.Connect.IoT.Driver.Oib.Driver.Objects
{
    /// <summary>
    /// Represents an extension that is configured/embedded to the driver instance.
    /// </summary>
    public class DriverExtension
    {
        #region Variables

        private IDriverLogger m_Log;
        private ICommunicationSettings m_Settings;
        private IServiceProvider m_Provider;
        private ExtensionsInstancesHandler m_ExtensionsHandler;

        private Assembly m_Assembly;
        private IExtension m_Instance;
        private string m_Identifier;

        #endregion Variables


        #region Properties

        /// <summary>
        /// Extension name
        /// </summary>
        public string Name { get; private set; } = "<Unknown>";
        /// <summary>
        /// Assembly filename
        /// </summary>
        /// <example>
        /// <code>
        /// "MyCompany.Platform.DriverExtensions.Assembly.dll"
        /// </code>
        /// </example>
        public string FileName { get; private set; } = "";
        /// <summary>
        /// Folder path from where the extension should be loaded
        /// </summary>
        public string FilePath { get; private set; } = "";
        /// <summary>
        /// Extension main entry point
        /// </summary>
        /// <example>
        /// <code>
        /// "MyDriverExtension.ExtensionMain"
        /// </code>
        /// </example>
        public string EntryPoint { get; private set; } = "ExtensionMain";
        /// <summary>
        /// Additional settings passed to the extension
        /// </summary>
        public IDictionary<string, object> Settings { get; private set; } = new Dictionary<string, object>();

        #endregion Properties


        #region Constructors

        /// <summary>
        /// Create a new instance of <see cref="DriverExtension"/>
        /// </summary>
        /// <param name="logger">A valid <see cref="IDriverLogger"/> object.</param>
        /// <param name="Settings">A valid <see cref="ICommunicationSettings"/> object.</param>
        /// <param name="provider">A valid <see cref="IServiceProvider"/> service.</param>
        public DriverExtension(IDriverLogger logger, ICommunicationSettings Settings, IServiceProvider provider)
        {
            this.m_Log = logger;
            this.m_Settings = Settings;
            this.m_Provider = provider;
            // This throws if ExtensionsInstancesHandler is not registered in the provider.
            this.m_ExtensionsHandler = provider.GetRequiredService<ExtensionsInstancesHandler>();
        }

        /// <summary>
        /// Create a new instance of <see cref="DriverExtension"/>
        /// </summary>
        /// <param name="provider">A valid <see cref="IServiceProvider"/> service.</param>
        /// <param name="metadata">Extension metadata values</param>
        public DriverExtension(IServiceProvider provider, IDictionary<string, object> metadata)
            : this(provider.GetRequiredService<IDriverLogger>(), provider.GetRequiredService<ICommunicationSettings>(), provider) => Setup(metadata);

        #endregion Constructors


        #region Setup

        /// <summary>
        /// Configure this extension instance to the specific <paramref name="metadata"/> values.
        /// </summary>
        /// <param name="metadata">Extension metadata values</param>
        public void Setup(IDictionary<string, object> metadata)
        {
            this.Name = metadata.Get("name", this.Name);
            this.FileName = metadata.Get("assembly", this.FileName);

            // new version supports many extensions running instead of a single one
            this.FilePath = metadata.Get("path", this.m_Settings.BaseAssemblyPath);
            if (String.IsNullOrEmpty(this.FilePath)) this.FilePath = this.m_Settings.BaseAssemblyPath;

            this.EntryPoint = metadata.Get("entryPoint", this.EntryPoint);
            // An empty entryPoint falls back to "ExtensionMain".
            if (String.IsNullOrEmpty(this.EntryPoint)) this.EntryPoint = "ExtensionMain";

            // automatically replace the OIB version in the name
            if (this.FileName.ContainsText("<SDK>"))
            {
                // Uses the part Right("_") returns from SdkVersion. "Test" maps to "Mock", and a
                // value that is not an integer maps to "62"; for example, "Ext.<SDK>.dll" with
                // "Test" becomes "Ext.Mock.dll".
                var sdkVersion = this.m_Settings.SdkVersion.Right("_");
                if (sdkVersion.IsEqualTo("Test")) sdkVersion = "Mock";
                else if (sdkVersion.ToInt(-1) == -1) sdkVersion = "62";

                this.FileName = this.FileName.Replace("<SDK>", sdkVersion);
                m_Log.Debug($"Replaced extension name with SDK version to '{this.FileName}'");
            }

            // get settings
            if (metadata.ContainsKey("settings")) this.Settings = (IDictionary<string, object>)metadata["settings"];

            // configure assembly path to be inspected by assembly resolver:
            this.m_ExtensionsHandler.RegisterExtensionPath(this.FilePath);
        }

        #endregion Setup


        // ##########|   PUBLIC METHODS   |##########

        #region Public Methods

        /// <summary>
        /// Load the configured extension and instantiate the extension classes management instance.
        /// </summary>
        public void Load()
        {
            m_Log.Info("Loading extension '" + this.Name + "' from '" + this.FileName + "' (" + this.EntryPoint + ")");
            try
            {
                // Network paths are read as bytes and loaded from memory, so the loaded assembly
                // has no file location. The path is joined with "/" here instead of Path.Combine.
                if (FilePath.StartsWith(@"\\") || FilePath.StartsWith(@"//"))
                {
                    this.m_Assembly = Assembly.Load(File.ReadAllBytes(FilePath + @"/" + FileName));
                }
                else
                {
                    this.m_Assembly = Assembly.LoadFrom(Path.Combine(this.FilePath, this.FileName));
                }

                // Tries the full type name first, then any type whose simple name matches. If
                // neither matches, main is null and CreateInstance throws, which ends in the catch
                // below.
                var main = this.m_Assembly.GetType(this.EntryPoint);
                if (main == null) main = this.m_Assembly.GetTypes().FirstOrDefault(t => t.Name.IsEqualTo(this.EntryPoint));

                // The entry type must implement IExtension and have a public constructor taking
                // the IServiceProvider.
                this.m_Instance = (IExtension)Activator.CreateInstance(main, this.m_Provider);
                this.m_Identifier = this.m_Instance.Name;

                this.m_Log.Info("Initializing '" + this.Name + "' extension ('" + this.m_Identifier + "')");
                this.m_Instance.Initialize(this.Settings);

                this.m_Log.Info("Loaded and initialized '" + this.Name + "' extension");
            }
            catch (Exception e)
            {
                // The inner message is preferred because constructor failures reached through
                // reflection arrive wrapped. The original exception is rethrown after logging.
                this.m_Log.Error("Failed to load extension '" + this.Name + "': " + (e.InnerException?.Message ?? e.Message));
                throw;
            }
        }
        /// <summary>
        /// The current mode this extensions is set to be executed.
        /// When an extension is a background module it won't be searched for matching commits.
        /// </summary>
        /// <returns>An <see cref="EnableMode"/> enumeration</returns>
        public EnableMode EnableMode()
        {
            // Load must have succeeded first, or m_Instance is null.
            return this.m_Instance.EnableMode;
        }
        /// <summary>
        /// Check if the current extension supports the given <see cref="ConnectMode"/>
        /// </summary>
        /// <param name="mode">Connection mode to be checked.</param>
        /// <returns>True if supports, false otherwise</returns>
        public bool SupportsConnectMode(ConnectMode mode)
        {
            // A null SupportedConnectModes counts as supporting no mode.
            return this.m_Instance.SupportedConnectModes?.Contains(mode) == true;
        }
        /// <summary>
        /// Invokes the extension connect method.
        /// </summary>
        public bool Connect()
        {
            // Failures are logged and turned into false rather than rethrown, unlike Load.
            try
            {
                this.m_Instance.Connect();
                return true;
            }
            catch (Exception ex)
            {
                m_Log.Error("Failed to call 'Connect' for the extension '" + this.Name + "': " + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Invokes the extension connect to line method.
        /// </summary>
        /// <param name="lineFullPath">Line full path to connect.</param>
        public bool ConnectToLine(string lineFullPath)
        {
            try
            {
                this.m_Instance.ConnectToLine(lineFullPath);
                return true;
            }
            catch (Exception ex)
            {
                m_Log.Error("Failed to call 'ConnectToLine' (" + lineFullPath + ") for the extension '" + this.Name + "': " + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Invokes the extension disconnect method.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                // Disconnect errors are only logged, so callers cannot tell that it failed.
                this.m_Instance.Disconnect();
            }
            catch (Exception ex)
            {
                m_Log.Error("Failed to call 'Disconnect' for the extension '" + this.Name + "': " + ex.Message);
            }
        }
        /// <summary>
        /// Invokes the extension disconnect to line method.
        /// </summary>
        /// <param name="lineFullPath">Line full path to disconnect.</param>
        public void DisconnectFromLine(string lineFullPath)
        {
            try
            {
                this.m_Instance.DisconnectFromLine(lineFullPath);
            }
            catch (Exception ex)
            {
                m_Log.Error("Failed to call 'DisconnectFromLine' (" + lineFullPath + ") for the extension '" + this.Name + "': " + ex.Message);
            }
        }

        #endregion Public Methods
    }
}
