using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ComponentModel;

using DataContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataContractArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using DataContractArchNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ServiceContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// A wafer-level package board element referring to a grid board.
    /// </summary>
    [Serializable]
    public sealed class WaferLevelPackageBoardElement
        : NonServerObjectBase
        , IDeserializationCallback, IProxy, IUndo
    {
        #region Private Fields

        /// <summary>
        /// Lazily resolved proxy for the referenced grid board. It is null both when there is no
        /// reference and when the reference has not been resolved yet, so whether a reference
        /// exists is told by _fieldGridBoardId, not by this field. LoadData resets it to null. The
        /// GridBoard getter, the deep search, the server-object search and the child collection
        /// fill it from the coupler on demand.
        /// </summary>
        private GridBoard _fieldGridBoard;
        /// <summary>
        /// Holds the OID of the referenced grid board and is the reference that survives reloads.
        /// The field is readonly, so only its contents change, through SetOID. Its IsLoaded flag is
        /// what every resolving path tests before creating a proxy. The setter and Undo store 0
        /// here when the reference is cleared.
        /// </summary>
        private readonly Coupler _fieldGridBoardId = new Coupler();
        /// <summary>
        /// Local copies of the stored values. They are filled by LoadData, by the setters after the
        /// server accepted a write, by update notifications and by Undo. The getters of these
        /// properties return the copies without contacting the service.
        /// </summary>
        private ProxyBizTypes.BoardOrientation _fieldBoardOrientation;
        private double _fieldExplicitOffsetX;
        private double _fieldExplicitOffsetY;
        private double _fieldMoldingCenterOffsetX;
        private double _fieldMoldingCenterOffsetY;
        private double _fieldMoldingFactorNumeratorX;
        /// <summary>
        /// The denominators start at 1, matching their DefaultValue(1) attributes, while the
        /// numerators start at the double default of 0. An instance that never runs LoadData, such
        /// as one built by the AssociationId constructor, therefore reports 1 for both
        /// denominators.
        /// </summary>
        private double _fieldMoldingFactorDenominatorX = 1;
        private double _fieldMoldingFactorNumeratorY;
        private double _fieldMoldingFactorDenominatorY = 1;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Construct an instance of the <see cref="WaferLevelPackageBoardElement"/> object with the provided input parameter(s).
        /// The new instance represents a new object on the live system.
        /// </summary>
        /// <param name="objGridBoard">input parameter provides initialization value to <see cref="GridBoard"/></param>
        /// <param name="objBoardOrientation">input parameter provides initialization value to <see cref="BoardOrientation"/></param>
        /// <param name="dExplicitOffsetX">input parameter provides initialization value to <see cref="ExplicitOffsetX"/></param>
        /// <param name="dExplicitOffsetY">input parameter provides initialization value to <see cref="ExplicitOffsetY"/></param>
        /// <param name="dMoldingCenterOffsetX">input parameter provides initialization value to <see cref="MoldingCenterOffsetX"/></param>
        /// <param name="dMoldingCenterOffsetY">input parameter provides initialization value to <see cref="MoldingCenterOffsetY"/></param>
        /// <param name="dMoldingFactorNumeratorX">input parameter provides initialization value to <see cref="MoldingFactorNumeratorX"/></param>
        /// <param name="dMoldingFactorDenominatorX">input parameter provides initialization value to <see cref="MoldingFactorDenominatorX"/></param>
        /// <param name="dMoldingFactorNumeratorY">input parameter provides initialization value to <see cref="MoldingFactorNumeratorY"/></param>
        /// <param name="dMoldingFactorDenominatorY">input parameter provides initialization value to <see cref="MoldingFactorDenominatorY"/></param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use WaferLevelPackageBoardElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public WaferLevelPackageBoardElement(GridBoard objGridBoard, ProxyBizTypes.BoardOrientation? objBoardOrientation,
            double? dExplicitOffsetX, double? dExplicitOffsetY, double? dMoldingCenterOffsetX, double? dMoldingCenterOffsetY,
            double? dMoldingFactorNumeratorX, double? dMoldingFactorDenominatorX, double? dMoldingFactorNumeratorY, double? dMoldingFactorDenominatorY)
        {
            // Debug-only trace. The text is a fixed literal, so the argument values do not appear
            // in the log.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting WaferLevelPackageBoardElement(objGridBoard==null?0:objGridBoard.OID,(DataContractBizTypes.BoardOrientation)(int)objBoardOrientation,dExplicitOffsetX,dExplicitOffsetY,dMoldingCenterOffsetX,dMoldingCenterOffsetY,dMoldingFactorNumeratorX,dMoldingFactorDenominatorX,dMoldingFactorNumeratorY,dMoldingFactorDenominatorY)");
            }

            // The scope wraps the whole create, so Commit at the end runs only after the retry
            // loop has finished. An exception that escapes the loop leaves the using block without
            // reaching Commit.
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                // The counter is shared with ReliableChannelHelper through ref, and those helpers
                // advance it. The loop therefore ends in one of three ways: break on success, a
                // rethrown non-communication exception, or the count reaching
                // MaxNumberOfRetryAttempts with no object created.
                var numRetries = 0;
                lock (LockObject)
                {
                    while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is marked down and is not initializing, no create
                            // is attempted. ForceCheckAlive receives the counter by ref, and
                            // continue restarts the loop with whatever count the helper leaves, so
                            // the limit is checked again before the next attempt.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                continue;
                            }

                            // Only non-null arguments are copied into the contract. A null
                            // argument leaves that member at whatever a fresh contract object
                            // holds, so no value of the caller's reaches the server for it.
                            // Example: null for dMoldingFactorDenominatorX and 2.0 for
                            // dMoldingFactorDenominatorY sets only the Y denominator in
                            // initialData.
                            var initialData = new DataContractBiz.WaferLevelPackageBoardElement();
                            if (objGridBoard != null)
                            {
                                // The grid board is sent by its OID, never as an object. A null
                                // board simply leaves GridBoard_Long unset.
                                initialData.GridBoard_Long = objGridBoard.OID_Long;
                            }
                            if (objBoardOrientation != null)
                            {
                                // The orientation travels as its integer enum value; LoadData
                                // casts the integer back to the enum.
                                initialData.BoardOrientation_Int = (int)objBoardOrientation.Value;
                            }
                            if (dExplicitOffsetX != null)
                            {
                                initialData.ExplicitOffsetX = dExplicitOffsetX.Value;
                            }
                            if (dExplicitOffsetY != null)
                            {
                                initialData.ExplicitOffsetY = dExplicitOffsetY.Value;
                            }
                            if (dMoldingCenterOffsetX != null)
                            {
                                initialData.MoldingCenterOffsetX = dMoldingCenterOffsetX.Value;
                            }
                            if (dMoldingCenterOffsetY != null)
                            {
                                initialData.MoldingCenterOffsetY = dMoldingCenterOffsetY.Value;
                            }
                            if (dMoldingFactorNumeratorX != null)
                            {
                                initialData.MoldingFactorNumeratorX = dMoldingFactorNumeratorX.Value;
                            }
                            if (dMoldingFactorDenominatorX != null)
                            {
                                initialData.MoldingFactorDenominatorX = dMoldingFactorDenominatorX.Value;
                            }
                            if (dMoldingFactorNumeratorY != null)
                            {
                                initialData.MoldingFactorNumeratorY = dMoldingFactorNumeratorY.Value;
                            }
                            if (dMoldingFactorDenominatorY != null)
                            {
                                initialData.MoldingFactorDenominatorY = dMoldingFactorDenominatorY.Value;
                            }

                            // The server creates the object and returns its own data contract.
                            // LoadData uses that returned contract, not initialData, to set the
                            // OID, register the caches and fill every local field. The proxy
                            // therefore reflects what the server actually stored.
                            LoadData(GetChannel().CreateWithInitialData(initialData));
                            // A successful round trip marks the session alive, so later calls skip
                            // the liveness check until a failure handler clears the flag again.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            // Communication and socket failures are not rethrown here. The helper
                            // gets the counter by ref, and the loop tries the whole create again
                            // while the count stays below the limit.
                            ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any other exception is logged with the full signature and rethrown.
                            // This leaves both the loop and the using block before Commit.
                            Logger.DoLog("WaferLevelPackageBoardElement(ProxyBiz.GridBoard objGridBoard,ProxyBizTypes.BoardOrientation? objBoardOrientation,double? dExplicitOffsetX,double? dExplicitOffsetY,double? dMoldingCenterOffsetX,double? dMoldingCenterOffsetY,double? dMoldingFactorNumeratorX,double? dMoldingFactorDenominatorX,double? dMoldingFactorNumeratorY,double? dMoldingFactorDenominatorY): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                // Reached when the loop ends by break, or when it runs out of retries.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Construct an instance of the <see cref="WaferLevelPackageBoardElement"/> object with the provided input parameter(s).
        /// The new instance represents a new object on the live system.
        /// </summary>
        /// <param name="objGridBoard">input parameter provides initialization value to <see cref="GridBoard"/></param>
        /// <param name="objBoardOrientation">input parameter provides initialization value to <see cref="BoardOrientation"/></param>
        /// <param name="dExplicitOffsetX">input parameter provides initialization value to <see cref="ExplicitOffsetX"/></param>
        /// <param name="dExplicitOffsetY">input parameter provides initialization value to <see cref="ExplicitOffsetY"/></param>
        /// <param name="dMoldingCenterOffsetX">input parameter provides initialization value to <see cref="MoldingCenterOffsetX"/></param>
        /// <param name="dMoldingCenterOffsetY">input parameter provides initialization value to <see cref="MoldingCenterOffsetY"/></param>
        /// <param name="dMoldingFactorNumeratorX">input parameter provides initialization value to <see cref="MoldingFactorNumeratorX"/></param>
        /// <param name="dMoldingFactorDenominatorX">input parameter provides initialization value to <see cref="MoldingFactorDenominatorX"/></param>
        /// <param name="dMoldingFactorNumeratorY">input parameter provides initialization value to <see cref="MoldingFactorNumeratorY"/></param>
        /// <param name="dMoldingFactorDenominatorY">input parameter provides initialization value to <see cref="MoldingFactorDenominatorY"/></param>
        /// <param name="session">Connected Session</param>
        public WaferLevelPackageBoardElement(GridBoard objGridBoard, ProxyBizTypes.BoardOrientation? objBoardOrientation,
            double? dExplicitOffsetX, double? dExplicitOffsetY, double? dMoldingCenterOffsetX, double? dMoldingCenterOffsetY,
            double? dMoldingFactorNumeratorX, double? dMoldingFactorDenominatorX, double? dMoldingFactorNumeratorY, double? dMoldingFactorDenominatorY,
            Session session)
            : base(session)
        {
            // Same create sequence as the constructor above. The difference is that the session
            // comes from the session argument through base(session), and the logged failure text
            // names the session parameter.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting WaferLevelPackageBoardElement(objGridBoard==null?0:objGridBoard.OID,(DataContractBizTypes.BoardOrientation)(int)objBoardOrientation,dExplicitOffsetX,dExplicitOffsetY,dMoldingCenterOffsetX,dMoldingCenterOffsetY,dMoldingFactorNumeratorX,dMoldingFactorDenominatorX,dMoldingFactorNumeratorY,dMoldingFactorDenominatorY)");
            }

            // As above, one TransactionScope per create, opened before the lock is taken.
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                var numRetries = 0;
                lock (LockObject)
                {
                    while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The liveness gate and retry rules match every other remote call in
                            // this class.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                continue;
                            }

                            // Nullable arguments are mapped exactly as in the other constructor:
                            // null means "not sent".
                            var initialData = new DataContractBiz.WaferLevelPackageBoardElement();
                            if (objGridBoard != null)
                            {
                                initialData.GridBoard_Long = objGridBoard.OID_Long;
                            }
                            if (objBoardOrientation != null)
                            {
                                initialData.BoardOrientation_Int = (int)objBoardOrientation.Value;
                            }
                            if (dExplicitOffsetX != null)
                            {
                                initialData.ExplicitOffsetX = dExplicitOffsetX.Value;
                            }
                            if (dExplicitOffsetY != null)
                            {
                                initialData.ExplicitOffsetY = dExplicitOffsetY.Value;
                            }
                            if (dMoldingCenterOffsetX != null)
                            {
                                initialData.MoldingCenterOffsetX = dMoldingCenterOffsetX.Value;
                            }
                            if (dMoldingCenterOffsetY != null)
                            {
                                initialData.MoldingCenterOffsetY = dMoldingCenterOffsetY.Value;
                            }
                            if (dMoldingFactorNumeratorX != null)
                            {
                                initialData.MoldingFactorNumeratorX = dMoldingFactorNumeratorX.Value;
                            }
                            if (dMoldingFactorDenominatorX != null)
                            {
                                initialData.MoldingFactorDenominatorX = dMoldingFactorDenominatorX.Value;
                            }
                            if (dMoldingFactorNumeratorY != null)
                            {
                                initialData.MoldingFactorNumeratorY = dMoldingFactorNumeratorY.Value;
                            }
                            if (dMoldingFactorDenominatorY != null)
                            {
                                initialData.MoldingFactorDenominatorY = dMoldingFactorDenominatorY.Value;
                            }

                            // The contract returned by CreateWithInitialData, carrying the
                            // server-assigned OID, is what LoadData applies.
                            LoadData(GetChannel().CreateWithInitialData(initialData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            // Transport failures count against the retry budget rather than ending
                            // the constructor.
                            ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Logged and rethrown, so the caller gets the original exception and
                            // the object is left without a successful create.
                            Logger.DoLog("WaferLevelPackageBoardElement(ProxyBiz.GridBoard objGridBoard,ProxyBizTypes.BoardOrientation? objBoardOrientation,double? dExplicitOffsetX,double? dExplicitOffsetY,double? dMoldingCenterOffsetX,double? dMoldingCenterOffsetY,double? dMoldingFactorNumeratorX,double? dMoldingFactorDenominatorX,double? dMoldingFactorNumeratorY,double? dMoldingFactorDenominatorY, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                // Commit runs only if no exception escaped the loop.
                transactionScope.Commit();
            }
        }

        #endregion

        #region Custom IDeserializationCallback Methods

        /// <summary>
        /// Runs after the object graph has been deserialized. The instance is first bound to
        /// Session.InitializingSessionForDeserialization, because the cache registration below
        /// depends on _session. It is then registered in that session's static non-server cache
        /// when it is a resource object, and finally its parent links are restored.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // The _session check covers a null initializing session. Only resource objects are
            // added to the static cache, the same rule LoadData applies.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Internal Api Functions

        /// <summary>
        /// Construct an instance of the <see cref="WaferLevelPackageBoardElement"/> object with the provided input parameter(s).
        /// The new instance represents a new object on the live system.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use WaferLevelPackageBoardElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public WaferLevelPackageBoardElement()
        {
            // Creates a new object on the server through Create(), with no initial data, so the
            // service's own defaults apply. Unlike the parameterised constructors, no
            // TransactionScope surrounds this create. The session comes from the parameterless
            // base constructor.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting WaferLevelPackageBoardElement()");
            }

            // Same retry bookkeeping as the other remote calls: ForceCheckAlive and
            // HandleCommunicationError advance the counter by ref.
            var numRetries = 0;
            lock (LockObject)
            {
                while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                            continue;
                        }
                        // LoadData receives the returned contract, so the fields hold whatever
                        // defaults the server assigned, including the OID.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicationException)
                    {
                        // Communication failures retry the create instead of failing at once.
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                    }
                    catch (SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Other exceptions are logged and rethrown after nothing has been loaded.
                        Logger.DoLog("WaferLevelPackageBoardElement(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Construct an instance of the <see cref="WaferLevelPackageBoardElement"/> object with the provided input parameter(s).
        /// The new instance represents a new object on the live system.
        /// </summary>
        public WaferLevelPackageBoardElement(Session session) : base(session)
        {
            // Session-bound counterpart of the parameterless constructor: same Create() call and
            // retry loop, no TransactionScope.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting WaferLevelPackageBoardElement()");
            }

            // Retries continue until the counter reaches the session's MaxNumberOfRetryAttempts.
            var numRetries = 0;
            lock (LockObject)
            {
                while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                            continue;
                        }
                        // The server's returned contract drives LoadData, setting the OID and
                        // every local field.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicationException)
                    {
                        // Socket and communication errors are handed to the helper, and the loop
                        // retries.
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                    }
                    catch (SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // The log text names the session overload so the two constructors can be
                        // told apart in the log.
                        Logger.DoLog("WaferLevelPackageBoardElement(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Wraps data that already exists on the server under a parent. SetParent runs before
        /// LoadData, so the object is attached while it is loaded. The instance is then added to
        /// the parent's server-object sub-object cache. It differs from the next constructor only
        /// in the second SetParent argument and in not storing an association id.
        /// </summary>
        internal WaferLevelPackageBoardElement(DataContractBiz.WaferLevelPackageBoardElement data, IObject parent, Session session) : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the constructor above, but it keeps an association id.
        /// </summary>
        internal WaferLevelPackageBoardElement(DataContractBiz.WaferLevelPackageBoardElement data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);

            LoadData(data);
            // _aid is stored after LoadData. OnUpdatedAssociation later sends it to the service as
            // an int.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Builds the proxy from a create notification, without a remote call. The object type is
        /// set explicitly. Any embedded update notification is replayed through
        /// ProcessUpdateNotification, so its packets set the fields before IsLoaded is set to true
        /// and the object is cached under its parent.
        /// </summary>
        internal WaferLevelPackageBoardElement(IObject parent, DataContractArchNotifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.WaferLevelPackageBoardElement);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Creates an attached proxy with no data. LoadData is never called, so the fields keep
        /// their initializers: enum default orientation, offsets and numerators 0, denominators 1,
        /// no grid board. IsLoaded is still set to true.
        /// </summary>
        internal WaferLevelPackageBoardElement(IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.WaferLevelPackageBoardElement);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point used by the base class with a general contract. Data of any other contract
        /// type, and null, is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(DataContractArch.ObjectBase data)
        {
            var localData = data as DataContractBiz.WaferLevelPackageBoardElement;
            if (localData != null)
            {
                LoadData(localData);
            }
        }

        /// <summary>
        /// Copies one data contract into this proxy under LockObject and registers it in the
        /// session caches. A resource object that is already loaded is left untouched. Reload on
        /// such an object therefore fetches data but changes nothing locally.
        /// </summary>
        internal void LoadData(DataContractBiz.WaferLevelPackageBoardElement data)
        {
            lock (LockObject)
            {
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                Logger.DoLog("Loading WaferLevelPackageBoardElement with OID: {0}", data.OID_Long);
                // IsLoaded is false for the duration of the copy and becomes true only at the end.
                // An exception midway leaves the object marked not loaded.
                IsLoaded = false;
                // A negative OID found in MapOids is replaced by its mapped value, and the
                // contract itself is modified. Example: data.OID_Long = -5 with MapOids[-5] = 1200
                // gives SetOid(1200) and caching under 1200. A negative OID absent from the map is
                // used unchanged.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // SetOid runs before the cache insert below, because AddNonServerNewlyCreated keys
                // the cache by OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // The integer is cast straight to the enum without a range check, so a number with
                // no named member is kept as an unnamed enum value.
                _fieldBoardOrientation = (ProxyBizTypes.BoardOrientation)data.BoardOrientation_Int;
                _fieldExplicitOffsetX = data.ExplicitOffsetX;
                _fieldExplicitOffsetY = data.ExplicitOffsetY;
                _fieldMoldingCenterOffsetX = data.MoldingCenterOffsetX;
                _fieldMoldingCenterOffsetY = data.MoldingCenterOffsetY;
                _fieldMoldingFactorNumeratorX = data.MoldingFactorNumeratorX;
                _fieldMoldingFactorDenominatorX = data.MoldingFactorDenominatorX;
                _fieldMoldingFactorNumeratorY = data.MoldingFactorNumeratorY;
                _fieldMoldingFactorDenominatorY = data.MoldingFactorDenominatorY;
                // Only the OID is taken from the contract. The cached proxy is cleared so that the
                // next GridBoard read resolves it again from the new OID, instead of returning a
                // board from earlier data.
                _fieldGridBoardId.SetOID(data.GridBoard_Long, SessionInstance);
                _fieldGridBoard = null;
                // Resource objects are also placed in the static non-server cache;
                // OnDeserialization repeats this step.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ProxyTypes.ObjectType.WaferLevelPackageBoardElement);

                // OnLoadDataComplete sees every field already set, while IsLoaded is still false.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// This function reloads the values of the current object
        /// on the live system.
        /// </summary>
        public override void Reload()
        {
            // Fetches the current server state by OID, parent id and server object id, and pushes
            // it through LoadData. It has no local effect on an already loaded resource object.
            // Otherwise it overwrites every stored field and drops the resolved grid board proxy.
            // There is no TransactionScope and no rollback record.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting WaferLevelPackageBoardElement.Reload()");
            }

            var numRetries = 0;
            lock (LockObject)
            {
                while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                            continue;
                        }
                        // The three identifiers passed here are the same triple that every
                        // property call on the channel uses.
                        var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicationException)
                    {
                        // A failed reload is retried like any other remote call.
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                    }
                    catch (SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("WaferLevelPackageBoardElement.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Reference to the grid board.
        /// </summary>
        [Documentation("Reference to the grid board.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public GridBoard GridBoard
        {
            // Resolves the proxy on first read after a load. When no proxy is cached but the
            // coupler holds an OID, GetOrCreateServerFromCoupler supplies one and it is cached;
            // with no OID in the coupler, null is returned. This getter makes no call on this
            // element's channel.
            get
            {
                try
                {
                    if (_fieldGridBoard == null && _fieldGridBoardId.IsLoaded)
                    {
                        _fieldGridBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<GridBoard>(SessionInstance, _fieldGridBoardId);
                    }
                    return _fieldGridBoard;
                }
                catch (Exception e)
                {
                    Logger.DoLog("WaferLevelPackageBoardElement:ProxyBiz.GridBoard GridBoard: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
            set
            {
                // Skips all work when the cached proxy already equals value, or when there is no
                // reference and null is assigned. If a reference exists but has not been resolved
                // yet, the cached field is null and the shortcut does not apply, so the remote
                // write happens even for an equal board.
                if ((_fieldGridBoard != null && _fieldGridBoard.Equals(value)) || (!_fieldGridBoardId.IsLoaded && value == null))
                {
                    return;
                }
                // Runs before the transaction scope opens and before any remote call.
                ValidateObjectSessionInstances(value);

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetries = 0;
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                // Both branches follow the same order: server write, then coupler
                                // OID, then RollbackManager.Set with the previously cached proxy,
                                // then the field. If the remote call throws, nothing local has
                                // changed yet. The value recorded for rollback is the cached
                                // field, which is null when the old board was never resolved.
                                if(value != null)
                                {
                                    // A non-null board is sent by OID.
                                    GetChannel().set_GridBoardRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    _fieldGridBoardId.SetOID(value.OID_Long, SessionInstance);
                                    RollbackManager.Set(_fieldGridBoard, PropertyId.WaferLevelPackageBoardElement_GridBoardRef, this);
                                    _fieldGridBoard = value;
                                }
                                else
                                {
                                    GetChannel().set_GridBoard_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    // Clearing stores OID 0 in the coupler; Undo uses the same 0
                                    // when it restores a null board.
                                    _fieldGridBoardId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldGridBoard, PropertyId.WaferLevelPackageBoardElement_GridBoardRef, this);
                                    _fieldGridBoard = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:ProxyBiz.GridBoard GridBoard: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Commit follows the loop, so it is skipped only when an exception escapes.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Dictates how board will oriented during placement operations.
        /// </summary>
        [DefaultValue(ProxyBizTypes.BoardOrientation.Value0)]
        [Documentation("Dictates how board will oriented during placement operations.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProxyBizTypes.BoardOrientation BoardOrientation
        {
            // Returns the local copy with no remote read, so it shows the last loaded, written,
            // notified or undone value.
            get
            {
                return _fieldBoardOrientation;
            }
            set
            {
                // An equal value returns early, so a no-op assignment creates no transaction, no
                // server call and no rollback entry.
                if (_fieldBoardOrientation.Equals(value))
                {
                    return;
                }
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetries = 0;
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                // The enum travels as its integer value. The old value goes to
                                // RollbackManager only after the server accepted the new one, and
                                // the field is updated last. A failed call therefore leaves both
                                // the field and the rollback record unchanged.
                                GetChannel().set_BoardOrientation_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)(value));
                                RollbackManager.Set(_fieldBoardOrientation, PropertyId.WaferLevelPackageBoardElement_BoardOrientation, this);
                                _fieldBoardOrientation = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:ProxyBizTypes.BoardOrientation BoardOrientation: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Determines the geometrical offset of the board in X- direction.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Determines the geometrical offset of the board in X- direction.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ExplicitOffsetX
        {
            get
            {
                // Local copy only; the server value can differ until a notification, Reload or
                // write brings them together.
                return _fieldExplicitOffsetX;
            }
            set
            {
                // Double.Equals treats NaN as equal to NaN, and 0.0 as equal to -0.0, so both
                // assignments are skipped as no-ops. Example: with the field at 2.5, assigning 2.5
                // returns at once, while assigning 2.50001 makes one remote call and records 2.5
                // for rollback.
                if (_fieldExplicitOffsetX.Equals(value))
                {
                    return;
                }
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetries = 0;
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                // Same write order as the other setters: server, then a rollback
                                // record holding the old value, then the field.
                                GetChannel().set_ExplicitOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldExplicitOffsetX, PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetX, this);
                                _fieldExplicitOffsetX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // Transport errors retry the write, and the field keeps its old
                                // value meanwhile.
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:double ExplicitOffsetX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Determines the geometrical offset of the board in Y- direction.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Determines the geometrical offset of the board in Y- direction.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ExplicitOffsetY
        {
            get
            {
                return _fieldExplicitOffsetY;
            }
            set
            {
                // Same equality shortcut as ExplicitOffsetX, with the same NaN and signed-zero
                // behaviour of Double.Equals.
                if (_fieldExplicitOffsetY.Equals(value))
                {
                    return;
                }
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetries = 0;
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                // The server is written before anything local, so a rethrown
                                // exception leaves the Y offset and the rollback state as they
                                // were.
                                GetChannel().set_ExplicitOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldExplicitOffsetY, PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetY, this);
                                _fieldExplicitOffsetY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:double ExplicitOffsetY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Offset of the molding center in X direction in [mm].
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset of the molding center in X direction in [mm].")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MoldingCenterOffsetX
        {
            get
            {
                return _fieldMoldingCenterOffsetX;
            }
            set
            {
                // An unchanged molding center X offset returns before the transaction scope is
                // opened.
                if (_fieldMoldingCenterOffsetX.Equals(value))
                {
                    return;
                }
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetries = 0;
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                // After the server accepts the value, the old one is recorded with
                                // RollbackManager under the MoldingCenterOffsetX property id, so
                                // Undo can restore it.
                                GetChannel().set_MoldingCenterOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldMoldingCenterOffsetX, PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetX, this);
                                _fieldMoldingCenterOffsetX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:double MoldingCenterOffsetX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Offset of the molding center in Y direction in [mm].
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset of the molding center in Y direction in [mm].")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MoldingCenterOffsetY
        {
            get
            {
                return _fieldMoldingCenterOffsetY;
            }
            set
            {
                // No-op assignments are filtered here, as for every stored property.
                if (_fieldMoldingCenterOffsetY.Equals(value))
                {
                    return;
                }
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetries = 0;
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                // Same server-first order, using the MoldingCenterOffsetY property
                                // id for the rollback entry.
                                GetChannel().set_MoldingCenterOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldMoldingCenterOffsetY, PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetY, this);
                                _fieldMoldingCenterOffsetY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:double MoldingCenterOffsetY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Numerator of the molding factor fraction in [mm] X axis.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Numerator of the molding factor fraction in [mm] X axis.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MoldingFactorNumeratorX
        {
            get
            {
                return _fieldMoldingFactorNumeratorX;
            }
            set
            {
                // Skips equal values. A value that differs only in the last bit is still sent to
                // the server.
                if (_fieldMoldingFactorNumeratorX.Equals(value))
                {
                    return;
                }
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetries = 0;
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                // This changes only the stored numerator. Values read from the
                                // service, such as MoldingFactorX or
                                // MoldingFactorNumeratorXMicroMeter, are fetched fresh on their
                                // next read.
                                GetChannel().set_MoldingFactorNumeratorX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldMoldingFactorNumeratorX, PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorX, this);
                                _fieldMoldingFactorNumeratorX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorNumeratorX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Denominator of the molding factor fraction in [mm] X axis.
        /// </summary>
        [DefaultValue(1)]
        [Documentation("Denominator of the molding factor fraction in [mm] X axis.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MoldingFactorDenominatorX
        {
            get
            {
                return _fieldMoldingFactorDenominatorX;
            }
            set
            {
                // No range check is made on this side; any double, including 0, is sent to the
                // server and kept locally once accepted.
                if (_fieldMoldingFactorDenominatorX.Equals(value))
                {
                    return;
                }
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetries = 0;
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                // The rollback entry holds the previous denominator, which is 1
                                // for a proxy that was never loaded with data.
                                GetChannel().set_MoldingFactorDenominatorX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldMoldingFactorDenominatorX, PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorX, this);
                                _fieldMoldingFactorDenominatorX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorDenominatorX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Numerator of the molding factor fraction in [mm] Y axis.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Numerator of the molding factor fraction in [mm] Y axis.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MoldingFactorNumeratorY
        {
            get
            {
                return _fieldMoldingFactorNumeratorY;
            }
            set
            {
                // Same early return for equal values as the other stored doubles.
                if (_fieldMoldingFactorNumeratorY.Equals(value))
                {
                    return;
                }
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetries = 0;
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                // Rollback recording happens only after a successful server call,
                                // never for retried or failed attempts.
                                GetChannel().set_MoldingFactorNumeratorY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldMoldingFactorNumeratorY, PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorY, this);
                                _fieldMoldingFactorNumeratorY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorNumeratorY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Denominator of the molding factor fraction in [mm] Y axis.
        /// </summary>
        [DefaultValue(1)]
        [Documentation("Denominator of the molding factor fraction in [mm] Y axis.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MoldingFactorDenominatorY
        {
            get
            {
                return _fieldMoldingFactorDenominatorY;
            }
            set
            {
                // As for the X denominator, the value is not checked here before it is sent.
                if (_fieldMoldingFactorDenominatorY.Equals(value))
                {
                    return;
                }
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetries = 0;
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                // Server first, then rollback entry, then field; the order is
                                // identical across all ten stored properties.
                                GetChannel().set_MoldingFactorDenominatorY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldMoldingFactorDenominatorY, PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorY, this);
                                _fieldMoldingFactorDenominatorY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorDenominatorY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Computed on the service and not cached, so every read is a remote call. It returns 0
        /// without contacting the service when SessionInstance is null. It also returns 0 when the
        /// retry budget runs out before a successful call.
        /// </summary>
        [Model(false)]
        public double OffsetX
        {
            get
            {
                double value = 0;
                var numRetries = 0;
                if(SessionInstance != null) { 
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                // Only a successful call overwrites the preset 0.
                                value = GetChannel().get_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }
                return value;
            }
        }

        /// <summary>
        /// Same remote, uncached read as OffsetX, with the same fallback to 0.
        /// </summary>
        [Model(false)]
        public double OffsetY
        {
            get
            {
                double value = 0;
                var numRetries = 0;
                if(SessionInstance != null) { 
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                // The Y offset comes from the service; this proxy does not combine
                                // ExplicitOffsetY or MoldingCenterOffsetY itself.
                                value = GetChannel().get_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }
                return value;
            }
        }

        /// <summary>
        /// An int read from the service on each access. It comes from get_MoldingFactorX_Long, not
        /// from the local numerator and denominator fields. Like the other remote reads, it falls
        /// back to 0 when there is no session or no successful call.
        /// </summary>
        [Model(false)]
        public int MoldingFactorX
        {
            get
            {
                var value = 0;
                var numRetries = 0;
                if(SessionInstance != null) { 
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                // No local state is touched except the session's alive flag.
                                value = GetChannel().get_MoldingFactorX_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:int MoldingFactorX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }
                return value;
            }
        }

        /// <summary>
        /// Same as MoldingFactorX for the Y axis, including the 0 fallback.
        /// </summary>
        [Model(false)]
        public int MoldingFactorY
        {
            get
            {
                var value = 0;
                var numRetries = 0;
                if(SessionInstance != null) { 
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                value = GetChannel().get_MoldingFactorY_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:int MoldingFactorY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }
                return value;
            }
        }

        /// <summary>
        /// Numerator of the molding factor fraction in [µm] X axis.
        /// </summary>
        [Documentation("Numerator of the molding factor fraction in [µm] X axis.")]
        [Model(false)]
        public double MoldingFactorNumeratorXMicroMeter
        {
            // Read from the server each time; this value has no local field.
            get
            {
                double value = 0;
                var numRetries = 0;
                if(SessionInstance != null) { 
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                value = GetChannel().get_MoldingFactorNumeratorXMicroMeter_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorNumeratorXMicroMeter: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }
                return value;
            }
            // Unlike the stored properties, this setter has no equality shortcut, records nothing
            // with RollbackManager and updates no local field, so every assignment is a remote
            // call. Local copies such as MoldingFactorNumeratorX change only if a notification or
            // Reload later delivers new data.
            set
            {
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetries = 0;
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                // The value is sent in micrometres exactly as given, with no
                                // conversion on this side.
                                GetChannel().set_MoldingFactorNumeratorXMicroMeter_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorNumeratorXMicroMeter: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Numerator of the molding factor fraction in [µm] Y axis.
        /// </summary>
        [Documentation("Numerator of the molding factor fraction in [µm] Y axis.")]
        [Model(false)]
        public double MoldingFactorNumeratorYMicroMeter
        {
            // Y counterpart of the micrometre numerator: it is read remotely and returns 0 without
            // a session or a successful call.
            get
            {
                double value = 0;
                var numRetries = 0;
                if(SessionInstance != null) { 
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                value = GetChannel().get_MoldingFactorNumeratorYMicroMeter_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorNumeratorYMicroMeter: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }
                return value;
            }
            // Same behaviour as the X micrometre setter: no shortcut, no rollback record, no local
            // field.
            set
            {
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetries = 0;
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                // A transaction scope still surrounds this call, so Commit runs
                                // only after the loop ends without an exception.
                                GetChannel().set_MoldingFactorNumeratorYMicroMeter_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorNumeratorYMicroMeter: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Text count of assembled PCBs.
        /// </summary>
        [Model(false)]
        public string AssembledPCBCountString
        {
            // Starts as null, so null is returned when there is no session or no successful call.
            // Otherwise the service's text is returned unchanged.
            get
            {
                string value = null;
                var numRetries = 0;
                if(SessionInstance != null) { 
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                value = GetChannel().get_AssembledPCBCountString_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:string AssembledPCBCountString: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }
                return value;
            }
        }

        /// <summary>
        /// Association to the recipe (NI-Instance)
        /// </summary>
        [Model(false)]
        public ProxyBiz.Recipe Recipe
        {
            // The remote call only fetches a data contract. Turning it into a proxy happens after
            // the lock is released, through GetOrCreateServer, and a null contract or a failed
            // fetch yields null.
            get
            {
                ProxyBiz.Recipe value = null;
                DataContractBiz.Recipe data = null;
                var numRetries = 0;
                if(SessionInstance != null) { 
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                // Only the contract is fetched inside the retry loop, so a retry
                                // never creates a proxy twice.
                                data = GetChannel().get_RecipeNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:ProxyBiz.Recipe Recipe: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                // The helper either reuses an existing session proxy for this recipe or creates
                // one from the contract.
                if (data != null)
                {
                    value = ObjectInstanceHelper.GetOrCreateServer<DataContractBiz.Recipe, ProxyBiz.Recipe>(SessionInstance, data);
                }

                return value;
            }
        }

        /// <summary>
        /// The X dimension is read from the service on each access; it is 0 when there is no
        /// session or no successful call.
        /// </summary>
        [Model(false)]
        public double XDimension
        {
            get
            {
                double value = 0;
                var numRetries = 0;
                if(SessionInstance != null) { 
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                value = GetChannel().get_XDimension_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:double XDimension: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }
                return value;
            }
        }

        /// <summary>
        /// Same uncached read for the Y dimension.
        /// </summary>
        [Model(false)]
        public double YDimension
        {
            get
            {
                double value = 0;
                var numRetries = 0;
                if(SessionInstance != null) { 
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    continue;
                                }
                                value = GetChannel().get_YDimension_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("WaferLevelPackageBoardElement:double YDimension: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }
                return value;
            }
        }

        #endregion

        #region Public Functions

        #endregion
        /// <summary>
        /// Reports the stored association id to the service as an int. It has no TransactionScope
        /// and changes no local state apart from the session's alive flag.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting WaferLevelPackageBoardElement.OnUpdatedAssociation()");
            }

            var numRetries = 0;
            lock (LockObject)
            {
                while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                            continue;
                        }
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, communicationException, SessionInstance);
                    }
                    catch (SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("WaferLevelPackageBoardElement.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// A channel is fetched from SessionManager on every call, keyed by the contract name and
        /// this object's session; no channel is kept in a field.
        /// </summary>
        private ServiceContractBiz.IWaferLevelPackageBoardElement GetChannel()
        {
            return SessionManager.GetChannel<ServiceContractBiz.IWaferLevelPackageBoardElement>("IWaferLevelPackageBoardElement", SessionInstance);
        }
        #region IProxy implementation
        /// <summary>
        /// Exposes the same channel object that the remote calls in this class use.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region Update Notification Processing
        /// <summary>
        /// Passes the notification on to OnCustomProcessCreateNotification. No fields are applied
        /// here, unlike the notification constructor, which replays the embedded update.
        /// </summary>
        internal override void ProcessCreateNotification(DataContractArchNotifications.NotificationCreateSubObject notificationCreate)
        {
            var aid = notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }
        /// <summary>
        /// The custom hook's result is returned as it is; this class has no sub-object handling of
        /// its own.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies pushed changes packet by packet, in order, with no server call and no rollback
        /// record. Each stored property is written through SetVersionAndUpdate together with the
        /// packet version. The grid board goes through SetVersionAndUpdateReference, which receives
        /// the cached proxy by ref together with the coupler and the new OID.
        /// </summary>
        internal override void ProcessUpdateNotification(DataContractArchNotifications.NotificationUpdate notificationUpdate)
        {
            foreach (var packet in notificationUpdate.Packets)
            {
                var version = packet.Version;
                // PropertyId_Int is cast to PropertyId. Ids with no case here, including those of
                // the read-only remote values, go to OnCustomProcessUpdateNotification.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.WaferLevelPackageBoardElement_GridBoardRef:
                        // NewValue must unbox as long for the reference and as double for the
                        // numeric cases. A boxed value of another type makes the cast throw
                        // InvalidCastException, which stops processing of the remaining packets.
                        SetVersionAndUpdateReference(PropertyId.WaferLevelPackageBoardElement_GridBoardRef, version, ref _fieldGridBoard, _fieldGridBoardId, (long)packet.NewValue);
                        break;
                    case PropertyId.WaferLevelPackageBoardElement_BoardOrientation:
                        SetVersionAndUpdate(PropertyId.WaferLevelPackageBoardElement_BoardOrientation, version, ref _fieldBoardOrientation, (ProxyBizTypes.BoardOrientation)packet.NewValue);
                        break;
                    case PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetX:
                        SetVersionAndUpdate(PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetX, version, ref _fieldExplicitOffsetX, (double)packet.NewValue);
                        break;
                    case PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetY:
                        SetVersionAndUpdate(PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetY, version, ref _fieldExplicitOffsetY, (double)packet.NewValue);
                        break;
                    case PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetX:
                        SetVersionAndUpdate(PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetX, version, ref _fieldMoldingCenterOffsetX, (double)packet.NewValue);
                        break;
                    case PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetY:
                        SetVersionAndUpdate(PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetY, version, ref _fieldMoldingCenterOffsetY, (double)packet.NewValue);
                        break;
                    case PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorX:
                        SetVersionAndUpdate(PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorX, version, ref _fieldMoldingFactorNumeratorX, (double)packet.NewValue);
                        break;
                    case PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorX:
                        SetVersionAndUpdate(PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorX, version, ref _fieldMoldingFactorDenominatorX, (double)packet.NewValue);
                        break;
                    case PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorY:
                        SetVersionAndUpdate(PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorY, version, ref _fieldMoldingFactorNumeratorY, (double)packet.NewValue);
                        break;
                    case PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorY:
                        SetVersionAndUpdate(PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorY, version, ref _fieldMoldingFactorDenominatorY, (double)packet.NewValue);
                        break;
                    default:
                        // Unknown packets are handed over one at a time, in the same order as the
                        // known ones.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion

        #region Tree Traversal, Find Functions
        /// <summary>
        /// Find an object given the object identification number.
        /// The function will only search the current object.
        /// If not found, then null will be returned.
        /// </summary>
        /// <param name="nOid">input parameter identifying the object</param>
        /// <returns>null if not found, otherwise IObject</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens to long, so it returns the same result as the long overload
            // for every int value.
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Find an object given the object identification number.
        /// The function will only search the current object.
        /// If not found, then null will be returned.
        /// </summary>
        /// <param name="nOid">input parameter identifying the object</param>
        /// <returns>null if not found, otherwise IObject</returns>
        public override IObject FindObject(long nOid)
        {
            // Wraps InternalFindObject with logging. The finally block logs the outcome even when
            // an exception is rethrown; foundObject is then still null, so the not-found message
            // is written before the exception propagates.
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting WaferLevelPackageBoardElement[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("WaferLevelPackageBoardElement.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("WaferLevelPackageBoardElement[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("WaferLevelPackageBoardElement[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return foundObject;
        }

        /// <summary>
        /// This function will search this object AND all of its children to
        /// locate an object identified by the input parameter.  If not found,
        /// then null will be returned.
        /// </summary>
        /// <param name="nOid">input parameter identifying the object</param>
        /// <returns>null if not found, otherwise IObject</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widened to long and forwarded, as for the other obsolete int overloads.
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// This function will search this object AND all of its children to
        /// locate an object identified by the input parameter.  If not found,
        /// then null will be returned.
        /// </summary>
        /// <param name="nOid">input parameter identifying the object</param>
        /// <returns>null if not found, otherwise IObject</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            // Same wrapper around InternalFindObjectDeep, which can resolve and cache the grid
            // board proxy as a side effect.
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting WaferLevelPackageBoardElement[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("WaferLevelPackageBoardElement.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("WaferLevelPackageBoardElement[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("WaferLevelPackageBoardElement[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }

            return foundObject;
        }

        /// <summary>
        /// This function will add reference count object of this object and
        /// all its children object with ServerObjectBase as key and hierarchy level as value.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">input parameter indicating if list will only include loaded objects</param>
        /// <param name="nHierarchyLevel">input parameter for hierachy level</param>
        /// <param name="dictServerObjects">input parameter dictionary that track all visited children</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before anything is logged or visited.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting WaferLevelPackageBoardElement[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("WaferLevelPackageBoardElement.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The count includes entries that were already in the dictionary before this call,
                // not only those added here.
                Logger.DoLog("WaferLevelPackageBoardElement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// This function will add this object and all its children object in
        /// the list provided by the input parameter.
        /// </summary>
        /// <param name="childObjects">input parameter list</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Rejects null, then lets InternalGetChildSubObjects append this object and whatever
            // the hook adds.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("WaferLevelPackageBoardElement.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This function will search this object AND all of its children to
        /// locate an object identified by the input parameter.  If not found,
        /// then null will be returned.
        /// </summary>
        /// <param name="nServerObjectId">input parameter identifying the object</param>
        /// <returns>null if not found, otherwise IObject</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widened to long and forwarded.
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// This function will search this object AND all of its children to
        /// locate an object identified by the input parameter.  If not found,
        /// then null will be returned.
        /// </summary>
        /// <param name="nServerObjectId">input parameter identifying the object</param>
        /// <returns>null if not found, otherwise IObject</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Searches by server object id, which InternalFindServerObject compares against the
            // grid board OID held in the coupler.
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting WaferLevelPackageBoardElement[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("WaferLevelPackageBoardElement.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("WaferLevelPackageBoardElement[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("WaferLevelPackageBoardElement[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return foundObject;
        }

        /// <summary>
        /// This function will search this object AND all of its children to
        /// determine if the input objectId is referenced/referring elsewhere
        /// in this object hierarchy.
        /// </summary>
        /// <param name="nOid">input parameter identifying the object</param>
        /// <returns>true if found, otherwise false</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widened to long, as with the other int overloads.
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// This function will search this object AND all of its children to
        /// determine if the input objectId is referenced/referring elsewhere
        /// in this object hierarchy.
        /// </summary>
        /// <param name="nOid">input parameter identifying the object</param>
        /// <returns>true if found, otherwise false</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // result starts false, so the finally log shows false when the internal call throws.
            var result = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting WaferLevelPackageBoardElement[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("WaferLevelPackageBoardElement.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("WaferLevelPackageBoardElement[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
            }

            return result;
        }

        #endregion
        #region IUndo

        /// <summary>
        /// Only the first entry of the operation is used. The local field for that property is
        /// overwritten with the recorded value; no server call is made here, and the property ids
        /// are the same ones the setters pass to RollbackManager. Ids without a case go to
        /// OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            var undoProperty = operation[0];
            var propId = undoProperty.Id;
            var origVal = undoProperty.Value;

            switch (propId)
            {
                case PropertyId.WaferLevelPackageBoardElement_GridBoardRef:
                    // For the grid board, the coupler is brought in line with the restored proxy,
                    // using OID 0 when the recorded value is null. The GridBoard getter and the
                    // searches then see the same reference.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldGridBoard?.ToString() + "] Orig Value = [" + origVal?.ToString() + "].", "Undo");
                    var gridBoardTemp = _fieldGridBoard;
                    _fieldGridBoard = (GridBoard)origVal;
                    if (_fieldGridBoard != null)
                    {
                        _fieldGridBoardId.SetOID(_fieldGridBoard.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldGridBoardId.SetOID(0, SessionInstance);
                    }
                    origVal = gridBoardTemp;
                    break;
                case PropertyId.WaferLevelPackageBoardElement_BoardOrientation:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldBoardOrientation.ToString() + "] Orig Value = [" + origVal?.ToString() + "].", "Undo");
                    var boardOrientationTemp = _fieldBoardOrientation;
                    // origVal is unboxed with a direct cast, so it must hold the boxed enum as the
                    // setter recorded it. Another boxed type, or null, throws.
                    _fieldBoardOrientation = (ProxyBizTypes.BoardOrientation)origVal;
                    origVal = boardOrientationTemp;
                    break;
                case PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldExplicitOffsetX.ToString() + "] Orig Value = [" + origVal?.ToString() + "].", "Undo");
                    var explicitOffsetXTemp = _fieldExplicitOffsetX;
                    // The double cases cast the same way: a recorded double restores cleanly,
                    // while null or a different boxed type throws.
                    _fieldExplicitOffsetX = (double)origVal;
                    origVal = explicitOffsetXTemp;
                    break;
                case PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldExplicitOffsetY.ToString() + "] Orig Value = [" + origVal?.ToString() + "].", "Undo");
                    var explicitOffsetYTemp = _fieldExplicitOffsetY;
                    _fieldExplicitOffsetY = (double)origVal;
                    origVal = explicitOffsetYTemp;
                    break;
                case PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldMoldingCenterOffsetX.ToString() + "] Orig Value = [" + origVal?.ToString() + "].", "Undo");
                    var moldingCenterOffsetXTemp = _fieldMoldingCenterOffsetX;
                    _fieldMoldingCenterOffsetX = (double)origVal;
                    origVal = moldingCenterOffsetXTemp;
                    break;
                case PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldMoldingCenterOffsetY.ToString() + "] Orig Value = [" + origVal?.ToString() + "].", "Undo");
                    var moldingCenterOffsetYTemp = _fieldMoldingCenterOffsetY;
                    _fieldMoldingCenterOffsetY = (double)origVal;
                    origVal = moldingCenterOffsetYTemp;
                    break;
                case PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldMoldingFactorNumeratorX.ToString() + "] Orig Value = [" + origVal?.ToString() + "].", "Undo");
                    var moldingFactorNumeratorXTemp = _fieldMoldingFactorNumeratorX;
                    _fieldMoldingFactorNumeratorX = (double)origVal;
                    origVal = moldingFactorNumeratorXTemp;
                    break;
                case PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldMoldingFactorDenominatorX.ToString() + "] Orig Value = [" + origVal?.ToString() + "].", "Undo");
                    var moldingFactorDenominatorXTemp = _fieldMoldingFactorDenominatorX;
                    _fieldMoldingFactorDenominatorX = (double)origVal;
                    origVal = moldingFactorDenominatorXTemp;
                    break;
                case PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldMoldingFactorNumeratorY.ToString() + "] Orig Value = [" + origVal?.ToString() + "].", "Undo");
                    var moldingFactorNumeratorYTemp = _fieldMoldingFactorNumeratorY;
                    _fieldMoldingFactorNumeratorY = (double)origVal;
                    origVal = moldingFactorNumeratorYTemp;
                    break;
                case PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldMoldingFactorDenominatorY.ToString() + "] Orig Value = [" + origVal?.ToString() + "].", "Undo");
                    var moldingFactorDenominatorYTemp = _fieldMoldingFactorDenominatorY;
                    _fieldMoldingFactorDenominatorY = (double)origVal;
                    origVal = moldingFactorDenominatorYTemp;
                    break;
                default:
                    origVal = OnCustomUndo(propId, origVal);
                    break;
            }
        }

        #endregion
        #region Tree Traversal - Down
        /// <summary>
        /// Internal implementation of the FindObject function.
        /// </summary>
        /// <param name="nOid">input parameter identifying the object</param>
        /// <returns>null if not found, otherwise IObject</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widened to long and forwarded.
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Internal implementation of the FindObject function.
        /// </summary>
        /// <param name="nOid">input parameter identifying the object</param>
        /// <returns>null if not found, otherwise IObject</returns>
        public override IObject InternalFindObject(long nOid)
        {
            // Matches only this object's own OID, and otherwise defers to the OnInternalFindObject
            // hook. The grid board reference is not searched, unlike in InternalFindObjectDeep.
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("WaferLevelPackageBoardElement.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Internal implementation of the FindObjectDeep function.
        /// </summary>
        /// <param name="nOid">input parameter identifying the object</param>
        /// <returns>null if not found, otherwise IObject</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Internal implementation of the FindObjectDeep function.
        /// </summary>
        /// <param name="nOid">input parameter identifying the object</param>
        /// <returns>null if not found, otherwise IObject</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject foundObject = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                // Resolving the reference here means a deep search can create the grid board proxy
                // and cache it in _fieldGridBoard even when the search finds nothing.
                if (_fieldGridBoard == null && _fieldGridBoardId.IsLoaded)
                {
                    _fieldGridBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<GridBoard>(SessionInstance, _fieldGridBoardId);
                }
                if (_fieldGridBoard != null)
                {
                    // The board itself is checked before recursing into it. The hook is consulted
                    // only when neither this object nor the board's hierarchy matches.
                    if (_fieldGridBoard.OID_Long == nOid)
                    {
                        return _fieldGridBoard;
                    }
                    foundObject = ((InternalIObject)_fieldGridBoard).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                foundObject = OnInternalFindObjectDeep(nOid);

                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("WaferLevelPackageBoardElement.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Internal implementation of the FindServerObject function.
        /// </summary>
        /// <param name="nServerObjectId">input parameter identifying the object</param>
        /// <returns>null if not found, otherwise IObject</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Internal implementation of the FindServerObject function.
        /// </summary>
        /// <param name="nServerObjectId">input parameter identifying the object</param>
        /// <returns>null if not found, otherwise IObject</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // The match uses the OID stored in the coupler, so an unresolved board can be
                // found; its proxy is created only on a match. Otherwise the hook decides.
                if (_fieldGridBoardId.IsLoaded && _fieldGridBoardId.OID == nServerObjectId)
                {
                    if (_fieldGridBoard == null)
                    {
                        _fieldGridBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<GridBoard>(SessionInstance, _fieldGridBoardId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldGridBoard.ObjectType);
                    return _fieldGridBoard;
                }

                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("WaferLevelPackageBoardElement.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Internal implementation of the GetChildServerObjects function.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">input parameter indicating if list will only include loaded objects</param>
        /// <param name="nHierarchyLevel">input parameter for hierachy level</param>
        /// <param name="dictServerObjects">input parameter dictionary that track all visited children</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Children are recorded one level below the level passed in. Example: called with
                // 0, the grid board is stored at level 1, and its own children, one recursion
                // deeper, are stored at level 2.
                nHierarchyLevel++;
                // With bOnlyIncludeLoaded false, the reference is resolved first. With true, an
                // unresolved board is skipped entirely.
                if (!bOnlyIncludeLoaded)
                {
                    if (_fieldGridBoard == null && _fieldGridBoardId.IsLoaded)
                    {
                        _fieldGridBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<GridBoard>(SessionInstance, _fieldGridBoardId);
                    }
                }
                if (_fieldGridBoard != null)
                {
                    // also collect our instance
                    if (_fieldGridBoard.IsServerObject)
                    {
                        // A board already in the dictionary keeps its first recorded level. The
                        // recursion below runs whether or not it was just added.
                        if (!dictServerObjects.ContainsKey(_fieldGridBoard))
                        {
                            dictServerObjects.Add(_fieldGridBoard, nHierarchyLevel);
                        }
                        ((InternalIObject)_fieldGridBoard).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                // The hook runs last, with the already incremented level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("WaferLevelPackageBoardElement.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Internal implementation of the GetChildSubObjects function.
        /// </summary>
        /// <param name="childObjects">input parameter List</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before the hook runs, so it precedes anything the hook
                // appends to the list.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("WaferLevelPackageBoardElement.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Internal implementation of the IsReferencedInHierarchy function.
        /// </summary>
        /// <param name="nOid">input parameter identifying the object</param>
        /// <returns>true if found, otherwise false</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Internal implementation of the IsReferencedInHierarchy function.
        /// </summary>
        /// <param name="nOid">input parameter identifying the object</param>
        /// <returns>true if found, otherwise false</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Unlike the deep search, this check uses only an already resolved board proxy. An
                // unresolved reference is neither resolved nor compared by its coupler OID, so it
                // is not reported here.
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldGridBoard != null)
                {
                    if (_fieldGridBoard.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldGridBoard).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("WaferLevelPackageBoardElement.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
    }
}
