namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
	using System.Collections.Generic;
	using System.ServiceModel;
	using System.Security.Principal;
	using System.ComponentModel;
    using System.Drawing;
                        
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

	using BaseClasses = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Notifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using ProxyObjArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Runtime = System.Runtime.Serialization;
	using Interfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Service = Cyretix.As.Oib.SiplacePro.Contracts.Service;
	using Logger = Cyretix.As.Oib.Common.Proxy.Logging;
                                	/// <summary>
	/// Product definition for feature.
	/// </summary>
	[Serializable]
	public sealed partial class NozzleTipFeatureDiamond : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Interfaces.IProxy, Interfaces.IUndo
	{
		#region IDeserializationCallback implementation

		void Runtime.IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session must be attached first, because the cache registration and parent
			// restoration below both go through it.
			SetSessionInstance(ProxyObjArch.Session.InitializingSessionForDeserialization);
            if ((_session != null) && IsResourceObject)
            {
				// Resource objects go into the session's static cache under their OID, so later
				// lookups in this session reuse this instance.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

			// Parent links are restored last, once the session and cache entry are in place.
			SetParentsAfterDeserialization();
			
		}

		#endregion IDeserializationCallback implementation
		

		#region Constructors
		
        /// <summary>
        /// These defaults match the DefaultValue attributes on the properties: 2, 0.15, 0.2 and
        /// 0.05.
        /// </summary>
        private string _fieldName = "";
        private string _fieldUsage = "";
        private bool _fieldFeatureIsBright = true;
        private double _fieldSizeX = 2;
        private double _fieldSizeY = (double)0.15;
        private double _fieldSizeTolX = (double)0.2;
        private double _fieldSizeTolY = (double)0.05;
		/// <summary>
		/// This starts as default(Color), which is Color.Empty, until data or a notification sets
		/// it.
		/// </summary>
		private System.Drawing.Color _fieldColor;

		/// <summary>
		///  Default Ctor 
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleTipFeatureDiamond(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleTipFeatureDiamond() 
            : base()
        {
        	if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting NozzleTipFeatureDiamond()");
			}
            int nRetryAttempt = 0;
            
            lock (LockObject)
			{
            	// The retry counter is advanced only by the helper calls, which take it by
            	// reference. If the attempts run out, the constructor finishes without loading any
            	// data.
            	while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            	{
		            try
		            {
		            	// Check if we can reach the business tier
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		            	{
		            		ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
		            		continue;
		            	}
		            	
// base creator
LoadData(GetChannel().Create());
					// The service is marked reachable only after a successful call.
					SessionInstance.IsServiceAlive = true;
					return;
					}
					// this is done to catch a CommunicationException  or sockets exception from GetChannel().Create()
					catch (CommunicationException ce)
		            {
		            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ce, SessionInstance);
		            }
					catch (System.Net.Sockets.SocketException se)
					{
		            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.Logger.DoLog("NozzleTipFeatureDiamond(): Got exception!", Logger.Logger.LogLevel.Error, ex);
						// Errors other than communication and socket failures are not retried.
						// They are logged and rethrown with their original stack.
						throw;  //rethrow the original
					}
	            }
            }
		}

		/// <summary>
		///  Ctor with a session argument. 
		/// </summary>
		/// <param name="session">The session</param>
		public NozzleTipFeatureDiamond(ProxyArch.Objects.Session session) 
            : base(session)
        {
        	if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting NozzleTipFeatureDiamond()");
			}
            int nRetryAttempt = 0;
            
            lock (LockObject)
			{
            	// The loop follows the same retry rule as the parameterless constructor, but uses
            	// the supplied session.
            	while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            	{
		            try
		            {
		            	// Check if we can reach the business tier
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		            	{
		            		ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
		            		continue;
		            	}
		            	
// base creator
LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					return;
					}
					// this is done to catch a CommunicationException  or sockets exception from GetChannel().Create()
					catch (CommunicationException ce)
		            {
		            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ce, SessionInstance);
		            }
					catch (System.Net.Sockets.SocketException se)
					{
		            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.Logger.DoLog("NozzleTipFeatureDiamond(ProxyArch.Session session): Got exception!", Logger.Logger.LogLevel.Error, ex);
						throw;  //rethrow the original
					}
	            }
            }
		}

		/// <summary>
		///  Ctor with data contract argument. 
		/// </summary>
		/// <param name="data">The data contract object used to build the proxy</param>
		/// <param name="parent">The parent proxy object</param>
		/// <param name="session">The session</param>
		internal NozzleTipFeatureDiamond(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureDiamond data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {        
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
        }
		
		/// <summary>
		///  Ctor with data contract  and association id arguments. 
		/// </summary>
		/// <param name="data">The data contract object used to build the proxy</param>
		/// <param name="parent">The parent proxy object</param>
		/// <param name="aid">The association Id</param>
		/// <param name="session">The session</param>
		internal NozzleTipFeatureDiamond(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureDiamond data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
			SetParent(parent, false, true);
			LoadData(data);            
			// The association id is set after LoadData, so data loading never sees it.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
        }

		/// <summary>
		///  Ctor using create notification. 
		/// </summary>
		/// <param name="parent">The parent proxy object</param>
		/// <param name="notificationCreate">The create notification</param>
		/// <param name="session">The session</param>
		internal NozzleTipFeatureDiamond(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {                         	           
			SetParent(parent, false, true);
			
			// The type is set before the create notification is applied, so update handling sees
			// the correct type.
			UpdateObjectType(ProxyTypes.ObjectType.NozzleTipFeatureDiamond);
			
			// A create notification with no update part leaves the field defaults in place.
			if (notificationCreate.NotificationUpdate != null)
			{
				// Process the initial/create notification
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			
			// This proxy object is effectively loaded when the create notification has been fully
			// processed. For all subsequent notifications the proxy object is up2date and we
			// should not ask the database for recent data.
			IsLoaded = true;
			
			// Add this object to parent-objects collection
			AddToServerObjectSubObjectCache(parent);
        }

		/// <summary>
		///  Ctor with only association arguments. 
		/// </summary>
		/// <param name="parent">The parent object.</param>
		/// <param name="aid">The association Id</param>
		/// <param name="session">The session</param>
        internal NozzleTipFeatureDiamond(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			
			// No data is loaded here. The fields keep their defaults until notifications arrive.
			UpdateObjectType(ProxyTypes.ObjectType.NozzleTipFeatureDiamond);
			
			_aid = aid;
			
			// This proxy object is effectively loaded when the create notification has been fully
			// processed. For all subsequent notifications the proxy object is up2date and we
			// should not ask the database for recent data.
			IsLoaded = true;

			// Add this object to parent-objects collection
			AddToServerObjectSubObjectCache(parent);
		}		
		
        #endregion
        
        #region Interface methods
			
		/// <summary>
		/// Loads data of base element.
		/// </summary>
		/// <param name="data">The data container to load from.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other contract type is ignored without error.
			Contracts.Data.Business.Objects.NozzleTipFeatureDiamond concreteData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureDiamond;
			
			if (concreteData != null)
			{
				LoadData(concreteData);
			}			
		}

		/// <summary>
		/// Loads this instance with data
		/// </summary>
		/// <param name="data">The data contract holding <see cref="NozzleTipFeatureDiamond"/> data.</param>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureDiamond data)
		{			
			lock (LockObject) 
			{
				// A resource object that is already loaded ignores every later load, including
				// Reload. Non-resource objects are always overwritten.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				Logger.Logger.DoLog("Loading NozzleTipFeatureDiamond with OID: {0}", data.OID_Long);

				// IsLoaded stays false while the fields are copied. It returns to true only at the
				// end, so a load that throws midway leaves the object marked as not loaded.
				IsLoaded = false;

				// A negative OID is treated as temporary. If the session already maps it to
				// another OID, that OID is used, so -5 mapped to 1234 loads as 1234. A negative
				// OID with no mapping is kept as it is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// The OID must be set before base.LoadData and the cache registration, since both
				// read OID_Long.
				SetOid(data.OID_Long);

				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				
				
            	_fieldName = data.Name;
            	_fieldUsage = data.Usage;
	            _fieldFeatureIsBright = data.FeatureIsBright;
	            _fieldSizeX = data.SizeX;
	            _fieldSizeY = data.SizeY;
	            _fieldSizeTolX = data.SizeTolX;
	            _fieldSizeTolY = data.SizeTolY;
				_fieldColor = data.Color;
				
				// Only resource objects also go into the static cache. All loaded objects are
				// recorded as newly created non-server objects above.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				
				UpdateObjectType(ProxyTypes.ObjectType.NozzleTipFeatureDiamond);
			
				// The completion hook runs after every field and the object type are set, so it
				// sees the finished state.
				OnLoadDataComplete(data);
				
				IsLoaded = true;
			}
		}
			
        /// <summary>
        /// Reloads an object from the database overwriting in memory changes. Useful if you know that
        /// the object has been changed externally e.g. by another simultaneously executing spy session.
        /// </summary>
		public override void Reload()
        {
        	if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting NozzleTipFeatureDiamond.Reload()");
			}
            int nRetryAttempt = 0;
            
            lock (LockObject)
			{
            	// The server copy overwrites local values. For an already loaded resource object,
            	// LoadData returns early, so the reload changes nothing locally.
            	while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            	{
		            try
		            {
		            	// Check if we can reach the business tier
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		            	{
		            		ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
		            		continue;
		            	}
		            	// Call to servic layer
		            	Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureDiamond tempObject = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
		
		            	// Create this object locally
		            	LoadData(tempObject);
		
		            	SessionInstance.IsServiceAlive = true;
					return;
					}
					// this is done to catch a CommunicationException or sockets exception from GetChannel().Reload_Long()
					catch (CommunicationException ce)
		            {
		            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ce, SessionInstance);
		            }
					catch (System.Net.Sockets.SocketException se)
					{
		            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.Logger.DoLog("NozzleTipFeatureDiamond.Reload(): Got exception!", Logger.Logger.LogLevel.Error, ex);
						throw;  //rethrow the original
					}
	            }
            }
       }
               
        
		
		/// <summary>
		/// This is a basic feature to support Name in Base, Real and Chamo types
		/// </summary>
		[Model(true), PropertyStereoType(ProxyArch.Types.PropertyType.Primitive), DefaultValue(""), Documentation("Name of the feature"), RangeValue(50)]
		public string Name
		{
			get 
			{
				return _fieldName;
			}
			
			set
			{
				// Setting the current value again makes no server call and adds no rollback entry.
				// Because the stored string's Equals is used, a null stored value would throw
				// here.
				if (_fieldName.Equals(value))
				{
					return;
				}
				
				// The scope is committed only after the retry loop. An exception rethrown from the
				// loop disposes the scope without committing.
				using (ProxyObjArch.TransactionScope transactionScope = new ProxyObjArch.TransactionScope(SessionInstance)) { 
					int nRetryAttempt = 0;
		            
		            lock (LockObject)
					{
		            	while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
		            	{
				            try
				            {
				            	// Check if we can reach the business tier
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				            	{
				            		ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
				            		continue;
				            	}
				            	// The server is updated first. The old value is recorded for
				            	// rollback and the field is changed only after that call succeeds,
				            	// so a failed call leaves local state and rollback history
				            	// untouched.
				            	GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				            	RollbackManager.Set(_fieldName, ProxyTypes.PropertyId.NozzleTipFeatureDiamond_Name, this);
				            	_fieldName = value;
				            	SessionInstance.IsServiceAlive = true;
				            	// This uses break instead of return so that Commit below still
				            	// runs. If the retries run out, the loop ends without a change and
				            	// Commit still runs.
				            	break;
							}
							// this is done to catch a CommunicationException or sockets exception from GetChannel().set_Name()
							catch (CommunicationException ce)
				            {
				            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ce, SessionInstance);
				            }
							catch (System.Net.Sockets.SocketException se)
							{
				            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.Logger.DoLog("NozzleTipFeatureDiamond:string Name: Got exception!", Logger.Logger.LogLevel.Error, ex);
								throw;  //rethrow the original
							}
			            }
			            
		           	}
					transactionScope.Commit(); }
		   	}
		}
		
		/// <summary>
		/// This is the specific vendor's 3d vision algorithm usage. 
		/// </summary>
		[Model(true), PropertyStereoType(ProxyArch.Types.PropertyType.Primitive), DefaultValue(""), Documentation("Name of the feature"), RangeValue(50)]
		public string Usage
		{
			get 
			{
				return _fieldUsage;
			}
			
			set
			{
				if (_fieldUsage.Equals(value))
				{
					return;
				}
				
				using (ProxyObjArch.TransactionScope transactionScope = new ProxyObjArch.TransactionScope(SessionInstance)) { 
					int nRetryAttempt = 0;
		            
		            lock (LockObject)
					{
		            	while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
		            	{
				            try
				            {
				            	// Check if we can reach the business tier
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				            	{
				            		ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
				            		continue;
				            	}
				            	GetChannel().set_Usage_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				            	RollbackManager.Set(_fieldUsage, ProxyTypes.PropertyId.NozzleTipFeatureDiamond_Usage, this);
				            	_fieldUsage = value;
				            	SessionInstance.IsServiceAlive = true;
				            	break;
							}
							// this is done to catch a CommunicationException or sockets exception from GetChannel().set_Usage()
							catch (CommunicationException ce)
				            {
				            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ce, SessionInstance);
				            }
							catch (System.Net.Sockets.SocketException se)
							{
				            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.Logger.DoLog("NozzleTipFeatureDiamond:string Usage: Got exception!", Logger.Logger.LogLevel.Error, ex);
								throw;  //rethrow the original
							}
			            }
			            
		           	}
					transactionScope.Commit(); }
		   	}
		}
		
		/// <summary>
		/// Specifies if the feature is brighter than the background
		/// </summary>
		[Model(true), PropertyStereoType(ProxyArch.Types.PropertyType.Primitive), DefaultValue(true), Documentation("Specifies if lead is brighter than background (contrast)")]
		public bool FeatureIsBright
		{
			get 
			{
				return _fieldFeatureIsBright;
			}
			
			set
			{
				if (_fieldFeatureIsBright.Equals(value))
				{
					return;
				}
				
				using (ProxyObjArch.TransactionScope transactionScope = new ProxyObjArch.TransactionScope(SessionInstance)) { 
					int nRetryAttempt = 0;
		            
		            lock (LockObject)
					{
		            	while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
		            	{
				            try
				            {
				            	// Check if we can reach the business tier
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				            	{
				            		ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
				            		continue;
				            	}
				            	GetChannel().set_FeatureIsBright_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				            	RollbackManager.Set(_fieldFeatureIsBright, ProxyTypes.PropertyId.NozzleTipFeatureDiamond_FeatureIsBright, this);
				            	_fieldFeatureIsBright = value;
				            	SessionInstance.IsServiceAlive = true;
				            	break;
							}
							// this is done to catch a CommunicationException or sockets exception from GetChannel().set_FeatureIsBright()
							catch (CommunicationException ce)
				            {
				            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ce, SessionInstance);
				            }
							catch (System.Net.Sockets.SocketException se)
							{
				            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.Logger.DoLog("NozzleTipFeatureDiamond:bool FeatureIsBright: Got exception!", Logger.Logger.LogLevel.Error, ex);
								throw;  //rethrow the original
							}
			            }
			            
		           	}
					transactionScope.Commit(); }
		   	}
		}
		
		/// <summary>
		/// In x axis
		/// </summary>
		[Model(true), PropertyStereoType(ProxyArch.Types.PropertyType.Primitive), DefaultValue(2), Documentation("Length of the feature"), RangeValue(0, 1000)]
		public double SizeX
		{
			get 
			{
				return _fieldSizeX;
			}
			
			set
			{
				// The comparison is exact. A value like 0.1 + 0.2 differs from 0.3 and is sent to
				// the server, while NaN equals NaN and is skipped.
				if (_fieldSizeX.Equals(value))
				{
					return;
				}
				
				using (ProxyObjArch.TransactionScope transactionScope = new ProxyObjArch.TransactionScope(SessionInstance)) { 
					int nRetryAttempt = 0;
		            
		            lock (LockObject)
					{
		            	while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
		            	{
				            try
				            {
				            	// Check if we can reach the business tier
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				            	{
				            		ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
				            		continue;
				            	}
				            	GetChannel().set_SizeX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				            	RollbackManager.Set(_fieldSizeX, ProxyTypes.PropertyId.NozzleTipFeatureDiamond_SizeX, this);
				            	_fieldSizeX = value;
				            	SessionInstance.IsServiceAlive = true;
				            	break;
							}
							// this is done to catch a CommunicationException or sockets exception from GetChannel().set_SizeX()
							catch (CommunicationException ce)
				            {
				            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ce, SessionInstance);
				            }
							catch (System.Net.Sockets.SocketException se)
							{
				            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.Logger.DoLog("NozzleTipFeatureDiamond:double SizeX: Got exception!", Logger.Logger.LogLevel.Error, ex);
								throw;  //rethrow the original
							}
			            }
			            
		           	}
					transactionScope.Commit(); }
		   	}
		}
		
		/// <summary>
		/// In y axis
		/// </summary>
		[Model(true), PropertyStereoType(ProxyArch.Types.PropertyType.Primitive), DefaultValue((double)0.15), Documentation("Width of the feature."), RangeValue(0, 1000)]
		public double SizeY
		{
			get 
			{
				return _fieldSizeY;
			}
			
			set
			{
				if (_fieldSizeY.Equals(value))
				{
					return;
				}
				
				using (ProxyObjArch.TransactionScope transactionScope = new ProxyObjArch.TransactionScope(SessionInstance)) { 
					int nRetryAttempt = 0;
		            
		            lock (LockObject)
					{
		            	while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
		            	{
				            try
				            {
				            	// Check if we can reach the business tier
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				            	{
				            		ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
				            		continue;
				            	}
				            	GetChannel().set_SizeY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				            	RollbackManager.Set(_fieldSizeY, ProxyTypes.PropertyId.NozzleTipFeatureDiamond_SizeY, this);
				            	_fieldSizeY = value;
				            	SessionInstance.IsServiceAlive = true;
				            	break;
							}
							// this is done to catch a CommunicationException or sockets exception from GetChannel().set_SizeY()
							catch (CommunicationException ce)
				            {
				            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ce, SessionInstance);
				            }
							catch (System.Net.Sockets.SocketException se)
							{
				            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.Logger.DoLog("NozzleTipFeatureDiamond:double SizeY: Got exception!", Logger.Logger.LogLevel.Error, ex);
								throw;  //rethrow the original
							}
			            }
			            
		           	}
					transactionScope.Commit(); }
		   	}
		}
		
		/// <summary>
		/// Permissible tolerances of the nozzletip features in width (x axis).
		/// </summary>
		[Model(true), PropertyStereoType(ProxyArch.Types.PropertyType.Primitive), DefaultValue((double)0.2), Documentation("Permissible width tolerance of a nozzle tip feature permitted by the vision system (in mm's)."), RangeValue(0, 100)]
		public double SizeTolX
		{
			get 
			{
				return _fieldSizeTolX;
			}
			
			set
			{
				if (_fieldSizeTolX.Equals(value))
				{
					return;
				}
				
				using (ProxyObjArch.TransactionScope transactionScope = new ProxyObjArch.TransactionScope(SessionInstance)) { 
					int nRetryAttempt = 0;
		            
		            lock (LockObject)
					{
		            	while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
		            	{
				            try
				            {
				            	// Check if we can reach the business tier
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				            	{
				            		ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
				            		continue;
				            	}
				            	GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				            	RollbackManager.Set(_fieldSizeTolX, ProxyTypes.PropertyId.NozzleTipFeatureDiamond_SizeTolX, this);
				            	_fieldSizeTolX = value;
				            	SessionInstance.IsServiceAlive = true;
				            	break;
							}
							// this is done to catch a CommunicationException or sockets exception from GetChannel().set_SizeTolX()
							catch (CommunicationException ce)
				            {
				            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ce, SessionInstance);
				            }
							catch (System.Net.Sockets.SocketException se)
							{
				            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.Logger.DoLog("NozzleTipFeatureDiamond:double SizeTolX: Got exception!", Logger.Logger.LogLevel.Error, ex);
								throw;  //rethrow the original
							}
			            }
			            
		           	}
					transactionScope.Commit(); }
		   	}
		}
		
		/// <summary>
		/// Permissible tolerances of the nozzletip features in length (y axis).
		/// </summary>
		[Model(true), PropertyStereoType(ProxyArch.Types.PropertyType.Primitive), DefaultValue((double)0.05), Documentation("Permissible width tolerance of a nozzle tip feature permitted by the vision system (in mm's)."), RangeValue(0, 100)]
		public double SizeTolY
		{
			get 
			{
				return _fieldSizeTolY;
			}
			
			set
			{
				if (_fieldSizeTolY.Equals(value))
				{
					return;
				}
				
				using (ProxyObjArch.TransactionScope transactionScope = new ProxyObjArch.TransactionScope(SessionInstance)) { 
					int nRetryAttempt = 0;
		            
		            lock (LockObject)
					{
		            	while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
		            	{
				            try
				            {
				            	// Check if we can reach the business tier
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				            	{
				            		ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
				            		continue;
				            	}
				            	GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				            	RollbackManager.Set(_fieldSizeTolY, ProxyTypes.PropertyId.NozzleTipFeatureDiamond_SizeTolY, this);
				            	_fieldSizeTolY = value;
				            	SessionInstance.IsServiceAlive = true;
				            	break;
							}
							// this is done to catch a CommunicationException or sockets exception from GetChannel().set_SizeTolY()
							catch (CommunicationException ce)
				            {
				            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ce, SessionInstance);
				            }
							catch (System.Net.Sockets.SocketException se)
							{
				            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.Logger.DoLog("NozzleTipFeatureDiamond:double SizeTolY: Got exception!", Logger.Logger.LogLevel.Error, ex);
								throw;  //rethrow the original
							}
			            }
			            
		           	}
					transactionScope.Commit(); }
		   	}
		}
		
		/// <summary>
		/// Color
		/// </summary>
		[Model(true), PropertyStereoType(ProxyArch.Types.PropertyType.Primitive), DefaultValue(null), Documentation("Changes an object's color")]
		public System.Drawing.Color Color
		{
			get 
			{
				return _fieldColor;
			}
			
			set
			{
				// Color.Equals also compares how the colour was created, so a named colour and the
				// same ARGB built with FromArgb count as different and are sent.
				if (_fieldColor.Equals(value))
				{
					return;
				}
				
				using (ProxyObjArch.TransactionScope transactionScope = new ProxyObjArch.TransactionScope(SessionInstance)) { 
					int nRetryAttempt = 0;
		            
		            lock (LockObject)
					{
		            	while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
		            	{
				            try
				            {
				            	// Check if we can reach the business tier
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				            	{
				            		ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
				            		continue;
				            	}
				            	GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				            	RollbackManager.Set(_fieldColor, ProxyTypes.PropertyId.NozzleTipFeatureDiamond_Color, this);
				            	_fieldColor = value;
				            	SessionInstance.IsServiceAlive = true;
				            	break;
							}
							// this is done to catch a CommunicationException or sockets exception from GetChannel().set_Color()
							catch (CommunicationException ce)
				            {
				            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ce, SessionInstance);
				            }
							catch (System.Net.Sockets.SocketException se)
							{
				            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.Logger.DoLog("NozzleTipFeatureDiamond:System.Drawing.Color Color: Got exception!", Logger.Logger.LogLevel.Error, ex);
								throw;  //rethrow the original
							}
			            }
			            
		           	}
					transactionScope.Commit(); }
		   	}
		}
		
		
		#endregion
		
		#region Real methods
		
		#region ReadOnly methods
		
		/// <summary>
		/// 2d vision algorithm
		/// </summary>
		[Model(false)]
		public ProxyBizTypes.NozzleTipFeatureType FeatureType
		{
			get
			{
				ProxyBizTypes.NozzleTipFeatureType result = ProxyBizTypes.NozzleTipFeatureType.Undefined;
				
                int nRetryAttempt = 0;
                //pattern: pass on checking
                if (SessionInstance != null)
                {
                    lock (LockObject)
					{
		            	// The value is not stored locally, so every read is a server round trip.
		            	// If all attempts fail without an exception, the result stays Undefined.
		            	while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
		            	{
				            try
				            {
				            	// Check if we can reach the business tier
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				            	{
				            		ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
				            		continue;
				            	}
								// The server returns an int, which is cast without a range check.
								// A value outside the enum's members is returned unchanged.
								result = (ProxyBizTypes.NozzleTipFeatureType) GetChannel().get_FeatureType_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
				            	SessionInstance.IsServiceAlive = true;
				            	break;
							}
							// this is done to catch a CommunicationException or sockets exception from GetChannel().get_FeatureType()
							catch (CommunicationException ce)
				            {
				            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ce, SessionInstance);
				            }
							catch (System.Net.Sockets.SocketException se)
							{
				            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.Logger.DoLog("NozzleTipFeatureDiamond:ProxyBizTypes.NozzleTipFeatureType FeatureType: Got exception!", Logger.Logger.LogLevel.Error, ex);
								throw;  //rethrow the original
							}
			            }
		           	}
                }
				
				return result;
			}
		}
		
		/// <summary>
		/// Called when association changed and uploads the association to the CYRETIX SiplacePro SPI server.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting NozzleTipFeatureDiamond.OnUpdatedAssociation()");
			}
            int nRetryAttempt = 0;
            
            lock (LockObject)
			{
            	while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            	{
		            try
		            {
		            	// Check if we can reach the business tier
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		            	{
		            		ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
		            		continue;
		            	}
		            	// Call to service layer
		            	GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
		            	SessionInstance.IsServiceAlive = true;
					return;
					}
					// this is done to catch a CommunicationException or sockets exception from GetChannel().AssociationChanged_Int_Long()
					catch (CommunicationException ce)
		            {
		            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ce, SessionInstance);
		            }
					catch (System.Net.Sockets.SocketException se)
					{
		            	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.Logger.DoLog("NozzleTipFeatureDiamond.OnUpdatedAssociation(): Got exception!", Logger.Logger.LogLevel.Error, ex);
						throw;  //rethrow the original
					}
	            }
            }
		}
		
		
		#endregion ReadOnly methods

		#endregion Real methods
	
		#region Private methods
		
		/// <summary>
		/// Gets the channel.
		/// </summary>
		/// <returns>The channel</returns>
		private Service.Business.Objects.INozzleTipFeatureDiamond GetChannel()
		{
			// Channels are looked up per session by the contract name, so proxies in different
			// sessions use separate channels.
			return ProxyArch.Objects.SessionManager.GetChannel<Service.Business.Objects.INozzleTipFeatureDiamond>("INozzleTipFeatureDiamond", SessionInstance);
		}
        #endregion private methods
                
        #region IProxy Members
        object Interfaces.IProxy.GetProxy()
        {
            // Callers get the raw service channel, which bypasses the retry, rollback and
            // transaction handling in the setters.
            return GetChannel();
        }

        #endregion
        
        #region Notification handling methods

		/// <summary>
		/// Processes a create notification
		/// </summary>
		/// <param name="notificationCreate">The notification create.</param>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
        	// The association id is read here but only the notification is passed on to the hook.
        	int associationId = notificationCreate.AID_Int;
        	OnCustomProcessCreateNotification(notificationCreate);
        }

		/// <summary>
		/// Processes a delete child notification
		/// </summary>
		/// <param name="nDeleteSubObjectOid">The delete child object identifier.</param>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
        	return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

		/// <summary>
		/// Process an update notification
		/// </summary>
		/// <param name="notificationUpdate">The notification update.</param>
        internal override void ProcessUpdateNotification(Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in their given order, so a later packet for the same property is
			// processed after an earlier one.
			foreach (Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				int nVersion = updatePacket.Version;
				// Property ids not listed here go to the custom hook, so other partial parts can
				// handle extra properties.
				switch ((ProxyTypes.PropertyId)updatePacket.PropertyId_Int)
				{
                        
					case ProxyTypes.PropertyId.NozzleTipFeatureDiamond_Name:
						// Values from notifications are applied through the version helper, which
						// receives the packet's version.
						SetVersionAndUpdate<string>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_Name, nVersion, ref _fieldName, (string) updatePacket.NewValue);
						break;
						
					case ProxyTypes.PropertyId.NozzleTipFeatureDiamond_Usage:
						SetVersionAndUpdate<string>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_Usage, nVersion, ref _fieldUsage, (string) updatePacket.NewValue);
						break;
						
					case ProxyTypes.PropertyId.NozzleTipFeatureDiamond_FeatureIsBright:
						SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_FeatureIsBright, nVersion, ref _fieldFeatureIsBright, (bool) updatePacket.NewValue);
						break;
						
					case ProxyTypes.PropertyId.NozzleTipFeatureDiamond_SizeX:
						SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeX, nVersion, ref _fieldSizeX, (double) updatePacket.NewValue);
						break;
						
					case ProxyTypes.PropertyId.NozzleTipFeatureDiamond_SizeY:
						SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeY, nVersion, ref _fieldSizeY, (double) updatePacket.NewValue);
						break;
						
					case ProxyTypes.PropertyId.NozzleTipFeatureDiamond_SizeTolX:
						SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeTolX, nVersion, ref _fieldSizeTolX, (double) updatePacket.NewValue);
						break;
						
					case ProxyTypes.PropertyId.NozzleTipFeatureDiamond_SizeTolY:
						SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeTolY, nVersion, ref _fieldSizeTolY, (double) updatePacket.NewValue);
						break;
						
					case ProxyTypes.PropertyId.NozzleTipFeatureDiamond_Color:
						// Colour is read from ColorValue instead of NewValue and is written
						// directly, without the version helper.
						_fieldColor = updatePacket.ColorValue;
						break;
					default:
						OnCustomProcessUpdateNotification(updatePacket);
						break;
				}
			}
		}
		
        #endregion Notification handling methods
        
		#region IObject Members

		/// <summary>
		/// Gets child object in this object's hierarchy specific by an OID
		/// </summary>
		/// <param name="nOid">
		/// Object identifier specifying the object in this's hierarchy to retrieve.
		/// </param>
		/// <returns>
		/// Found object in this's hierarchy or <c>null</c> if not found.
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Interfaces.IObject FindObject(int nOid)
		{
			// The int is widened to long without loss, so this overload gives the same result as
			// the long one.
			return FindObject((long)nOid);
		}
		
		/// <summary>
		/// Gets child object in this object's hierarchy specific by an OID
		/// </summary>
		/// <param name="nOid">
		/// Object identifier specifying the object in this's hierarchy to retrieve.
		/// </param>
		/// <returns>
		/// Found object in this's hierarchy or <c>null</c> if not found.
		/// </returns>
		public override Interfaces.IObject FindObject(long nOid)
		{
			if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting NozzleTipFeatureDiamond[{1}]:FindObject({0})", nOid, OID_Long);
			}
			Interfaces.IObject result = null;

			try
			{
				result = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("NozzleTipFeatureDiamond.FindObject(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;  //rethrow the original
			}
			finally
			{
				// This also runs after an exception. In that case result is still null, so "did
				// not find" is logged as well.
				if (result != null)
				{
					Logger.Logger.DoLog("NozzleTipFeatureDiamond[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
				}
				else
				{
					Logger.Logger.DoLog("NozzleTipFeatureDiamond[{1}].FindObject({0}) did not find Object", nOid, OID_Long );
				}
			}

			return result;
		}

		/// <summary>
		/// Gets child object in this object's hierarchy or any underlying object hierarchies specific by an OID
		/// </summary>
		/// <param name="nOid">
		/// Object identifier specifying the object in this's hierarchy to retrieve.
		/// </param>
		/// <returns>
		/// Found object in this's hierarchy or <c>null</c> if not found.
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
				
		/// <summary>
		/// Gets child object in this object's hierarchy or any underlying object hierarchies specific by an OID
		/// </summary>
		/// <param name="nOid">
		/// Object identifier specifying the object in this's hierarchy to retrieve.
		/// </param>
		/// <returns>
		/// Found object in this's hierarchy or <c>null</c> if not found.
		/// </returns>
		public override Interfaces.IObject FindObjectDeep(long nOid)
		{
			if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting NozzleTipFeatureDiamond[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
			Interfaces.IObject result = null;

			try
			{
				result = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("NozzleTipFeatureDiamond.FindObjectDeep(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;  //rethrow the original
			}
			finally
			{
				if (result != null)
				{
					Logger.Logger.DoLog("NozzleTipFeatureDiamond[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
				}
				else
				{
					Logger.Logger.DoLog("NozzleTipFeatureDiamond[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long );
				}
			}
			return result;
		}
		
		/// <summary>
		/// Gets all child server objects. Objects connected to this object by relations using associations
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">
		/// True if only loaded child objects are returned. Otherwise false (child objects 
		/// will be loaded from the CYRETIX SiplacePro service resulting in a
		/// round trip)
		/// </param>
		/// <param name="nHierarchyLevel">
		/// Information about current hierarchy level (for internal use).
		/// </param>
		/// <param name="dictServerObjects">
		/// Dictionary of found server objects hashed on OID to ensure no duplicates. Finally contains
		/// all found objects when method is leaving the top level call.
		/// </param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// The null check must come first, because the finally block reads
			// dictServerObjects.Count.
			if (dictServerObjects == null)  throw new ArgumentNullException("dictServerObjects");
			if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting NozzleTipFeatureDiamond[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("NozzleTipFeatureDiamond.GetChildServerObjects(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;  //rethrow the original
			}
			finally
			{
				// The count covers everything in the dictionary, including entries added before
				// this call.
				Logger.Logger.DoLog("NozzleTipFeatureDiamond[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count );
			}
		}
		
		/// <summary>
		/// Gets all child sub objects.
		/// </summary>
		/// <param name="childObjects">The list to 'add' child objects to.</param>
		public override void GetChildSubObjects(List<Interfaces.IObject> childObjects)
		{
			// The argument is checked here because the internal method adds to the list without a
			// null check.
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("NozzleTipFeatureDiamond.GetChildSubObjects(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;  //rethrow the original
			}
		}
		
		/// <summary>
        /// Finds a server object based on an OID in this object hierarchy 
		/// </summary>
		/// <param name="nServerObjectId">
		/// Object identifier
		/// </param>
		/// <returns>
		/// <see cref="IObject"/> or null
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		
		/// <summary>
        /// Finds a server object based on an OID in this object hierarchy 
		/// </summary>
		/// <param name="nServerObjectId">
		/// Object identifier
		/// </param>
		/// <returns>
		/// <see cref="IObject"/> or null
		/// </returns>
		public override Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting NozzleTipFeatureDiamond[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			Interfaces.IObject result = null;

			try
			{
				result = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("NozzleTipFeatureDiamond.FindServerObject(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;  //rethrow the original
			}
			finally
			{
				if (result != null)
				{
					Logger.Logger.DoLog("NozzleTipFeatureDiamond[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
				}
				else
				{
					Logger.Logger.DoLog("NozzleTipFeatureDiamond[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long );
				}
			}
			return result;
		}
		
		/// <summary>
		/// Gets a boolean that indicates if the supplied OID is referenced in the current object's hierarchy
		/// </summary>
        /// <param name="nOid">Object identifier</param>
		/// <returns>
		/// True if referenced, otherwise false
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		
		/// <summary>
		/// Gets a boolean that indicates if the supplied OID is referenced in the current object's hierarchy
        /// </summary>
        /// <param name="nOid">Object identifier</param>
		/// <returns>
		/// True if referenced, otherwise false
		/// </returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool result = false;
			if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting NozzleTipFeatureDiamond[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
			try
			{
				result = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("NozzleTipFeatureDiamond.IsReferencedInHierarchy(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;  //rethrow the original
			}
			finally
			{
				Logger.Logger.DoLog("NozzleTipFeatureDiamond[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
			}
			return result;
		}
		
		#endregion
		#region IUndo Members

		/// <summary>
			/// Undoes the operation.
			/// </summary>
			/// <param name="operation">The operation containing the list of properties 
			/// to be undone</param>
			void Interfaces.IUndo.Undo(UndoOperation operation)
			{
				// Only the first property of the operation is undone.
				UndoProperty undoProperty = operation[0];

				ProxyTypes.PropertyId id = undoProperty.Id;
				object tempValue = undoProperty.Value;
				switch (id)
				{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_Name:
					Logger.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldName + "] Orig Value = [" + tempValue + "].", "Undo");
					string strTempName = _fieldName;
					// Undo swaps the recorded value into the field directly. There is no server
					// call and no rollback entry.
					_fieldName = (string) tempValue;				
					tempValue = strTempName;
					break;					
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_Usage:
					Logger.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldUsage + "] Orig Value = [" + tempValue + "].", "Undo");
					string strTempUsage = _fieldUsage;
					_fieldUsage = (string) tempValue;				
					tempValue = strTempUsage;
					break;					
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_FeatureIsBright:
					Logger.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldFeatureIsBright + "] Orig Value = [" + tempValue + "].", "Undo");
					bool blTempFeatureIsBright = _fieldFeatureIsBright;
					_fieldFeatureIsBright = (bool) tempValue;				
					tempValue = blTempFeatureIsBright;
					break;					
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeX:
					Logger.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + tempValue + "].", "Undo");
					double dblTempSizeX = _fieldSizeX;
					_fieldSizeX = (double) tempValue;				
					tempValue = dblTempSizeX;
					break;					
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeY:
					Logger.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + tempValue + "].", "Undo");
					double dblTempSizeY = _fieldSizeY;
					_fieldSizeY = (double) tempValue;				
					tempValue = dblTempSizeY;
					break;					
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeTolX:
					Logger.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSizeTolX + "] Orig Value = [" + tempValue + "].", "Undo");
					double dblTempSizeTolX = _fieldSizeTolX;
					_fieldSizeTolX = (double) tempValue;				
					tempValue = dblTempSizeTolX;
					break;					
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeTolY:
					Logger.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSizeTolY + "] Orig Value = [" + tempValue + "].", "Undo");
					double dblTempSizeTolY = _fieldSizeTolY;
					_fieldSizeTolY = (double) tempValue;				
					tempValue = dblTempSizeTolY;
					break;					
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_Color:
					Logger.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldColor + "] Orig Value = [" + tempValue + "].", "Undo");
					System.Drawing.Color clrColor = _fieldColor;
					_fieldColor = (System.Drawing.Color) tempValue;				
					tempValue = clrColor;
					break;					
					default: 
						// Ids not listed are handed to the custom hook, which returns the value to
						// keep.
						tempValue = OnCustomUndo(id, tempValue);
						break;
				}
			}

		#endregion

        #region Internal methods

		/// <summary>
		/// Finds a child object in this object's hierarchy.
		/// </summary>
		/// <remarks>
		/// Internal method for use in this' namespace only.
		/// </remarks>
		/// <param name="nOid">The object identifier.</param>
		/// <returns>
		/// Found object in current object's hierarchy
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Finds a child object in this object's hierarchy.
		/// </summary>
		/// <remarks>
		/// Internal method for use in this' namespace only.
		/// </remarks>
		/// <param name="nOid">The object identifier.</param>
		/// <returns>
		/// Found object in current object's hierarchy
		/// </returns>
		public override Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				// The object matches itself before any children are searched.
				if (OID_Long == nOid)
				{
					return this;
				}

				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("NozzleTipFeatureDiamond.InternalFindObject(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;  //rethrow the original
			}
		}

		/// <summary>
		/// Finds a child object in this object's hierarchy.
		/// </summary>
		/// <remarks>
		/// Internal method for use in this' namespace only.
		/// </remarks>
		/// <param name="nOid">The object identifier.</param>
		/// <returns>
		/// Found object in current object's hierarchy
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Finds a child object in this object's hierarchy.
		/// </summary>
		/// <remarks>
		/// Internal method for use in this' namespace only.
		/// </remarks>
		/// <param name="nOid">The object identifier.</param>
		/// <returns>
		/// Found object in current object's hierarchy
		/// </returns>
		public override Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				// As in the shallow search, the object matches itself before the deep search runs.
				if (OID_Long == nOid)
				{
					return this;
				}

				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("NozzleTipFeatureDiamond.InternalFindObjectDeep(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;  //rethrow the original
			}
		}

		/// <summary>
		/// Gets child object in this object's hierarchy specific by a server object id
		/// </summary>
		/// <remarks>
		/// Internal method for use in this' namespace only.
		/// </remarks>
		/// <param name="nServerObjectId">
		/// Server object id identifying the object to find.
		/// </param>
		/// <returns>
		/// Found object in current object's hierarchy
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		
		/// <summary>
		/// Gets child object in this object's hierarchy specific by a server object id
		/// </summary>
		/// <remarks>
		/// Internal method for use in this' namespace only.
		/// </remarks>
		/// <param name="nServerObjectId">
		/// Server object id identifying the object to find.
		/// </param>
		/// <returns>
		/// Found object in current object's hierarchy
		/// </returns>
		public override Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// There is no self check here, so an OID equal to this object's OID is passed
				// straight to the hook.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("NozzleTipFeatureDiamond.InternalFindServerObject(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;  //rethrow the original
			}
		}
		
		/// <summary>
		/// Gets all child server objects recursively
		/// </summary>
		/// <remarks>
		/// Internal method for use in this' namespace only.
		/// </remarks>
		/// <param name="bOnlyIncludeLoaded">
		/// True if only loaded child objects are returned. Otherwise false (child objects 
		/// will be loaded from the CYRETIX SiplacePro service resulting in a round trip)
		/// </param>
		/// <param name="nHierarchyLevel">
		/// Information about current hierarchy level (for internal use).
		/// </param>
		/// <param name="dictServerObjects">
		/// Dictionary of found server objects hashed on OID to ensure no duplicates. Finally contains
		/// all found objects when method is leaving the top level call.
		/// </param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is a value parameter, so the increment reaches only the hook. The
				// caller's count is unchanged.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("NozzleTipFeatureDiamond.InternalGetChildServerObjects(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;  //rethrow the original
			}
		}
		
		/// <summary>
		/// Internals the gets child sub objects.
		/// </summary>
		/// <param name="childObjects">The child objects.</param>
		public override void InternalGetChildSubObjects(List<Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added before its sub objects, so the list is in parent-first
				// order.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("NozzleTipFeatureDiamond.InternalGetChildSubObjects(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;  //rethrow the original
			}
		}
		
		/// <summary>
		/// True is current instance is referenced in in hierarchy
		/// </summary>
		/// <remarks>
		/// Internal method for use in this' namespace only.
		/// </remarks>
        /// <param name="nOid">Object identifier</param>
		/// <returns>
		/// True is current instance is referenced in in hierarchy
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		
		/// <summary>
		/// True is current instance is referenced in in hierarchy
		/// </summary>
		/// <remarks>
		/// Internal method for use in this' namespace only.
		/// </remarks>
        /// <param name="nOid">Object identifier</param>
		/// <returns>
		/// True is current instance is referenced in in hierarchy
		/// </returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// An OID equal to this object's OID counts as referenced without consulting the
				// hook.
				if (OID_Long == nOid)
				{
					return true;
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("NozzleTipFeatureDiamond.InternalIsReferencedInHierarchy(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;  //rethrow the original
			}
		}
		#endregion Internal methods
    }
}
