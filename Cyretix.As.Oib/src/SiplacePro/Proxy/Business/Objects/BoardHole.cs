/*
 * Keeps a client-side proxy for a board hole in step with a remote service over WCF. It holds the
 * hole's X and Y offsets, shape type, usage bits and an optional shape sub-object as local fields.
 * The public constructors and Reload pull data from the service and feed it through LoadData.
 * Setters push each change to the service first, then record the old value with the rollback
 * manager so IUndo.Undo can swap it back. Incoming create, update and delete notifications patch
 * the same fields. Every remote call runs under LockObject inside the same retry loop, which waits
 * for the session's service to be alive.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.Net.Sockets;
    using System.ServiceModel;
    using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Service = Cyretix.As.Oib.SiplacePro.Contracts.Service;

    /// <summary>
    /// Auto generated Board Hole class.
    /// </summary>
    [Serializable()]
    public sealed class BoardHole : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// X-offset
        /// </summary>
        private double _fieldOffsetX;
        
        /// <summary>
        /// Y-offset
        /// </summary>
        private double _fieldOffsetY;
        
        /// <summary>
        /// Shape type definition
        /// </summary>
        private BoardHoleShapeType _fieldShapeType;
        
        /// <summary>
        /// Board hole usage.
        /// </summary>
        private int _fieldUsage;
        
        /// <summary>
        /// Shape as union
        /// </summary>
        private IBoardHoleShape _fieldShape;

        /// <summary>
        /// Restores session and parent references after deserialization.
        /// </summary>
        /// <param name="sender">Object that initiated the callback.</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // No session comes through deserialization, so the object is first bound to the
            // session that the deserialization path provides. The null check on the next line
            // covers the case where that session is not available.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (this._session != null && this.IsResourceObject)
            {
                // Resource objects are registered in the session's static non-server cache under
                // their long OID, the same cache that LoadData fills for freshly loaded resource
                // objects.
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }

            // Parent links are restored last, once the object has a session and, if it is a
            // resource object, is cached.
            this.SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BoardHole" /> class.
        /// </summary> 
        /// <remarks>
        /// This constructor should only be used if the SiplacePro Transfer Manager.NET will be connected to one SiplacePro adapter.
        /// If multiple connections are needed, please use BoardHole(Session session).
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardHole(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardHole()
        {
            // The check comes first so the debug message is only built when debug logging is on.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardHole()");
            }

            // Only the ReliableChannelHelper calls change nRetry, which they receive by reference.
            // The loop ends either on a successful create, through the return, or when the counter
            // reaches MaxNumberOfRetryAttempts. In the second case the constructor finishes with
            // no server data loaded.
            int nRetry = 0;
            // Holding LockObject for the whole loop stops LoadData and the setters on this
            // instance from interleaving with the create.
            lock (this.LockObject)
            {
                while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session reports the service as down and is not initializing,
                        // no create is attempted: ForceCheckAlive runs and the loop goes round
                        // again. During initialization the create is tried even if the service is
                        // not marked alive.
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                        }
                        else
                        {
                            // Create asks the service for a new board hole and returns its data.
                            // LoadData copies that data into this proxy, assigns its OID and
                            // caches it.
                            Data.Business.Objects.BoardHole data = this.GetChannel().Create();
                            this.LoadData(data);
                            // A successful call marks the service alive, so later calls on this
                            // session skip the ForceCheckAlive branch.
                            this.SessionInstance.IsServiceAlive = true;
                            // Returning inside the lock ends the constructor as soon as one create
                            // succeeds.
                            return;
                        }
                    }
                    catch (CommunicationException exCommunication)
                    {
                        // Communication and socket failures are handed to the helper together with
                        // the counter, so they count toward the retry limit instead of
                        // propagating. Any other exception is logged and rethrown unchanged.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, exCommunication, this.SessionInstance);
                    }
                    catch (SocketException exSocket)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, exSocket, this.SessionInstance);
                    }                    
                    catch (Exception ex)
                    {
                        Logger.DoLog("BoardHole(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BoardHole" /> class with <see cref="Session" />.
        /// </summary> 
        /// <param name="session">SiplacePro transfer manager .NET session.</param>
        public BoardHole(Session session) : 
            base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardHole()");
            }
            // This is the same create-and-load retry loop as the parameterless constructor, but
            // here SessionInstance comes from the session given to the base constructor.
            int nRetry = 0;
            lock (this.LockObject)
            {
                while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                        }
                        else
                        {
                            // The new service object is created and loaded against the session
                            // supplied by the caller.
                            Data.Business.Objects.BoardHole data = this.GetChannel().Create();
                            this.LoadData(data);
                            this.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException exCommunication)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, exCommunication, this.SessionInstance);
                    }
                    catch (SocketException exSocket)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, exSocket, this.SessionInstance);
                    }                    
                    catch (Exception ex)
                    {
                        Logger.DoLog("BoardHole(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BoardHole" /> class with <see cref="Data" /> and parent.
        /// </summary>
        /// <param name="data">Data that specifies initial data.</param>
        /// <param name="parent">Parent object.</param>  
        /// <param name="session">SiplacePro transfer manager .NET session.</param>
        internal BoardHole(Data.Business.Objects.BoardHole data, IObject parent, Session session) : 
            base(session)
        {
            // Objects built from existing service data are parented first, then loaded, then
            // entered in the parent's sub-object cache. This overload passes true for SetParent's
            // second flag, where the association-id overload passes false.
            this.SetParent(parent, true, true);
            this.LoadData(data);
            // Cache registration comes after LoadData because LoadData is where the OID is set,
            // possibly remapped from a negative value.
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BoardHole" /> class with <see cref="Data" />, parent and <see cref="Types.AssociationId" />.
        /// </summary>
        /// <param name="data">Data that specifies initial data.</param>
        /// <param name="parent">Parent object.</param>  
        /// <param name="aid">Association ID.</param>
        /// <param name="session">SiplacePro transfer manager .NET session.</param>  
        internal BoardHole(Data.Business.Objects.BoardHole data, IObject parent, AssociationId aid, Session session) : 
            base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // The association id is stored after loading; OnUpdatedAssociation later sends it to
            // the service as an int.
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification instead of a service call. The base
        /// constructor receives the notification, any update bundled with it is applied through
        /// ProcessUpdateNotification, and the object is marked loaded without LoadData ever
        /// running.
        /// </summary>
        internal BoardHole(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : 
                base(session, notificationCreate)
        {
            this.SetParent(parent, false, true);
            // The object type is set explicitly here because LoadData, which otherwise sets it, is
            // not called on this path.
            this.UpdateObjectType(ObjectType.BoardHole);
            // A create notification may come without an update part. In that case the fields keep
            // their CLR defaults: zero offsets and usage, a zero-valued shape type and a null
            // shape.
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty proxy that is already marked loaded, for an association that has no
        /// data. All fields stay at their defaults until notifications or a Reload fill them.
        /// </summary>
        internal BoardHole(IObject parent, AssociationId aid, Session session) :
            base(session)
        {
            this.SetParent(parent);
            this.UpdateObjectType(ObjectType.BoardHole);
            this._aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Method for loading data from the base class for sub-classes.
        /// </summary>
        /// <param name="data">Data that specifies initial data.</param>
        internal override void LoadDataFromBase(Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The base-class entry point only loads when the data really is a board hole; data of
            // any other type, or null, is ignored without error.
            Data.Business.Objects.BoardHole instance = data as Data.Business.Objects.BoardHole;
            if (instance != null)
            {
                this.LoadData(instance);
            }
        }     
        
        /// <summary>
        /// Method for loading data.
        /// </summary>
        /// <param name="data">Initial data.</param>
        internal void LoadData(Data.Business.Objects.BoardHole data)
        {
            // The copy runs under LockObject, so setters, which take the same lock, never see the
            // fields half updated.
            lock (this.LockObject)
            {
                // A resource object that is already loaded is never overwritten from data.
                // Non-resource objects are overwritten on every call, including from Reload.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading BoardHole with OID: {0}", data.OID_Long);
                // IsLoaded stays false during the copy and is set back to true only at the end. If
                // anything below throws, the object is left marked as not loaded.
                this.IsLoaded = false;

                // Negative OIDs that the session has remapped are replaced before use, and the
                // data object itself is changed. For example, data.OID_Long of -5 with MapOids[-5]
                // = 1200 becomes 1200, so later readers of the same data also see 1200. A negative
                // OID with no mapping is kept as it is.
                if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is fixed before base loading and caching, so both use the final value.
                this.SetOid(data.OID_Long);

                // Base-class fields are loaded after the OID is set and before the object is
                // cached.
                base.LoadData(data);

                // The object is registered as newly created under its final, possibly remapped
                // OID.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
 
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                // The shape type arrives as an int and is cast with no range check, so an unknown
                // number becomes an enum value with no name.
                _fieldShapeType = (BoardHoleShapeType)data.ShapeType_Int;
                _fieldUsage = data.Usage;
                
                // Union Type: Union
                if (data.Shape != null)
                {
                    // Only the type code marked Circular is handled. A non-null shape with any
                    // other type code leaves _fieldShape as it was.
                    if (data.Shape.ObjectType_Int == 779) // Circular
                    {
                        // When the held shape has the same OID, it is reloaded in place, so
                        // references to it stay the same object. Otherwise an instance is fetched
                        // or created through ObjectInstanceHelper, with this hole as its parent.
                        if (_fieldShape != null && _fieldShape.OID_Long == data.Shape.OID_Long)
                        {
                            ((BoardHoleShapeCircular)_fieldShape).LoadData((Data.Business.Objects.BoardHoleShapeCircular)data.Shape);
                        }
                        else
                        {
                            _fieldShape = ObjectInstanceHelper.GetOrCreateBaseInterface<Data.Business.Objects.BoardHoleShapeCircular, BoardHoleShapeCircular>(SessionInstance, (Data.Business.Objects.BoardHoleShapeCircular)data.Shape, this);
                        }
                    }                    
                }
                else
                {
                    // A null shape in the data clears the local shape reference.
                    _fieldShape = null;
                }
                
                // Resource objects are also kept in the static non-server cache, the same cache
                // that OnDeserialization fills.
                if (this.IsResourceObject)
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }

                this.UpdateObjectType(ObjectType.BoardHole);
                // OnLoadDataComplete runs before IsLoaded becomes true, so during that call the
                // object still counts as loading.
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Method loads proxy object freshly from server without using cache.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardHole.Reload()");
            }
            
            // Reload uses the same retry pattern as the constructors but fetches by OID, parent id
            // and server object id. The returned data goes through LoadData, so an already loaded
            // resource object keeps its current fields because of LoadData's early return.
            int nRetry = 0;
            lock (this.LockObject)
            {
                while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                        }
                        else
                        {
                            // The three ids passed here are the ones the service uses to locate
                            // this object on every per-object call in this class.
                            Data.Business.Objects.BoardHole data = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                            this.LoadData(data);
                            this.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException exCommunication)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, exCommunication, this.SessionInstance);
                    }
                    catch (SocketException exSocket)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, exSocket, this.SessionInstance);
                    }                    
                    catch (Exception ex)
                    {
                        Logger.DoLog("BoardHole.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// X-Offset of the hole with respect of the board center.
        /// </summary>
        [RangeValue(-2000, 2000)]
        [DefaultValue(0)]
        [Documentation("Offset in X [mm]")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
            set
            {
                // Setting the value already held returns before any transaction, lock or service
                // call, so no rollback entry is made. double.Equals also treats NaN as equal to
                // NaN. The setter itself performs no check against the declared range.
                if (_fieldOffsetX.Equals(value))
                {
                    return;
                }
                
                // The transaction scope wraps the whole retry loop. Commit is reached once the
                // loop ends, whether through a successful call or by running out of retries, and
                // is skipped only when an exception escapes.
                using (TransactionScope ts = new TransactionScope(this.SessionInstance))
                {
                    int nRetry = 0;
                    lock (this.LockObject)
                    {
                        while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    // The service is updated before anything local changes. If
                                    // this call throws, no rollback entry exists and _fieldOffsetX
                                    // keeps its old value.
                                    this.GetChannel().set_OffsetX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    // The old value is recorded under its property id so
                                    // IUndo.Undo can restore it. This must happen before the field
                                    // is overwritten, or the new value would be recorded instead.
                                    this.RollbackManager.Set(_fieldOffsetX, PropertyId.BoardHole_OffsetX, this);
                                    _fieldOffsetX = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    // break is used instead of return so that the transaction
                                    // commit after the loop still runs.
                                    break;
                                }
                            }
                            catch (CommunicationException exCommunication)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, exCommunication, this.SessionInstance);
                            }
                            catch (SocketException exSocket)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, exSocket, this.SessionInstance);
                            }                            
                            catch (Exception ex)
                            {
                                Logger.DoLog("BoardHole:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Returns or sets Y-Offset of the hole with respect of the board center.
        /// </summary>
        [RangeValue(-2000, 2000)]
        [DefaultValue(0)]
        [Documentation("Offset in Y [mm].")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
            set
            {
                // OffsetY follows the same steps as OffsetX: change detection, then the service
                // update, then the rollback record, then the field write, under the
                // BoardHole_OffsetY property id.
                if (_fieldOffsetY.Equals(value))
                {
                    return;
                }
                
                using (TransactionScope ts = new TransactionScope(this.SessionInstance))
                {
                    int nRetry = 0;
                    lock (this.LockObject)
                    {
                        while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    // As with OffsetX, the service call, the rollback record of
                                    // the old Y and the field write must stay in this order.
                                    this.GetChannel().set_OffsetY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    this.RollbackManager.Set(_fieldOffsetY, PropertyId.BoardHole_OffsetY, this);
                                    _fieldOffsetY = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exCommunication)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, exCommunication, this.SessionInstance);
                            }
                            catch (SocketException exSocket)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, exSocket, this.SessionInstance);
                            }                            
                            catch (Exception ex)
                            {
                                Logger.DoLog("BoardHole:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Returns Type of the holes shape.
        /// </summary>
        [DefaultValue(BoardHoleShapeType.Undefined)]
        [Documentation("Type of the holes shape.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public BoardHoleShapeType ShapeType
        {
            get
            {
                // This property is read-only here. The shape type changes only through LoadData
                // and update notifications, and has no rollback entry.
                return this._fieldShapeType;
            }
        }
        
        /// <summary>
        /// Returns or sets Defines the usage of the board hole (Bitset Types.BoardHoleUsage)
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Defines the usage of the board hole (Bitset Types.BoardHoleUsage)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Usage
        {
            get
            {
                return _fieldUsage;
            }
            set
            {
                // Usage is compared and sent as a whole int. Changing a single bit means writing
                // the complete integer, and no bit-level validation happens on this side.
                if (_fieldUsage.Equals(value))
                {
                    return;
                }
                
                using (TransactionScope ts = new TransactionScope(this.SessionInstance))
                {
                    int nRetry = 0;
                    lock (this.LockObject)
                    {
                        while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    // The service call, the rollback record and the field write
                                    // follow the same order as OffsetX, for the same reason.
                                    this.GetChannel().set_Usage_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    this.RollbackManager.Set(_fieldUsage, PropertyId.BoardHole_Usage, this);
                                    _fieldUsage = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exCommunication)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, exCommunication, this.SessionInstance);
                            }
                            catch (SocketException exSocket)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, exSocket, this.SessionInstance);
                            }                            
                            catch (Exception ex)
                            {
                                Logger.DoLog("BoardHole:int Usage: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Returns or sets Shape of the board hole
        /// </summary>
        [Documentation("Shape of the board hole")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Union)]
        public IBoardHoleShape Shape
        {
            get
            {
                return this._fieldShape;
            }
            set
            {
                // The early return only fires when a shape is already held and equals the new
                // value. When no shape is held, even a null value goes to the service.
                if (_fieldShape != null && _fieldShape.Equals(value))
                {
                    return;
                }
                
                // The new value's session is validated before the transaction and the lock are
                // taken.
                this.ValidateObjectSessionInstances(value);
               
                using (TransactionScope ts = new TransactionScope(this.SessionInstance))
                {
                    int nRetry = 0;
                    lock (this.LockObject)
                    {
                        while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    // A previous shape replaced by a different instance is
                                    // detached from the sub-object cache, with its parent link
                                    // cleared, before the new one is sent. A shape that is the
                                    // same instance is left attached.
                                    if (_fieldShape != null && !object.ReferenceEquals(_fieldShape, value))
                                    {
                                        ((ObjectBase)_fieldShape).RemoveFromSubObjectCacheAndSetParentNull();
                                    }
                                    if (value != null)
                                    {
                                        // Only the shape's OID is sent to the service; the shape
                                        // object itself stays in this proxy.
                                        this.GetChannel().set_Shape_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                        // The old shape reference, which may be null, is recorded
                                        // for undo before the field changes.
                                        this.RollbackManager.Set(_fieldShape, PropertyId.BoardHole_Shape, this);
                                        // The new shape is then parented to this hole and added to
                                        // its sub-object cache, the same steps Undo takes when it
                                        // restores a shape.
                                        _fieldShape = value;
                                        ((ObjectBase)_fieldShape).SetParent(this, false, true);
                                        ((ObjectBase)_fieldShape).AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {                                 
                                        // Clearing the shape sends a null OID, and the old
                                        // reference is still recorded for undo.
                                        this.GetChannel().set_Shape_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                        this.RollbackManager.Set(_fieldShape, PropertyId.BoardHole_Shape, this);
                                        _fieldShape = null;
                                    }

                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exCommunication)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, exCommunication, this.SessionInstance);
                            }
                            catch (SocketException exSocket)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, exSocket, this.SessionInstance);
                            }                            
                            catch (Exception ex)
                            {
                                Logger.DoLog("BoardHole:ProxyBizi.IBoardHoleShape Shape: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
                // This runs after the transaction has committed and outside the lock, and triggers
                // BusinessRuleReload for the new shape.
                this.OnBusinessRuleCheckSetShape();
            }
        }

        /// <summary>
        /// Returns Diameter of the hole.
        /// </summary>
        [Model(false)]
        public double BoardHoleCircularDiameter
        {
            get
            {
                // No local field backs this value, and it is not part of the model (Model(false)).
                // Each read is a service call. When SessionInstance is null, or the retry loop
                // runs out, the default 0 is returned.
                double value = 0;
                int nRetry = 0;
                if (this.SessionInstance != null)
                {
                    lock (this.LockObject)
                    {
                        while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    value = this.GetChannel().get_BoardHoleCircularDiameter_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }                               
                            }
                            catch (CommunicationException exCommunication)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, exCommunication, this.SessionInstance);
                            }
                            catch (SocketException exSocket)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, exSocket, this.SessionInstance);
                            }                            
                            catch (Exception ex)
                            {
                                Logger.DoLog("BoardHole:double BoardHoleCircularDiameter: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }

                return value;
            }
            set           
            {
                // This setter has no equality check and records nothing with the rollback manager,
                // so IUndo.Undo has no case for it. Only the service is updated; _fieldShape is
                // not touched here.
                using (TransactionScope ts = new TransactionScope(this.SessionInstance))
                {
                    int nRetry = 0;
                    lock (this.LockObject)
                    {
                        while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    this.GetChannel().set_BoardHoleCircularDiameter_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exCommunication)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, exCommunication, this.SessionInstance);
                            }
                            catch (SocketException exSocket)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, exSocket, this.SessionInstance);
                            }                            
                            catch (Exception ex)
                            {
                                Logger.DoLog("BoardHole:double BoardHoleCircularDiameter: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Returns TRUE if BoardHoleUsage has flag MechCentering set.
        /// </summary>
        [Model(false)]
        public bool BoardHoleUsageMechCentering
        {
            get
            {
                // This value is read from the service on every access and returns false when there
                // is no session or the retries run out. It is described as a flag within Usage,
                // but _fieldUsage is neither read nor changed here.
                bool value = false;
                int nRetry = 0;
                if (this.SessionInstance != null)
                {
                    lock (this.LockObject)
                    {
                        while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    value = this.GetChannel().get_BoardHoleUsageMechCentering_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }                               
                            }
                            catch (CommunicationException exCommunication)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, exCommunication, this.SessionInstance);
                            }
                            catch (SocketException exSocket)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, exSocket, this.SessionInstance);
                            }                            
                            catch (Exception ex)
                            {
                                Logger.DoLog("BoardHole:bool BoardHoleUsageMechCentering: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }

                return value;
            }
            set           
            {
                // The flag is written on the service only. _fieldUsage keeps its old value here;
                // LoadData and Usage update notifications are the paths that refresh that field.
                using (TransactionScope ts = new TransactionScope(this.SessionInstance))
                {
                    int nRetry = 0;
                    lock (this.LockObject)
                    {
                        while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    this.GetChannel().set_BoardHoleUsageMechCentering_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exCommunication)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, exCommunication, this.SessionInstance);
                            }
                            catch (SocketException exSocket)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, exSocket, this.SessionInstance);
                            }                            
                            catch (Exception ex)
                            {
                                Logger.DoLog("BoardHole:bool BoardHoleUsageMechCentering: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// On updated association.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardHole.OnUpdatedAssociation()");
            }

            // The retry pattern is the same as the constructors', but a successful call returns
            // without changing any local state.
            int nRetry = 0;
            lock (this.LockObject)
            {
                while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                        }
                        else
                        {
                            // The stored association id is sent as an int, together with the ids
                            // this call passes to identify the object.
                            this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)this._aid);
                            this.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException exCommunication)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, exCommunication, this.SessionInstance);
                    }
                    catch (SocketException exSocket)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, exSocket, this.SessionInstance);
                    }                    
                    catch (Exception ex)
                    {
                        Logger.DoLog("BoardHole.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Get wcf channel.
        /// </summary>
        /// <returns>Wcf channel.</returns>
        private Service.Business.Objects.IBoardHole GetChannel()
        {
            // A channel is looked up through SessionManager on every call, keyed by the contract
            // name and this object's session, so each remote call goes through the session this
            // proxy belongs to.
            return SessionManager.GetChannel<Service.Business.Objects.IBoardHole>("IBoardHole", this.SessionInstance);
        }
        
        /// <summary>
        /// Gets the native WCF proxy.
        /// </summary>
        /// <returns>Native WCF proxy.</returns>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // Exposes the same channel that the constructors, Reload and the property accessors
            // use.
            return this.GetChannel();
        }
        
        /// <summary>
        /// Processes a create notification.
        /// </summary>
        /// <param name="notificationCreate">Defines a notification that a new sub-object was created on proxy.</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The association id from the notification picks the slot the new sub-object belongs
            // to. Only the shape slot is handled here; any other id goes to
            // OnCustomProcessCreateNotification.
            switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.BoardHole_m_spShape:
                    // In the shape slot, only circular shapes are created; a notification naming
                    // another object type is ignored.
                    if ((ObjectType)notificationCreate.ObjectType_Int == ObjectType.BoardHoleShapeCircular)
                    {
                        // A new circular shape is created only when no shape is held or the held
                        // one has OID 0. A held shape with a non-zero OID is kept, so a repeated
                        // notification does not replace it.
                        if (_fieldShape == null || _fieldShape.OID_Long == 0)
                        {
                            _fieldShape = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<BoardHoleShapeCircular>(this.SessionInstance, notificationCreate, this);
                        }
                    }
                    break;
                default:
                    this.OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Processes a delete of a sub-object notification.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">OID of deleted sub-object.</param>
        /// <returns>Defines whether the deleted object was found in this proxy object.</returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The shape is the only sub-object handled here, so a delete matches when its OID
            // equals the shape's. The shape is then removed from the named server parent when
            // there is one, the local reference is cleared and true is returned.
            if (_fieldShape != null && _fieldShape.OID_Long == nDeleteSubObjectOid)
            {
                if (this.ServerParentNamed != null)
                {
                    this.ServerParentNamed.RemoveSubObject(_fieldShape);
                }
                _fieldShape = null;
                return true;
            }
            else
            {
                // Other OIDs go to OnCustomProcessDeleteSubObjectNotification, and its answer
                // decides whether the delete counts as found.
                return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
            }
        }

        /// <summary>
        /// Processes an update notification.
        /// </summary>
        /// <param name="notificationUpdate">Defines the notification data that all updated values are incorporated into, so that only one notification is sent.</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Each packet carries one property change with its version; packets are applied in the
            // order they arrive, without taking LockObject.
            foreach (var packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.BoardHole_OffsetX:
                        // The field is passed by reference together with the property id and the
                        // packet version, so SetVersionAndUpdate writes the field directly and no
                        // setter or service call is involved.
                        this.SetVersionAndUpdate<double>(PropertyId.BoardHole_OffsetX, nVersion, ref _fieldOffsetX, (double)packet.NewValue);
                        break;
                    case PropertyId.BoardHole_OffsetY:
                        this.SetVersionAndUpdate<double>(PropertyId.BoardHole_OffsetY, nVersion, ref _fieldOffsetY, (double)packet.NewValue);
                        break;
                    case PropertyId.BoardHole_ShapeType:
                        // The shape type is changed here from a boxed enum value; apart from
                        // LoadData, this is the only place in this class where it changes.
                        this.SetVersionAndUpdate<BoardHoleShapeType>(PropertyId.BoardHole_ShapeType, nVersion, ref _fieldShapeType, (BoardHoleShapeType)packet.NewValue);
                        break;
                    case PropertyId.BoardHole_Usage:
                        this.SetVersionAndUpdate<int>(PropertyId.BoardHole_Usage, nVersion, ref _fieldUsage, (int)packet.NewValue);
                        break;
                                       // The shape packet carries a long OID rather than an
                                       // object, and SetVersionAndUpdateInterface receives that
                                       // OID to resolve into the shape reference.
                                       case PropertyId.BoardHole_Shape:
                       this.SetVersionAndUpdateInterface<IBoardHoleShape>(PropertyId.BoardHole_Shape, nVersion, ref _fieldShape, (long)packet.NewValue);
                        break;
                    default:
                        // Packets for property ids with no case here go to
                        // OnCustomProcessUpdateNotification.
                        this.OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Finds the OID for the current proxy or its descendants. It will search in this order: current proxy, reference sub-objects, containment sub-objects.
        /// </summary>
        /// <param name="nOid">Oid value to search for.</param>
        /// <returns>Object if found, otherwise returns null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overloads only widen the OID to long and forward the call; every int maps to
            // the same long value.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Finds the OID for the current proxy or its descendants. It will search in this order: current proxy, reference sub-objects, containment sub-objects.
        /// </summary>
        /// <param name="nOid">Oid value to search for.</param>
        /// <returns>Object if found, otherwise returns null.</returns>
        public override IObject FindObject(long nOid)
        {
            IObject oiFoundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardHole[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            
            try
            {
                // The search itself is delegated to InternalFindObject; this wrapper only adds
                // logging.
                oiFoundObject = this.InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardHole.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The outcome is logged in the finally block, so when InternalFindObject throws, a
                // "did not find" entry is written as well before the exception propagates.
                if (oiFoundObject != null)
                {
                    Logger.DoLog("BoardHole[{2}].FindObject({0}) found object type: {1}", nOid, oiFoundObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("BoardHole[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }

            return oiFoundObject;
        }

        /// <summary>
        /// Finds the OID for the current proxy or its descendants. It will search in this order: current proxy, reference sub-objects, containment sub-objects.
        /// </summary>
        /// <param name="nOid">Oid value to search for.</param>
        /// <returns>Object if found, otherwise returns null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds the OID for the current proxy or its descendants. It will search in this order: current proxy, reference sub-objects, containment sub-objects.
        /// </summary>
        /// <param name="nOid">Oid value to search for.</param>
        /// <returns>Object if found, otherwise returns null.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject oiFoundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardHole[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }
            
            try
            {
                // The deep search is delegated to InternalFindObjectDeep and logged the same way
                // as FindObject, including the "did not find" entry on exceptions.
                oiFoundObject = this.InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardHole.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (oiFoundObject != null)
                {
                    Logger.DoLog("BoardHole[{2}].FindObjectDeep({0}) found object type: {1}", nOid, oiFoundObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("BoardHole[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }

            return oiFoundObject;
        }
        
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the logging and the try, so a null dictionary raises
            // ArgumentNullException without an error log entry.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardHole[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }
         
            try
            {
                // The collection is done by InternalGetChildServerObjects, which adds entries to
                // the caller's dictionary.
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardHole.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The final log reports the dictionary's total count, which includes any entries
                // the caller added before this call.
                Logger.DoLog("BoardHole[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            // As in GetChildServerObjects, a null list is rejected before anything is added or
            // logged.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardHole.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Finds a Server Object in the server objects dictionary to grab the working Session instance.
        /// </summary>
        /// <param name="nServerObjectId">ServerObjectId to search for.</param>
        /// <returns>Found ServerObject otherwise returns null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds a Server Object in the server objects dictionary to grab the working Session instance.
        /// </summary>
        /// <param name="nServerObjectId">ServerObjectId to search for.</param>
        /// <returns>Found ServerObject otherwise returns null.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject oiFoundServerObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardHole[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
            try
            {
                // The search is delegated to InternalFindServerObject, which starts at the shape
                // and never matches this object itself.
                oiFoundServerObject = this.InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardHole.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (oiFoundServerObject != null)
                {
                    Logger.DoLog("BoardHole[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, oiFoundServerObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("BoardHole[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }

            return oiFoundServerObject;
        }
        
        /// <summary>
        /// Determines if the current object is referenced in the hierarchy. This is checking by going down to the first server object.
        /// </summary>
        /// <param name="nOid">Oid value to search for.</param>
        /// <returns>True if the object is referenced,otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Determines if the current object is referenced in the hierarchy. This is checking by going down to the first server object.
        /// </summary>
        /// <param name="nOid">Oid value to search for.</param>
        /// <returns>True if the object is referenced,otherwise false.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool blIsReferenced = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardHole[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }
            
            try
            {
                // The answer comes from InternalIsReferencedInHierarchy; this wrapper adds logging
                // only.
                blIsReferenced = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardHole.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The result is logged in finally, so when the search throws, the default false is
                // logged before the exception is rethrown.
                Logger.DoLog("BoardHole[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, blIsReferenced, this.OID_Long);
            }

            return blIsReferenced;
        }

        /// <summary>
        /// Undos the last persistent update.
        /// </summary>
        /// <param name="operation">Operation to be undone.</param>
        void IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            // Only the first property in the operation is undone. Its stored value is the one that
            // RollbackManager.Set recorded before the last change.
            var undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object objOrigininalDataValue = undoProperty.Value;
            switch (propertyId)
            {
                case PropertyId.BoardHole_OffsetX:
                    // The current value is logged and then swapped with the stored original. This
                    // restores the local field without any service call.
                    Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + ((objOrigininalDataValue != null) ? objOrigininalDataValue.ToString() : null) + "].", "Undo");
                    object objOffsetX = (object)_fieldOffsetX;
                    // The cast unboxes the stored object, so it has to be a boxed double; any
                    // other boxed type throws InvalidCastException.
                    _fieldOffsetX = (double)objOrigininalDataValue;
                    objOrigininalDataValue = objOffsetX;
                    break;
                case PropertyId.BoardHole_OffsetY:
                    Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + ((objOrigininalDataValue != null) ? objOrigininalDataValue.ToString() : null) + "].", "Undo");
                    object objOffsetY = (object)_fieldOffsetY;
                    _fieldOffsetY = (double)objOrigininalDataValue;
                    objOrigininalDataValue = objOffsetY;
                    break;
                case PropertyId.BoardHole_Usage:
                    Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldUsage.ToString() + "] Orig Value = [" + ((objOrigininalDataValue != null) ? objOrigininalDataValue.ToString() : null) + "].", "Undo");
                    object objUsage = (object)_fieldUsage;
                    // Usage is swapped the same way and must hold a boxed int. ShapeType has no
                    // case because it has no setter and therefore no rollback entry.
                    _fieldUsage = (int)objOrigininalDataValue;
                    objOrigininalDataValue = objUsage;
                    break;
                case PropertyId.BoardHole_Shape:
                    Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + (_fieldShape?.ToString()) + "] Orig Value = [" + ((objOrigininalDataValue != null) ? objOrigininalDataValue.ToString() : null) + "].", "Undo");
                    // Restoring a shape first detaches the current one if it is a different
                    // instance. The restored shape is then reparented to this hole and added to
                    // its sub-object cache, the same steps the Shape setter takes. A restored null
                    // just clears the reference.
                    if (_fieldShape != null && !object.ReferenceEquals(_fieldShape, (IBoardHoleShape)objOrigininalDataValue))
                    {
                        ((ObjectBase)_fieldShape).RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    IBoardHoleShape objShape = _fieldShape;
                    _fieldShape = (IBoardHoleShape)objOrigininalDataValue;
                    if (_fieldShape != null)
                    {
                        ((ObjectBase)_fieldShape).SetParent(this, false, true);
                        ((ObjectBase)_fieldShape).AddToServerObjectSubObjectCache(this);
                    }
                    objOrigininalDataValue = objShape;
                    break;
                default:
                    // Property ids with no case here go to OnCustomUndo.
                    objOrigininalDataValue = this.OnCustomUndo(propertyId, objOrigininalDataValue);
                    break;
            }
        }
            
        /// <summary>
        /// Finds the OID in the current proxy's reference sub-objects (top layer).
        /// </summary>
        /// <param name="nOid">Oid value to search for.</param>
        /// <returns>Object if found, otherwise returns null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Finds the OID in the current proxy's reference sub-objects (top layer).
        /// </summary>
        /// <param name="nOid">Oid value to search for.</param>
        /// <returns>Object if found, otherwise returns null.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            IObject oiReturn;
            try
            {
                // The search order is this object, then the shape by its OID, then the inside of
                // the shape, then OnInternalFindObject; the first match wins.
                if (this.OID_Long == nOid)
                {
                    oiReturn = this;
                }
                else
                {
                    IObject foundObject = null;
                    if (_fieldShape != null)
                    {
                        if (_fieldShape.OID_Long == nOid)
                        {
                            return _fieldShape;
                        }
                        // The shape is cast to InternalIObject to reach its internal search. A
                        // shape that does not implement it throws InvalidCastException, which is
                        // logged and rethrown.
                        foundObject = ((InternalIObject)_fieldShape).InternalFindObject(nOid);
                        if (foundObject != null)
                        {
                            return foundObject;
                        }                       
                    }
                    // OnInternalFindObject is consulted only when neither this object nor the
                    // shape's subtree matched, and its result, possibly null, is returned as is.
                    foundObject = this.OnInternalFindObject(nOid);
                    oiReturn = foundObject;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardHole.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

            return oiReturn;
        }
        
        /// <summary>
        /// Finds the OID for the current proxy or its descendants. It will search in this order: current proxy, reference sub-objects, containment sub-objects.
        /// </summary>
        /// <param name="nOid">Oid value to search for.</param>
        /// <returns>Object if found, otherwise returns null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds the OID for the current proxy or its descendants. It will search in this order: current proxy, reference sub-objects, containment sub-objects.
        /// </summary>
        /// <param name="nOid">Oid value to search for.</param>
        /// <returns>Object if found, otherwise returns null.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject foundObject = null;
                // The deep search follows the same order as InternalFindObject but descends into
                // the shape with InternalFindObjectDeep.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldShape != null)
                {
                    if (_fieldShape.OID_Long == nOid)
                    {
                        return _fieldShape;
                    }
                    foundObject = ((InternalIObject)_fieldShape).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }                   
                }
                // When nothing in the shape's subtree matched, OnInternalFindObjectDeep gives the
                // final answer.
                foundObject = this.OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardHole.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds a Server Object in the server objects dictionary to grab the working Session instance.
        /// </summary>
        /// <param name="nServerObjectId">ServerObjectId to search for.</param>
        /// <returns>Found ServerObject otherwise returns null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds a Server Object in the server objects dictionary to grab the working Session instance.
        /// </summary>
        /// <param name="nServerObjectId">ServerObjectId to search for.</param>
        /// <returns>Found ServerObject otherwise returns null.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject oiFoundChild = null;

                // Unlike the object searches, this object's own OID is not compared. Only the
                // shape's subtree and OnInternalFindServerObject are searched for the server
                // object id.
                if (_fieldShape != null)
                {
                    oiFoundChild = ((InternalIObject)_fieldShape).InternalFindServerObject(nServerObjectId);
                    if (oiFoundChild != null)
                    {
                        return oiFoundChild;
                    }                   
                }

                oiFoundChild = this.OnInternalFindServerObject(nServerObjectId);
                return oiFoundChild;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardHole.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before descending. A call made with level 2 passes level 3
                // to both the shape and OnInternalGetChildServerObjects.
                nHierarchyLevel++;
                if (_fieldShape != null)
                {
                    // Resource shapes are skipped, so nothing is collected from their subtree
                    // here.
                    if (!_fieldShape.IsResourceObject)
                    {
                        ((InternalIObject)_fieldShape).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardHole.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            try
            {
                // This object is always added first. A shape contributes its own sub-objects only
                // when it is neither a resource nor a named object; otherwise it is left out
                // entirely.
                childObjects.Add(this);
                if (_fieldShape != null)
                {
                    if (!_fieldShape.IsResourceObject)
                    {
                        if (!_fieldShape.IsNamedObject)
                        {
                            ((InternalIObject)_fieldShape).InternalGetChildSubObjects(childObjects);
                        }                       
                    }
                }
                // OnInternalGetChildSubObjects runs after the shape, so anything it adds comes
                // after the shape's entries.
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardHole.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Determines if the current object is referenced in the hierarchy. This is checking by going down to the first server object.
        /// </summary>
        /// <param name="nOid">Oid value to search for.</param>
        /// <returns>True if the object is referenced,otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Determines if the current object is referenced in the hierarchy. This is checking by going down to the first server object.
        /// </summary>
        /// <param name="nOid">Oid value to search for.</param>
        /// <returns>True if the object is referenced,otherwise false.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Returns true as soon as this object, the shape, or anything beneath the shape
                // has the OID; otherwise OnInternalIsReferencedInHierarchy decides.
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldShape != null)
                {
                    if (_fieldShape.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldShape).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardHole.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
   
        /// <summary>
        /// Defines the OnBusinessRuleCheckSetShape
        /// </summary>
        private void OnBusinessRuleCheckSetShape()
        {
            // Reloads the business rules after a shape change. It is called only from the Shape
            // setter, once that setter's transaction has committed.
            this.BusinessRuleReload();
        }
    }
}
