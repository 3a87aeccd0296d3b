/*
 * Client-side proxy for one fiducial placement held by a remote service. It keeps local copies of
 * most primitive properties plus a lazily resolved reference to a FiducialType, and sends each
 * create, reload, read and write over a channel fetched from SessionManager. Cached properties are
 * written in one fixed order: skip if unchanged, open a TransactionScope, lock LockObject, retry
 * through ReliableChannelHelper on communication or socket errors, call the channel, record the
 * old value with RollbackManager, update the local field, then commit. Server notifications enter
 * through ProcessUpdateNotification and rollbacks through IUndo.Undo, and both overwrite the same
 * fields the setters own. The non-model properties keep no local copy and ask the server on every
 * access, and the hierarchy searches treat the referenced FiducialType as this object's only
 * child.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using AMBFI = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Sealed and serializable. After deserialization the IDeserializationCallback implementation
    /// rebinds the instance to Session.InitializingSessionForDeserialization and restores parent
    /// links. Every method that talks to the channel holds LockObject across its whole retry loop.
    /// Two threads using one instance therefore take turns, and a slow server call blocks other
    /// callers on the same object until it returns or gives up.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Auto-Generated Type")]
    [Serializable]
    public sealed class FiducialPlacement : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields

        /// <summary>
        /// Local mirror of the server's PanelFid. Only LoadData, the setter after a successful
        /// channel call, ProcessUpdateNotification and IUndo.Undo write it.
        /// </summary>
        private bool _fieldPanelFid;
        /// <summary>
        /// Mirror of Omit. It is false until data is loaded, which matches the property's
        /// DefaultValue(false).
        /// </summary>
        private bool _fieldOmit;
        /// <summary>
        /// Mirror of LocalFid. Apart from the getter, only the Undo log line reads it.
        /// </summary>
        private bool _fieldLocalFid;
        /// <summary>
        /// Angle in radians, as the Angle property documents. AngleDegrees converts this value to
        /// and from degrees.
        /// </summary>
        private double _fieldAngle;
        /// <summary>
        /// Mirror of PrintOnly. It is filled from the server's data by LoadData and kept current by
        /// update notifications.
        /// </summary>
        private bool _fieldPrintOnly;
        /// <summary>
        /// Mirror of PreselectForInitialPositionRecognition. It follows the same load, set, notify
        /// and undo paths as the other boolean fields.
        /// </summary>
        private bool _fieldPreselectForInitialPositionRecognition;
        /// <summary>
        /// Mirror of TeachPosition. Only the constructors that take a TeachPosition argument send
        /// an initial value for it to the server.
        /// </summary>
        private bool _fieldTeachPosition;
        /// <summary>
        /// Starts true to match the property's DefaultValue(true). Unlike the fields around it,
        /// this one is filled by OnLoadData, OnCustomProcessUpdateNotification and OnCustomUndo,
        /// not by LoadData, the ProcessUpdateNotification switch or the Undo switch.
        /// </summary>
        private bool _fieldUseMaxFieldOfView = true;
        /// <summary>
        /// Set to an empty string to match DefaultValue(""). LoadData overwrites it with whatever
        /// the server's data object carries.
        /// </summary>
        private string _fieldFiducialDesignator = "";
        /// <summary>
        /// Has no initialiser, so it stays null until data is loaded. PanelOwner uses it as the
        /// lookup key when no Panel ancestor exists, and changing it triggers
        /// OnBusinessRuleCheckSetRefDesignator.
        /// </summary>
        private string _fieldRefDesignator;
        /// <summary>
        /// The value 1.5 matches the DefaultValue on PositionTolerance and lies inside its
        /// RangeValue(0.1, 5.0). Loading replaces it with the server's value.
        /// </summary>
        private double _fieldPositionTolerance = 1.5;
        /// <summary>
        /// Holds the OID of the referenced FiducialType whether or not that object has been
        /// fetched. The code here treats its IsLoaded as the sign that there is a reference to
        /// resolve. It is readonly and is changed in place through SetOID, never replaced, so any
        /// code holding it sees updates.
        /// </summary>
        private readonly Coupler _fieldFiducialTypeId = new Coupler();
        /// <summary>
        /// Lazily resolved FiducialType for the OID in _fieldFiducialTypeId. Null means either that
        /// there is no reference or that it has not been resolved yet. Code that needs the object
        /// goes through the FiducialType getter or resolves it explicitly, as the hierarchy
        /// searches do.
        /// </summary>
        private FiducialType _fieldFiducialType;

        #endregion

        #region Constructors, Destructors

        /// <SUMMARY>
        ///   Constructor for class FiducialPlacement.
        /// </SUMMARY>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, FiducialType objFiducialType, bool? bTeachPosition, string strRefDesignator)
        {
            #region Log
            // Uses the parameterless base constructor, so SessionInstance is whatever the base
            // class supplies by default. The obsolete overloads further down that take no session
            // end up here, possibly through another overload. When they leave out TeachPosition
            // they pass null, so no TeachPosition is sent in the initial data.
            using (new Log4NetRuntimeContextScope("FiducialPlacement"))
            {
                #region Enter Log
                // The check avoids building the log call when debug logging is off.
                if (Logger.IsDebugEnabled)
                {
                    // Only parameter names are written. The objFiducialType text is part of the
                    // literal string, not an evaluated expression, so no OID appears in the log.
                    Logger.DoLog("Starting FiducialPlacement(strFiducialDesignator,bPanelFid,bOmit,bLocalFid,dAngle,bPrintOnly,dPositionTolerance,bPreselectForInitialPositionRecognition,objFiducialType==null?0:objFiducialType.OID,bTeachPosition,strRefDesignator)");
                }
                #endregion

                // The scope spans the whole create. If the catch-all rethrows, the using block is
                // left without reaching Commit.
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    // One counter covers both liveness checks and communication failures.
                    // ReliableChannelHelper advances it by ref, and that is what eventually ends
                    // the while loop when the server stays unreachable.
                    var nRetryAttempts = 0;
                    // Held for the whole retry loop, so no other proxy call on this instance can
                    // interleave with the creation.
                    lock (LockObject)
                    {
                        // Exits through break after success, through a rethrown non-communication
                        // exception, or when the counter reaches
                        // SessionInstance.MaxNumberOfRetryAttempts. In the last case control falls
                        // through to Commit with no data loaded. With a limit of 0 the body never
                        // runs.
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                #region CheckAlive
                                // A session not marked alive gets a liveness check before any
                                // call. While the session is initializing, the call goes ahead
                                // even if the session is not marked alive. The continue re-tests
                                // the loop bound, so liveness checks also use up the retry budget
                                // through the ref counter.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Passes the counter by ref so the helper can count this check
                                    // as an attempt.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    continue;
                                }
                                #endregion

                                // Built afresh on every attempt. Only arguments the caller
                                // supplied are copied, so a null nullable or a null reference
                                // leaves the corresponding AMBFI member at whatever the data class
                                // initialises it to.
                                var initialData = new AMBFI();
                                // A null designator is simply not sent. An empty string, by
                                // contrast, is sent as given.
                                if (null != strFiducialDesignator)
                                    initialData.FiducialDesignator = strFiducialDesignator;
                                // Nullable booleans distinguish "not given" from false. For
                                // example, bPanelFid = false is sent explicitly, while bPanelFid =
                                // null is left out.
                                if (bPanelFid != null)
                                    initialData.PanelFid = bPanelFid.Value;
                                if (bOmit != null)
                                    initialData.Omit = bOmit.Value;
                                if (bLocalFid != null)
                                    initialData.LocalFid = bLocalFid.Value;
                                // The angle goes to the server unconverted, so the caller supplies
                                // it in radians, the same unit the Angle property stores.
                                if (dAngle != null)
                                    initialData.Angle = dAngle.Value;
                                if (bPrintOnly != null)
                                    initialData.PrintOnly = bPrintOnly.Value;
                                // No range check on the tolerance happens here. Whatever the
                                // caller passes is sent, and the server's reply decides the loaded
                                // value.
                                if (null != dPositionTolerance)
                                    initialData.PositionTolerance = dPositionTolerance.Value;
                                if (bPreselectForInitialPositionRecognition != null)
                                    initialData.PreselectForInitialPositionRecognition = bPreselectForInitialPositionRecognition.Value;
                                // The reference travels as the FiducialType's OID_Long, not as an
                                // object. The local coupler is filled later, when LoadData reads
                                // FiducialType_Long from the server's reply.
                                if (null != objFiducialType)
                                    initialData.FiducialType_Long = objFiducialType.OID_Long;
                                if (bTeachPosition != null)
                                    initialData.TeachPosition = bTeachPosition.Value;
                                if (null != strRefDesignator)
                                    initialData.RefDesignator = strRefDesignator;

                                // The server creates the object and returns its data. LoadData
                                // then copies the data into the fields, assigns the OID (mapping a
                                // temporary negative OID through SessionInstance.MapOids if the
                                // session has an entry) and registers the instance in the object
                                // cache. Because both calls are inside try, a communication
                                // failure repeats the whole create.
                                LoadData(GetChannel().CreateWithInitialData(initialData));

                                // A successful round trip marks the session alive, which lets
                                // later calls skip the liveness check.
                                SessionInstance.IsServiceAlive = true;
                                // Success is the only way out of the loop that also sets
                                // IsServiceAlive.
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                // Communication failures are handed to the helper, which updates
                                // the counter, and the loop then tries again from the liveness
                                // check.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                // Socket errors get the same handling as communication errors.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged with the constructor's signature
                                // text and rethrown unchanged. That ends the loop and skips
                                // Commit.
                                Logger.DoLog("FiducialPlacement(string strFiducialDesignator,bool? bPanelFid,bool? bOmit,bool? bLocalFid,double? dAngle,bool? bPrintOnly,double? dPositionTolerance,bool? bPreselectForInitialPositionRecognition,ProxyBiz.FiducialType objFiducialType,bool? bTeachPosition,string strRefDesignator): Got exception!", Logger.LogLevel.Error, ex);
                                // A bare throw keeps the original stack trace.
                                throw;
                            }

                        }
                    }

                    // Reached both after success and after the retry budget runs out without an
                    // exception.
                    transactionScope.Commit();
                }
            }
            #endregion
        }

        /// <SUMMARY>
        ///   Constructor for class FiducialPlacement.
        /// </SUMMARY>
        public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, FiducialType objFiducialType, bool? bTeachPosition, string strRefDesignator, Session session)
            : base(session)
        {
            #region Log
            // Same create flow as the obsolete overload above, but the base class receives the
            // explicit session, so SessionInstance, the channel and the object cache all belong to
            // that session. The session-taking overloads without UseMaxFieldOfView chain here.
            // When TeachPosition is not given they pass null, for example
            // FiducialPlacement(designator, …, type, refDes, session) becomes a call with
            // bTeachPosition = null.
            using (new Log4NetRuntimeContextScope("FiducialPlacement"))
            {
                #region Enter Log
                if (Logger.IsDebugEnabled)
                {
                    // Debug-only entry log. It names the parameters but formats none of their
                    // values.
                    Logger.DoLog("Starting FiducialPlacement(strFiducialDesignator,bPanelFid,bOmit,bLocalFid,dAngle,bPrintOnly,dPositionTolerance,bPreselectForInitialPositionRecognition,objFiducialType==null?0:objFiducialType.OID,bTeachPosition,strRefDesignator)");
                }
                #endregion

                // Opens the transaction on the session passed in, not on a default one.
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var nRetryAttempts = 0;
                    // Locks this instance while it is still being constructed, so the lock only
                    // matters if the base class exposes the object before construction finishes.
                    lock (LockObject)
                    {
                        // Same exit rules as the loop above: break, rethrow, or exhausting
                        // MaxNumberOfRetryAttempts.
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                #region CheckAlive
                                // The initializing exemption lets objects be created while the
                                // session is still starting up and not yet marked alive.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    continue;
                                }
                                #endregion

                                // A fresh data object on every attempt keeps a failed attempt from
                                // leaving partial values behind.
                                var initialData = new AMBFI();
                                if (null != strFiducialDesignator)
                                    initialData.FiducialDesignator = strFiducialDesignator;
                                if (bPanelFid != null)
                                    initialData.PanelFid = bPanelFid.Value;
                                if (bOmit != null)
                                    initialData.Omit = bOmit.Value;
                                if (bLocalFid != null)
                                    initialData.LocalFid = bLocalFid.Value;
                                if (dAngle != null)
                                    initialData.Angle = dAngle.Value;
                                if (bPrintOnly != null)
                                    initialData.PrintOnly = bPrintOnly.Value;
                                if (null != dPositionTolerance)
                                    initialData.PositionTolerance = dPositionTolerance.Value;
                                if (bPreselectForInitialPositionRecognition != null)
                                    initialData.PreselectForInitialPositionRecognition = bPreselectForInitialPositionRecognition.Value;
                                // Only the OID of the FiducialType is sent. The object itself is
                                // not checked against this session here, unlike in the
                                // FiducialType setter.
                                if (null != objFiducialType)
                                    initialData.FiducialType_Long = objFiducialType.OID_Long;
                                if (bTeachPosition != null)
                                    initialData.TeachPosition = bTeachPosition.Value;
                                // RefDesignator goes into the initial data directly.
                                // OnBusinessRuleCheckSetRefDesignator is not called on creation,
                                // only by the property setter.
                                if (null != strRefDesignator)
                                    initialData.RefDesignator = strRefDesignator;

                                // LoadData under the same lock. Its IsLoaded guard does not apply,
                                // because a new instance starts unloaded.
                                LoadData(GetChannel().CreateWithInitialData(initialData));

                                // Records the session as alive after the server answered.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // The logged signature names the session variant, which keeps this
                                // constructor's failures apart from those of its obsolete twin in
                                // the log.
                                Logger.DoLog("FiducialPlacement(string strFiducialDesignator,bool? bPanelFid,bool? bOmit,bool? bLocalFid,double? dAngle,bool? bPrintOnly,double? dPositionTolerance,bool? bPreselectForInitialPositionRecognition,ProxyBiz.FiducialType objFiducialType,bool? bTeachPosition,string strRefDesignator, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }

                        }
                    }

                    // Commits whether the loop ended through success or through an exhausted retry
                    // budget.
                    transactionScope.Commit();
                }
            }
            #endregion
        }

        /// <SUMMARY>
        ///   Constructor for class FiducialPlacement.
        /// </SUMMARY>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, FiducialType objFiducialType, string strRefDesignator, bool? bUseMaxFieldOfView)
        {
            #region Log
            // This obsolete overload sends UseMaxFieldOfView instead of TeachPosition. Its
            // liveness check does not exempt an initializing session, and a successful create does
            // not set IsServiceAlive back to true.
            using (new Log4NetRuntimeContextScope("FiducialPlacement"))
            {
                #region Enter Log
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FiducialPlacement(strFiducialDesignator,bPanelFid,bOmit,bLocalFid,dAngle,bPrintOnly,dPositionTolerance,bPreselectForInitialPositionRecognition,objFiducialType==null?0:objFiducialType.OID,strRefDesignator,bUseMaxFieldOfView)");
                }
                #endregion

                // Same transactional wrapper as the other creating constructors.
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        // The loop is bounded by the session's retry limit, as elsewhere.
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                #region CheckAlive
                                // Any session not marked alive goes through ForceCheckAlive here,
                                // including one that is still initializing.
                                if (!SessionInstance.IsServiceAlive)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    continue;
                                }
                                #endregion

                                // Same selective copy as the other constructors, except that
                                // TeachPosition is never set here.
                                var initialData = new AMBFI();
                                if (null != strFiducialDesignator)
                                    initialData.FiducialDesignator = strFiducialDesignator;
                                if (bPanelFid != null)
                                    initialData.PanelFid = bPanelFid.Value;
                                if (bOmit != null)
                                    initialData.Omit = bOmit.Value;
                                if (bLocalFid != null)
                                    initialData.LocalFid = bLocalFid.Value;
                                if (dAngle != null)
                                    initialData.Angle = dAngle.Value;
                                if (bPrintOnly != null)
                                    initialData.PrintOnly = bPrintOnly.Value;
                                if (null != dPositionTolerance)
                                    initialData.PositionTolerance = dPositionTolerance.Value;
                                if (bPreselectForInitialPositionRecognition != null)
                                    initialData.PreselectForInitialPositionRecognition = bPreselectForInitialPositionRecognition.Value;
                                if (null != objFiducialType)
                                    initialData.FiducialType_Long = objFiducialType.OID_Long;
                                if (null != strRefDesignator)
                                    initialData.RefDesignator = strRefDesignator;
                                // Only this overload and its session twin put UseMaxFieldOfView
                                // into the initial data. LoadData does not copy it. The OnLoadData
                                // override below is the code in this class that reads it from
                                // loaded data.
                                if (bUseMaxFieldOfView != null)
                                    initialData.UseMaxFieldOfView = bUseMaxFieldOfView.Value;

                                // Loads the reply the same way as the other constructors.
                                LoadData(GetChannel().CreateWithInitialData(initialData));

                                // Leaves the loop without touching IsServiceAlive, unlike the
                                // TeachPosition overloads.
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Logs and rethrows non-communication exceptions; Commit is then
                                // skipped.
                                Logger.DoLog("FiducialPlacement(string strFiducialDesignator,bool? bPanelFid,bool? bOmit,bool? bLocalFid,double? dAngle,bool? bPrintOnly,double? dPositionTolerance,bool? bPreselectForInitialPositionRecognition,ProxyBiz.FiducialType objFiducialType,string strRefDesignator,bool? bUseMaxFieldOfView): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }

                        }
                    }

                    // Commits after the loop, as the other overloads do.
                    transactionScope.Commit();
                }
            }
            #endregion
        }

        /// <SUMMARY>
        ///   Constructor for class FiducialPlacement.
        /// </SUMMARY>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, FiducialType objFiducialType, string strRefDesignator)
            : this(strFiducialDesignator, bPanelFid, bOmit, bLocalFid, dAngle, bPrintOnly, dPositionTolerance, bPreselectForInitialPositionRecognition, default(bool?), objFiducialType, strRefDesignator)
        {
        }

        /// <SUMMARY>
        ///   Constructor for class FiducialPlacement.
        /// </SUMMARY>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, bool? bTeachPosition, FiducialType objFiducialType, string strRefDesignator)
            : this(strFiducialDesignator, bPanelFid, bOmit, bLocalFid, dAngle, bPrintOnly, dPositionTolerance, bPreselectForInitialPositionRecognition, objFiducialType, bTeachPosition, strRefDesignator)
        {
        }

        /// <SUMMARY>
        ///   Constructor for class FiducialPlacement.
        /// </SUMMARY>
        public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, FiducialType objFiducialType, string strRefDesignator, Session session)
            : this(strFiducialDesignator, bPanelFid, bOmit, bLocalFid, dAngle, bPrintOnly, dPositionTolerance, bPreselectForInitialPositionRecognition, default(bool?), objFiducialType, strRefDesignator, session)
        {
        }

        /// <SUMMARY>
        ///   Constructor for class FiducialPlacement.
        /// </SUMMARY>
        public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, bool? bTeachPosition, FiducialType objFiducialType, string strRefDesignator, Session session)
            : this(strFiducialDesignator, bPanelFid, bOmit, bLocalFid, dAngle, bPrintOnly, dPositionTolerance, bPreselectForInitialPositionRecognition, objFiducialType, bTeachPosition, strRefDesignator, session)
        {
        }

        /// <SUMMARY>
        ///   Constructor for class FiducialPlacement.
        /// </SUMMARY>
        public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, FiducialType objFiducialType, string strRefDesignator, bool? bUseMaxFieldOfView, Session session)
            : base(session)
        {
            #region Log
            // Session-bound twin of the UseMaxFieldOfView overload above, with the same stricter
            // liveness check and no IsServiceAlive update on success.
            using (new Log4NetRuntimeContextScope("FiducialPlacement"))
            {
                #region Enter Log
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FiducialPlacement(strFiducialDesignator,bPanelFid,bOmit,bLocalFid,dAngle,bPrintOnly,dPositionTolerance,bPreselectForInitialPositionRecognition,objFiducialType==null?0:objFiducialType.OID,strRefDesignator,bUseMaxFieldOfView)");
                }
                #endregion

                // The transaction belongs to the given session.
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        // Bounded by the given session's MaxNumberOfRetryAttempts.
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                #region CheckAlive
                                // No initializing exemption, so constructing through this overload
                                // during session start-up first runs ForceCheckAlive.
                                if (!SessionInstance.IsServiceAlive)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    continue;
                                }
                                #endregion

                                // Copies only supplied values. TeachPosition is absent from this
                                // overload's parameters, so the server default applies.
                                var initialData = new AMBFI();
                                if (null != strFiducialDesignator)
                                    initialData.FiducialDesignator = strFiducialDesignator;
                                if (bPanelFid != null)
                                    initialData.PanelFid = bPanelFid.Value;
                                if (bOmit != null)
                                    initialData.Omit = bOmit.Value;
                                if (bLocalFid != null)
                                    initialData.LocalFid = bLocalFid.Value;
                                if (dAngle != null)
                                    initialData.Angle = dAngle.Value;
                                if (bPrintOnly != null)
                                    initialData.PrintOnly = bPrintOnly.Value;
                                if (null != dPositionTolerance)
                                    initialData.PositionTolerance = dPositionTolerance.Value;
                                if (bPreselectForInitialPositionRecognition != null)
                                    initialData.PreselectForInitialPositionRecognition = bPreselectForInitialPositionRecognition.Value;
                                if (null != objFiducialType)
                                    initialData.FiducialType_Long = objFiducialType.OID_Long;
                                if (null != strRefDesignator)
                                    initialData.RefDesignator = strRefDesignator;
                                // A null bUseMaxFieldOfView leaves the data object's own default,
                                // which may differ from the field's initial value of true until
                                // the reply is loaded.
                                if (bUseMaxFieldOfView != null)
                                    initialData.UseMaxFieldOfView = bUseMaxFieldOfView.Value;

                                // The server reply, not the arguments, decides the final field
                                // values.
                                LoadData(GetChannel().CreateWithInitialData(initialData));

                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // The logged text names this overload's full signature.
                                Logger.DoLog("FiducialPlacement(string strFiducialDesignator,bool? bPanelFid,bool? bOmit,bool? bLocalFid,double? dAngle,bool? bPrintOnly,double? dPositionTolerance,bool? bPreselectForInitialPositionRecognition,ProxyBiz.FiducialType objFiducialType,string strRefDesignator,bool? bUseMaxFieldOfView, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }

                        }
                    }

                    // Commits once the loop has ended.
                    transactionScope.Commit();
                }
            }
            #endregion
        }
        #endregion

        #region Properties

        /// <summary>
        /// Degree view of Angle. Reading multiplies the stored radians by Globals.RADTODEG, and
        /// writing multiplies by Globals.DEGTORAD and assigns through the Angle setter. A degree
        /// write therefore makes the same server call, rollback record and transaction as writing
        /// Angle, and it is skipped when the converted radians equal the stored value.
        /// Floating-point conversion means a written degree value may read back with tiny
        /// differences.
        /// </summary>
        [Documentation("Assign the angle of rotation (degrees)")]
        [DefaultValue(0.0)]
        public double AngleDegrees
        {
            get { return Globals.RADTODEG * Angle; }
            set { Angle = value * Globals.DEGTORAD; }
        }

        /// <summary>
        /// Finds the Panel that owns this fiducial. It first walks the parents upward and takes the
        /// nearest Panel. If there is none, it asks the owning BoardSide to find a panel by
        /// RefDesignator and fills in that panel's matrix row and column. Returns null when both
        /// routes fail.
        /// </summary>
        public Panel PanelOwner
        {
            get
            {
                // Stays null unless one of the two lookups below succeeds.
                Panel panelTarget = null;
                // Starts at the direct Parent, not at this object, and stops at the first ancestor
                // that is a Panel. A chain with no Panel ends when Parent becomes null.
                for (var objParent = Parent; objParent != null; objParent = objParent.Parent)
                {
                    var panelOwnerCandidate = objParent as Panel;
                    if (null != panelOwnerCandidate)
                    {
                        panelTarget = panelOwnerCandidate;
                        break;
                    }
                }

                // Fallback for fiducials that are not nested under a Panel. It depends on both
                // BoardSideOwner and RefDesignator.
                if (null == panelTarget)
                {
                    //If Panel == null then check if we can find it with the FiducialPlacement.RefDesignator and PanelMatrix.PanelInkSpotReferences
                    BoardSide boardSideOwner = BoardSideOwner;
                    // Without a BoardSide ancestor there is nothing to search, and the getter
                    // returns null.
                    if (null != boardSideOwner)
                    {
                        // A null RefDesignator is passed through as is. What the BoardSide returns
                        // for it is decided there.
                        panelTarget = boardSideOwner.GetPanelFromFiducialPlacement(RefDesignator);
                        //Need to set MatrixRow and MatrixColumn here since they are not loaded in the deserialized Panel object
                        if (null != panelTarget)
                        {
                            // Explicit cast: a panel whose parent is not a PanelMatrix throws
                            // InvalidCastException here, while a null parent passes the cast and
                            // is caught by the next check.
                            var panelMatrixTarget = (PanelMatrix)panelTarget.Parent;
                            if (null != panelMatrixTarget)
                            {
                                // Reverse lookup of RefDesignator in the matrix's reference map.
                                // Key becomes the row and Value the column, so an entry whose key
                                // is (2, 3) gives MatrixRow 2 and MatrixColumn 3.
                                var matrixCoordinate = panelMatrixTarget.PanelInkSpotReferences.KeyFromValue(RefDesignator);
                                // The getter writes to the returned Panel, so every read that
                                // takes this path updates MatrixRow and MatrixColumn on that
                                // panel.
                                panelTarget.MatrixRow = matrixCoordinate.Key;
                                panelTarget.MatrixColumn = matrixCoordinate.Value;
                            }
                        }

                    }
                }

                // Either the nearest Panel ancestor, the panel found through the BoardSide, or
                // null.
                return panelTarget;
            }
        }

        /// <summary>
        /// Nearest BoardSide among the ancestors, starting at the direct Parent, or null when there
        /// is none. PanelOwner's fallback relies on it.
        /// </summary>
        public BoardSide BoardSideOwner
        {
            get
            {
                // Stops at the first BoardSide, so an outer BoardSide higher up is never reached.
                for (var objParent = Parent; objParent != null; objParent = objParent.Parent)
                {
                    var boardSideOwnerCandidate = objParent as BoardSide;
                    if (null != boardSideOwnerCandidate)
                        return boardSideOwnerCandidate;
                }
                // No BoardSide anywhere in the parent chain.
                return null;
            }
        }

        #region UseMaxFieldOfView Property

        /// <summary>
        /// Unlike the other model properties, this one keeps its local state through the custom
        /// hooks (OnLoadData, OnCustomProcessUpdateNotification, OnCustomUndo) rather than through
        /// the per-property switches. Setting it still makes a server call and records a rollback
        /// entry.
        /// </summary>
        [Model]
        [DefaultValue(true)]
        [Documentation("Specify UseMaxFieldOfView")]
        [Obsolete("FiducialPlacement.UseMaxFieldOfView property was removed in SIPLACE Pro 11.1 (OIB 3.2)")]
        public bool UseMaxFieldOfView
        {
            get { return _fieldUseMaxFieldOfView; }
            set
            {
                // An unchanged value returns before any scope, lock or server call is opened.
                if (_fieldUseMaxFieldOfView.Equals(value))
                    return;
                // The logging context uses the bare property name, not the set_type form the other
                // setters use.
                using (new Log4NetRuntimeContextScope("UseMaxFieldOfView"))
                {
                    // The change is committed as a unit together with its rollback record.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Same bounded retry loop as the other setters.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness is checked before each attempt, except while the
                                    // session is initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // Unlike the other setters, this call casts OID_Long,
                                    // ParentId_Long and ServerObjectId to int. Values outside the
                                    // int range wrap under C#'s default unchecked conversion.
                                    GetChannel().set_UseMaxFieldOfView((int)OID_Long, (int)ParentId_Long, (int)ServerObjectId, value);

                                    // The old value is recorded before the field changes, so a
                                    // rollback can hand it back through OnCustomUndo.
                                    RollbackManager.Set(_fieldUseMaxFieldOfView, PropertyId.FiducialPlacement_UseMaxFieldOfView, this);
                                    // The local field changes only after the server call returned
                                    // without throwing, so a failed attempt leaves the old value
                                    // in place.
                                    _fieldUseMaxFieldOfView = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged under the property name and rethrown, which skips the
                                    // commit.
                                    Logger.DoLog("FiducialPlacement:bool UseMaxFieldOfView: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Reached after success or after the retry limit.
                        transactionScope.Commit();
                    }
                }
            }
        }
        #endregion

        #endregion

        #region Business Rule Methods
        /// <summary>
        /// Runs after a RefDesignator change. If the grandparent is a FiducialList, that list is
        /// reloaded from the server and registered with the session for reload on rollback, so the
        /// list matches the stored designator whether the change stays or is rolled back.
        /// </summary>
        private void OnBusinessRuleCheckSetRefDesignator()
        {
            #region Update FiducialPlacement in FiducialList (USER STORY 10542: SIPLACE Pro Application BLL: Reference Designator of Fiducial)
            // The ?. keeps a missing Parent from throwing, and as yields null for any other
            // grandparent type, in which case nothing happens.
            var fiducialListTarget = Parent?.Parent as FiducialList;
            if (null != fiducialListTarget)
            {
                // Reload goes through the list's own channel, under the list's own retry handling.
                fiducialListTarget.Reload();
                // Without this registration a rollback would restore this object's RefDesignator
                // while the list kept the reloaded state.
                SessionInstance.RequiresReloadOnRollback(fiducialListTarget);
            }
            #endregion
        }
        #endregion 

        #region OnLoadData/Callbacks
        /// <summary>
        /// Hook for UseMaxFieldOfView, which LoadData's own field copy leaves out. A data object of
        /// any other type leaves the field unchanged.
        /// </summary>
        protected override void OnLoadData(ObjectBase dataObjectBase)
        {
            #region Load UseMaxFieldOfView property
            // The as cast makes a mismatched type a no-op instead of an exception.
            var data = dataObjectBase as AMBFI;
            if (data != null)
            {
                _fieldUseMaxFieldOfView = data.UseMaxFieldOfView;
            }
            #endregion
        }

        /// <summary>
        /// Reached from the default branch of ProcessUpdateNotification. For UseMaxFieldOfView the
        /// new value is taken directly, without the packet's Version being passed anywhere. Packets
        /// for any other unhandled id are ignored.
        /// </summary>
        internal override void OnCustomProcessUpdateNotification(NotificationUpdatePacket packet)
        {
            #region OnCustomProcessUpdateNotification: Maintain UseMaxFieldOfView property
            if ((PropertyId)packet.PropertyId_Int == PropertyId.FiducialPlacement_UseMaxFieldOfView)
            {
                // Unboxing cast: a packet whose NewValue is not a boxed bool throws
                // InvalidCastException here.
                _fieldUseMaxFieldOfView = (bool)packet.NewValue;
            }
            #endregion
        }

        /// <summary>
        /// Called from the default branch of IUndo.Undo. For UseMaxFieldOfView it swaps the stored
        /// value with the rollback value and returns what was stored before. For any other id it
        /// returns value unchanged. Example: field true, rollback value false gives field false,
        /// and the method returns true.
        /// </summary>
        internal override object OnCustomUndo(PropertyId propertyId, object value)
        {
            #region OnCustomUndo: Maintain UseMaxFieldOfView property
            if (propertyId == PropertyId.FiducialPlacement_UseMaxFieldOfView)
            {
                // The log shows both the current value and the value being restored.
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUseMaxFieldOfView + "] Orig Value = [" + value + "].", "Undo");
                var tmpUsedFlg = _fieldUseMaxFieldOfView;
                // Unboxing cast: the rollback value must be a boxed bool, which is what the setter
                // records.
                _fieldUseMaxFieldOfView = (bool)value;
                value = tmpUsedFlg;
            }
            #endregion

            // Returns the swapped-out value for UseMaxFieldOfView and the unchanged input
            // otherwise.
            return value;
        }

        /// <summary>
        /// Called once the whole serialized graph has been restored. The session is set first, then
        /// resource objects are registered in the static non-server cache under their OID, and only
        /// then are parent links rebuilt.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Binds to the session the caller designated for deserialization. If none is set,
            // _session stays null and the cache step below is skipped.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static cache; other deserialized instances are not
            // cached here.
            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            // Runs last, after the session and cache registration are in place.
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Constructors

        /// <SUMMARY>
        ///   Constructor for class FiducialPlacement.
        /// </SUMMARY>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialPlacement()
        {
            #region Log
            // Creates an empty object on the server with no initial data and loads the reply into
            // this instance. Unlike the parameterised constructors, it opens no TransactionScope,
            // so nothing is committed here.
            using (new Log4NetRuntimeContextScope("FiducialPlacement()"))
            {
                #region Enter Log
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FiducialPlacement()");
                }
                #endregion

                // Counter shared by liveness checks and failed attempts.
                var nRetryAttempts = 0;
                // Held across every attempt of the create.
                lock (LockObject)
                {
                    // Ends by break, by rethrow, or when the retry limit is reached, leaving the
                    // object unloaded.
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region CheckAlive
                            // Skips the liveness check while the session initializes.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }
                            #endregion

                            // The server chooses all initial values. LoadData copies them and
                            // assigns the OID.
                            LoadData(GetChannel().Create());

                            // Marks the session alive after the successful create.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication failures count toward the retry limit.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Unexpected errors are logged and rethrown from the constructor.
                            Logger.DoLog("FiducialPlacement(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }

                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Same empty create as the parameterless constructor, but bound through the base class to
        /// the given session, so the channel and the object cache belong to it. It likewise opens
        /// no TransactionScope.
        /// </summary>
        public FiducialPlacement(Session session)
            : base(session)
        {
            #region Log
            // The logging context names the session overload.
            using (new Log4NetRuntimeContextScope("FiducialPlacement(ProxyArch.Session session)"))
            {
                #region Enter Log
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FiducialPlacement()");
                }
                #endregion

                // Retry bookkeeping, as in the other constructors.
                var nRetryAttempts = 0;
                lock (LockObject)
                {
                    // Bounded by the given session's retry limit.
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region CheckAlive
                            // Liveness check, skipped while initializing.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }
                            #endregion

                            // Channel call and load share one try, so a failure retries both.
                            LoadData(GetChannel().Create());

                            // The session is considered alive after the server answered.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // Handed to the helper, which advances the counter.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Logged with the session signature and rethrown.
                            Logger.DoLog("FiducialPlacement(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }

                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Wraps data already obtained from the server, so no channel call is made. The parent is
        /// set before LoadData so the object sits in its hierarchy while loading. The sub-object
        /// cache entry is added only after LoadData has assigned the OID.
        /// </summary>
        internal FiducialPlacement(AMBFI data, IObject parent, Session session)
            : base(session)
        {
            // Sets the parent with true for both flags, unlike the other internal constructors.
            SetParent(parent, true, true);
            // The IsLoaded guard in LoadData does not apply yet, because a new instance starts
            // unloaded.
            LoadData(data);
            // Registers this object with the parent's sub-object cache.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the constructor above, but the second SetParent flag is false and the
        /// association id is kept in _aid, which OnUpdatedAssociation later sends to the server.
        /// </summary>
        internal FiducialPlacement(AMBFI data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // Stored after LoadData and before caching.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the object from a server create notification instead of a data object. The base
        /// class receives the notification, and any embedded update packets set the fields through
        /// the same switch that handles later updates.
        /// </summary>
        internal FiducialPlacement(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            // The parent is set before updates are processed.
            SetParent(parent, false, true);

            // Sets the object type explicitly, because LoadData, which would normally set it, is
            // not called here.
            UpdateObjectType(ObjectType.FiducialPlacement);

            // A create notification may carry the initial property values as an embedded update.
            // Without one, the fields keep their initialisers.
            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);

            // Marked loaded directly, since the values came from the notification rather than from
            // LoadData.
            IsLoaded = true;
            // Cached with the parent last, after the object is fully set up.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds a placeholder that holds only parent, type and association id. No data is
        /// fetched, and all fields keep their initial values, yet IsLoaded is set, so a later
        /// LoadData on a resource object returns early.
        /// </summary>
        internal FiducialPlacement(IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.FiducialPlacement);

            // The association id is what OnUpdatedAssociation sends to the server.
            _aid = aid;

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Type-checked entry point for base-class code: a data object of any other type is ignored
        /// without error.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            var data01 = data as AMBFI;

            if (data01 != null)
            {
                // Goes on to the typed overload and its lock.
                LoadData(data01);
            }
        }

        /// <summary>
        /// Copies a server data object into this proxy. It maps a temporary OID if one exists,
        /// assigns the OID, runs the base load, registers the instance in the session caches,
        /// copies the fields, resets the FiducialType cache, and fires the completion hook.
        /// IsLoaded is false for the duration and true only at the end.
        /// </summary>
        internal void LoadData(AMBFI data)
        {
            // The lock keeps a concurrent setter or notification from seeing a half-copied state.
            lock (LockObject)
            {
                // A loaded resource object is never overwritten, so Reload and later loads leave
                // its fields as they are.
                if (IsLoaded && IsResourceObject)
                    return;

                // Logged before any change, with the incoming OID as received.
                Logger.DoLog("Loading FiducialPlacement with OID: {0}", data.OID_Long);

                // Cleared first, so an exception partway through leaves the object marked
                // unloaded.
                IsLoaded = false;

                //If this was newly created and we are loading the ProxyObject data with the BusinessObject data
                //the retrieved OID needs to be mapped from the BusinessObject to the Proxy
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // The incoming data object itself is changed. Example: data.OID_Long = -5 and
                    // MapOids maps -5 to 1234, so the data and this proxy both end up with OID
                    // 1234. A negative OID with no map entry is kept unchanged.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before base.LoadData and the cache calls, which use OID_Long.
                SetOid(data.OID_Long);

                // Base-class loading runs before this class's own fields are copied.
                base.LoadData(data);

                // Registered in two caches under the final OID.
                SessionInstance.ObjectCache.AddNonServerReference(OID_Long, this);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // Straight copy. A null designator from the server replaces the empty-string
                // initialiser.
                _fieldFiducialDesignator = data.FiducialDesignator;
                _fieldPanelFid = data.PanelFid;
                _fieldOmit = data.Omit;
                _fieldLocalFid = data.LocalFid;
                _fieldAngle = data.Angle;
                _fieldPrintOnly = data.PrintOnly;
                // The server's tolerance replaces the 1.5 initialiser without a range check.
                _fieldPositionTolerance = data.PositionTolerance;
                _fieldPreselectForInitialPositionRecognition = data.PreselectForInitialPositionRecognition;
                _fieldTeachPosition = data.TeachPosition;
                // Replaces RefDesignator without calling OnBusinessRuleCheckSetRefDesignator, so
                // no FiducialList reload happens on load.
                _fieldRefDesignator = data.RefDesignator;

                // Only the reference OID is stored; the FiducialType object is not fetched here.
                _fieldFiducialTypeId.SetOID(data.FiducialType_Long, SessionInstance);
                // Drops any previously resolved FiducialType so the next access resolves it again
                // from the new OID instead of returning a stale object.
                _fieldFiducialType = null;

                // Resource objects also go into the static non-server cache, the same cache
                // OnDeserialization uses.
                if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

                // Sets the object type tag used by the framework's bookkeeping.
                UpdateObjectType(ObjectType.FiducialPlacement);
                // Runs the completion hook while IsLoaded is still false and the lock is still
                // held.
                OnLoadDataComplete(data);

                // Set only after every step above has succeeded.
                IsLoaded = true;
            }
        }

        /// <SUMMARY>
        ///   Reload the whole object from the SIPLACE Pro server.
        /// </SUMMARY>
        public override void Reload()
        {
            #region Log
            // Fetches this object's data from the server by OID, parent id and server object id
            // and passes it to LoadData. Because LoadData returns early for a loaded resource
            // object, calling Reload on one leaves its fields unchanged.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                #region Enter Log
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FiducialPlacement.Reload()");
                }
                #endregion

                // Retry bookkeeping for the reload.
                var nRetryAttempts = 0;
                lock (LockObject)
                {
                    // Bounded by the session's retry limit. If the limit is reached, the object
                    // keeps its old values.
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region CheckAlive
                            // Skips the liveness check while initializing.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }
                            #endregion

                            // Fetch and load share one try, so a communication failure during
                            // either repeats both.
                            var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);

                            // The session is marked alive after a successful fetch.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // Counted as a failed attempt, and the loop retries.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Other errors end the reload with a rethrow.
                            Logger.DoLog("FiducialPlacement.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
            #endregion
        }

        #region FiducialDesignator Property

        /// <summary>
        /// RangeValue(50) is metadata only; this setter forwards any string to the server without a
        /// length check. The getter returns the cached value, with no server call.
        /// </summary>
        [Model]
        [Documentation("The reference designator (unique id) of the associated component for local Fiducial Placements. Note: This property is called 'Placement Position Reference' in the Desk's user interface.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(50)]
        [DefaultValue("")]
        public string FiducialDesignator
        {
            get { return _fieldFiducialDesignator; }
            set
            {
                // Sets the logging context for the whole setter, including the equality check.
                using (new Log4NetRuntimeContextScope("set_string FiducialDesignator"))
                {
                    // The static string.Equals is used, so two nulls compare equal and a null
                    // current value does not throw. The comparison is ordinal and case-sensitive.
                    if (string.Equals(_fieldFiducialDesignator, value))
                        return;
                    // The server change and its rollback record commit together.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Same bounded retry loop as the other setters.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // The liveness check is bypassed while the session is
                                    // initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // The server is updated first. If it throws, neither the
                                    // rollback record nor the local field changes.
                                    GetChannel().set_FiducialDesignator_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // The old value is recorded before the overwrite so IUndo.Undo
                                    // can restore it.
                                    RollbackManager.Set(_fieldFiducialDesignator, PropertyId.FiducialPlacement_FiducialDesignator, this);
                                    // The local field is updated only after the server accepted
                                    // the value.
                                    _fieldFiducialDesignator = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged under the property name and rethrown.
                                    Logger.DoLog("FiducialPlacement:string FiducialDesignator: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commits after success or after the retry limit.
                        transactionScope.Commit();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Cached boolean. Reads return the local field, and writes go to the server first.
        /// </summary>
        [Model]
        [DefaultValue(false)]
        [Documentation("If True, determines if a fiducial placement is assigned to a Panel fiducial.  Default: False.")]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool PanelFid
        {
            get { return _fieldPanelFid; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool PanelFid"))
                {
                    // bool.Equals skips writes that would not change anything, so no server call
                    // is made.
                    if (_fieldPanelFid.Equals(value))
                        return;
                    // The transaction groups the server write with its rollback record.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Retries up to the session's limit.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check, skipped while initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // A failure here leaves the local value unchanged.
                                    GetChannel().set_PanelFid_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // The old value goes into the rollback record first.
                                    RollbackManager.Set(_fieldPanelFid, PropertyId.FiducialPlacement_PanelFid, this);
                                    // Updated only after a successful server call.
                                    _fieldPanelFid = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Rethrown after logging; the scope is left without commit.
                                    Logger.DoLog("FiducialPlacement:bool PanelFid: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commits the write.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Cached boolean, written the same way as PanelFid.
        /// </summary>
        [Model]
        [DefaultValue(false)]
        [Documentation("True if the object will be skipped during placement process.  Default: False.")]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Omit
        {
            get { return _fieldOmit; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool Omit"))
                {
                    // No server call when the value is unchanged.
                    if (_fieldOmit.Equals(value))
                        return;
                    // The server write and its rollback record commit together.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Bounded retries.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check, except while initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // The server call comes before any local change.
                                    GetChannel().set_Omit_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Records the previous Omit for rollback.
                                    RollbackManager.Set(_fieldOmit, PropertyId.FiducialPlacement_Omit, this);
                                    // Local state follows the server only after success.
                                    _fieldOmit = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:bool Omit: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit after the loop.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Cached boolean mirrored from the server.
        /// </summary>
        [Model]
        [DefaultValue(false)]
        [Documentation("True indicates if a fiducial position is assigned to a local fiducial.  Default: False.")]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool LocalFid
        {
            get { return _fieldLocalFid; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool LocalFid"))
                {
                    // Equal values return at once.
                    if (_fieldLocalFid.Equals(value))
                        return;
                    // Transaction around write and rollback record.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Retry loop bounded by the session limit.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Skips the liveness check during initialization.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // The server call comes first.
                                    GetChannel().set_LocalFid_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // The old value is saved before the overwrite.
                                    RollbackManager.Set(_fieldLocalFid, PropertyId.FiducialPlacement_LocalFid, this);
                                    // The cache is updated after success.
                                    _fieldLocalFid = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged with the property name, then rethrown.
                                    Logger.DoLog("FiducialPlacement:bool LocalFid: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Radians. AngleDegrees writes through this setter, so both paths share its equality skip,
        /// transaction and rollback record.
        /// </summary>
        [Model]
        [DefaultValue(0)]
        [Documentation("Angle as expressed in radians for offset purposes. Default: 0.0")]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Angle
        {
            get { return _fieldAngle; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Angle"))
                {
                    // double.Equals is exact, and it treats NaN as equal to NaN, so storing NaN
                    // over NaN is skipped. A value that differs only by rounding still goes to the
                    // server.
                    if (_fieldAngle.Equals(value))
                        return;
                    // Transaction for the angle change.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Bounded retries.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check unless the session is initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // The value is sent in radians, unchanged.
                                    GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // The previous angle is recorded for rollback.
                                    RollbackManager.Set(_fieldAngle, PropertyId.FiducialPlacement_Angle, this);
                                    // The local cache follows the server.
                                    _fieldAngle = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Rethrown after logging.
                                    Logger.DoLog("FiducialPlacement:double Angle: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Cached boolean mirrored from the server.
        /// </summary>
        [Model]
        [DefaultValue(false)]
        [Documentation("True indicates that fiducial is for printing purposes only.  Default: False")]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool PrintOnly
        {
            get { return _fieldPrintOnly; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool PrintOnly"))
                {
                    // Unchanged values cause no server traffic.
                    if (_fieldPrintOnly.Equals(value))
                        return;
                    // Transaction scope for the change.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Retry loop.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check, skipped during initialization.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // The server write comes first.
                                    GetChannel().set_PrintOnly_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // The old value is kept for rollback.
                                    RollbackManager.Set(_fieldPrintOnly, PropertyId.FiducialPlacement_PrintOnly, this);
                                    // The cache is updated after success.
                                    _fieldPrintOnly = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:bool PrintOnly: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// RangeValue(0.1, 5.0) is metadata only; this setter passes any double to the server and
        /// does not clamp it, so any bounds check happens outside this proxy.
        /// </summary>
        [Model]
        [DefaultValue(1.5)]
        [Documentation("Value will only be evaluated if FiducialPlacement is of type fiducial (not inkspot) and if the ToleranceMode is either Limited or AllowMultipleMeasurement.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(0.1, 5.0)]
        public double PositionTolerance
        {
            get { return _fieldPositionTolerance; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double PositionTolerance"))
                {
                    // Exact double comparison; 1.5 and 1.5000001 count as different and both go to
                    // the server.
                    if (_fieldPositionTolerance.Equals(value))
                        return;
                    // Transaction for the tolerance change.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Bounded retries.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check, except while initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // Sent before the local cache changes.
                                    GetChannel().set_PositionTolerance_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // The previous tolerance is recorded for rollback.
                                    RollbackManager.Set(_fieldPositionTolerance, PropertyId.FiducialPlacement_PositionTolerance, this);
                                    // Cached only after the server accepted it.
                                    _fieldPositionTolerance = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Rethrown after logging.
                                    Logger.DoLog("FiducialPlacement:double PositionTolerance: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Cached boolean. The getter returns the local field with no server call.
        /// </summary>
        [Model]
        [DefaultValue(false)]
        [Documentation("Explicitly limit the set of fiducials on a board, that are measured in the first step, in order to determine the board position in the placement area. This might be necessary in case there are fiducial positions existing on a board, that might be not measurable during the production phase. e.g. Fiducials that are covered by components or panels that are not present in the current PCB (work piece holders).")]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool PreselectForInitialPositionRecognition
        {
            get { return _fieldPreselectForInitialPositionRecognition; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool PreselectForInitialPositionRecognition"))
                {
                    // Unchanged values return early.
                    if (_fieldPreselectForInitialPositionRecognition.Equals(value))
                        return;
                    // Transaction wrapping the write.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Retry loop bounded by the session.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check, skipped while initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // The server call comes first.
                                    GetChannel().set_PreselectForInitialPositionRecognition_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Records the old value under its property id.
                                    RollbackManager.Set(_fieldPreselectForInitialPositionRecognition, PropertyId.FiducialPlacement_PreselectForInitialPositionRecognition, this);
                                    // The cache is updated after success.
                                    _fieldPreselectForInitialPositionRecognition = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:bool PreselectForInitialPositionRecognition: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// No local copy: every read asks the server, and every write goes straight through with no
        /// equality skip and no RollbackManager record, so IUndo.Undo has no case for it.
        /// Model(false) marks it as outside the cached model properties, and the lookup attribute
        /// points at PlacementPositionList as the source of choices.
        /// </summary>
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
        [Lookup("PlacementPositionList")]
        [Model(false)]
        public string PlacementPositionReference
        {
            get
            {
                #region Log
                // Logging context for the getter.
                using (new Log4NetRuntimeContextScope("get_string PlacementPositionReference"))
                {
                    // Stays null if there is no session or every attempt fails without an
                    // exception.
                    string fieldTarget = null;

                    var nRetryAttempts = 0;
                    // Without a session the getter returns null and never touches the channel.
                    if (SessionInstance != null)
                    {
                        // Reads are serialized with writes on this instance.
                        lock (LockObject)
                        {
                            // Bounded retries for the read.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check, skipped while initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // Each read is a server round trip, so reading twice costs two
                                    // calls.
                                    fieldTarget = GetChannel().get_PlacementPositionReference_Long(OID_Long, ParentId_Long, ServerObjectId);

                                    // The session is marked alive after a successful read.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // A failed read counts toward the limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:string PlacementPositionReference: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }

                    // Null also when retries run out.
                    return fieldTarget;
                }
                #endregion
            }

            // Write-through: the value is sent even when it equals the current server value, and
            // nothing is recorded for rollback.
            set
            {
                using (new Log4NetRuntimeContextScope("set_string PlacementPositionReference"))
                {
                    // A transaction is opened even though this setter adds no rollback entry.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Bounded retries.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check unless initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // The only effect of the setter is this server call.
                                    GetChannel().set_PlacementPositionReference_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Retried through the helper.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Shares its log text with the getter.
                                    Logger.DoLog("FiducialPlacement:string PlacementPositionReference: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Read-only list of choices fetched from the server on every access. Returns null without
        /// a session or without a successful reply, and otherwise a new array copied from the
        /// channel's result.
        /// </summary>
        [Model(false)]
        public string[] PlacementPositionList
        {
            get
            {
                #region Log
                using (new Log4NetRuntimeContextScope("get_string [] PlacementPositionList"))
                {
                    // The value returned to the caller; it stays null unless the copy below runs.
                    string[] fieldTarget = null;
                    // Raw reply from the channel, kept apart so the copy step can check for null.
                    string[] ArrayfnPlacementPositionList = null;
                    var nRetryAttempts = 0;
                    // Without a session, no call is made and null is returned.
                    if (SessionInstance != null)
                    {
                        // The read happens under the instance lock.
                        lock (LockObject)
                        {
                            // Retry loop for the read.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check, skipped during initialization.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // The server's array, before copying.
                                    ArrayfnPlacementPositionList = GetChannel().get_PlacementPositionList_Long(OID_Long, ParentId_Long, ServerObjectId);

                                    // The session is marked alive after the read.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Counted as a failed attempt.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:string [] PlacementPositionList: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                    }

                    // The channel's array is copied element by element into a new array, so
                    // callers get their own array. A null reply stays null, and an empty reply
                    // becomes an empty array.
                    if (ArrayfnPlacementPositionList != null && fieldTarget == null)
                    {
                        var listPlacementPositionList = new List<string>();

                        var ArrayfnPlacementPositionListLocked = ArrayfnPlacementPositionList;

                        foreach (var objArrayElement in ArrayfnPlacementPositionListLocked)
                        {
                            var objLocked_ArrayElement = objArrayElement;

                            listPlacementPositionList.Add(objLocked_ArrayElement);
                        }

                        // The list becomes the returned array.
                        fieldTarget = listPlacementPositionList.ToArray();
                    }

                    // Null or a fresh copy.
                    return fieldTarget;
                }
                #endregion
            }
        }

        /// <summary>
        /// Read-only string computed by the server on every access. DefaultValue("Board") is
        /// metadata; the getter itself returns null without a session or a successful reply.
        /// </summary>
        [Model(false)]
        [DefaultValue("Board")]
        [Documentation("returns the owner of the Fiducial (Board, Panel, -----)")]
        public string Assignment
        {
            get
            {
                #region Log
                using (new Log4NetRuntimeContextScope("get_string Assignment"))
                {
                    // Stays null unless the server answers.
                    string fieldTarget = null;

                    var nRetryAttempts = 0;
                    // No session means no call.
                    if (SessionInstance != null)
                    {
                        // Instance lock for the read.
                        lock (LockObject)
                        {
                            // Bounded retries.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check, skipped while initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // Asked fresh each time; nothing is cached.
                                    fieldTarget = GetChannel().get_Assignment_Long(OID_Long, ParentId_Long, ServerObjectId);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Retried through the helper.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:string Assignment: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }

                    // Null when no answer was obtained.
                    return fieldTarget;
                }
                #endregion
            }
        }

        /// <summary>
        /// Server-side value with no local cache. The getter returns 0.0 without a session or after
        /// the retry limit, which a caller cannot tell apart from a real offset of zero.
        /// </summary>
        [Model(false)]
        [DefaultValue(0)]
        [Documentation("Specify the fiducial offset Y with respect to the Panel Owner's coordinate.")]
        public double PanelOffsetY
        {
            get
            {
                #region Log
                using (new Log4NetRuntimeContextScope("get_double PanelOffsetY"))
                {
                    // Default returned when no reply arrives.
                    var fieldTarget = 0.0;

                    var nRetryAttempts = 0;
                    // Skips the server entirely without a session.
                    if (SessionInstance != null)
                    {
                        // Read under the instance lock.
                        lock (LockObject)
                        {
                            // Retry loop.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check except while initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // Fresh server read on every access.
                                    fieldTarget = GetChannel().get_PanelOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Counted toward the limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:double PanelOffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }

                    // The server value or 0.0.
                    return fieldTarget;
                }
                #endregion
            }

            // Write-through with no equality skip and no rollback record, so Undo cannot restore
            // it.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double PanelOffsetY"))
                {
                    // Transaction around the single server call.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Bounded retries.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check, skipped during initialization.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // The server call is the whole effect.
                                    GetChannel().set_PanelOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Retried through the helper.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:double PanelOffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// X counterpart of PanelOffsetY, with the same uncached read and write-through behaviour.
        /// A missing session or exhausted retries read as 0.0.
        /// </summary>
        [Model(false)]
        [DefaultValue(0)]
        [Documentation("Specify the fiducial offset X with respect to the Panel Owner's coordinate.")]
        public double PanelOffsetX
        {
            get
            {
                #region Log
                using (new Log4NetRuntimeContextScope("get_double PanelOffsetX"))
                {
                    // Returned if no reply arrives.
                    var fieldTarget = 0.0;

                    var nRetryAttempts = 0;
                    // No call without a session.
                    if (SessionInstance != null)
                    {
                        // Instance lock for the read.
                        lock (LockObject)
                        {
                            // Retry loop.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check unless initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // Read fresh from the server.
                                    fieldTarget = GetChannel().get_PanelOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Counted as a failed attempt.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:double PanelOffsetX: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }

                    // The server value or 0.0.
                    return fieldTarget;
                }
                #endregion
            }

            // Sends the value with no local comparison and no rollback entry.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double PanelOffsetX"))
                {
                    // Transaction scope.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Bounded retries.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check, skipped while initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // The only effect is this server write.
                                    GetChannel().set_PanelOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Retried through the helper.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:double PanelOffsetX: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Read-only flag computed by the server. A missing session or exhausted retries yield
        /// false, the same as a real false answer.
        /// </summary>
        [Model(false)]
        public bool IsBoardOrPanelInkspot
        {
            get
            {
                #region Log
                using (new Log4NetRuntimeContextScope("get_bool IsBoardOrPanelInkspot"))
                {
                    // Default when no reply arrives.
                    var fieldTarget = false;

                    var nRetryAttempts = 0;
                    // No session, no call.
                    if (SessionInstance != null)
                    {
                        // Read under the instance lock.
                        lock (LockObject)
                        {
                            // Retry loop.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check unless initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // Asked fresh every time.
                                    fieldTarget = GetChannel().get_IsBoardOrPanelInkspot_Long(OID_Long, ParentId_Long, ServerObjectId);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Counted toward the retry limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:bool IsBoardOrPanelInkspot: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                    }

                    // The server's answer or false.
                    return fieldTarget;
                }
                #endregion
            }
        }

        /// <summary>
        /// Read-only server flag, with the same false fallback as IsBoardOrPanelInkspot.
        /// </summary>
        [Model(false)]
        public bool IsInkspot
        {
            get
            {
                #region Log
                using (new Log4NetRuntimeContextScope("get_bool IsInkspot"))
                {
                    // Returned when no answer arrives.
                    var fieldTarget = false;

                    var nRetryAttempts = 0;
                    // Skipped without a session.
                    if (SessionInstance != null)
                    {
                        // Instance lock for the read.
                        lock (LockObject)
                        {
                            // Bounded retries.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check, skipped while initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // Fresh server read.
                                    fieldTarget = GetChannel().get_IsInkspot_Long(OID_Long, ParentId_Long, ServerObjectId);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Retried through the helper.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:bool IsInkspot: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                    }

                    // The flag or false.
                    return fieldTarget;
                }
                #endregion
            }
        }

        /// <summary>
        /// Uncached offset. The proxy only forwards reads and writes; any change to other fiducials
        /// described in the Documentation attribute happens behind set_OffsetX_Long, and this class
        /// does not update any other proxies.
        /// </summary>
        [Model(false)]
        [DefaultValue(0)]
        [Documentation("Specify the fiducial offset X and update all related fiducials if this is an Inkspot on a Panel Matrix")]
        public double OffsetX
        {
            get
            {
                #region Log
                using (new Log4NetRuntimeContextScope("get_double OffsetX"))
                {
                    // 0.0 when no reply arrives.
                    var fieldTarget = 0.0;

                    var nRetryAttempts = 0;
                    // No call without a session.
                    if (SessionInstance != null)
                    {
                        // Read under the lock.
                        lock (LockObject)
                        {
                            // Retry loop.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check unless initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // Asked from the server each time.
                                    fieldTarget = GetChannel().get_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Counted as a failed attempt.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }

                    // The server value or 0.0.
                    return fieldTarget;
                }
                #endregion
            }

            // Write-through with no equality skip or rollback record. Proxies of related fiducials
            // keep their cached values until a notification or reload updates them.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double OffsetX"))
                {
                    // Transaction scope for the write.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Bounded retries.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check, skipped while initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // The single server call.
                                    GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Retried through the helper.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Y counterpart of OffsetX: uncached reads, write-through setter, and 0.0 when no reply
        /// arrives.
        /// </summary>
        [Model(false)]
        [DefaultValue(0)]
        [Documentation("Specify the fiducial offset Y and update all related fiducials if this is an Inkspot on a Panel Matrix")]
        public double OffsetY
        {
            get
            {
                #region Log
                using (new Log4NetRuntimeContextScope("get_double OffsetY"))
                {
                    // Default when the server gives no answer.
                    var fieldTarget = 0.0;

                    var nRetryAttempts = 0;
                    // No session means no call.
                    if (SessionInstance != null)
                    {
                        // Lock for the read.
                        lock (LockObject)
                        {
                            // Retry loop.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check unless initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // Fresh server read.
                                    fieldTarget = GetChannel().get_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Counted toward the limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }

                    // The server value or 0.0.
                    return fieldTarget;
                }
                #endregion
            }

            // Sent without comparison or rollback entry.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double OffsetY"))
                {
                    // Transaction scope.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Bounded retries.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check, skipped while initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // The only effect is this server write.
                                    GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Retried through the helper.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Reference property backed by the OID coupler and a lazily filled object cache. Reading
        /// resolves the object from the OID only on first need, and writing sends either the new
        /// OID or null to the server before updating both the coupler and the cache.
        /// </summary>
        [Model()]
        public FiducialType FiducialType
        {
            get
            {
                #region Log
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.FiducialType FiducialType"))
                {
                    try
                    {
                        // Resolves only when nothing is cached yet and the coupler holds a
                        // reference. Later reads return the cached object without a lookup until
                        // LoadData, an update notification or Undo changes it.
                        if (_fieldFiducialType == null && _fieldFiducialTypeId.IsLoaded)
                        {
                            // Looks the object up through the session, or creates it, from the
                            // coupler's OID.
                            _fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
                        }

                        // Null when there is no reference.
                        return _fieldFiducialType;
                    }
                    catch (Exception ex)
                    {
                        // Resolution errors are logged and rethrown to the caller.
                        Logger.DoLog("FiducialPlacement:ProxyBiz.FiducialType FiducialType: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                #endregion
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.FiducialType FiducialType"))
                {
                    // Skips the write when the cached object equals the new value, or when there
                    // is no reference and null is being assigned. If a reference exists but has
                    // not been resolved yet, the first condition cannot match, so assigning the
                    // same object still goes to the server.
                    if ((_fieldFiducialType != null && _fieldFiducialType.Equals(value)) || (!_fieldFiducialTypeId.IsLoaded && value == null))
                        return;

                    // Checks the new value against this object's session before anything is sent.
                    ValidateObjectSessionInstances(value);

                    // The reference change and its rollback record commit together.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Bounded retries.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check, skipped while initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // Setting and clearing use different channel operations.
                                    if (value != null)
                                    {
                                        // Sends only the OID of the new FiducialType.
                                        GetChannel().set_FiducialTypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        // The rollback entry records the previous object, not
                                        // the OID; it is resolved from the old id if needed.
                                        RollbackManager.Set(FiducialType, PropertyId.FiducialPlacement_FiducialTypeRef, this);
                                        // The coupler and the cached object are updated together,
                                        // so later reads return value without a lookup.
                                        _fieldFiducialTypeId.SetOID(value.OID_Long, SessionInstance);
                                        // Cached directly, so the getter needs no resolution.
                                        _fieldFiducialType = value;
                                    }
                                    else
                                    {
                                        // Clearing uses set_FiducialType_Long with null, not the
                                        // Ref variant.
                                        GetChannel().set_FiducialType_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        // Records the current object through the getter, which may
                                        // first resolve it from the coupler, before the reference
                                        // is cleared.
                                        RollbackManager.Set(FiducialType, PropertyId.FiducialPlacement_FiducialTypeRef, this);
                                        // OID 0 on the coupler marks that there is no reference.
                                        _fieldFiducialTypeId.SetOID(0, SessionInstance);
                                        // The cache is cleared as well, so the getter does not
                                        // return the old object.
                                        _fieldFiducialType = null;
                                    }

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Retried through the helper.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:ProxyBiz.FiducialType FiducialType: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Cached boolean, written the same way as the other model booleans.
        /// </summary>
        [Model]
        [DefaultValue(false)]
        [Documentation("Determines if the exact position of the fiducial  needs to be taught by the station software.")]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool TeachPosition
        {
            get { return _fieldTeachPosition; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool TeachPosition"))
                {
                    // No server call if the value is unchanged.
                    if (_fieldTeachPosition.Equals(value))
                        return;
                    // Transaction for the change.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Bounded retries.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check unless initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // The server is updated first.
                                    GetChannel().set_TeachPosition_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // The old value is recorded for rollback.
                                    RollbackManager.Set(_fieldTeachPosition, PropertyId.FiducialPlacement_TeachPosition, this);
                                    // The cache is updated after success.
                                    _fieldTeachPosition = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:bool TeachPosition: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit.
                        transactionScope.Commit();
                    }
                }
            }
        }

        #region RefDesignator Property

        /// <summary>
        /// Cached string with a follow-up rule: after the write is committed,
        /// OnBusinessRuleCheckSetRefDesignator reloads the FiducialList grandparent, if there is
        /// one. PanelOwner also uses this value as a lookup key.
        /// </summary>
        [Model]
        public string RefDesignator
        {
            get { return _fieldRefDesignator; }
            set
            {
                // The logging context covers the rule call as well.
                using (new Log4NetRuntimeContextScope("set_string RefDesignator"))
                {
                    // Static string.Equals, so null and null compare equal and skip the write and
                    // the rule call. The comparison is case-sensitive.
                    if (string.Equals(_fieldRefDesignator, value))
                        return;
                    // The scope is disposed before the business rule runs.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Bounded retries.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check, skipped while initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // The server receives the new designator first.
                                    GetChannel().set_RefDesignator_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // The previous designator is kept for rollback.
                                    RollbackManager.Set(_fieldRefDesignator, PropertyId.FiducialPlacement_RefDesignator, this);
                                    // Cached after success.
                                    _fieldRefDesignator = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown; the business rule is then not reached.
                                    Logger.DoLog("FiducialPlacement:string RefDesignator: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit.
                        transactionScope.Commit();
                    }

                    // Runs after the transaction has been committed and disposed, so the list
                    // reload happens outside it. It also runs when the retry loop ended without a
                    // successful write.
                    OnBusinessRuleCheckSetRefDesignator();
                }
            }
        }
        #endregion

        /// <summary>
        /// Uncached offset computed by the server. The getter returns 0.0 without a session or a
        /// reply, and the setter writes through without a rollback entry.
        /// </summary>
        [Model(false)]
        [DefaultValue(0)]
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
        public double CalculatedOffsetY
        {
            get
            {
                #region Log
                using (new Log4NetRuntimeContextScope("get_double CalculatedOffsetY"))
                {
                    // Default returned on no reply.
                    var fieldTarget = 0.0;

                    var nRetryAttempts = 0;
                    // Skips the call without a session.
                    if (SessionInstance != null)
                    {
                        // Lock for the read.
                        lock (LockObject)
                        {
                            // Retry loop.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check unless initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // Fresh server read on every access.
                                    fieldTarget = GetChannel().get_CalculatedOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Counted as a failed attempt.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:double CalculatedOffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }

                    // The server value or 0.0.
                    return fieldTarget;
                }
                #endregion
            }

            // Write-through, with no equality check and no rollback record.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double CalculatedOffsetY"))
                {
                    // Transaction scope.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Bounded retries.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check, skipped during initialization.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // The only effect is this server write.
                                    GetChannel().set_CalculatedOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Retried through the helper.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:double CalculatedOffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// X counterpart of CalculatedOffsetY, with the same uncached read, write-through setter
        /// and 0.0 fallback.
        /// </summary>
        [Model(false)]
        [DefaultValue(0)]
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
        public double CalculatedOffsetX
        {
            get
            {
                #region Log
                using (new Log4NetRuntimeContextScope("get_double CalculatedOffsetX"))
                {
                    // 0.0 when no answer arrives.
                    var fieldTarget = 0.0;

                    var nRetryAttempts = 0;
                    // No call without a session.
                    if (SessionInstance != null)
                    {
                        // Read under the lock.
                        lock (LockObject)
                        {
                            // Retry loop.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check unless initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // Asked from the server each time.
                                    fieldTarget = GetChannel().get_CalculatedOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Counted toward the limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:double CalculatedOffsetX: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }

                    // The server value or 0.0.
                    return fieldTarget;
                }
                #endregion
            }

            // Sent straight to the server, with no rollback entry.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double CalculatedOffsetX"))
                {
                    // Transaction scope.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Bounded retries.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check, skipped while initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // The single server call.
                                    GetChannel().set_CalculatedOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Retried through the helper.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:double CalculatedOffsetX: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Uncached enum carried over the channel as an int. Unlike the other server-only getters,
        /// this getter has no SessionInstance null check before the retry loop, and it returns
        /// Undefined when the loop ends without a reply.
        /// </summary>
        [Model(false)]
        [DefaultValue(FiducialPositionToleranceMode.UseFieldOfView)]
        [Documentation("Determines how the station will measure a fiducial: Default 'FieldOfView': the station will perform one measurement and use the field of view of the PCB camera to detect the fiducial. In case there are other interfering structures near to the fiducial on the PCB it is possible to reduce the tolerance by setting the ToleranceMode to 'Limited'. In case position of fiducial is very inaccurate, the mode can be switched to 'Allow multiple measurement'. This will trigger a station running station software version 707 or higher to perform several measurements with the PCB camera to cover a larger area.")]
        public FiducialPositionToleranceMode ToleranceMode
        {
            get
            {
                #region Log
                using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.FiducialPositionToleranceMode ToleranceMode"))
                {
                    // Undefined marks "no answer obtained".
                    var fieldTarget = FiducialPositionToleranceMode.Undefined;

                    var nRetryAttempts = 0;
                    // Lock for the read.
                    lock (LockObject)
                    {
                        // Retry loop.
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                #region CheckAlive
                                // Liveness check, skipped while initializing.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    continue;
                                }
                                #endregion

                                // The int is cast without validation, so a number with no named
                                // member comes back as a bare enum value.
                                fieldTarget = (FiducialPositionToleranceMode)GetChannel().get_ToleranceMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId);

                                // Marks the session alive.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                // Counted as a failed attempt.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Logged and rethrown.
                                Logger.DoLog("FiducialPlacement:ProxyBizTypes.FiducialPositionToleranceMode ToleranceMode: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // The server's mode or Undefined.
                    return fieldTarget;
                }
                #endregion
            }

            // Sends the enum as its underlying int, with no equality check and no rollback entry.
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.FiducialPositionToleranceMode ToleranceMode"))
                {
                    // Transaction scope.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Bounded retries.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check unless initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // The cast sends any value, including Undefined or an unnamed
                                    // number.
                                    GetChannel().set_ToleranceMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Retried through the helper.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:ProxyBizTypes.FiducialPositionToleranceMode ToleranceMode: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Uncached string form of an extended position tolerance, read from and written to the
        /// server. It is separate from PositionTolerance: writing it does not touch
        /// _fieldPositionTolerance.
        /// </summary>
        [Model(false)]
        public string PositionToleranceExt
        {
            get
            {
                #region Log
                using (new Log4NetRuntimeContextScope("get_string PositionToleranceExt"))
                {
                    // Null when no answer arrives.
                    string fieldTarget = null;

                    var nRetryAttempts = 0;
                    // No call without a session.
                    if (SessionInstance != null)
                    {
                        // Lock for the read.
                        lock (LockObject)
                        {
                            // Retry loop.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check, skipped during initialization.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // Fresh server read.
                                    fieldTarget = GetChannel().get_PositionToleranceExt_Long(OID_Long, ParentId_Long, ServerObjectId);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Counted toward the limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:string PositionToleranceExt: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                    }

                    // The string or null.
                    return fieldTarget;
                }
                #endregion
            }

            // Write-through with no comparison and no rollback entry.
            set
            {
                using (new Log4NetRuntimeContextScope("set_string PositionToleranceExt"))
                {
                    // Transaction scope.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Bounded retries.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check unless initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // The only effect is the server write.
                                    GetChannel().set_PositionToleranceExt_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Retried through the helper.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:string PositionToleranceExt: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Double form of the extended tolerance, using the ...ExtDouble channel calls. It is
        /// uncached, returns 0.0 when there is no answer, and is independent of the local
        /// PositionTolerance cache.
        /// </summary>
        [Model(false)]
        public double PositionToleranceExtdouble
        {
            get
            {
                #region Log
                using (new Log4NetRuntimeContextScope("get_double PositionToleranceExtdouble"))
                {
                    // Default on no reply.
                    var fieldTarget = 0.0;

                    var nRetryAttempts = 0;
                    // No session, no call.
                    if (SessionInstance != null)
                    {
                        // Lock for the read.
                        lock (LockObject)
                        {
                            // Retry loop.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check, skipped while initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // Fresh server read.
                                    fieldTarget = GetChannel().get_PositionToleranceExtDouble_Long(OID_Long, ParentId_Long, ServerObjectId);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Counted as a failed attempt.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:double PositionToleranceExtdouble: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }

                    // The server value or 0.0.
                    return fieldTarget;
                }
                #endregion
            }

            // Sent without comparison or rollback record.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double PositionToleranceExtdouble"))
                {
                    // Transaction scope.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        var nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            // Bounded retries.
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region CheckAlive
                                    // Liveness check unless initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }
                                    #endregion

                                    // The single server call.
                                    GetChannel().set_PositionToleranceExtDouble_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Marks the session alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Retried through the helper.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged and rethrown.
                                    Logger.DoLog("FiducialPlacement:double PositionToleranceExtdouble: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit.
                        transactionScope.Commit();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Tells the server that this object's association changed, sending the association id
        /// stored in _aid. It uses the same retry and liveness handling as the properties but opens
        /// no TransactionScope.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            #region Log
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                #region Enter Log
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FiducialPlacement.OnUpdatedAssociation()");
                }
                #endregion

                // Retry bookkeeping for the notification call.
                var nRetryAttempts = 0;
                lock (LockObject)
                {
                    // Bounded by the session's limit.
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region CheckAlive
                            // Liveness check, skipped while initializing.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }
                            #endregion

                            // ServerObjectId is passed as both the first and the third argument,
                            // and _aid goes as its int value. For instances built without an
                            // association id, _aid is whatever the base class left in it.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

                            // Marks the session alive.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // Retried through the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Logged and rethrown.
                            Logger.DoLog("FiducialPlacement.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Fetches the channel from SessionManager on every call, keyed by interface name and
        /// session, instead of caching it. Each retry attempt therefore asks SessionManager anew.
        /// </summary>
        private IFiducialPlacement GetChannel()
        {
            // The string key must match what SessionManager registers for IFiducialPlacement.
            return SessionManager.GetChannel<IFiducialPlacement>("IFiducialPlacement", SessionInstance);
        }

        /// <summary>
        /// Explicit IProxy implementation that exposes the same channel the proxy uses internally.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Hands the create notification to the custom hook and does nothing else.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            var aid = notificationCreate.AID_Int;

            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// The result of the custom hook is passed back unchanged; nothing is removed here
        /// directly.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies server-pushed property changes packet by packet, in the order they arrive. Known
        /// ids go through SetVersionAndUpdate with the packet's Version, the FiducialType reference
        /// goes through its own reference variant, and anything else goes to
        /// OnCustomProcessUpdateNotification.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // An update can carry several packets, and each one is handled independently.
            foreach (var updatePacket in notificationUpdate.Packets)
            {
                // The version is forwarded to the update helpers together with the new value.
                var nVersion = updatePacket.Version;
                // The int id is cast to PropertyId, so ids with no matching case fall to default.
                switch ((PropertyId)updatePacket.PropertyId_Int)
                {
                    // Each case unboxes NewValue to the field's type, so a packet with a different
                    // boxed type throws InvalidCastException.
                    case PropertyId.FiducialPlacement_FiducialDesignator:
                        // Updates the field by ref; no setter is involved, so no server call or
                        // rollback record results.
                        SetVersionAndUpdate(PropertyId.FiducialPlacement_FiducialDesignator, nVersion, ref _fieldFiducialDesignator, (string)updatePacket.NewValue);
                        break;
                    case PropertyId.FiducialPlacement_PanelFid:
                        SetVersionAndUpdate(PropertyId.FiducialPlacement_PanelFid, nVersion, ref _fieldPanelFid, (bool)updatePacket.NewValue);
                        break;
                    case PropertyId.FiducialPlacement_Omit:
                        SetVersionAndUpdate(PropertyId.FiducialPlacement_Omit, nVersion, ref _fieldOmit, (bool)updatePacket.NewValue);
                        break;
                    case PropertyId.FiducialPlacement_LocalFid:
                        SetVersionAndUpdate(PropertyId.FiducialPlacement_LocalFid, nVersion, ref _fieldLocalFid, (bool)updatePacket.NewValue);
                        break;
                    case PropertyId.FiducialPlacement_Angle:
                        // The angle arrives in radians and is stored as is.
                        SetVersionAndUpdate(PropertyId.FiducialPlacement_Angle, nVersion, ref _fieldAngle, (double)updatePacket.NewValue);
                        break;
                    case PropertyId.FiducialPlacement_PrintOnly:
                        SetVersionAndUpdate(PropertyId.FiducialPlacement_PrintOnly, nVersion, ref _fieldPrintOnly, (bool)updatePacket.NewValue);
                        break;
                    case PropertyId.FiducialPlacement_PositionTolerance:
                        SetVersionAndUpdate(PropertyId.FiducialPlacement_PositionTolerance, nVersion, ref _fieldPositionTolerance, (double)updatePacket.NewValue);
                        break;
                    case PropertyId.FiducialPlacement_PreselectForInitialPositionRecognition:
                        SetVersionAndUpdate(PropertyId.FiducialPlacement_PreselectForInitialPositionRecognition, nVersion, ref _fieldPreselectForInitialPositionRecognition, (bool)updatePacket.NewValue);
                        break;
                    // The reference arrives as a long OID. The helper receives both the cached
                    // object by ref and the coupler, so both can be brought to the new OID.
                    case PropertyId.FiducialPlacement_FiducialTypeRef:
                        // Unboxed as long: a boxed int here throws InvalidCastException.
                        SetVersionAndUpdateReference(PropertyId.FiducialPlacement_FiducialTypeRef, nVersion, ref _fieldFiducialType, _fieldFiducialTypeId, (long)updatePacket.NewValue);
                        break;
                    case PropertyId.FiducialPlacement_TeachPosition:
                        SetVersionAndUpdate(PropertyId.FiducialPlacement_TeachPosition, nVersion, ref _fieldTeachPosition, (bool)updatePacket.NewValue);
                        break;
                    case PropertyId.FiducialPlacement_RefDesignator:
                        // Updates RefDesignator without running the FiducialList business rule.
                        SetVersionAndUpdate(PropertyId.FiducialPlacement_RefDesignator, nVersion, ref _fieldRefDesignator, (string)updatePacket.NewValue);
                        break;
                    // Covers UseMaxFieldOfView and any id this switch does not list.
                    default:
                        // The custom hook decides which of these ids it handles.
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }

        #region FindObject()

        /// <SUMMARY>
        /// Searches for an object with the OID nOid in the current object hierarchy of this object.
        /// </SUMMARY>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens to long and delegates.
            return FindObject((long)nOid);
        }

        /// <SUMMARY>
        /// Searches for an object with the OID nOid in the current object hierarchy of this object.
        /// </SUMMARY>
        public override IObject FindObject(long nOid)
        {
            // Kept outside try so the finally block can log the outcome.
            IObject objResult = null;

            #region Log
            // Debug-only entry log.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FiducialPlacement[{1}]:FindObject({0})", nOid, OID_Long);
            }
            #endregion

            try
            {
                // Checks this object and then the hook. Child objects are not searched here.
                objResult = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                // Logged and rethrown; the finally block still logs "did not find".
                Logger.DoLog("FiducialPlacement.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                #region Log
                // Runs on success and on failure alike.
                if (objResult != null)
                {
                    Logger.DoLog("FiducialPlacement[{2}].FindObject({0}) found object type: {1}", nOid, objResult.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("FiducialPlacement[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
                #endregion
            }
            // This object, the hook's result, or null.
            return objResult;
        }

        /// <SUMMARY>
        /// Searches for an object with the OID nOid in the complete current object hierarchy of this object and all its child objects.
        /// </SUMMARY>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widening overload.
            return FindObjectDeep((long)nOid);
        }

        /// <SUMMARY>
        /// Searches for an object with the OID nOid in the complete current object hierarchy of this object and all its child objects.
        /// </SUMMARY>
        public override IObject FindObjectDeep(long nOid)
        {
            #region Log
            // Logging context wraps the whole search.
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                // Null until the deep search finds something.
                IObject objResult = null;

                #region Enter Log
                // Debug-only entry log.
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FiducialPlacement[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                #endregion

                try
                {
                    // Searches this object, then the FiducialType reference and its subtree, then
                    // the hook. This may resolve and cache the FiducialType as a side effect.
                    objResult = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    // Logged and rethrown.
                    Logger.DoLog("FiducialPlacement.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    #region Log
                    // Logs the found type or a miss, even after an exception.
                    if (objResult != null)
                    {
                        Logger.DoLog("FiducialPlacement[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objResult.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("FiducialPlacement[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                    #endregion
                }
                // The match or null.
                return objResult;
            }
            #endregion
        }
        #endregion

        #region GetObjects()

        /// <SUMMARY>
        /// Adds this instance object and all child server objects that are of type ServerObject to the dictionary (objects of simple and complex type are not added).
        /// The method recurses trough the whole object hierarchy for all object complex child objects.
        /// </SUMMARY>
        /// <PARAM name="bOnlyIncludeLoaded">If true, only objects that are loaded are added and recursed.</PARAM>
        /// <PARAM name="nHierarchyLevel">The hierarchy level where 0 is the root object. This method will increment the value for each level.</PARAM>
        /// <PARAM name="dictServerObjects">Dictionary to add object to (ServerObject, Hierarchy level).</PARAM>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            #region Log
            // Logging context for the collection.
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // Checked before any logging so the finally block below can safely read Count.
                if (dictServerObjects == null)
                    throw new ArgumentNullException("dictServerObjects");

                #region Enter Log
                // Debug-only entry log.
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FiducialPlacement[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                #endregion

                try
                {
                    // Adds the referenced FiducialType when it is a server object, and recurses
                    // into it.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    // Logged and rethrown.
                    Logger.DoLog("FiducialPlacement.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // Logs the total count in the dictionary, including entries the caller added
                    // before the call.
                    Logger.DoLog("FiducialPlacement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
            #endregion
        }

        /// <summary>
        /// Returns a list of all child objects 
        /// </summary>
        /// <param name="childObjects">The content of this list is preserved and additional child objects are simply added to this list</param>

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected before any work is done.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                // Appends this object, then whatever the hook adds; existing entries stay.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                // Logged and rethrown.
                Logger.DoLog("FiducialPlacement.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region FindServerObject()

        /// <SUMMARY>
        /// Searches for a server object with the OID nServerObjectOid in the current object hierarchy of this object.
        /// </SUMMARY>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widening overload.
            return FindServerObject((long)nServerObjectId);
        }

        /// <SUMMARY>
        /// Searches for a server object with the OID nServerObjectOid in the current object hierarchy of this object.
        /// </SUMMARY>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Result kept outside try for the finally log.
            IObject objResult = null;

            #region Log
            // Debug-only entry log.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FiducialPlacement[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            #endregion

            try
            {
                // Matches against the referenced FiducialType's OID only.
                objResult = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                // Logged and rethrown.
                Logger.DoLog("FiducialPlacement.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                #region Log
                // The outcome is logged whether the search succeeded or threw.
                if (objResult != null)
                {
                    Logger.DoLog("FiducialPlacement[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objResult.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("FiducialPlacement[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
                #endregion
            }

            // The FiducialType, the hook's result, or null.
            return objResult;
        }
        #endregion

        #region IsReferencedInHierarchy

        /// <SUMMARY>
        /// Checks if the object with the OID nOid is referenced somewhere in the complete current object hierarchy of this object and all its child objects.
        /// </SUMMARY>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widening overload.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <SUMMARY>
        /// Checks if the object with the OID nOid is referenced somewhere in the complete current object hierarchy of this object and all its child objects.
        /// </SUMMARY>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            #region Log
            // Logging context for the check.
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // False unless the internal check says otherwise.
                var bResult = false;

                #region Enter Log
                // Debug-only entry log.
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FiducialPlacement[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                #endregion

                try
                {
                    // Checks this object, an already resolved FiducialType and its subtree, then
                    // the hook.
                    bResult = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    // Logged and rethrown.
                    Logger.DoLog("FiducialPlacement.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The result is logged even after an exception, in which case it shows false.
                    Logger.DoLog("FiducialPlacement[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID_Long);
                }

                // True when found anywhere in the checked hierarchy.
                return bResult;
            }
            #endregion
        }
        #endregion

        #region Undo

        /// <summary>
        /// Reverses one recorded change by swapping the stored value with the rollback value. Only
        /// the first property in the operation is handled. For example, if PanelFid is true and the
        /// record holds false, PanelFid becomes false. Ids without a case go to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only index 0 is read; any further entries in the operation are ignored here.
            var undoProperty = operation[0];

            // The id selects the field to restore.
            var propertyId = undoProperty.Id;
            // Boxed old value as stored by RollbackManager.Set in the setter.
            var value = undoProperty.Value;
            // Each case writes the field directly, so no server call is made during undo.
            switch (propertyId)
            {
                // Restores the designator with a direct field write.
                case PropertyId.FiducialPlacement_FiducialDesignator:
                    // Logs current and restored values before the swap.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFiducialDesignator + "] Orig Value = [" + value + "].", "Undo");
                    var tmpFiducialDesignator = _fieldFiducialDesignator;
                    // The cast must match the boxed type the setter recorded.
                    _fieldFiducialDesignator = (string)value;
                    // After the swap, value holds what was current before the undo.
                    value = tmpFiducialDesignator;
                    break;
                // Same swap pattern for PanelFid.
                case PropertyId.FiducialPlacement_PanelFid:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPanelFid + "] Orig Value = [" + value + "].", "Undo");
                    var tmpPanelFid = _fieldPanelFid;
                    _fieldPanelFid = (bool)value;
                    value = tmpPanelFid;
                    break;
                // Same swap pattern for Omit.
                case PropertyId.FiducialPlacement_Omit:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOmit + "] Orig Value = [" + value + "].", "Undo");
                    var tmpOmit = _fieldOmit;
                    _fieldOmit = (bool)value;
                    value = tmpOmit;
                    break;
                // Same swap pattern for LocalFid.
                case PropertyId.FiducialPlacement_LocalFid:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLocalFid + "] Orig Value = [" + value + "].", "Undo");
                    var tmpLocalFid = _fieldLocalFid;
                    _fieldLocalFid = (bool)value;
                    value = tmpLocalFid;
                    break;
                // The restored angle is in radians, as recorded.
                case PropertyId.FiducialPlacement_Angle:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAngle + "] Orig Value = [" + value + "].", "Undo");
                    var tmpAngle = _fieldAngle;
                    _fieldAngle = (double)value;
                    value = tmpAngle;
                    break;
                // Swap for PrintOnly.
                case PropertyId.FiducialPlacement_PrintOnly:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPrintOnly + "] Orig Value = [" + value + "].", "Undo");
                    var tmpPrintOnly = _fieldPrintOnly;
                    _fieldPrintOnly = (bool)value;
                    value = tmpPrintOnly;
                    break;
                // Restores the tolerance without any range check.
                case PropertyId.FiducialPlacement_PositionTolerance:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPositionTolerance + "] Orig Value = [" + value + "].", "Undo");
                    var tmpPositionTolerance = _fieldPositionTolerance;
                    _fieldPositionTolerance = (double)value;
                    value = tmpPositionTolerance;
                    break;
                // Swap for the preselect flag.
                case PropertyId.FiducialPlacement_PreselectForInitialPositionRecognition:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPreselectForInitialPositionRecognition + "] Orig Value = [" + value + "].", "Undo");
                    var tmpPreselectForInitialPositionRecognition = _fieldPreselectForInitialPositionRecognition;
                    _fieldPreselectForInitialPositionRecognition = (bool)value;
                    value = tmpPreselectForInitialPositionRecognition;
                    break;
                // The record holds the previous FiducialType object, possibly null, so the coupler
                // has to be re-derived from it.
                case PropertyId.FiducialPlacement_FiducialTypeRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFiducialType + "] Orig Value = [" + value + "].", "Undo");
                    var tmpFiducialType = _fieldFiducialType;
                    // A null record clears the reference.
                    _fieldFiducialType = (FiducialType)value;
                    // Keeps the coupler's OID in step with the restored object.
                    if (_fieldFiducialType != null)
                    {
                        _fieldFiducialTypeId.SetOID(_fieldFiducialType.OID_Long, SessionInstance);
                    }
                    else
                    {
                        // OID 0 marks that there is no reference.
                        _fieldFiducialTypeId.SetOID(0, SessionInstance);
                    }
                    // The previous object is kept in value.
                    value = tmpFiducialType;
                    break;
                // Swap for TeachPosition.
                case PropertyId.FiducialPlacement_TeachPosition:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTeachPosition + "] Orig Value = [" + value + "].", "Undo");
                    var tmpTeachPosition = _fieldTeachPosition;
                    _fieldTeachPosition = (bool)value;
                    value = tmpTeachPosition;
                    break;
                // Restores the designator without running the FiducialList business rule; that
                // list was registered separately for reload on rollback.
                case PropertyId.FiducialPlacement_RefDesignator:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRefDesignator + "] Orig Value = [" + value + "].", "Undo");
                    var tmpRefDesignator = _fieldRefDesignator;
                    _fieldRefDesignator = (string)value;
                    value = tmpRefDesignator;
                    break;
                // Covers UseMaxFieldOfView and any id not listed above.
                default:
                    // The hook swaps UseMaxFieldOfView and returns other values unchanged.
                    value = OnCustomUndo(propertyId, value);
                    break;
            }
        }
        #endregion Undo
        #region Internal FindObject...

        /// <SUMMARY>
        /// Searches for an object with the OID nOid IN this object only (no child objects are searched).
        /// </SUMMARY>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widening overload.
            return InternalFindObject((long)nOid);
        }

        /// <SUMMARY>
        /// Searches for an object with the OID nOid IN this object only (no child objects are searched).
        /// </SUMMARY>
        public override IObject InternalFindObject(long nOid)
        {
            // Local search only, with no logging on success.
            try
            {
                // This object matches by its own OID.
                if (OID_Long == nOid)
                    return this;

                // Otherwise the hook decides.
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                // Logged and rethrown.
                Logger.DoLog("FiducialPlacement.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <SUMMARY>
        /// Searches for an object with the OID nOid IN this object and ALL child objects.
        /// </SUMMARY>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widening overload.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <SUMMARY>
        /// Searches for an object with the OID nOid IN this object and ALL child objects.
        /// </SUMMARY>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            // Searches depth-first: this object, then the FiducialType reference and its subtree,
            // then the hook.
            try
            {
                // Null until a match is found.
                IObject objResult = null;

                // This object matches first.
                if (OID_Long == nOid)
                    return this;

                // Resolves and caches the FiducialType if there is an unresolved reference, so
                // searching has the side effect of filling _fieldFiducialType.
                if (_fieldFiducialType == null && _fieldFiducialTypeId.IsLoaded)
                {
                    _fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
                }

                // With no reference, the search goes straight to the hook.
                if (_fieldFiducialType != null)
                {
                    // Direct match on the referenced object.
                    if (_fieldFiducialType.OID_Long == nOid)
                        return _fieldFiducialType;

                    // Recurses into the FiducialType's own hierarchy.
                    objResult = _fieldFiducialType.InternalFindObjectDeep(nOid);
                    if (objResult != null)
                        return objResult;
                }

                // The hook is tried last.
                objResult = OnInternalFindObjectDeep(nOid);

                return objResult;
            }
            catch (Exception ex)
            {
                // Logged and rethrown.
                Logger.DoLog("FiducialPlacement.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalFindServerObject

        /// <SUMMARY>
        /// Searches for a server object with the OID nServerObjectId IN this object only (no child objects are searched).
        /// </SUMMARY>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widening overload.
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <SUMMARY>
        /// Searches for a server object with the OID nServerObjectId IN this object only (no child objects are searched).
        /// </SUMMARY>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            // Matches only the referenced FiducialType by the coupler's OID, not this object
            // itself. The object is resolved only when the OID matches.
            try
            {
                // Compares against the stored OID, so a match is found even if the object was
                // never resolved.
                if (_fieldFiducialTypeId.IsLoaded && _fieldFiducialTypeId.OID == nServerObjectId)
                {
                    if (_fieldFiducialType == null)
                    {
                        // Resolves on demand and caches the result.
                        _fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
                    }

                    // Logs the object type of the resolved reference.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldFiducialType.ObjectType);
                    return _fieldFiducialType;
                }

                // No match falls through to the hook.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                // Logged and rethrown.
                Logger.DoLog("FiducialPlacement.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalGetChildServerObjects

        /// <summary>
        /// Adds the referenced FiducialType to the dictionary one level below the caller's level
        /// and recurses into it, then runs the hook at that same level. Example: called with level
        /// 0, the FiducialType is recorded at level 1.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Incremented once, so the FiducialType and the hook both see the child level.
                nHierarchyLevel++;

                // When unloaded objects are wanted, an unresolved reference is resolved first.
                // With bOnlyIncludeLoaded set, an unresolved reference is skipped.
                if (!bOnlyIncludeLoaded && _fieldFiducialType == null && _fieldFiducialTypeId.IsLoaded)
                {
                    _fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
                }

                // Only server objects are collected.
                if (_fieldFiducialType != null && _fieldFiducialType.IsServerObject)
                {
                    // ContainsKey keeps a shared FiducialType from being added twice. The first
                    // level recorded for it is kept.
                    if (dictServerObjects.ContainsKey(_fieldFiducialType) == false)
                    {
                        dictServerObjects.Add(_fieldFiducialType, nHierarchyLevel);
                    }
                    // Recursion happens even when the object was already in the dictionary.
                    _fieldFiducialType.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // Runs the hook with the incremented level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                // Logged and rethrown.
                Logger.DoLog("FiducialPlacement.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalGetChildSubObjects
        /// <summary>
        /// Adds this object, then lets the hook add more. This object has no typed sub-object
        /// children of its own here.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Added without a duplicate check.
                childObjects.Add(this);
                // Hook for additional sub-objects.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                // Logged and rethrown.
                Logger.DoLog("FiducialPlacement.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalIsReferencedInHierarchy

        /// <SUMMARY>
        /// Checks if the object with the OID nOid is referenced somewhere in the complete current object hierarchy of this object and all its child objects.
        /// </SUMMARY>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widening overload.
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <SUMMARY>
        /// Checks if the object with the OID nOid is referenced somewhere in the complete current object hierarchy of this object and all its child objects.
        /// </SUMMARY>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            // Checks this object's OID, then an already resolved FiducialType and its subtree,
            // then the hook. Unlike InternalFindObjectDeep, it does not resolve the coupler, so an
            // unresolved reference is not inspected here.
            try
            {
                // This object counts as referenced in its own hierarchy.
                if (OID_Long == nOid)
                    return true;

                // Uses only the cached object; no lookup is made.
                if (_fieldFiducialType != null)
                {
                    // Direct match on the referenced FiducialType.
                    if (_fieldFiducialType.OID_Long == nOid)
                        return true;

                    // Continues into the FiducialType's hierarchy.
                    if (_fieldFiducialType.InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                // The hook decides when nothing above matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                // Logged and rethrown.
                Logger.DoLog("FiducialPlacement.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}
