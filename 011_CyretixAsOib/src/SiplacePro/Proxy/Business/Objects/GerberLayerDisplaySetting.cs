/*
 * Client-side proxy for one drawing setting of a gerber layer: a visibility flag, an integer
 * Z-order, and a reference to a GerberLayerTypeDisplaySetting kept as a Coupler OID plus a lazily
 * resolved instance. Instances are created through the remote IGerberLayerDisplaySetting channel,
 * or wrapped around data or notifications that arrive for a parent object. LoadData copies
 * contract data into the fields under LockObject. Each setter sends the value to the service
 * first, records the old value with RollbackManager and only then changes the field, inside a
 * TransactionScope; IUndo.Undo swaps the recorded value back. Server-pushed update notifications
 * change the same fields, chosen by PropertyId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Resources;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using SProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using SProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using SProxyResources = Cyretix.As.Oib.SiplacePro.Proxy.Resources;
using SProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using SCommon = Cyretix.As.Oib.Common.Proxy.Logging;
using SContractsArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using SContractsBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using SContractsTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using SContractsServiceBiz = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
/// <summary>
/// GerberLayerDisplaySetting contains the attributes for the drawing of a gerber layer.
/// </summary> 
[Serializable]
public sealed class GerberLayerDisplaySetting : NonServerObjectBase, IProxy, IUndo, IDeserializationCallback
{
	#region Fields and Constructors
	#region Private Fields
	/// <summary>
	/// Starts as true, matching the DefaultValue(true) on Visible; LoadData overwrites it with the
	/// server value.
	/// </summary>
	private bool _fieldVisible =  true;
	/// <summary>
	/// Cached resolved instance of the referenced setting. Null means either no reference or not
	/// yet resolved; LoadData resets it to null so the getter resolves it again from the coupler.
	/// </summary>
	private GerberLayerTypeDisplaySetting _fieldGerberLayerTypeDisplaySetting;
	/// <summary>
	/// Holds the OID of the referenced setting. Its IsLoaded flag decides whether there is anything
	/// to resolve; an OID of 0 is written when the reference is cleared.
	/// </summary>
	private readonly Coupler _fieldGerberLayerTypeDisplaySettingId =  new Coupler();
	/// <summary>
	/// Starts as 0, matching the DefaultValue(0) on ZOrder; LoadData overwrites it.
	/// </summary>
	private int _fieldZOrder =  0;
	#endregion Private Fields
	#region Constructors
	/// <exclude />
	[Obsolete( "This constructor only works when connecting to one SPI adapter. Please use GerberLayerDisplaySetting(ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public GerberLayerDisplaySetting(  System.Nullable<bool> bVisible,   GerberLayerTypeDisplaySetting objGerberLayerTypeDisplaySetting,   System.Nullable<int> nZOrder )
	{
		// The start message is written only when debug logging is on; error paths below log
		// regardless.
		if ( SCommon.Logger.IsDebugEnabled )
		{
			SCommon.Logger.DoLog( "Starting GerberLayerDisplaySetting(bVisible,objGerberLayerTypeDisplaySetting==null?0:objGerberLayerTypeDisplaySetting.OID,nZOrder)");
		}
		// Creation runs inside a transaction scope. An exception that is rethrown leaves the using
		// block before Commit, so the scope is disposed without committing.
		using (var scope = new SProxyArch.TransactionScope(SessionInstance))
		{
			var nRetryAttempt = 0;
			// nRetryAttempt is changed only by the helpers that receive it by ref, so the loop
			// ends on break, on a rethrow, or once a helper moves the counter to
			// MaxNumberOfRetryAttempts.
			while( nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is marked dead and is not initializing, no create call is
					// made; the liveness helper is called with the counter and the loop starts
					// over through continue.
					if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
					{
						SProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
						continue;
					}
					// Only arguments that carry a value are copied, so a null bVisible, reference
					// or nZOrder leaves that field at the contract object's own default.
					var data =  new SContractsBiz.GerberLayerDisplaySetting();
					if ( bVisible.HasValue )
					{
						data.Visible =  bVisible.Value;
					}
					if ( objGerberLayerTypeDisplaySetting != null )
					{
						// The reference travels to the service as the referenced object's OID, not
						// as the object itself.
						data.GerberLayerTypeDisplaySetting =  objGerberLayerTypeDisplaySetting.OID;
					}
					if ( nZOrder.HasValue )
					{
						data.ZOrder =  nZOrder.Value;
					}
					// The service returns the created data, and LoadData fills this proxy from it,
					// including its OID and cache registration.
					LoadData(GetChannel().CreateWithInitialData(data));
					// A successful round trip marks the service alive again for later calls in the
					// session.
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException exception)
				{
					// Communication and socket errors are handed to the helper with the ref
					// counter, and the loop condition is checked again.
					SProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, exception, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exception)
				{
					SProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, exception, SessionInstance);
				}
				catch( Exception exc)
				{
					// Any other exception is logged with the constructor signature and rethrown
					// unchanged, which also skips Commit.
					SCommon.Logger.DoLog( "GerberLayerDisplaySetting(bool? bVisible,ProxyBiz.GerberLayerTypeDisplaySetting objGerberLayerTypeDisplaySetting,int? nZOrder): Got exception!", SCommon.Logger.LogLevel.Error, exc);
					throw;
				}
			}
			scope.Commit();
		}
	}
	/// <exclude />
	public GerberLayerDisplaySetting(  System.Nullable<bool> bVisible,   GerberLayerTypeDisplaySetting objGerberLayerTypeDisplaySetting,   System.Nullable<int> nZOrder, SProxyArch.Session session) : base (session)
	{
		// Same flow as the obsolete overload, except that SessionInstance comes from the session
		// passed to the base constructor.
		if ( SCommon.Logger.IsDebugEnabled )
		{
			SCommon.Logger.DoLog( "Starting GerberLayerDisplaySetting(bVisible,objGerberLayerTypeDisplaySetting==null?0:objGerberLayerTypeDisplaySetting.OID,nZOrder)");
		}
		using (var scope = new SProxyArch.TransactionScope(SessionInstance))
		{
			var nRetryAttempt = 0;
			while( nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
					{
						SProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
						continue;
					}
					var data =  new SContractsBiz.GerberLayerDisplaySetting();
					if ( bVisible.HasValue )
					{
						data.Visible =  bVisible.Value;
					}
					if ( objGerberLayerTypeDisplaySetting != null )
					{
						data.GerberLayerTypeDisplaySetting =  objGerberLayerTypeDisplaySetting.OID;
					}
					if ( nZOrder.HasValue )
					{
						data.ZOrder =  nZOrder.Value;
					}
					LoadData(GetChannel().CreateWithInitialData(data));
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException exception)
				{
					SProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, exception, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exception)
				{
					SProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, exception, SessionInstance);
				}
				catch( Exception exc)
				{
					SCommon.Logger.DoLog( "GerberLayerDisplaySetting(bool? bVisible,ProxyBiz.GerberLayerTypeDisplaySetting objGerberLayerTypeDisplaySetting,int? nZOrder, ProxyArch.Session session): Got exception!", SCommon.Logger.LogLevel.Error, exc);
					throw;
				}
			}
			// Reached after the loop ends, whether by break or by the counter reaching the limit.
			scope.Commit();
		}
	}
	
	/// <exclude />
	#region OnDeserialization
	void IDeserializationCallback.OnDeserialization(object sender)
	{
	    // Normally, GerberLayerDisplaySetting._session should have been set by GerberLayerDisplaySetting.SetParent(), but in the special case 
	    // deserializing objects from cache, something makes the .NET serializer forget setting the GerberLayerDisplaySetting._session, and we have 
	    // to recover it here:
		SetSessionInstance(SProxyArch.Session.InitializingSessionForDeserialization);
		// After the session is recovered, a resource object is registered again in the session's
		// static non-server cache under its OID.
		if (_session != null && IsResourceObject)
		{
			_session.ObjectCache.AddStaticNonServer(OID, this);
		}

		// Parent links are restored only after the session and cache entry are in place.
		SetParentsAfterDeserialization();
	}
	#endregion
	/// <exclude />
	[Obsolete( "This constructor only works when connecting to one SPI adapter. Please use GerberLayerDisplaySetting(ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public GerberLayerDisplaySetting()
	{
		if ( SCommon.Logger.IsDebugEnabled )
		{
			SCommon.Logger.DoLog( "Starting GerberLayerDisplaySetting()");
		}
		// Unlike the parameterised constructors there is no TransactionScope here, and success
		// leaves through return because nothing follows the loop.
		int nRetryAttempt = 0;
		while( nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
		{
			try
			{
				if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
				{
					SProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
					continue;
				}
				// Create takes no initial data, so every field comes from what the service
				// returns.
				LoadData(GetChannel().Create());
				SessionInstance.IsServiceAlive = true;
				return;
			}
			catch (System.ServiceModel.CommunicationException exception)
			{
				SProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, exception, SessionInstance);
			}
			catch (System.Net.Sockets.SocketException exception)
			{
				SProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, exception, SessionInstance);
			}
			catch( Exception exc)
			{
				SCommon.Logger.DoLog( "GerberLayerDisplaySetting(): Got exception!", SCommon.Logger.LogLevel.Error, exc);
				throw;
			}
		}
	}
	/// <exclude />
	public GerberLayerDisplaySetting(SProxyArch.Session session) : base (session)
	{
		// Same flow as the parameterless constructor, but on the given session.
		if ( SCommon.Logger.IsDebugEnabled )
		{
			SCommon.Logger.DoLog( "Starting GerberLayerDisplaySetting()");
		}
		int nRetryAttempt = 0;
		while( nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
		{
			try
			{
				if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
				{
					SProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
					continue;
				}
				LoadData(GetChannel().Create());
				SessionInstance.IsServiceAlive = true;
				return;
			}
			catch (System.ServiceModel.CommunicationException exception)
			{
				SProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, exception, SessionInstance);
			}
			catch (System.Net.Sockets.SocketException exception)
			{
				SProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, exception, SessionInstance);
			}
			catch( Exception exc)
			{
				SCommon.Logger.DoLog( "GerberLayerDisplaySetting(ProxyArch.Session session): Got exception!", SCommon.Logger.LogLevel.Error, exc);
				throw;
			}
		}
	}
	/// <exclude />
	internal GerberLayerDisplaySetting(SContractsBiz.GerberLayerDisplaySetting data, IObject parent, SProxyArch.Session session) : base (session)
	{
		// Wraps data already received for a parent. The parent is set before LoadData, and the
		// object is then cached as a sub object of that parent.
		SetParent(parent, true, true);
		LoadData(data);
		AddToServerObjectSubObjectCache(parent);
	}
	/// <exclude />
	internal GerberLayerDisplaySetting(SContractsBiz.GerberLayerDisplaySetting data, IObject parent, AssociationId aid, SProxyArch.Session session) : base (session)
	{
		// Same as the overload above but with a different first flag for SetParent; the
		// association id is stored after LoadData so loading cannot overwrite it.
		SetParent(parent, false, true);
		LoadData(data);
		this._aid = aid;
		AddToServerObjectSubObjectCache(parent);
	}
	/// <exclude />
	internal GerberLayerDisplaySetting(IObject parent, SContractsArch.Notifications.NotificationCreateSubObject notificationCreate, SProxyArch.Session session) : base (session, notificationCreate)
	{
		// Built from a create notification rather than contract data, so the object type is set
		// explicitly and field values come only from the embedded update notification when one is
		// present.
		SetParent(parent, false, true);
		UpdateObjectType( ObjectType.GerberLayerDisplaySetting);
		if ( notificationCreate.NotificationUpdate !=  null)
		{
			ProcessUpdateNotification( notificationCreate.NotificationUpdate);
		}
		// Marked loaded even when no update notification was attached, in which case the fields
		// keep their initial defaults.
		IsLoaded =  true;
		AddToServerObjectSubObjectCache(parent);
	}

	/// <exclude />
	internal GerberLayerDisplaySetting(IObject parent, AssociationId aid, SProxyArch.Session session) : base (session)
	{
		// Builds an empty proxy that carries only its parent, type and association id; the fields
		// keep their initial defaults and it is marked loaded without any data.
		SetParent(parent, false, true);
		UpdateObjectType( ObjectType.GerberLayerDisplaySetting);
		this._aid = aid;
		IsLoaded =  true;
		AddToServerObjectSubObjectCache(parent);
	}
	#endregion Constructors
	#endregion Fields and Constructors
	#region Internal Methods
	internal override void LoadDataFromBase(SContractsArch.BaseClasses.ObjectBase data)
	{
		// Base data of another contract type fails the cast and is ignored without error.
		SContractsBiz.GerberLayerDisplaySetting subClass = data as SContractsBiz.GerberLayerDisplaySetting;
		if (subClass != null) {
			LoadData(subClass);
		}
	}
	internal void LoadData(SContractsBiz.GerberLayerDisplaySetting data)
	{
		// Loading runs under LockObject so a concurrent load cannot interleave field writes.
		lock (LockObject) {
			// A resource object that is already loaded is never reloaded; the early return keeps
			// the data shared across threads unchanged.
			if(  IsLoaded &&  IsResourceObject)
			{
				return; // We cannot change the underlying data of the static objects, as this is used multithreaded.
			}
			SCommon.Logger.DoLog( "Loading GerberLayerDisplaySetting with OID: {0}", data.OID);
			// IsLoaded stays false while fields are being replaced and becomes true again only at
			// the end.
			IsLoaded =  false;	 // Loading Data
			// A negative OID that the session's MapOids knows is swapped for the mapped value
			// before SetOid; for example -5 with an entry -5 → 1234 loads as 1234, while a
			// negative OID without an entry is kept as it is.
			if (data.OID < 0) {
				if (SessionInstance.MapOids.ContainsKey(data.OID)) {
					data.OID = SessionInstance.MapOids[data.OID];
				}
			}
			SetOid(data.OID);
			base.LoadData(data);
			// The proxy is registered in the session cache under the OID that was just set.
			SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
			_fieldVisible =  data.Visible;
			_fieldZOrder =  data.ZOrder;
			// The coupler takes the new reference OID and the cached instance is dropped, so the
			// getter resolves the reference again and cannot return an instance for the old OID.
			_fieldGerberLayerTypeDisplaySettingId.SetOID( data.GerberLayerTypeDisplaySetting, SessionInstance);
			this._fieldGerberLayerTypeDisplaySetting = null;
			if( IsResourceObject)
			{
				SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
			}
			UpdateObjectType( ObjectType.GerberLayerDisplaySetting);
			// The completion hook runs before IsLoaded is set back to true.
			OnLoadDataComplete(data);
			IsLoaded =  true;
		}
	}
	#endregion Internal Methods
	#region Public Methods
	
	/// <summary>
	/// This method tells the SPI server to reload this object. The reload mechanism is helpful if parts of the object instance
	/// can be changed outside the client.
	/// 
	/// Technical information: Override base class implementation. We need a another reload method for this class since we
	/// need the OPID to reload.
	/// </summary>
	public override void Reload()
	{
		if ( SCommon.Logger.IsDebugEnabled )
		{
			SCommon.Logger.DoLog( "Starting GerberLayerDisplaySetting.Reload()");
		}
		int nRetryAttempt = 0;
		while( nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
		{
			try
			{
				if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
				{
					SProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
					continue;
				}
				// The reload is addressed by this object's OID together with ParentId and
				// ServerObjectId. The result goes through LoadData, so a loaded resource object
				// keeps its data even after a reload.
				var data = GetChannel().Reload(OID, ParentId, ServerObjectId);
				LoadData(data);
				SessionInstance.IsServiceAlive = true;
				return;
			}
			catch (System.ServiceModel.CommunicationException exception)
			{
				SProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, exception, SessionInstance);
			}
			catch (System.Net.Sockets.SocketException exception)
			{
				SProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, exception, SessionInstance);
			}
			catch( Exception exc)
			{
				SCommon.Logger.DoLog( "GerberLayerDisplaySetting.Reload(): Got exception!", SCommon.Logger.LogLevel.Error, exc);
				throw;
			}
		}
	}
	#endregion Public Methods
	#region Properties
	#region Non-indexed - Server
	/// <summary>
	/// Determines whether the layer is visible or not
	/// </summary>
	/// <exception cref="ProxyBiz.ParameterConversionException">Thrown when any parameter cannot be converted from client to server or the other way around</exception>
	/// <exception cref="ProxyResources.Exceptions.ProxyCommunicationException">Thrown when communication with the service layer fails </exception>
	/// <exception cref="ProxyResources.Exceptions.ProxyFatalCommunicationException">Thrown when communication with the service layer fails and the channel is irreversably damaged</exception>
	/// <exception cref="ProxyResources.Exceptions.ProxyException">Base class for all exceptions thrown by Cyretix.As.Oib.SiplacePro.Proxy</exception>
	[Documentation("Determines whether the layer is visible or not")]
	[Model(true)]
	[PropertyStereoType(PropertyType.Primitive)]
	[DefaultValue( true)]
	public bool Visible
	{
		get
		{
			return _fieldVisible;
		}
		set
		{
			// Setting the current value returns at once, with no server call, transaction or
			// rollback entry.
			if ( _fieldVisible.Equals(value))
			{
				return;
			}
			using (var scope = new SProxyArch.TransactionScope(SessionInstance))
			{
				var nRetryAttempt = 0;
				while( nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
						{
							SProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							continue;
						}
						// The server is updated first. If the call throws, the rollback entry and
						// the field change below are skipped, so the local value stays as it was.
						GetChannel().set_Visible(OID, ParentId, ServerObjectId, value);
						// Records the old value, before the field is overwritten, so the change
						// can be undone.
						RollbackManager.Set(_fieldVisible, PropertyId.GerberLayerDisplaySetting_Visible, this);
						_fieldVisible = value;
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException exception)
					{
						SProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						SProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, exception, SessionInstance);
					}
					catch( Exception exc)
					{
						SCommon.Logger.DoLog( "GerberLayerDisplaySetting:bool Visible: Got exception!", SCommon.Logger.LogLevel.Error, exc);
						throw;
					}
				}
				scope.Commit();
			}
		}
	}
	#endregion
	#region Non-indexed - Object Coupler
	/// <summary>
	/// GerberLayerTypeDisplaySetting contains the attributes for the drawing of a gerber layer.
	/// </summary>
	/// <exception cref="ProxyBiz.ParameterConversionException">Thrown when any parameter cannot be converted from client to server or the other way around</exception>
	/// <exception cref="ProxyResources.Exceptions.ProxyCommunicationException">Thrown when communication with the service layer fails </exception>
	/// <exception cref="ProxyResources.Exceptions.ProxyFatalCommunicationException">Thrown when communication with the service layer fails and the channel is irreversably damaged</exception>
	/// <exception cref="ProxyResources.Exceptions.ProxyException">Base class for all exceptions thrown by Cyretix.As.Oib.SiplacePro.Proxy</exception>
	[Documentation("GerberLayerTypeDisplaySetting contains the attributes for the drawing of a gerber layer.")]
	[Model(true)]
	[PropertyStereoType(PropertyType.Coupler)]
	[DefaultValue(  (string) null)]
	[TypeConverter(  typeof (ExpandableObjectConverter))]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor",  "Siemens.SiplacePro.Framework")]
	public GerberLayerTypeDisplaySetting GerberLayerTypeDisplaySetting
	{
		get
		{
			try
			{
				// The reference is resolved only when no instance is cached and the coupler holds
				// an OID; otherwise the cached instance, or null, is returned.
				if (_fieldGerberLayerTypeDisplaySetting == null)
				{
					if (_fieldGerberLayerTypeDisplaySettingId.IsLoaded)
					{
						_fieldGerberLayerTypeDisplaySetting = 
							ObjectInstanceHelper.GetOrCreateServerFromCoupler<GerberLayerTypeDisplaySetting>(SessionInstance, _fieldGerberLayerTypeDisplaySettingId);
					}
				}
				return _fieldGerberLayerTypeDisplaySetting;
			}
			catch( Exception exc)
			{
				SCommon.Logger.DoLog( "GerberLayerDisplaySetting:ProxyBiz.GerberLayerTypeDisplaySetting GerberLayerTypeDisplaySetting: Got exception!", SCommon.Logger.LogLevel.Error, exc);
				throw;
			}

		}
		set
		{
			// Nothing is sent when the value equals the cached instance, or when null is assigned
			// while no reference OID is loaded.
			if ((_fieldGerberLayerTypeDisplaySetting != null &&  _fieldGerberLayerTypeDisplaySetting.Equals(value)) ||
			    (!_fieldGerberLayerTypeDisplaySettingId.IsLoaded && value ==  null))
			{
				return;
			}
			// The new value's session is checked against this object's session before any server
			// call is made.
			ValidateObjectSessionInstances(value);
			using (var scope = new SProxyArch.TransactionScope(SessionInstance))
			{
				var nRetryAttempt = 0;
				while( nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
						{
							SProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							continue;
						}
						// A non-null value is sent by OID through the Ref call. Null goes through
						// the other channel method and sets the coupler to OID 0.
						if ( value !=  null) 
						{
							GetChannel().set_GerberLayerTypeDisplaySettingRef(OID, ParentId, ServerObjectId, value.OID);
							_fieldGerberLayerTypeDisplaySettingId.SetOID( value.OID, SessionInstance);
							// The cached instance from before the change is what gets recorded for
							// undo.
							RollbackManager.Set(_fieldGerberLayerTypeDisplaySetting, PropertyId.GerberLayerDisplaySetting_GerberLayerTypeDisplaySettingRef, this);
							_fieldGerberLayerTypeDisplaySetting = value;
						}
						else
						{
							GetChannel().set_GerberLayerTypeDisplaySetting(OID, ParentId, ServerObjectId, null);
							_fieldGerberLayerTypeDisplaySettingId.SetOID( 0, SessionInstance);
							RollbackManager.Set(_fieldGerberLayerTypeDisplaySetting, PropertyId.GerberLayerDisplaySetting_GerberLayerTypeDisplaySettingRef, this);
							_fieldGerberLayerTypeDisplaySetting = null;
						}
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException exception)
					{
						SProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						SProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, exception, SessionInstance);
					}
					catch( Exception exc)
					{
						SCommon.Logger.DoLog( "GerberLayerDisplaySetting:ProxyBiz.GerberLayerTypeDisplaySetting GerberLayerTypeDisplaySetting: Got exception!", SCommon.Logger.LogLevel.Error, exc);
						throw;
					}
				}
				scope.Commit();
			}
		}
	}
	#endregion
	#region Non-indexed - Primitive
	/// <summary>
	/// Determines the Z-order in which the layer is drawn.
	/// </summary>
	/// <exception cref="ProxyBiz.ParameterConversionException">Thrown when any parameter cannot be converted from client to server or the other way around</exception>
	/// <exception cref="ProxyResources.Exceptions.ProxyCommunicationException">Thrown when communication with the service layer fails </exception>
	/// <exception cref="ProxyResources.Exceptions.ProxyFatalCommunicationException">Thrown when communication with the service layer fails and the channel is irreversably damaged</exception>
	/// <exception cref="ProxyResources.Exceptions.ProxyException">Base class for all exceptions thrown by Cyretix.As.Oib.SiplacePro.Proxy</exception>
	[Documentation("Determines the Z-order in which the layer is drawn.")]
	[Model(true)]
	[PropertyStereoType(PropertyType.Primitive)]
	[DefaultValue( 0)]
	public int ZOrder
	{
		get
		{
			return _fieldZOrder;
		}
		set
		{
			// As with Visible, an unchanged Z-order makes no server call and adds no rollback
			// entry.
			if ( _fieldZOrder.Equals(value))
			{
				return;
			}
			using (var scope = new SProxyArch.TransactionScope(SessionInstance))
			{
				var nRetryAttempt = 0;
				while( nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
						{
							SProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							continue;
						}
						// Same order as the Visible setter: server call, then rollback entry with
						// the old value, then the field.
						GetChannel().set_ZOrder(OID, ParentId, ServerObjectId, value);
						RollbackManager.Set(_fieldZOrder, PropertyId.GerberLayerDisplaySetting_ZOrder, this);
						_fieldZOrder = value;
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException exception)
					{
						SProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						SProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, exception, SessionInstance);
					}
					catch( Exception exc)
					{
						SCommon.Logger.DoLog( "GerberLayerDisplaySetting:int ZOrder: Got exception!", SCommon.Logger.LogLevel.Error, exc);
						throw;
					}
				}
				scope.Commit();
			}
		}
	}
	#endregion
	#endregion Properties
	#region External Methods
	/// <exclude />
	protected override void OnUpdatedAssociation()
	{
		if ( SCommon.Logger.IsDebugEnabled )
		{
			SCommon.Logger.DoLog( "Starting GerberLayerDisplaySetting.OnUpdatedAssociation()");
		}
		int nRetryAttempt = 0;
		while( nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
		{
			try
			{
				if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
				{
					SProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
					continue;
				}
				// Reports the stored association id as an int; ServerObjectId is passed both as
				// the first and as the third argument.
				GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId,(int)_aid);
				SessionInstance.IsServiceAlive = true;
				return;
			}
			catch (System.ServiceModel.CommunicationException exception)
			{
				SProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, exception, SessionInstance);
			}
			catch (System.Net.Sockets.SocketException exception)
			{
				SProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, exception, SessionInstance);
			}
			catch( Exception exc)
			{
				SCommon.Logger.DoLog( "GerberLayerDisplaySetting.OnUpdatedAssociation(): Got exception!", SCommon.Logger.LogLevel.Error, exc);
				throw;
			}
		}
	}
	#endregion External Methods
	#region Custom Methods
	private SContractsServiceBiz.IGerberLayerDisplaySetting GetChannel()
	{
		// A channel for the IGerberLayerDisplaySetting contract is requested from SessionManager
		// for this session on every call; nothing is cached here.
		return SProxyArch.SessionManager.GetChannel<SContractsServiceBiz.IGerberLayerDisplaySetting>("IGerberLayerDisplaySetting", SessionInstance);
	}
	object IProxy.GetProxy()
	{
		// Callers of IProxy get the service channel rather than this object.
		return GetChannel();
	}
	#endregion Custom Methods
	#region Notifications
	internal override void ProcessCreateNotification(SContractsArch.Notifications.NotificationCreateSubObject notificationCreate)
	{
		// All create handling is delegated to the custom hook.
		OnCustomProcessCreateNotification(notificationCreate);
	}
	
	internal override bool ProcessDeleteSubObjectNotification( int nDeleteSubObjectOid)
	{
		// The delete result comes only from the custom hook.
		return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
	}
	
	internal override void ProcessUpdateNotification(SContractsArch.Notifications.NotificationUpdate notificationUpdate)
	{
		// Packets are applied one by one in the order received, each with its own version number.
		foreach (var packet in notificationUpdate.Packets)
		{
			var nVersionNumber = packet.Version;
			switch ((PropertyId) packet.PropertyId_Int)
			{
				case PropertyId.GerberLayerDisplaySetting_Visible:
					// The versioned helper receives the field by ref together with the packet
					// version, and the new value is cast to bool.
					SetVersionAndUpdate(PropertyId.GerberLayerDisplaySetting_Visible, nVersionNumber, ref _fieldVisible, (bool)packet.NewValue);
					break;
				case PropertyId.GerberLayerDisplaySetting_GerberLayerTypeDisplaySettingRef:
					// A reference arrives as an int OID and is passed together with the coupler
					// and the cached instance, so the helper can update both.
					SetVersionAndUpdateReference(PropertyId.GerberLayerDisplaySetting_GerberLayerTypeDisplaySettingRef, nVersionNumber, ref _fieldGerberLayerTypeDisplaySetting, _fieldGerberLayerTypeDisplaySettingId, (int)packet.NewValue);
					break;
				case PropertyId.GerberLayerDisplaySetting_ZOrder:
					SetVersionAndUpdate(PropertyId.GerberLayerDisplaySetting_ZOrder, nVersionNumber, ref _fieldZOrder, (int)packet.NewValue);
					break;
				default:
					// Property ids this class does not own go to the custom hook.
					OnCustomProcessUpdateNotification(packet);
					break;
			}
		}
	}
	#endregion Notifications
	#region FindObject
	/// <exclude />
	public override IObject FindObject(int nOid)
	{
		IObject result = null;
		if ( SCommon.Logger.IsDebugEnabled )
		{
			SCommon.Logger.DoLog( "Starting GerberLayerDisplaySetting[{1}]:FindObject({0})", nOid, OID);
		}
		try
		{
			// The lookup itself is in InternalFindObject; this wrapper adds logging of the result
			// in the finally block.
			result = InternalFindObject(nOid);
		}
		catch( Exception exc)
		{
			SCommon.Logger.DoLog( "GerberLayerDisplaySetting.FindObject(): Got exception!", SCommon.Logger.LogLevel.Error, exc);
			throw;
		}
		finally
		{
			if ( result !=  null)
			{
				SCommon.Logger.DoLog( "GerberLayerDisplaySetting[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID);
			}
			else
			{
				SCommon.Logger.DoLog( "GerberLayerDisplaySetting[{1}].FindObject({0}) did not find Object", nOid, OID);
			}
		}
		return result;
	}
	/// <exclude />
	public override IObject FindObjectDeep(int nOid)
	{
		IObject result = null;
		if ( SCommon.Logger.IsDebugEnabled )
		{
			SCommon.Logger.DoLog( "Starting GerberLayerDisplaySetting[{1}]:FindObjectDeep({0})", nOid, OID);
		}
		try
		{
			// The lookup itself is in InternalFindObjectDeep; this wrapper only logs the result.
			result = InternalFindObjectDeep(nOid);
		}
		catch( Exception exc)
		{
			SCommon.Logger.DoLog( "GerberLayerDisplaySetting.FindObjectDeep(): Got exception!", SCommon.Logger.LogLevel.Error, exc);
			throw;
		}
		finally
		{
			if ( result !=  null)
			{
				SCommon.Logger.DoLog( "GerberLayerDisplaySetting[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID);
			}
			else
			{
				SCommon.Logger.DoLog( "GerberLayerDisplaySetting[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
			}
		}
		return result;
	}
	#endregion FindObject
	#region GetChildServerObjects
	/// <exclude />
	public override void GetChildServerObjects(bool bOnlyIncludeLoaded,  int nHierarchyLevel,  Dictionary<ServerObjectBase,  int> dictServerObjects)
	{
		// The null check comes first because the finally block reads dictServerObjects.Count.
		if ( dictServerObjects ==  null)
		{
			throw new ArgumentNullException("dictServerObjects");
		}
		if ( SCommon.Logger.IsDebugEnabled )
		{
			SCommon.Logger.DoLog( "Starting GerberLayerDisplaySetting[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
		}
		try
		{
			InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		}
		catch( Exception exc)
		{
			SCommon.Logger.DoLog( "GerberLayerDisplaySetting.GetChildServerObjects(): Got exception!", SCommon.Logger.LogLevel.Error, exc);
			throw;
		}
		finally
		{
			SCommon.Logger.DoLog( "GerberLayerDisplaySetting[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
		}
	}
	#endregion GetChildServerObjects
	#region GetChildSubObjects
	/// <exclude />
	public override void GetChildSubObjects(List<IObject> childObjects)
	{
		// The null check comes before the try, so a null list throws ArgumentNullException without
		// being logged.
		if ( childObjects ==  null)
		{
			throw new ArgumentNullException("childObjects");
		}
		try
		{
			InternalGetChildSubObjects(childObjects);
		}
		catch( Exception exc)
		{
			SCommon.Logger.DoLog( "GerberLayerDisplaySetting.GetChildSubObjects(): Got exception!", SCommon.Logger.LogLevel.Error, exc);
			throw;
		}
	}
	#endregion GetChildSubObjects
	#region FindServerObject
	/// <exclude />
	public override IObject FindServerObject(int nServerObjectId)
	{
		IObject result = null;
		if ( SCommon.Logger.IsDebugEnabled )
		{
			SCommon.Logger.DoLog( "Starting GerberLayerDisplaySetting[{1}]:FindServerObject({0})", nServerObjectId, OID);
		}
		try
		{
			// The lookup itself is in InternalFindServerObject; this wrapper only logs the result.
			result = InternalFindServerObject(nServerObjectId);
		}
		catch( Exception exc)
		{
			SCommon.Logger.DoLog( "GerberLayerDisplaySetting.FindServerObject(): Got exception!", SCommon.Logger.LogLevel.Error, exc);
			throw;
		}
		finally
		{
			if ( result !=  null)
			{
				SCommon.Logger.DoLog( "GerberLayerDisplaySetting[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID);
			}
			else
			{
				SCommon.Logger.DoLog( "GerberLayerDisplaySetting[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
			}
		}
		return result;
	}
	#endregion FindServerObject
	#region IsReferencedInHierarchy
	/// <exclude />
	public override bool IsReferencedInHierarchy(int nOid)
	{
		bool bResult =  false;
		if ( SCommon.Logger.IsDebugEnabled )
		{
			SCommon.Logger.DoLog( "Starting GerberLayerDisplaySetting[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
		}
		try
		{
			// The result starts as false, so the finally block logs false if the inner call
			// throws.
			bResult = InternalIsReferencedInHierarchy(nOid);
		}
		catch( Exception exc)
		{
			SCommon.Logger.DoLog( "GerberLayerDisplaySetting.IsReferencedInHierarchy(): Got exception!", SCommon.Logger.LogLevel.Error, exc);
			throw;
		}
		finally
		{
			SCommon.Logger.DoLog( "GerberLayerDisplaySetting[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID);
		}
		return bResult;
	}
	#endregion IsReferencedInHierarchy
	#region INotifyPropertyChanged/IRollback Interface
	#region IUndo Members
	void IUndo.Undo(UndoOperation operation)
	{
		// Only the first packet of the operation is used.
		var packet = operation[0];
		var id = packet.Id;
		var value = packet.Value;
	
		switch (id)
		{
			case PropertyId.GerberLayerDisplaySetting_Visible:
				SCommon.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldVisible + "] Orig Value = [" + value + "].", "Undo");
				// Each case swaps values: the current field is kept aside, the field takes the
				// recorded value, and the kept value is put into the local value.
				var orgValueGerberLayerDisplaySetting_Visible = _fieldVisible;
				_fieldVisible = (bool) value;
				value = orgValueGerberLayerDisplaySetting_Visible;
				break;
			case PropertyId.GerberLayerDisplaySetting_GerberLayerTypeDisplaySettingRef:
				SCommon.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldGerberLayerTypeDisplaySetting + "] Orig Value = [" + value + "].", "Undo");
				var orgValueGerberLayerDisplaySetting_GerberLayerTypeDisplaySetting = _fieldGerberLayerTypeDisplaySetting;
				// Undoing the reference also sets the coupler again: the restored instance's OID,
				// or 0 when the restored value is null.
				_fieldGerberLayerTypeDisplaySetting = (GerberLayerTypeDisplaySetting) value;
				if (_fieldGerberLayerTypeDisplaySetting != null) {
					_fieldGerberLayerTypeDisplaySettingId.SetOID(_fieldGerberLayerTypeDisplaySetting.OID, SessionInstance);
				}
				else
				{
					_fieldGerberLayerTypeDisplaySettingId.SetOID(0, SessionInstance);
				}

				value = orgValueGerberLayerDisplaySetting_GerberLayerTypeDisplaySetting;
				break;
			case PropertyId.GerberLayerDisplaySetting_ZOrder:
				SCommon.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldZOrder + "] Orig Value = [" + value + "].", "Undo");
				var orgValueGerberLayerDisplaySetting_ZOrder = _fieldZOrder;
				_fieldZOrder = (int) value;
				value = orgValueGerberLayerDisplaySetting_ZOrder;
				break;
			default:
				// Property ids this class does not own go to the custom undo hook.
				value = OnCustomUndo(id, value);
				break;
		}
	}
	#endregion IUndo Members
	#endregion INotifyPropertyChanged/IRollback Interface
	#region Internal Methods
	#region InternalFindObject
	/// <exclude />
	public override IObject InternalFindObject(int nOid)
	{
		try
		{
			// Matches only this object's own OID, then the custom hook; unlike the deep search, it
			// never looks into the referenced setting.
			if( OID == nOid)
			{
				return this;
			}
			IObject result = null;
			result = OnInternalFindObject(nOid);
			return result;
		}
		catch( Exception exc)
		{
			SCommon.Logger.DoLog( "GerberLayerDisplaySetting.InternalFindObject(): Got exception!", SCommon.Logger.LogLevel.Error, exc);
			throw;
		}
	}
	#endregion InternalFindObject
	#region InternalFindObjectDeep
	/// <exclude />
	public override IObject InternalFindObjectDeep(int nOid)
	{
		try
		{
			IObject result = null;
			if( OID == nOid)
			{
				return this;
			}
			// The deep search resolves the reference first when only its OID is known, so it can
			// search inside the referenced object.
			if ( _fieldGerberLayerTypeDisplaySetting ==  null && _fieldGerberLayerTypeDisplaySettingId.IsLoaded)
			{
				_fieldGerberLayerTypeDisplaySetting = ObjectInstanceHelper.GetOrCreateServerFromCoupler<GerberLayerTypeDisplaySetting>(SessionInstance, _fieldGerberLayerTypeDisplaySettingId);
			}
			if ( _fieldGerberLayerTypeDisplaySetting !=  null)
			{
				// The referenced object's own hierarchy is searched before its OID is compared,
				// and the custom hook runs only when both fail.
				result = _fieldGerberLayerTypeDisplaySetting.InternalFindObjectDeep(nOid);
				if ( result !=  null)
				{
					return result;
				}
				if ( _fieldGerberLayerTypeDisplaySetting.OID == nOid)
				{
					return _fieldGerberLayerTypeDisplaySetting;
				}
			}
			result = OnInternalFindObjectDeep(nOid);
			return result;
		}
		catch( Exception exc)
		{
			SCommon.Logger.DoLog( "GerberLayerDisplaySetting.InternalFindObjectDeep(): Got exception!", SCommon.Logger.LogLevel.Error, exc);
			throw;
		}
	}
	#endregion InternalFindObjectDeep
	#region InternalFindServerObject
	/// <exclude />
	public override IObject InternalFindServerObject(int nServerObjectId)
	{
		try
		{
			IObject result = null;
			// A match on the coupler OID alone is enough; the instance is resolved only after that
			// match.
			if( _fieldGerberLayerTypeDisplaySettingId.IsLoaded && _fieldGerberLayerTypeDisplaySettingId.OID == nServerObjectId)
			{
				if ( _fieldGerberLayerTypeDisplaySetting ==  null)
				{
					_fieldGerberLayerTypeDisplaySetting = ObjectInstanceHelper.GetOrCreateServerFromCoupler<GerberLayerTypeDisplaySetting>(SessionInstance, _fieldGerberLayerTypeDisplaySettingId);
				}
				// ObjectType is read from the instance that was resolved just above.
				SCommon.Logger.DoLog( "FindServerObject({0}) found {1}.", nServerObjectId, _fieldGerberLayerTypeDisplaySetting.ObjectType.ToString());
				return _fieldGerberLayerTypeDisplaySetting;
			}
			result = OnInternalFindServerObject(nServerObjectId);
			return result;
		}
		catch( Exception exc)
		{
			SCommon.Logger.DoLog( "GerberLayerDisplaySetting.InternalFindServerObject(): Got exception!", SCommon.Logger.LogLevel.Error, exc);
			throw;
		}
	}
	#endregion InternalFindServerObject
	#region InternalGetChildServerObjects
	/// <exclude />
	public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded,  int nHierarchyLevel,  Dictionary<ServerObjectBase,  int> dictServerObjects)
	{
		try
		{
			// Referenced server objects are recorded one level deeper than the caller's level; a
			// call with level 2 adds the referenced setting at level 3.
			var nNextHierarchyLevel = nHierarchyLevel + 1;
			// With bOnlyIncludeLoaded set, nothing is resolved, so only an already cached instance
			// is reported.
			if ( !bOnlyIncludeLoaded)
			{
				if ( _fieldGerberLayerTypeDisplaySetting ==  null && _fieldGerberLayerTypeDisplaySettingId.IsLoaded)
				{
					_fieldGerberLayerTypeDisplaySetting = ObjectInstanceHelper.GetOrCreateServerFromCoupler<GerberLayerTypeDisplaySetting>(SessionInstance, _fieldGerberLayerTypeDisplaySettingId);
				}
			}
			if ( _fieldGerberLayerTypeDisplaySetting !=  null && _fieldGerberLayerTypeDisplaySetting.IsServerObject)
			{
					// An object that is already in the dictionary keeps its first level, but its
					// children are still visited.
					if ( !dictServerObjects.ContainsKey(_fieldGerberLayerTypeDisplaySetting))
					{
						dictServerObjects.Add(_fieldGerberLayerTypeDisplaySetting, nNextHierarchyLevel);
					}
					_fieldGerberLayerTypeDisplaySetting.InternalGetChildServerObjects(bOnlyIncludeLoaded, nNextHierarchyLevel, dictServerObjects);
			}
			OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nNextHierarchyLevel, dictServerObjects);
		}
		catch( Exception exc)
		{
			SCommon.Logger.DoLog( "GerberLayerDisplaySetting.InternalGetChildServerObjects(): Got exception!", SCommon.Logger.LogLevel.Error, exc);
			throw;
		}
	}
	#endregion InternalGetChildServerObjects
	#region InternalGetChildSubObjects
	/// <exclude />
	public override void InternalGetChildSubObjects(List<IObject> childObjects)
	{
		try
		{
			// This object adds itself before the custom hook adds any further sub objects.
			childObjects.Add(this);
			OnInternalGetChildSubObjects(childObjects);
		}
		catch( Exception exc)
		{
			SCommon.Logger.DoLog( "GerberLayerDisplaySetting.InternalGetChildSubObjects(): Got exception!", SCommon.Logger.LogLevel.Error, exc);
			throw;
		}
	}
	#endregion InternalGetChildSubObjects
	#region InternalIsReferencedInHierarchy
	/// <exclude />
	public override bool InternalIsReferencedInHierarchy(int nOid)
	{
		try
		{
			if( OID == nOid)
			{
				return true;
			}
			// Only a cached instance is checked; a reference known only by its OID in the coupler
			// is not resolved here.
			if ( _fieldGerberLayerTypeDisplaySetting !=  null)
			{
				if ( _fieldGerberLayerTypeDisplaySetting.InternalIsReferencedInHierarchy(nOid))
				{
					return true;
				}
				if ( _fieldGerberLayerTypeDisplaySetting.OID == nOid)
				{
					return true;
				}
			}
			// Reached only when neither this object nor the cached reference matched.
			return OnInternalIsReferencedInHierarchy(nOid);
		}
		catch( Exception exc)
		{
			SCommon.Logger.DoLog( "GerberLayerDisplaySetting.InternalIsReferencedInHierarchy(): Got exception!", SCommon.Logger.LogLevel.Error, exc);
			throw;
		}
	}
	#endregion InternalIsReferencedInHierarchy
	#endregion Internal Methods
}
}
