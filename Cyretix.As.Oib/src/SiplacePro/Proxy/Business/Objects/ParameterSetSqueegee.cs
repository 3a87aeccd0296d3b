/*
 * Keeps a local copy of four squeegee settings for an object that lives on a service reached
 * through the typed channel from GetChannel. Public constructors ask the service to create the
 * object. Internal constructors build it from a data contract, a create notification, or a parent
 * plus association id, and the data-carrying paths go through LoadData. Setters send the value to
 * the service first, then record the old value with RollbackManager and update the field.
 * ProcessUpdateNotification and IUndo.Undo change the same fields with no service call. Every
 * service call runs in a retry loop bounded by the session's MaxNumberOfRetryAttempts.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Security.Permissions;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ObjectsData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Service = Cyretix.As.Oib.SiplacePro.Contracts.Service;
    using Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using NotificationsData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    
    /// <summary>
	/// This class encapsulates business object 'ParameterSetSqueegee'.
	/// </summary>
    [Serializable()]
    public sealed class ParameterSetSqueegee : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
    	#region Private fields
    		
    	/// <summary>
    	/// The initial value matches the DefaultValue attribute on HopOverDistance. LoadData
    	/// overwrites all four fields from the contract. The constructors that get no contract keep
    	/// these initial values unless an update notification changes them.
    	/// </summary>
    	private double _fieldHopOverDistance = 37d;
    	/// <summary>
    	/// With no initializer this starts at 0.0, which matches the DefaultValue(0) on HoldHeight.
    	/// </summary>
    	private double _fieldHoldHeight;
    	/// <summary>
    	/// The initial value matches the DefaultValue(10) on HoldSpeed.
    	/// </summary>
    	private double _fieldHoldSpeed = 10d;
    	/// <summary>
    	/// The initial value matches the DefaultValue(5) on PrePrintPressureWindow.
    	/// </summary>
    	private double _fieldPrePrintPressureWindow = 5d;
    	#endregion
    
    	#region Serialization
    
    	/// <summary>
    	/// Runs after the whole serialized graph has been rebuilt. The session must be attached
    	/// first, because the cache registration and the parent restore both go through it.
    	/// </summary>
    	void IDeserializationCallback.OnDeserialization(object sender)
    	{
    		// The object takes whatever session the framework exposes for deserialization. It does
    		// not take the session it was serialized with.
    		SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
    		// If no session is available, the cache registration is skipped but parents are still
    		// restored. Only resource objects go into the static cache, which is the same cache
    		// LoadData fills.
    		if ((_session != null) && this.IsResourceObject)
    		{
    			// The object is registered under its current OID_Long, so a later lookup by that
    			// OID returns this instance.
    			_session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
    		}
    		// Parent links are restored last, after the session and cache are in place.
    		SetParentsAfterDeserialization();
    	}
    
    	#endregion
    
    	#region Constructors
    
    	/// <summary>
    	/// Constructor
    	/// <para>
    	/// This constructor will initialize an instance going against the DEFAULT Siplace SPI Machine Adapter installed in the system.
    	/// </para>
    	/// <para>
    	/// If you are connecting to more than one server and need to create objects on a specific adapter, please use appropriate
    	/// constructor.
    	/// </para>
    	/// </summary>
    	[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ParameterSetSqueegee(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    	public ParameterSetSqueegee()
    	{
    		// Runs against whatever session the base default constructor sets up. The second
    		// constructor binds an explicit session instead.
    		using (new Log4NetRuntimeContextScope("ParameterSetSqueegee()"))
    		{
    	        if (Logger.IsDebugEnabled)
    	        {
    	            Logger.DoLog("Starting ParameterSetSqueegee()");
    	        }
    			
    			// Counts attempts. The helpers get it by reference and may change it. The loop
    			// ends on success through return, on any non-communication exception through
    			// rethrow, or when nTry reaches the limit. In that last case the constructor
    			// returns normally with no data loaded.
    			int nTry=0;
    
    			// The object's lock is held for the whole retry sequence, so no other locked
    			// member of this object can run in between.
    			lock (this.LockObject)
    			{
    				while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
    				{
    					try
    					{
    
    						// If the service is believed down and the session is not initializing,
    						// the code checks liveness first. The continue restarts the loop
    						// without calling Create, so that pass makes no service call.
    						if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
    						{
    							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
    							continue;
    						}
    		  
    						// Create returns a fresh data contract. LoadData then assigns the OID
    						// and copies all four values from it.
    						LoadData(GetChannel().Create());
    	
    						// Marked alive only after Create and LoadData both succeed. Later
    						// loops then skip the liveness check.
    						SessionInstance.IsServiceAlive = true;
    		
    						return;
    					}
    					catch (CommunicationException comex)
    			        {
    						// WCF communication failures are counted through nTry and retried.
    						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTry, comex, SessionInstance);
    					}
    					catch (System.Net.Sockets.SocketException sockex)
    			        {
    						// Socket failures get the same counted retry as communication
    						// failures.
    						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTry, sockex, SessionInstance);
    					}
    			        catch (Exception ex)
    			        {
            				// Any other exception is logged and rethrown as is, with no retry.
            				Logger.DoLog("ParameterSetSqueegee(): Got exception!", Logger.LogLevel.Error, ex);
    						throw;
    					}                
    				}
    			}
            }
    	}
    	
    	/// <summary>
    	/// Constructor
    	/// <para>
    	/// This constructor will setup the session instance of the object.
    	/// Please use this constructor if you have several active sessions and need to create objects on a specific server instance.
    	/// </para>
    	/// </summary>
    	public ParameterSetSqueegee(ProxyArch.Objects.Session session) : base(session)
    	{
    		// Same create-and-load flow as the parameterless constructor. The difference is that
    		// base(session) binds this object to the given session before the retry loop reads
    		// SessionInstance.
    		using (new Log4NetRuntimeContextScope("ParameterSetSqueegee(ProxyArch.Session session)"))
    		{
    	        if (Logger.IsDebugEnabled)
    	        {
    	            Logger.DoLog("Starting ParameterSetSqueegee()");
    	        }
    			
    			// The attempt counter is local, so each constructed object gets its own full set
    			// of retries.
    			int nTry=0;
    
    			lock (this.LockObject)
    			{
    				while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
    				{
    					try
    					{
    
    						// Same liveness check as in the parameterless constructor.
    						if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
    						{
    							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
    							continue;
    						}
    		  
    						// The channel is resolved from the session passed in, because
    						// GetChannel reads SessionInstance.
    						LoadData(GetChannel().Create());
    	
    						// Success marks the supplied session alive.
    						SessionInstance.IsServiceAlive = true;
    		
    						return;
    					}
    					catch (CommunicationException comex)
    			        {
    						// A communication failure is retried against the same session.
    						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTry, comex, SessionInstance);
    					}
    					catch (System.Net.Sockets.SocketException sockex)
    			        {
    						// A socket failure is retried against the same session.
    						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTry, sockex, SessionInstance);
    					}
    			        catch (Exception ex)
    			        {
            				// Non-communication failures end construction at once by rethrowing.
            				Logger.DoLog("ParameterSetSqueegee(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
    						throw;
    					}                
    				}
    			}
            }
    	}
    
    	/// <summary>
    	/// Constructor
    	/// <para>
    	/// This constructor will initialize the object and load data from a data contract.
    	/// </para>
    	/// <para>
    	/// This constructor should only be used from within the proxy - napping either a server object or the server itself.
    	/// </para>
    	/// </summary>
    	internal ParameterSetSqueegee(ObjectsData.ParameterSetSqueegee data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session) : base(session)
    	{
    		// Parent is set before LoadData. AddToServerObjectSubObjectCache runs after it,
    		// because LoadData is where SetOid gives the object its OID. This overload passes true
    		// as the first SetParent flag, where the association-id overloads pass false.
    		SetParent(parent, true, true);
    		// If this object is a resource object and is already loaded, LoadData returns without
    		// copying anything. A fresh instance starts unloaded, so here the data is always
    		// applied.
    		LoadData(data);
    		// Registration happens after the OID is set, so the parent's cache sees the final OID.
    		AddToServerObjectSubObjectCache(parent);
    	}
    	
    	/// <summary>
    	/// Constructor
    	/// <para>
    	/// This constructor will initialize the object and load data from a data contract.
    	/// </para>
    	/// <para>
    	/// This constructor should only be used from within the proxy - napping either a server object or the server itself.
    	/// </para>
    	/// </summary>
    	internal ParameterSetSqueegee(ObjectsData.ParameterSetSqueegee data, ProxyArch.Interfaces.IObject parent, Types.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
    	{
    		// Same sequence as the previous constructor, except that the first SetParent flag is
    		// false and an association id is kept.
    		SetParent(parent, false, true);
    		LoadData(data);
    		// The association id is stored after loading. OnUpdatedAssociation later sends it to
    		// the service as an int.
    		_aid = aid;
    		// The object joins the parent's sub-object cache only after both the data and the
    		// association id are in place.
    		AddToServerObjectSubObjectCache(parent);
    	}
    	
    	/// <summary>
    	/// Builds the object from a create notification instead of a data contract. The base
    	/// constructor receives the notification, and no service call is made here.
    	/// </summary>
    	internal ParameterSetSqueegee(ProxyArch.Interfaces.IObject parent, NotificationsData.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
    	{
    		SetParent(parent, false, true);
    		// The object type is set explicitly, because LoadData, which normally sets it, is not
    		// called on this path.
    		UpdateObjectType(Types.ObjectType.ParameterSetSqueegee);
    		
    		// If no update is embedded, all four fields keep their initializer defaults: 37, 0, 10
    		// and 5.
    		if (notificationCreate.NotificationUpdate != null)
    		{
    			// Each embedded packet writes its field through SetVersionAndUpdate, the same path
    			// that live update notifications use.
    			ProcessUpdateNotification(notificationCreate.NotificationUpdate);
    		}
    		// IsLoaded is set by hand, since the object now holds its data without LoadData having
    		// run.
    		this.IsLoaded = true;
    		this.AddToServerObjectSubObjectCache(parent);
    	}
    	
    	
        /// <summary>
    	/// Constructor
    	/// <para>
    	/// This constructor will initialize the object.
    	/// </para>
    	/// <para>
    	/// This constructor should only be used from within the proxy - napping either a server object or the server itself.
    	/// </para>
    	/// </summary>
    	internal ParameterSetSqueegee(ProxyArch.Interfaces.IObject parent, Types.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
    	{
    		// Builds a placeholder under a parent with an association id and no data. All four
    		// fields keep their defaults, and IsLoaded is still set true.
    		SetParent(parent, false, true);
    		// The type has to be set here because no LoadData call sets it.
    		UpdateObjectType(Types.ObjectType.ParameterSetSqueegee);
    		_aid = aid;
    		this.IsLoaded = true;
    		this.AddToServerObjectSubObjectCache(parent);
    	}
    
    	#endregion
    	
    	#region Load data
    	
    	/// <summary>
    	/// Contracts of any other type fail the "as" cast and are ignored without error.
    	/// </summary>
    	internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    	{
    		ObjectsData.ParameterSetSqueegee derivedData = data as ObjectsData.ParameterSetSqueegee;
    
    		if (derivedData != null)
    		{
    			LoadData(derivedData);
    		}
    	}
    	
    	/// <summary>
    	/// Loads information from data contract.
    	/// </summary>
    	internal void LoadData(ObjectsData.ParameterSetSqueegee data)
    	{
    		// Holding the object lock keeps a concurrent setter or Reload from seeing fields half
    		// copied.
    		lock(this.LockObject)
    		{
    			// A resource object is loaded only once. Later LoadData calls, including those
    			// from Reload, leave its fields unchanged. Non-resource objects are reloaded every
    			// time.
    			if (this.IsLoaded && this.IsResourceObject)
    			{
    				return;
    			}
    
    			// The OID is logged before mapping, so the log may show the temporary negative
    			// OID.
    			Logger.DoLog("Loading ParameterSetSqueegee with OID: {0}", data.OID_Long);
    
    			// IsLoaded stays false while copying. If anything below throws, the object remains
    			// marked unloaded.
    			this.IsLoaded = false;
    
    			// A negative OID that the session has mapped is swapped for its mapped value, and
    			// the contract object itself is changed. For example, if MapOids maps -5 to 1200,
    			// data.OID_Long becomes 1200 before SetOid runs. A negative OID with no mapping is
    			// kept as is.
    			if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
    			{
    				data.OID_Long = SessionInstance.MapOids[data.OID_Long];
    			}
    	
    			// The OID is set before base.LoadData and before the cache calls, so all of them
    			// use the mapped value.
    			this.SetOid(data.OID_Long);
    			base.LoadData(data);
    
    			// Every load registers the object under its OID as a newly created non-server
    			// object.
    			SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
    
    			this._fieldHopOverDistance = data.HopOverDistance;
    			this._fieldHoldHeight = data.HoldHeight;
    			this._fieldHoldSpeed = data.HoldSpeed;
    			this._fieldPrePrintPressureWindow = data.PrePrintPressureWindow;
    			// Resource objects are also put in the static cache, the same cache that
    			// OnDeserialization refills.
    			if (this.IsResourceObject)
    			{
    				SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
    			}
    			UpdateObjectType(Types.ObjectType.ParameterSetSqueegee);
    			// The completion hook runs with IsLoaded still false; the flag is set only after
    			// it returns.
    			OnLoadDataComplete(data);
    	
    			this.IsLoaded = true;
    		}
    	}
    	#endregion
    	
    	#region Reload data
    	
    	/// <summary>
    	/// Reload object from server
    	/// </summary>
    	/// <remarks>
    	/// <list type="">
    	///    <item>This method does nothing, if the object is not loaded.</item>
    	/// </list>
    	/// </remarks>
    	/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.FaultException">
    	/// A server fault exception may be raised here. Please see the server exception code
    	/// for details of the possible fault types and the details passed.
    	/// </exception>
    	public override void Reload()
    	{
    		// Fetches the current state by OID, parent id and server object id, then applies it
    		// through LoadData. This uses the same retry pattern as the constructors.
    		using (new Log4NetRuntimeContextScope("Reload"))
    		{
    	        if (Logger.IsDebugEnabled)
    	        {
    	            Logger.DoLog("Starting ParameterSetSqueegee.Reload()");
    	        }
    			
    			// Each Reload call starts with a fresh attempt count.
    			int nTry=0;
    
    			lock (this.LockObject)
    			{
    				while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
    				{
    					try
    					{
    
    						// Same liveness gate as the constructors. The continue skips the fetch
    						// for that pass.
    						if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
    						{
    							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
    							continue;
    						}
    		  
    		  				// All three identifiers come from the base class as they stand after
    		  				// the last LoadData.
    		  				ObjectsData.ParameterSetSqueegee data = GetChannel().Reload_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId);
    						// Because of the early return in LoadData, a loaded resource object is
    						// fetched from the service but its fields are left unchanged.
    						LoadData(data); //load data
    	
    						// Success marks the session alive.
    						SessionInstance.IsServiceAlive = true;
    		
    						return;
    					}
    					catch (CommunicationException comex)
    			        {
    						// Communication errors during the fetch are counted and retried.
    						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTry, comex, SessionInstance);
    					}
    					catch (System.Net.Sockets.SocketException sockex)
    			        {
    						// Socket errors during the fetch are counted and retried.
    						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTry, sockex, SessionInstance);
    					}
    			        catch (Exception ex)
    			        {
            				// Any other exception is logged and rethrown with no retry.
            				Logger.DoLog("ParameterSetSqueegee.Reload(): Got exception!", Logger.LogLevel.Error, ex);
    						throw;
    					}                
    				}
    			}
            }
    	}
    	
    	#endregion
    
    	#region Public Properties
    	
    	/// <summary>
    	/// Settings for how far the head should move in Z after hopping over a feeder in the Pick and Place Table.
    	/// </summary>
    	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(10, 50)]
    	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    	[DefaultValue(37)]
    	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
    	public double HopOverDistance
    	{
    		// Returns the local copy with no service round trip. It changes through the setter,
    		// LoadData, update notifications or Undo.
    		get
    		{
    			return this._fieldHopOverDistance;
    		}
    		set
    		{
    			// Opens a named logging context for the whole set operation.
    			using (new Log4NetRuntimeContextScope("set_double HopOverDistance"))
    			{
    			
    				// Setting the current value again makes no service call and opens no
    				// transaction. Because of double.Equals, NaN over NaN also counts as
    				// unchanged.
    				if (this._fieldHopOverDistance.Equals(value))
    				{
    					return;
    				}
    				
    				// The service call and the rollback record share one transaction scope. Commit
    				// is called only after the retry loop ends; if an exception escapes, the scope
    				// is disposed without Commit.
    				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
    				{
    					
    					// Each set attempt sequence starts its own counter.
    					int nTry=0;
    					
    					// The lock is taken inside the transaction scope and covers the remote
    					// call and the field write together.
    					lock (this.LockObject)
    					{
    						while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
    						{
    							try
    							{
    								// Same liveness gate as the constructors. The continue retries
    								// without sending the value.
    								if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
    								{
    									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
    									continue;
    								}
    								// The service is updated first. The value is sent without
    								// checking it against the RangeValue bounds, which are
    								// attribute metadata only. If this call throws, nothing below
    								// runs and the local field and rollback history stay
    								// unchanged.
    								GetChannel().set_HopOverDistance_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
    							// The old value is recorded only after the service has accepted
    							// the new one. This gives Undo something to restore that matches a
    							// real remote change.
    							RollbackManager.Set(this._fieldHopOverDistance, Types.PropertyId.ParameterSetSqueegee_HopOverDistance, this);
    							// The field changes last, so a failed service call never leaves
    							// the local copy ahead of the server.
    							this._fieldHopOverDistance = value;
    								
    								SessionInstance.IsServiceAlive = true;
    								// The loop is left with break rather than return, so that
    								// ts.Commit below still runs.
    								break;
    							}
    							catch (CommunicationException comex)
    							{
    								// Communication errors are counted and the set is retried.
    								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTry, comex, SessionInstance);
    							}
    							catch (System.Net.Sockets.SocketException sockex)
    						    {
    								// Socket errors are counted and the set is retried.
    								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTry, sockex, SessionInstance);
    							}
    						    catch (Exception ex)
    						    {
    						        // Other exceptions are logged and rethrown, so Commit is
    						        // skipped.
    						        Logger.DoLog("ParameterSetSqueegee:double HopOverDistance: Got exception!", Logger.LogLevel.Error, ex);
    								throw;
    							}                
    						}
    					}
    					// Reached after a successful break, and also when the loop ends because
    					// nTry hit the limit. In that second case the field is still unchanged.
    					ts.Commit();
    				}
                }
    		}
    	}
    
    	/// <summary>
    	/// Height of Pipe in Z (mm)
    	/// </summary>
    	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-20, 10)]
    	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    	[DefaultValue(0)]
    	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
    	public double HoldHeight
    	{
    		get
    		{
    			// Returns the cached height; values range from -20 to 10 per the attribute, so
    			// negative values are normal.
    			return this._fieldHoldHeight;
    		}
    		set
    		{
    			// Same server-first flow as HopOverDistance: equality check, transaction, retry
    			// loop, service call, rollback record, field write, Commit.
    			using (new Log4NetRuntimeContextScope("set_double HoldHeight"))
    			{
    			
    				// Setting the same height again makes no service call.
    				if (this._fieldHoldHeight.Equals(value))
    				{
    					return;
    				}
    				
    				// The service call and the rollback record share one transaction.
    				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
    				{
    					
    					// Attempt counter for this set.
    					int nTry=0;
    					
    					// The remote call and the field write happen under the object lock.
    					lock (this.LockObject)
    					{
    						while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
    						{
    							try
    							{
    								// Liveness gate before sending the value.
    								if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
    								{
    									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
    									continue;
    								}
    								// The service accepts the value before any local state
    								// changes.
    								GetChannel().set_HoldHeight_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
    							// The previous height is recorded under its PropertyId so Undo can
    							// find the right field.
    							RollbackManager.Set(this._fieldHoldHeight, Types.PropertyId.ParameterSetSqueegee_HoldHeight, this);
    							// The local height is updated only after the service call
    							// succeeds.
    							this._fieldHoldHeight = value;
    								
    								// The session is marked alive after a successful set.
    								SessionInstance.IsServiceAlive = true;
    								// break keeps Commit reachable.
    								break;
    							}
    							catch (CommunicationException comex)
    							{
    								// Communication errors are retried under the shared counter.
    								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTry, comex, SessionInstance);
    							}
    							catch (System.Net.Sockets.SocketException sockex)
    						    {
    								// Socket errors are retried under the shared counter.
    								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTry, sockex, SessionInstance);
    							}
    						    catch (Exception ex)
    						    {
    						        // Other errors are logged and propagate without Commit.
    						        Logger.DoLog("ParameterSetSqueegee:double HoldHeight: Got exception!", Logger.LogLevel.Error, ex);
    								throw;
    							}                
    						}
    					}
    					// Commits after success or after the attempts run out.
    					ts.Commit();
    				}
                }
    		}
    	}
    
    	/// <summary>
    	/// Speed when Printing and Wiping Underside (mm/s)
    	/// </summary>
    	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1, 30)]
    	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    	[DefaultValue(10)]
    	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
    	public double HoldSpeed
    	{
    		get
    		{
    			// Returns the cached speed, with no service call.
    			return this._fieldHoldSpeed;
    		}
    		set
    		{
    			// Same flow as HopOverDistance, applied to the speed field and its PropertyId.
    			using (new Log4NetRuntimeContextScope("set_double HoldSpeed"))
    			{
    			
    				// Unchanged values return early.
    				if (this._fieldHoldSpeed.Equals(value))
    				{
    					return;
    				}
    				
    				// The transaction spans the remote update and the rollback record.
    				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
    				{
    					
    					// Attempt counter for this set.
    					int nTry=0;
    					
    					// Object lock for the remote call and the field write.
    					lock (this.LockObject)
    					{
    						while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
    						{
    							try
    							{
    								// Liveness gate before sending the value.
    								if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
    								{
    									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
    									continue;
    								}
    								// The remote update comes first.
    								GetChannel().set_HoldSpeed_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
    							// The old speed is kept for undo only after the remote update
    							// succeeds.
    							RollbackManager.Set(this._fieldHoldSpeed, Types.PropertyId.ParameterSetSqueegee_HoldSpeed, this);
    							// The local field is written last.
    							this._fieldHoldSpeed = value;
    								
    								// The session is marked alive after success.
    								SessionInstance.IsServiceAlive = true;
    								// The loop is left with break so Commit runs.
    								break;
    							}
    							catch (CommunicationException comex)
    							{
    								// Retry on a communication error.
    								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTry, comex, SessionInstance);
    							}
    							catch (System.Net.Sockets.SocketException sockex)
    						    {
    								// Retry on a socket error.
    								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTry, sockex, SessionInstance);
    							}
    						    catch (Exception ex)
    						    {
    						        // Log and rethrow anything else.
    						        Logger.DoLog("ParameterSetSqueegee:double HoldSpeed: Got exception!", Logger.LogLevel.Error, ex);
    								throw;
    							}                
    						}
    					}
    					// Commit follows the loop whether or not an attempt succeeded.
    					ts.Commit();
    				}
                }
    		}
    	}
    
    	/// <summary>
    	/// The only time the pressure transducer is to regarded for the purpose of decision making is within N mm below Hold Height, where N is the Pre-Print Window. Only during this window, a valid pressure reading can generate an alarm or be used for speed adjustment.
    	/// </summary>
    	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0.5, 7)]
    	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    	[DefaultValue(5)]
    	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
    	public double PrePrintPressureWindow
    	{
    		get
    		{
    			// Returns the cached window width, with no service call.
    			return this._fieldPrePrintPressureWindow;
    		}
    		set
    		{
    			// Same flow as HopOverDistance, applied to the pre-print pressure window.
    			using (new Log4NetRuntimeContextScope("set_double PrePrintPressureWindow"))
    			{
    			
    				// An unchanged value returns before any service or transaction work.
    				if (this._fieldPrePrintPressureWindow.Equals(value))
    				{
    					return;
    				}
    				
    				// The transaction spans the remote set and the rollback record.
    				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
    				{
    					
    					// Attempt counter for this set.
    					int nTry=0;
    					
    					// Object lock for the remote call and the field write.
    					lock (this.LockObject)
    					{
    						while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
    						{
    							try
    							{
    								// Liveness gate before sending the value.
    								if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
    								{
    									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
    									continue;
    								}
    								// The service must accept the value before the local copy
    								// changes.
    								GetChannel().set_PrePrintPressureWindow_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
    							// The old window value is recorded for undo under its PropertyId.
    							RollbackManager.Set(this._fieldPrePrintPressureWindow, Types.PropertyId.ParameterSetSqueegee_PrePrintPressureWindow, this);
    							// The field is updated after the rollback record.
    							this._fieldPrePrintPressureWindow = value;
    								
    								// The session is marked alive after success.
    								SessionInstance.IsServiceAlive = true;
    								// The loop is left with break so Commit runs.
    								break;
    							}
    							catch (CommunicationException comex)
    							{
    								// Retry on a communication error.
    								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTry, comex, SessionInstance);
    							}
    							catch (System.Net.Sockets.SocketException sockex)
    						    {
    								// Retry on a socket error.
    								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTry, sockex, SessionInstance);
    							}
    						    catch (Exception ex)
    						    {
    						        // Log and rethrow anything else.
    						        Logger.DoLog("ParameterSetSqueegee:double PrePrintPressureWindow: Got exception!", Logger.LogLevel.Error, ex);
    								throw;
    							}                
    						}
    					}
    					// Commit follows the loop.
    					ts.Commit();
    				}
                }
    		}
    	}
        #endregion    
        
        #region Public methods
    
    		                                                                                                                                                                                                    
    	/// <summary>
    	/// Update and save association
    	/// </summary>
    	protected override void OnUpdatedAssociation()
    	{
    		// Sends the stored association id to the service, using the same retry loop and
    		// liveness gate as the setters. No local field changes here.
    		using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
    		{
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetSqueegee.OnUpdatedAssociation()");
                }
                
    			// The attempt counter is local to this call.
    			int nTry=0;
    
    			lock (this.LockObject)
    			{
    				while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
    				{
    					try
    					{
    
    						// If the service is believed down, the code checks liveness and loops
    						// without sending.
    						if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
    						{
    							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
    							continue;
    						}
    		  
    						// The association id is sent as an int together with ServerObjectId
    						// and ParentId_Long. It returns on success, so nothing after the loop
    						// runs.
    						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
    	
    						// The session is marked alive after the association is sent.
    						SessionInstance.IsServiceAlive = true;
    		
    						return;
    					}
    					catch (CommunicationException comex)
    			        {
    						// Communication errors are retried.
    						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTry, comex, SessionInstance);
    					}
    					catch (System.Net.Sockets.SocketException sockex)
    			        {
    						// Socket errors are retried.
    						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTry, sockex, SessionInstance);
    					}
    			        catch (Exception ex)
    			        {
    						// Other exceptions are logged and rethrown.
    						Logger.DoLog("ParameterSetSqueegee.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
    						throw;
    					}                
    				}
    			}
            }
    	}
    	
    	/// <summary>
    	/// Looks up the typed service channel by contract name for this object's session. Every
    	/// retry pass calls it again instead of reusing a channel across attempts.
    	/// </summary>
    	private Service.Business.Objects.IParameterSetSqueegee GetChannel()
    	{
    		return ProxyArch.Objects.SessionManager.GetChannel<Service.Business.Objects.IParameterSetSqueegee>("IParameterSetSqueegee", SessionInstance);
    	}
    
    	/// <summary>
    	/// Exposes the same channel that the property setters and Reload use.
    	/// </summary>
    	object ProxyArch.Interfaces.IProxy.GetProxy()
    	{
    		return GetChannel();
    	}
        #endregion
    
        #region Internal Methods
    	/// <summary>
    	/// The create notification is passed whole to the custom hook, which is where all handling
    	/// of it happens.
    	/// </summary>
    	internal override void ProcessCreateNotification(NotificationsData.NotificationCreateSubObject notificationCreate)
    	{
    	    int nAssociationId = notificationCreate.AID_Int;
    	    
    	    OnCustomProcessCreateNotification(notificationCreate);            
    	}
        
    	/// <summary>
    	/// Returns the hook's answer unchanged.
    	/// </summary>
    	internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    	{
    		return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    	}
    	
        /// <summary>
        /// Applies server-pushed changes without calling back to the service or touching
        /// RollbackManager.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationsData.NotificationUpdate notificationUpdate)
        {
        
    		// Packets are applied in the order they arrive, so a later packet for the same
    		// property overwrites an earlier one, subject to SetVersionAndUpdate.
    		foreach (NotificationsData.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
    		{
    			// Each packet's version is handed to SetVersionAndUpdate along with the field.
    			int nVersion = notificationUpdatePacket.Version;
    		
    			// The raw int id is cast to PropertyId to select which field to write.
    			switch ((Types.PropertyId)notificationUpdatePacket.PropertyId_Int)
    			{
        
    				case Types.PropertyId.ParameterSetSqueegee_HopOverDistance:
    					{
    						// The field is passed by reference so SetVersionAndUpdate can write it
    						// directly. Unboxing NewValue to double throws InvalidCastException if
    						// the boxed value is not exactly a double, such as a boxed int.
    						SetVersionAndUpdate(Types.PropertyId.ParameterSetSqueegee_HopOverDistance, nVersion, ref this._fieldHopOverDistance, (double)notificationUpdatePacket.NewValue);
    						break;
    					}
    				case Types.PropertyId.ParameterSetSqueegee_HoldHeight:
    					{
    						// Same by-reference update and the same strict unboxing for the
    						// height.
    						SetVersionAndUpdate(Types.PropertyId.ParameterSetSqueegee_HoldHeight, nVersion, ref this._fieldHoldHeight, (double)notificationUpdatePacket.NewValue);
    						break;
    					}
    				case Types.PropertyId.ParameterSetSqueegee_HoldSpeed:
    					{
    						// Same by-reference update and the same strict unboxing for the speed.
    						SetVersionAndUpdate(Types.PropertyId.ParameterSetSqueegee_HoldSpeed, nVersion, ref this._fieldHoldSpeed, (double)notificationUpdatePacket.NewValue);
    						break;
    					}
    				case Types.PropertyId.ParameterSetSqueegee_PrePrintPressureWindow:
    					{
    						// Same by-reference update and the same strict unboxing for the
    						// window.
    						SetVersionAndUpdate(Types.PropertyId.ParameterSetSqueegee_PrePrintPressureWindow, nVersion, ref this._fieldPrePrintPressureWindow, (double)notificationUpdatePacket.NewValue);
    						break;
    					}
    
                    // Unknown property ids are not errors; they go to the custom hook.
                    default:
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;          
    			}
    		}
        }
        #endregion
        
    	#region Performance Assistance
    	/// <summary>
    	/// Serialization
    	/// <para>[Obsolete("Please use the new overloaded method which uses OID of type long.")]&#160;</para>
    	/// </summary>
    	/// <returns>
    	/// Return object that has OID equal to nOid.
    	/// </returns>
    	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	public override ProxyArch.Interfaces.IObject FindObject(int nOid)
    	{
    		// Every int OID fits in a long, so the widening cast loses nothing.
    		return FindObject((long)nOid);
    	}
    	
    	/// <summary>
    	/// Serialization
    	/// </summary>
    	/// <returns>
    	/// Return object that has OID equal to nOid.
    	/// </returns>
    	public override ProxyArch.Interfaces.IObject FindObject(long nOid)
    	{
    		// foundObject starts as null, and the finally block reads it for logging.
    		ProxyArch.Interfaces.IObject foundObject = null;
    
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ParameterSetSqueegee[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            
            try
            {
    		    // The lookup itself happens in InternalFindObject; this wrapper only adds logging.
    		    foundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSqueegee.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
    		finally
    		{
                // The finally block runs even when an exception is rethrown. In that case
                // foundObject is still null and the log reports "did not find".
                if (foundObject != null)
                {
    			    Logger.DoLog("ParameterSetSqueegee[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("ParameterSetSqueegee[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
    		}
    
            // Returns null when neither this object nor the hook matches.
            return foundObject;
    	}
    
        /// <summary>
        /// <para>[Obsolete("Please use the new overloaded method which uses OID of type long.")]&#160;</para>
        /// </summary>    
    	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
    	{
    		// The int overload widens the id and forwards it.
    		return FindObjectDeep((long)nOid);
    	}
    	
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
    	    using (new Log4NetRuntimeContextScope("FindObjectDeep"))
    		{
    			// The result stays null until InternalFindObjectDeep returns.
    			ProxyArch.Interfaces.IObject foundObject = null;
    			
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetSqueegee[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
                }
                
                try
                {
    		        // The deep search lives in InternalFindObjectDeep; this method adds a logging
    		        // context and result logging.
    		        foundObject = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ParameterSetSqueegee.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
    		    finally
    		    {
                    // As in FindObject, an exception path is logged here as not found.
                    if (foundObject != null)
                    {
    			        Logger.DoLog("ParameterSetSqueegee[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("ParameterSetSqueegee[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                    }
    		    }
    			return foundObject;
    	    }
        }
        
    	/// <summary>
    	/// Checks the argument, then calls InternalGetChildServerObjects and logs how many entries
    	/// the dictionary holds afterwards.
    	/// </summary>
    	public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
    	{
    	    using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
    		{
    			// The null check comes first because the finally log reads
    			// dictServerObjects.Count.
    			if (dictServerObjects == null)
    			{
    		  	  throw new ArgumentNullException("dictServerObjects");
    			}
    
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetSqueegee[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
                }
                
                try
                {
    			    // The dictionary is filled in place, and the hierarchy level is raised inside
    			    // the call.
    			    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
            	    Logger.DoLog("ParameterSetSqueegee.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        		    throw;
                }
    		    finally
    		    {
                    // The count includes entries the caller had already put in the dictionary, not
                    // just those added by this call.
                    Logger.DoLog("ParameterSetSqueegee[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
    		    }
    		}
    	}
    
    	/// <summary>
    	/// Collects this object and its sub-objects into the caller's list.
    	/// </summary>
    	public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
    	{
    		// A null list is rejected before anything is added.
    		if (childObjects == null)
    		{
    			throw new ArgumentNullException("childObjects");
    		}
            
            try
            {
    		    // This object is added first, then the hook adds more.
    		    InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSqueegee.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
    	}
    
    	/// <summary>
    	/// <para>[Obsolete("Please use the new overloaded method which uses OID of type long.")]&#160;</para>
    	/// </summary>
    	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
    	{
    		// The int overload widens the id and forwards it.
    		return FindServerObject((long)nServerObjectId);
    	}
    	
    	public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
    	{
    		// The result stays null unless the hook finds a match.
    		ProxyArch.Interfaces.IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ParameterSetSqueegee[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
            
            try
            {
    		    // Unlike FindObject, this search never checks the object's own id, because the
    		    // lookup is left entirely to the hook.
    		    foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSqueegee.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
    		finally
    		{
                // An exception path is also logged as not found, since foundObject is still null.
                if (foundObject != null)
                {
    			    Logger.DoLog("ParameterSetSqueegee[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("ParameterSetSqueegee[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
    		}
    			
    		// Returns the hook's result, possibly null.
    		return foundObject;
    	}
    
    	/// <summary>
    	/// <para>[Obsolete("Please use the new overloaded method which uses OID of type long.")]&#160;</para>
    	/// </summary><returns>
    	/// Return true if the specified object is contained, in any hierarchical
    	/// order, beneath this object.
    	/// </returns>
    	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	public override bool IsReferencedInHierarchy(int nOid)
    	{
    		// The int overload widens the id and forwards it.
    		return IsReferencedInHierarchy((long)nOid);
    	}
    	
        public override bool IsReferencedInHierarchy(long nOid)
        {
    	    using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
    		{
    			// Defaults to false, which is also what the finally block logs if an exception
    			// occurs.
    			bool bIsReferenced = false;
    			
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetSqueegee[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
                }
                
                try
                {
    		        // The actual check is in InternalIsReferencedInHierarchy.
    		        bIsReferenced = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ParameterSetSqueegee.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
    		    finally
    		    {
                    // The result is logged on every exit path.
                    Logger.DoLog("ParameterSetSqueegee[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, this.OID_Long);
    		    }
    			
    			return bIsReferenced;
    	    }
        }
        #endregion
        
        #region Undo
    
    	/// <summary>
    	/// Method to support ProxyWrapper's undo feature.
    	/// </summary>
    	void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
    	{
    		// Only the first UndoProperty in the operation is read; any further entries are
    		// ignored.
    		ProxyArch.Rollback.UndoProperty undoProperty = operation[0];
    		// The property id picks which field gets restored.
    		Types.PropertyId  nPropertyId = undoProperty.Id;
    		// Holds the value recorded by RollbackManager.Set in the setter, boxed as object.
    		object  valueObject = undoProperty.Value;
    
    		switch (nPropertyId)
    		{
    			// Restores the HopOverDistance field directly, with no service call.
    			case Types.PropertyId.ParameterSetSqueegee_HopOverDistance :
    				// The log shows the current value first, then the value being restored.
    				Logger.DoLog("Object ["+ this.ObjectTypeName +"] OID ["+ this.OID_Long.ToString() +"] PropertyId ["+ nPropertyId.ToString() +"] Value ] ["+ _fieldHopOverDistance.ToString() +"] Orig Value = [" + ((valueObject != null)?valueObject.ToString():null) + "].", "Undo");
    				// The current value is saved before the field is overwritten, so the two
    				// values trade places.
    				double valueHopOverDistance = _fieldHopOverDistance;
    				// Unboxing a null valueObject throws NullReferenceException, and a non-double
    				// boxed value throws InvalidCastException.
    				_fieldHopOverDistance = (double)valueObject;
    				// valueObject now holds the value that was just replaced.
    				valueObject = valueHopOverDistance;
    				break;  
    			// Same swap for the height field.
    			case Types.PropertyId.ParameterSetSqueegee_HoldHeight :
    				Logger.DoLog("Object ["+ this.ObjectTypeName +"] OID ["+ this.OID_Long.ToString() +"] PropertyId ["+ nPropertyId.ToString() +"] Value ] ["+ _fieldHoldHeight.ToString() +"] Orig Value = [" + ((valueObject != null)?valueObject.ToString():null) + "].", "Undo");
    				double valueHoldHeight = _fieldHoldHeight;
    				_fieldHoldHeight = (double)valueObject;
    				valueObject = valueHoldHeight;
    				break;  
    			// Same swap for the speed field.
    			case Types.PropertyId.ParameterSetSqueegee_HoldSpeed :
    				Logger.DoLog("Object ["+ this.ObjectTypeName +"] OID ["+ this.OID_Long.ToString() +"] PropertyId ["+ nPropertyId.ToString() +"] Value ] ["+ _fieldHoldSpeed.ToString() +"] Orig Value = [" + ((valueObject != null)?valueObject.ToString():null) + "].", "Undo");
    				double valueHoldSpeed = _fieldHoldSpeed;
    				_fieldHoldSpeed = (double)valueObject;
    				valueObject = valueHoldSpeed;
    				break;  
    			// Same swap for the pressure window field.
    			case Types.PropertyId.ParameterSetSqueegee_PrePrintPressureWindow :
    				Logger.DoLog("Object ["+ this.ObjectTypeName +"] OID ["+ this.OID_Long.ToString() +"] PropertyId ["+ nPropertyId.ToString() +"] Value ] ["+ _fieldPrePrintPressureWindow.ToString() +"] Orig Value = [" + ((valueObject != null)?valueObject.ToString():null) + "].", "Undo");
    				double valuePrePrintPressureWindow = _fieldPrePrintPressureWindow;
    				_fieldPrePrintPressureWindow = (double)valueObject;
    				valueObject = valuePrePrintPressureWindow;
    				break;  
    			// Property ids not handled here go to the custom hook, and its return value
    			// replaces valueObject.
    			default:
                    valueObject = OnCustomUndo(nPropertyId, valueObject);
    			    break;
    		}
    	}
    
        #endregion
    
    	#region Internal Find
    
    	/// <summary>
    	/// Serialization
    	/// <para>[Obsolete("Please use the new overloaded method which uses OID of type long.")]&#160;</para>
    	/// </summary>
    	/// <returns>
    	/// Return object that has OID equal to nOid.
    	/// </returns>
    	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
    	{
    		// The int overload widens the id and forwards it.
    		return InternalFindObject((long)nOid);
    	}
    
    	/// <summary>
    	/// Serialization
    	/// </summary>
    	/// <returns>
    	/// Return object that has OID equal to nOid.
    	/// </returns>
    	public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
    	{
            try
            {
        		// The object's own OID is checked first. For example, if OID_Long is 42, a request
        		// for 42 returns this object without calling the hook.
        		if (OID_Long == nOid)
        		{
        			return this;
        		}
        		else
        		{
        			// Any other OID is left to the hook, which may return null.
        			return OnInternalFindObject(nOid);
        		}
    		}
            catch (Exception ex)
            {
                // Exceptions are logged here before being rethrown to the public wrapper, which
                // logs them again.
                Logger.DoLog("ParameterSetSqueegee.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
    	}
        
    	/// <summary>
    	/// <para>[Obsolete("Please use the new overloaded method which uses OID of type long.")]&#160;</para>
    	/// </summary>
    	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
    	{
    		// The int overload widens the id and forwards it.
    		return InternalFindObjectDeep((long)nOid);
    	}
    
    	public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
    	{
            try
            {    	
    			// The self-match comes before the deep search hook, just as in InternalFindObject.
    			if (OID_Long == nOid)
    			{
    			  return this;
    			}
    			else
    			{
    			  // The deep hook handles every OID other than this object's own.
    			  return OnInternalFindObjectDeep(nOid);
    			}
    		}
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSqueegee.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
    	/// <summary>
    	/// <para>[Obsolete("Please use the new overloaded method which uses OID of type long.")]&#160;</para>
    	/// </summary>
    	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
    	{
    		// The int overload widens the id and forwards it.
    		return InternalFindServerObject((long)nServerObjectId);
    	}
    
    	public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
    	{
            try
            {
    		    // There is no self-match here; the server-object lookup is left to the hook.
    		    return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSqueegee.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
    	}
    
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
    			// The level is raised before the hook runs, so children are reported one level
    			// deeper. For example, a call with 0 passes 1 to the hook. The int is passed by
    			// value, so the caller's variable does not change.
    			nHierarchyLevel++;
    	
    			// The hook adds entries to the shared dictionary at the raised level.
    			OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSqueegee.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
    		    // Adding this object before calling the hook puts it ahead of anything the hook
    		    // adds.
    		    childObjects.Add(this);
    
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSqueegee.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    
    	/// <summary>
    	/// <para>[Obsolete("Please use the new overloaded method which uses OID of type long.")]&#160;</para>
    	/// </summary><returns>
    	/// Return true if the specified object is contained, in any hierarchical
    	/// order, beneath this object.
    	/// </returns>
    	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	public override bool InternalIsReferencedInHierarchy(int nOid)
    	{
    		// The int overload widens the id and forwards it.
    		return InternalIsReferencedInHierarchy((long)nOid);
    	}
    
    	public override bool InternalIsReferencedInHierarchy(long nOid)
    	{
            try
            {
    			// The object's own OID counts as referenced, so asking about itself returns true.
    			bool bFound = OID_Long == nOid;
    		
        		if (bFound == true)
        		{
        			return true;
        		}
        		else
    			{
        			// For any other OID, the answer comes from the hook.
        			return OnInternalIsReferencedInHierarchy(nOid);
    			}
        	}
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSqueegee.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
    	}
    	#endregion
    
    }
}
