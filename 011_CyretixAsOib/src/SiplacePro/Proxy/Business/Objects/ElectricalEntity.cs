/*
 * Client-side proxy for an electrical entity that sits inside a server-owned object tree. It holds
 * two scalar values, orientation and component type, plus up to five optional sub-objects:
 * resistor, standard capacitor, polarized capacitor, inductor and diode. It mirrors them from
 * server data and sends scalar edits back over a typed service channel. State arrives in three
 * ways: through LoadData (used by the constructors and Reload), through create, update and delete
 * notifications that patch single fields, and through deserialization, which reattaches the object
 * to a session and its parents. Every server call uses the same retry loop bounded by
 * MaxNumberOfRetryAttempts. The Find, GetChild and IsReferenced members walk the five sub-objects
 * in one fixed order and then hand over to custom hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{   
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Generics;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Constants;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using DataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using DataBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    
[Serializable()]
public sealed partial class ElectricalEntity : NonServerObjectBase , IDeserializationCallback , IProxy , IUndo
{
	#region Callbacks
	
	/// <summary>
    /// This CallBack-method is used to do things after the object was deserialized
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
        // The session has to be restored first, because the cache registration and parent linking
        // below both depend on _session and SessionInstance.
        SetSessionInstance(Session.InitializingSessionForDeserialization);
        // Only resource objects go into the static non-server cache, which is the same rule
        // LoadData applies. If no session could be restored, registration is skipped rather than
        // failing.
        if (_session != null && IsResourceObject)
        {
            _session.ObjectCache.AddStaticNonServer(OID, this);
        }
        // Parent links are restored last, after the object has its session and cache entry.
        SetParentsAfterDeserialization();
    }
	#endregion
	
	#region Fields

    /// <summary>
    /// Backing value for Orientation. It starts at Value0 to match the DefaultValue attribute on
    /// the property, and is overwritten by LoadData, by update notifications and by undo.
    /// </summary>
    private Orientation90Degrees _fieldOrientation = Orientation90Degrees.Value0;
    /// <summary>
    /// These five sub-object references may each be null. LoadData, create notifications and delete
    /// notifications set or clear each one on its own, and all the hierarchy searches skip null
    /// entries.
    /// </summary>
    private ElectricalEntityResistor _fieldResistor;
    private ElectricalEntityCapacitorStandard _fieldCapacitorStandard;
    private ElectricalEntityCapacitorPolarized _fieldCapacitorPolarized;
    private ElectricalEntityInductor _fieldInductor;
    private ElectricalEntityDiode _fieldDiode;
    /// <summary>
    /// Backing value for Type. It starts at Undefined to match the DefaultValue attribute and is
    /// changed in the same ways as _fieldOrientation.
    /// </summary>
    private ElectricalComponentType _fieldType = ElectricalComponentType.Undefined;

    #endregion
	
	#region Business Rules Server Calls

    /// <summary>
    /// Makes a business rule call to the server method BusinessRuleCheckSetType
    /// </summary>
    private void OnBusinessRuleCheckSetType()
    {
        // Runs only after a Type change has been committed, so the reload sees the server's state
        // after the change.
        BusinessRuleReload();
   	}

	#endregion
	
	#region Constructors


    /// <summary>
    /// Opens a stream to the server and creates an object with default values
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ElectricalEntity(ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public ElectricalEntity()
	{
    	// Start-of-call debug logging is guarded by IsDebugEnabled, while error logging in the
    	// catch below is always written.
    	if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting ElectricalEntity()");
        }

        // iRetries is shared with ReliableChannelHelper by reference. The loop ends only by break
        // on success, by a rethrow, or by iRetries reaching MaxNumberOfRetryAttempts; in that last
        // case the constructor returns without ever having called LoadData.
        int iRetries = 0;
        while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
        	try
        	{
                // When the service is marked dead and the session is not initializing, a liveness
                // check runs in place of the call, and the loop starts over without trying Create
                // on this pass.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
                    continue;
                }


        		// Create returns a data object with the server's default values; LoadData then
        		// copies the OID, scalars and sub-objects from it into this proxy.
        		DataBiz.ElectricalEntity tempReturnValue = GetChannel().Create();
                LoadData(tempReturnValue);
                // The alive flag is set only after a successful round trip, so later calls in the
                // session skip the forced liveness check.
                SessionInstance.IsServiceAlive = true;
                break;
        	}
            catch (CommunicationException ex)
            {                
                // Communication and socket failures both go to the helper together with the retry
                // counter, and the loop decides from iRetries whether to try again.
                ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance);
            }
            catch (SocketException se)
            {
                ReliableChannelHelper.HandleCommunicationError(ref iRetries, se, SessionInstance);
            }
            catch (Exception ex)
            {
                // Any other exception is not retried. It is logged as an error and rethrown with
                // its original stack trace.
                Logger.DoLog("ElectricalEntity(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }

    /// <summary>
    /// Opens a stream to the server and creates an object with default values
    /// </summary>
    public ElectricalEntity(Session session) : base(session)
	{
    	if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting ElectricalEntity()");
        }

        // Same retry loop as the parameterless constructor, but SessionInstance is the session
        // handed to the base constructor, so each instance is bound to that session's channel and
        // caches.
        int iRetries = 0;
        while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
        	try
        	{
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
                    continue;
                }


        		// A new server-side entity is created through this session's channel and loaded
        		// into the proxy.
        		DataBiz.ElectricalEntity tempReturnValue = GetChannel().Create();
                LoadData(tempReturnValue);
                SessionInstance.IsServiceAlive = true;
                break;
        	}
            catch (CommunicationException ex)
            {                
                ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance);
            }
            catch (SocketException se)
            {
                ReliableChannelHelper.HandleCommunicationError(ref iRetries, se, SessionInstance);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntity(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }

    #endregion
	
	#region Internal Constructors Used By LoadData and Parent Objects
    
    /// <summary>
    /// This constructor creates an non fully loaded ElectricalEntity and is being used by LoadData
    /// </summary>
    /// <param name="data">The data object that is to be used for loading an ElectricalEntity</param>
    /// <param name="parent">The parent IObject of the object that is being (re)created</param>
    /// <param name="session"></param>
    internal ElectricalEntity(DataBiz.ElectricalEntity data, IObject parent, Session session) : base(session)
    {
        // The parent is linked before LoadData so that sub-objects created during loading can see
        // a complete hierarchy. This constructor and the next differ in the first SetParent flag.
        SetParent(parent, true, true);
        LoadData(data);
        // Cache registration against the parent comes last, once the OID is known from LoadData.
        AddToServerObjectSubObjectCache(parent);
        
    }
    
    /// <summary>
    /// This constructor creates an non fully loaded ElectricalEntity and is being used by LoadData
    /// </summary>
    /// <param name="data">The data object that is to be used for loading an ElectricalEntity</param>
    /// <param name="parent">The parent IObject of the object that is being (re)created</param>
    /// <param name="aid">The association Id the object is loaded for</param>
    /// <param name="session"></param>
    internal ElectricalEntity(DataBiz.ElectricalEntity data, IObject parent, AssociationId aid, Session session) : base(session)
    {
        // Same as the constructor above, except that the association id is also kept, and
        // SetParent gets false as its first flag.
        SetParent(parent, false, true);
        LoadData(data);
        // _aid is kept for OnUpdatedAssociation, which sends it to the server as an int. It is
        // assigned after LoadData, so LoadData never sees it.
        _aid = aid;
        AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// This constructor creates an non fully loaded ElectricalEntity and is being used when a create notification is being processed.
    /// </summary>
    /// <param name="parent">The parent IObject of the object that is being (re)created</param>
    /// <param name="notificationCreate">Create Notification</param>
    /// <param name="session"></param>
    internal ElectricalEntity(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
    {
        // This constructor builds the object from a create notification, without a server round
        // trip. The object type is set here because LoadData, which would normally set it, never
        // runs on this path.
        SetParent(parent, false, true);
        UpdateObjectType(ObjectType.ElectricalEntity);

        // A create notification may carry initial property values. If so, they are applied through
        // the normal update path.
        if (notificationCreate.NotificationUpdate != null)
        {
            ProcessUpdateNotification(notificationCreate.NotificationUpdate);
        }
        // The object is marked loaded even when no update packets were included, in which case the
        // fields keep their defaults (Value0, Undefined, null sub-objects).
        IsLoaded = true;
        AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// This constructor creates an non fully loaded ElectricalEntity and is being used when a create notification is being processed.
    /// </summary>
    /// <param name="parent">The parent IObject of the object that is being (re)created</param>
    /// <param name="aid">The association Id the object is loaded for</param>
    /// <param name="session"></param>
    internal ElectricalEntity(IObject parent, AssociationId aid, Session session) : base(session)
    {
        SetParent(parent, false, true);
        UpdateObjectType(ObjectType.ElectricalEntity);
        // No data or notification is applied here. The object has only its parent, its type, its
        // association id and default field values.
        _aid = aid;
        IsLoaded = true;
        AddToServerObjectSubObjectCache(parent);
    }

    #endregion

    #region Access to Fields of Server

    /// <summary>
    /// This Method expects an ElectricalEntity object as parameter and sets own values
    /// </summary>
    /// <param name="data"></param>
    internal override void LoadDataFromBase(DataArch.ObjectBase data)
    {
        // Called through the base type. Data of any other concrete type is silently ignored, so a
        // mismatch leaves the object unchanged.
        DataBiz.ElectricalEntity dataT = data as DataBiz.ElectricalEntity;
        if (dataT != null)
        {
            LoadData(dataT);
        }
    }
    
    /// <summary>
    /// This Method expects an ElectricalEntity object as parameter and sets own values
    /// </summary>
    /// <param name="data"></param>
    internal void LoadData(DataBiz.ElectricalEntity data)
    {
        // LockObject serializes concurrent loads, for example a Reload racing a
        // notification-driven load, so the fields are never half-updated while another load reads
        // them.
        lock (LockObject)
        {
            // A resource object that is already loaded is never loaded again, so later server data
            // for it is dropped.
            if (IsLoaded && IsResourceObject)
                return;


            Logger.DoLog("Loading ElectricalEntity with OID: {0}", data.OID);
            // IsLoaded stays false for the whole load and is set back to true only at the very
            // end. If an exception escapes midway, the object stays marked as not loaded.
            IsLoaded = false;
            

            // A negative OID found as a key in the session's MapOids is replaced by its mapped
            // value. This also changes data.OID itself. For example, with MapOids[-7] = 1203 and
            // data.OID = -7, both data.OID and this object's OID become 1203. A negative OID that
            // is not in the map is kept as it is.
            if (data.OID < 0)
            {
                if (SessionInstance.MapOids.ContainsKey(data.OID))
                    data.OID = SessionInstance.MapOids[data.OID];
            }
            
            // The OID is set before base.LoadData and before the cache registration, because the
            // cache entry is keyed by OID.
            SetOid(data.OID);
            base.LoadData(data);

            // Registered as a newly created non-server object under the OID that may have just
            // been remapped.
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

            
            // Integer wire values are cast straight to the enums, without a range check, so an
            // out-of-range number is stored as an unnamed enum value.
            _fieldOrientation =  (Orientation90Degrees)data.Orientation_Int;
            _fieldType =  (ElectricalComponentType)data.Type_Int;
            // Each sub-object is updated in one of three ways. If the existing instance has the
            // same OID and object type, it is reloaded in place, which keeps references held by
            // callers valid. Otherwise an instance is fetched or created for the association. If
            // the server sends null, the field is cleared.
            if (data.Resistor != null)
            {                
                if (_fieldResistor != null && _fieldResistor.OID == data.Resistor.OID && _fieldResistor.ObjectType == (ObjectType)data.Resistor.ObjectType_Int)
                    _fieldResistor.LoadData(data.Resistor);
                else
                    _fieldResistor = ObjectInstanceHelper.GetOrCreateNonserver<DataBiz.ElectricalEntityResistor,ElectricalEntityResistor>(SessionInstance, data.Resistor, this, AssociationId.ElectricalEntity_m_spResistor, false);
            }
            else _fieldResistor = null;
                    
            // Same reuse-or-replace rule as for the resistor, under the CapacitorStandard
            // association.
            if (data.CapacitorStandard != null)
            {                
                if (_fieldCapacitorStandard != null && _fieldCapacitorStandard.OID == data.CapacitorStandard.OID && _fieldCapacitorStandard.ObjectType == (ObjectType)data.CapacitorStandard.ObjectType_Int)
                    _fieldCapacitorStandard.LoadData(data.CapacitorStandard);
                else
                    _fieldCapacitorStandard = ObjectInstanceHelper.GetOrCreateNonserver<DataBiz.ElectricalEntityCapacitorStandard,ElectricalEntityCapacitorStandard>(SessionInstance, data.CapacitorStandard, this, AssociationId.ElectricalEntity_m_spCapacitorStandard, false);
            }
            else _fieldCapacitorStandard = null;
                    
            // Same reuse-or-replace rule, under the CapacitorPolarized association.
            if (data.CapacitorPolarized != null)
            {                
                if (_fieldCapacitorPolarized != null && _fieldCapacitorPolarized.OID == data.CapacitorPolarized.OID && _fieldCapacitorPolarized.ObjectType == (ObjectType)data.CapacitorPolarized.ObjectType_Int)
                    _fieldCapacitorPolarized.LoadData(data.CapacitorPolarized);
                else
                    _fieldCapacitorPolarized = ObjectInstanceHelper.GetOrCreateNonserver<DataBiz.ElectricalEntityCapacitorPolarized,ElectricalEntityCapacitorPolarized>(SessionInstance, data.CapacitorPolarized, this, AssociationId.ElectricalEntity_m_spCapacitorPolarized, false);
            }
            else _fieldCapacitorPolarized = null;
                    
            // Same reuse-or-replace rule, under the Inductor association.
            if (data.Inductor != null)
            {                
                if (_fieldInductor != null && _fieldInductor.OID == data.Inductor.OID && _fieldInductor.ObjectType == (ObjectType)data.Inductor.ObjectType_Int)
                    _fieldInductor.LoadData(data.Inductor);
                else
                    _fieldInductor = ObjectInstanceHelper.GetOrCreateNonserver<DataBiz.ElectricalEntityInductor,ElectricalEntityInductor>(SessionInstance, data.Inductor, this, AssociationId.ElectricalEntity_m_spInductor, false);
            }
            else _fieldInductor = null;
                    
            // Same reuse-or-replace rule, under the Diode association.
            if (data.Diode != null)
            {                
                if (_fieldDiode != null && _fieldDiode.OID == data.Diode.OID && _fieldDiode.ObjectType == (ObjectType)data.Diode.ObjectType_Int)
                    _fieldDiode.LoadData(data.Diode);
                else
                    _fieldDiode = ObjectInstanceHelper.GetOrCreateNonserver<DataBiz.ElectricalEntityDiode,ElectricalEntityDiode>(SessionInstance, data.Diode, this, AssociationId.ElectricalEntity_m_spDiode, false);
            }
            else _fieldDiode = null;
            
            
            // Resource objects are also entered in the static cache. Because of the guard at the
            // top, a later load for this same instance does not get past that guard again.
            if (IsResourceObject)
            {
                SessionInstance.ObjectCache.AddStaticNonServer(OID,this);
            }            
            // The type, the completion hook and then the loaded flag are set in that order, so the
            // hook runs while IsLoaded is still false.
            UpdateObjectType(ObjectType.ElectricalEntity);
            OnLoadDataComplete(data);
            IsLoaded = true;
        }
    }
    
    /// <summary>
    /// Fetches the complete ElectricalEntity data from server and sets the appropriate values using LoadData
    /// </summary>
    public override void Reload()
    {
    	if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting ElectricalEntity.Reload()");
        }

        int iRetries = 0;
        while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
        	try
        	{
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
                    continue;
                }


        		// The server identifies the entity by the triple OID, ParentId and ServerObjectId.
        		// Sending all three is what lets a sub-object without its own server identity be
        		// located.
        		DataBiz.ElectricalEntity tempReturnValue = GetChannel().Reload(OID, ParentId, ServerObjectId);
                LoadData(tempReturnValue);
                SessionInstance.IsServiceAlive = true;
                break;
        	}
            catch (CommunicationException ex)
            {                
                ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance);
            }
            catch (SocketException se)
            {
                ReliableChannelHelper.HandleCommunicationError(ref iRetries, se, SessionInstance);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntity.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }

	#endregion

	#region Public Properties
	
	[Documentation("Electrical Orientation (polarity)")]
    [DefaultValue(Orientation90Degrees.Value0)]
	[Model(true)]
	public Orientation90Degrees Orientation
	{
		get
		{
			return _fieldOrientation;
		}
		set
		{
			// An unchanged value returns at once, with no transaction, no server call and no
			// rollback entry.
			if (_fieldOrientation.Equals(value))
			{
				return;
			}
			
			// The server write and the rollback record share one transaction scope. Commit is
			// reached only if the loop exits without an exception; an exception propagates through
			// the using block, and the scope is disposed without Commit.
			using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int iRetries = 0;
                while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
                            continue;
                        }


                        // The server is updated first. If this call throws, nothing has been
                        // recorded for rollback and the local field still holds the old value.
                        GetChannel().set_Orientation_Int(OID, ParentId, ServerObjectId, (int)value);
                        // The old value is recorded before the field is overwritten, so that
                        // IUndo.Undo can later restore it by PropertyId.
                        RollbackManager.Set(_fieldOrientation, PropertyId.ElectricalEntity_Orientation, this);
                        _fieldOrientation = value;
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {                
                        ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetries, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ElectricalEntity:ProxyBizTypes.Orientation90Degrees Orientation: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                 // Commit sits outside the retry loop, so it runs once however many attempts the
                 // loop needed.
                 scope.Commit();
            }            
		}
	}
	
	[Documentation("Resistor entity can be null.")]
	[PropertyStereoType(PropertyType.Aggregate)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Model(true)]
	public ElectricalEntityResistor Resistor
	{
		get { return _fieldResistor; }
	}
	
	[Documentation("Capacitor standard non polar.")]
	[PropertyStereoType(PropertyType.Aggregate)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Model(true)]
	public ElectricalEntityCapacitorStandard CapacitorStandard
	{
		get { return _fieldCapacitorStandard; }
	}
	
	[Documentation("Capacitor polarized (e.g. Tantal)")]
	[PropertyStereoType(PropertyType.Aggregate)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Model(true)]
	public ElectricalEntityCapacitorPolarized CapacitorPolarized
	{
		get { return _fieldCapacitorPolarized; }
	}
	
	[Documentation("Inductor")]
	[PropertyStereoType(PropertyType.Aggregate)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Model(true)]
	public ElectricalEntityInductor Inductor
	{
		get { return _fieldInductor; }
	}
	
	[Documentation("Diode")]
	[PropertyStereoType(PropertyType.Aggregate)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Model(true)]
	public ElectricalEntityDiode Diode
	{
		get { return _fieldDiode; }
	}
	
	[Documentation("Electrical type e.g. resistor, capacitor, inductor ...")]
    [DefaultValue(ElectricalComponentType.Undefined)]
	[Model(true)]
	public ElectricalComponentType Type
	{
		get
		{
			return _fieldType;
		}
		set
		{
			// An unchanged value skips the server write and also the business-rule reload further
			// down.
			if (_fieldType.Equals(value))
			{
				return;
			}
			
			using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int iRetries = 0;
                while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
                            continue;
                        }


                        // The type is sent as its integer value, mirroring the Type_Int field that
                        // LoadData reads back.
                        GetChannel().set_Type_Int(OID, ParentId, ServerObjectId, (int)value);
                        RollbackManager.Set(_fieldType, PropertyId.ElectricalEntity_Type, this);
                        _fieldType = value;
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {                
                        ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetries, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ElectricalEntity:ProxyBizTypes.ElectricalComponentType Type: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                 scope.Commit();
            }
            // The business-rule hook runs after the scope has been disposed, outside the
            // transaction. A failed write that throws never reaches it.
            OnBusinessRuleCheckSetType();
		}
	}

	#endregion
	
	#region Public Methods


    /// <summary>
    /// Handles a UpdatedAssociation Event sent by the Server.
    /// </summary>
    protected override void OnUpdatedAssociation()
    {
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting ElectricalEntity.OnUpdatedAssociation()");
        }

        int iRetries = 0;
        while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
        	try
        	{
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
                    continue;
                }



        		// The server is told that the association this object is held under has changed,
        		// and _aid is sent as an int. _aid is set only by the constructors that take an
        		// AssociationId; the other constructors leave it at its default.
        		GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                SessionInstance.IsServiceAlive = true;
                break;
        	}
            catch (CommunicationException ex)
            {                
                ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance);
            }
            catch (SocketException se)
            {
                ReliableChannelHelper.HandleCommunicationError(ref iRetries, se, SessionInstance);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntity.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
	#endregion

	#region Service Channel Methods

    /// <summary>
    /// This method is used by the proxy implementation to access the service channel
    /// </summary>
    private new IElectricalEntity GetChannel()
    {
        // Hides the base GetChannel with a typed channel that SessionManager looks up by the
        // interface name, per session. Every server call in this class goes through it.
        return (IElectricalEntity)SessionManager.GetChannel<IElectricalEntity>("IElectricalEntity", this.SessionInstance);
    }

    #endregion

    #region IProxy Members

    object IProxy.GetProxy()
    {
        // Gives the typed service channel to callers that hold only the IProxy interface.
        return GetChannel();
    }

    #endregion

    #region ProcessNotification

    /// <summary>
    /// This method is called when a create notification is being processed
    /// </summary>
    /// <param name="notificationCreate"></param>
    internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
    {
        // The notification's association id decides which sub-object slot is filled. Ids that
        // belong to none of the five slots go to the custom hook.
        switch ((AssociationId)notificationCreate.AID_Int)
        {
            case AssociationId.ElectricalEntity_m_spResistor:
                
                // A slot is filled only when it is empty or holds an object whose OID is still 0.
                // An existing sub-object with a non-zero OID is kept, so a repeated create
                // notification does not replace it.
                if (_fieldResistor == null || _fieldResistor.OID == 0)
                {
                    _fieldResistor = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ElectricalEntityResistor>(SessionInstance, notificationCreate, this);
                }
                break;
                
            case AssociationId.ElectricalEntity_m_spCapacitorStandard:
                
                if (_fieldCapacitorStandard == null || _fieldCapacitorStandard.OID == 0)
                {
                    _fieldCapacitorStandard = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ElectricalEntityCapacitorStandard>(SessionInstance, notificationCreate, this);
                }
                break;
                
            case AssociationId.ElectricalEntity_m_spCapacitorPolarized:
                
                if (_fieldCapacitorPolarized == null || _fieldCapacitorPolarized.OID == 0)
                {
                    _fieldCapacitorPolarized = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ElectricalEntityCapacitorPolarized>(SessionInstance, notificationCreate, this);
                }
                break;
                
            case AssociationId.ElectricalEntity_m_spInductor:
                
                if (_fieldInductor == null || _fieldInductor.OID == 0)
                {
                    _fieldInductor = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ElectricalEntityInductor>(SessionInstance, notificationCreate, this);
                }
                break;
                
            case AssociationId.ElectricalEntity_m_spDiode:
                
                if (_fieldDiode == null || _fieldDiode.OID == 0)
                {
                    _fieldDiode = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ElectricalEntityDiode>(SessionInstance, notificationCreate, this);
                }
                break;
                
            default:
                // Associations added in the other partial part of this class are handled by this
                // hook.
                OnCustomProcessCreateNotification(notificationCreate);
                break;
        }
    }

    /// <summary>
    /// This method is called when a delete notification was received for a sub object
    /// </summary>
    /// <param name="nDeleteSubObjectOid">The oid of the sub object taht is deleted</param>
    /// <returns></returns>
    internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
    {
        // The slots are checked in a fixed order, and only the first one whose OID matches is
        // cleared, after which the method returns true. If two slots shared an OID, only the
        // resistor-side one would be removed.
        if (_fieldResistor != null && _fieldResistor.OID == nDeleteSubObjectOid)
        {
            // The child is unregistered from the named server parent when there is one; the local
            // reference is cleared in either case.
            if (ServerParentNamed != null)
            {
                ServerParentNamed.RemoveSubObject(_fieldResistor);
            }
            _fieldResistor = null;
            return true;
        }
        if (_fieldCapacitorStandard != null && _fieldCapacitorStandard.OID == nDeleteSubObjectOid)
        {
            if (ServerParentNamed != null)
            {
                ServerParentNamed.RemoveSubObject(_fieldCapacitorStandard);
            }
            _fieldCapacitorStandard = null;
            return true;
        }
        if (_fieldCapacitorPolarized != null && _fieldCapacitorPolarized.OID == nDeleteSubObjectOid)
        {
            if (ServerParentNamed != null)
            {
                ServerParentNamed.RemoveSubObject(_fieldCapacitorPolarized);
            }
            _fieldCapacitorPolarized = null;
            return true;
        }
        if (_fieldInductor != null && _fieldInductor.OID == nDeleteSubObjectOid)
        {
            if (ServerParentNamed != null)
            {
                ServerParentNamed.RemoveSubObject(_fieldInductor);
            }
            _fieldInductor = null;
            return true;
        }
        if (_fieldDiode != null && _fieldDiode.OID == nDeleteSubObjectOid)
        {
            if (ServerParentNamed != null)
            {
                ServerParentNamed.RemoveSubObject(_fieldDiode);
            }
            _fieldDiode = null;
            return true;
        }
        
        // Returns false unless the custom hook claims the OID, which tells the caller that this
        // object did not own the deleted sub-object.
        return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

    /// <summary>
    /// This method is called for process and update notification and fires the needed events for the properties contained in the notification
    /// </summary>
    /// <param name="notificationUpdate">An update notification struct that holds all needed data</param>
    internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
    {
        // Packets are applied in their arrival order. If two packets target the same property,
        // both go to SetVersionAndUpdate with their own version numbers.
        foreach(NotificationUpdatePacket packet in notificationUpdate.Packets)
        {
            int version = packet.Version;
            switch ((PropertyId)packet.PropertyId_Int)
            {
                case PropertyId.ElectricalEntity_Orientation:
                    // Each case hands the property id, the packet version and a reference to its
                    // field to SetVersionAndUpdate. packet.NewValue is cast to the field's type
                    // with no check first, so a mismatched payload throws here.
                    SetVersionAndUpdate<Orientation90Degrees>(PropertyId.ElectricalEntity_Orientation, version, ref _fieldOrientation, (Orientation90Degrees)packet.NewValue);
                    break;
                case PropertyId.ElectricalEntity_Resistor: 
                    // Sub-object packets replace the stored reference with the object carried in
                    // the packet, unlike LoadData, which reloads a matching instance in place.
                    SetVersionAndUpdate<ElectricalEntityResistor>(PropertyId.ElectricalEntity_Resistor, version, ref _fieldResistor, (ElectricalEntityResistor)packet.NewValue);
                    break;
                case PropertyId.ElectricalEntity_CapacitorStandard: 
                    SetVersionAndUpdate<ElectricalEntityCapacitorStandard>(PropertyId.ElectricalEntity_CapacitorStandard, version, ref _fieldCapacitorStandard, (ElectricalEntityCapacitorStandard)packet.NewValue);
                    break;
                case PropertyId.ElectricalEntity_CapacitorPolarized: 
                    SetVersionAndUpdate<ElectricalEntityCapacitorPolarized>(PropertyId.ElectricalEntity_CapacitorPolarized, version, ref _fieldCapacitorPolarized, (ElectricalEntityCapacitorPolarized)packet.NewValue);
                    break;
                case PropertyId.ElectricalEntity_Inductor: 
                    SetVersionAndUpdate<ElectricalEntityInductor>(PropertyId.ElectricalEntity_Inductor, version, ref _fieldInductor, (ElectricalEntityInductor)packet.NewValue);
                    break;
                case PropertyId.ElectricalEntity_Diode: 
                    SetVersionAndUpdate<ElectricalEntityDiode>(PropertyId.ElectricalEntity_Diode, version, ref _fieldDiode, (ElectricalEntityDiode)packet.NewValue);
                    break;
                case PropertyId.ElectricalEntity_Type:
                    SetVersionAndUpdate<ElectricalComponentType>(PropertyId.ElectricalEntity_Type, version, ref _fieldType, (ElectricalComponentType)packet.NewValue);
                    break;
                                
                default:
                    // Property ids not declared in this part of the class go to the custom hook.
                    OnCustomProcessUpdateNotification(packet);
                    break;
            }
        }
    }

	#endregion

	#region Internal Interface

    /// <summary>
    /// This method is called when a notification has to be processed. 
    /// It uses the Oid to find the referenced named and let it call Reload
    /// After reloading got executed, it fires the PropertyChanged event
    /// </summary>
    /// <param name="nOid">The Oid of the registered named object that has to be refreshed</param>
    /// <returns>An IObject that is registered at the client proxy at congrenzone object</returns>
    public override IObject FindObject(int nOid)
    {
        IObject proxyObject = null;
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting ElectricalEntity[{1}]:FindObject({0})", nOid, OID);
        }
        // The search itself runs in InternalFindObject. This wrapper only adds logging, and it
        // rethrows any exception with its stack intact.
        try
        {
            proxyObject = InternalFindObject(nOid);
            
        }
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntity.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
        finally
        {
            // The result is logged whether or not debug logging is on, and whether or not an
            // exception occurred; after an exception, proxyObject is still null and the "did not
            // find" message is written.
            if (proxyObject != null)
            {
                Logger.DoLog("ElectricalEntity[{2}].FindObject({0}) found object type: {1}", nOid, proxyObject.GetType().Name, OID);
            }
            else
            {
                Logger.DoLog("ElectricalEntity[{1}].FindObject({0}) did not find Object", nOid, OID);
            }
        }
        return proxyObject;
    }

    /// <summary>
    /// This method is called when a notification has to be processed. 
    /// It uses the Oid to find the referenced named and let it call Reload
    /// After reloading got executed, it fires the PropertyChanged event
    /// This method uses a deep search mechanism that checks subobjects separately before going into a deeper recursion for all subobjects.
    /// </summary>
    /// <param name="nOid">The Oid of the registered named object that has to be refreshed</param>
    /// <returns>An IObject that is registered at the client proxy at congrenzone object</returns>
    public override IObject FindObjectDeep(int nOid)
    {
        IObject proxyObject = null;
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting ElectricalEntity[{1}]:FindObjectDeep({0})", nOid, OID);
        }
        try
        {
            proxyObject = InternalFindObjectDeep(nOid);
            
        }
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntity.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
        finally
        {
            if (proxyObject != null)
            {
                Logger.DoLog("ElectricalEntity[{2}].FindObjectDeep({0}) found object type: {1}", nOid, proxyObject.GetType().Name, OID);
            }
            else
            {
                Logger.DoLog("ElectricalEntity[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
            }
        }
        return proxyObject;
    }

    /// <summary>
    /// This Method collects all ServerObjects and maps it to the Hierarchy Level
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">Return only loaded Server Named Obbjects</param>
    /// <param name="nHierarchyLevel">Hierarchy Level (0 = Top Object)</param>
    /// <param name="dictServerObjects">Result Object including the Server Objects mapped to the Hierarchy Level</param>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
        // The null check comes before any logging, so the finally block below never reads Count on
        // a null dictionary.
        if (dictServerObjects == null)
            throw new ArgumentNullException("dictServerObjects");

        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting ElectricalEntity[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
        }

        try
        {
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntity.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
        finally
        {
            // Count covers every entry in the dictionary, including entries the caller added
            // before this call, not only the ones added here.
            Logger.DoLog("ElectricalEntity[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
        }
    }

    /// <summary>
    /// This Method collects all Subobjects, that are in a certain association.
    /// </summary>
    /// <param name="childObjects">List to add the object to</param>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
        // Unlike the other wrappers, this one writes no start or result log, only the error log.
        if (childObjects == null)
            throw new ArgumentNullException("childObjects");

        try
        {
            InternalGetChildSubObjects(childObjects);
        }
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntity.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
    }

    /// <summary>
    /// Searches in the full object hierarchy for a certain servver object
    /// </summary>
    /// <param name="nServerObjectId">Oid of object to find</param>
    /// <returns>Object if found</returns>
    public override IObject FindServerObject(int nServerObjectId)
    {
        IObject proxyObject = null;
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting ElectricalEntity[{1}]:FindServerObject({0})", nServerObjectId, OID);
        }
        
        try
        {
            // Delegates to InternalFindServerObject, which searches only the sub-objects and hooks
            // and never this object's own id.
            proxyObject = InternalFindServerObject(nServerObjectId);
            
        }
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntity.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
        finally
        {
            if (proxyObject != null)
            {
                Logger.DoLog("ElectricalEntity[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, proxyObject.GetType().Name, OID);
            }
            else
            {
                Logger.DoLog("ElectricalEntity[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
            }
        }
        return proxyObject;
    }

    /// <summary>
    /// Checks if a certain object is referenced in this objects hierarchy
    /// </summary>
    /// <param name="nOid">Oid of Object to check</param>
    /// <returns>Is Objet in hierarchhy</returns>
    public override bool IsReferencedInHierarchy(int nOid)
    {
        bool isReferenced = false;
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting ElectricalEntity[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
        }
        
        try
        {
            // isReferenced stays false if the internal call throws, and that is the value the
            // finally block logs before the exception propagates.
            isReferenced = InternalIsReferencedInHierarchy(nOid);
            
        }
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntity.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
        finally
        {
            Logger.DoLog("ElectricalEntity[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, OID);
        }
        return isReferenced;
    }

    /// <summary>
    /// Undo an part of an operation.
    /// </summary>
    /// <param name="operation">operation to undo</param>
    void IUndo.Undo(UndoOperation operation)
    {
        // Only the first property of the operation is read, so this object expects one property
        // per undo operation.
        UndoProperty prop = operation[0];
        PropertyId id = prop.Id;
        object value = prop.Value;
        // Only the two scalar properties are restored here, and no server call is made; the server
        // side is not changed by undo. Sub-object properties and any other ids go to the custom
        // hook.
        switch (id)
        {
            case PropertyId.ElectricalEntity_Orientation:
            {
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOrientation + "] Orig Value = [" + value + "].", "Undo");
                object obj1 = _fieldOrientation;
                // The value recorded at set time is written straight into the field, with no
                // change notification and no version handling. For example, after Orientation was
                // changed from Value0, undo puts Value0 back.
                _fieldOrientation = (Orientation90Degrees)value;
                value = obj1;
                
                break;
            }
            case PropertyId.ElectricalEntity_Type:
            {
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldType + "] Orig Value = [" + value + "].", "Undo");
                object obj1 = _fieldType;
                _fieldType = (ElectricalComponentType)value;
                value = obj1;
                
                break;
            }
            // The hook receives the raw recorded value and is responsible for its own cast.
            default :
                value = OnCustomUndo(id, value);
                break;
        }
    }

		#region InternalFindObject

    /// <summary>
    /// This method is called when a notification has to be processed. 
    /// It uses the Oid to find the referenced named and let it call Reload
    /// After reloading got executed, it fires the PropertyChanged event
    /// </summary>
    /// <param name="nOid">The Oid of the registered named object that has to be refreshed</param>
    /// <returns>An IObject that is registered at the client proxy at congrenzone object</returns>
    public override IObject InternalFindObject(int nOid)
    {
        try
        {
            // The search order is: this object, then each sub-object in declaration order, then
            // the custom hook. The first hit wins.
            if(OID == nOid)
            {
                return this;
            }
            
            IObject proxyObject = null;
            
            // The search first goes down into the child and only then compares the child's own
            // OID, so a match deeper in the child's subtree is returned before the child itself.
            // For example, if nOid matches the inductor, the resistor and both capacitor searches
            // return null and the inductor is returned.
            if (_fieldResistor != null)
            {
                proxyObject = ((InternalIObject)_fieldResistor).InternalFindObject(nOid);
                if (proxyObject != null)
                {
                    return proxyObject;
                }
                // The direct OID comparison finds the child even when its own search returns null.
                if (_fieldResistor.OID == nOid)
                {
                    return _fieldResistor;
                }
            }
            if (_fieldCapacitorStandard != null)
            {
                proxyObject = ((InternalIObject)_fieldCapacitorStandard).InternalFindObject(nOid);
                if (proxyObject != null)
                {
                    return proxyObject;
                }
                if (_fieldCapacitorStandard.OID == nOid)
                {
                    return _fieldCapacitorStandard;
                }
            }
            if (_fieldCapacitorPolarized != null)
            {
                proxyObject = ((InternalIObject)_fieldCapacitorPolarized).InternalFindObject(nOid);
                if (proxyObject != null)
                {
                    return proxyObject;
                }
                if (_fieldCapacitorPolarized.OID == nOid)
                {
                    return _fieldCapacitorPolarized;
                }
            }
            if (_fieldInductor != null)
            {
                proxyObject = ((InternalIObject)_fieldInductor).InternalFindObject(nOid);
                if (proxyObject != null)
                {
                    return proxyObject;
                }
                if (_fieldInductor.OID == nOid)
                {
                    return _fieldInductor;
                }
            }
            if (_fieldDiode != null)
            {
                proxyObject = ((InternalIObject)_fieldDiode).InternalFindObject(nOid);
                if (proxyObject != null)
                {
                    return proxyObject;
                }
                if (_fieldDiode.OID == nOid)
                {
                    return _fieldDiode;
                }
            }
            
            
            // Runs only if none of the five slots matched, and may itself return null.
            proxyObject = OnInternalFindObject(nOid);
            return proxyObject;
        }
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntity.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
    }
	#endregion






		#region InternalFindObjectDeep

    /// <summary>
    /// This method is called when a notification has to be processed. 
    /// It uses the Oid to find the referenced named and let it call Reload
    /// After reloading got executed, it fires the PropertyChanged event
    /// This method uses a deep search mechanism that checks subobjects separately before going into a deeper recursion for all subobjects.
    /// </summary>
    /// <param name="nOid">The Oid of the registered named object that has to be refreshed</param>
    /// <returns>An IObject that is registered at the client proxy at congrenzone object</returns>
    public override IObject InternalFindObjectDeep(int nOid)
    {
        try
        {
            IObject proxyObject = null;
            
            // Same order and structure as InternalFindObject, but each child is searched with its
            // deep variant, so the deep behaviour carries through the whole subtree.
            if (OID == nOid)
            {
                return this;
            }
            if (_fieldResistor != null)
            {
                // The child's whole subtree is searched before the next sibling slot is tried.
                proxyObject = ((InternalIObject)_fieldResistor).InternalFindObjectDeep(nOid);
                if (proxyObject != null)
                {
                    return proxyObject;
                }
                if (_fieldResistor.OID == nOid)
                {
                    return _fieldResistor;
                }
            }
            if (_fieldCapacitorStandard != null)
            {
                proxyObject = ((InternalIObject)_fieldCapacitorStandard).InternalFindObjectDeep(nOid);
                if (proxyObject != null)
                {
                    return proxyObject;
                }
                if (_fieldCapacitorStandard.OID == nOid)
                {
                    return _fieldCapacitorStandard;
                }
            }
            if (_fieldCapacitorPolarized != null)
            {
                proxyObject = ((InternalIObject)_fieldCapacitorPolarized).InternalFindObjectDeep(nOid);
                if (proxyObject != null)
                {
                    return proxyObject;
                }
                if (_fieldCapacitorPolarized.OID == nOid)
                {
                    return _fieldCapacitorPolarized;
                }
            }
            if (_fieldInductor != null)
            {
                proxyObject = ((InternalIObject)_fieldInductor).InternalFindObjectDeep(nOid);
                if (proxyObject != null)
                {
                    return proxyObject;
                }
                if (_fieldInductor.OID == nOid)
                {
                    return _fieldInductor;
                }
            }
            if (_fieldDiode != null)
            {
                proxyObject = ((InternalIObject)_fieldDiode).InternalFindObjectDeep(nOid);
                if (proxyObject != null)
                {
                    return proxyObject;
                }
                if (_fieldDiode.OID == nOid)
                {
                    return _fieldDiode;
                }
            }
            
            
            // The deep search hook is reached only after every non-null slot has missed.
            proxyObject = OnInternalFindObjectDeep(nOid);
            return proxyObject;
        }
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntity.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
    }
	#endregion






	#region InternalFindServerObject

    /// <summary>
    /// Searches in the full object hierarchy for a certain servver object
    /// </summary>
    /// <param name="nServerObjectId">Oid of object to find</param>
    /// <returns>Object if found</returns>
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
        try
        {
            IObject proxyObject = null;
                    
            // Unlike the other searches, this one never compares OIDs at this level: neither this
            // object's nor any child's. It only delegates to the children and then to the hook.
            if (_fieldResistor != null)
            {
                proxyObject = ((InternalIObject)_fieldResistor).InternalFindServerObject(nServerObjectId);
                if (proxyObject != null)
                {
                    return proxyObject;
                }
            }
            if (_fieldCapacitorStandard != null)
            {
                proxyObject = ((InternalIObject)_fieldCapacitorStandard).InternalFindServerObject(nServerObjectId);
                if (proxyObject != null)
                {
                    return proxyObject;
                }
            }
            if (_fieldCapacitorPolarized != null)
            {
                proxyObject = ((InternalIObject)_fieldCapacitorPolarized).InternalFindServerObject(nServerObjectId);
                if (proxyObject != null)
                {
                    return proxyObject;
                }
            }
            if (_fieldInductor != null)
            {
                proxyObject = ((InternalIObject)_fieldInductor).InternalFindServerObject(nServerObjectId);
                if (proxyObject != null)
                {
                    return proxyObject;
                }
            }
            if (_fieldDiode != null)
            {
                proxyObject = ((InternalIObject)_fieldDiode).InternalFindServerObject(nServerObjectId);
                if (proxyObject != null)
                {
                    return proxyObject;
                }
            }
            
            
            // Returns the hook's result, which may be null when nothing in the subtree matches.
            proxyObject = OnInternalFindServerObject(nServerObjectId);
            return proxyObject;
                }
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntity.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
    }
	#endregion

	#region InternalGetChildServerObjects

    /// <summary>
    /// This Method collects all ServerObjects and maps it to the Hierarchy Level
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">Return only loaded Server Named Obbjects</param>
    /// <param name="nHierarchyLevel">Hierarchy Level (0 = Top Object)</param>
    /// <param name="dictServerObjects">Result Object including the Server Objects mapped to the Hierarchy Level</param>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
        try
        {
            // The level goes up once for all children. For example, called with 0, each sub-object
            // and the hook are called with 1; this object itself is not added at any level.
            nHierarchyLevel = nHierarchyLevel + 1;
           
            // Resource sub-objects are skipped, along with everything beneath them.
            if (_fieldResistor != null && !_fieldResistor.IsResourceObject)
            {
                ((InternalIObject)_fieldResistor).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if (_fieldCapacitorStandard != null && !_fieldCapacitorStandard.IsResourceObject)
            {
                ((InternalIObject)_fieldCapacitorStandard).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if (_fieldCapacitorPolarized != null && !_fieldCapacitorPolarized.IsResourceObject)
            {
                ((InternalIObject)_fieldCapacitorPolarized).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if (_fieldInductor != null && !_fieldInductor.IsResourceObject)
            {
                ((InternalIObject)_fieldInductor).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if (_fieldDiode != null && !_fieldDiode.IsResourceObject)
            {
                ((InternalIObject)_fieldDiode).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            
            
            // The hook gets the already incremented level, the same one the sub-objects received.
            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        
        }
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntity.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
    }
	#endregion

	#region InternalGetChildSubObjects

    /// <summary>
    /// Adds this object and its sub objects that are neither resource nor named objects to the list
    /// </summary>
    /// <param name="childObjects"></param>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
        try
        {
            // This object is always added, before its children, so the list comes out in
            // pre-order.
            childObjects.Add(this);
            // Children that are resource or named objects are left out together with their
            // subtrees; only plain nested sub-objects are collected.
            if (_fieldResistor != null && !_fieldResistor.IsResourceObject && !_fieldResistor.IsNamedObject)
            {
                ((InternalIObject)_fieldResistor).InternalGetChildSubObjects(childObjects);
            }
            if (_fieldCapacitorStandard != null && !_fieldCapacitorStandard.IsResourceObject && !_fieldCapacitorStandard.IsNamedObject)
            {
                ((InternalIObject)_fieldCapacitorStandard).InternalGetChildSubObjects(childObjects);
            }
            if (_fieldCapacitorPolarized != null && !_fieldCapacitorPolarized.IsResourceObject && !_fieldCapacitorPolarized.IsNamedObject)
            {
                ((InternalIObject)_fieldCapacitorPolarized).InternalGetChildSubObjects(childObjects);
            }
            if (_fieldInductor != null && !_fieldInductor.IsResourceObject && !_fieldInductor.IsNamedObject)
            {
                ((InternalIObject)_fieldInductor).InternalGetChildSubObjects(childObjects);
            }
            if (_fieldDiode != null && !_fieldDiode.IsResourceObject && !_fieldDiode.IsNamedObject)
            {
                ((InternalIObject)_fieldDiode).InternalGetChildSubObjects(childObjects);
            }
            
            
            // The custom hook adds after the five built-in slots, so its entries come last in the
            // list.
            OnInternalGetChildSubObjects(childObjects);
        
        }
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntity.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
    }
	#endregion

	#region InternalIsReferencedInHierarchy

    /// <summary>
    /// Checks if a certain object is referenced in this objects hierarchy
    /// </summary>
    /// <param name="nOid">Oid of Object to check</param>
    /// <returns>Is Objet in hierarchhy</returns>
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
        try
        {
            // True as soon as this object, any descendant in a slot, or a slot's own OID matches,
            // checked in the fixed slot order.
            if(OID == nOid)
            {
                return true;
            }
            // The recursive check comes before the direct OID comparison, mirroring
            // InternalFindObject; either one is enough to return true.
            if (_fieldResistor != null)
            {
                if (((InternalIObject)_fieldResistor).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
                if (_fieldResistor.OID == nOid)
                {
                    return true;
                }
            }
            if (_fieldCapacitorStandard != null)
            {
                if (((InternalIObject)_fieldCapacitorStandard).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
                if (_fieldCapacitorStandard.OID == nOid)
                {
                    return true;
                }
            }
            if (_fieldCapacitorPolarized != null)
            {
                if (((InternalIObject)_fieldCapacitorPolarized).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
                if (_fieldCapacitorPolarized.OID == nOid)
                {
                    return true;
                }
            }
            if (_fieldInductor != null)
            {
                if (((InternalIObject)_fieldInductor).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
                if (_fieldInductor.OID == nOid)
                {
                    return true;
                }
            }
            if (_fieldDiode != null)
            {
                if (((InternalIObject)_fieldDiode).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
                if (_fieldDiode.OID == nOid)
                {
                    return true;
                }
            }
            
            
            // If no slot matched, the custom hook gives the final answer.
            return OnInternalIsReferencedInHierarchy(nOid);
        }
        catch (Exception ex)
        {
            Logger.DoLog("ElectricalEntity.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
    }
	#endregion

	#endregion
}


}
