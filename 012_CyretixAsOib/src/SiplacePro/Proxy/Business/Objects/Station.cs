/*
 * Client-side proxy for a station object that lives on a server and is reached through
 * GetChannel() and identified by OID_Long. The constructor creates the server object from a
 * resource id inside a transaction. GetStationRestrictions and Supports each make one remote call,
 * retrying on CommunicationException or SocketException, and convert the integer replies into
 * enums. StationRestrictions and StationTopologyConfigurations instead read local data from Type,
 * keyed by SoftwareVersion, so both properties need to be set before they are read. After binary
 * deserialization, the callback reattaches the object to the session and its cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using System.ComponentModel;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class Station : 
          ServerObjectBase
        , IDownloadableDevice
        , IStation
        , IDeserializationCallback
    {
        /// <summary>
        /// The offsets are written only together, as a group, by OnSetOffsetBusinessRuleCheck.
        /// </summary>
        private string _fieldIPName = "";
        private readonly Coupler _fieldHardwareConfigurationId = new Coupler();
        private string _fieldSoftwareVersion = " ";
        private bool _fieldCanScanComponentBarcodes;
        private readonly Coupler _fieldStaticVisionSystemId = new Coupler();
        private bool _fieldHasPCBBarcodeReadingSystem;
        
        private double _fieldOffsetX;
        private double _fieldOffsetY;
        private double _fieldOffsetZ;

        private Types.SkipBoardWithUnknownBarcode _fieldSkipPCB;
        private int _fieldIPAddress;
        private double _fieldFixedConveyorRailDefaultDistanceOffset;
        private bool _fieldAllow407TraceSOKO;
        private DictionaryProxy<int, string> _fieldComments;
        private int _fieldMaxNumberOfPlacementsPerGantry;
        private bool _fieldTraceabilitySystem;
        private HardwareConfiguration _fieldHardwareConfiguration;
        private bool _fieldEnableAlternativeComponents;
        private ListProxy<ExternalLink> _fieldExternalLinks;
        private bool _fieldOddShapedComponentOption;
        private Types.StationTopologyConfiguration _fieldDefaultStationTopologyConfiguration;
        private bool _fieldWhisperDownTheLine;
        private StaticVisionSystem _fieldStaticVisionSystem;
        
        public string SoftwareVersion { get; set; }

        public StationType Type { get; set; }
        /// <summary>
        /// Looks the restriction table up by the current SoftwareVersion, so both Type and
        /// SoftwareVersion must be set before this property is read.
        /// </summary>
        public Dictionary<ProxyBizTypes.StationRestrictionElements, Dictionary<ProxyBizTypes.StationRestrictionElements, ProxyBizTypes.ConfigureType>> StationRestrictions
        {
            get
            {
                return Type.Restrictions[SoftwareVersion];
            }
        }
        public ProxyBizTypes.StationTopologyConfiguration[] StationTopologyConfigurations
        {
            get
            {
                // Both a null Type and a software version with no entry fall through to an empty
                // array rather than null.
                var result = new List<ProxyBizTypes.StationTopologyConfiguration>();

                var type = Type;
                if (type != null)
                {
                    Dictionary<ProxyBizTypes.StationTopologyConfiguration, Dictionary<ProxyBizTypes.StationRestrictionElements, Dictionary<ProxyBizTypes.StationRestrictionElements, ProxyBizTypes.ConfigureType>>> swVersions;
                    type.GetStationConfigurations().TryGetValue(SoftwareVersion, out swVersions);

                    // TryGetValue leaves swVersions at its default when SoftwareVersion has no
                    // entry, which this check turns into an empty result.
                    if (swVersions != null)
                    {
                        // A topology is kept unless its HardwareConfigurationVersion_4 diagonal
                        // entry has the Never or NeverCombined bit set; a missing entry comes back
                        // as Undefined and is judged by the same bit test.
                        result.AddRange(from stc in swVersions
                                        where !IsNever(GetConfiguredType(stc.Value, ProxyBizTypes.StationRestrictionElements.HardwareConfigurationVersion_4))
                                        select stc.Key
                                        );
                    }
                }
                return result.ToArray();
            }
        }

        [System.ComponentModel.DefaultValue(true)]
        [Model(true)]
        [Documentation("Always true for stations")]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public bool RecipeDownload
        {
            get
            {
                // Fixed value with no setter, so the model default of true and the getter always
                // agree.
                return true;
            }
        }

        /// <summary>
        /// Stores all three offsets at once, then registers this object with the session through
        /// RequiresReloadOnRollback, because these values were changed locally rather than loaded
        /// from the server.
        /// </summary>
        private void OnSetOffsetBusinessRuleCheck(double dX, double dY, double dZ)
        {
            _fieldOffsetX = dX;
            _fieldOffsetY = dY;
            _fieldOffsetZ = dZ;

            SessionInstance.RequiresReloadOnRollback(this);
        }


        /// <summary>
        /// This method is used for querying about the supported station restrictions for the specified StationTopologyConfiguration.
        /// </summary>
        /// <param name="stationTopologyConfiguration">A valid object representing the StationTopologyConfiguration.</param>
        /// <returns>Returns a completely initialized and ready to be used Dictionary of StationRestriction.</returns>
        public Dictionary<ProxyBizTypes.StationRestrictionElements, Dictionary<ProxyBizTypes.StationRestrictionElements, ProxyBizTypes.ConfigureType>> GetStationRestrictions(ProxyBizTypes.StationTopologyConfiguration stationTopologyConfiguration)
        {
            // The outer try only logs unexpected failures and rethrows them; it does not absorb
            // them.
            try
            {
                var restrictions = new Dictionary<ProxyBizTypes.StationRestrictionElements, Dictionary<ProxyBizTypes.StationRestrictionElements, ProxyBizTypes.ConfigureType>>();
                var stcAsInt = (int) stationTopologyConfiguration;

                Dictionary<int, Dictionary<int, int>> restrictionsArray = null;
                var i = 0;
                
                // The counter i is passed by ref to HandleCommunicationError, which owns its
                // advance, so the loop ends either on the break after a successful call or once
                // that helper has pushed i to MaxNumberOfRetryAttempts.
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The server replies with plain integers: outer key is a restriction
                        // element, inner key a restriction element, inner value a configure-type
                        // flag set.
                        restrictionsArray = GetChannel().GetStationRestrictions_Int_Long(OID_Long, stcAsInt);
                        // it worked, no need to retry
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                    }
                }
                
                // If every attempt failed with a communication error, restrictionsArray stays null
                // and the caller gets an empty dictionary instead of an exception.
                if (restrictionsArray != null)
                    foreach (var dc in restrictionsArray)
                    {
                        // Casts keys and values one to one, e.g. {3: {3: 1}} becomes
                        // {(StationRestrictionElements)3: {(StationRestrictionElements)3:
                        // (ConfigureType)1}}; keys come from an existing dictionary, so they are
                        // already unique.
                        var r = dc.Value.ToDictionary(dcInner => (StationRestrictionElements) dcInner.Key, dcInner => (ConfigureType) dcInner.Value);
                        restrictions.Add((StationRestrictionElements) dc.Key, r);
                    }
                return restrictions;
            }
            catch (Exception e)
            {
                Logger.DoLog("Station:StationRestrictions(): Got exception!", Logger.LogLevel.Error, e);
                // Rethrowing with bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// This method is used to check whether the specified elements are supported or not ...
        /// </summary>
        /// <param name="sre">StationRestriction element to be checked in the station's current configuration.</param>
        /// <param name="configureType">Type of configuration to be checked(ConfigureType).</param>
        /// <param name="stc">Current station topology</param>
        /// <returns>Returns boolean value based on the station's support status. true, if supported; false, otherwise.</returns>
        public bool Supports(StationRestrictionElements sre, ConfigureType configureType, ProxyBizTypes.StationTopologyConfiguration stc)
        {
            try
            {
                var stcAsInt = (int) stc;
                var sreAsInt = (int) sre;
                var configureTypeAsInt = (int) configureType;
                
                object result = null;
                var i = 0;
                // Uses the same retry contract as GetStationRestrictions: only communication and
                // socket errors are retried, and any other exception reaches the outer catch.
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        result = GetChannel().Supports2_Int_Long(OID_Long, stcAsInt, sreAsInt, configureTypeAsInt);
                        // success, no retry needed
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                    }
                }
                // If the attempts run out, result stays null and the answer is false; a non-null
                // reply that is not a boxed bool fails the cast and is logged and rethrown.
                return (result != null ? (bool) result : false);
            }
            catch (Exception e)
            {
                Logger.DoLog("Station:Supports(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This function determines what config.type for a station restricion represents for stations
        /// </summary>
        /// <param name="dictStationConfigureCollection">A dictionary containing the restrictions querried as returned by ClientObjects.Station.Supports2()</param>
        /// <param name="sre">StationRestriction to be querried</param>
        /// <returns>Nothing or the Configuration of the querried parameter you have fed into sre</returns>
        private static ConfigureType GetConfiguredType(Dictionary<ProxyBizTypes.StationRestrictionElements, Dictionary<ProxyBizTypes.StationRestrictionElements, ProxyBizTypes.ConfigureType>> dictStationConfigureCollection, ProxyBizTypes.StationRestrictionElements sre)
        {
            // Reads the diagonal entry, meaning outer key sre and then the same sre inside; e.g.
            // for {A: {A: Never, B: X}} and sre A it returns Never, while a missing outer or inner
            // key yields Undefined.
            if (dictStationConfigureCollection.ContainsKey(sre))
            {
                var theSRDict = dictStationConfigureCollection[sre];
                if ((theSRDict != null) &&(theSRDict.ContainsKey(sre)))
                {
                    return theSRDict[sre];
                }
            }
            return ProxyBizTypes.ConfigureType.Undefined;
        }

        private static bool IsNever(ConfigureType nConfigureTypeFlags)
        {
            // A value counts as never-configurable if either of the two bits is present, even when
            // other flags are set too.
            return TestFor(nConfigureTypeFlags, ConfigureType.Never) ||
                   TestFor(nConfigureTypeFlags, ConfigureType.NeverCombined);
        }

        private static bool TestFor(ConfigureType nAllFlags, ConfigureType testFlag)
        {
            // Treats ConfigureType as bit flags: for example, (Never | X) & Never is non-zero, so
            // true; a flag set that shares no bit with testFlag gives false.
            return ((nAllFlags & testFlag) != 0 ? true : false);
        }

        /// <summary>
        /// This method is used to get the station type.
        /// </summary>
        /// <returns>Returns an object of StationType</returns>
        public StationType Gettype()
        {
            // Returns the same value as the Type property.
            return Type;
        }

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is not serialized with the object, so it is taken from
            // Session.InitializingSessionForDeserialization before anything else uses _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Resource objects are registered again as static cache entries under their OID, so
            // later lookups find this deserialized instance.
            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            // Parent links are restored last, once the session and cache registration are already
            // in place.
            SetParentsAfterDeserialization();
        }



        /// <summary>
        /// This constructor is deprecated. Please use Station(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session) instead!
        /// This constructor will only work when connecting to only one SPI adapter.
        /// </summary>
        /// <param name="resourceId">Resource-ID: e.g. Independend1, Dependend1_1 ... </param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Station(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Station(ProxyBizTypes.ResourceIDs resourceId)
        {
            // All server work runs in one TransactionScope; an exception that is not a
            // communication error leaves the using block before Commit runs.
            using (var ts = new TransactionScope(SessionInstance))
            {
                var i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is marked dead and the session is not initializing,
                        // each pass only probes liveness through ForceCheckAlive, which also
                        // advances i; creation happens only on a pass where the service counts as
                        // alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // The new server object is created inside the session's temporary
                            // folder for the Station server type, and its data is then loaded into
                            // this proxy.
                            var folderId = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Station).OID_Long;
                            LoadData(GetChannel().CreateFromFolder_Int_Long((int) resourceId, folderId));
                            // A successful create proves the service is reachable, so the alive
                            // flag is set before leaving the loop.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Reached both after the break and after the attempts run out, so Commit is called
                // even when no object was loaded.
                ts.Commit();
            }
        }
    }
}
