/*
 * Client-side proxy for one dip-area object that hangs under a parent on the server. It keeps the
 * flux thickness and an optional DipAreaRect child as local copies, while the four corner offsets
 * are read and written straight through the IDipAreaFixDepth channel on every access. Every server
 * call runs under LockObject inside the same retry loop, which checks the session's alive flag,
 * hands communication and socket failures to ReliableChannelHelper and rethrows anything else.
 * Constructors and Reload pass server data to LoadData, which maps temporary OIDs, registers the
 * object in the session cache and reuses or replaces the DipAreaRect proxy. Create, update and
 * delete notifications then keep the local copies current, the FluxThickness setter records the
 * old value for rollback, which IUndo restores, and the Find and GetChild methods walk this
 * object, its DipAreaRect and the custom hooks in a fixed order.
 */
#pragma warning disable 1587
#region Header  
//+-----------------------------------------------------------------------------
//
//  Description: 
//
//      Proxy-class for interface IDipAreaFixDepth
//
//------------------------------------------------------------------------------
#endregion Header

using System;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using System.Collections.Generic;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.Linq;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Class Declaration

    /// <summary>
    /// Implements class which represents IDipAreaFixDepth object in Siplace server.
    /// </summary>
    /// <remarks>
    /// </remarks>
    [Serializable] 
    public sealed class DipAreaFixDepth : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        #region Constructor

        /// <summary>
        /// Creating a new instance of class DipAreaFixDepth.
        /// </summary>
        ///
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipAreaFixDepth(ProxyArch.Session session) if you are connecting to more than one adapter.")]    
        public DipAreaFixDepth()
        {
            // The debug check keeps the start message out of the log unless debug logging is on.
            // The error message in the catch below is logged at every level.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaFixDepth()");
            }

            // The counter is shared by reference with ReliableChannelHelper. Only the helpers
            // change it, so they decide how many attempts are made before the loop gives up.
            int retryCounter = 0;
            // Holding LockObject for the whole loop means no other locked member of this proxy,
            // such as a setter, LoadData or Reload, can run while the object is being created on
            // the server.
            lock (LockObject)
            {
                
                // The loop ends in one of three ways: a successful Create returns, an exception
                // escapes, or the helpers raise retryCounter to MaxNumberOfRetryAttempts. In the
                // last case the constructor finishes without having loaded any data and without
                // throwing.
                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // A session marked dead, with no initialization in progress, is probed
                        // before any real call is made. During initialization the call is tried
                        // even if the alive flag is false.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                        }
                        else
                        {
                            // Create asks the server for a new object. The returned data object
                            // goes through LoadData, which sets the OID and the local fields, so
                            // the proxy is usable once the constructor returns.
                            LoadData(GetChannel().Create());
                            // A successful round trip marks the session alive again, so later
                            // calls on any proxy of this session skip the ForceCheckAlive branch.
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException caughtException)
                    {
                        // Transport failures do not leave the loop. The helper gets the counter
                        // and the exception, and the loop tries again while the counter is still
                        // under the limit.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException caughtException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any exception that is neither a CommunicationException nor a
                        // SocketException is logged and rethrown unchanged, so it is never
                        // retried.
                        Logger.DoLog("DipAreaFixDepth(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;  
                    }
                }
            }
        }

              
        /// <summary>
        /// Creating a new instance of class DipAreaFixDepth.
        /// </summary>
        /// <param name="session"> the session hosting this object </param>
        public DipAreaFixDepth(Session session) : base(session)
        {
            // This overload runs the same create-and-retry sequence as the parameterless one, but
            // passes the session to the base class, so SessionInstance refers to that session.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaFixDepth()");
            }

            int retryCounter = 0;
            lock (LockObject)
            {
                
                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                        }
                        else
                        {
                            // As in the other public constructor, constructing this proxy creates
                            // a new object on the server, so it should not be used just to wrap
                            // existing data.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException caughtException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException caughtException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("DipAreaFixDepth(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;  
                    }
                }
            }
        }
        
        #endregion Constructor

        #region Custom Constructor

        /// <summary>
        /// Creating a new instance of class DipAreaFixDepth belonging to a parent.
        /// </summary>
        /// <param name="data"> the server object </param> 
        /// <param name="parent"> the parent object, to which this object will be assigned </param> 
        /// <param name="session"> the session hosting this object </param>
        internal DipAreaFixDepth(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaFixDepth data, IObject parent, Session session) : base(session)
        {
            // Used when the parent already holds server data for this child. The parent is set
            // before LoadData so it is in place when the load registers the object and builds the
            // DipAreaRect child with this object as its parent.
            SetParent(parent, true, true);
            LoadData(data);
                        
            // Registration with the parent's sub-object cache comes last, after the OID has been
            // set by LoadData.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Called by the ObjectInstanceHelper to create a proxy object.
        /// Passing an AID. This way the ObjectCache in the object will not be used but in the parent
        /// </summary>
        /// <param name="data"> the server object </param>
        /// <param name="parent"> the parent object, to which this object will be assigned </param>
        /// <param name="aid"> the association id in the parent object </param>
        /// <param name="session">the session hosting this object</param>
        internal DipAreaFixDepth(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaFixDepth data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            // Unlike the constructor above, the second SetParent argument is false here, and the
            // association id is kept in _aid for later OnUpdatedAssociation calls.
            SetParent(parent, false, true);
            
            LoadData(data);
            // _aid is assigned after LoadData, so it is not yet set while LoadData runs.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a server create notification rather than a data object. The
        /// notification also goes to the base constructor, and no channel call is made.
        /// </summary>
        internal DipAreaFixDepth(IObject parent, NotificationCreateSubObject notificationCreate, Session session): base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.DipAreaFixDepth);

            
            // A create notification may carry initial property values. When present they are
            // applied through the same packet handling used for later updates.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The object counts as loaded even if no update packet came with the notification. Its
            // fields then keep their initial values: FluxThickness 100 and no DipAreaRect.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor need for the OibObjectFactory to create an empty place holder for this object.
        /// </summary>
        /// <param name="parent">the parent object, to which this object will be assigned</param>
        /// <param name="aid">the association id in the parent object</param>
        /// <param name="session">the session hosting this object</param>
        internal DipAreaFixDepth(IObject parent, AssociationId aid, Session session) : base(session)
        {
            // Creates an empty placeholder with only parent, type and association id set. It is
            // marked loaded, so the fields keep their defaults until notifications or a Reload
            // fill them.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.DipAreaFixDepth);

            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion Custom Constructor

        #region Server Methods

        /// <summary>
        /// Loads the state of object stored in the server. This method is used internally by the OIB framework.
        /// </summary>
        /// <param name="data"> the server object </param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {  
            // The base-typed entry point accepts any server data object. A null, or data of
            // another type, makes the "as" cast yield null and the call does nothing.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaFixDepth object_iDataDipAreaFixDepth = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaFixDepth;

            if (object_iDataDipAreaFixDepth != null)
            {
                LoadData(object_iDataDipAreaFixDepth);
            }
        }

        /// <summary>
        /// Loads the state of object stored in the server. This method is used internally by the OIB framework.
        /// </summary>
        /// <param name="data"> the server object </param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaFixDepth data)
        {            
            // LoadData runs under LockObject, so it cannot overlap a setter or a server call on
            // the same proxy.
            lock (LockObject)
            {
                // A resource object that has already been loaded is never overwritten. This also
                // applies to Reload and to the create constructors, which all go through this
                // method.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading DipAreaFixDepth with OID: {0}", data.OID_Long);
                // IsLoaded is false while the fields are being replaced and goes back to true only
                // at the end. If any step throws, the object stays marked as not loaded.
                IsLoaded = false;


                // A negative OID marks an object the server knows only by a temporary id. If the
                // session has mapped it, the permanent id is written back into the data object
                // itself before use. For example, an incoming -5 with MapOids[-5] = 1234 is loaded
                // as 1234. Negative ids with no mapping are kept as they are.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before base.LoadData and before the cache registration, which is
                // keyed by OID_Long.
                SetOid(data.OID_Long);

                base.LoadData(data);
                // The object is added to the session cache of newly created non-server objects
                // under its final OID, so it can be found by that id.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                             
                // Flux thickness is copied by value. A later server change reaches this field only
                // through another LoadData or an update notification.
                _fieldFluxThickness = data.FluxThickness;

                if (data.DipAreaRect != null)
                {
                    // The existing DipAreaRect proxy is reloaded in place only when both its OID
                    // and its object type match the incoming data. For example, a held rectangle
                    // with OID 40 and incoming data with OID 40 and the same type is updated, and
                    // any code holding a reference keeps a live object. A different OID or type
                    // gets a new proxy instead.
                    if (_fieldDipAreaRect != null && _fieldDipAreaRect.OID_Long == data.DipAreaRect.OID_Long && (int)_fieldDipAreaRect.ObjectType == data.DipAreaRect.ObjectType_Int)
                    {
                        _fieldDipAreaRect.LoadData(data.DipAreaRect);
                    }
                    else
                    {
                        // Otherwise the helper returns a proxy for the incoming rectangle with
                        // this object as parent and the association id for this slot. The old
                        // proxy reference is dropped from this field.
                        _fieldDipAreaRect = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRect, DipAreaRect>(SessionInstance, data.DipAreaRect, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.DipAreaFixDepth_m_spDipAreaRect, false);
                    }
                }
                else
                {
                    // A null rectangle in the data clears the child, so a rectangle removed on the
                    // server disappears from the proxy as well.
                    _fieldDipAreaRect = null;
                }
                               
                // Resource objects are also kept in the static non-server cache. OnDeserialization
                // does the same again after a deserialized object is rebuilt.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The object type and the OnLoadDataComplete hook are applied after all fields are
                // set, so the hook sees the fully loaded state.
                UpdateObjectType(ObjectType.DipAreaFixDepth);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads the state of current object with the latest data from the server.
        /// </summary>
        public override void Reload()
        {

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaFixDepth.Reload()");
            }

            // Reload uses the same retry scheme as the constructors. It exits silently, with the
            // old state kept, if the helpers use up the retry budget.
            int retryCounter = 0;
            lock (LockObject)
            {
                
                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                        }
                        else
                        {
                            // The server looks the object up by its own OID, the parent's id and
                            // the owning server object's id. All three must be current for the
                            // reload to find the right object.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaFixDepth data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            // LoadData skips the update for a resource object that is already
                            // loaded, so for such objects the fetched data is not applied.
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException caughtException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException caughtException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("DipAreaFixDepth.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;  
                    }
                }
            }
        }

        #endregion Server Methods
            
        #region Properties

        #region FluxThickness

        /// <summary>
        /// The property FluxThickness as defined in the Component shapes tool.
        /// </summary>
        /// <remarks>
        ///
        /// </remarks>
        [RangeValue(0, 999999)]
        [DefaultValue(100)]
        [Documentation(@"Defines the thickness (level) of the dip flux. This attribute uses the optimizer to bind with the flux thickness, which is defined in the component shapes dip handling info. Unit is [micro meter]")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int FluxThickness
        {
            get
            {
                return _fieldFluxThickness;
            }
            set
            {
                // Setting the current value returns at once. No transaction is opened, no server
                // call is made and no rollback entry is recorded.
                if(_fieldFluxThickness.Equals(value))
                {
                    return;
                }
                // The transaction scope groups the server write and the rollback entry. Commit
                // happens only after the loop. An exception thrown out of the loop leaves the
                // using block without Commit.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    // The retry loop is the same as in the constructors. Here break, instead of
                    // return, is used so that scope.Commit still runs after a successful write.
                    int retryCounter=0;
                    lock (LockObject)
                    {
                        
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The server is written first. If the call fails, the rollback
                                    // entry and the local field below are not touched, so the
                                    // proxy keeps the value the server still has.
                                    GetChannel().set_FluxThickness_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The old value must be recorded before the field is
                                    // overwritten on the next line. RollbackManager gets the
                                    // pre-change value, the property id and this proxy, and
                                    // IUndo.Undo later uses them to restore FluxThickness.
                                    RollbackManager.Set(_fieldFluxThickness, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipAreaFixDepth_FluxThickness, this);
                                    _fieldFluxThickness = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException caughtException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException caughtException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("DipAreaFixDepth:int FluxThickness: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit is reached whether the loop ended with a successful write or because
                    // the retry counter reached the limit.
                    scope.Commit();
                }
            }
        }
        #endregion FluxThickness
        #region DipAreaRect

        /// <summary>
        /// The property DipAreaRect as defined in the Component shapes tool.
        /// </summary>
        /// <remarks>
        ///
        /// </remarks>
        [Documentation(@"Descripes the area where components can be dipped geometrically.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public DipAreaRect DipAreaRect
        {
            get
            {
                return _fieldDipAreaRect;
            }
        }

        #endregion DipAreaRect
        #region DipAreaCorner1OffsetX

        /// <summary>
        /// The property DipAreaCorner1OffsetX as defined in the Component shapes tool.
        /// </summary>
        /// <remarks>
        /// The x value of corner 1 for this rectangle. UoM is μm
        ///
        /// </remarks>
        [Model(false)]
        public double DipAreaCorner1OffsetX
        {
            get
            {
                // Corner offsets have no local field. Each read is a fresh server round trip, and
                // the default of 0.0 is returned when there is no session or when the retry loop
                // runs out without a successful call.
                double retValue = default(double);
                int retryCounter=0;
                // Only the getters guard against a missing session. The setters and the other
                // server calls use SessionInstance directly.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The value is read by the object's OID, its parent id and the
                                    // owning server object's id, the same key used by the setter
                                    // and by Reload.
                                    retValue = GetChannel().get_DipAreaCorner1OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException caughtException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException caughtException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("DipAreaFixDepth:double DipAreaCorner1OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return retValue;
            }
            set
            {
                // Unlike FluxThickness, this setter does not compare against the current value and
                // records no rollback entry. Every assignment costs one server write inside its
                // own transaction scope, and the new value is seen only by the next get.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryCounter=0;
                    lock (LockObject)
                    {
                        
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // Nothing is cached locally, so after a successful write the
                                    // getter's next server call returns whatever the server now
                                    // holds.
                                    GetChannel().set_DipAreaCorner1OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException caughtException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException caughtException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("DipAreaFixDepth:double DipAreaCorner1OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        #endregion DipAreaCorner1OffsetX
        #region DipAreaCorner1OffsetY

        /// <summary>
        /// The property DipAreaCorner1OffsetY as defined in the Component shapes tool.
        /// </summary>
        /// <remarks>
        /// The y value of corner 1 for this rectangle. UoM is μm
        ///
        /// </remarks>
        [Model(false)]
        public double DipAreaCorner1OffsetY
        {
            get
            {
                // The Y offset of corner 1 follows the same uncached read path. Two reads in a row
                // can return different values if the server changes in between.
                double retValue = default(double);
                int retryCounter=0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    retValue = GetChannel().get_DipAreaCorner1OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException caughtException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException caughtException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("DipAreaFixDepth:double DipAreaCorner1OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return retValue;
            }
            set
            {
                // The Y offset of corner 1 is written like X. There is no equality check and no
                // rollback entry, and Commit runs after the retry loop.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryCounter=0;
                    lock (LockObject)
                    {
                        
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    GetChannel().set_DipAreaCorner1OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException caughtException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException caughtException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("DipAreaFixDepth:double DipAreaCorner1OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        #endregion DipAreaCorner1OffsetY
        #region DipAreaCorner2OffsetX

        /// <summary>
        /// The property DipAreaCorner2OffsetX as defined in the Component shapes tool.
        /// </summary>
        /// <remarks>
        /// The x value of corner 2 for this rectangle. UoM is μm
        ///
        /// </remarks>
        [Model(false)]
        public double DipAreaCorner2OffsetX
        {
            get
            {
                // Corner 2 X is read on every access, and 0.0 is returned when there is no session
                // or no successful call.
                double retValue = default(double);
                int retryCounter=0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    retValue = GetChannel().get_DipAreaCorner2OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException caughtException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException caughtException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("DipAreaFixDepth:double DipAreaCorner2OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return retValue;
            }
            set
            {
                // Corner 2 X is written through a transaction scope with the same retry handling
                // as the other corner setters.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryCounter=0;
                    lock (LockObject)
                    {
                        
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    GetChannel().set_DipAreaCorner2OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException caughtException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException caughtException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("DipAreaFixDepth:double DipAreaCorner2OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        #endregion DipAreaCorner2OffsetX
        #region DipAreaCorner2OffsetY

        /// <summary>
        /// The property DipAreaCorner2OffsetY as defined in the Component shapes tool.
        /// </summary>
        /// <remarks>
        /// The y value of corner 2 for this rectangle. UoM is μm
        ///
        /// </remarks>
        [Model(false)]
        public double DipAreaCorner2OffsetY
        {
            get
            {
                // Corner 2 Y is read through the same uncached, locked retry loop as the other
                // three offsets.
                double retValue = default(double);
                int retryCounter=0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    retValue = GetChannel().get_DipAreaCorner2OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException caughtException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException caughtException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("DipAreaFixDepth:double DipAreaCorner2OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return retValue;
            }
            set
            {
                // Corner 2 Y is the last of the four pass-through setters. Like the others, it
                // changes no local state.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryCounter=0;
                    lock (LockObject)
                    {
                        
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    GetChannel().set_DipAreaCorner2OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException caughtException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException caughtException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("DipAreaFixDepth:double DipAreaCorner2OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        #endregion DipAreaCorner2OffsetY
                
        #endregion Properties
        
        #region Methods

        #region OnUpdatedAssociation

        /// <summary>
        /// Called when the this object is based into a list. Refreshes the proxy with the list position of the entry.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaFixDepth.OnUpdatedAssociation()");
            }

            // This runs when the object's position in the parent's association changes, and it
            // reports the change to the server under the same retry scheme as the other calls.
            int retryCounter = 0;
            lock (LockObject)
            {
                
                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                        }
                        else
                        {
                            // The stored association id is sent as an int, together with
                            // ServerObjectId and ParentId_Long. _aid is only assigned by the AID
                            // constructors, so objects built another way send its default value.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException caughtException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException caughtException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, caughtException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("DipAreaFixDepth.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;  
                    }
                }
            }
        }

        #endregion OnUpdatedAssociation

        #region GetChannel

        /// <summary>
        /// Helper function.
        /// Gets the appropriate channel from the session manager.
        /// </summary>
        private IDipAreaFixDepth GetChannel()
        {
            // The channel is fetched from the session manager by interface name for this proxy's
            // session on every call and is not kept in a field, so a session that changes its
            // channel is picked up on the next call.
            return SessionManager.GetChannel<IDipAreaFixDepth>("IDipAreaFixDepth", SessionInstance);
        }

        /// <summary>
        /// Returns the proxy object
        /// <summary>
        object IProxy.GetProxy()
        {
            // The explicit IProxy member returns the IDipAreaFixDepth channel, not this proxy
            // object.
            return GetChannel();
        }

        #endregion GetChannel

        #region ProcessCreateNotification

        /// <summary>
        /// Called to process a create notification
        /// <summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Association id 871 is the only one handled here directly. Create notifications for
            // any other association go to the custom hook.
            if(notificationCreate.AID_Int == 871)
            {
                // A rectangle proxy is built only if none is held or the held one still has OID 0.
                // An existing proxy with a real OID is kept, so a repeated create notification
                // does not replace it.
                if(_fieldDipAreaRect == null || _fieldDipAreaRect.OID_Long == 0)
                {
                    _fieldDipAreaRect = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<DipAreaRect>(SessionInstance, notificationCreate, this);
                }
                // The early return keeps a handled 871 notification from also reaching the custom
                // hook.
                return;
            }
            else
            {
                OnCustomProcessCreateNotification(notificationCreate);
            }
        }


        #endregion ProcessCreateNotification

        #region ProcessDeleteSubObjectNotification

        /// <summary>
        /// Called when a notification delete is received for an SubObject.
        /// </summary>
        internal override bool  ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {

            // The delete is handled here only when its OID matches the held rectangle. The return
            // value tells the caller whether this object handled it.
            if ( (_fieldDipAreaRect != null) && (_fieldDipAreaRect.OID_Long == nDeleteSubObjectOid) )                                 
            {
                // If there is a named server parent, the rectangle is also removed from it, so the
                // parent's sub-object bookkeeping does not keep a child that is being dropped
                // here.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldDipAreaRect);
                }

                // Clearing the field makes the Find and GetChild methods stop visiting the deleted
                // rectangle.
                _fieldDipAreaRect = null;
                return true;
            }            
            else if(OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
              return true;
            }
            
            return false;
        }

        #endregion ProcessDeleteSubObjectNotification

        #region ProcessUpdateNotification

        /// <summary>
        /// Called when a notification update is received. Updates the property of this instance.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they arrive. A notification with several packets
            // for the same property ends with the last one, subject to SetVersionAndUpdate's
            // version handling.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // Each packet carries its own version, and SetVersionAndUpdate receives it with
                // the property id, so updates are tracked per property.
                int newVersion = packet.Version;

                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipAreaFixDepth_FluxThickness:
                        // The packet value is unboxed directly to int. A packet for this property
                        // must carry a boxed int, or the cast throws.
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipAreaFixDepth_FluxThickness, newVersion, ref _fieldFluxThickness, (int)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipAreaFixDepth_DipAreaRect:
                        // The rectangle reference is replaced by reference through the same
                        // versioned update. The value must already be a DipAreaRect proxy.
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipAreaFixDepth_DipAreaRect, newVersion, ref _fieldDipAreaRect, (DipAreaRect)packet.NewValue);
                        break;
                        // Property ids this class does not handle go to the custom hook rather
                        // than being dropped.
                        default:  OnCustomProcessUpdateNotification(packet); break;
                }
            }
        }

        #endregion ProcessUpdateNotification

        #region FindObject

        /// <summary>
        /// This method tries to find the object with the OID.
        /// The method only searches inside itself.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens the OID to long, so FindObject(42) gives the same result as
            // FindObject(42L).
            return FindObject((long) nOid);
        }

        /// <summary>
        /// This method tries to find the object with the OID.
        /// The method only searches inside itself.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject retValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaFixDepth[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                // The public wrapper only adds logging. The search itself is InternalFindObject,
                // which other objects also call directly during recursive searches.
                retValue = InternalFindObject(nOid);
                return retValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaFixDepth.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;  
            }
            finally
            {
                // The finally block also runs when the search throws. retValue is then still null,
                // so the log says nothing was found before the exception goes on.
                if(retValue != null)
                {
                    Logger.DoLog("DipAreaFixDepth[{2}].FindObject({0}) found object type: {1}", nOid, retValue.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("DipAreaFixDepth[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// This method tries to find the object with the OID.
        /// The method not only searches itself, but also his children.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // The int overload widens to long, like FindObject.
            return FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// This method tries to find the object with the OID.
        /// The method not only searches itself, but also his children.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject retValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaFixDepth[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                // The deep search also stays inside this object's own subtree: this object, its
                // rectangle and the custom hook.
                retValue = InternalFindObjectDeep(nOid);
                return retValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaFixDepth.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;  
            }
            finally
            {
                if(retValue != null)
                {
                    Logger.DoLog("DipAreaFixDepth[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retValue.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("DipAreaFixDepth[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        #endregion FindObject

        #region GetChildServerObjects

        /// <summary>
        /// Collects recursively the server objects aggregated in the object tree hierarchy of the current instance.
        /// </summary>
        public override void GetChildServerObjects(
            bool bOnlyIncludeLoaded, 
            int nHierarchyLevel, 
            Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before logging and before recursion, so the finally
            // block below never reads Count on null.
            if (dictServerObjects == null)
            {
                    throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaFixDepth[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                // The results are collected into the caller's dictionary, which serves as both
                // input and output. Entries already there stay.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaFixDepth.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;  
            }
            finally
            {
                // The logged count is the size of the whole dictionary, including entries added
                // before this call, not just the objects found here.
                Logger.DoLog("DipAreaFixDepth[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                    bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        #endregion GetChildServerObjects

        #region GetChildSubObjects

        /// <summary>
        /// Collects recursively the subobjects aggregated in the object tree hierarchy of the current instance.
        /// </summary>
        /// <param name="childObjects"> List of IProxy objects </param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected up front because InternalGetChildSubObjects adds to it
            // without checking.
            if (childObjects == null)
            {
                    throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaFixDepth.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;  
            }
        }

        #endregion GetChildSubObjects

        #region FindServerObject

        /// <summary>
        /// This method tries to find the server object with the OID. Only server objects will be searched.
        /// The method not only searches itself, but also his children.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // The int server id is widened to long before the search.
            return FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// This method tries to find the server object with the OID. Only server objects will be searched.
        /// The method not only searches itself, but also his children.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject retValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaFixDepth[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                // The logging and exception handling are the same as in FindObject. The search
                // itself is in InternalFindServerObject.
                retValue = InternalFindServerObject(nServerObjectId);
                return retValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaFixDepth.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;  
            }
            finally
            {
                if(retValue != null)
                {
                    Logger.DoLog("DipAreaFixDepth[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retValue.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("DipAreaFixDepth[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        #endregion FindServerObject

        #region IsReferencedInHierarchy

        /// <summary>
        /// Returns true if the referenced object is itself or a child object.
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // The int overload widens to long and forwards.
            return IsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Returns true if the referenced object is itself or a child object.
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool retValue = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaFixDepth[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                // The result comes from the internal check. The finally block logs it whether the
                // check returned or threw, and logs false on a throw.
                retValue = InternalIsReferencedInHierarchy(nOid);
                return retValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaFixDepth.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;  
            }
            finally
            {
                    Logger.DoLog("DipAreaFixDepth[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retValue, OID_Long);
            }
        }

        #endregion IsReferencedInHierarchy
        #region IUndo
        void IUndo.Undo(UndoOperation operation)
        {
          // Only the first property entry of the operation is read. Its id chooses the field to
          // restore and its Value is the value recorded earlier through RollbackManager.
          UndoProperty undoProperty = operation[0];
          var propertyId = undoProperty.Id;
          var undoPropertyValue = undoProperty.Value;
          switch (propertyId)
          { 
              case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipAreaFixDepth_FluxThickness: 
              {
                // The current value and the value being restored are both logged under the "Undo"
                // category before the field changes. A null recorded value is written as empty.
                Logger.DoLog("Object [" + ObjectTypeName +  "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldFluxThickness.ToString() + "] Orig Value = [" + (undoPropertyValue != null ? undoPropertyValue.ToString() : null) + "].", "Undo");
                // The value is swapped: the current thickness is kept in a helper before the
                // recorded value is unboxed into the field. The recorded value must be a boxed
                // int.
                var helper = _fieldFluxThickness;
                _fieldFluxThickness = (int)undoPropertyValue;
                undoPropertyValue = helper;
                return;    
              }
                default:
                  // Properties other than FluxThickness go to the custom undo hook. The corner
                  // offsets record no rollback entries and so have no case here.
                  undoPropertyValue = OnCustomUndo(propertyId, undoPropertyValue);
                  break;
          } 
        }        
        #endregion IUndo
        #region InternalFindObject

        /// <summary>
        /// This method tries to find the object with the OID.
        /// The method only searches inside itself.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // The int overload widens to long and calls the long version.
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        /// This method tries to find the object with the OID.
        /// The method only searches inside itself.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                IObject retValue = null;
                // The search order is fixed: this object, then the rectangle, then the rectangle's
                // subtree, then the custom hook. The first match wins.
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldDipAreaRect != null)
                {
                    if (_fieldDipAreaRect.OID_Long == nOid)
                    {
                        return _fieldDipAreaRect;
                    }
                    // The rectangle's own internal search is called, not its public FindObject, so
                    // the recursion adds no extra logging.
                    retValue = _fieldDipAreaRect.InternalFindObject(nOid);
                    if (retValue != null)
                    {
                        return retValue;
                    }
                }           
                // The custom hook is consulted only after the rectangle branch has found nothing,
                // and its result, possibly null, is returned.
                retValue = OnInternalFindObject(nOid);
                return retValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaFixDepth.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;  
            }
        }

        #endregion InternalFindObject

        #region InternalFindObjectDeep

        /// <summary>
        /// This method tries to find the object with the OID.
        /// The method not only searches itself, but also his children.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // The int overload widens to long and calls the long version.
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// This method tries to find the object with the OID.
        /// The method not only searches itself, but also his children.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject retValue = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldDipAreaRect != null)
                {
                    if (_fieldDipAreaRect.OID_Long == nOid)
                    {
                        return _fieldDipAreaRect;
                    }
                    // This differs from the shallow search only in that the rectangle's deep
                    // variant is called, so the recursion goes further down through the deep
                    // methods.
                    retValue = _fieldDipAreaRect.InternalFindObjectDeep(nOid);
                    if (retValue != null)
                    {
                        return retValue;
                    }
                }           
                retValue = OnInternalFindObjectDeep(nOid);
                return retValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaFixDepth.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;  
            }
        }

        #endregion InternalFindObjectDeep

        #region InternalFindServerObject

        /// <summary>
        /// This method tries to find the server object with the OID. Only server objects will be searched.
        /// The method not only searches itself, but also his children.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // The int server id is widened to long.
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// This method tries to find the server object with the OID. Only server objects will be searched.
        /// The method not only searches itself, but also his children.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject retValue = null;
                // This object's own OID is never compared here. Only the rectangle's subtree and
                // the custom hook are searched for server objects.
                if (_fieldDipAreaRect != null)
                {
                    retValue = _fieldDipAreaRect.InternalFindServerObject(nServerObjectId);
                    if (retValue != null)
                    {
                        return retValue;
                    }
                }           
                retValue = OnInternalFindServerObject(nServerObjectId);
                return retValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaFixDepth.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;  
            }
        }

        #endregion InternalFindServerObject

        #region InternalGetChildServerObjects

        /// <summary>
        /// Collects recursively the server objects aggregated in the object tree hierarchy of the current instance.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // nHierarchyLevel is a value parameter, so the increment affects only this call.
                // For example, when called with level 2, the rectangle and the custom hook both
                // receive 3, and the caller's variable stays 2.
                nHierarchyLevel ++;
                // Resource-object rectangles are skipped and not searched for server objects.
                if ((_fieldDipAreaRect != null) && (!_fieldDipAreaRect.IsResourceObject))
                {
                    // The dictionary is passed down by reference, so the rectangle adds its finds
                    // directly to the caller's collection.
                    _fieldDipAreaRect.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaFixDepth.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;  
            }
        }

        #endregion InternalGetChildServerObjects

        #region InternalGetChildSubObjects

        /// <summary>
        /// Collects recursively the subobjects aggregated in the object tree hierarchy of the current instance.
        /// </summary>
        /// <param name="childObjects"> List of IProxy objects </param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is always added first, before any child, so the list holds parents
                // ahead of their sub-objects.
                childObjects.Add(this);
                // The rectangle is visited only if it is neither a resource object nor a named
                // object. Such rectangles, and everything under them, are left out of the list.
                if ((_fieldDipAreaRect != null) && (!_fieldDipAreaRect.IsResourceObject) && (!_fieldDipAreaRect.IsNamedObject))
                {
                    _fieldDipAreaRect.InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaFixDepth.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;  
            }
        }

        #endregion InternalGetChildSubObjects

        #region InternalIsReferencedInHierarchy

        /// <summary>
        /// Returns true if the referenced object is itself or a child object.
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // The int overload widens to long.
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Returns true if the referenced object is itself or a child object.
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // The checks run in order: this object, the rectangle itself, the rectangle's
                // subtree, and finally the custom hook, which decides when nothing else matches.
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldDipAreaRect != null)
                {
                    if (_fieldDipAreaRect.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldDipAreaRect.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }           
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("DipAreaFixDepth.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;  
            }
        }

        #endregion InternalIsReferencedInHierarchy

        #endregion Methods
        
        #region Fields
        
        /// <summary>
        /// The optional child rectangle. It is set by LoadData, by create and update notifications
        /// and by SetVersionAndUpdate, and set to null by LoadData and by delete notifications.
        /// Every tree walk in this class checks it for null first.
        /// </summary>
        private DipAreaRect _fieldDipAreaRect;
        /// <summary>
        /// The field starts at 100, matching the DefaultValue attribute on FluxThickness. Objects
        /// built from a notification or as a placeholder keep 100 until an update arrives.
        /// </summary>
        private int _fieldFluxThickness = 100;
        
        #endregion Fields


        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // After deserialization the object takes the session the framework is currently
            // deserializing into, because the live session is not part of the serialized state.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Resource objects are put back into the static cache under their OID, as LoadData
            // does, so lookups by OID find the deserialized instance again.
            if ((_session != null) && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are restored last, after the session has been set.
            SetParentsAfterDeserialization();
        }
    }

    #endregion Class Declaration
}
