/*
 * Acts as a client-side proxy for a station business object, holding its settings in local fields
 * and forwarding restriction queries and object creation to a server over a channel obtained from
 * GetChannel. The restriction tables keyed by the station's SoftwareVersion are read through the
 * station type, and topology configurations are kept unless their hardware configuration entry
 * carries a Never or NeverCombined flag. Each remote call repeats up to the session's
 * MaxNumberOfRetryAttempts, passing communication and socket failures to ReliableChannelHelper
 * with the loop counter by reference. Any other failure is logged and rethrown. After
 * deserialization the object reattaches itself to a session and its object cache.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// This is the <see cref="TransferableObject">transferable object</see> representing the business object Station (AS,OIB_ALL_LINES)
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class Station : ServerObjectBase, IDownloadableDevice, IRestrictionTargetBase, IDeserializationCallback
    {


        /// <summary>
        /// Local value of the flag; false until set.
        /// </summary>
        private bool _fieldCanScanComponentBarcodes = false;

        private bool _fieldHasPCBBarcodeReadingSystem = false;

        /// <summary>
        /// The three offsets are written together only through OnSetOffsetBusinessRuleCheck, so X,
        /// Y and Z change as one step.
        /// </summary>
        private double _fieldOffsetX = 0;

        private double _fieldOffsetY = 0;

        private double _fieldOffsetZ = 0;

        private SkipBoardWithUnknownBarcode _fieldSkipPCB = SkipBoardWithUnknownBarcode.None;

        #region Private Fields

        private string _fieldIPName = "";

        private int _fieldIPAddress = 0;

        private double _fieldFixedConveyorRailDefaultDistanceOffset = 0;

        /// <summary>
        /// Comments keyed by an integer.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>
            _fieldComments;

        private bool _fieldAllow407TraceSOKO = false;

        private int _fieldMaxNumberOfPlacementsPerGantry = 0;

        /// <summary>
        /// External links attached to this station.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy
            <Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> _fieldExternalLinks;

        private bool _fieldTraceabilitySystem = false;

        #region Parent/children object relations

        /// <summary>
        /// Parent hardware configuration object; it is kept next to the coupler declared below.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.HardwareConfiguration
            _fieldHardwareConfiguration;

        /// <summary>
        /// Readonly, so the coupler instance is fixed for the object's lifetime even when the
        /// linked configuration changes.
        /// </summary>
        readonly Coupler _fieldHardwareConfigurationId = new Coupler();

        #endregion

        private bool _fieldEnableAlternativeComponents = false;

        private bool _fieldOddShapedComponentOption = false;


        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticVisionSystem _fieldStaticVisionSystem;

        /// <summary>
        /// Holds a single space by default. Its value is the key used to pick this station's rows
        /// from the station type's restriction and configuration tables.
        /// </summary>
        private string _fieldSoftwareVersion = " ";

        private StationTopologyConfiguration _fieldDefaultStationTopologyConfiguration = StationTopologyConfiguration.Standard;

        private bool _fieldWhisperDownTheLine = false;

        /// <summary>
        /// Readonly coupler kept alongside the static vision system reference above.
        /// </summary>
        readonly Coupler _fieldStaticVisionSystemId = new Coupler();

        /// <summary>
        /// Assigns all three offsets, then registers this object with the session so that a
        /// rollback reloads it. Without that registration, a rolled-back transaction would leave
        /// these locally assigned offsets in place instead of the server's values.
        /// </summary>
        private void OnSetOffsetBusinessRuleCheck(double dX, double dY, double dZ)
        {
            _fieldOffsetX = dX;
            _fieldOffsetY = dY;
            _fieldOffsetZ = dZ;
            this.SessionInstance.RequiresReloadOnRollback(this);
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Gets all current restrictions for station.
        /// </summary>
        /// <returns>The station restricitions</returns>
        public Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>> StationRestrictions
        {
            // Reads the current station type through the Type property on each access, so a type
            // change is picked up immediately.
            get{
                StationType stationType =  this.Type;
                // Selects the restriction table for this station's SoftwareVersion from the type's
                // Restrictions.
                return stationType.Restrictions[SoftwareVersion];
            }
        }

        #region Station topology configuration

        /// <summary>
        /// Station topology configurations
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration[] StationTopologyConfigurations
        {
            get
            {
                // Starts empty, so the property returns an empty array when there is no type or no
                // entry for the software version.
                List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration> result = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration>();

                StationType stationType = this.Type;
                if (stationType != null)
                {
                    Dictionary
                        <StationTopologyConfiguration,
                            Dictionary
                                <StationRestrictionElements,
                                    Dictionary<StationRestrictionElements, ConfigureType>>> stationTopologyConfigurationDictionary;

                    // TryGetValue leaves the out variable null when the software version has no
                    // entry, and the null check below handles that case.
                    stationType.GetStationConfigurations().TryGetValue(this.SoftwareVersion, out stationTopologyConfigurationDictionary);
                    if (stationTopologyConfigurationDictionary != null)
                    {
                        // Keeps a topology configuration only when its
                        // HardwareConfigurationVersion_4 entry has neither the Never nor the
                        // NeverCombined bit. A configuration without that entry gets Undefined
                        // from GetConfiguredType, and that value goes through the same bit test.
                        result.AddRange(stationTopologyConfigurationDictionary
                            .Where(de => !IsNever(GetConfiguredType(de.Value, StationRestrictionElements.HardwareConfigurationVersion_4)))
                            .Select(de => de.Key));
                    }
                }


                return result.ToArray();
            }
        }

        #endregion

        #region Non persisted properties

        #endregion

        /// <summary>
        /// Predicate telling whether the device is able to download a recipe.
        /// </summary>
        [Documentation("Always true for stations")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(true)]
        public bool RecipeDownload => true;

        #endregion

        #region Object relations

        #endregion Object relations

        #region Public methods

        /// <summary>
        /// Gets station restrictions on server
        /// </summary>
        /// <param name="stationTopologyConfiguration">Station topology configuration</param>
        /// <returns>Server restrictions</returns>
        public Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>> GetStationRestrictions(StationTopologyConfiguration stationTopologyConfiguration)
        {
            try
            {
                var restrictions = new Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>>();
                // The server interface takes plain integers, so the enum is passed as its numeric
                // value.
                var ntopology = (int)stationTopologyConfiguration;
                Dictionary<int, Dictionary<int, int>> configure = null;

                // Retry loop: a successful call breaks out. Communication and socket errors go to
                // the helper, which receives count by reference and may change how many attempts
                // remain. Other exceptions leave the loop and reach the outer catch.
                for (int count = 0; count < SessionInstance.MaxNumberOfRetryAttempts; count++)
                    try
                    {
                        configure = GetChannel().GetStationRestrictions_Int(this.OID, ntopology); break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, ex, this.SessionInstance);
                    }

                // configure stays null when no attempt succeeded, and then an empty dictionary is
                // returned instead of throwing.
                if (configure != null)
                {
                    foreach (var kvp in configure)
                    {
                        var dcInner = kvp.Value;
                        // Converts the server's integer-keyed inner map into an enum-keyed map by
                        // casting each key and value.
                        var sre = dcInner.ToDictionary(dcInner1 => (StationRestrictionElements)dcInner1.Key, dcInner1 => (ConfigureType)dcInner1.Value);
                        // The outer keys come from a dictionary, so Add cannot meet a duplicate
                        // here.
                        restrictions.Add((StationRestrictionElements)kvp.Key, sre);
                    }
                }

                return restrictions;
            }

            catch (Exception ex)
            {
                // Logs under a label that differs from this method's name, then rethrows with the
                // original stack trace.
                Logger.DoLog("Station:StationRestrictions(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Check whether a specific restriction element is supported on the station, depending on SoftwareVersion
        /// </summary>
        /// <param name="sre">restriction element to be checked</param>
        /// <param name="configureType">The type you want to configure</param>
        /// <param name="stc">Station topology configuration</param>
        /// <returns>Returns true or false depending on whether the element is supported</returns>
        public bool Supports(StationRestrictionElements sre, ConfigureType configureType, StationTopologyConfiguration stc)
        {
            try
            {
                // All three enum arguments are sent to the server as integers.
                var nStationTopologyConfiguration = (int)stc;
                var nStationRestrictionElements = (int)sre;
                var nConfigureType = (int)configureType;

                object ret = null;

                // Uses the same retry pattern as GetStationRestrictions.
                for (int count = 0; count < SessionInstance.MaxNumberOfRetryAttempts; count++)
                    try
                    {
                        ret = GetChannel().Supports2_Int(this.OID, nStationTopologyConfiguration, nStationRestrictionElements, nConfigureType); break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, ex, this.SessionInstance);
                    }

                // Any attempt that never succeeded leaves ret null, which counts as not supported.
                // Otherwise the returned object is unboxed as a bool.
                var returnValue = (ret != null) && ((bool)ret);
                return returnValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station:Supports(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Looks up the diagonal entry: the outer key and the inner key are both sre. It returns
        /// Undefined when the outer key is missing, the inner map is null, or the inner map lacks
        /// sre.
        /// </summary>
        private static ConfigureType GetConfiguredType(
        Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>> dictStationConfigureCollection, StationRestrictionElements sre)
        {
            if (dictStationConfigureCollection.ContainsKey(sre))
            {
                Dictionary<StationRestrictionElements, ConfigureType> sreDictionary = dictStationConfigureCollection[sre];
                if (sreDictionary != null && sreDictionary.ContainsKey(sre))
                {
                    var configuredCeilingsElectric = sreDictionary[sre];
                    return configuredCeilingsElectric;
                }
            }

            return ConfigureType.Undefined;
        }

        /// <summary>
        /// Checks if this represent a never/neverCombined configure type
        /// </summary>
        /// <param name="nConfigureTypeFlags">configure type</param>
        /// <returns>True if type is never/neverCombined configure type</returns>
        private static bool IsNever(ConfigureType nConfigureTypeFlags)
        {
            // A value carrying either bit counts as never. For example, a value that combines
            // Never with other bits still returns true.
            return TestFor(nConfigureTypeFlags, ConfigureType.Never) || TestFor(nConfigureTypeFlags, ConfigureType.NeverCombined);
        }

        /// <summary>
        /// Tests value for existence on enum scalar value
        /// </summary>
        /// <param name="nAllFlags">All flags</param>
        /// <param name="testFlag">Test flag</param>
        /// <returns>True if passed flag exists i nall flags</returns>
        private static bool TestFor(ConfigureType nAllFlags, ConfigureType testFlag)
        {
            // Bitwise test: true when any bit of testFlag is set in nAllFlags. A testFlag of zero
            // therefore always yields false.
            if ((nAllFlags & testFlag) != 0)
                return true;
            return false;
        }

        /// <summary>
        /// Gets the station type
        /// </summary>
        /// <returns>The station type</returns>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationType Gettype()
        {
            // Returns the same value as the Type property.
            return this.Type;
        }

        #endregion

        #region IDeserializationCallback members

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be attached first, because the cache registration below reads
            // _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // The object is registered in the session's object cache by its OID only when it is a
            // resource object and a session is available.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(this.OID, this);
            }

            // Parent links are restored last, after the object has its session and cache entry.
            SetParentsAfterDeserialization();
        }

        #endregion

        /// <summary>
        /// Creates the object and fills it with the data from the SPI resource.
        /// </summary>
        /// <param name="resourceId">The resource ID of the SPI object. Refers to the property SPIResourceID (when starting the SPI somewhere as Sequencer or Client, you can leave checkbox "Activate split-screen mode" unchecked. Then this property is set to 0.)</param>
        [Obsolete(
            "This constructor only works when connecting to one SPI adapter. Please use Station(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Station(ResourceIDs resourceId)
        {
            // Wraps the server-side creation in a transaction. A rethrown exception leaves the
            // scope before Commit, and the using block then disposes it.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; retryCount++)
                    try
                    {
                        // When the service is not known to be alive and the session is not
                        // initializing, this pass only runs the alive check, which may adjust
                        // retryCount. Loading is left to a later pass.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        else
                        {
                            // The new server object is created inside the session's temporary
                            // folder for stations, from the given resource ID.
                            int tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Station).OID;
                            LoadData(GetChannel().CreateFromFolder_Int((int)resourceId, tempFolderOid));
                            // A successful load marks the service alive and ends the retries.
                            SessionInstance.IsServiceAlive = true; break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Exceptions other than communication or socket errors are logged and
                        // rethrown, so the transaction is not committed.
                        Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                // Reached once the loop ends, whether through break or by using up all attempts.
                transaction.Commit();
            }
        }
    }
}
