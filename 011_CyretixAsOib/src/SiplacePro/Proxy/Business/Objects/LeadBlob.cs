/*
 * Keeps a client-side copy of a lead blob whose master copy lives behind a remote service channel,
 * and keeps that copy in step with the server. The width, length, size tolerances, colour and
 * brightness flag are cached in private fields. Constructors and Reload fetch data from the server
 * and pass it through LoadData. Property setters push each change to the server, record the old
 * value with RollbackManager, and only then update the field. Server update notifications and Undo
 * write the fields directly, with no server call. Each server call repeats the same retry loop:
 * check that the session is alive, make the call, and hand communication or socket errors to
 * ReliableChannelHelper, which advances a shared retry counter.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.Net.Sockets;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using System.Runtime.Serialization;
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Marked serializable so the proxy can be serialized. After deserialization it rejoins a
    /// session through IDeserializationCallback.OnDeserialization. IUndo lets the rollback
    /// machinery put back values that the property setters recorded.
    /// </summary>
    [Serializable()]
    public sealed class LeadBlob : NonServerObjectBase, IProxy, IDeserializationCallback, IUndo
    {
        /// <summary>
        /// Has no initializer, so it holds the default Color value until LoadData, an update
        /// notification or the setter assigns it.
        /// </summary>
        System.Drawing.Color         _fieldColor;
        /// <summary>
        /// Field initializers match the DefaultValue attributes on the properties. An object built
        /// from a notification without update packets keeps them. LoadData always overwrites them
        /// with the server's data.
        /// </summary>
        System.Double         _fieldWidth = 0.3;
        System.Double         _fieldLength = 1.6;
        System.Double         _fieldSizeTolX = 0.2;
        System.Double         _fieldSizeTolY = 0.05;
        /// <summary>
        /// Only the setters, LoadData, ProcessUpdateNotification and Undo write these fields. The
        /// getters return them with no server call, so a value can be stale until a reload or
        /// notification arrives.
        /// </summary>
        System.Boolean         _fieldFeatureIsBright = true;


        /// <summary>
        /// Creates a new object on the server, seeded with whichever arguments are non-null, using
        /// the session that the parameterless base constructor supplies. An argument passed as null
        /// is not copied, so the server-side data contract keeps its own default for that field.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadBlob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadBlob(System.Nullable<System.Double> dWidth, System.Nullable<System.Double> dLength, System.Nullable<System.Double> dSizeTolX, System.Nullable<System.Double> dSizeTolY, System.Nullable<System.Drawing.Color> objColor, System.Nullable<System.Boolean> bFeatureIsBright) 
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob(dWidth,dLength,dSizeTolX,dSizeTolY,objColor,bFeatureIsBright)");
            }

            // The scope wraps the whole retry loop. Commit is reached only if the loop exits
            // without an exception escaping; an exception rethrown from the last catch leaves the
            // using block without committing.
            using (TransactionScope channelScope = new TransactionScope(SessionInstance))
            {
                // The counter is passed by ref to ReliableChannelHelper, which decides how far to
                // advance it. The loop stops either at the break after a successful create or when
                // the counter reaches MaxNumberOfRetryAttempts, so reaching Commit alone does not
                // prove the create call succeeded.
                Int32 retryCount = 0;

                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // This block insures that that the connection to the server is valid before
                        // checking to see if the reliable channel has expired.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Force check of alive
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            // Skips the server call for this pass. The loop test is then
                            // re-evaluated with whatever retry count ForceCheckAlive left behind.
                            continue;
                        }

                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob createData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob();

                        // Each nullable argument is copied only when it has a value. For example,
                        // passing dWidth = 0.5 and every other argument null sends a create
                        // request that sets only Width.
                        if (dWidth.HasValue) createData.Width = dWidth.Value ;
                        if (dLength.HasValue) createData.Length = dLength.Value ;
                        if (dSizeTolX.HasValue) createData.SizeTolX = dSizeTolX.Value ;
                        if (dSizeTolY.HasValue) createData.SizeTolY = dSizeTolY.Value ;
                        if (objColor.HasValue) createData.Color = objColor.Value ;
                        if (bFeatureIsBright.HasValue) createData.FeatureIsBright = bFeatureIsBright.Value ;

                        // The server creates the object and returns its full data. LoadData then
                        // sets the OID, caches the object and fills every field from that reply.
                        // The session is marked alive only after this call succeeds.
                        LoadData(GetChannel().CreateWithInitialData(createData));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        // Communication and socket failures are retried through the helper. Any
                        // other exception type is logged and rethrown at once, which ends the loop
                        // on the first attempt.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LeadBlob(double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,System.Drawing.Color? objColor,bool? bFeatureIsBright): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                channelScope.Commit();
            }
        }

        /// <summary>
        /// Same creation sequence as the obsolete overload, except that the session comes from the
        /// caller through base(session). This is the overload to use when more than one session
        /// exists.
        /// </summary>
        public LeadBlob(System.Nullable<System.Double> dWidth, System.Nullable<System.Double> dLength, System.Nullable<System.Double> dSizeTolX, System.Nullable<System.Double> dSizeTolY, System.Nullable<System.Drawing.Color> objColor, System.Nullable<System.Boolean> bFeatureIsBright, Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob(dWidth,dLength,dSizeTolX,dSizeTolY,objColor,bFeatureIsBright)");
            }

            using (TransactionScope channelScope = new TransactionScope(SessionInstance))
            {
                Int32 retryCount = 0;

                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // This block insures that that the connection to the server is valid before
                        // checking to see if the reliable channel has expired.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Force check of alive
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }

                        // A fresh data contract is built on each attempt, so values from a failed
                        // pass never leak into the next.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob createData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob();

                        if (dWidth.HasValue) createData.Width = dWidth.Value ;
                        if (dLength.HasValue) createData.Length = dLength.Value ;
                        if (dSizeTolX.HasValue) createData.SizeTolX = dSizeTolX.Value ;
                        if (dSizeTolY.HasValue) createData.SizeTolY = dSizeTolY.Value ;
                        if (objColor.HasValue) createData.Color = objColor.Value ;
                        if (bFeatureIsBright.HasValue) createData.FeatureIsBright = bFeatureIsBright.Value ;

                        // As in the other constructor: create on the server, then LoadData fills
                        // OID, caches and fields before the session is flagged alive.
                        LoadData(GetChannel().CreateWithInitialData(createData));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LeadBlob(double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,System.Drawing.Color? objColor,bool? bFeatureIsBright, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                // Commits the transaction scope for this session once the retry loop has ended
                // without an exception.
                channelScope.Commit();
            }
        }

        /// <summary>
        /// Assign the angle of rotation (degrees)
        /// </summary>                
        [DefaultValue(0.0)]        
        [Documentation("Assign the angle of rotation (degrees)")]        
        public System.Double AngleDegrees
        {
            // Always returns 90 no matter what the object holds. There is no setter and no backing
            // field, so the rotation cannot be changed through this property.
            get
            {
                // turn 90 degrees rather than 0
                return 90.0;
            }
        }

        /// <summary>
        /// Assign the angle of rotation (degrees)
        /// </summary>                
        [DefaultValue(1.570796326795)]        
        [Documentation("Assign the angle of rotation (degrees)")]        
        public System.Double Angle
        {
            // Returns π/2 radians, the same 90-degree turn that AngleDegrees reports:
            // 3.14159265359 / 2 ≈ 1.570796326795. The value is fixed and has no setter.
            get
            {
                // turn 90 degrees rather than 0
                return 1.570796326795;
            }
        }

        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // Binds to the session published in Session.InitializingSessionForDeserialization, so
            // that session has to be set before deserialization starts.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are re-registered in the static non-server cache under their
            // OID. Other objects are not added to any cache here.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Parent links are restored last, after the session is bound and the cache entry
            // exists.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Constructor that is used for the serializer only.
        /// </summary>

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadBlob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadBlob()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob()");
            }

            // Unlike the creating constructors that take initial data, this path runs no
            // TransactionScope. It asks the server for a default object and loads whatever the
            // server returns.
            Int32 retryCount = 0;
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // This block insures that that the connection to the server is valid before
                    // checking to see if the reliable channel has expired.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Force check of alive
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        continue;
                    }

                    // Create takes no arguments, so every field comes from the server's defaults
                    // rather than from this class's field initializers.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("LeadBlob(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructor that is used for the serializer only.
        /// </summary>
        /// <param name="session"></param>
        public LeadBlob(Session session):base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob()");
            }

            // Same default-creation loop as the parameterless constructor, but against the session
            // passed in through base(session).
            Int32 retryCount = 0;
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                // This block insures that that the connection to the server is valid before
                    // checking to see if the reliable channel has expired.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Force check of alive
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        continue;
                    }

                    // Loads the server-created default object. The session is flagged alive only
                    // when this call returns normally.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("LeadBlob(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructor that is used for child creation.
        /// </summary>
        internal LeadBlob(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob data, IObject parent, Session session) : base(session)
        {
            // Builds a proxy around data already received from the server, so no channel call is
            // made. It differs from the association-id overload only in the second SetParent
            // argument and in not storing an association id.
            SetParent(parent, true, true);
            LoadData(data);
            // Registers the new proxy in the sub-object cache of its parent server object. This
            // comes after LoadData, so the OID is already set.
            AddToServerObjectSubObjectCache(parent);
        }

        internal LeadBlob(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // Stores the association id that OnUpdatedAssociation later sends to the server as an
            // integer.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor that is used for client created notification
        /// </summary>
        internal LeadBlob(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            // Built from a server create notification, with no data contract. The fields keep
            // their initializer values unless the notification carries an update packet list.
            SetParent(parent, false, true);
            // Sets the object type explicitly here, because LoadData, which normally sets it, is
            // not called on this path.
            UpdateObjectType(ObjectType.LeadBlob);

            if (notificationCreate.NotificationUpdate != null)
            {
                // Applies the initial property values through the same per-property switch used
                // for later update notifications.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded only after any update packets are applied, then added to the parent's
            // sub-object cache.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a placeholder tied to a parent and association id, with all fields at their
        /// initializer values, and marks it loaded without contacting the server.
        /// </summary>
        internal LeadBlob(IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.LeadBlob);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // A data object of any other type makes the cast yield null, and the call then does
            // nothing.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob dataLeadBlob = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob;
            if (dataLeadBlob !=null)
                LoadData(dataLeadBlob);
        }
        
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob data)
        {
            // Serializes concurrent loads on LockObject, so field copies from two replies cannot
            // interleave.
            lock (LockObject)
            {
                // A resource object that is already loaded keeps its current values. Both
                // conditions must hold to skip the load, so Reload cannot refresh such an object.
                if ((IsLoaded) & IsResourceObject)
                      return;

                Logger.DoLog("Loading LeadBlob with OID: {0}", data.OID);
                // Cleared for the duration of the load. If anything below throws, the object stays
                // marked as not loaded.
                IsLoaded = false;

                // This is used to see if the Object was Tranlsated to another OID
                // Translation occurs if objects were cloned during the save operation
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // The OID is set before base.LoadData and the cache calls, because both key on
                // OID.
                SetOid(data.OID);
                base.LoadData(data);
            
                // Every load registers the proxy as a newly created non-server object. Resource
                // objects are also added to the static cache below.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                // Server values replace the cached fields wholesale, including any values
                // previously set locally.
                _fieldWidth = data.Width;
                _fieldLength = data.Length;
                _fieldSizeTolX = data.SizeTolX;
                _fieldSizeTolY = data.SizeTolY;
                _fieldColor = data.Color;
                _fieldFeatureIsBright = data.FeatureIsBright;

                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                // OnLoadDataComplete runs only after the fields and type are in place, so an
                // override sees a fully populated object. IsLoaded becomes true after that hook
                // returns.
                UpdateObjectType(ObjectType.LeadBlob);

                OnLoadDataComplete(data);

                IsLoaded = true;
            }  
        }

        /// <summary>
        /// Reloads this object, replacing current data with data loaded from the server.
        /// </summary>
        public override void Reload()
        {
            // Fetches fresh data using OID, ParentId and ServerObjectId, then replaces the fields
            // through LoadData. Unlike the property setters, no TransactionScope wraps this call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob.Reload()");
            }

            Int32 retryCount = 0;

            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // This block insures that that the connection to the server is valid before
                    // checking to see if the reliable channel has expired.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Force check of alive
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        continue;
                    }

                    // A fresh channel is fetched on each attempt, and the reply is loaded under
                    // LoadData's lock.
                    var data = GetChannel().Reload(OID, ParentId, ServerObjectId);

                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("LeadBlob.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            } 
        }

        /// <summary>
        /// Width of the blob in the Y dimension(mm).
        /// </summary>
        
        [RangeValue(0,300)]
        [DefaultValue(0.3)]
        [Documentation("Width of the blob in the Y dimension(mm).")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public System.Double Width
        {
            // Reads the cached field only. The RangeValue limits are attributes and are not
            // checked by this setter.
            get { return _fieldWidth; }
            set
            {
            	// An unchanged value returns before any server call or rollback entry.
            	// Double.Equals treats NaN as equal to NaN, so assigning NaN over NaN is also a
            	// no-op.
            	if (_fieldWidth.Equals(value))
            	    return;
            	// Each property change runs inside its own transaction scope on the session,
            	// committed after the retry loop ends.
            	using (TransactionScope channelScope = new TransactionScope(SessionInstance))
            	{
            	    Int32 retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
            	        {
            	            // This block insures that that the connection to the server is valid before
                            // checking to see if the reliable channel has expired.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force check of alive
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

            	            // The server is updated first. If this call throws, neither the
            	            // rollback entry nor the local field changes.
            	            GetChannel().set_Width(OID, ParentId, ServerObjectId, value);
                            // Records the old value, read before the overwrite on the next line.
                            // Swapping these two lines would make the rollback store the new value
                            // instead.
                            RollbackManager.Set(_fieldWidth, PropertyId.LeadBlob_Width, this);
                            _fieldWidth = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LeadBlob:double Width: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } 

                    // Reached only when no exception escaped the retry loop.
                    channelScope.Commit();
                }            	    
            }
        }

        /// <summary>
        /// Length of the blobin the X Dimension (mm).
        /// </summary>
        
        [RangeValue(0,300)]
        [DefaultValue(1.6)]
        [Documentation("Length of the blobin the X Dimension (mm).")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public System.Double Length
        {
            // Length uses the same sequence as Width: skip if equal, call the server, record the
            // old value for rollback, then overwrite the field.
            get { return _fieldLength; }
            set
            {
            	if (_fieldLength.Equals(value))
            	    return;
            	using (TransactionScope channelScope = new TransactionScope(SessionInstance))
            	{
            	    Int32 retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
            	        {
            	            // This block insures that that the connection to the server is valid before
                            // checking to see if the reliable channel has expired.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force check of alive
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

            	            // Sends the new length with this object's OID, ParentId and
            	            // ServerObjectId before touching local state.
            	            GetChannel().set_Length(OID, ParentId, ServerObjectId, value);
                            // Captures the previous length for rollback under
                            // PropertyId.LeadBlob_Length, before the field is overwritten.
                            RollbackManager.Set(_fieldLength, PropertyId.LeadBlob_Length, this);
                            _fieldLength = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LeadBlob:double Length: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } 

                    channelScope.Commit();
                }            	    
            }
        }

        /// <summary>
        /// Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.
        /// </summary>
        
        [RangeValue(0,100)]
        [DefaultValue(0.2)]
        [Documentation("Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public System.Double SizeTolX
        {
            // Same server-first, rollback-second, field-last sequence as Width, with a 0–100 range
            // attribute that is not enforced here.
            get { return _fieldSizeTolX; }
            set
            {
            	if (_fieldSizeTolX.Equals(value))
            	    return;
            	using (TransactionScope channelScope = new TransactionScope(SessionInstance))
            	{
            	    Int32 retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
            	        {
            	            // This block insures that that the connection to the server is valid before
                            // checking to see if the reliable channel has expired.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force check of alive
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

            	            GetChannel().set_SizeTolX(OID, ParentId, ServerObjectId, value);
                            // The old tolerance is saved for rollback before being replaced.
                            RollbackManager.Set(_fieldSizeTolX, PropertyId.LeadBlob_SizeTolX, this);
                            _fieldSizeTolX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LeadBlob:double SizeTolX: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } 

                    channelScope.Commit();
                }            	    
            }
        }

        /// <summary>
        /// Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.
        /// </summary>
        
        [RangeValue(0,100)]
        [DefaultValue(0.05)]
        [Documentation("Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public System.Double SizeTolY
        {
            // Same update sequence as SizeTolX, for the tolerance in the other axis.
            get { return _fieldSizeTolY; }
            set
            {
            	if (_fieldSizeTolY.Equals(value))
            	    return;
            	using (TransactionScope channelScope = new TransactionScope(SessionInstance))
            	{
            	    Int32 retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
            	        {
            	            // This block insures that that the connection to the server is valid before
                            // checking to see if the reliable channel has expired.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force check of alive
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

            	            GetChannel().set_SizeTolY(OID, ParentId, ServerObjectId, value);
                            // Records the previous SizeTolY for rollback ahead of the overwrite.
                            RollbackManager.Set(_fieldSizeTolY, PropertyId.LeadBlob_SizeTolY, this);
                            _fieldSizeTolY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LeadBlob:double SizeTolY: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } 

                    channelScope.Commit();
                }            	    
            }
        }

        /// <summary>
        /// Color of the lead.
        /// </summary>
        
        [DefaultValue((string)null)]
        [Documentation("Color of the lead.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public System.Drawing.Color Color
        {
            get { return _fieldColor; }
            set
            {
            	// System.Drawing.Color.Equals compares the stored name and state as well as the
            	// ARGB value. A named colour and the same value built with Color.FromArgb are
            	// therefore unequal, and still trigger a server call.
            	if (_fieldColor.Equals(value))
            	    return;
            	using (TransactionScope channelScope = new TransactionScope(SessionInstance))
            	{
            	    Int32 retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
            	        {
            	            // This block insures that that the connection to the server is valid before
                            // checking to see if the reliable channel has expired.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force check of alive
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

            	            GetChannel().set_Color(OID, ParentId, ServerObjectId, value);
                            // The old Color struct is recorded for rollback. Undo casts that
                            // stored value back to Color.
                            RollbackManager.Set(_fieldColor, PropertyId.LeadBlob_Color, this);
                            _fieldColor = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LeadBlob:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } 

                    channelScope.Commit();
                }            	    
            }
        }

        /// <summary>
        /// Specifies if lead is brighter than background (contrast)
        /// </summary>
        
        [DefaultValue(true)]
        [Documentation("Specifies if lead is brighter than background (contrast)")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public System.Boolean FeatureIsBright
        {
            get { return _fieldFeatureIsBright; }
            set
            {
            	// Boolean equality skips the server call when the brightness flag is already at
            	// the requested value.
            	if (_fieldFeatureIsBright.Equals(value))
            	    return;
            	using (TransactionScope channelScope = new TransactionScope(SessionInstance))
            	{
            	    Int32 retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
            	        {
            	            // This block insures that that the connection to the server is valid before
                            // checking to see if the reliable channel has expired.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force check of alive
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

            	            GetChannel().set_FeatureIsBright(OID, ParentId, ServerObjectId, value);
                            // The previous flag is recorded for rollback before the local field
                            // changes.
                            RollbackManager.Set(_fieldFeatureIsBright, PropertyId.LeadBlob_FeatureIsBright, this);
                            _fieldFeatureIsBright = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LeadBlob:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } 

                    channelScope.Commit();
                }            	    
            }
        }

        #region ** custom code
        /// <summary>
        /// Tells the server that the association id changed, passing ServerObjectId, ParentId,
        /// ServerObjectId and the stored _aid as an int. No transaction scope or rollback entry
        /// surrounds it.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob.OnUpdatedAssociation()");
            }

            Int32 retryCount = 0;
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                // This block insures that that the connection to the server is valid before
                    // checking to see if the reliable channel has expired.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Force check of alive
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        continue;
                    }

                    // Casts the current _aid to int for the call, so it must hold the id set by
                    // the association-aware constructors.
                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("LeadBlob.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion ** custom code

        /// <summary>
        /// Looks the channel up by the name "ILeadBlob" for this proxy's session on every call,
        /// instead of holding it in a field.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILeadBlob GetChannel()
        {
            return (Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILeadBlob)SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILeadBlob>("ILeadBlob", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            // Exposes the same typed channel through the IProxy interface.
            return GetChannel();
        }

        #region ** Notification **
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Casts the notification's integer association id to AssociationId, then passes the
            // whole notification to the custom hook.
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;

            OnCustomProcessCreateNotification(notificationCreate);
        }
        
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // The return value comes entirely from the custom hook.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in list order, so a later packet for the same property wins.
            foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
           	    Int32 version = packet.Version;
           	    // Each packet is routed by its property id. Ids not listed here go to
           	    // OnCustomProcessUpdateNotification.
           	    switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.LeadBlob_Width:
                        // SetVersionAndUpdate receives the packet version with the field by ref.
                        // NewValue must be a boxed double, or the cast throws
                        // InvalidCastException.
                        SetVersionAndUpdate(PropertyId.LeadBlob_Width,version, ref _fieldWidth, (System.Double)packet.NewValue);
                        break;
                    case PropertyId.LeadBlob_Length:
                        SetVersionAndUpdate(PropertyId.LeadBlob_Length,version, ref _fieldLength, (System.Double)packet.NewValue);
                        break;
                    case PropertyId.LeadBlob_SizeTolX:
                        SetVersionAndUpdate(PropertyId.LeadBlob_SizeTolX,version, ref _fieldSizeTolX, (System.Double)packet.NewValue);
                        break;
                    case PropertyId.LeadBlob_SizeTolY:
                        SetVersionAndUpdate(PropertyId.LeadBlob_SizeTolY,version, ref _fieldSizeTolY, (System.Double)packet.NewValue);
                        break;
                    case PropertyId.LeadBlob_Color:
                        // Colour arrives in the packet's separate ColorValue member and is
                        // assigned directly. This case does not go through SetVersionAndUpdate, so
                        // it does not use the packet version.
                        _fieldColor = packet.ColorValue;
                        break;
                    case PropertyId.LeadBlob_FeatureIsBright:
                        // NewValue must be a boxed bool for this cast.
                        SetVersionAndUpdate(PropertyId.LeadBlob_FeatureIsBright,version, ref _fieldFeatureIsBright, (System.Boolean)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }                    
        }
        #endregion

        /// <remarks>
        /// If the OID of the target object matches the OID of this object then
        /// a reference to this object is returned. 
        /// If the OID of the target object is not the same as the OID of this object 
        /// then subcomponents of this object will be searched.
        /// </remarks>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int32 nOid)
        {
            // Logs and delegates to InternalFindObject. If the search throws, the finally block
            // still runs with a null result and logs "did not find" before the exception is
            // rethrown.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFoundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob[{1}]:FindObject({0})", nOid, OID);
            }

            try
            {
                objFoundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logging of the outcome runs whether or not debug logging is enabled.
                if (objFoundObject != null)
                {
                    Logger.DoLog("LeadBlob[{2}].FindObject({0}) found object type: {1}", nOid, objFoundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LeadBlob[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }

            return objFoundObject;
        }

        /// <remarks>
        /// If the OID of the target object matches the OID of this object then
        /// a reference to this object is returned. 
        /// If the OID of the target object is not the same as the OID of this object 
        /// then the FindObject function is called passing the target OID.
        /// </remarks>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int32 nOid)
        {
            // Same wrapper as FindObject, but delegates to InternalFindObjectDeep.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFoundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try
            {
                objFoundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objFoundObject != null)
                {
                    Logger.DoLog("LeadBlob[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFoundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LeadBlob[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }

            return objFoundObject;
        }

        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {            
            // The argument is checked before anything else. The finally block reads
            // dictServerObjects.Count, so it must not be null.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs the dictionary's total count, which includes entries the caller added
                // before this call.
                Logger.DoLog("LeadBlob[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);            
            }
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Null is rejected up front, because InternalGetChildSubObjects adds to the list
            // without checking.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                // Unlike the other wrappers, this one writes no start or result log.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject, with the same finally-block result
        /// logging as FindObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int32 nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFoundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                objFoundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objFoundObject != null)
                {
                    Logger.DoLog("LeadBlob[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFoundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LeadBlob[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }

            return objFoundObject;
        }

        /// <summary>
        /// Wrapper around InternalIsReferencedInHierarchy. The finally block logs false if the
        /// search threw.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            Boolean bFoundObject = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
                bFoundObject = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("LeadBlob[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFoundObject, OID);
            }
            return bFoundObject;
        }

        #region IUndo members

        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            // Reads only the first UndoProperty in the operation. Any further entries are ignored
            // by this method.
            UndoProperty up = operation[0];
            PropertyId id = up.Id;
            Object origValue = up.Value;

            // Restores the recorded value into the matching field without a server call. The cast
            // must match the field's type, so a value stored under the wrong property id throws
            // InvalidCastException.
            switch (id)
            {
                case PropertyId.LeadBlob_Width:
                    // Logs the current and recorded values before the swap, under the "Undo"
                    // category.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldWidth + "] Orig Value = [" + origValue + "].", "Undo");
                    // The current value is kept in a local before the field is overwritten with
                    // the recorded original.
                    Object variableD = _fieldWidth;
                    _fieldWidth = (System.Double)origValue;
                    origValue = variableD;
                    break;
                case PropertyId.LeadBlob_Length:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldLength + "] Orig Value = [" + origValue + "].", "Undo");
                    Object variableE = _fieldLength;
                    _fieldLength = (System.Double)origValue;
                    origValue = variableE;
                    break;
                case PropertyId.LeadBlob_SizeTolX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSizeTolX + "] Orig Value = [" + origValue + "].", "Undo");
                    Object variableF = _fieldSizeTolX;
                    _fieldSizeTolX = (System.Double)origValue;
                    origValue = variableF;
                    break;
                case PropertyId.LeadBlob_SizeTolY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSizeTolY + "] Orig Value = [" + origValue + "].", "Undo");
                    Object variableG = _fieldSizeTolY;
                    _fieldSizeTolY = (System.Double)origValue;
                    origValue = variableG;
                    break;
                case PropertyId.LeadBlob_Color:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldColor + "] Orig Value = [" + origValue + "].", "Undo");
                    Object variableH = _fieldColor;
                    // Restores the colour recorded by the Color setter's RollbackManager.Set call.
                    _fieldColor = (System.Drawing.Color)origValue;
                    origValue = variableH;
                    break;
                case PropertyId.LeadBlob_FeatureIsBright:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldFeatureIsBright + "] Orig Value = [" + origValue + "].", "Undo");
                    Object variableI = _fieldFeatureIsBright;
                    _fieldFeatureIsBright = (System.Boolean)origValue;
                    origValue = variableI;
                    break;
                default:
                    // Property ids this class does not define go to OnCustomUndo.
                    origValue = OnCustomUndo(id, origValue);
                    break;
            }
        }
        #endregion
        
        #region ** InternalFindObject functions **
        /// <summary>
        /// Function to find objects within this containment heirarchy. Derived types should override OnInternalFindObject
        /// to handle searching the heirarchy for having a child of the specified OID.
        /// </summary>
        public override IObject InternalFindObject(Int32 nOid)
        {
            try
            {
                // A direct OID match returns this object without calling the hook.
                if (OID == nOid)
                {
                    return this;
                }

                IObject objObjectFound = null;
                // Otherwise the search is left to OnInternalFindObject. Whatever it returns,
                // including null, is passed back.
                objObjectFound = OnInternalFindObject(nOid);

                return objObjectFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Function to find objects within this containment heirarchy. Derived types should override OnInternalFindObjectDeep
        /// to handle searching the heirarchy for having a child of the specified OID child components who are BusinessObjects
        /// will have their FindObjectDeep function called . 
        /// It is important to note that if the child component handles a false return from its FindObjectDeep function that this 
        /// function should continue looking through other child components rather than returning false immediately.    
        /// </summary>
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            try
            {
                IObject objObjectFound = null;

                // Checks for an own-OID match before descending, as InternalFindObject does.
                if (OID == nOid)
                {
                    return this;
                }

                // The deep search goes to OnInternalFindObjectDeep, whose result is returned
                // unchanged.
                objObjectFound = OnInternalFindObjectDeep(nOid);

                return objObjectFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Find this object on the server. This could match this object, or one of its subordinates
        /// </summary>
        /// <param name="nServerObjectId">The object to be found</param>
        /// <returns>The found object</returns>
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            try
            {
                IObject objObjectFound = null;

                // There is no comparison against this object's own id. The result comes only from
                // OnInternalFindServerObject.
                objObjectFound = OnInternalFindServerObject(nServerObjectId);

                return objObjectFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }
        #endregion

        #region ** InternalGetChildServerObject functions **
        /// <summary>
        /// Function to get child Tables created on the server that are part of this containment heirarchy. Derived types should override OnInternalGetChildComponents
        /// to look through their components to find any BusinessObjects that should add components to the children collection.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only include components that are loaded/initialized</param>
        /// <param name="nHierarchyLevel">The level of containment this components resides</param>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Increments the local copy only, so the hook sees children one level deeper while
                // the caller's value is unchanged. For example, a caller passing 2 makes the hook
                // receive 3.
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Adds this object before asking the hook for sub-objects, so in the list a parent
                // always precedes its children. No check for duplicates is made.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region ** InternalIsReferencedInHierarchy functions **

        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            try
            {
                // A match on its own OID counts as referenced. Otherwise the answer comes from
                // OnInternalIsReferencedInHierarchy.
                if (OID == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}
