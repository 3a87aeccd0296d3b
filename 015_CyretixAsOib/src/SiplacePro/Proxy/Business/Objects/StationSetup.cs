/*
 * Defines a proxy-side station setup object whose constructors create the matching record on a
 * remote service and then load the service's reply into the new instance. Each full constructor
 * copies only the supplied arguments into a data-contract StationSetup. It refers to related
 * objects by their long ids and sends the contract through CreateWithInitialData on the session's
 * channel, inside a TransactionScope and while holding LockObject. Communication and socket
 * failures go to ReliableChannelHelper and the call is retried until the session's retry limit is
 * reached; any other exception is logged and rethrown. The shorter overloads chain to a full
 * constructor, passing null for the settings they lack, and the overloads without a session
 * parameter are marked obsolete in favour of passing a session.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Architecture.Collections;
    using Architecture.Events;
    using Architecture.Interfaces;
    using Cyretix.As.Oib.Common.Utilities;
    using Types;
    using Proxy.Business.Types;
    using Architecture.Enums;
    using DatabaseTypes = SiplacePro.Contracts.Data.Business.Types;
    using ProxyArch = Architecture;
    using ProxyBizTypes = Types;
    using Enums = SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Runtime.Serialization;
    using Architecture.Objects;
    using Common.Proxy.Logging;
    using Logger = Common.Proxy.Logging.Logger;
    using Utilities;

    /// <summary>
    /// The station setup defines the configuration required for a specific station
    /// </summary>
    [Serializable]
    public sealed partial class StationSetup : Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Station locations of this setup, held in a DictionaryProxy keyed by Location; the
        /// placing areas further down use the same collection type, keyed by PlacingArea.
        /// </summary>
        private DictionaryProxy<Location, StationLocation> _fieldStationLocations;
        /// <summary>
        /// Backing fields for the station's settings. The constructors here never assign them
        /// directly: they send their arguments to the service and pass the service's reply to
        /// LoadData.
        /// </summary>
        private VisionSystem _fieldVisionSystem;
        private CameraType _fieldPCBCamera;
        private Scanner _fieldBarcodeSystem;
        private DictionaryProxy<PlacingArea, SPIPlacingArea> _fieldPlacingAreas;
        private bool _fieldWhisperDownTheMachine;
        private bool _fieldSlowConveyorMode;
        private StationConveyorSystemSetup _fieldStationConveyorSystemSetup;
        private bool _fieldOmitStation;
        private bool _fieldHeavyBoardConveyorMode;
        /// <summary>
        /// Enum-typed settings. The constructors send their proxy counterparts to the service
        /// either as plain ints or as contract enums by cast, so each proxy enum member must have
        /// the same numeric value as its contract counterpart, or the service receives a different
        /// member.
        /// </summary>
        private ArbitrarySetupMode _fieldArbitrarySetupMode;
        private bool _fieldIsSupportPinModuleActive;
        private ComponentPlacementDistributionMode _fieldPlacementDistributionMode;
        private StationPrePickMode _fieldPrePickMode;
        private bool _fieldActivatePeriodicFiducialMeasurement;
        private StationTopologyConfiguration _fieldStationTopologyConfiguration;
        private WhisperDownTheLineModeBarcodes _fieldWhisperDownTheLineModeBarcode;
        private bool _fieldActivateConveyorSupportToolBarcodeVerification;
        /// <summary>
        /// Readonly and created together with the object, so each instance keeps the same Coupler
        /// for the camera id for its whole lifetime.
        /// </summary>
        private readonly Coupler _fieldPCBCameraId = new Coupler();
        /// <summary>
        /// Initialized to true rather than to the bool default of false, so a freshly created
        /// instance starts with this flag set.
        /// </summary>
        private bool _fieldEndOfCluster = true;
        /// <summary>
        /// Same pattern as the camera coupler above, applied to the barcode system id: one readonly
        /// Coupler per instance.
        /// </summary>
        private readonly Coupler _fieldBarcodeSystemId = new Coupler();
        private string _fieldSoftwareVersion = "";

        /// <summary>
        /// Initializes a new instance of the <see cref="StationSetup"/> class.
        /// </summary>
        /// <param name="objVisionSystem">VisionSystem</param>
        /// <param name="objPCBCamera">PCBCamera</param>
        /// <param name="bEndOfCluster">EndOfCluster</param>
        /// <param name="objBarcodeSystem">BarcodeSystem</param>
        /// <param name="bWhisperDownTheMachine">WhisperDownTheMachine</param>
        /// <param name="bSlowConveyorMode">SlowConveyorMode</param>
        /// <param name="bOmitStation">OmitStation</param>
        /// <param name="bHeavyBoardConveyorMode">HeavyBoardConveyorMode</param>
        /// <param name="strSoftwareVersion">SoftwareVersion</param>
        /// <param name="objArbitrarySetupMode">ArbitrarySetupMode</param>
        /// <param name="bIsSupportPinModuleActive">IsSupportPinModuleActive</param>
        /// <param name="objPlacementDistributionMode">PlacementDistributionMode</param>
        /// <param name="objPrePickMode">PrePickMode</param>
        /// <param name="bActivatePeriodicFiducialMeasurement">ActivatePeriodicFiducialMeasurement</param>
        /// <param name="objStationTopologyConfiguration">StationTopologyConfiguration</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationSetup(VisionSystem objVisionSystem, CameraType objPCBCamera, bool? bEndOfCluster, Scanner objBarcodeSystem, bool? bWhisperDownTheMachine, bool? bSlowConveyorMode, bool? bOmitStation, bool? bHeavyBoardConveyorMode, string strSoftwareVersion, ArbitrarySetupMode? objArbitrarySetupMode, bool? bIsSupportPinModuleActive, ComponentPlacementDistributionMode? objPlacementDistributionMode, StationPrePickMode? objPrePickMode, bool? bActivatePeriodicFiducialMeasurement, StationTopologyConfiguration? objStationTopologyConfiguration)
        {
            // The using block opens a logging context named StationSetup and disposes it when the
            // constructor leaves, whether it returns normally or throws.
            using (new Log4NetRuntimeContextScope("StationSetup"))
            {
                //this code is entering a sensitive area, so --> Logging ---------------------------------------------------------------------------
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting StationSetup(objVisionSystem==null?0:objVisionSystem.OID,objPCBCamera==null?0:objPCBCamera.OID,bEndOfCluster,objBarcodeSystem==null?0:objBarcodeSystem.OID,bWhisperDownTheMachine,bSlowConveyorMode,bOmitStation,bHeavyBoardConveyorMode,strSoftwareVersion,(DataContractBizTypes.ArbitrarySetupMode)(int)objArbitrarySetupMode,bIsSupportPinModuleActive,(DataContractBizTypes.ComponentPlacementDistributionMode)(int)objPlacementDistributionMode,(DataContractBizTypes.StationPrePickMode)(int)objPrePickMode,bActivatePeriodicFiducialMeasurement,(DataContractBizTypes.StationTopologyConfiguration)(int)objStationTopologyConfiguration)", new object[0]);
                //------------------------------------------------------------------------------------- <-- Logging
                using (var lObjTransactionScope = new TransactionScope(SessionInstance))
                {
                    // Retry counter shared with ReliableChannelHelper. Both helper calls take it
                    // by ref and so can advance it. The loop stops once it reaches
                    // SessionInstance.MaxNumberOfRetryAttempts, or earlier through the break after
                    // a successful create.
                    int lIntCount = 0;
                    // Holding LockObject around the whole retry loop means that two threads using
                    // the same lock cannot run the create-and-load sequence at the same time, and
                    // a thread waiting for the lock also waits through the other thread's retries.
                    lock (LockObject)
                    {
                        // If the counter runs out without a successful call, control falls out of
                        // this loop without any data having been loaded and still goes on to
                        // Commit below. A rethrown exception is the only path that skips Commit.
                        while (lIntCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // The try covers one attempt. Catching communication or socket errors
                            // lets the while loop start another attempt; any other exception
                            // leaves the loop through the rethrow.
                            try
                            {
                                // A dead service is probed before anything is sent, unless the
                                // session is still initializing. During initialization the call
                                // goes ahead even though the alive flag is false.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // ForceCheckAlive receives the counter by ref, so repeated
                                    // failed probes can use up the retry budget without any create
                                    // call being made.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lIntCount);
                                    // Jumps back to the loop condition so the alive check and the
                                    // retry limit are evaluated again before the next attempt.
                                    continue;
                                }
                                else
                                {
                                    // A fresh contract object is built on every attempt. Only
                                    // arguments that were actually supplied are copied into it, so
                                    // anything left null keeps whatever default the contract type
                                    // gives it.
                                    Contracts.Data.Business.Objects.StationSetup lObjStationSetup = new Contracts.Data.Business.Objects.StationSetup();

                                    // A null vision system leaves the contract's VisionSystem
                                    // unset instead of sending an empty reference.
                                    if (objVisionSystem != null)
                                    {
                                        // Only the id is carried: a new contract VisionSystem is
                                        // created with just OID_Long filled in, so the service
                                        // identifies the vision system by that id and gets none of
                                        // the proxy object's other state.
                                        lObjStationSetup.VisionSystem = new Contracts.Data.Business.Objects.VisionSystem { OID_Long = objVisionSystem.OID_Long /*OID*/ };
                                    }

                                    // The camera and the barcode system are passed as bare long
                                    // ids in the _Long properties, not as nested contract objects
                                    // like the vision system.
                                    if (objPCBCamera != null)
                                    {
                                        lObjStationSetup.PCBCamera_Long = objPCBCamera.OID_Long; //OID
                                    }

                                    // For each nullable flag, HasValue decides whether the setting
                                    // is sent at all. For example, bEndOfCluster == null leaves
                                    // EndOfCluster at the contract default, while false is sent
                                    // explicitly as false.
                                    if (bEndOfCluster.HasValue)
                                    {
                                        lObjStationSetup.EndOfCluster = bEndOfCluster.Value;
                                    }

                                    if (objBarcodeSystem != null)
                                    {
                                        lObjStationSetup.BarcodeSystem_Long = objBarcodeSystem.OID_Long; //OID
                                    }

                                    if (bWhisperDownTheMachine.HasValue)
                                    {
                                        lObjStationSetup.WhisperDownTheMachine = bWhisperDownTheMachine.Value;
                                    }

                                    if (bSlowConveyorMode.HasValue)
                                    {
                                        lObjStationSetup.SlowConveyorMode = bSlowConveyorMode.Value;
                                    }

                                    if (bOmitStation.HasValue)
                                    {
                                        lObjStationSetup.OmitStation = bOmitStation.Value;
                                    }

                                    if (bHeavyBoardConveyorMode.HasValue)
                                    {
                                        lObjStationSetup.HeavyBoardConveyorMode = bHeavyBoardConveyorMode.Value;
                                    }

                                    // Only a null version is skipped; any non-null string,
                                    // including an empty one, is copied as given.
                                    if (strSoftwareVersion != null)
                                    {
                                        lObjStationSetup.SoftwareVersion = strSoftwareVersion;
                                    }

                                    // Enum settings are sent through the _Int properties. The
                                    // proxy enum is cast to int, so the service receives the raw
                                    // numeric value, not a name.
                                    if (objArbitrarySetupMode.HasValue)
                                    {
                                        lObjStationSetup.ArbitrarySetupMode_Int = (int)objArbitrarySetupMode.Value;
                                    }

                                    if (bIsSupportPinModuleActive.HasValue)
                                    {
                                        lObjStationSetup.IsSupportPinModuleActive = bIsSupportPinModuleActive.Value;
                                    }

                                    // The chained 13-parameter overloads pass null here only when
                                    // they lack this argument; the 12-parameter obsolete overload
                                    // further down does not chain here at all and never sends this
                                    // setting.
                                    if (objPlacementDistributionMode.HasValue)
                                    {
                                        lObjStationSetup.PlacementDistributionMode_Int = (int)objPlacementDistributionMode.Value;
                                    }

                                    // The shorter chained overloads pass null for the pre-pick
                                    // mode, so this block is skipped for them and the contract
                                    // default applies.
                                    if (objPrePickMode.HasValue)
                                    {
                                        lObjStationSetup.PrePickMode_Int = (int)objPrePickMode.Value;
                                    }

                                    // Every chained overload passes null for this flag, so only a
                                    // direct call to one of the two 15- or 16-parameter
                                    // constructors can set it.
                                    if (bActivatePeriodicFiducialMeasurement.HasValue)
                                    {
                                        lObjStationSetup.ActivatePeriodicFiducialMeasurement = bActivatePeriodicFiducialMeasurement.Value;
                                    }

                                    if (objStationTopologyConfiguration.HasValue)
                                    {
                                        lObjStationSetup.StationTopologyConfiguration_Int = (int)objStationTopologyConfiguration.Value;
                                    }

                                    // Sends the prepared contract to the service and hands the
                                    // returned data to LoadData, which is how the new proxy gets
                                    // its state. GetChannel is called on each attempt, so a retry
                                    // after a communication error uses whatever channel is current
                                    // at that point.
                                    LoadData(GetChannel().CreateWithInitialData(lObjStationSetup));
                                    // After a successful round trip the session is marked alive.
                                    // This matters when the call was made while the session was
                                    // initializing with the flag still false, because later calls
                                    // then skip the alive probe.
                                    SessionInstance.IsServiceAlive = true;
                                    break; // no problem so exit out of the while loop
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // Communication errors are handed to the helper together with the
                                // counter. If the helper returns without throwing, the loop makes
                                // another attempt.
                                ReliableChannelHelper.HandleCommunicationError(ref lIntCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                // Raw socket errors get the same handling as communication errors,
                                // so both count against the same retry budget.
                                ReliableChannelHelper.HandleCommunicationError(ref lIntCount, ex, SessionInstance);
                            }
                            catch (Exception ex) //exception in the server
                            {
                                //this code is entering a sensitive area, so --> Logging ---------------------------------------------------------------------------
                                Logger.DoLog("StationSetup(ProxyBiz.VisionSystem objVisionSystem,ProxyBiz.CameraType objPCBCamera,bool? bEndOfCluster,ProxyBiz.Scanner objBarcodeSystem,bool? bWhisperDownTheMachine,bool? bSlowConveyorMode,bool? bOmitStation,bool? bHeavyBoardConveyorMode,string strSoftwareVersion,ProxyBizTypes.ArbitrarySetupMode? objArbitrarySetupMode,bool? bIsSupportPinModuleActive,ProxyBizTypes.ComponentPlacementDistributionMode? objPlacementDistributionMode,ProxyBizTypes.StationPrePickMode? objPrePickMode,bool? bActivatePeriodicFiducialMeasurement,ProxyBizTypes.StationTopologyConfiguration? objStationTopologyConfiguration): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                                //------------------------------------------------------------------------- <-- Logging
                                throw;
                            }
                        }
                    }
                    // Commit is reached only when the loop ended normally. If an exception was
                    // rethrown, the using block disposes the transaction scope without this
                    // commit.
                    lObjTransactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StationSetup"/> class.
        /// </summary>
        /// <param name="objVisionSystem">VisionSystem</param>
        /// <param name="objPCBCamera">PCBCamera</param>
        /// <param name="bEndOfCluster">EndOfCluster</param>
        /// <param name="objBarcodeSystem">BarcodeSystem</param>
        /// <param name="bWhisperDownTheMachine">WhisperDownTheMachine</param>
        /// <param name="bSlowConveyorMode">SlowConveyorMode</param>
        /// <param name="bOmitStation">OmitStation</param>
        /// <param name="bHeavyBoardConveyorMode">HeavyBoardConveyorMode</param>
        /// <param name="strSoftwareVersion">SoftwareVersion</param>
        /// <param name="objArbitrarySetupMode">ArbitrarySetupMode</param>
        /// <param name="bIsSupportPinModuleActive">IsSupportPinModuleActive</param>
        /// <param name="objPlacementDistributionMode">PlacementDistributionMode</param>
        /// <param name="objPrePickMode">PrePickMode</param>
        /// <param name="bActivatePeriodicFiducialMeasurement">ActivatePeriodicFiducialMeasurement</param>
        /// <param name="objStationTopologyConfiguration">StationTopologyConfiguration</param>
        /// <param name="session">Session</param>
        public StationSetup(VisionSystem objVisionSystem, CameraType objPCBCamera, bool? bEndOfCluster, Scanner objBarcodeSystem, bool? bWhisperDownTheMachine, bool? bSlowConveyorMode, bool? bOmitStation, bool? bHeavyBoardConveyorMode, string strSoftwareVersion, ArbitrarySetupMode? objArbitrarySetupMode, bool? bIsSupportPinModuleActive, ComponentPlacementDistributionMode? objPlacementDistributionMode, StationPrePickMode? objPrePickMode, bool? bActivatePeriodicFiducialMeasurement, StationTopologyConfiguration? objStationTopologyConfiguration, Architecture.Objects.Session session)
            : base(session)
        {
            // Same sequence as the obsolete 15-parameter overload. The difference is that
            // base(session) binds the object to the caller's session, so SessionInstance, its
            // alive flag and its retry limit come from that session instead of the one the
            // parameterless base constructor uses.
            using (new Log4NetRuntimeContextScope("StationSetup"))
            {
                //this code is entering a sensitive area, so --> Logging ---------------------------------------------------------------------------
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting StationSetup(objVisionSystem==null?0:objVisionSystem.OID,objPCBCamera==null?0:objPCBCamera.OID,bEndOfCluster,objBarcodeSystem==null?0:objBarcodeSystem.OID,bWhisperDownTheMachine,bSlowConveyorMode,bOmitStation,bHeavyBoardConveyorMode,strSoftwareVersion,(DataContractBizTypes.ArbitrarySetupMode)(int)objArbitrarySetupMode,bIsSupportPinModuleActive,(DataContractBizTypes.ComponentPlacementDistributionMode)(int)objPlacementDistributionMode,(DataContractBizTypes.StationPrePickMode)(int)objPrePickMode,bActivatePeriodicFiducialMeasurement,(DataContractBizTypes.StationTopologyConfiguration)(int)objStationTopologyConfiguration)", new object[0]);
                //------------------------------------------------------------------------------------- <-- Logging
                using (var lObjTransactionScope = new TransactionScope(SessionInstance))
                {
                    // Per-construction retry counter; it starts at zero on every new object, so
                    // one object's failures do not reduce the budget available to the next.
                    int lIntCount = 0;
                    // The lock is taken inside the transaction scope, so the scope is already open
                    // while a thread waits for LockObject.
                    lock (LockObject)
                    {
                        // Bounded by the session passed in, so different sessions may allow
                        // different numbers of attempts.
                        while (lIntCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The alive probe is skipped while the given session is
                                // initializing, which lets creation proceed during startup before
                                // the session has confirmed the service.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The probe works on the caller's session, and the counter it
                                    // may advance is this constructor's own.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lIntCount);
                                    continue;
                                }
                                else
                                {
                                    // Built again on every attempt, so a retried call never reuses
                                    // a half-filled contract from the failed attempt.
                                    Contracts.Data.Business.Objects.StationSetup lObjStationSetup = new Contracts.Data.Business.Objects.StationSetup();

                                    if (objVisionSystem != null)
                                    {
                                        // The vision system is referenced by id only; its other
                                        // properties are not sent.
                                        lObjStationSetup.VisionSystem = new Contracts.Data.Business.Objects.VisionSystem { OID_Long = objVisionSystem.OID_Long /*OID*/ };
                                    }

                                    if (objPCBCamera != null)
                                    {
                                        // The long id of the camera proxy is sent in place of the
                                        // object.
                                        lObjStationSetup.PCBCamera_Long = objPCBCamera.OID_Long; //OID
                                    }

                                    if (bEndOfCluster.HasValue)
                                    {
                                        lObjStationSetup.EndOfCluster = bEndOfCluster.Value;
                                    }

                                    if (objBarcodeSystem != null)
                                    {
                                        lObjStationSetup.BarcodeSystem_Long = objBarcodeSystem.OID_Long; //OID
                                    }

                                    if (bWhisperDownTheMachine.HasValue)
                                    {
                                        lObjStationSetup.WhisperDownTheMachine = bWhisperDownTheMachine.Value;
                                    }

                                    if (bSlowConveyorMode.HasValue)
                                    {
                                        lObjStationSetup.SlowConveyorMode = bSlowConveyorMode.Value;
                                    }

                                    if (bOmitStation.HasValue)
                                    {
                                        lObjStationSetup.OmitStation = bOmitStation.Value;
                                    }

                                    if (bHeavyBoardConveyorMode.HasValue)
                                    {
                                        lObjStationSetup.HeavyBoardConveyorMode = bHeavyBoardConveyorMode.Value;
                                    }

                                    // Only null is filtered; an empty string is forwarded
                                    // unchanged.
                                    if (strSoftwareVersion != null)
                                    {
                                        lObjStationSetup.SoftwareVersion = strSoftwareVersion;
                                    }

                                    if (objArbitrarySetupMode.HasValue)
                                    {
                                        // Converted to int through a cast, so the numeric value of
                                        // the proxy enum member is what reaches the service.
                                        lObjStationSetup.ArbitrarySetupMode_Int = (int)objArbitrarySetupMode.Value;
                                    }

                                    if (bIsSupportPinModuleActive.HasValue)
                                    {
                                        lObjStationSetup.IsSupportPinModuleActive = bIsSupportPinModuleActive.Value;
                                    }

                                    if (objPlacementDistributionMode.HasValue)
                                    {
                                        lObjStationSetup.PlacementDistributionMode_Int = (int)objPlacementDistributionMode.Value;
                                    }

                                    if (objPrePickMode.HasValue)
                                    {
                                        lObjStationSetup.PrePickMode_Int = (int)objPrePickMode.Value;
                                    }

                                    if (bActivatePeriodicFiducialMeasurement.HasValue)
                                    {
                                        lObjStationSetup.ActivatePeriodicFiducialMeasurement = bActivatePeriodicFiducialMeasurement.Value;
                                    }

                                    if (objStationTopologyConfiguration.HasValue)
                                    {
                                        lObjStationSetup.StationTopologyConfiguration_Int = (int)objStationTopologyConfiguration.Value;
                                    }

                                    // Creation and loading happen together. If LoadData throws
                                    // something other than a communication or socket error, the
                                    // general handler logs it and rethrows, and the object is
                                    // never committed.
                                    LoadData(GetChannel().CreateWithInitialData(lObjStationSetup));
                                    // Marks the caller's session alive, so later operations on it
                                    // skip the probe.
                                    SessionInstance.IsServiceAlive = true;
                                    break; // no problem so exit out of the while loop
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // A communication error counts against the retry limit of the
                                // caller's session.
                                ReliableChannelHelper.HandleCommunicationError(ref lIntCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                // Socket errors share that retry path.
                                ReliableChannelHelper.HandleCommunicationError(ref lIntCount, ex, SessionInstance);
                            }
                            catch (Exception ex) //exception in the server
                            {
                                //this code is entering a sensitive area, so --> Logging ---------------------------------------------------------------------------
                                Logger.DoLog("StationSetup(ProxyBiz.VisionSystem objVisionSystem,ProxyBiz.CameraType objPCBCamera,bool? bEndOfCluster,ProxyBiz.Scanner objBarcodeSystem,bool? bWhisperDownTheMachine,bool? bSlowConveyorMode,bool? bOmitStation,bool? bHeavyBoardConveyorMode,string strSoftwareVersion,ProxyBizTypes.ArbitrarySetupMode? objArbitrarySetupMode,bool? bIsSupportPinModuleActive,ProxyBizTypes.ComponentPlacementDistributionMode? objPlacementDistributionMode,ProxyBizTypes.StationPrePickMode? objPrePickMode,bool? bActivatePeriodicFiducialMeasurement,ProxyBizTypes.StationTopologyConfiguration? objStationTopologyConfiguration, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                                //------------------------------------------------------------------------- <-- Logging
                                throw;
                            }
                        }
                    }
                    // Committed only after the loop ends without an exception, which covers both a
                    // successful create and an exhausted retry count.
                    lObjTransactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StationSetup"/> class.
        /// </summary>
        /// <param name="objVisionSystem">VisionSystem</param>
        /// <param name="objPCBCamera">PCBCamera</param>
        /// <param name="bEndOfCluster">EndOfCluster</param>
        /// <param name="objBarcodeSystem">BarcodeSystem</param>
        /// <param name="bWhisperDownTheMachine">WhisperDownTheMachine</param>
        /// <param name="bSlowConveyorMode">SlowConveyorMode</param>
        /// <param name="bOmitStation">OmitStation</param>
        /// <param name="bHeavyBoardConveyorMode">HeavyBoardConveyorMode</param>
        /// <param name="strSoftwareVersion">SoftwareVersion</param>
        /// <param name="objArbitrarySetupMode">ArbitrarySetupMode</param>
        /// <param name="bIsSupportPinModuleActive">IsSupportPinModuleActive</param>
        /// <param name="objStationTopologyConfiguration">StationTopologyConfiguration</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationSetup(VisionSystem objVisionSystem, CameraType objPCBCamera, bool? bEndOfCluster, Scanner objBarcodeSystem, bool? bWhisperDownTheMachine, bool? bSlowConveyorMode, bool? bOmitStation, bool? bHeavyBoardConveyorMode, string strSoftwareVersion, ArbitrarySetupMode? objArbitrarySetupMode, bool? bIsSupportPinModuleActive, ComponentPlacementDistributionMode? objPlacementDistributionMode, StationTopologyConfiguration? objStationTopologyConfiguration)
            : this(
                objVisionSystem, objPCBCamera, bEndOfCluster, objBarcodeSystem, bWhisperDownTheMachine, bSlowConveyorMode, bOmitStation, bHeavyBoardConveyorMode, strSoftwareVersion, objArbitrarySetupMode, bIsSupportPinModuleActive, objPlacementDistributionMode, null, null, objStationTopologyConfiguration)
        {
            //Nothing is done by design
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StationSetup"/> class.
        /// </summary>
        /// <param name="objVisionSystem">VisionSystem</param>
        /// <param name="objPCBCamera">PCBCamera</param>
        /// <param name="bEndOfCluster">EndOfCluster</param>
        /// <param name="objBarcodeSystem">BarcodeSystem</param>
        /// <param name="bWhisperDownTheMachine">WhisperDownTheMachine</param>
        /// <param name="bSlowConveyorMode">SlowConveyorMode</param>
        /// <param name="bOmitStation">OmitStation</param>
        /// <param name="bHeavyBoardConveyorMode">HeavyBoardConveyorMode</param>
        /// <param name="strSoftwareVersion">SoftwareVersion</param>
        /// <param name="objArbitrarySetupMode">ArbitrarySetupMode</param>
        /// <param name="bIsSupportPinModuleActive">IsSupportPinModuleActive</param>
        /// <param name="objStationTopologyConfiguration">StationTopologyConfiguration</param>
        /// <param name="session">Session</param>
        public StationSetup(VisionSystem objVisionSystem, CameraType objPCBCamera, bool? bEndOfCluster, Scanner objBarcodeSystem, bool? bWhisperDownTheMachine, bool? bSlowConveyorMode, bool? bOmitStation, bool? bHeavyBoardConveyorMode, string strSoftwareVersion, ArbitrarySetupMode? objArbitrarySetupMode, bool? bIsSupportPinModuleActive, ComponentPlacementDistributionMode? objPlacementDistributionMode, StationTopologyConfiguration? objStationTopologyConfiguration, Session session)
            : this(
                objVisionSystem, objPCBCamera, bEndOfCluster, objBarcodeSystem, bWhisperDownTheMachine, bSlowConveyorMode, bOmitStation, bHeavyBoardConveyorMode, strSoftwareVersion, objArbitrarySetupMode, bIsSupportPinModuleActive, objPlacementDistributionMode, null, null, objStationTopologyConfiguration, session)
        {
            //Nothing is done by design
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StationSetup"/> class.
        /// </summary>
        /// <param name="objVisionSystem">VisionSystem</param>
        /// <param name="objPCBCamera">PCBCamera</param>
        /// <param name="bEndOfCluster">EndOfCluster</param>
        /// <param name="objBarcodeSystem">BarcodeSystem</param>
        /// <param name="bWhisperDownTheMachine">WhisperDownTheMachine</param>
        /// <param name="bSlowConveyorMode">SlowConveyorMode</param>
        /// <param name="bOmitStation">OmitStation</param>
        /// <param name="bHeavyBoardConveyorMode">HeavyBoardConveyorMode</param>
        /// <param name="strSoftwareVersion">SoftwareVersion</param>
        /// <param name="objArbitrarySetupMode">ArbitrarySetupMode</param>
        /// <param name="bIsSupportPinModuleActive">IsSupportPinModuleActive</param>
        /// <param name="objPlacementDistributionMode">PlacementDistributionMode</param>
        /// <param name="objPrePickMode">PrePickMode</param>
        /// <param name="objStationTopologyConfiguration">StationTopologyConfiguration</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationSetup(VisionSystem objVisionSystem, CameraType objPCBCamera, bool? bEndOfCluster, Scanner objBarcodeSystem, bool? bWhisperDownTheMachine, bool? bSlowConveyorMode, bool? bOmitStation, bool? bHeavyBoardConveyorMode, string strSoftwareVersion, ArbitrarySetupMode? objArbitrarySetupMode, bool? bIsSupportPinModuleActive, ComponentPlacementDistributionMode? objPlacementDistributionMode, StationPrePickMode? objPrePickMode, StationTopologyConfiguration? objStationTopologyConfiguration)
            : this(
            objVisionSystem, objPCBCamera, bEndOfCluster, objBarcodeSystem, bWhisperDownTheMachine, bSlowConveyorMode, bOmitStation, bHeavyBoardConveyorMode, strSoftwareVersion, objArbitrarySetupMode, bIsSupportPinModuleActive, objPlacementDistributionMode, objPrePickMode, null, objStationTopologyConfiguration)
        {
            //Nothing is done by design
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StationSetup"/> class.
        /// </summary>
        /// <param name="objVisionSystem">VisionSystem</param>
        /// <param name="objPCBCamera">PCBCamera</param>
        /// <param name="bEndOfCluster">EndOfCluster</param>
        /// <param name="objBarcodeSystem">BarcodeSystem</param>
        /// <param name="bWhisperDownTheMachine">WhisperDownTheMachine</param>
        /// <param name="bSlowConveyorMode">SlowConveyorMode</param>
        /// <param name="bOmitStation">OmitStation</param>
        /// <param name="bHeavyBoardConveyorMode">HeavyBoardConveyorMode</param>
        /// <param name="strSoftwareVersion">SoftwareVersion</param>
        /// <param name="objArbitrarySetupMode">ArbitrarySetupMode</param>
        /// <param name="bIsSupportPinModuleActive">IsSupportPinModuleActive</param>
        /// <param name="objPlacementDistributionMode">PlacementDistributionMode</param>
        /// <param name="objPrePickMode">PrePickMode</param>
        /// <param name="objStationTopologyConfiguration">StationTopologyConfiguration</param>
        /// <param name="session">Session</param>
        public StationSetup(VisionSystem objVisionSystem, CameraType objPCBCamera, bool? bEndOfCluster, Scanner objBarcodeSystem, bool? bWhisperDownTheMachine, bool? bSlowConveyorMode, bool? bOmitStation, bool? bHeavyBoardConveyorMode, string strSoftwareVersion, ArbitrarySetupMode? objArbitrarySetupMode, bool? bIsSupportPinModuleActive, ComponentPlacementDistributionMode? objPlacementDistributionMode, StationPrePickMode? objPrePickMode, StationTopologyConfiguration? objStationTopologyConfiguration, Session session)
            : this(
                objVisionSystem, objPCBCamera, bEndOfCluster, objBarcodeSystem, bWhisperDownTheMachine, bSlowConveyorMode, bOmitStation, bHeavyBoardConveyorMode, strSoftwareVersion, objArbitrarySetupMode, bIsSupportPinModuleActive, objPlacementDistributionMode, objPrePickMode, null, objStationTopologyConfiguration, session)
        {
            //Nothing is done by design
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StationSetup"/> class.
        /// </summary>
        /// <param name="objVisionSystem">VisionSystem</param>
        /// <param name="objPCBCamera">PCBCamera</param>
        /// <param name="bEndOfCluster">EndOfCluster</param>
        /// <param name="objBarcodeSystem">BarcodeSystem</param>
        /// <param name="bWhisperDownTheMachine">WhisperDownTheMachine</param>
        /// <param name="bSlowConveyorMode">SlowConveyorMode</param>
        /// <param name="bOmitStation">OmitStation</param>
        /// <param name="bHeavyBoardConveyorMode">HeavyBoardConveyorMode</param>
        /// <param name="strSoftwareVersion">SoftwareVersion</param>
        /// <param name="objArbitrarySetupMode">ArbitrarySetupMode</param>
        /// <param name="bIsSupportPinModuleActive">IsSupportPinModuleActive</param>
        /// <param name="objStationTopologyConfiguration">StationTopologyConfiguration</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationSetup(VisionSystem objVisionSystem, CameraType objPCBCamera, Nullable<bool> bEndOfCluster, Scanner objBarcodeSystem, Nullable<bool> bWhisperDownTheMachine, Nullable<bool> bSlowConveyorMode, Nullable<bool> bOmitStation, Nullable<bool> bHeavyBoardConveyorMode, string strSoftwareVersion, Nullable<ArbitrarySetupMode> objArbitrarySetupMode, Nullable<bool> bIsSupportPinModuleActive, Nullable<StationTopologyConfiguration> objStationTopologyConfiguration)
        {
            // Takes no placement distribution mode, pre-pick mode or fiducial flag and has no
            // session parameter. It does not chain to another overload: it runs its own copy of
            // the create sequence, and that copy differs from the others in a few steps described
            // below.
            using (new Log4NetRuntimeContextScope("StationSetup"))
            {
                //this code is entering a sensitive area, so --> Logging ---------------------------------------------------------------------------
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting StationSetup(objVisionSystem==null?0:objVisionSystem.OID,objPCBCamera==null?0:objPCBCamera.OID,bEndOfCluster,objBarcodeSystem==null?0:objBarcodeSystem.OID,bWhisperDownTheMachine,bSlowConveyorMode,bOmitStation,bHeavyBoardConveyorMode,strSoftwareVersion,(DataContractBizTypes.ArbitrarySetupMode)(int)objArbitrarySetupMode,bIsSupportPinModuleActive,(DataContractBizTypes.StationTopologyConfiguration)(int)objStationTopologyConfiguration)", new object[0]);
                //------------------------------------------------------------------------------------- <-- Logging
                using (var lObjTransactionScope = new TransactionScope(SessionInstance))
                {
                    // Starts at zero for each new object, like the other full constructors.
                    int lIntCount = 0;
                    // Uses the same LockObject as the other constructors, so creations from
                    // different overloads are also kept from running at the same time.
                    lock (LockObject)
                    {
                        // Limited by the retry count of the session the parameterless base
                        // constructor uses.
                        while (lIntCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Only the alive flag is tested here, with no exception for an
                                // initializing session. While that flag is false, every pass goes
                                // to the probe instead of to the create call.
                                if (!SessionInstance.IsServiceAlive)
                                {
                                    // The probe may advance the shared counter, so a service that
                                    // stays down uses up the attempts without any create call
                                    // being made.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lIntCount);
                                    continue;
                                }
                                else
                                {
                                    // New contract instance per attempt, filled only from the
                                    // supplied arguments.
                                    Contracts.Data.Business.Objects.StationSetup lObjStationSetup = new Contracts.Data.Business.Objects.StationSetup();

                                    if (objVisionSystem != null)
                                    {
                                        // The vision system is again sent as a contract object
                                        // that carries only its id.
                                        lObjStationSetup.VisionSystem = new Contracts.Data.Business.Objects.VisionSystem { OID_Long = objVisionSystem.OID_Long /*OID*/ };
                                    }

                                    if (objPCBCamera != null)
                                    {
                                        lObjStationSetup.PCBCamera_Long = objPCBCamera.OID_Long; //OID
                                    }

                                    if (bEndOfCluster.HasValue)
                                    {
                                        lObjStationSetup.EndOfCluster = bEndOfCluster.Value;
                                    }

                                    if (objBarcodeSystem != null)
                                    {
                                        lObjStationSetup.BarcodeSystem_Long = objBarcodeSystem.OID_Long; //OID
                                    }

                                    if (bWhisperDownTheMachine.HasValue)
                                    {
                                        lObjStationSetup.WhisperDownTheMachine = bWhisperDownTheMachine.Value;
                                    }

                                    if (bSlowConveyorMode.HasValue)
                                    {
                                        lObjStationSetup.SlowConveyorMode = bSlowConveyorMode.Value;
                                    }

                                    if (bOmitStation.HasValue)
                                    {
                                        lObjStationSetup.OmitStation = bOmitStation.Value;
                                    }

                                    if (bHeavyBoardConveyorMode.HasValue)
                                    {
                                        lObjStationSetup.HeavyBoardConveyorMode = bHeavyBoardConveyorMode.Value;
                                    }

                                    // Null skips the version; any other string is copied
                                    // unchanged.
                                    if (strSoftwareVersion != null)
                                    {
                                        lObjStationSetup.SoftwareVersion = strSoftwareVersion;
                                    }

                                    // Comparing a nullable to null is the same test as HasValue.
                                    // This guard is what keeps the cast below from being applied
                                    // to an empty value.
                                    if (objArbitrarySetupMode != null)
                                    {
                                        // This overload assigns the contract enum property itself,
                                        // casting the proxy enum member to the contract enum type.
                                        // The numeric value is kept, so the same numbering must
                                        // hold on both sides.
                                        lObjStationSetup.ArbitrarySetupMode = (Contracts.Data.Business.Types.ArbitrarySetupMode)objArbitrarySetupMode;
                                    }

                                    if (bIsSupportPinModuleActive.HasValue)
                                    {
                                        lObjStationSetup.IsSupportPinModuleActive = bIsSupportPinModuleActive.Value;
                                    }

                                    // Same null guard for the topology configuration, which is
                                    // likewise assigned through the contract enum property and not
                                    // through the _Int property.
                                    if (objStationTopologyConfiguration != null)
                                    {
                                        // The explicit cast from the nullable proxy enum reads its
                                        // value, which would throw if it were empty; the guard
                                        // above rules that out.
                                        lObjStationSetup.StationTopologyConfiguration = (Contracts.Data.Business.Types.StationTopologyConfiguration)objStationTopologyConfiguration;
                                    }
                                    // The else branch is only reached when IsServiceAlive is
                                    // already true, so after a successful create the session's
                                    // alive flag is still set without being assigned again here.
                                    LoadData(GetChannel().CreateWithInitialData(lObjStationSetup));
                                    // A successful create ends the retries; the counter's value
                                    // does not matter after this point.
                                    break; // no problem so exit out of the while loop
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // Communication errors are handed to the helper with the counter
                                // and, if the helper does not throw, lead to another attempt.
                                ReliableChannelHelper.HandleCommunicationError(ref lIntCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                // Socket errors count against the same budget as communication
                                // errors.
                                ReliableChannelHelper.HandleCommunicationError(ref lIntCount, ex, SessionInstance);
                            }
                            catch (Exception ex) //exception in the server
                            {
                                //this code is entering a sensitive area, so --> Logging ---------------------------------------------------------------------------
                                Logger.DoLog("StationSetup(ProxyBiz.VisionSystem objVisionSystem,ProxyBiz.CameraType objPCBCamera,bool? bEndOfCluster,ProxyBiz.Scanner objBarcodeSystem,bool? bWhisperDownTheMachine,bool? bSlowConveyorMode,bool? bOmitStation,bool? bHeavyBoardConveyorMode,string strSoftwareVersion,ProxyBizTypes.ArbitrarySetupMode? objArbitrarySetupMode,bool? bIsSupportPinModuleActive,ProxyBizTypes.StationTopologyConfiguration? objStationTopologyConfiguration): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                                //------------------------------------------------------------------------- <-- Logging
                                throw;
                            }
                        }
                    }
                    // Reached both after a successful create and after the retries run out, since
                    // neither path throws; only a rethrown exception skips it.
                    lObjTransactionScope.Commit();
                }
            }
        }
    }
}
