using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// The station defines the base data of the machine. The software version represents the present version of the Siplace software. 
    /// This is important in order to determine the specific restrictions based on the selected version number. The hardware configuration as well as the tooling disc size are used to determine 
    /// which hardware machine configuration has to be mounted in order to reliable perform placements based on the Siplace-Pro setup data. Hardware version 2 defines a specific legacy system and hardware version 4 represents 
    /// a Siplace S20/S24 placement machine. Tooling disc differ in number of large shaft placement modules and number of transfers required for changing the tools.
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class Station : ServerObjectBase, IDownloadableDevice, IStation, IRestrictionTargetBase, IObject, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Defines if scanning component barcodes is possible by the stations vision system (true) or not (false).
        /// </summary>
        private bool _fieldCanScanComponentBarcodes;
        /// <summary>
        /// Stations PCB barcode system reading setting.
        /// </summary>
        private bool _fieldHasPCBBarcodeReadingSystem;

        /// <summary>
        /// Manual offset in X direction of a station incase of a station moved. In microns.
        /// </summary>
        private double _fieldOffsetX;

        /// <summary>
        /// Manual offset in Y direction of a station incase of a station moved. In microns.
        /// </summary>
        private double _fieldOffsetY;

        /// <summary>
        /// Manual offset in Z direction of a station incase of a station moved. In microns.
        /// </summary>
        private double _fieldOffsetZ;

        /// <summary>
        /// Defines the behavior of a station with PCB barcode reading system in case of a PCB barcode was not readable or wrong on the board.
        /// Depending on the setting of this property the placement machine will be continue operating with the default program or stop and load the
        /// next loaded board in order to try to verify the barcode again.
        /// </summary>
        private SkipBoardWithUnknownBarcode _fieldSkipPCB;

        private int _fieldIPAddress;

        /// <summary>
        /// The default distance offset of the fixed conveyor rail in micrometers for adjusting the height setting of the top of the transport plane.
        /// </summary>
        private double _fieldFixedConveyorRailDefaultDistanceOffset;

        /// <summary>
        /// Flag defines if special non-centric placements beyond angles of +-7 degrees of center are allowed (true) or not (false) in odd shaped
        /// components with S or D centering. Requires modified processing for the associated cameras.
        /// </summary>
        private bool _fieldAllow407TraceSOKO;

        /// <summary>
        /// Summary-Comment by the setup engineer for supervising purposes.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;

        /// <summary>
        /// Defines the limitation for the number of placements per gantry. Used for line balancing.
        /// </summary>
        private int _fieldMaxNumberOfPlacementsPerGantry;

        /// <summary>
        /// This variable specifies whether a PCB traceability system is available 
        /// </summary>
        private bool _fieldTraceabilitySystem;

        /// <summary>
        /// Describes the currently used hardware configuration of the placement machine. Available options are siplace 21 for version 2 and siplace 24 for version 4.
        /// </summary>
        private HardwareConfiguration _fieldHardwareConfiguration;

        /// <summary>
        /// Flag declares if alternative components are allowed (true) or not allowed (false). There are not enough transport slots to bring all available component packages
        /// to the placement machine.
        /// </summary>
        private bool _fieldEnableAlternativeComponents;

        private ListProxy<ExternalLink> _fieldExternalLinks;

        /// <summary>
        /// Flag declares(true) if special non-centering components are allowed for transport and placement. Special components can be: even shaped, odd shaped, 
        /// in bulk cases or embossed tape.
        /// </summary>
        private bool _fieldOddShapedComponentOption;

        /// <summary>
        /// Defines if vision dumps shall be provided at runtime (true) or not (false).
        /// </summary>
        private bool _fieldProvideVisionDumps;
       
        /// <summary>
        /// Defines the default station configuration of the station. Four different modes are possible
        /// NormalPlacement mode = Only placements.
        /// LoadPCBFeeder+NormalPlacement mode = Feeding the board is included prior to do the placements. This mode supports dispensing.
        /// NormalPlacement+UnloadPCBFeeder mode = after placing it unloads the board and doesn't feed one. This cycle also includes flux dispensing.
        /// LoadPCBFeeder+NormalPlacement+UnloadPCBFeeder mode=  first loads a board, then makes placements, and finally unloads the board.
        /// </summary>
        private StationTopologyConfiguration _fieldDefaultStationTopologyConfiguration;

        private bool _fieldWhisperDownTheLine;

        private StaticVisionSystem _fieldStaticVisionSystem;
        private bool _fieldSetupCenterServicesWithoutVerification;

        /// <summary>
        /// Station restrictions for the specified version
        /// </summary>
        public Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>> StationRestrictions
        {
            get
            {
                // The restrictions are looked up by the current SoftwareVersion of the station, so
                // changing the version changes the set returned.
                return Type.Restrictions[SoftwareVersion];
            }
        }

        /// <summary>
        /// Returns station topologies for the specified version number
        /// </summary>
        public StationTopologyConfiguration[] StationTopologyConfigurations
        {
            get
            {
                List<StationTopologyConfiguration> topologies = new List<StationTopologyConfiguration>();

                // With no station type, an empty array is returned rather than null.
                if (this.Type != null)
                {
                    Dictionary<StationTopologyConfiguration, Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>>> configurations;
                    // TryGetValue leaves configurations null when this software version has no
                    // entry, so the result is an empty array.
                    this.Type.GetStationConfigurations().TryGetValue(this.SoftwareVersion, out configurations);

                    if (configurations != null)
                    {
                        topologies.AddRange(
                            configurations.
                                // eliminate those that are not defined, by testing for one example...
                                Where((kvp) => !IsNever(GetConfiguredType(kvp.Value, StationRestrictionElements.HardwareConfigurationVersion_4))).
                                Select((kvp) => kvp.Key));
                    }
                }

                return topologies.ToArray();
            }
        }

        /// <summary>
        ///  Flag declares if a recipe shall be downloaded in the placement machine (true) or not (false). Always true for stations. 
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Always true for stations")]
        public bool RecipeDownload
        {
            // This is a constant, not stored state. There is no setter, and every station reports
            // true.
            get { return true; }
        }

        /// <summary>
        /// Method adjusts the working area of the station internally.
        /// </summary>
        /// <param name="dX"></param>
        /// <param name="dY"></param>
        /// <param name="dZ"></param>
        private void OnSetOffsetBusinessRuleCheck(double dX, double dY, double dZ)
        {
            this._fieldOffsetX = dX;
            this._fieldOffsetY = dY;
            this._fieldOffsetZ = dZ;
            // The offset fields are written directly. This call asks the session to reload the
            // station from the server if the session is rolled back.
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Station configure setting (never, non configurable, default) of station restrictions
        /// </summary>
        public Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>> GetStationRestrictions(StationTopologyConfiguration stationTopologyConfiguration)
        {
            using (new Log4NetRuntimeContextScope("GetStationRestrictions"))
            {
                try
                {
                    // Structure to return
                    Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>> dictStationConfigurationCollection = new Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>>();

                    // The channel methods take integers, so the topology is sent as its underlying
                    // enum value.
                    int top = (int)stationTopologyConfiguration;

                    // Structure to represent the data returned by the server.
                    Dictionary<int, Dictionary<int, int>> dictStationConfigurationCollectionInternal = null;

                    int numOfAttempts = 0;
                    // The lock is held across every retry. Other callers locking the same object
                    // wait for the whole retry sequence, not just one call.
                    lock (LockObject)
                    {
                        // The loop ends in one of two ways. A call succeeds and breaks out, or the
                        // counter, which HandleCommunicationError updates by ref, reaches
                        // MaxNumberOfRetryAttempts. Exceptions other than CommunicationException
                        // and SocketException leave the loop at once and reach the outer catch.
                        while (numOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                dictStationConfigurationCollectionInternal = this.GetChannel().GetStationRestrictions_Int_Long(this.OID_Long, top);
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, communicationException,
                                                                               this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, communicationException,
                                                                               this.SessionInstance);
                            }
                        }
                    }

                    // If the retries run out without a reply, the result stays null and an empty
                    // dictionary is returned instead of an error.
                    if (dictStationConfigurationCollectionInternal != null)
                    {
                        // Convert server structure to one the client expects (simplifies client code)
                        foreach (KeyValuePair<int, Dictionary<int, int>> dcOuter in dictStationConfigurationCollectionInternal)
                        {
                            // The server sends plain integers, and they are cast to the enums
                            // without checking. A number with no matching member stays as an
                            // unnamed enum value. The keys come from dictionaries, so neither
                            // ToDictionary nor Add can meet a duplicate here.
                            Dictionary<StationRestrictionElements, ConfigureType> dictInner = dcOuter.Value.ToDictionary(dcInner => ((StationRestrictionElements)dcInner.Key), dcInner => ((ConfigureType)dcInner.Value));
                            dictStationConfigurationCollection.Add(((StationRestrictionElements)dcOuter.Key), dictInner);
                        }
                    }
                    return dictStationConfigurationCollection;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Station:StationRestrictions(): Got exception!", Logger.LogLevel.Error, ex);
                    // throw without an operand keeps the original stack trace after logging.
                    throw;
                }
            }
        }

        /// <summary>
        /// Checks whether a given station restriction is supported on the specified station topology.
        /// </summary>
        /// <param name="sre"></param>
        /// <param name="configureType"></param>
        /// <param name="stc"></param>
        /// <returns></returns>
         public bool Supports(StationRestrictionElements sre, ConfigureType configureType, StationTopologyConfiguration stc)
        {
            using (new Log4NetRuntimeContextScope("Supports"))
            {
                try
                {
                    bool bSupports = false;

                    // Every enum argument is sent as its integer value, because Supports2_Int_Long
                    // takes ints.
                    int top = (int)stc;
                    int sret = (int)sre;
                    int ct = (int)configureType;
                    object o = null;

                    int numOfAttempts = 0;
                    lock (LockObject)
                    {
                        // The retry rules are the same as in GetStationRestrictions: stop on
                        // success, or when HandleCommunicationError has brought the counter to
                        // MaxNumberOfRetryAttempts.
                        while (numOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                o = this.GetChannel().Supports2_Int_Long(this.OID_Long, top, sret, ct);
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, communicationException,
                                                                               this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfAttempts, communicationException,
                                                                               this.SessionInstance);
                            }
                        }
                    }
                    // A null reply, including the case where all retries fail, counts as not
                    // supported. A reply that is not a bool throws InvalidCastException, which is
                    // logged and rethrown below.
                    bSupports = o == null ? false : (bool)o;
                    return bSupports;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Station:Supports(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Used as a lookup helper. It returns Undefined instead of throwing when the element has
        /// no entry.
        /// </summary>
        private static ConfigureType GetConfiguredType(Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>> dictStationConfigureCollection, StationRestrictionElements sre)
        {
            // Only the entry whose outer and inner keys are both sre is read. If either dictionary
            // lacks sre, or the inner dictionary is null, the result is Undefined.
            if (dictStationConfigureCollection.ContainsKey(sre))
            {
                Dictionary<StationRestrictionElements, ConfigureType> dictProcessConfigElements = dictStationConfigureCollection[sre];
                if (null != dictProcessConfigElements)
                    if (dictProcessConfigElements.ContainsKey(sre))
                    {
                        return dictProcessConfigElements[sre];
                    }
            }
            return ConfigureType.Undefined;
        }

        /// <summary>
        /// Determines whether station configure collection is never.
        /// </summary>
        /// <param name="nConfigureTypeFlags"></param>
        /// <returns>
        /// true if is station configure collection is never;
        /// otherwise, false.
        /// </returns>
        private static bool IsNever(ConfigureType nConfigureTypeFlags)
        {
            // Either flag marks the element as unavailable. The combined variant is tested as
            // well, so topologies ruled out only in combination are dropped too.
            return (TestFor(nConfigureTypeFlags, ConfigureType.Never)
                    || TestFor(nConfigureTypeFlags, ConfigureType.NeverCombined));
        }

        private static bool TestFor(ConfigureType nAllFlags, ConfigureType testFlag)
        {
            // The values are treated as bit flags, so any shared bit counts as a match. If
            // testFlag has several bits, a match on one of them is enough.
            if ((nAllFlags & testFlag) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the type of the station.
        /// </summary>
        /// <returns>The <see cref="StationType"/> the station.</returns>
        public StationType Gettype()
        {
            return this.Type;
        }

        #region Serialization
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session has to be set first, because the next check reads _session and the
            // parent links are restored last. Resource objects are registered in the session's
            // static object cache under OID_Long, so later lookups by that id return this
            // instance.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
            {
                this._session.ObjectCache.AddStaticObject(this.OID_Long, this);
            }

            this.SetParentsAfterDeserialization();
        }
        #endregion Serialization
    }
}
