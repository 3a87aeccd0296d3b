/*
 * Keeps a local proxy of a board element whose state lives on a remote service, reached through a
 * channel fetched from the session on each call. Public constructors, stored-property setters and
 * server-computed getters run a lock-guarded retry loop that waits out a dead service and retries
 * communication and socket failures. LoadData fills the cached fields from a data contract after
 * create, reload or containment notifications, and the board link is held as an OID and resolved
 * lazily. Setters record old values for IUndo.Undo. The search methods walk this object, the board
 * and the placing-area dictionary.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using DataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using DataArchTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
    using DataNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using DataServiceBusiness = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using DataObjBusiness = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using DataObjItemMgmt = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.ItemManagement.Objects;
    using DataObjPredEval = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.PredictiveEvaluation.Objects;
    using DataObjUI = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.UI.Objects;
    using DataObjUser = Cyretix.As.Oib.SiplacePro.Contracts.Data.Users;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ProxyArchCollections = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using ProxyBizItemMgmt = Cyretix.As.Oib.SiplacePro.Proxy.Business.ItemManagement.Objects;
    using ProxyBizPredEval = Cyretix.As.Oib.SiplacePro.Proxy.Business.PredictiveEvaluation.Objects;
    using ProxyBizCategories = Cyretix.As.Oib.SiplacePro.Proxy.Business.Categories.Objects;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using ProxyUI = Cyretix.As.Oib.SiplacePro.Proxy.UI.Objects;
    using ProxyUITypes = Cyretix.As.Oib.SiplacePro.Proxy.UI.Types;
    using ProxyAdapterMgmt = Cyretix.As.Oib.SiplacePro.Proxy.AdapterManagement.Objects;
    using ProxyLineLayoutMgmt = Cyretix.As.Oib.SiplacePro.Proxy.LineLayout.Objects;
    using ProxyOptimizationMgmt = Cyretix.As.Oib.SiplacePro.Proxy.OptimizationManagement.Objects;
    using ProxyPlanningMgmt = Cyretix.As.Oib.SiplacePro.Proxy.PlanningManagement.Objects;
    using ProxyContextsMgmt = Cyretix.As.Oib.SiplacePro.Proxy.RuntimeContextsManagement.Objects;
    using ProxyResultMgmt = Cyretix.As.Oib.SiplacePro.Proxy.ResultManagement.Objects;
    using ProxyResultTypes = Cyretix.As.Oib.SiplacePro.Proxy.ResultManagement.Types;
    using ProxyUserMgmt = Cyretix.As.Oib.SiplacePro.Proxy.UserManagement.Objects;
    using ProxyLicenseMgmt = Cyretix.As.Oib.SiplacePro.Proxy.LicenseManagement.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

    // Non-Server object wrapper class
    [Serializable] // no restriction because Server materialization
    public sealed partial class BoardElement : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Cached proxy for the linked board. It stays null until the Board getter or a search
        /// method resolves it from _fieldBoardId, so null here does not by itself mean there is no
        /// board. The coupler's IsLoaded flag tells the two cases apart.
        /// </summary>
        private ProxyBiz.Board _fieldBoard;
        /// <summary>
        /// Orientation cached from the last loaded data contract or accepted setter. Unlike the
        /// neighbouring enum fields it has no initializer, so before LoadData it holds the enum's
        /// zero value.
        /// </summary>
        private ProxyBizTypes.BoardOrientation _fieldBoardOrientation;
        /// <summary>
        /// Explicit offsets are cached locally so their getters answer without a server round trip.
        /// Setters and update notifications keep them in step with the server, and they stay 0.0
        /// until LoadData copies the contract values.
        /// </summary>
        private double _fieldExplicitOffsetX;
        private double _fieldExplicitOffsetY;
        private double _fieldExplicitOffsetZ;
        /// <summary>
        /// Containment dictionary keyed by a station and placing-area pair. It is null until
        /// LoadData or one of the sub-object constructors creates it, which is why every search and
        /// enumeration method checks it for null first.
        /// </summary>
        private ProxyArchCollections.DictionaryProxy<KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea>, ProxyBiz.PlacingAreaSpecificSupportPinPositionConfig> _fieldPlacingAreaSpecificConfigurations;
        /// <summary>
        /// Holds the board's OID apart from the cached proxy, so the link survives while
        /// _fieldBoard is null and can be resolved on demand. It is readonly and only ever changed
        /// through SetOID; 0L is written when the link is cleared.
        /// </summary>
        private readonly Coupler _fieldBoardId = new Coupler();
        /// <summary>
        /// These initializers are the values in effect between construction and the first LoadData,
        /// which overwrites them. They last only for elements built by the sub-object constructors,
        /// and only until an update notification changes them.
        /// </summary>
        private ProxyBizTypes.BoardSide _fieldBoardSideProduced = ProxyBizTypes.BoardSide.Top;
        /// <summary>
        /// AutomaticReferenceCornerAlignment matches the DefaultValue attribute on
        /// BoardElementOffsetMode, as Top does for BoardSideProduced. SubLaneId carries no
        /// DefaultValue attribute, so Right is stated only here.
        /// </summary>
        private ProxyBizTypes.BoardElementOffsetMode _fieldBoardElementOffsetMode = ProxyBizTypes.BoardElementOffsetMode.AutomaticReferenceCornerAlignment;
        private ProxyBizTypes.ConveyorSubLaneType _fieldSubLaneId = ProxyBizTypes.ConveyorSubLaneType.Right;

        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter. Please use
        /// <see cref="BoardElement(ProxyBiz.Board,ProxyBizTypes.BoardSide?,ProxyBizTypes.BoardOrientation?,double?,double?,double?,ProxyBizTypes.BoardElementOffsetMode?,ProxyBizTypes.ConveyorSubLaneType?, ProxyArch.Objects.Session)"/>
        /// if you are connecting to more than one adapter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardElement(ProxyBiz.Board objBoard,ProxyBizTypes.BoardSide? objBoardSideProduced,ProxyBizTypes.BoardOrientation? objBoardOrientation,double? dExplicitOffsetX,double? dExplicitOffsetY,double? dExplicitOffsetZ,ProxyBizTypes.BoardElementOffsetMode? objBoardElementOffsetMode,ProxyBizTypes.ConveyorSubLaneType? objSubLaneId, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardElement(
            ProxyBiz.Board objBoard,
            ProxyBizTypes.BoardSide? objBoardSideProduced,
            ProxyBizTypes.BoardOrientation? objBoardOrientation,
            double? dExplicitOffsetX,
            double? dExplicitOffsetY,
            double? dExplicitOffsetZ,
            ProxyBizTypes.BoardElementOffsetMode? objBoardElementOffsetMode,
            ProxyBizTypes.ConveyorSubLaneType? objSubLaneId)
        {
            // Each public operation opens a named logging context scope, disposed at the end of
            // the using block, so log lines written inside it carry the operation name.
            using (new Log4NetRuntimeContextScope(@"BoardElement"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting BoardElement(objBoard==null?0:objBoard.OID,(DataContractBizTypes.BoardSide)(int)objBoardSideProduced,(DataContractBizTypes.BoardOrientation)(int)objBoardOrientation,dExplicitOffsetX,dExplicitOffsetY,dExplicitOffsetZ,(DataContractBizTypes.BoardElementOffsetMode)(int)objBoardElementOffsetMode,(DataContractBizTypes.ConveyorSubLaneType)(int)objSubLaneId)");
                }

                // The transaction spans the whole retry loop and is committed only after the loop
                // ends. An exception other than a communication or socket error leaves the block
                // by rethrow and never reaches Commit.
                using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
                    // Attempt counter, passed by reference to the helper calls so they can advance
                    // it. The loop stops when it reaches the session's MaxNumberOfRetryAttempts or
                    // on a successful break.
                    int nNbrOfRetry = 0;
                    // The lock serialises this object's server calls and field updates with its
                    // setters, getters and LoadData, which all take the same LockObject.
                    lock (LockObject)
                    {
                        while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is flagged dead and is not initializing, no
                                // create request is sent on this pass. ForceCheckAlive is called
                                // instead, and the loop comes round to test the flag again.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                }
                                else
                                {
                                    // A fresh data contract is filled only with the arguments that
                                    // were supplied. Passing a board and dExplicitOffsetX = 2.5
                                    // with every other argument null sets Board_Long and
                                    // ExplicitOffsetX and leaves the rest at the contract's own
                                    // defaults.
                                    DataObjBusiness.BoardElement objData = new DataObjBusiness.BoardElement();
                                    if(objBoard != null)
                                    {
                                        // The board travels as its long OID rather than as an
                                        // object. After the round trip, LoadData stores it in the
                                        // coupler and the proxy is resolved lazily.
                                        objData.Board_Long = objBoard.OID_Long;
                                    }
                                    if(objBoardSideProduced != null)
                                    {
                                        // Enum values are sent as their underlying int, matching
                                        // the _Int members of the contract; LoadData casts them
                                        // back.
                                        objData.BoardSideProduced_Int = (int)objBoardSideProduced;
                                    }
                                    if(objBoardOrientation != null)
                                    {
                                        objData.BoardOrientation_Int = (int)objBoardOrientation;
                                    }
                                    if(dExplicitOffsetX != null)
                                    {
                                        objData.ExplicitOffsetX = (double)dExplicitOffsetX;
                                    }
                                    if(dExplicitOffsetY != null)
                                    {
                                        objData.ExplicitOffsetY = (double)dExplicitOffsetY;
                                    }
                                    if(dExplicitOffsetZ != null)
                                    {
                                        objData.ExplicitOffsetZ = (double)dExplicitOffsetZ;
                                    }
                                    if(objBoardElementOffsetMode != null)
                                    {
                                        objData.BoardElementOffsetMode_Int = (int)objBoardElementOffsetMode;
                                    }
                                    if(objSubLaneId != null)
                                    {
                                        objData.SubLaneId_Int = (int)objSubLaneId;
                                    }
                                    // The server creates the element and returns its full data.
                                    // LoadData turns that data into this instance's OID, cached
                                    // fields and dictionary, and the channel is fetched from the
                                    // session again for this call.
                                    LoadData(GetChannel().CreateWithInitialData(objData));
                                    // A successful call marks the session alive again, undoing any
                                    // dead flag the error handler set, so the next operation goes
                                    // straight to the server.
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                // Communication failures are handed to the helper with the counter
                                // by reference. The loop then retries and tests the liveness flag
                                // first.
                                ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                // Socket errors are treated exactly like communication failures
                                // and retried the same way.
                                ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                // Any other failure is logged at error level and rethrown at once.
                                // There is no retry, and the surrounding transaction is left
                                // uncommitted.
                                Logger.DoLog(@"BoardElement(ProxyBiz.Board objBoard,ProxyBizTypes.BoardSide? objBoardSideProduced,ProxyBizTypes.BoardOrientation? objBoardOrientation,double? dExplicitOffsetX,double? dExplicitOffsetY,double? dExplicitOffsetZ,ProxyBizTypes.BoardElementOffsetMode? objBoardElementOffsetMode,ProxyBizTypes.ConveyorSubLaneType? objSubLaneId): Got exception!",Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Reached whether the loop ended by a successful break or by reaching the
                    // attempt limit.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Overloaded constructor for object BoardElement with initial data.
        /// </summary>
        /// <returns> Newly created object instance.</returns>
        public BoardElement(
            ProxyBiz.Board objBoard,
            ProxyBizTypes.BoardSide? objBoardSideProduced,
            ProxyBizTypes.BoardOrientation? objBoardOrientation,
            double? dExplicitOffsetX,
            double? dExplicitOffsetY,
            double? dExplicitOffsetZ,
            ProxyBizTypes.BoardElementOffsetMode? objBoardElementOffsetMode,
            ProxyBizTypes.ConveyorSubLaneType? objSubLaneId,
            ProxyArch.Objects.Session session) : base(session)
        {
            // Same flow as the obsolete overload above, except that the given session goes to the
            // base constructor. SessionInstance, the transaction and the channel therefore all
            // belong to the caller's session, not to the one the parameterless base constructor
            // supplies.
            using (new Log4NetRuntimeContextScope(@"BoardElement"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting BoardElement(objBoard==null?0:objBoard.OID,(DataContractBizTypes.BoardSide)(int)objBoardSideProduced,(DataContractBizTypes.BoardOrientation)(int)objBoardOrientation,dExplicitOffsetX,dExplicitOffsetY,dExplicitOffsetZ,(DataContractBizTypes.BoardElementOffsetMode)(int)objBoardElementOffsetMode,(DataContractBizTypes.ConveyorSubLaneType)(int)objSubLaneId)");
                }

                // Bound to the session passed in, so the commit affects only that session's
                // transaction.
                using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
                    int nNbrOfRetry = 0;
                    lock (LockObject)
                    {
                        while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                }
                                else
                                {
                                    // Same selective copy of non-null arguments. A null objBoard
                                    // leaves Board_Long at the contract's default.
                                    DataObjBusiness.BoardElement objData = new DataObjBusiness.BoardElement();
                                    if(objBoard != null)
                                    {
                                        objData.Board_Long = objBoard.OID_Long;
                                    }
                                    if(objBoardSideProduced != null)
                                    {
                                        objData.BoardSideProduced_Int = (int)objBoardSideProduced;
                                    }
                                    if(objBoardOrientation != null)
                                    {
                                        objData.BoardOrientation_Int = (int)objBoardOrientation;
                                    }
                                    if(dExplicitOffsetX != null)
                                    {
                                        objData.ExplicitOffsetX = (double)dExplicitOffsetX;
                                    }
                                    if(dExplicitOffsetY != null)
                                    {
                                        objData.ExplicitOffsetY = (double)dExplicitOffsetY;
                                    }
                                    if(dExplicitOffsetZ != null)
                                    {
                                        objData.ExplicitOffsetZ = (double)dExplicitOffsetZ;
                                    }
                                    if(objBoardElementOffsetMode != null)
                                    {
                                        objData.BoardElementOffsetMode_Int = (int)objBoardElementOffsetMode;
                                    }
                                    if(objSubLaneId != null)
                                    {
                                        objData.SubLaneId_Int = (int)objSubLaneId;
                                    }
                                    LoadData(GetChannel().CreateWithInitialData(objData));
                                    // Marks the caller's session alive once the create has
                                    // succeeded.
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog(@"BoardElement(ProxyBiz.Board objBoard,ProxyBizTypes.BoardSide? objBoardSideProduced,ProxyBizTypes.BoardOrientation? objBoardOrientation,double? dExplicitOffsetX,double? dExplicitOffsetY,double? dExplicitOffsetZ,ProxyBizTypes.BoardElementOffsetMode? objBoardElementOffsetMode,ProxyBizTypes.ConveyorSubLaneType? objSubLaneId, ProxyArch.Session session): Got exception!",Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Method that is called after all fields are deserialized from
        /// the serialized object data.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // After binary deserialization the object has no live session. It is attached to the
            // session reserved for deserialization before anything else reads SessionInstance.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // Resource objects are registered under their OID in the session's static non-server
            // cache, so later lookups of that OID find this deserialized instance. The _session
            // check covers the case where no deserialization session is set.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored last, once the session and cache entry are in place.
            SetParentsAfterDeserialization();
        }

        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter. Please use
        /// <see cref="BoardElement(ProxyArch.Objects.Session)"/>
        /// if you are connecting to more than one adapter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardElement()
        {
            // Parameterless creation: the server builds a default element through Create() and
            // returns its data. The session used is whatever the parameterless base constructor
            // supplies.
            using (new Log4NetRuntimeContextScope("BoardElement()"))
            {
                using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
                    // The counter starts at zero for each constructor call, so retries are never
                    // shared between operations.
                    int nNbrOfRetry = 0;
                    lock (LockObject)
                    {
                        while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                }
                                else
                                {
                                    // No initial data is sent, so every attribute starts at the
                                    // server's default, and LoadData copies those defaults into
                                    // the fields.
                                    LoadData(GetChannel().Create());
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                 ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                 ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog(@"BoardElement(): Got exception!",Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    // Commit here sits inside the lock block, so it runs while LockObject is still
                    // held.
                    transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Overloaded constructor for object <see cref="BoardElement"/> with initial data.
        /// </summary>
        /// <returns> Newly created object instance.</returns>
        public BoardElement(ProxyBiz.Board initObj)
        {
            // Creates an element for an existing board. initObj must not be null, because its
            // session is read before anything else.
            using (new Log4NetRuntimeContextScope("BoardElement(ProxyBiz.Board initObj)"))
            {
                // The transaction, liveness flag and retry limit all come from the board's session
                // rather than from this.SessionInstance.
                using (TransactionScope transaction = new TransactionScope(initObj.SessionInstance))
                {
                    int nNbrOfRetry = 0;
                    lock (LockObject)
                    {
                        while (nNbrOfRetry < initObj.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref nNbrOfRetry);
                                }
                                else
                                {
                                    // Create_Long sends only the board's OID. The server builds
                                    // the element around it and returns the data that LoadData
                                    // applies.
                                    LoadData(GetChannel().Create_Long(initObj.OID_Long));
                                    // Marks alive the board's session, the same session whose flag
                                    // was tested above.
                                    initObj.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                 ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, initObj.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                 ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, initObj.SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog(@"BoardElement(ProxyBiz.Board initObj): Got exception!",Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Overloaded constructor for object BoardElement with specified session.
        /// </summary>
        /// <returns> Newly created object instance.</returns>
        public BoardElement(ProxyArch.Objects.Session session) : base(session)
        {
            // Session-aware default creation. It works like the parameterless overload, but the
            // caller's session goes to the base constructor and is used for the transaction,
            // retries and channel.
            using (new Log4NetRuntimeContextScope("BoardElement(ProxyArch.Session session)"))
            {
                using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
                    int nNbrOfRetry = 0;
                    lock (LockObject)
                    {
                        while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                }
                                else
                                {
                                    LoadData(GetChannel().Create());
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                 ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                 ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog(@"BoardElement(ProxyArch.Session session): Got exception!",Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Overloaded constructor for object <see cref="BoardElement"/> with initial data in a session.
        /// </summary>
        /// <returns> Newly created object instance.</returns>
        public BoardElement(ProxyBiz.Board initObj, ProxyArch.Objects.Session session) : base(session)
        {
            // Combines both: the element is created for initObj on the server, while the
            // transaction, retries and channel use the session given here.
            using (new Log4NetRuntimeContextScope("BoardElement(ProxyBiz.Board initObj, ProxyArch.Session session)"))
            {
                using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
                    int nNbrOfRetry = 0;
                    lock (LockObject)
                    {
                        while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                }
                                else
                                {
                                    // Only the board OID is sent. initObj is dereferenced here, so
                                    // a null board fails with an exception that the catch-all logs
                                    // and rethrows.
                                    LoadData(GetChannel().Create_Long(initObj.OID_Long));
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                 ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                 ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog(@"BoardElement(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!",Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Constructor called from notification on contained objects.
        /// </summary>
        internal BoardElement (DataObjBusiness.BoardElement data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session) : base(session)
        {
            // Used when an owner materialises a contained element from data it already holds. No
            // transaction or server call is made; the element is only wired into the local
            // structure.
            SetParent(parent, false, true); // first set the parent, because owner has already added this, no transaction
            LoadData(data);
            // Registration in the owning server object's sub-object cache comes last, after
            // LoadData has assigned the OID.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor called from notification on contained objects.
        /// </summary>
        internal BoardElement (DataObjBusiness.BoardElement data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
        {
            // Same as the constructor above, plus an association id that records which association
            // of the owner holds this element.
            SetParent(parent, false, true); // first set the parent, because owner has already added this, no transaction
            LoadData(data);
            this._aid = aid; // after the data is loaded, which clears _aid
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor called from notification/response on 'CreateSubObject' in case of containment.
        /// </summary>
        internal BoardElement (ProxyArch.Interfaces.IObject parent, DataNotifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
        {
            // The base constructor receives the create notification. Here the element is typed,
            // given any attached update and given an empty dictionary, and LoadData is never
            // called.
            SetParent(parent, false, true); // first set the parent, because owner has already added this, no transaction
            this.UpdateObjectType(ProxyTypes.ObjectType.BoardElement);
            // A create notification may carry an update. Applying it now sets the scalar fields
            // and the board coupler from its packets before the element is marked loaded.
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // One flag per key part of the dictionary, in the order Station then PlacingArea. The
            // list is built identically at each place this dictionary is created.
            List<bool> arrKeys; // keys to be interpreted by concrete KeyResolvers
            arrKeys = new List<bool>();
            arrKeys.Add(false);
            arrKeys.Add(true);
            // Unlike the resource branch in LoadData, this dictionary gets the association id and
            // the three change handlers. The handlers subscribed below are the ones that call the
            // server on add, remove and clear.
            this._fieldPlacingAreaSpecificConfigurations = new ProxyArchCollections.DictionaryProxy<KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea>, ProxyBiz.PlacingAreaSpecificSupportPinPositionConfig>(SessionInstance, this, ProxyTypes.AssociationId.BoardElement_m_spPlacingAreaSpecificConfigurations, false, arrKeys);
            this._fieldPlacingAreaSpecificConfigurations.DictionaryAdding += new ProxyArchCollections.DictionaryChangeEvent(OnPlacingAreaSpecificConfigurationsAdding);
            this._fieldPlacingAreaSpecificConfigurations.DictionaryRemoving += new ProxyArchCollections.DictionaryChangeEvent(OnPlacingAreaSpecificConfigurationsRemoving);
            this._fieldPlacingAreaSpecificConfigurations.DictionaryClearing += new ProxyArchCollections.DictionaryChangeEvent(OnPlacingAreaSpecificConfigurationsClearing);
            // Because LoadData never runs on this path, the attribute fields keep their
            // initializer values unless the update notification above changed them.
            IsLoaded = true; // does not have any further information beside the local references information
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor called from notification/response on 'CreateSubObject' in case of containment.
        /// </summary>
        internal BoardElement (ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid,ProxyArch.Objects.Session session)
                               : base(session)
        {
            // Variant without a notification: the element is typed, its empty dictionary is built
            // directly, and then the association id is stored.
            SetParent(parent, false, true); // first set the parent, because owner has already added this, no transaction
            this.UpdateObjectType(ProxyTypes.ObjectType.BoardElement);
            List<bool> arrKeys; // keys to be interpreted by concrete KeyResolvers
            arrKeys = new List<bool>();
            arrKeys.Add(false);
            arrKeys.Add(true);
            this._fieldPlacingAreaSpecificConfigurations = new ProxyArchCollections.DictionaryProxy<KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea>, ProxyBiz.PlacingAreaSpecificSupportPinPositionConfig>(SessionInstance, this, ProxyTypes.AssociationId.BoardElement_m_spPlacingAreaSpecificConfigurations, false, arrKeys);
            this._fieldPlacingAreaSpecificConfigurations.DictionaryAdding += new ProxyArchCollections.DictionaryChangeEvent(OnPlacingAreaSpecificConfigurationsAdding);
            this._fieldPlacingAreaSpecificConfigurations.DictionaryRemoving += new ProxyArchCollections.DictionaryChangeEvent(OnPlacingAreaSpecificConfigurationsRemoving);
            this._fieldPlacingAreaSpecificConfigurations.DictionaryClearing += new ProxyArchCollections.DictionaryChangeEvent(OnPlacingAreaSpecificConfigurationsClearing);
            // Stored after the dictionary is built and before the cache registration, so the
            // cached element already carries its association id.
            this._aid = aid;
            IsLoaded = true; // does not have any further information beside the local references information
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Causes this object to be removed and reloaded from the server.
        /// </summary>
        public override void Reload()
        {
            // Reload is not wrapped in a transaction. It only reads from the server and overwrites
            // the cached state through LoadData.
            using(new Log4NetRuntimeContextScope("Reload"))
            {
            
                // IsLoaded is not checked before the call, so for non-resource objects every
                // Reload goes to the server.
                int nNbrOfRetry = 0;
                lock (LockObject)
                {
                    while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                            }
                            else
                            {
                                // The server locates the element by its OID together with the
                                // parent id and the server-object id.
                                DataObjBusiness.BoardElement objData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // For a resource object that is already loaded, LoadData returns
                                // at once, so Reload leaves that object's cached state unchanged.
                                LoadData(objData);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                        }
                        catch(Exception ex)
                        {
                            // Failures other than communication and socket errors end the reload
                            // at once. If they occur before LoadData, the previous cached state
                            // stays as it was.
                            Logger.DoLog(@"BoardElement.Reload(): Got exception!",Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called when only named properties on a server object are loaded
        /// </summary>
        internal override void LoadDataFromBase(DataArch.BaseClasses.ObjectBase data)
        {
            // The as-cast filters by type. Data of any other contract type, or null, is ignored
            // without error and nothing is loaded.
            DataObjBusiness.BoardElement objContractType = data as DataObjBusiness.BoardElement;
            if(objContractType != null)
            {
                LoadData(objContractType);
            }
        }

        /// <summary>
        /// Applies a full data contract under the lock: OID, cached attributes, board link,
        /// placing-area dictionary and then cache registration. It is the shared end point of
        /// creation, Reload, LoadDataFromBase and the data-based internal constructors. data must
        /// not be null, because its OID is read first for the log line.
        /// </summary>
        internal void LoadData(DataObjBusiness.BoardElement data)
        {
            lock(LockObject)
            {
                Logger.DoLog("Loading BoardElement with OID: {0}",data.OID_Long);

                // An already-loaded resource object is kept as it is. Every other object is loaded
                // in full each time.
                if(IsLoaded && IsResourceObject)
                {
                    return; // if a Resource object is already in memory, there is no need to reload
                }
                IsLoaded = false; // temporarily set to false in order to prevent change tracking
                // Negative OIDs are looked up in the session's MapOids, and a mapped id replaces
                // the one in the contract before use. With data.OID_Long = -7 and MapOids[-7] =
                // 1042, the element takes OID 1042. An unmapped -7 is kept.
                if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID must be set before the cache registrations below, which key their
                // entries by OID_Long.
                SetOid(data.OID_Long);

                // nonserver object we have to get information from base class
                base.LoadData(data);
                // first add to correct cache
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

                // attributes
                this._fieldBoardSideProduced = (ProxyBizTypes.BoardSide)data.BoardSideProduced_Int;
                // Enum fields are plain casts from the contract ints. C# does not range-check such
                // casts, so an int outside the enum's defined members is stored unchanged.
                this._fieldBoardOrientation = (ProxyBizTypes.BoardOrientation)data.BoardOrientation_Int;
                this._fieldExplicitOffsetX = data.ExplicitOffsetX;
                this._fieldExplicitOffsetY = data.ExplicitOffsetY;
                this._fieldExplicitOffsetZ = data.ExplicitOffsetZ;
                this._fieldBoardElementOffsetMode = (ProxyBizTypes.BoardElementOffsetMode)data.BoardElementOffsetMode_Int;
                this._fieldSubLaneId = (ProxyBizTypes.ConveyorSubLaneType)data.SubLaneId_Int;


                // associations
                this._fieldBoardId.SetOID(data.Board_Long, SessionInstance); // for later lazy loading
                // Any previously resolved board is dropped. The next access resolves it again from
                // the coupler just updated, which picks up a board change made on the server.
                this._fieldBoard = null; // only load when it is requested

                // containments
                List<bool> arrKeys;
                // A null dictionary means this is the first load, so the dictionary is created and
                // filled. Otherwise the existing instance is reconciled in place, so references
                // callers already hold stay valid.
                if (this._fieldPlacingAreaSpecificConfigurations == null)
                {
                    // add, we have to create (while loading, we create this as well)
                    arrKeys = new List<bool>();
                    arrKeys.Add(false);
                    arrKeys.Add(true);
                    // Resource objects get a dictionary without an association id and without
                    // change handlers, so filling or changing it makes no server call from this
                    // class.
                    if(IsResourceObject)
                    {
                        this._fieldPlacingAreaSpecificConfigurations = new ProxyArchCollections.DictionaryProxy<KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea>, ProxyBiz.PlacingAreaSpecificSupportPinPositionConfig>(SessionInstance, this, false, arrKeys);
                    }
                    else
                    {
                        this._fieldPlacingAreaSpecificConfigurations = new ProxyArchCollections.DictionaryProxy<KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea>, ProxyBiz.PlacingAreaSpecificSupportPinPositionConfig>(SessionInstance, this, ProxyTypes.AssociationId.BoardElement_m_spPlacingAreaSpecificConfigurations, false, arrKeys);
                        this._fieldPlacingAreaSpecificConfigurations.DictionaryAdding += new ProxyArchCollections.DictionaryChangeEvent(OnPlacingAreaSpecificConfigurationsAdding);
                        this._fieldPlacingAreaSpecificConfigurations.DictionaryRemoving += new ProxyArchCollections.DictionaryChangeEvent(OnPlacingAreaSpecificConfigurationsRemoving);
                        this._fieldPlacingAreaSpecificConfigurations.DictionaryClearing += new ProxyArchCollections.DictionaryChangeEvent(OnPlacingAreaSpecificConfigurationsClearing);
                    }
                    // A null dictionary in the contract leaves the new dictionary empty.
                    if (data.PlacingAreaSpecificConfigurations != null)
                    {
                        foreach (KeyValuePair<KeyValuePair<DataObjBusiness.Station, DataObjBusiness.PlacingArea>, DataObjBusiness.PlacingAreaSpecificSupportPinPositionConfig> keyValuePair in data.PlacingAreaSpecificConfigurations)
                        {
                           // Each key is rebuilt from proxies. The station is a server object
                           // shared through the session, and the placing area is a static
                           // non-server object tied to this dictionary. The configuration is a
                           // non-server object tied to the dictionary's association id.
                           ProxyBiz.Station keyKeyStation = ObjectInstanceHelper.GetOrCreateServer<DataObjBusiness.Station,ProxyBiz.Station>(SessionInstance, keyValuePair.Key.Key);
                           ProxyBiz.PlacingArea keyValueStation = ObjectInstanceHelper.GetOrCreateStaticNonserver<DataObjBusiness.PlacingArea,ProxyBiz.PlacingArea>(SessionInstance, keyValuePair.Key.Value, this._fieldPlacingAreaSpecificConfigurations);
                           ProxyBiz.PlacingAreaSpecificSupportPinPositionConfig value = ObjectInstanceHelper.GetOrCreateNonserver<DataObjBusiness.PlacingAreaSpecificSupportPinPositionConfig,ProxyBiz.PlacingAreaSpecificSupportPinPositionConfig>(SessionInstance, keyValuePair.Value, this._fieldPlacingAreaSpecificConfigurations, ProxyTypes.AssociationId.BoardElement_m_spPlacingAreaSpecificConfigurations, false); // dictionary itself is local
                            // Entries go in with AddInternal while IsLoaded is still false.
                            this._fieldPlacingAreaSpecificConfigurations.AddInternal(new KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea>(keyKeyStation, keyValueStation), value, -1);
                        }
                    }
                }
                else
                {
                   // Reload path: the contract lists the complete current content, and the
                   // dictionary is brought to match it exactly.
                   if(data.PlacingAreaSpecificConfigurations != null)
                   { 
                       // Stale keys are worked out by comparing the current dictionary with the
                       // incoming entries before anything changes. Removing them is deferred until
                       // the additions below are done.
                       IList itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved2IObjectKeys<ProxyBiz.Station, ProxyBiz.PlacingArea, ProxyBiz.PlacingAreaSpecificSupportPinPositionConfig, DataObjBusiness.Station, DataObjBusiness.PlacingArea, DataObjBusiness.PlacingAreaSpecificSupportPinPositionConfig>(ref _fieldPlacingAreaSpecificConfigurations, data.PlacingAreaSpecificConfigurations);
                       foreach (KeyValuePair<KeyValuePair<DataObjBusiness.Station, DataObjBusiness.PlacingArea>, DataObjBusiness.PlacingAreaSpecificSupportPinPositionConfig> keyValuePair in data.PlacingAreaSpecificConfigurations)
                       {
                           ProxyBiz.Station servKey = ObjectInstanceHelper.GetOrCreateServer<DataObjBusiness.Station, ProxyBiz.Station>(SessionInstance, keyValuePair.Key.Key);
                           ProxyBiz.PlacingArea servValue = ObjectInstanceHelper.GetOrCreateStaticNonserver<DataObjBusiness.PlacingArea, ProxyBiz.PlacingArea>(SessionInstance, keyValuePair.Key.Value, this._fieldPlacingAreaSpecificConfigurations);
                           ProxyBiz.PlacingAreaSpecificSupportPinPositionConfig newValue = ObjectInstanceHelper.GetOrCreateNonserver<DataObjBusiness.PlacingAreaSpecificSupportPinPositionConfig, ProxyBiz.PlacingAreaSpecificSupportPinPositionConfig>(SessionInstance, keyValuePair.Value, this._fieldPlacingAreaSpecificConfigurations, ProxyTypes.AssociationId.BoardElement_m_spPlacingAreaSpecificConfigurations, false);
                           var key = new KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea>(servKey, servValue);
                           bool contains = _fieldPlacingAreaSpecificConfigurations.ContainsKey(key);
                           // An existing key is replaced only when the resolved configuration is a
                           // different instance. If GetOrCreateNonserver returned the very object
                           // already stored, nothing changes. A missing key is simply added.
                           if (contains && !ReferenceEquals(newValue, _fieldPlacingAreaSpecificConfigurations[key]))
                           {
                               _fieldPlacingAreaSpecificConfigurations.RemoveInternal(key);
                               _fieldPlacingAreaSpecificConfigurations.AddInternal(key, newValue, -1);
                           }
                           else if (contains == false)
                           {
                               _fieldPlacingAreaSpecificConfigurations.AddInternal(key, newValue, -1);
                           }
                       }
                       // Keys absent from the incoming data are removed last, using the list
                       // computed before the loop.
                       foreach(var itemToBeRemoved in itemsToBeRemoved)
                       {
                          _fieldPlacingAreaSpecificConfigurations.RemoveInternal((KeyValuePair<ProxyBiz.Station,ProxyBiz.PlacingArea>)itemToBeRemoved);
                       }
                   }
                   else
                   {
                       // A null dictionary in the reloaded data empties the existing one.
                       _fieldPlacingAreaSpecificConfigurations.ClearInternal();
                   }
                }
                
                // Resource objects also go into the static non-server cache. Both this
                // registration and the earlier newly-created one use the OID set above.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                this.UpdateObjectType(ProxyTypes.ObjectType.BoardElement); // keep for Resource objects where LoadDataFromBase is not called

                // The completion hook runs while IsLoaded is still false. IsLoaded becomes true
                // only after the hook has finished, so anything keyed to that flag sees a finished
                // load.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
    
        /// <summary>
        /// Subscribed to DictionaryAdding on non-resource dictionaries. It checks that the station,
        /// placing area and configuration belong to this object's session, then sends the add
        /// inside its own transaction.
        /// </summary>
        private long OnPlacingAreaSpecificConfigurationsAdding(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnPlacingAreaSpecificConfigurationsAdding"))
            {
                // This value is returned unchanged as -1.
                long localAddedOid = -1;
                using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
                    // args.Key arrives as object and must be the station and placing-area pair.
                    // Any other key type makes this cast throw before the server is called.
                    KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea> kvp = (KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea>) args.Key;
                    ValidateObjectSessionInstances(kvp.Key);
                    ValidateObjectSessionInstances(kvp.Value);
                    ValidateObjectSessionInstances(args.Value);
                    lock(LockObject)
                    {
                         // Only OIDs are sent: this element's identifiers, then the station,
                         // placing area and configuration OIDs. No retry loop surrounds this call,
                         // so a communication error propagates to the code that changed the
                         // dictionary.
                         GetChannel().PlacingAreaSpecificConfigurationsAdd_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, kvp.Key.OID_Long, kvp.Value.OID_Long, ((ProxyBiz.PlacingAreaSpecificSupportPinPositionConfig)args.Value).OID_Long);
                    }
                    transaction.Commit();
                }
                return localAddedOid;
            }
        }
    
        /// <summary>
        /// Subscribed to DictionaryRemoving. The entry is named by its key pair alone, and no
        /// session validation is made.
        /// </summary>
        private long OnPlacingAreaSpecificConfigurationsRemoving(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnPlacingAreaSpecificConfigurationsRemoving"))
            {
                long localRemovedOid = -1; // temporarily accept to receive error information
                using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
                    KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea> kvp = (KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea>) args.Key;
                    lock(LockObject)
                    {
                        // Sends this element's identifiers and the two key OIDs; the configuration
                        // value is not needed to name the entry.
                        GetChannel().PlacingAreaSpecificConfigurationsRemove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, kvp.Key.OID_Long, kvp.Value.OID_Long);
                    }
                    transaction.Commit();
                }
                return localRemovedOid;
            }
        }
        
        /// <summary>
        /// Subscribed to DictionaryClearing. A single call asks the server to drop every entry,
        /// identified only by this element's ids.
        /// </summary>
        private long OnPlacingAreaSpecificConfigurationsClearing(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnPlacingAreaSpecificConfigurationsClearing"))
            {
                long localClearedOid = -1; // temporarily accept to receive error information
            
                using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
                    lock(LockObject)
                    {
                        GetChannel().PlacingAreaSpecificConfigurationsClear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                    }
                    transaction.Commit();
                }
                return localClearedOid;
            }
        }
        
        /// <summary>
        /// This object property links to a board object.  Use this type of link to maintain a live connection
        /// with a specified board object.
        /// </summary>
        [Documentation(@"This object property links to a board object.  Use this type of link to maintain a live connection with a specified board object.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyArch.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [System.ComponentModel.DefaultValue((string)null)]
        [Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Coupler)]
        public ProxyBiz.Board Board
        {
            // Lazy getter: the first read after a load resolves the proxy from the coupler through
            // ObjectInstanceHelper and caches it. While the coupler holds no OID, null is
            // returned.
            get
            {
                using (new Log4NetRuntimeContextScope(@"get_ProxyBiz.Board Board"))
                {
                    try
                    {
                        if (this._fieldBoard == null && this._fieldBoardId.IsLoaded)
                        {
                            this._fieldBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Board>(SessionInstance,this._fieldBoardId);
                        }
                        return this._fieldBoard;
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog(@"BoardElement:ProxyBiz.Board Board: Got exception!",Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope(@"set_ProxyBiz.Board Board"))
                {
                    // Skips the server call when nothing would change: the cached board equals
                    // value, or no board is linked and null is assigned. If a board is linked but
                    // not yet resolved, _fieldBoard is null and the first test cannot match, so
                    // assigning that same board still goes to the server.
                    if ((this._fieldBoard != null && this._fieldBoard.Equals(value)) || (!this._fieldBoardId.IsLoaded && value == null))
                    {
                        return;
                    }
                    
                    // The new board must belong to this object's session. This check runs before
                    // the transaction is opened.
                    ValidateObjectSessionInstances(value);


                    using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                    {
                        int nNbrOfRetry = 0;
                        lock (LockObject)
                        {
                            while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                    }
                                    else
                                    {
                                        // Each branch runs in the same order: server call,
                                        // coupler, rollback record of the old proxy, then the
                                        // cache. A failed server call therefore leaves local state
                                        // untouched.
                                        if (value != null)
                                        { 
                                            GetChannel().set_BoardRef_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                            this._fieldBoardId.SetOID(value.OID_Long, SessionInstance); // for later updates
                                            // The recorded old value is the cached proxy, which is
                                            // null if it was never resolved. IUndo.Undo writes
                                            // that value back into both _fieldBoard and the
                                            // coupler.
                                            RollbackManager.Set(this._fieldBoard, ProxyTypes.PropertyId.BoardElement_BoardRef, this);
                                            this._fieldBoard = value;
                                        }
                                        else
                                        {
                                            GetChannel().set_Board_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                            // 0L is written as the empty OID, the same value Undo
                                            // writes when it restores a null board.
                                            this._fieldBoardId.SetOID(0L, SessionInstance); // for later updates
                                            RollbackManager.Set(this._fieldBoard, ProxyTypes.PropertyId.BoardElement_BoardRef, this);
                                            this._fieldBoard = null;
                                        }
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog(@"BoardElement:ProxyBiz.Board Board: Got exception!",Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }                }
            }
        }
        
        /// <summary>
        /// Gets/sets side of a specified board.
        /// </summary>
        [System.ComponentModel.DefaultValue(ProxyBizTypes.BoardSide.Top)]
        [Documentation(@"Gets/sets side of a specified board.")]
        [Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public ProxyBizTypes.BoardSide BoardSideProduced
        {
            get
            {
                return _fieldBoardSideProduced;
            }
            // Setter pattern shared by the stored attributes: return early when unchanged, and
            // otherwise send to the server under the lock and retry loop. Only then is the old
            // value recorded for rollback and the cache updated.
            set
            {
                using (new Log4NetRuntimeContextScope(@"set_ProxyBizTypes.BoardSide BoardSideProduced"))
                {
                    // An unchanged value sends nothing and records no rollback entry.
                    if (this._fieldBoardSideProduced.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                    {
                        int nNbrOfRetry = 0;
                        lock (LockObject)
                        {
                            while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                    }
                                    else
                                    {
                                        // The enum is sent as its int value, matching
                                        // BoardSideProduced_Int in the contract.
                                        GetChannel().set_BoardSideProduced_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)value);
                                        // Recorded only after the server call succeeded, so the
                                        // rollback manager holds no entry for a change the server
                                        // rejected.
                                        RollbackManager.Set(this._fieldBoardSideProduced, ProxyTypes.PropertyId.BoardElement_BoardSideProduced, this);
                                        this._fieldBoardSideProduced = value;
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog(@"BoardElement:ProxyBizTypes.BoardSide BoardSideProduced: Got exception!",Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Dictates how board will oriented during placement operations.
        /// </summary>
        [System.ComponentModel.DefaultValue(ProxyBizTypes.BoardOrientation.Value0)]
        [Documentation(@"Dictates how board will oriented during placement operations.")]
        [Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public ProxyBizTypes.BoardOrientation BoardOrientation
        {
            get
            {
                return _fieldBoardOrientation;
            }
            set
            {
                using (new Log4NetRuntimeContextScope(@"set_ProxyBizTypes.BoardOrientation BoardOrientation"))
                {
                    if (this._fieldBoardOrientation.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                    {
                        int nNbrOfRetry = 0;
                        lock (LockObject)
                        {
                            while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                    }
                                    else
                                    {
                                        // The property id used for this rollback entry is the same
                                        // one handled in ProcessUpdateNotification and IUndo.Undo;
                                        // the three places must agree on it.
                                        GetChannel().set_BoardOrientation_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)value);
                                        RollbackManager.Set(this._fieldBoardOrientation, ProxyTypes.PropertyId.BoardElement_BoardOrientation, this);
                                        this._fieldBoardOrientation = value;
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog(@"BoardElement:ProxyBizTypes.BoardOrientation BoardOrientation: Got exception!",Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Determines the geometrical offset of the board in X- direction, when the board arrays offset mode is set to explicit.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Documentation(@"Determines the geometrical offset of the board in X- direction, when the board arrays offset mode is set to explicit.")]
        [Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public double ExplicitOffsetX
        {
            get
            {
                return _fieldExplicitOffsetX;
            }
            set
            {
                using (new Log4NetRuntimeContextScope(@"set_double ExplicitOffsetX"))
                {
                    // double.Equals treats NaN as equal to NaN, so repeating a NaN assignment
                    // sends nothing, whereas == would send every NaN assignment to the server.
                    if (this._fieldExplicitOffsetX.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                    {
                        int nNbrOfRetry = 0;
                        lock (LockObject)
                        {
                            while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                    }
                                    else
                                    {
                                        GetChannel().set_ExplicitOffsetX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);
                                        RollbackManager.Set(this._fieldExplicitOffsetX, ProxyTypes.PropertyId.BoardElement_ExplicitOffsetX, this);
                                        this._fieldExplicitOffsetX = value;
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog(@"BoardElement:double ExplicitOffsetX: Got exception!",Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Determines the geometrical offset of the board in Y- direction, when the board arrays offset mode is set to explicit.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Documentation(@"Determines the geometrical offset of the board in Y- direction, when the board arrays offset mode is set to explicit.")]
        [Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public double ExplicitOffsetY
        {
            get
            {
                return _fieldExplicitOffsetY;
            }
            set
            {
                using (new Log4NetRuntimeContextScope(@"set_double ExplicitOffsetY"))
                {
                    if (this._fieldExplicitOffsetY.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                    {
                        int nNbrOfRetry = 0;
                        lock (LockObject)
                        {
                            while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                    }
                                    else
                                    {
                                        GetChannel().set_ExplicitOffsetY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);
                                        // Recording the old value before the field is overwritten
                                        // is what lets Undo swap it back later.
                                        RollbackManager.Set(this._fieldExplicitOffsetY, ProxyTypes.PropertyId.BoardElement_ExplicitOffsetY, this);
                                        this._fieldExplicitOffsetY = value;
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog(@"BoardElement:double ExplicitOffsetY: Got exception!",Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Determines the geometrical offset of the board in Z- direction, when the board arrays offset mode is set to explicit.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Documentation(@"Determines the geometrical offset of the board in Z- direction, when the board arrays offset mode is set to explicit.")]
        [Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public double ExplicitOffsetZ
        {
            get
            {
                return _fieldExplicitOffsetZ;
            }
            set
            {
                using (new Log4NetRuntimeContextScope(@"set_double ExplicitOffsetZ"))
                {
                    if (this._fieldExplicitOffsetZ.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                    {
                        int nNbrOfRetry = 0;
                        lock (LockObject)
                        {
                            while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                    }
                                    else
                                    {
                                        GetChannel().set_ExplicitOffsetZ_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);
                                        RollbackManager.Set(this._fieldExplicitOffsetZ, ProxyTypes.PropertyId.BoardElement_ExplicitOffsetZ, this);
                                        this._fieldExplicitOffsetZ = value;
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog(@"BoardElement:double ExplicitOffsetZ: Got exception!",Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Contains all placement area specific support pin position configurations.
        /// </summary>
        [Documentation(@"Contains all placement area specific support pin position configurations.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [ProxyArch.Attributes.CollectionType("Station", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.ServerObject, ProxyTypes.PropertyId.PlacingAreaSpecificSupportPinPositionConfigCollection_Token1)]
        [ProxyArch.Attributes.CollectionType("PlacingArea", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 2, ProxyTypes.ObjectStereotype.StaticObject, ProxyTypes.PropertyId.PlacingAreaSpecificSupportPinPositionConfigCollection_Token2)]
        [ProxyArch.Attributes.CollectionType("PlacingAreaSpecificSupportPinPositionConfig", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.PlacingAreaSpecificSupportPinPositionConfigCollection_Token3)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Collection)]
        public ProxyArch.Collections.DictionaryProxy<KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea>, ProxyBiz.PlacingAreaSpecificSupportPinPositionConfig> PlacingAreaSpecificConfigurations
        {
           // Exposes the live dictionary, not a copy; callers change it directly, and for
           // non-resource elements the subscribed handlers relay those changes. It is null before
           // the first load.
           get
           {
               return this._fieldPlacingAreaSpecificConfigurations;
           }
        }
        
        /// <summary>
        /// Determines the mode in which manner the boards are arranged in the placing area.
        /// </summary>
        [System.ComponentModel.DefaultValue(ProxyBizTypes.BoardElementOffsetMode.AutomaticReferenceCornerAlignment)]
        [Documentation(@"Determines the mode in which manner the boards are arranged in the placing area.")]
        [Model(true)]
        public ProxyBizTypes.BoardElementOffsetMode BoardElementOffsetMode
        {
            get
            {
                return _fieldBoardElementOffsetMode;
            }
            set
            {
                using (new Log4NetRuntimeContextScope(@"set_ProxyBizTypes.BoardElementOffsetMode BoardElementOffsetMode"))
                {
                    if (this._fieldBoardElementOffsetMode.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                    {
                        int nNbrOfRetry = 0;
                        lock (LockObject)
                        {
                            while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                    }
                                    else
                                    {
                                        GetChannel().set_BoardElementOffsetMode_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)value);
                                        RollbackManager.Set(this._fieldBoardElementOffsetMode, ProxyTypes.PropertyId.BoardElement_BoardElementOffsetMode, this);
                                        this._fieldBoardElementOffsetMode = value;
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog(@"BoardElement:ProxyBizTypes.BoardElementOffsetMode BoardElementOffsetMode: Got exception!",Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Used to provide information about the X location of a particular Board.
        /// </summary>
        [Model(false)]
        public double OffsetX
        {
            // No local field backs OffsetX, so every read asks the server. When SessionInstance is
            // null, the default 0 is returned without a call.
            get
            {
                using (new Log4NetRuntimeContextScope(@"get_double OffsetX"))
                {
                    // 0 is also what comes back if the attempts run out before a read succeeds.
                    double nValue = 0;
                    int nNbrOfRetry = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            // The read takes the same lock as the setters, so it waits for a
                            // concurrent write on this object to finish.
                            while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                    }
                                    else
                                    {
                                        // The answer is not cached, so two reads in a row make two
                                        // server calls.
                                        nValue = (double)GetChannel().get_OffsetX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                     ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                     ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog(@"BoardElement:double OffsetX: Got exception!",Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return nValue;
                }
            }
            // The setter writes straight to the server with no equality check and no rollback
            // record. IUndo.Undo cannot restore OffsetX, and every assignment costs a round trip.
            set
            {
                using (new Log4NetRuntimeContextScope(@"set_double OffsetX"))
                {
                    using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                    {
                        int nNbrOfRetry = 0;
                        lock (LockObject)
                        {
                            while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                    }
                                    else
                                    {
                                        GetChannel().set_OffsetX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog(@"BoardElement:double OffsetX: Got exception!",Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Used to provide information about the Y location of a particular Board.
        /// </summary>
        [Model(false)]
        public double OffsetY
        {
            // Same server-only read as OffsetX, for the Y coordinate.
            get
            {
                using (new Log4NetRuntimeContextScope(@"get_double OffsetY"))
                {
                    double nValue = 0;
                    int nNbrOfRetry = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                    }
                                    else
                                    {
                                        nValue = (double)GetChannel().get_OffsetY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                     ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                     ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog(@"BoardElement:double OffsetY: Got exception!",Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return nValue;
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope(@"set_double OffsetY"))
                {
                    using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                    {
                        int nNbrOfRetry = 0;
                        lock (LockObject)
                        {
                            while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                    }
                                    else
                                    {
                                        GetChannel().set_OffsetY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog(@"BoardElement:double OffsetY: Got exception!",Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Used to provide information about the Z location of a particular Board.
        /// </summary>
        [Model(false)]
        public double OffsetZ
        {
            get
            {
                using (new Log4NetRuntimeContextScope(@"get_double OffsetZ"))
                {
                    double nValue = 0;
                    int nNbrOfRetry = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                    }
                                    else
                                    {
                                        nValue = (double)GetChannel().get_OffsetZ_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                     ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                     ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog(@"BoardElement:double OffsetZ: Got exception!",Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return nValue;
                }
            }
            // Like the other computed offsets, OffsetZ is absent from the update-notification
            // switch, since there is no cached field to update.
            set
            {
                using (new Log4NetRuntimeContextScope(@"set_double OffsetZ"))
                {
                    using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                    {
                        int nNbrOfRetry = 0;
                        lock (LockObject)
                        {
                            while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                    }
                                    else
                                    {
                                        GetChannel().set_OffsetZ_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog(@"BoardElement:double OffsetZ: Got exception!",Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets X dimension of the Board
        /// </summary>
        [Model(false)]
        public double XDimension
        {
            // Read-only and fetched from the server on each access. The value is 0 when there is
            // no session or no read succeeded within the retry limit.
            get
            {
                using (new Log4NetRuntimeContextScope(@"get_double XDimension"))
                {
                    double nValue = 0;
                    int nNbrOfRetry = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                    }
                                    else
                                    {
                                        nValue = (double)GetChannel().get_XDimension_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                     ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                     ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog(@"BoardElement:double XDimension: Got exception!",Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return nValue;
                }
            }
        }
        
        /// <summary>
        /// Gets Y Dimension of Board
        /// </summary>
        [Model(false)]
        public double YDimension
        {
            get
            {
                using (new Log4NetRuntimeContextScope(@"get_double YDimension"))
                {
                    double nValue = 0;
                    int nNbrOfRetry = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                    }
                                    else
                                    {
                                        nValue = (double)GetChannel().get_YDimension_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                     ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                     ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog(@"BoardElement:double YDimension: Got exception!",Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return nValue;
                }
            }
        }
        
        /// <summary>
        /// Assign a board Element to a sub lane of a conveyor lane.
        /// </summary>
        [Documentation(@"Assign a board Element to a sub lane of a conveyor lane.")]
        [Model(true)]
        public ProxyBizTypes.ConveyorSubLaneType SubLaneId
        {
            get
            {
                return _fieldSubLaneId;
            }
            // Stored-attribute setter with the usual early exit and rollback record.
            set
            {
                using (new Log4NetRuntimeContextScope(@"set_ProxyBizTypes.ConveyorSubLaneType SubLaneId"))
                {
                    if (this._fieldSubLaneId.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                    {
                        int nNbrOfRetry = 0;
                        lock (LockObject)
                        {
                            while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                    }
                                    else
                                    {
                                        GetChannel().set_SubLaneId_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)value);
                                        RollbackManager.Set(this._fieldSubLaneId, ProxyTypes.PropertyId.BoardElement_SubLaneId, this);
                                        this._fieldSubLaneId = value;
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, this.SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog(@"BoardElement:ProxyBizTypes.ConveyorSubLaneType SubLaneId: Got exception!",Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets information about the sum of the number of assembled PCBs over all placement points for over all compulsory
        /// component paths on the cassette. The value is given in the form "n1+n2" where n1 is the number for the first compulsory
        /// component path and n2 for the second respectively, e.g 500+500.
        /// </summary>
        [Model(false)]
        public String AssembledPCBCountString
        {
            // The text comes from the server unchanged. It is null when there is no session or no
            // read succeeded within the retry limit.
            get
            {
                using (new Log4NetRuntimeContextScope(@"get_string AssembledPCBCountString"))
                {
                    String nValue = null;
                    int nNbrOfRetry = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                    }
                                    else
                                    {
                                        nValue = GetChannel().get_AssembledPCBCountString_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                     ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                     ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog(@"BoardElement:string AssembledPCBCountString: Got exception!",Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return nValue;
                }
            }
        }
        
        /// <summary>
        /// Gets information about the assembled PCB count. The sum of the number of assembled PCBs over all placement points for over all
        /// compulsory component paths on the cassette.
        /// </summary>
        [Model(false)]
        public System.Int32 AssembledPCBCount
        {
            // Computed by the server on each read, and 0 without a session.
            get
            {
                using (new Log4NetRuntimeContextScope(@"get_int AssembledPCBCount"))
                {
                    Int32 nValue = 0;
                    int nNbrOfRetry = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                    }
                                    else
                                    {
                                        nValue = GetChannel().get_AssembledPCBCount_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                     ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                     ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog(@"BoardElement:int AssembledPCBCount: Got exception!",Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return nValue;
                }
            }
        }
        
        /// <summary>
        /// Gets information about the existence of placement counter markers on the cassette. True if placement counter markers
        /// exist, otherwise false.
        /// </summary>
        [Model(false)]
        public System.Boolean HasAssembledPCBMarkers
        {
            // false both when there are no markers and when no read succeeded, so the value alone
            // cannot tell these cases apart.
            get
            {
                using (new Log4NetRuntimeContextScope(@"get_bool HasAssembledPCBMarkers"))
                {
                    Boolean nValue = false;
                    int nNbrOfRetry = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                                    }
                                    else
                                    {
                                        nValue = GetChannel().get_HasAssembledPCBMarkers_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                     ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                     ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog(@"BoardElement:bool HasAssembledPCBMarkers: Got exception!",Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return nValue;
                }
            }
        }
        
        /// <summary>
        /// Actively reports about a specified updated association.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Reports to the server that the association stored in _aid changed for this element.
            // Like Reload, it runs without a transaction.
            using(new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                int nNbrOfRetry = 0;
                lock (LockObject)
                {
                    while (nNbrOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                          if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                          {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbrOfRetry);
                          }
                          else
                          {
                            // _aid goes over the wire as its int value.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                          }
                        }
                        catch (CommunicationException ex)
                        {
                          ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                          ReliableChannelHelper.HandleCommunicationError(ref nNbrOfRetry, ex, SessionInstance);
                        }
                        catch(Exception ex)
                        {
                            Logger.DoLog(@"BoardElement.OnUpdatedAssociation(): Got exception!",Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the channel back to the caller.
        /// </summary>
        private DataServiceBusiness.IBoardElement GetChannel()
        {
            // The channel is looked up by contract name in the session on every call rather than
            // stored, so the proxy uses its current session's channel.
            return SessionManager.GetChannel<DataServiceBusiness.IBoardElement>("IBoardElement", SessionInstance); 
        }
        
        /// <summary>
        /// Called by scripting languages to get the channel.
        /// </summary>
        object IProxy.GetProxy()
        {
            // Scripting callers get the raw service channel. Calls made through it bypass this
            // class's retry loops, locking and rollback records.
            return GetChannel();
        }


        /// <summary>
        /// Only notifications for the placing-area association are passed to the dictionary. Any
        /// other association id goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(DataNotifications.NotificationCreateSubObject notificationCreate)
        {
            if(notificationCreate.AID_Int == ((int)ProxyTypes.AssociationId.BoardElement_m_spPlacingAreaSpecificConfigurations))
            {
                this._fieldPlacingAreaSpecificConfigurations.ProcessCreateNotification(notificationCreate);
                return;
            }
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// The dictionary gets the first chance at the deleted OID. The custom hook is asked only
        /// when the dictionary reports that the OID was not its own.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if(this._fieldPlacingAreaSpecificConfigurations.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Applies server-side changes packet by packet. Each known property id updates its cached
        /// field together with the packet's version.
        /// </summary>
        internal override void ProcessUpdateNotification(DataNotifications.NotificationUpdate notificationUpdate)
        {
            foreach (DataNotifications.NotificationUpdatePacket dataContractPacket in notificationUpdate.Packets)
            {
                int version = dataContractPacket.Version;
                switch ((ProxyTypes.PropertyId)dataContractPacket.PropertyId_Int)
                {
                    case ProxyTypes.PropertyId.BoardElement_BoardRef:
                        // For the board, the new value is an OID, and the helper receives both the
                        // cached proxy field and the coupler.
                        SetVersionAndUpdateReference<ProxyBiz.Board>(ProxyTypes.PropertyId.BoardElement_BoardRef, version, ref this._fieldBoard, this._fieldBoardId, (long)dataContractPacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.BoardElement_BoardSideProduced:
                        // Enum properties arrive boxed in NewValue and are cast to the enum type.
                        SetVersionAndUpdate<ProxyBizTypes.BoardSide>(ProxyTypes.PropertyId.BoardElement_BoardSideProduced, version, ref this._fieldBoardSideProduced, (ProxyBizTypes.BoardSide)dataContractPacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.BoardElement_BoardOrientation:
                        SetVersionAndUpdate<ProxyBizTypes.BoardOrientation>(ProxyTypes.PropertyId.BoardElement_BoardOrientation, version, ref this._fieldBoardOrientation, (ProxyBizTypes.BoardOrientation)dataContractPacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.BoardElement_ExplicitOffsetX:
                        SetVersionAndUpdate<double>(ProxyTypes.PropertyId.BoardElement_ExplicitOffsetX, version, ref this._fieldExplicitOffsetX, (double)dataContractPacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.BoardElement_ExplicitOffsetY:
                        SetVersionAndUpdate<double>(ProxyTypes.PropertyId.BoardElement_ExplicitOffsetY, version, ref this._fieldExplicitOffsetY, (double)dataContractPacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.BoardElement_ExplicitOffsetZ:
                        SetVersionAndUpdate<double>(ProxyTypes.PropertyId.BoardElement_ExplicitOffsetZ, version, ref this._fieldExplicitOffsetZ, (double)dataContractPacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.BoardElement_BoardElementOffsetMode:
                        SetVersionAndUpdate<ProxyBizTypes.BoardElementOffsetMode>(ProxyTypes.PropertyId.BoardElement_BoardElementOffsetMode, version, ref this._fieldBoardElementOffsetMode, (ProxyBizTypes.BoardElementOffsetMode)dataContractPacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.BoardElement_SubLaneId:
                        SetVersionAndUpdate<ProxyBizTypes.ConveyorSubLaneType>(ProxyTypes.PropertyId.BoardElement_SubLaneId, version, ref this._fieldSubLaneId, (ProxyBizTypes.ConveyorSubLaneType)dataContractPacket.NewValue);
                        break;
                    // Unknown property ids go to the custom hook. Here continue and break both
                    // move on to the next packet.
                    default:
                        OnCustomProcessUpdateNotification(dataContractPacket);
                        continue;
                }
            }
        }

        /// <remarks>
        /// This method is deprecated and only works correctly if <c>nOid</c> is set to -1.
        /// It is also only valid when one user is connected at a time due to race conditions.
        /// [<c>NoteToDevelopers</c>] in a new implementation,
        /// <see cref="FindObject(long)"/> should call this method instead.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens to long and delegates.
            return FindObject((long)nOid);
        }
        
        /// <summary>
        /// Locates an object in the structure of objects. Given an OID, it returns the object which
        /// is child of this object and has this OID.
        /// </summary>
        /// <remarks>
        /// This method is deprecated and only works correctly if <c>nOid</c> is set to -1.
        /// It is also only valid when one user is connected at a time due to race conditions.
        /// [<c>NoteToDevelopers</c>] in a new implementation,
        /// <see cref="FindObject"/> should call this method instead
        /// </remarks>
        public override ProxyArch.Interfaces.IObject FindObject (long nOid)
        {
            // Public wrapper: it logs entry at debug level, delegates to InternalFindObject and
            // logs the outcome in the finally block.
            ProxyArch.Interfaces.IObject returnObject = null;
            
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardElement[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                returnObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"BoardElement.FindObject(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block also runs on the exception path, where returnObject is still
                // null. A failed search is therefore logged as not found before the exception
                // leaves.
                if (returnObject != null)
                {
                    Logger.DoLog(@"BoardElement[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name,OID_Long);
                }
                else
                {
                    Logger.DoLog(@"BoardElement[{1}].FindObject({0}) did not find Object", nOid,OID_Long);
                }
            }
            return returnObject;
        }

        /// <remarks>
        /// This method is deprecated and only works correctly if <c>nOid</c> is set to -1.
        /// It is also only valid when one user is connected at a time due to race conditions.
        /// [<c>NoteToDevelopers</c>] in a new implementation,
        /// <see cref="FindObjectDeep(long)"/> should call this method instead.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Locates an object in the structure of objects. Given an OID, it returns the object which
        /// is child of this object and has this OID.
        /// </summary>
        /// <remarks>
        /// This method is deprecated and only works correctly if <c>nOid</c> is set to -1.
        /// It is also only valid when one user is connected at a time due to race conditions.
        /// [<c>NoteToDevelopers</c>] in a new implementation,
        /// <see cref="FindObjectDeep"/> should call this method instead
        /// </remarks>
        public override ProxyArch.Interfaces.IObject FindObjectDeep (long nOid)
        {
            // Deep variant: unlike FindObject, the search also descends into the linked board,
            // which may resolve it from the coupler.
            using(new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                ProxyArch.Interfaces.IObject returnObject = null;
                
                if(Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting BoardElement[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try
                {
                    returnObject = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(@"BoardElement.FindObjectDeep(): Got exception!",Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (returnObject != null)
                    {
                        Logger.DoLog(@"BoardElement[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog(@"BoardElement[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                return returnObject;
            }
        }

        /// <summary>
        /// Gets a list of the child server objects.
        ///  dictServerObjects : Is populated by this method.
        ///  bOnlyIncludeLoaded : specifies whether only already loaded references/objects are returned. If set to false, the method will also
        /// load all child references.
        ///  nHierarchyLevel : gives the level of depth where the object is in the structure.
        /// </summary>
        public override void GetChildServerObjects (bool bOnlyIncludeLoaded,
                           int nHierarchyLevel,
                           Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using(new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // A null dictionary is rejected before any work or logging.
                if (dictServerObjects == null)
                {
                    throw new System.ArgumentNullException("dictServerObjects");
                }
                
                if(Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting BoardElement[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(@"BoardElement.GetChildServerObjects(): Got exception!",Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // Logs the total count in the dictionary, which includes entries the caller
                    // placed there before the call.
                    Logger.DoLog(@"BoardElement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel,OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Retrieves a list of the child sub objects. This list contains all the child sub objects.
        /// </summary>
        /// <param name="childObjects">The vector allows the method to place the client objects at the end of the list.</param>
        public override void GetChildSubObjects (List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // The list is filled in place, and a null list is rejected up front.
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }
            
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog(@"BoardElement.GetChildSubObjects(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <remarks>
        /// This method is deprecated and only works correctly if <c>nServerObjectId</c> is set to -1.
        /// It is also only valid when one user is connected at a time due to race conditions.
        /// [<c>NoteToDevelopers</c>] in a new implementation,
        /// <see cref="FindServerObject(long)"/> should call this method instead.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Locates a server object in the structure of objects, beginning with given object.
        /// Given an OID, it returns the object if the given object is a valid child of the given object.
        /// </summary>
        /// <remarks>
        /// This method is deprecated and only works correctly if <c>nServerObjectId</c> is set to -1.
        /// It is also only valid when one user is connected at a time due to race conditions.
        /// [<c>NoteToDevelopers</c>] in a new implementation,
        /// <see cref="FindServerObject"/> should call this method instead.
        /// </remarks>
        public override ProxyArch.Interfaces.IObject FindServerObject (long nServerObjectId)
        {
            // Same wrapper pattern; the search itself is InternalFindServerObject.
            ProxyArch.Interfaces.IObject returnObject = null;
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting BoardElement[{1}]:FindServerObject({0})", nServerObjectId,OID_Long);
            }
            try
            {
                returnObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"BoardElement.FindServerObject(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog(@"BoardElement[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog(@"BoardElement[{1}].FindServerObject({0}) did not find Object", nServerObjectId,OID_Long);
                }
            }
            return returnObject;
        }
        
        /// <summary>
        /// Searches in the whole structure of references in the SPI server to determine whether
        /// an object with a given OID is reference somewhere in this SPI server. Hereby only this object and its children
        /// are inspected.
        /// </summary>
        /// <param name="nOid">OID of the object to be checked, if it is referenced.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy (int nOid)
        {
            // The int overload widens to long and delegates.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Searches in the whole structure of references in the SPI server to determine whether
        /// an object with a given OID is reference somewhere in this SPI server. Hereby only this object and its children
        /// are inspected.
        /// </summary>
        /// <param name="nOid">OID of the object to be checked, if it is referenced.</param>
        public override bool IsReferencedInHierarchy (long nOid)
        {
            // Wrapper with logging. The finally block logs false if the search threw.
            using(new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {

                bool returnValue = false;
                if(Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting BoardElement[{1}]:IsReferencedInHierarchy({0})", nOid,OID_Long);
                }
                try
                {
                    returnValue = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(@"BoardElement.IsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog(@"BoardElement[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue,OID_Long);
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Swaps the field named by the first undo property with the stored value, then writes the
        /// replaced value back into that property. If the field holds B and the record holds A,
        /// Undo sets A and leaves B in the record, so a second Undo restores B.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty up = operation[0]; // 0 element in any case
            ProxyTypes.PropertyId proptype = up.Id;

            object value = up.Value;
            switch (proptype)
            {
            case ProxyTypes.PropertyId.BoardElement_BoardRef:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + proptype.ToString() + "] Value ] [" + (_fieldBoard == null?null:_fieldBoard.ToString()) + "] Orig Value = [" + (value == null?null:value.ToString()) + "].", "Undo");
                // The board case also updates the coupler so the OID link agrees with the restored
                // proxy. A null proxy writes 0L.
                ProxyBiz.Board tmpvBoard = this._fieldBoard;
                this._fieldBoard = (ProxyBiz.Board)value;
                if (_fieldBoard != null)
                {
                    this._fieldBoardId.SetOID(this._fieldBoard.OID_Long, SessionInstance);
                }
                else
                {
                    this._fieldBoardId.SetOID(0L, SessionInstance);
                }
                value = tmpvBoard;
                break;
            case ProxyTypes.PropertyId.BoardElement_BoardSideProduced:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + proptype.ToString() + "] Value ] [" + _fieldBoardSideProduced.ToString() + "] Orig Value = [" + (value == null?null:value.ToString()) + "].", "Undo");
                // The current value is boxed before the field is overwritten, then placed into
                // value so the record receives it.
                object tmpvBoardSideProduced = this._fieldBoardSideProduced;
                // value must unbox to BoardSide; the setter recorded a value of that type.
                this._fieldBoardSideProduced = (ProxyBizTypes.BoardSide)value;
                value = tmpvBoardSideProduced;
                break;
            case ProxyTypes.PropertyId.BoardElement_BoardOrientation:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + proptype.ToString() + "] Value ] [" + _fieldBoardOrientation.ToString() + "] Orig Value = [" + (value == null?null:value.ToString()) + "].", "Undo");
                object tmpvBoardOrientation = this._fieldBoardOrientation;
                this._fieldBoardOrientation = (ProxyBizTypes.BoardOrientation)value;
                value = tmpvBoardOrientation;
                break;
            case ProxyTypes.PropertyId.BoardElement_ExplicitOffsetX:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + proptype.ToString() + "] Value ] [" + _fieldExplicitOffsetX.ToString() + "] Orig Value = [" + (value == null?null:value.ToString()) + "].", "Undo");
                object tmpvExplicitOffsetX = this._fieldExplicitOffsetX;
                this._fieldExplicitOffsetX = (double)value;
                value = tmpvExplicitOffsetX;
                break;
            case ProxyTypes.PropertyId.BoardElement_ExplicitOffsetY:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + proptype.ToString() + "] Value ] [" + _fieldExplicitOffsetY.ToString() + "] Orig Value = [" + (value == null?null:value.ToString()) + "].", "Undo");
                object tmpvExplicitOffsetY = this._fieldExplicitOffsetY;
                this._fieldExplicitOffsetY = (double)value;
                value = tmpvExplicitOffsetY;
                break;
            case ProxyTypes.PropertyId.BoardElement_ExplicitOffsetZ:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + proptype.ToString() + "] Value ] [" + _fieldExplicitOffsetZ.ToString() + "] Orig Value = [" + (value == null?null:value.ToString()) + "].", "Undo");
                object tmpvExplicitOffsetZ = this._fieldExplicitOffsetZ;
                this._fieldExplicitOffsetZ = (double)value;
                value = tmpvExplicitOffsetZ;
                break;
            case ProxyTypes.PropertyId.BoardElement_BoardElementOffsetMode:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + proptype.ToString() + "] Value ] [" + _fieldBoardElementOffsetMode.ToString() + "] Orig Value = [" + (value == null?null:value.ToString()) + "].", "Undo");
                object tmpvBoardElementOffsetMode = this._fieldBoardElementOffsetMode;
                this._fieldBoardElementOffsetMode = (ProxyBizTypes.BoardElementOffsetMode)value;
                value = tmpvBoardElementOffsetMode;
                break;
            case ProxyTypes.PropertyId.BoardElement_SubLaneId:
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + proptype.ToString() + "] Value ] [" + _fieldSubLaneId.ToString() + "] Orig Value = [" + (value == null?null:value.ToString()) + "].", "Undo");
                object tmpvSubLaneId = this._fieldSubLaneId;
                this._fieldSubLaneId = (ProxyBizTypes.ConveyorSubLaneType)value;
                value = tmpvSubLaneId;
                break;
            // Ids not handled here go to OnCustomUndo, which returns the value to store back.
            default:
                value = OnCustomUndo(proptype, value);
                break;
            }
            // Writing back the replaced value makes the record describe the reverse change.
            up.Value = value;
        }        

        /// <remarks>
        /// This method is deprecated and only works correctly if <c>nOid</c> is set to -1.
        /// It is also only valid when one user is connected at a time due to race conditions.
        /// [<c>NoteToDevelopers</c>] in a new implementation,
        /// <see cref="BoardElement.InternalFindObject(long)"/> should call this method instead.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override  ProxyArch.Interfaces.IObject InternalFindObject (int nOid)
        {
            // The int overload widens to long and delegates.
            return InternalFindObject((long)nOid);
        }


        /// <summary>
        /// This method is only used internally. It enables to start recursive search in base but
        /// with the "this" references of derived classes
        /// </summary>
        /// <remarks>
        /// This method is deprecated and only works correctly if <c>nOid</c> is set to -1.
        /// It is also only valid when one user is connected at a time due to race conditions.
        /// [<c>NoteToDevelopers</c>] in a new implementation,
        /// <see cref="BoardElement.FindObject"/> should call this method instead
        /// </remarks>
        public override ProxyArch.Interfaces.IObject InternalFindObject (long nOid)
        {
            // Shallow search order: this object, the placing-area dictionary, then the custom
            // hook. The board link is not followed.
            try
            {
                ProxyArch.Interfaces.IObject findLocalObj = null;
                if(this.OID_Long == nOid)
                {
                    return this;
                }
                if (this._fieldPlacingAreaSpecificConfigurations != null)
                {
                    if(this._fieldPlacingAreaSpecificConfigurations.OID_Long == nOid)
                    {
                        return this._fieldPlacingAreaSpecificConfigurations;
                    }
                    // The dictionary is searched through InternalIObject, which carries the
                    // recursion into its entries.
                    findLocalObj = ((InternalIObject)this._fieldPlacingAreaSpecificConfigurations).InternalFindObject(nOid);
                    if (findLocalObj != null)
                    {
                        return findLocalObj;                        
                    }
                }
                // null when the hook finds nothing either.
                findLocalObj = this.OnInternalFindObject(nOid);
                return findLocalObj; // return nothing if not found
            }
            catch(Exception ex)
            {
                Logger.DoLog(@"BoardElement.InternalFindObject(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <remarks>
        /// This method is deprecated and only works correctly if <c>nOid</c> is set to -1.
        /// It is also only valid when one user is connected at a time due to race conditions.
        /// [<c>NoteToDevelopers</c>] in a new implementation,
        /// <see cref="BoardElement.InternalFindObject(long)"/> should call this method instead.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override  ProxyArch.Interfaces.IObject InternalFindObjectDeep (int nOid)
        {
            // The int overload widens to long and delegates.
            return InternalFindObjectDeep((long)nOid);
        }


        /// <summary>
        /// This method is only used internally. It enables to start recursive search in base but
        /// with the "this" references of derived classes
        /// </summary>
        /// <remarks>
        /// This method is deprecated and only works correctly if <c>nOid</c> is set to -1.
        /// It is also only valid when one user is connected at a time due to race conditions.
        /// [<c>NoteToDevelopers</c>] in a new implementation,
        /// <see cref="BoardElement.FindObject"/> should call this method instead
        /// </remarks>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep (long nOid)
        {
            // Deep search order: this object, the board (resolved from the coupler if needed), the
            // dictionary, then the hook. The first match wins, so an OID found under the board is
            // returned before the dictionary is examined.
            try
            {
                ProxyArch.Interfaces.IObject findLocalObj = null;
                if(this.OID_Long == nOid)
                {
                    return this;
                }
                // Resolving here caches the board in _fieldBoard as a side effect of searching.
                if ((this._fieldBoard == null) && this._fieldBoardId.IsLoaded)
                {
                    this._fieldBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Board>(SessionInstance, this._fieldBoardId);
                }
                if (this._fieldBoard != null)
                {
                    if(this._fieldBoard.OID_Long == nOid)
                    {
                        return this._fieldBoard;
                    }
                    // Recursion continues into the board's own hierarchy.
                    findLocalObj = ((InternalIObject)this._fieldBoard).InternalFindObjectDeep(nOid);
                    if (findLocalObj != null)
                    {
                        return findLocalObj;                        
                    }
                }
                if (this._fieldPlacingAreaSpecificConfigurations != null)
                {
                    if(this._fieldPlacingAreaSpecificConfigurations.OID_Long == nOid)
                    {
                        return this._fieldPlacingAreaSpecificConfigurations;
                    }
                    findLocalObj = ((InternalIObject)this._fieldPlacingAreaSpecificConfigurations).InternalFindObjectDeep(nOid);
                    if (findLocalObj != null)
                    {
                        return findLocalObj;                        
                    }
                }
                findLocalObj = this.OnInternalFindObjectDeep(nOid);
                return findLocalObj; // return nothing if not found
            }
            catch(Exception ex)
            {
                Logger.DoLog(@"BoardElement.InternalFindObjectDeep(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <remarks>
        /// This method is deprecated and only works correctly if <c>nServerObjectId</c> is set to -1.
        /// It is also only valid when one user is connected at a time due to race conditions.
        /// [<c>NoteToDevelopers</c>] in a new implementation,
        /// <see cref="InternalFindServerObject(long)"/> should call this method instead.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override  ProxyArch.Interfaces.IObject InternalFindServerObject (int nServerObjectId)
        {
            // The int overload widens to long and delegates.
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This method is only used internally. It enables to start recursive search in base but
        /// with the "this" references of derived classes
        /// </summary>
        /// <remarks>
        /// This method is deprecated and only works correctly if <c>nServerObjectId</c> is set to -1.
        /// It is also only valid when one user is connected at a time due to race conditions.
        /// [<c>NoteToDevelopers</c>] in a new implementation,
        /// <see cref="FindServerObject"/> should call this method instead.
        /// </remarks>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject (long nServerObjectId)
        {
            // Searches by server-object id. The board coupler is compared first without loading
            // anything, and the board is resolved only when its OID matches.
            try
            {
                ProxyArch.Interfaces.IObject foundObj = null;
                // If the coupler holds 500 and nServerObjectId is 500, the board is returned,
                // resolved if needed. With 501 the dictionary is searched next.
                if(this._fieldBoardId.IsLoaded && this._fieldBoardId.OID == nServerObjectId)
                {
                    if (this._fieldBoard == null)
                    {
                         this._fieldBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Board>(this.SessionInstance, this._fieldBoardId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldBoard.ObjectType);
                    return this._fieldBoard;
                }
                if (this._fieldPlacingAreaSpecificConfigurations != null)
                {
                    // The dictionary's entries may hold station server objects, so the search
                    // continues there.
                    foundObj = ((InternalIObject)this._fieldPlacingAreaSpecificConfigurations).InternalFindServerObject(nServerObjectId);
                    if (foundObj != null)
                    {
                        return foundObj;
                    }
                }
                // The custom hook gets the last word, and its result, possibly null, is returned.
                foundObj = this.OnInternalFindServerObject(nServerObjectId);
                return foundObj;
            }
            catch(Exception ex)
            {
                Logger.DoLog(@"BoardElement.InternalFindServerObject(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal hierarchy search method called from GetChildServerObjects
        /// </summary>
        public override void InternalGetChildServerObjects (bool bOnlyIncludeLoaded,
                           int nHierarchyLevel,
                           Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Collects server objects reachable from this element into dictServerObjects together
            // with their depth. Each step one level down records nHierarchyLevel + 1.
            try
            {
                // increase the number to indicate the hierarchy level of the next call
                nHierarchyLevel++;

                // call for all determined and optionally loaded forward object references
                if (!bOnlyIncludeLoaded && (this._fieldBoard == null) && this._fieldBoardId.IsLoaded)
                {
                    // When unloaded references may be included, the board is resolved from the
                    // coupler here. With bOnlyIncludeLoaded true, an unresolved board is skipped.
                    this._fieldBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Board>(SessionInstance, this._fieldBoardId);
                }
                if ((this._fieldBoard != null) && this._fieldBoard.IsServerObject)
                {
                    // The first recorded level is kept. Called with level 0, the board is recorded
                    // at 1, and reaching the same board later at level 3 leaves 1 in place. The
                    // recursion into the board runs either way.
                    if(!dictServerObjects.ContainsKey(this._fieldBoard))
                    {
                        dictServerObjects.Add(this._fieldBoard, nHierarchyLevel);
                    }
                    ((InternalIObject)this._fieldBoard).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Resource dictionaries are not walked.
                if((this._fieldPlacingAreaSpecificConfigurations != null) && !this._fieldPlacingAreaSpecificConfigurations.IsResourceObject)
                {
                    ((InternalIObject)this._fieldPlacingAreaSpecificConfigurations).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The hook receives the already-incremented level, the same one passed to the
                // board and the dictionary.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog(@"BoardElement.InternalGetChildServerObjects(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal child search method called from GetChildSubObjects
        /// </summary>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // Builds a flat list starting with this element, then the dictionary's entries unless
            // it is a resource or named object, then whatever the hook adds.
            try
            {
                // add reference to ourselves
                childObjects.Add(this);

                // search in child sub objects
                if((this._fieldPlacingAreaSpecificConfigurations != null) && !this._fieldPlacingAreaSpecificConfigurations.IsResourceObject && !this._fieldPlacingAreaSpecificConfigurations.IsNamedObject)
                {
                    ((InternalIObject)this._fieldPlacingAreaSpecificConfigurations).InternalGetChildSubObjects(childObjects);
                }
                // The hook appends after the built-in children, so callers see this element first.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog(@"BoardElement.InternalGetChildSubObjects(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <remarks>
        /// This method is deprecated and only works correctly if <c>nOid</c> is set to -1.
        /// It is also only valid when one user is connected at a time due to race conditions.
        /// [<c>NoteToDevelopers</c>] in a new implementation,
        /// <see cref="BoardElement.InternalIsReferencedInHierarchy(long)"/> should call this method instead.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy (int nOid)
        {
            // The int overload widens to long and delegates.
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// This method is only used internally. It enables to start recursive search in base but
        /// with the "this" references of derived classes
        /// </summary>
        /// <remarks>
        /// This method is deprecated and only works correctly if <c>nOid</c> is set to -1.
        /// It is also only valid when one user is connected at a time due to race conditions.
        /// [<c>NoteToDevelopers</c>] in a new implementation,
        /// <see cref="IsReferencedInHierarchy"/> should call this method instead.
        /// </remarks>
        public override bool InternalIsReferencedInHierarchy (long nOid)
        {
            // Checks whether nOid is this object, the cached board or anything under it, or the
            // dictionary and its entries, and finally asks the hook.
            try
            {
                if(this.OID_Long == nOid)
                {
                    return true;
                }
                // Only an already-resolved board is examined. Unlike the deep find, this never
                // resolves the coupler, so an unresolved board's OID is not matched here.
                if (this._fieldBoard != null)
                {
                    if(this._fieldBoard.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldBoard).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldPlacingAreaSpecificConfigurations != null)
                {
                    if(this._fieldPlacingAreaSpecificConfigurations.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldPlacingAreaSpecificConfigurations).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // The hook's answer is the final result.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex)
            {
                Logger.DoLog(@"BoardElement.InternalIsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
        }


    }
}
