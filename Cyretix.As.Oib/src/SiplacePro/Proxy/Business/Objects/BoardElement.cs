/*
 * Mirrors one board element held by a remote service, reached through a per-session IBoardElement
 * channel. Public constructors ask the service to create the element and pass the reply to
 * LoadData. Internal constructors wrap contract data or create notices that already came from the
 * server. Modeled setters share one retry loop under LockObject inside a TransactionScope: the
 * service call comes first, then a RollbackManager entry, then the field, which IUndo.Undo can
 * later swap back. Update, create and delete notices change the fields and the keyed configuration
 * dictionary without calling the service, and the Internal* methods walk the board link and that
 * dictionary.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using ProxyBiz=Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyArch=Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyArchObjects=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchInterfaces=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchCollections=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using System.ComponentModel;

using ProxyBizTypes=Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

using DataContractBiz=Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

using ContractBiz=Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Client-side object for one board element. Every write goes to the remote service first and
    /// changes the local field only after that call returns. Most reads return the cached field.
    /// The Offset, Dimension and AssembledPCB properties instead ask the service on every get.
    /// </summary>
    [
    Serializable()]
    public sealed class BoardElement : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo, System.Runtime.Serialization.IDeserializationCallback
    {
        #region Fields
        /// <summary>
        /// Cached Board instance behind the Board property. LoadData sets it to null on every load.
        /// The Board getter, InternalFindObjectDeep, InternalFindServerObject and
        /// InternalGetChildServerObjects fill it again from _fieldBoardId when needed. The Board
        /// setter and Undo assign it directly and keep the coupler in step.
        /// </summary>
        private ProxyBiz.Board _fieldBoard;
        /// <summary>
        /// Local copy of the orientation as last loaded, set, undone or notified. LoadData fills it
        /// by casting the contract's int, and a C# enum cast does not check the range, so an int
        /// that names no declared member is stored unchanged.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation _fieldBoardOrientation;
        /// <summary>
        /// The three explicit offsets are plain cached doubles. They are separate from OffsetX,
        /// OffsetY and OffsetZ, which have no field at all and are read from the service on every
        /// get.
        /// </summary>
        private double _fieldExplicitOffsetX;
        private double _fieldExplicitOffsetY;
        private double _fieldExplicitOffsetZ;
        /// <summary>
        /// Keyed by a (Station, PlacingArea) pair. It stays null until the notice constructor, the
        /// aid constructor or the first LoadData creates it. The search and child-walk methods test
        /// it for null, while ProcessCreateNotification and ProcessDeleteSubObjectNotification
        /// dereference it directly, so they expect it to exist by the time a notice arrives.
        /// </summary>
        private ProxyArchCollections.DictionaryProxy<KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea>, ProxyBiz.PlacingAreaSpecificSupportPinPositionConfig> _fieldPlacingAreaSpecificConfigurations;
        /// <summary>
        /// Holds the linked board's OID rather than the Board instance. It is readonly, so the same
        /// coupler lives for the object's lifetime and only its OID changes through SetOID. Its
        /// IsLoaded flag gates every attempt in this class to resolve _fieldBoard.
        /// </summary>
        private readonly ProxyArchObjects.Coupler _fieldBoardId = new ProxyArchObjects.Coupler();
        /// <summary>
        /// Starting value used before any LoadData. The public constructors all run LoadData on the
        /// server reply, so for them this initial value is overwritten by whatever the contract
        /// carries.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide _fieldBoardSideProduced = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide.Top;
        /// <summary>
        /// Matches the DefaultValue attribute on the BoardElementOffsetMode property, so the
        /// initial value and the value a designer reset would report are the same.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardElementOffsetMode _fieldBoardElementOffsetMode = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardElementOffsetMode.AutomaticOffsetX;
        /// <summary>
        /// The SubLaneId property carries no DefaultValue attribute, so this initial value of Right
        /// is not declared to component-model tools as a default; LoadData replaces it with the
        /// contract value.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorSubLaneType _fieldSubLaneId = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorSubLaneType.Right;
        #endregion

        /// <summary>
        /// Creates the element on the service with the given initial values. No session is passed,
        /// so it uses whatever SessionInstance the parameterless base constructor leaves for the
        /// scope, the retries and the channel.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardElement(ProxyBiz.Board objBoard,ProxyBizTypes.BoardSide? objBoardSideProduced,ProxyBizTypes.BoardOrientation? objBoardOrientation,double? dExplicitOffsetX,double? dExplicitOffsetY,double? dExplicitOffsetZ,ProxyBizTypes.BoardElementOffsetMode? objBoardElementOffsetMode,ProxyBizTypes.ConveyorSubLaneType? objSubLaneId, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardElement(ProxyBiz.Board objBoard, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide? objBoardSideProduced, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation? objBoardOrientation, double? dExplicitOffsetX, double? dExplicitOffsetY, double? dExplicitOffsetZ, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardElementOffsetMode? objBoardElementOffsetMode, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorSubLaneType? objSubLaneId)
        {
            // DoLog receives one fixed string here, so the argument values named in the text are
            // not formatted into the message; it only marks that the constructor started.
            if(Logger.IsDebugEnabled)Logger.DoLog("Starting BoardElement(objBoard==null?0:objBoard.OID,(DataContractBizTypes.BoardSide)(int)objBoardSideProduced,(DataContractBizTypes.BoardOrientation)(int)objBoardOrientation,dExplicitOffsetX,dExplicitOffsetY,dExplicitOffsetZ,(DataContractBizTypes.BoardElementOffsetMode)(int)objBoardElementOffsetMode,(DataContractBizTypes.ConveyorSubLaneType)(int)objSubLaneId)");
            // One scope covers every retry attempt. A second attempt after a communication error
            // runs inside the same transaction rather than a new one, and the scope is created
            // before the lock is taken.
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                // Starts at 0 on each call. The loop body never increments it itself, so progress
                // toward MaxNumberOfRetryAttempts depends on ForceCheckAlive and
                // HandleCommunicationError, which both receive it by ref. Example: with a maximum
                // of 3, the loop ends once those helpers have raised it to 3, or earlier on
                // success.
                int attempts = 0;
                // LoadData takes the same LockObject inside this lock. Monitor locks in C# are
                // re-entrant for the owning thread, so that nested lock does not block.
                lock(LockObject)
                {
                    // Shared retry pattern: while the service is not alive and the session is not
                    // initializing, only the liveness check runs, and it may advance attempts.
                    // Otherwise the call runs, the session is marked alive and the loop breaks.
                    // Communication and socket errors go to HandleCommunicationError with attempts
                    // passed by ref. Any other exception is logged and rethrown, so the
                    // transaction scope is disposed without Commit.
                    while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is initializing, the call is attempted even though
                            // IsServiceAlive is false; the liveness check only runs when both
                            // flags say the service is down and no initialization is under way.
                            if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                            else
                            {
                                // Only arguments that are not null are copied into the create
                                // contract. A null argument leaves the contract's own default for
                                // that member.
                                DataContractBiz.BoardElement objCreate = new DataContractBiz.BoardElement();
                                // The board crosses the wire as its OID_Long only. After the
                                // reply, LoadData stores the board id that the server returned in
                                // the coupler, and the Board instance is resolved later from that
                                // id.
                                if(objBoard!=null){objCreate.Board_Long = objBoard.OID_Long;}
                                // Enum arguments are sent as their int values. The same ints come
                                // back in the reply and are cast to the enum types again in
                                // LoadData, and update notices are unboxed to the enum types in
                                // ProcessUpdateNotification.
                                if(objBoardSideProduced!=null){objCreate.BoardSideProduced_Int = (int)objBoardSideProduced.Value;}
                                if(objBoardOrientation!=null){objCreate.BoardOrientation_Int = (int)objBoardOrientation.Value;}
                                if(dExplicitOffsetX!=null){objCreate.ExplicitOffsetX = dExplicitOffsetX.Value;}
                                if(dExplicitOffsetY!=null){objCreate.ExplicitOffsetY = dExplicitOffsetY.Value;}
                                if(dExplicitOffsetZ!=null){objCreate.ExplicitOffsetZ = dExplicitOffsetZ.Value;}
                                if(objBoardElementOffsetMode!=null){objCreate.BoardElementOffsetMode_Int = (int)objBoardElementOffsetMode.Value;}
                                if(objSubLaneId!=null){objCreate.SubLaneId_Int = (int)objSubLaneId.Value;}
                                // LoadData runs on the service's reply, so the local fields end up
                                // matching what the server stored, not the raw arguments.
                                LoadData(GetChannel().CreateWithInitialData(objCreate));
                                // Set only after the create call and LoadData both returned, so
                                // later calls on the same session skip ForceCheckAlive until
                                // something marks the service as not alive again.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(System.ServiceModel.CommunicationException ex)
                        {
                            // A communication fault does not leave the loop. Control returns to
                            // the while test with whatever attempts value the helper left, and the
                            // next pass decides between another liveness check and another create
                            // call.
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                        }
                        catch(SocketException ex)
                        {
                            // SocketException is routed to the same helper as
                            // CommunicationException, so both kinds of transport failure share one
                            // retry budget in attempts.
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                        }
                        catch(Exception ex)
                        {
                            Logger.DoLog("BoardElement(ProxyBiz.Board objBoard,ProxyBizTypes.BoardSide? objBoardSideProduced,ProxyBizTypes.BoardOrientation? objBoardOrientation,double? dExplicitOffsetX,double? dExplicitOffsetY,double? dExplicitOffsetZ,ProxyBizTypes.BoardElementOffsetMode? objBoardElementOffsetMode,ProxyBizTypes.ConveyorSubLaneType? objSubLaneId): Got exception!",Logger.LogLevel.Error,ex);
                            throw;
                        }
                    }
                }
                // Commit is reached after the loop ends, whether the loop broke on success or used
                // up all attempts.
                scope.Commit();
            }
        }

        /// <summary>
        /// Same creation as the obsolete overload, but bound to the given session, so it also works
        /// when more than one adapter is connected.
        /// </summary>
        public BoardElement(ProxyBiz.Board objBoard, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide? objBoardSideProduced, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation? objBoardOrientation, double? dExplicitOffsetX, double? dExplicitOffsetY, double? dExplicitOffsetZ, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardElementOffsetMode? objBoardElementOffsetMode, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorSubLaneType? objSubLaneId, ProxyArch.Objects.Session session)
        : base(session)
        {
            // base(session) runs before this body, so SessionInstance below reflects the session
            // that was passed in; nothing else differs from the obsolete overload's create path.
            if(Logger.IsDebugEnabled)Logger.DoLog("Starting BoardElement(objBoard==null?0:objBoard.OID,(DataContractBizTypes.BoardSide)(int)objBoardSideProduced,(DataContractBizTypes.BoardOrientation)(int)objBoardOrientation,dExplicitOffsetX,dExplicitOffsetY,dExplicitOffsetZ,(DataContractBizTypes.BoardElementOffsetMode)(int)objBoardElementOffsetMode,(DataContractBizTypes.ConveyorSubLaneType)(int)objSubLaneId)");
            // Same retry, create and commit steps as the obsolete overload; the two differ only in
            // where the session comes from and in the text of the error log message.
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                int attempts = 0;
                lock(LockObject)
                {
                    while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                            else
                            {
                                DataContractBiz.BoardElement objCreate = new DataContractBiz.BoardElement();
                                if(objBoard!=null){objCreate.Board_Long = objBoard.OID_Long;}
                                if(objBoardSideProduced!=null){objCreate.BoardSideProduced_Int = (int)objBoardSideProduced.Value;}
                                if(objBoardOrientation!=null){objCreate.BoardOrientation_Int = (int)objBoardOrientation.Value;}
                                if(dExplicitOffsetX!=null){objCreate.ExplicitOffsetX = dExplicitOffsetX.Value;}
                                if(dExplicitOffsetY!=null){objCreate.ExplicitOffsetY = dExplicitOffsetY.Value;}
                                if(dExplicitOffsetZ!=null){objCreate.ExplicitOffsetZ = dExplicitOffsetZ.Value;}
                                if(objBoardElementOffsetMode!=null){objCreate.BoardElementOffsetMode_Int = (int)objBoardElementOffsetMode.Value;}
                                if(objSubLaneId!=null){objCreate.SubLaneId_Int = (int)objSubLaneId.Value;}
                                // A failure inside LoadData is not a communication error, so the
                                // general catch below logs it and rethrows at once instead of
                                // retrying the create.
                                LoadData(GetChannel().CreateWithInitialData(objCreate));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(System.ServiceModel.CommunicationException ex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                        }
                        catch(SocketException ex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                        }
                        catch(Exception ex)
                        {
                            Logger.DoLog("BoardElement(ProxyBiz.Board objBoard,ProxyBizTypes.BoardSide? objBoardSideProduced,ProxyBizTypes.BoardOrientation? objBoardOrientation,double? dExplicitOffsetX,double? dExplicitOffsetY,double? dExplicitOffsetZ,ProxyBizTypes.BoardElementOffsetMode? objBoardElementOffsetMode,ProxyBizTypes.ConveyorSubLaneType? objSubLaneId, ProxyArch.Session session): Got exception!",Logger.LogLevel.Error,ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }
        #region Deserialization
        /// <summary>
        /// The session has to be set before the cache registration, because AddStaticNonServer is
        /// called on _session. Parent links are restored last, after the object is known to the
        /// cache.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are registered again after deserialization; other elements are
            // not put back into the session's object cache by this callback.
            if(_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        #endregion


        #region Constructors
        /// <summary>
        /// Asks the service for an element with no initial data through Create and loads the reply.
        /// Like the other obsolete constructor, it relies on the SessionInstance left by the
        /// parameterless base constructor.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardElement()
        {
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                int attempts = 0;
                lock(LockObject)
                {
                    while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                            else
                            {
                                // Create takes no arguments, so every field value, the board id
                                // and the dictionary contents come from what the server returns
                                // and LoadData applies.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(System.ServiceModel.CommunicationException ex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                        }
                        catch(SocketException ex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                        }
                        catch(Exception ex)
                        {
                            Logger.DoLog("BoardElement(): Got exception!",Logger.LogLevel.Error,ex);
                            throw;
                        }
                    }
                    // Here Commit runs inside the lock, unlike the overloads that take initial
                    // data.
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Uses initObj's session for the scope and the retries, so initObj must not be null.
        /// Create_Long sends the board's OID, and the server builds the element from it.
        /// </summary>
        public BoardElement(ProxyBiz.Board initObj)
        {
            // A null initObj throws NullReferenceException here, before any service call is made.
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArchObjects.TransactionScope(initObj.SessionInstance))
            {
                // The scope, the retry counter and the liveness checks use initObj's session,
                // while GetChannel below reads this object's own SessionInstance, which comes from
                // the parameterless base constructor.
                int attempts = 0;
                lock(LockObject)
                {
                    while(attempts < initObj.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!initObj.SessionInstance.IsServiceAlive&&!initObj.SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance,ref attempts);}
                            else
                            {
                                LoadData(GetChannel().Create_Long(initObj.OID_Long));
                                // The alive flag is set on initObj's session, the same session
                                // whose liveness was checked at the top of the loop.
                                initObj.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(System.ServiceModel.CommunicationException ex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,initObj.SessionInstance);
                        }
                        catch(SocketException ex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,initObj.SessionInstance);
                        }
                        catch(Exception ex)
                        {
                            Logger.DoLog("BoardElement(ProxyBiz.Board initObj): Got exception!",Logger.LogLevel.Error,ex);
                            throw;
                        }
                    }
                    // Commit runs inside the lock here, as in the parameterless overload, and it
                    // is reached both after success and after the loop runs out of attempts.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Same create path as the parameterless constructor, but the session given here drives the
        /// scope, the retry budget and the channel.
        /// </summary>
        public BoardElement(ProxyArch.Objects.Session session)
        : base(session)
        {
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                int attempts = 0;
                lock(LockObject)
                {
                    while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                            else
                            {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(System.ServiceModel.CommunicationException ex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                        }
                        catch(SocketException ex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                        }
                        catch(Exception ex)
                        {
                            Logger.DoLog("BoardElement(ProxyArch.Session session): Got exception!",Logger.LogLevel.Error,ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Session-bound form of the board-based constructor. Unlike BoardElement(Board), the
        /// scope, retries and channel all use the session argument, and initObj is read only for
        /// its OID.
        /// </summary>
        public BoardElement(ProxyBiz.Board initObj, ProxyArch.Objects.Session session)
        : base(session)
        {
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                int attempts = 0;
                lock(LockObject)
                {
                    while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                            else
                            {
                                // initObj is dereferenced only here, inside the try. A null
                                // initObj raises a NullReferenceException that the general catch
                                // logs and rethrows.
                                LoadData(GetChannel().Create_Long(initObj.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(System.ServiceModel.CommunicationException ex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                        }
                        catch(SocketException ex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                        }
                        catch(Exception ex)
                        {
                            Logger.DoLog("BoardElement(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!",Logger.LogLevel.Error,ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
          
        #endregion
        
        #region Constructors Internal
        /// <summary>
        /// Wraps data already received from the server; no service call is made. The parent must be
        /// set before LoadData, and the sub-object cache entry is added after the fields are
        /// filled.
        /// </summary>
        internal BoardElement(DataContractBiz.BoardElement data, ProxyArchInterfaces.IObject parent, ProxyArch.Objects.Session session)
        :base(session)
        {
            SetParent(parent,false,true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// The association id is stored after LoadData, so it is set by the time the object enters
        /// the parent's sub-object cache.
        /// </summary>
        internal BoardElement(DataContractBiz.BoardElement data, ProxyArchInterfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Objects.Session session)
        : base(session)
        {
            SetParent(parent,false,true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);       
        }

        /// <summary>
        /// Built from a server create notice. The embedded update notice, if any, is applied before
        /// the dictionary exists, so that notice can only change scalar and board fields.
        /// </summary>
        internal BoardElement(ProxyArchInterfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
        : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // The object type is set explicitly because this constructor never calls LoadData,
            // which is where the other paths set it.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.BoardElement);
            if(notificationCreate.NotificationUpdate != null)
            {
                // The embedded notice goes through the same ProcessUpdateNotification used for
                // later notices, so each packet is applied with its own version through
                // SetVersionAndUpdate.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Key-part flags for the two-part key: the first entry is for the Station, the second
            // for the PlacingArea. The same pattern is used wherever this dictionary is created.
            List<bool> listKeyParts;
            listKeyParts = new List<bool>();
            listKeyParts.Add(false);
            listKeyParts.Add(true);
            // This form passes the association id
            // BoardElement_m_spPlacingAreaSpecificConfigurations, which is the same form LoadData
            // uses for non-resource objects.
            _fieldPlacingAreaSpecificConfigurations = new ProxyArchCollections.DictionaryProxy<KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea>, ProxyBiz.PlacingAreaSpecificSupportPinPositionConfig>(SessionInstance, this, AssociationId.BoardElement_m_spPlacingAreaSpecificConfigurations, false, listKeyParts);
            // These handlers forward local add, remove and clear calls to the service. The
            // dictionary's internal methods bypass them when applying server data.
            _fieldPlacingAreaSpecificConfigurations.DictionaryAdding += OnPlacingAreaSpecificConfigurationsAdding;
            _fieldPlacingAreaSpecificConfigurations.DictionaryRemoving += OnPlacingAreaSpecificConfigurationsRemoving;
            _fieldPlacingAreaSpecificConfigurations.DictionaryClearing += OnPlacingAreaSpecificConfigurationsClearing;
            // Marked loaded without a LoadData call, because the notice supplied the state.
            IsLoaded = true;
            // The element enters the parent's sub-object cache last, after the dictionary and its
            // three handlers are in place.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty, loaded element for the given association. No service call is made and
        /// no data is filled in.
        /// </summary>
        internal BoardElement(ProxyArchInterfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Objects.Session session)
        : base(session)
        {
            // Unlike the notice constructor, the association id is kept in _aid, yet the
            // dictionary still gets the fixed BoardElement_m_spPlacingAreaSpecificConfigurations
            // id rather than aid.
            SetParent(parent,false,true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.BoardElement);
            List<bool> listKeyParts;
            listKeyParts = new List<bool>();
            listKeyParts.Add(false);
            listKeyParts.Add(true);
            _fieldPlacingAreaSpecificConfigurations = new ProxyArchCollections.DictionaryProxy<KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea>, ProxyBiz.PlacingAreaSpecificSupportPinPositionConfig>(SessionInstance, this, AssociationId.BoardElement_m_spPlacingAreaSpecificConfigurations, false, listKeyParts);
            _fieldPlacingAreaSpecificConfigurations.DictionaryAdding += OnPlacingAreaSpecificConfigurationsAdding;
            _fieldPlacingAreaSpecificConfigurations.DictionaryRemoving += OnPlacingAreaSpecificConfigurationsRemoving;
            _fieldPlacingAreaSpecificConfigurations.DictionaryClearing += OnPlacingAreaSpecificConfigurationsClearing;
            _aid = aid;
            // The object is marked loaded while its fields still hold their initial values. A
            // later LoadData call on a resource object would therefore return early and leave
            // those values in place.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Replaces local state with the server copy. Because LoadData returns early for resource
        /// objects that are already loaded, Reload does not refresh those.
        /// </summary>
        public override void Reload()
        {
            // No TransactionScope is opened here, unlike the constructors and setters; only the
            // lock and the retry loop surround the reload call.
            int attempts = 0;
            lock(LockObject)
            {
                while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                        else
                        {
                            // The element is identified by OID_Long, ParentId_Long and
                            // ServerObjectId, the same triple the property getters, setters and
                            // dictionary handlers send.
                            DataContractBiz.BoardElement retVal = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            // The dictionary already exists on a reload, so LoadData takes its
                            // reconcile branch rather than building a new dictionary.
                            LoadData(retVal);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException ex)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                    }
                    catch(SocketException ex)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("BoardElement.Reload(): Got exception!",Logger.LogLevel.Error,ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Data of any other contract type is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // A null argument also fails the as-cast and is ignored in the same way as data of
            // another contract type.
            DataContractBiz.BoardElement objData = data as DataContractBiz.BoardElement;
            if(objData != null)
            {LoadData(objData);}
        }

        /// <summary>
        /// Fills the local state from a server contract. The whole load runs under LockObject so
        /// readers never see half-applied data.
        /// </summary>
        internal void LoadData(DataContractBiz.BoardElement data)
        {
            lock(LockObject)
            {
            // Unlike the constructor messages, this log call is not guarded by
            // Logger.IsDebugEnabled, so it runs on every load.
            Logger.DoLog("Loading BoardElement with OID: {0}",data.OID_Long);
            //Do not load again if we are already loaded
            if(IsLoaded && IsResourceObject)
            {
                // Returns before the OID map, the OID and the fields are touched, so a repeated
                // load of a loaded resource object changes nothing at all.
                return;
            }
            // IsLoaded stays false until the very end, so an exception partway through leaves the
            // object marked as not loaded.
            IsLoaded = false;
            //Check OID map (Only new objects)
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
                // The contract object itself is changed, not a copy. Example: if MapOids maps -5
                // to 1200, data.OID_Long is rewritten from -5 to 1200 and the element takes OID
                // 1200 below.
                data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }
            // The OID must be set before the cache entry below, because AddNonServerNewlyCreated
            // is keyed by OID_Long.
            SetOid(data.OID_Long);
            // The base class receives the same contract first; the lines after it fill only the
            // fields declared in this class.
            base.LoadData(data);
            // The element is cached before its collection is built. Lookups made while the entries
            // below are being resolved can then find this element.
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
            // Each enum is cast straight from its int with no range check, so an int the enum does
            // not define is stored as-is.
            _fieldBoardSideProduced = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide)data.BoardSideProduced_Int;
            _fieldBoardOrientation = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation)data.BoardOrientation_Int;
            _fieldExplicitOffsetX = data.ExplicitOffsetX;
            _fieldExplicitOffsetY = data.ExplicitOffsetY;
            _fieldExplicitOffsetZ = data.ExplicitOffsetZ;
            _fieldBoardElementOffsetMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardElementOffsetMode)data.BoardElementOffsetMode_Int;
            _fieldSubLaneId = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorSubLaneType)data.SubLaneId_Int;
            // The coupler takes the board id from the contract; LoadData does not resolve or fetch
            // the Board itself.
            _fieldBoardId.SetOID(data.Board_Long,SessionInstance);
            // Only the coupler OID is kept. The Board instance is resolved lazily on the next get,
            // so stale references are dropped.
            _fieldBoard = null;
            // Building and reconciling are chosen by whether the dictionary exists, not by
            // IsLoaded. The notice and aid constructors create it early, so a LoadData after them
            // always takes the reconcile branch.
            if(_fieldPlacingAreaSpecificConfigurations == null)
            {
                List<bool> listKeyParts;
                listKeyParts = new List<bool>();
                listKeyParts.Add(false);
                listKeyParts.Add(true);
                // Resource objects get a dictionary without an association id and without change
                // handlers, so local edits to it are not sent to the service.
                if(IsResourceObject)
                {
                    _fieldPlacingAreaSpecificConfigurations = new ProxyArchCollections.DictionaryProxy<KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea>, ProxyBiz.PlacingAreaSpecificSupportPinPositionConfig>(SessionInstance, this, false, listKeyParts);
                }
                else
                {
                    _fieldPlacingAreaSpecificConfigurations = new ProxyArchCollections.DictionaryProxy<KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea>, ProxyBiz.PlacingAreaSpecificSupportPinPositionConfig>(SessionInstance, this, AssociationId.BoardElement_m_spPlacingAreaSpecificConfigurations, false, listKeyParts);
                    _fieldPlacingAreaSpecificConfigurations.DictionaryAdding += OnPlacingAreaSpecificConfigurationsAdding;
                    _fieldPlacingAreaSpecificConfigurations.DictionaryRemoving += OnPlacingAreaSpecificConfigurationsRemoving;
                    _fieldPlacingAreaSpecificConfigurations.DictionaryClearing += OnPlacingAreaSpecificConfigurationsClearing;
                }    
                // A null collection on the first load leaves the new dictionary empty, whereas on
                // a later load a null collection clears it.
                if(data.PlacingAreaSpecificConfigurations != null)
                {
                    // First load: every entry is added through AddInternal, which does not call
                    // the service.
                    foreach(KeyValuePair<KeyValuePair<DataContractBiz.Station,DataContractBiz.PlacingArea>, DataContractBiz.PlacingAreaSpecificSupportPinPositionConfig> loopKeyValuePair in data.PlacingAreaSpecificConfigurations)
                    {
                        // Each part of an entry uses a different helper: Station keys as server
                        // objects, PlacingArea keys as static non-server objects, and values as
                        // non-server objects. The dictionary is passed as owner for the
                        // PlacingArea key and the value, but not for the Station.
                        Station key0 = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<DataContractBiz.Station, Station>(SessionInstance, loopKeyValuePair.Key.Key);
                        PlacingArea key1 = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<DataContractBiz.PlacingArea, PlacingArea>(SessionInstance, loopKeyValuePair.Key.Value, _fieldPlacingAreaSpecificConfigurations);
                        // The value is bound to the dictionary's association id with the last flag
                        // false, exactly as in the reconcile branch below.
                        PlacingAreaSpecificSupportPinPositionConfig item = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataContractBiz.PlacingAreaSpecificSupportPinPositionConfig, PlacingAreaSpecificSupportPinPositionConfig>(SessionInstance, loopKeyValuePair.Value, _fieldPlacingAreaSpecificConfigurations, AssociationId.BoardElement_m_spPlacingAreaSpecificConfigurations,false);
                        _fieldPlacingAreaSpecificConfigurations.AddInternal(new KeyValuePair<Station, PlacingArea>(key0, key1), item);
                    }
                }
            }
            else
            {
                if(data.PlacingAreaSpecificConfigurations != null)
                {
                    // The keys to remove are worked out against the incoming data before any adds,
                    // so keys that are still present survive the reconcile.
                    List<KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea>> listKeysToRemove = ProxyArchCollections.CollectionHelper.GetItemsToBeRemoved2IObjectKeys<ProxyBiz.Station, ProxyBiz.PlacingArea, ProxyBiz.PlacingAreaSpecificSupportPinPositionConfig, DataContractBiz.Station, DataContractBiz.PlacingArea, DataContractBiz.PlacingAreaSpecificSupportPinPositionConfig>(ref _fieldPlacingAreaSpecificConfigurations, data.PlacingAreaSpecificConfigurations);
                    // Each incoming entry has its three parts resolved exactly as on the first
                    // load, and is then compared with the local entry stored under the same key.
                    foreach(KeyValuePair<KeyValuePair<DataContractBiz.Station,DataContractBiz.PlacingArea>, DataContractBiz.PlacingAreaSpecificSupportPinPositionConfig> loopKeyValuePair in data.PlacingAreaSpecificConfigurations)
                    {
                        Station key0 = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<DataContractBiz.Station, Station>(SessionInstance, loopKeyValuePair.Key.Key);
                        PlacingArea key1 = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<DataContractBiz.PlacingArea, PlacingArea>(SessionInstance, loopKeyValuePair.Key.Value, _fieldPlacingAreaSpecificConfigurations);
                        PlacingAreaSpecificSupportPinPositionConfig item = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataContractBiz.PlacingAreaSpecificSupportPinPositionConfig, PlacingAreaSpecificSupportPinPositionConfig>(SessionInstance, loopKeyValuePair.Value, _fieldPlacingAreaSpecificConfigurations, AssociationId.BoardElement_m_spPlacingAreaSpecificConfigurations,false);
                        KeyValuePair<Station, PlacingArea> objKey = new KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea>(key0, key1);
                        bool bItemExists = _fieldPlacingAreaSpecificConfigurations.ContainsKey(objKey);
                        // Example: key (S1, P1) holds config C1 locally and the server now sends
                        // C2 for it, so C1 is removed and C2 is added under the same key. If the
                        // server sends C1 again, the entry is left as it is.
                        if (bItemExists && item != _fieldPlacingAreaSpecificConfigurations[objKey])
                        {
                            //Need to replace the item - This could happen if we updated from asynchronous notifications
                            //Note that DictionaryProxy will not allow us to update item
                            _fieldPlacingAreaSpecificConfigurations.RemoveInternal(objKey);
                            _fieldPlacingAreaSpecificConfigurations.AddInternal(objKey, item);
                        }
                        else if(!bItemExists)
                        {
                            //Item did not exist
                            _fieldPlacingAreaSpecificConfigurations.AddInternal(objKey, item);
                        }  
                    }
                    // Example: local keys A, B and incoming keys B, C. C is added, B is kept or
                    // replaced, and A is removed here.
                    foreach(KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea> loopKey in listKeysToRemove)
                    {
                        // Removal runs last, after every incoming entry has been added or
                        // replaced, using the key list worked out before the adds.
                        _fieldPlacingAreaSpecificConfigurations.RemoveInternal(loopKey);
                    }
                }
                else
                {
                    // A null collection in the contract means no entries, so every local entry is
                    // dropped.
                    _fieldPlacingAreaSpecificConfigurations.ClearInternal();
                }
            }
            // Resource objects are also entered as static non-server objects, in addition to the
            // newly-created entry made earlier in this load.
            if(IsResourceObject)
            {
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // The completion hook runs before IsLoaded is set to true.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.BoardElement);
            OnLoadDataComplete(data);
            IsLoaded = true;
            }
        }
  
        
        #region Collection changed event handling
        //ParentSubObject
        private long OnPlacingAreaSpecificConfigurationsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            // The handler returns -1 in every case; nothing from the Add call is read into the
            // return value.
            long nRetVal = -1;
            // This handler has no retry loop. A communication error escapes to whoever changed the
            // dictionary, and the scope is disposed without Commit.
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                // args.Key is cast to the two-part key type; a key of another type throws
                // InvalidCastException before any validation or service call.
                KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea> key = (KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea>)args.Key;
                // All three parts must belong to this session before the add is sent to the
                // server.
                ValidateObjectSessionInstances(key.Key);
                ValidateObjectSessionInstances(key.Value);
                ValidateObjectSessionInstances(args.Value);
                lock(LockObject)
                {
                    // Only OIDs cross the wire: the station, the placing area and the config are
                    // each sent by OID_Long. args.Value is cast to the config type here, after
                    // ValidateObjectSessionInstances has already checked it.
                    GetChannel().PlacingAreaSpecificConfigurationsAdd_Long(OID_Long,ParentId_Long, ServerObjectId,key.Key.OID_Long,key.Value.OID_Long,((ProxyBiz.PlacingAreaSpecificSupportPinPositionConfig)args.Value).OID_Long);
                }
                scope.Commit();
            }
            return nRetVal;
        }
        //ParentSubObject
        private long OnPlacingAreaSpecificConfigurationsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            // Unlike the add handler, no session validation is done, and only the two key OIDs are
            // sent, not the value being removed.
            long nRetVal = -1;
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea> key = (KeyValuePair<ProxyBiz.Station, ProxyBiz.PlacingArea>)args.Key;
                lock(LockObject)
                {
                    GetChannel().PlacingAreaSpecificConfigurationsRemove_Long(OID_Long,ParentId_Long, ServerObjectId,key.Key.OID_Long,key.Value.OID_Long);
                }
                scope.Commit();
            }
            return nRetVal;
        }
        //ParentSubObject
        private long OnPlacingAreaSpecificConfigurationsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            // Clear sends only this element's three ids; args is not read.
            long nRetVal = -1;
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
            {
                lock(LockObject)
                {
                    GetChannel().PlacingAreaSpecificConfigurationsClear_Long(OID_Long,ParentId_Long, ServerObjectId);
                }
                scope.Commit();
            }
        return nRetVal;
        }
        #endregion
        #endregion
        
        #region Properties
        /// <summary>
        /// Lazily resolved link to a Board, backed by _fieldBoardId. Reading it may obtain a Board
        /// through the object helper, and writing it calls the service before the coupler or the
        /// cached instance change.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("This object property links to a board object.  Use this type of link to maintain a live connection with a specified board object.")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter)), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework"), DefaultValue(null)]
        [Model(true)]
        [ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        public ProxyBiz.Board Board
        {
            get
            {
                try
                {
                    // The board is resolved from the coupler on first access. It stays null when
                    // the coupler holds no id.
                    if (_fieldBoard == null && _fieldBoardId.IsLoaded)
                    {
                        _fieldBoard = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Board>(SessionInstance,_fieldBoardId);
                    }
                    return _fieldBoard;
                }
                catch(Exception ex)
                {
                    Logger.DoLog("BoardElement:ProxyBiz.Board Board: Got exception!",Logger.LogLevel.Error,ex);
                    throw;
                }
            }
            set
            {
                // Skips the service call when the value is the same board, or when null is
                // assigned and no board id is loaded.
                if ((_fieldBoard != null && _fieldBoard.Equals(value))||(!_fieldBoardId.IsLoaded&&value==null))
                {
                    // Example: _fieldBoard is B1 and B1 is assigned again, so no call is made. If
                    // _fieldBoard is still null while the coupler holds an id, assigning B1 does
                    // call the service, because the cached instance has not been resolved yet.
                    return;
                }
                // Runs before the transaction opens, so a board from another session fails without
                // any server traffic.
                ValidateObjectSessionInstances(value);
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int attempts = 0;
                    lock (LockObject)
                    {
                        while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                                else
                                {
                                    if(value != null)
                                    {
                                        // Order: server, coupler, rollback record, field. If the
                                        // server call throws, nothing local has changed yet and no
                                        // undo entry exists.
                                        GetChannel().set_BoardRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        _fieldBoardId.SetOID(value.OID_Long,SessionInstance);
                                        // The previous board, which may be null, is recorded so
                                        // that Undo can restore it.
                                        RollbackManager.Set(_fieldBoard, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardRef, this);
                                        _fieldBoard = value;
                                    }
                                    else
                                    {
                                        // Clearing goes through set_Board_Long with a null id, not
                                        // set_BoardRef_Long, and the coupler is reset to 0.
                                        GetChannel().set_Board_Long(OID_Long, ParentId_Long,ServerObjectId, default(Nullable<System.Int64>));
                                        _fieldBoardId.SetOID((System.Int64)0,SessionInstance);
                                        RollbackManager.Set(_fieldBoard, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardRef, this);
                                        _fieldBoard = null;
                                    }
                                    // Both branches end here, so the alive flag is set only after
                                    // the chosen service call and the local updates completed.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(SocketException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("BoardElement:ProxyBiz.Board Board: Got exception!",Logger.LogLevel.Error,ex);
                                throw;
                            }
                        }                           
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Cached enum property. The getter never calls the service, so it shows the last loaded,
        /// set, undone or notified value.
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide.Top)]
        [ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Gets/sets side of a specified board.")]
        [Model(true)]
        [ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide BoardSideProduced
        {
            get
            {
                return _fieldBoardSideProduced;
            }
            set
            {
                // Equal values return early, so no service call or undo entry is made for an
                // assignment that changes nothing.
                if (_fieldBoardSideProduced.Equals(value))
                {
                    return;
                }
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int attempts = 0;
                    lock (LockObject)
                    {
                        while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                                else
                                {
                                    // Enums are sent as their int value. The setters below follow
                                    // the same server-then-rollback-then-field order.
                                    GetChannel().set_BoardSideProduced_Int_Long(OID_Long, ParentId_Long,ServerObjectId, (int)value);
                                    RollbackManager.Set(_fieldBoardSideProduced, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardSideProduced, this);
                                    _fieldBoardSideProduced = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }                                
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(SocketException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("BoardElement:ProxyBizTypes.BoardSide BoardSideProduced: Got exception!",Logger.LogLevel.Error,ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Cached like BoardSideProduced, with the same sequence on set: equality short-circuit,
        /// service call, rollback entry, field update.
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation.Value0)]
        [ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Dictates how board will oriented during placement operations.")]
        [Model(true)]
        [ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation BoardOrientation
        {
            get
            {
                return _fieldBoardOrientation;
            }
            set
            {
                // Equals compares enum values, so assigning the current orientation again makes no
                // call and records no undo entry.
                if (_fieldBoardOrientation.Equals(value))
                {
                    return;
                }
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int attempts = 0;
                    lock (LockObject)
                    {
                        while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                                else
                                {
                                    GetChannel().set_BoardOrientation_Int_Long(OID_Long, ParentId_Long,ServerObjectId, (int)value);
                                    RollbackManager.Set(_fieldBoardOrientation, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardOrientation, this);
                                    _fieldBoardOrientation = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }                                
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(SocketException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("BoardElement:ProxyBizTypes.BoardOrientation BoardOrientation: Got exception!",Logger.LogLevel.Error,ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Cached explicit X offset. It is a different value from OffsetX, which is fetched live
        /// from the service and never stored here.
        /// </summary>
        [DefaultValue(0)]
        [ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines the geometrical offset of the board in X- direction, when the board arrays offset mode is set to explicit.")]
        [Model(true)]
        [ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double ExplicitOffsetX
        {
            get
            {
                return _fieldExplicitOffsetX;
            }
            set
            {
                // double.Equals treats NaN as equal to NaN, so assigning NaN twice causes only one
                // service call.
                if (_fieldExplicitOffsetX.Equals(value))
                {
                    return;
                }
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int attempts = 0;
                    lock (LockObject)
                    {
                        while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                                else
                                {
                                    GetChannel().set_ExplicitOffsetX_Long(OID_Long, ParentId_Long,ServerObjectId, value);
                                    // The previous double is boxed into the rollback entry, and
                                    // Undo later unboxes it as double.
                                    RollbackManager.Set(_fieldExplicitOffsetX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_ExplicitOffsetX, this);
                                    _fieldExplicitOffsetX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }                                
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(SocketException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("BoardElement:double ExplicitOffsetX: Got exception!",Logger.LogLevel.Error,ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Explicit Y offset, handled exactly like ExplicitOffsetX, including the NaN behaviour of
        /// the equality check.
        /// </summary>
        [DefaultValue(0)]
        [ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines the geometrical offset of the board in Y- direction, when the board arrays offset mode is set to explicit.")]
        [Model(true)]
        [ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double ExplicitOffsetY
        {
            get
            {
                return _fieldExplicitOffsetY;
            }
            set
            {
                if (_fieldExplicitOffsetY.Equals(value))
                {
                    return;
                }
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int attempts = 0;
                    lock (LockObject)
                    {
                        while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                                else
                                {
                                    GetChannel().set_ExplicitOffsetY_Long(OID_Long, ParentId_Long,ServerObjectId, value);
                                    RollbackManager.Set(_fieldExplicitOffsetY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_ExplicitOffsetY, this);
                                    _fieldExplicitOffsetY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }                                
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(SocketException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("BoardElement:double ExplicitOffsetY: Got exception!",Logger.LogLevel.Error,ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Explicit Z offset, handled exactly like ExplicitOffsetX and ExplicitOffsetY.
        /// </summary>
        [DefaultValue(0)]
        [ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines the geometrical offset of the board in Z- direction, when the board arrays offset mode is set to explicit.")]
        [Model(true)]
        [ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double ExplicitOffsetZ
        {
            get
            {
                return _fieldExplicitOffsetZ;
            }
            set
            {
                if (_fieldExplicitOffsetZ.Equals(value))
                {
                    return;
                }
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int attempts = 0;
                    lock (LockObject)
                    {
                        while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                                else
                                {
                                    GetChannel().set_ExplicitOffsetZ_Long(OID_Long, ParentId_Long,ServerObjectId, value);
                                    RollbackManager.Set(_fieldExplicitOffsetZ, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_ExplicitOffsetZ, this);
                                    _fieldExplicitOffsetZ = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }                                
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(SocketException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("BoardElement:double ExplicitOffsetZ: Got exception!",Logger.LogLevel.Error,ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Read-only property: the dictionary object cannot be replaced through it. Edits made on
        /// the returned dictionary reach the service only when it was created with the change
        /// handlers, which LoadData leaves out for resource objects.
        /// </summary>
        [ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains all placement area specific support pin position configurations.")]
        [Model(true)]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter)), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Station", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.ServerObject, PropertyId.PlacingAreaSpecificSupportPinPositionConfigCollection_Token1), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("PlacingArea", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 2, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject, PropertyId.PlacingAreaSpecificSupportPinPositionConfigCollection_Token2), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("PlacingAreaSpecificSupportPinPositionConfig", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, PropertyId.PlacingAreaSpecificSupportPinPositionConfigCollection_Token3), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public ProxyArchCollections.DictionaryProxy<KeyValuePair<ProxyBiz.Station,ProxyBiz.PlacingArea>,ProxyBiz.PlacingAreaSpecificSupportPinPositionConfig> PlacingAreaSpecificConfigurations
        {
            get
            {
                return _fieldPlacingAreaSpecificConfigurations;
            }
        }
        
        /// <summary>
        /// The setters of ExplicitOffsetX, ExplicitOffsetY and ExplicitOffsetZ do not read this
        /// mode, so explicit offsets can be set whatever mode is active.
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardElementOffsetMode.AutomaticOffsetX)]
        [ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines the mode in which manner the boards are arranged in the placing area.")]
        [Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardElementOffsetMode BoardElementOffsetMode
        {
            get
            {
                return _fieldBoardElementOffsetMode;
            }
            set
            {
                if (_fieldBoardElementOffsetMode.Equals(value))
                {
                    return;
                }
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int attempts = 0;
                    lock (LockObject)
                    {
                        while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                                else
                                {
                                    GetChannel().set_BoardElementOffsetMode_Int_Long(OID_Long, ParentId_Long,ServerObjectId, (int)value);
                                    RollbackManager.Set(_fieldBoardElementOffsetMode, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardElementOffsetMode, this);
                                    _fieldBoardElementOffsetMode = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }                                
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(SocketException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("BoardElement:ProxyBizTypes.BoardElementOffsetMode BoardElementOffsetMode: Got exception!",Logger.LogLevel.Error,ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Model(false) property with no backing field: every get and every set is a service round
        /// trip made while holding LockObject.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double OffsetX
        {
            get
            {
                // The result is 0 when there is no session, or when every retry attempt fails
                // without an exception. 0 is therefore not proof that the server value is 0.
                double retVal = 0;
                int attempts = 0;
                // A null session skips the loop entirely and returns the initial value instead of
                // throwing.
                if(SessionInstance != null)
                {
                    // The getter takes no TransactionScope, while the setter below opens one.
                    lock (LockObject)
                    {
                        while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                                else
                                {
                                    retVal = GetChannel().get_OffsetX_Long(OID_Long,ParentId_Long,ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }                                
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(SocketException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("BoardElement:double OffsetX: Got exception!",Logger.LogLevel.Error,ex);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }
            set
            {
                // Unlike the modeled properties, this setter has no equality check, records no
                // undo entry and keeps no local copy. Each assignment always calls the service.
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int attempts = 0;
                    lock(LockObject)
                    {
                        while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                                else
                                {
                                    // The value is sent as given with no local check, and nothing
                                    // is kept locally, so the effect is only visible on the next
                                    // get.
                                    GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }                                
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(SocketException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("BoardElement:double OffsetX: Got exception!",Logger.LogLevel.Error,ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Same live read and write as OffsetX, for the Y axis: no cache, no equality check, no
        /// undo entry.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double OffsetY
        {
            get
            {
                double retVal = 0;
                int attempts = 0;
                if(SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                                else
                                {
                                    retVal = GetChannel().get_OffsetY_Long(OID_Long,ParentId_Long,ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }                                
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(SocketException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("BoardElement:double OffsetY: Got exception!",Logger.LogLevel.Error,ex);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }
            set
            {
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int attempts = 0;
                    lock(LockObject)
                    {
                        while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                                else
                                {
                                    GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }                                
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(SocketException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("BoardElement:double OffsetY: Got exception!",Logger.LogLevel.Error,ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Same live read and write as OffsetX, for the Z axis.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double OffsetZ
        {
            get
            {
                double retVal = 0;
                int attempts = 0;
                if(SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                                else
                                {
                                    retVal = GetChannel().get_OffsetZ_Long(OID_Long,ParentId_Long,ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }                                
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(SocketException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("BoardElement:double OffsetZ: Got exception!",Logger.LogLevel.Error,ex);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }
            set
            {
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int attempts = 0;
                    lock(LockObject)
                    {
                        while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                                else
                                {
                                    GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }                                
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(SocketException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("BoardElement:double OffsetZ: Got exception!",Logger.LogLevel.Error,ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Read-only and computed on the service side: there is no setter and no local copy, so
        /// each read costs one service call made under LockObject.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double XDimension
        {
            get
            {
                double retVal = 0;
                int attempts = 0;
                if(SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                                else
                                {
                                    retVal = GetChannel().get_XDimension_Long(OID_Long,ParentId_Long,ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }                                
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(SocketException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("BoardElement:double XDimension: Got exception!",Logger.LogLevel.Error,ex);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }
        }
        /// <summary>
        /// Read-only like XDimension. Reading both dimensions makes two separate calls, so the pair
        /// can come from different server states if the element changes in between.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double YDimension
        {
            get
            {
                double retVal = 0;
                int attempts = 0;
                if(SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                                else
                                {
                                    retVal = GetChannel().get_YDimension_Long(OID_Long,ParentId_Long,ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }                                
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(SocketException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("BoardElement:double YDimension: Got exception!",Logger.LogLevel.Error,ex);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }
        }
        
        /// <summary>
        /// Cached conveyor sub-lane, initially Right until LoadData runs, set with the same
        /// server-then-rollback-then-field order as the other enum properties.
        /// </summary>
        [ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign a board Element to a sub lane of a conveyor lane.")]
        [Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorSubLaneType SubLaneId
        {
            get
            {
                return _fieldSubLaneId;
            }
            set
            {
                if (_fieldSubLaneId.Equals(value))
                {
                    return;
                }
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int attempts = 0;
                    lock (LockObject)
                    {
                        while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                                else
                                {
                                    GetChannel().set_SubLaneId_Int_Long(OID_Long, ParentId_Long,ServerObjectId, (int)value);
                                    RollbackManager.Set(_fieldSubLaneId, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_SubLaneId, this);
                                    _fieldSubLaneId = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }                                
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(SocketException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("BoardElement:ProxyBizTypes.ConveyorSubLaneType SubLaneId: Got exception!",Logger.LogLevel.Error,ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Fetched fresh on every get. The string and AssembledPCBCount are separate calls and are
        /// not read together, so they are not guaranteed to agree.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public string AssembledPCBCountString
        {
            get
            {
                // Returns null when there is no session or when no attempt succeeds.
                string retVal = null;
                int attempts = 0;
                if(SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                                else
                                {
                                    retVal = GetChannel().get_AssembledPCBCountString_Long(OID_Long,ParentId_Long,ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }                                
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(SocketException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("BoardElement:string AssembledPCBCountString: Got exception!",Logger.LogLevel.Error,ex);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }
        }
        /// <summary>
        /// 0 is returned both when there is no session and when no attempt succeeds, which a caller
        /// cannot tell apart from a real count of 0.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public int AssembledPCBCount
        {
            get
            {
                int retVal = 0;
                int attempts = 0;
                if(SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                                else
                                {
                                    retVal = GetChannel().get_AssembledPCBCount_Long(OID_Long,ParentId_Long,ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }                                
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(SocketException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("BoardElement:int AssembledPCBCount: Got exception!",Logger.LogLevel.Error,ex);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }
        }
        /// <summary>
        /// false is returned when there is no session or no attempt succeeds, the same as a real
        /// false from the server.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool HasAssembledPCBMarkers
        {
            get
            {
                bool retVal = false;
                int attempts = 0;
                if(SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                                else
                                {
                                    retVal = GetChannel().get_HasAssembledPCBMarkers_Long(OID_Long,ParentId_Long,ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }                                
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(SocketException ex)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("BoardElement:bool HasAssembledPCBMarkers: Got exception!",Logger.LogLevel.Error,ex);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }
        }
        #endregion
        
        #region Association changed event handling
        /// <summary>
        /// Reports the current _aid to the server. Note that ServerObjectId is passed as the first
        /// argument.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Like Reload, this runs without a TransactionScope and changes no local state; only
            // the service is told the current _aid, sent as its int value.
            int attempts = 0;       
            lock(LockObject)
            {
                while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if(!SessionInstance.IsServiceAlive&&!SessionInstance.IsInitializing){ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempts);}
                        else
                        {
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }                                
                    }
                    catch(System.ServiceModel.CommunicationException ex)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                    }
                    catch(SocketException ex)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref attempts,ex,SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("BoardElement.OnUpdatedAssociation(): Got exception!",Logger.LogLevel.Error,ex);
                        throw;
                    }
                }
            }
        }
        #endregion

        #region Channel
        /// <summary>
        /// Channels are looked up per call through the session, so each session talks to its own
        /// adapter.
        /// </summary>
        private ContractBiz.IBoardElement GetChannel()
        {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<ContractBiz.IBoardElement>("IBoardElement", SessionInstance);
        }
        /// <summary>
        /// Explicit IProxy member: callers that hold the object as IProxy get the service channel
        /// for this object's current session.
        /// </summary>
        object ProxyArchInterfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion
        
        #region Collection create event handling
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Create notices for the support-pin configuration association go to the dictionary.
            // Everything else goes to the custom hook.
            if(notificationCreate.AID_Int == 558)//AssociationId.BoardElement_m_spPlacingAreaSpecificConfigurations
            {
                // The notice is handed to the dictionary and nothing else happens here: the
                // element's own fields are untouched and no service call is made. The literal and
                // the constant named in the comment are not linked by the compiler.
                _fieldPlacingAreaSpecificConfigurations.ProcessCreateNotification(notificationCreate); 
                return;
            }
            OnCustomProcessCreateNotification(notificationCreate);
        }
        #endregion

        #region Delete event
        /// <summary>
        /// Returns whatever the dictionary or, failing that, the custom hook reports about the
        /// deleted OID.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The dictionary gets the first chance. The custom hook runs only when no entry
            // matched.
            if(_fieldPlacingAreaSpecificConfigurations.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)){return true;}
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion

        #region Update Notification processing
        /// <summary>
        /// Packets are applied in order, each with its own version, through SetVersionAndUpdate.
        /// Nothing here makes a service call or records an undo entry.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket loopPacket in notificationUpdate.Packets)
            {
            // Example: two packets for ExplicitOffsetX with versions 4 and then 5 are passed to
            // SetVersionAndUpdate in that order, each carrying its own version.
            int nVersion = loopPacket.Version;
            // PropertyId_Int is cast to PropertyId without a range check; an int with no matching
            // case lands in the default branch.
            switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)loopPacket.PropertyId_Int)
            {
              case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardRef:
                {
                // NewValue must hold a boxed long for the board id. Any other boxed type makes the
                // cast throw.
                SetVersionAndUpdateReference<ProxyBiz.Board>(PropertyId.BoardElement_BoardRef, nVersion, ref _fieldBoard,_fieldBoardId,(long)loopPacket.NewValue);
                }
            break;
                
              case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardSideProduced:
                {
                // NewValue must hold the exact boxed type of the target field. Unboxing a
                // different numeric type throws InvalidCastException.
                SetVersionAndUpdate(PropertyId.BoardElement_BoardSideProduced, nVersion, ref _fieldBoardSideProduced, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide)loopPacket.NewValue);
                }
            break;
                
              case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardOrientation:
                {
                SetVersionAndUpdate(PropertyId.BoardElement_BoardOrientation, nVersion, ref _fieldBoardOrientation, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation)loopPacket.NewValue);
                }
            break;
                
              case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_ExplicitOffsetX:
                {
                SetVersionAndUpdate(PropertyId.BoardElement_ExplicitOffsetX, nVersion, ref _fieldExplicitOffsetX, (double)loopPacket.NewValue);
                }
            break;
                
              case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_ExplicitOffsetY:
                {
                SetVersionAndUpdate(PropertyId.BoardElement_ExplicitOffsetY, nVersion, ref _fieldExplicitOffsetY, (double)loopPacket.NewValue);
                }
            break;
                
              case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_ExplicitOffsetZ:
                {
                SetVersionAndUpdate(PropertyId.BoardElement_ExplicitOffsetZ, nVersion, ref _fieldExplicitOffsetZ, (double)loopPacket.NewValue);
                }
            break;
                
              case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardElementOffsetMode:
                {
                SetVersionAndUpdate(PropertyId.BoardElement_BoardElementOffsetMode, nVersion, ref _fieldBoardElementOffsetMode, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardElementOffsetMode)loopPacket.NewValue);
                }
            break;
                
              case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_SubLaneId:
                {
                SetVersionAndUpdate(PropertyId.BoardElement_SubLaneId, nVersion, ref _fieldSubLaneId, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorSubLaneType)loopPacket.NewValue);
                }
            break;
                

            // Property ids not handled here go to OnCustomProcessUpdateNotification.
            default:
              OnCustomProcessUpdateNotification(loopPacket);
              break;
            }
            }
        }
        #endregion

        #region Public Methods
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // The int overload just widens to long, so every int OID maps to the same long value.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Public wrapper around InternalFindObject. If the search throws, objRetVal is still null
        /// in finally, so the "did not find" message is logged after the error message.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            IObject objRetVal = null;
            if(Logger.IsDebugEnabled) Logger.DoLog("Starting BoardElement[{1}]:FindObject({0})",nOid,OID_Long);

            try
            {
                objRetVal = InternalFindObject(nOid);
                return objRetVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardElement.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objRetVal != null)
                {
                    Logger.DoLog("BoardElement[{2}].FindObject({0}) found object type: {1}", nOid, objRetVal.GetType().Name,OID_Long);
                }
                else
                {
                    Logger.DoLog("BoardElement[{1}].FindObject({0}) did not find Object", nOid,OID_Long);
                }
            }        
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same wrapper around InternalFindObjectDeep, which unlike the shallow search may resolve
        /// the board from its coupler as a side effect.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            IObject objRetVal = null;
            if(Logger.IsDebugEnabled) Logger.DoLog("Starting BoardElement[{1}]:FindObjectDeep({0})",nOid,OID_Long);

            try
            {
                objRetVal = InternalFindObjectDeep(nOid);
                return objRetVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardElement.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objRetVal != null)
                {
                    Logger.DoLog("BoardElement[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objRetVal.GetType().Name,OID_Long);
                }
                else
                {
                    Logger.DoLog("BoardElement[{1}].FindObjectDeep({0}) did not find Object", nOid,OID_Long);
                }
            }        
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Null is rejected before anything is logged or visited; the finally block reads
            // dictServerObjects.Count and so needs a non-null dictionary.
            if(dictServerObjects == null) {throw new ArgumentNullException("dictServerObjects");}
            if(Logger.IsDebugEnabled) Logger.DoLog("Starting BoardElement[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded,nHierarchyLevel,OID_Long);

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardElement.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count is the dictionary's total, including any entries the caller placed in
                // it before this call.
                Logger.DoLog("BoardElement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",bOnlyIncludeLoaded,nHierarchyLevel,OID_Long, dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Unlike GetChildServerObjects, no start or end message is logged here; only errors
            // are.
            if(childObjects == null) {throw new ArgumentNullException("childObjects");}
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardElement.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Wrapper over InternalFindServerObject, which matches server object ids of the board and
        /// the dictionary entries, not this element's own OID.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            IObject objRetVal = null;
            if(Logger.IsDebugEnabled) Logger.DoLog("Starting BoardElement[{1}]:FindServerObject({0})",nServerObjectId,OID_Long);

            try
            {
                objRetVal = InternalFindServerObject(nServerObjectId);
                return objRetVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardElement.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objRetVal != null)
                {
                    Logger.DoLog("BoardElement[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objRetVal.GetType().Name,OID_Long);
                }
                else
                {
                    Logger.DoLog("BoardElement[{1}].FindServerObject({0}) did not find Object", nServerObjectId,OID_Long);
                }
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// bRetVal is set only when the search returns, so if it throws, the finally log reports
        /// false.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bRetVal = false;
            if(Logger.IsDebugEnabled) Logger.DoLog("Starting BoardElement[{1}]:IsReferencedInHierarchy({0})",nOid,OID_Long);

            try
            {
                bRetVal = InternalIsReferencedInHierarchy(nOid);
                return bRetVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardElement.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("BoardElement[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal,OID_Long);
            }
        }

        #region IUndo
        /// <summary>
        /// Swaps the stored value with the current one, and only operation[0] is read. Because the
        /// replaced value is written back into the undo entry, applying the same entry again
        /// restores the undone value.
        /// </summary>
        void ProxyArchInterfaces.IUndo.Undo(UndoOperation operation)
        {
            // The operation must hold at least one entry, since index 0 is read without a count
            // check.
            UndoProperty objRollback = operation[0];
            PropertyId enumPropertyId = objRollback.Id;
            object objValue = objRollback.Value;
            // Undo restores only the local field for the property id in the entry; no service call
            // is made here.
            switch(enumPropertyId)
            {
                case PropertyId.BoardElement_BoardRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + enumPropertyId.ToString() + "] Value ] [" + (_fieldBoard != null ? _fieldBoard.ToString() : null) + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    ProxyBiz.Board fieldBoard = _fieldBoard;
                    // The coupler is resynchronised so that Board, lookups and
                    // InternalFindServerObject agree with the restored instance; null maps to id
                    // 0.
                    _fieldBoard = (ProxyBiz.Board)objValue;
                    if(_fieldBoard!=null){_fieldBoardId.SetOID(_fieldBoard.OID_Long,SessionInstance);}
                    else{_fieldBoardId.SetOID((System.Int64)0,SessionInstance);}
                    objValue = fieldBoard;
                    break;
                case PropertyId.BoardElement_BoardSideProduced:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + enumPropertyId.ToString() + "] Value ] [" + _fieldBoardSideProduced.ToString() + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    object fieldBoardSideProduced = _fieldBoardSideProduced;
                    // Unboxing needs the same enum type that RollbackManager.Set stored, otherwise
                    // this throws.
                    _fieldBoardSideProduced = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide)objValue;
                    objValue = fieldBoardSideProduced;
                    break;
                case PropertyId.BoardElement_BoardOrientation:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + enumPropertyId.ToString() + "] Value ] [" + _fieldBoardOrientation.ToString() + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    object fieldBoardOrientation = _fieldBoardOrientation;
                    _fieldBoardOrientation = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation)objValue;
                    objValue = fieldBoardOrientation;
                    break;
                case PropertyId.BoardElement_ExplicitOffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + enumPropertyId.ToString() + "] Value ] [" + _fieldExplicitOffsetX.ToString() + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    object fieldExplicitOffsetX = _fieldExplicitOffsetX;
                    _fieldExplicitOffsetX = (double)objValue;
                    objValue = fieldExplicitOffsetX;
                    break;
                case PropertyId.BoardElement_ExplicitOffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + enumPropertyId.ToString() + "] Value ] [" + _fieldExplicitOffsetY.ToString() + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    object fieldExplicitOffsetY = _fieldExplicitOffsetY;
                    _fieldExplicitOffsetY = (double)objValue;
                    objValue = fieldExplicitOffsetY;
                    break;
                case PropertyId.BoardElement_ExplicitOffsetZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + enumPropertyId.ToString() + "] Value ] [" + _fieldExplicitOffsetZ.ToString() + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    object fieldExplicitOffsetZ = _fieldExplicitOffsetZ;
                    _fieldExplicitOffsetZ = (double)objValue;
                    objValue = fieldExplicitOffsetZ;
                    break;
                case PropertyId.BoardElement_BoardElementOffsetMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + enumPropertyId.ToString() + "] Value ] [" + _fieldBoardElementOffsetMode.ToString() + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    object fieldBoardElementOffsetMode = _fieldBoardElementOffsetMode;
                    _fieldBoardElementOffsetMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardElementOffsetMode)objValue;
                    objValue = fieldBoardElementOffsetMode;
                    break;
                case PropertyId.BoardElement_SubLaneId:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + enumPropertyId.ToString() + "] Value ] [" + _fieldSubLaneId.ToString() + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    object fieldSubLaneId = _fieldSubLaneId;
                    _fieldSubLaneId = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorSubLaneType)objValue;
                    objValue = fieldSubLaneId;
                    break;
                default:
                        objValue = OnCustomUndo(enumPropertyId,objValue);
                    break;
            }
            // Property ids not handled here go to OnCustomUndo, and whatever it returns becomes
            // the stored value.
            objRollback.Value = objValue;
        }
        #endregion
        #region Internal Access methods
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        
        
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                IObject objRetVal = null;
                // Shallow search: only this element and its dictionary are searched, and the board
                // is not.
                if(OID_Long == nOid) {return this;}

                
                if (_fieldPlacingAreaSpecificConfigurations != null)
                {
                    if (_fieldPlacingAreaSpecificConfigurations.OID_Long == nOid)
                    {
                        return _fieldPlacingAreaSpecificConfigurations;
                    }
                    // The dictionary searches its own entries; a non-null result ends the search
                    // before the custom hook is asked.
                    objRetVal = ((ProxyArchInterfaces.InternalIObject)_fieldPlacingAreaSpecificConfigurations).InternalFindObject(nOid);
                    if (objRetVal != null)
                    {
                        return objRetVal;
                    }
                }
                // OnInternalFindObject is the last step, and its result, null included, is
                // returned as it is.
                objRetVal = OnInternalFindObject(nOid);
                return objRetVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardElement.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject objRetVal = null;
                if(OID_Long == nOid) { return this; }

                //Board Board
                if(_fieldBoard==null&&_fieldBoardId.IsLoaded)
                {
                    // The deep search resolves the board from the coupler when it is not cached
                    // yet, so searching can obtain a Board instance as a side effect.
                    _fieldBoard = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Board>(SessionInstance,_fieldBoardId);
                }
                if (_fieldBoard != null)
                {
                    if (_fieldBoard.OID_Long == nOid)
                    {
                        return _fieldBoard;
                    }
                    // The board's own deep search runs before the dictionary is examined, so a
                    // match under the board is returned first.
                    objRetVal = ((ProxyArchInterfaces.InternalIObject)_fieldBoard).InternalFindObjectDeep(nOid);
                    if (objRetVal != null)
                    {
                        return objRetVal;
                    }
                }
                if (_fieldPlacingAreaSpecificConfigurations != null)
                {
                    if (_fieldPlacingAreaSpecificConfigurations.OID_Long == nOid)
                    {
                        return _fieldPlacingAreaSpecificConfigurations;
                    }
                    objRetVal = ((ProxyArchInterfaces.InternalIObject)_fieldPlacingAreaSpecificConfigurations).InternalFindObjectDeep(nOid);
                    if (objRetVal != null)
                    {
                        return objRetVal;
                    }
                }

                objRetVal = OnInternalFindObjectDeep(nOid);
                return objRetVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardElement.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject objRetVal = null;

                // Matches on the coupler id, so a board that has never been loaded can still be
                // found, and it is created here.
                if (_fieldBoardId.IsLoaded && _fieldBoardId.OID == nServerObjectId)
                {
                    if (_fieldBoard == null)
                    {
                        _fieldBoard = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Board>(SessionInstance,_fieldBoardId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldBoard.ObjectType);
                    return _fieldBoard;
                }

                

                // Server ids held inside the dictionary entries are searched next; the board's own
                // subtree is not searched by this method.
                if (_fieldPlacingAreaSpecificConfigurations != null)
                {
                    objRetVal = ((ProxyArchInterfaces.InternalIObject)_fieldPlacingAreaSpecificConfigurations).InternalFindServerObject(nServerObjectId);
                    if (objRetVal != null)
                    {
                        return objRetVal;
                    }
                }

                objRetVal = OnInternalFindServerObject(nServerObjectId);
                return objRetVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardElement.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                    // Children are recorded one level deeper than the level passed in. Example:
                    // called with 0, the board is stored with 1 and its own children are stored
                    // with 2.
                    nHierarchyLevel++;

                    //Board Board
                    if(!bOnlyIncludeLoaded && _fieldBoard == null && _fieldBoardId.IsLoaded)
                    {
                        // With bOnlyIncludeLoaded true, a board that exists only as a coupler id
                        // is skipped rather than resolved.
                        _fieldBoard = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Board>(SessionInstance,_fieldBoardId);
                    }
                    if (_fieldBoard != null && _fieldBoard.IsServerObject)
                    {
                        // A board that is already present keeps the level it was first recorded
                        // with, but its children are still visited.
                        if (!dictServerObjects.ContainsKey(_fieldBoard))
                        {
                            dictServerObjects.Add(_fieldBoard, nHierarchyLevel);
                        }
                        ((ProxyArchInterfaces.InternalIObject)_fieldBoard).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }

                    
                    // A resource dictionary is not walked for server objects, and the board is
                    // handled before the dictionary.
                    if(_fieldPlacingAreaSpecificConfigurations != null && !_fieldPlacingAreaSpecificConfigurations.IsResourceObject)
                    {
                        ((ProxyArchInterfaces.InternalIObject)_fieldPlacingAreaSpecificConfigurations).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                    // The hook receives the level already incremented at the top of this method.
                    OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardElement.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // The element adds itself before its children, so this element is the first item
                // of its own subtree.
                childObjects.Add(this);
                
                // Named or resource dictionaries are left out of the sub-object list, and the
                // board is not added here at all.
                if(_fieldPlacingAreaSpecificConfigurations != null && !_fieldPlacingAreaSpecificConfigurations.IsResourceObject && !_fieldPlacingAreaSpecificConfigurations.IsNamedObject)
                {
                    ((ProxyArchInterfaces.InternalIObject)_fieldPlacingAreaSpecificConfigurations).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardElement.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if(OID_Long == nOid) {return true;}

                // Only a board that is already resolved is checked. A board that is held only as a
                // coupler id is not reported.
                if (_fieldBoard != null)
                {
                    if (_fieldBoard.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((ProxyArchInterfaces.InternalIObject)_fieldBoard).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldPlacingAreaSpecificConfigurations != null)
                {
                    if (_fieldPlacingAreaSpecificConfigurations.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((ProxyArchInterfaces.InternalIObject)_fieldPlacingAreaSpecificConfigurations).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // The hook's answer is returned only after this element, the board and the
                // dictionary have all failed to match.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardElement.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #endregion
    }
}
