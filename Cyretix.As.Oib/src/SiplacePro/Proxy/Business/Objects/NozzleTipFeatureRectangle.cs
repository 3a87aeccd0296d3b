//   SIPLACE Pro
//
// Do not change this auto generated file because your changes will be overwritten if the file is generated again.
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Runtime;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;
	using System.Collections.Generic;
	using System.ServiceModel;
	using System.ComponentModel;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using ProxyArchBaseClasses = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
	using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using System.Drawing;
	
	[Serializable()]
	public sealed partial class NozzleTipFeatureRectangle : ProxyArchBaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Member Variables
		#region Properties
		private string _fieldName = "";
		private string _fieldUsage = "";
		/// <summary>
		/// Starts true, matching the DefaultValue attribute on FeatureIsBright. Objects built by
		/// the association constructor never run LoadData, so they keep these initializer values
		/// until an update or a setter changes them.
		/// </summary>
		private bool _fieldFeatureIsBright = true;
		/// <summary>
		/// SizeX and SizeY start at 2 and 0.15, the same numbers as the DefaultValue attributes on
		/// their properties. An object that never receives server data reports exactly these
		/// values.
		/// </summary>
		private double _fieldSizeX = 2;
		private double _fieldSizeY = 0.15;
		/// <summary>
		/// The tolerances start at 0.2 and 0.05, which lie inside the RangeValue(0, 100) declared
		/// on their properties.
		/// </summary>
		private double _fieldSizeTolX = 0.2;
		private double _fieldSizeTolY = 0.05;
		/// <summary>
		/// Rounding starts at 0, the lower end of its declared RangeValue(0, 150).
		/// </summary>
		private double _fieldRounding = 0;
		/// <summary>
		/// Left at default(Color), which is Color.Empty, until data arrives. Color.Empty is not
		/// Equal to any known or ARGB color, so the first real color set through the setter always
		/// reaches the server.
		/// </summary>
		private Color _fieldColor;		
		#endregion Properties
		#region Events
		#endregion Events
		#endregion Member Variables
		#region IDeserializationCallback Members
		/// <summary>
		/// Runs once the serialized object graph has been rebuilt. No server call is made here: the
		/// object only rejoins the session and cache state it had before.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// Attaches the object to the session the proxy layer designates for deserialization,
			// so the _session check below looks at that session.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			// Only resource objects are put back into the static cache, the same rule LoadData
			// applies at its end. A null session skips the registration entirely.
			if (_session != null && IsResourceObject)
			{
				// The key is the OID_Long restored from the serialized state, so the cache lookup
				// by OID works again after deserialization.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Parent links are restored last, after the object is already in the cache.
			SetParentsAfterDeserialization();
		}
		#endregion IDeserializationCallback Members
		#region Constructors
		/// <summary>
		/// Don't use this constructor!
		/// It will only work when connecting to one adapter. 
		/// </summary> 
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleTipFeatureRectangle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public NozzleTipFeatureRectangle() : base()
		{
			// The IsDebugEnabled check keeps the start message out of the log unless debug logging
			// is on. The error log in the catch below is written at every level.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureRectangle()");
			}
			// retryCount is passed by ref to the reliable-channel helpers, which are the only code
			// that advances it. The loop keeps running while it is below the session's
			// MaxNumberOfRetryAttempts.
			int retryCount = 0;
			// LockObject serializes this object's server calls and field writes across threads.
			// The whole retry loop runs inside it.
			lock (LockObject)
			{
				// Each pass either probes the service or performs the create. A successful create
				// returns at once, so another pass happens only after a probe or a handled
				// communication error.
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						//If the service is not alive and the session is not being initialized, check the service
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							// The probe does not create anything. On the next pass IsServiceAlive
							// is tested again to decide between another probe and the create call.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
							//everything ok let's try to load
							var data = GetChannel().Create();
							// Copies the server's freshly created field values into this proxy and
							// registers it in the session cache under its OID.
							LoadData(data);

							// The service is marked alive only after both the server call and
							// LoadData have succeeded.
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException ex)
					{
						//If communication to the service is not possible, handle the communication error
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						//We need to handle this one as well in order to reconnect if error occures during channel creation 
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						// Any exception other than the two communication types is logged at error
						// level and rethrown unchanged, without a retry.
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}				
		/// <summary>
		/// Binds the proxy to the given session instead of the process-wide one. It then asks that
		/// session's channel to create a new object and loads the returned data, with the same
		/// probe, retry and rethrow rules as the parameterless constructor.
		/// </summary>
		public NozzleTipFeatureRectangle(ProxyArch.Objects.Session session) : base(session)
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureRectangle()");
			}
			int retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						//If the service is not alive and the session is not being initialized, check the service
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
							//everything ok let's try to load
							var data = GetChannel().Create();
							// The created data goes to LoadData as is, so a negative OID in it is
							// looked up in the session's MapOids there.
							LoadData(data);

							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException ex)
					{
						//If communication to the service is not possible, handle the communication error
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						//We need to handle this one as well in order to reconnect if error occures during channel creation 
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						// The log text names the session overload so the two constructors can be
						// told apart in the error log.
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle(ProxyArch.Session session): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		/// <summary>
		/// Wraps data already received from the server as a child of parent, with no server call.
		/// The order is parent first, then LoadData, then the parent's sub-object cache, so the
		/// cache call sees an object whose OID is already set.
		/// </summary>
		internal NozzleTipFeatureRectangle(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureRectangle data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
			: base(session)
		{
			SetParent(parent);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Same as the data constructor, but also stores the association id that
		/// OnUpdatedAssociation later sends to the server. _aid is assigned after LoadData and
		/// before the cache registration.
		/// </summary>
		internal NozzleTipFeatureRectangle(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureRectangle data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
			: base(session)
		{
			SetParent(parent);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Builds the proxy from a server create notification instead of a data object. The fields
		/// start at their initializer defaults, and only properties carried in the notification's
		/// update packets are overwritten.
		/// </summary>
		internal NozzleTipFeatureRectangle(ProxyArch.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false);
			// The object type is set explicitly here because LoadData, which normally sets it,
			// does not run in this path.
			UpdateObjectType(ProxyTypes.ObjectType.NozzleTipFeatureRectangle);
			if (notificationCreate.NotificationUpdate != null)
			{
				// Each packet goes through the same switch as live updates, so version handling
				// applies to the initial values too.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// The object is marked loaded even when no update came with the notification. After
			// that, LoadData returns early if this is a resource object.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Creates a proxy for an association without any server data. The fields keep their
		/// initializer defaults, LoadData never runs so the OID is not set here, and the object is
		/// still marked loaded.
		/// </summary>
		internal NozzleTipFeatureRectangle(ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false);
			UpdateObjectType(ProxyTypes.ObjectType.NozzleTipFeatureRectangle);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion Constructors
		#region Methods
		/// <summary>
		/// Entry point for callers that hold only the contract base type. Data of any other
		/// contract type fails the as cast and is ignored without an error or a log entry.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var notifactionNozzleTipFeatureRectangle = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureRectangle;
			if (notifactionNozzleTipFeatureRectangle != null)
			{
				LoadData(notifactionNozzleTipFeatureRectangle);
			}
		}
		/// <summary>
		/// Copies a contract data object into this proxy under LockObject and registers it in the
		/// session's object cache. Fields are written directly, with no RollbackManager record and
		/// no server call, so a load cannot be undone.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureRectangle data)
		{
			lock (LockObject)
			{
				// A resource object that is already loaded is never overwritten. Repeated loads,
				// including those from Reload, leave its fields as they are.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				// This message is logged on every load, unlike the debug-guarded start messages
				// elsewhere.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading NozzleTipFeatureRectangle with OID: {0}", data.OID_Long);
				// IsLoaded stays false if any step below throws. The next call then loads again
				// instead of taking the early return.
				IsLoaded = false;
				// A negative OID that the session has mapped is swapped for the mapped value
				// before use, and the data object itself is changed too. For example, -7 with
				// MapOids[-7] = 4310 makes the object register as 4310. An unmapped negative OID
				// is used unchanged.
				if (data.OID_Long < 0L && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				// The OID is set before base.LoadData and before both cache calls, which key the
				// object by OID_Long.
				SetOid(data.OID_Long);

				base.LoadData(data);
				
				// The object is registered as newly created before its fields are copied. This is
				// safe only because the copying happens under the same lock.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				_fieldName = data.Name;
				_fieldUsage = data.Usage;
				_fieldFeatureIsBright = data.FeatureIsBright;
				_fieldSizeX = data.SizeX;
				_fieldSizeY = data.SizeY;
				_fieldSizeTolX = data.SizeTolX;
				_fieldSizeTolY = data.SizeTolY;
				_fieldRounding = data.Rounding;
				_fieldColor = data.Color;


				// Resource objects are also placed in the static cache, the same cache
				// OnDeserialization restores them into.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				UpdateObjectType(ProxyTypes.ObjectType.NozzleTipFeatureRectangle);
                // The completion hook sees all fields and the object type already set, but runs
                // before IsLoaded becomes true.
                OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches the current server data for this object by OID, parent id and server object id,
		/// then feeds it to LoadData. Probing, retry and rethrow follow the constructors.
		/// </summary>
		public override void Reload()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureRectangle.Reload()");
			}
			int retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						//If the service is not alive and the session is not being initialized, check the service
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
							// Reload_Long returns the full data object. Because LoadData skips
							// loaded resource objects, such an object keeps its current fields
							// even after this call.
							var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(data);

							// Success is recorded only after the reloaded data was applied without
							// an exception.
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException ex)
					{
						//If communication to the service is not possible, handle the communication error
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						//We need to handle this one as well in order to reconnect if error occures during channel creation 
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle.Reload(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		#endregion Methods
		#region Type properties
		
		
		
		/// <summary>
		/// These attributes describe the property to the model layer. The setter below checks none
		/// of them: a 60-character name is sent to the server unchanged despite RangeValue(50).
		/// </summary>
		[RangeValue(50)]
		[DefaultValue("")]
		[Documentation("Name of the feature")]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]

		public string Name
		{
			// Returns the cached field with no server round trip, so it reflects the last load,
			// set, update notification or undo.
			get
			{
								
				return _fieldName;
			}
			// A set is skipped when the value is unchanged. Otherwise the new value is sent to the
			// server with retries inside a transaction scope, the old value is recorded for
			// rollback, the field is updated, and the scope is committed.
			set
			{
				// string.Equals(string) compares ordinally and case-sensitively, so changing "Tip"
				// to "tip" counts as a change and reaches the server. A null value never equals
				// the field and always goes through.
				if (_fieldName.Equals(value))
				{
					return;
				}
				// tScope.Commit further down runs only when no exception escaped the loop. A
				// thrown exception leaves the using block with the scope disposed but never
				// committed.
				using (TransactionScope tScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//If the service is not alive and the session is not being initialized, check the service
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									// The server write comes first: if it throws, neither the
									// rollback record nor the cached field has changed.
									GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The old value is recorded under this property id so that
									// IUndo.Undo can later restore it through the matching case.
									RollbackManager.Set(_fieldName, ProxyTypes.PropertyId.NozzleTipFeatureRectangle_Name, this);
									// The cached field changes only after the server has accepted
									// the value.
									_fieldName = value;

									SessionInstance.IsServiceAlive = true;
									// Uses break rather than return so that execution continues to
									// tScope.Commit after the loop.
									break;
								}
							}
							catch (CommunicationException ex)
							{
								//If communication to the service is not possible, handle the communication error
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								//We need to handle this one as well in order to reconnect if error occures during channel creation 
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								// The log text carries the property type and name so failures of
								// different setters can be told apart.
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle:string Name: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					tScope.Commit();
				}
			}
		}
		
		
		
		/// <summary>
		/// Follows the same setter sequence as Name, with its own property id for server calls,
		/// rollback records and incoming updates.
		/// </summary>
		[RangeValue(50)]
		[DefaultValue("")]
		[Documentation("Name of the feature")]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]

		public string Usage
		{
			get
			{
								
				return _fieldUsage;
			}
			set
			{
				// Setting "" while the field already holds "" returns here with no transaction and
				// no server call.
				if (_fieldUsage.Equals(value))
				{
					return;
				}
				using (TransactionScope tScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//If the service is not alive and the session is not being initialized, check the service
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									// The Usage value is sent exactly as given; the declared
									// RangeValue(50) is not applied here.
									GetChannel().set_Usage_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The rollback record is made only after the server call
									// returned normally.
									RollbackManager.Set(_fieldUsage, ProxyTypes.PropertyId.NozzleTipFeatureRectangle_Usage, this);
									_fieldUsage = value;

									SessionInstance.IsServiceAlive = true;
									// The loop is left on success so the transaction can commit.
									break;
								}
							}
							catch (CommunicationException ex)
							{
								//If communication to the service is not possible, handle the communication error
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								//We need to handle this one as well in order to reconnect if error occures during channel creation 
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle:string Usage: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					tScope.Commit();
				}
			}
		}
		
		
		
		/// <summary>
		/// The bool property uses the same update path as the string properties, with its own
		/// property id.
		/// </summary>
		[DefaultValue(true)]
		[Documentation("Specifies if lead is brighter than background (contrast)")]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]

		public bool FeatureIsBright
		{
			get
			{
								
				return _fieldFeatureIsBright;
			}
			set
			{
				// bool.Equals makes setting true over true a no-op, with no transaction or server
				// call.
				if (_fieldFeatureIsBright.Equals(value))
				{
					return;
				}
				using (TransactionScope tScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//If the service is not alive and the session is not being initialized, check the service
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									// The server receives the new flag first; a failure here
									// leaves the local flag unchanged.
									GetChannel().set_FeatureIsBright_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The previous flag is what IUndo.Undo restores for this
									// property id.
									RollbackManager.Set(_fieldFeatureIsBright, ProxyTypes.PropertyId.NozzleTipFeatureRectangle_FeatureIsBright, this);
									_fieldFeatureIsBright = value;

									SessionInstance.IsServiceAlive = true;
									// Leaving with break keeps the commit step after the loop on
									// the success path.
									break;
								}
							}
							catch (CommunicationException ex)
							{
								//If communication to the service is not possible, handle the communication error
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								//We need to handle this one as well in order to reconnect if error occures during channel creation 
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle:bool FeatureIsBright: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					tScope.Commit();
				}
			}
		}
		
		
		
		/// <summary>
		/// The attributes declare a range of 0 to 1000 and a default of 2 that matches the field
		/// initializer. Neither is enforced by the setter.
		/// </summary>
		[RangeValue(0, 1000)]
		[DefaultValue(2)]
		[Documentation("Length of the feature")]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]

		public double SizeX
		{
			get
			{
								
				return _fieldSizeX;
			}
			set
			{
				// double.Equals compares exact values, so 2.0 to 2.0000001 counts as a change and
				// reaches the server, while setting NaN over NaN is treated as equal and skipped.
				if (_fieldSizeX.Equals(value))
				{
					return;
				}
				using (TransactionScope tScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//If the service is not alive and the session is not being initialized, check the service
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									// The value is sent as given; for example, -1 outside the 0 to
									// 1000 range is still passed to the server unchanged.
									GetChannel().set_SizeX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The old SizeX is recorded before it is replaced so that
									// rollback and undo have it.
									RollbackManager.Set(_fieldSizeX, ProxyTypes.PropertyId.NozzleTipFeatureRectangle_SizeX, this);
									_fieldSizeX = value;

									SessionInstance.IsServiceAlive = true;
									// Success breaks out of the loop so the scope commits.
									break;
								}
							}
							catch (CommunicationException ex)
							{
								//If communication to the service is not possible, handle the communication error
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								//We need to handle this one as well in order to reconnect if error occures during channel creation 
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle:double SizeX: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					tScope.Commit();
				}
			}
		}
		
		
		
		/// <summary>
		/// Same setter sequence as SizeX, with the SizeY property id and a default of 0.15.
		/// </summary>
		[RangeValue(0, 1000)]
		[DefaultValue(0.15)]
		[Documentation("Width of the feature.")]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]

		public double SizeY
		{
			get
			{
								
				return _fieldSizeY;
			}
			set
			{
				// An exact match with the cached value skips the transaction and the server call.
				if (_fieldSizeY.Equals(value))
				{
					return;
				}
				using (TransactionScope tScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//If the service is not alive and the session is not being initialized, check the service
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									// The server is written before any local state, so a
									// communication failure leaves SizeY and the rollback record
									// unchanged.
									GetChannel().set_SizeY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldSizeY, ProxyTypes.PropertyId.NozzleTipFeatureRectangle_SizeY, this);
									// The cached field is updated only after the server call and
									// the rollback record have both succeeded.
									_fieldSizeY = value;

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								//If communication to the service is not possible, handle the communication error
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								//We need to handle this one as well in order to reconnect if error occures during channel creation 
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle:double SizeY: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					tScope.Commit();
				}
			}
		}
		
		
		
		/// <summary>
		/// Tolerance in X, declared range 0 to 100, default 0.2 matching the field initializer.
		/// </summary>
		[RangeValue(0, 100)]
		[DefaultValue(0.2)]
		[Documentation("Permissible width tolerance of a nozzle tip feature permitted by the vision system (in mm's).")]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]

		public double SizeTolX
		{
			get
			{
								
				return _fieldSizeTolX;
			}
			set
			{
				// Writing the current value again, such as 0.2 over 0.2, does nothing.
				if (_fieldSizeTolX.Equals(value))
				{
					return;
				}
				using (TransactionScope tScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//If the service is not alive and the session is not being initialized, check the service
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									// This is the only server call the setter makes; the retry
									// loop repeats it after handled communication errors.
									GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldSizeTolX, ProxyTypes.PropertyId.NozzleTipFeatureRectangle_SizeTolX, this);
									// The local value changes only after the server accepted it
									// and the old value was recorded.
									_fieldSizeTolX = value;

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								//If communication to the service is not possible, handle the communication error
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								//We need to handle this one as well in order to reconnect if error occures during channel creation 
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle:double SizeTolX: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					tScope.Commit();
				}
			}
		}
		
		
		
		/// <summary>
		/// Tolerance in Y, declared range 0 to 100, default 0.05 matching the field initializer.
		/// </summary>
		[RangeValue(0, 100)]
		[DefaultValue(0.05)]
		[Documentation("Permissible width tolerance of a nozzle tip feature permitted by the vision system (in mm's).")]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]

		public double SizeTolY
		{
			get
			{
								
				return _fieldSizeTolY;
			}
			set
			{
				// An unchanged value returns before any lock or transaction is taken.
				if (_fieldSizeTolY.Equals(value))
				{
					return;
				}
				using (TransactionScope tScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//If the service is not alive and the session is not being initialized, check the service
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									// The server call uses the same three ids as every other
									// member: OID, parent id and server object id.
									GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldSizeTolY, ProxyTypes.PropertyId.NozzleTipFeatureRectangle_SizeTolY, this);
									// The new value becomes visible to readers only after the
									// server write succeeded.
									_fieldSizeTolY = value;

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								//If communication to the service is not possible, handle the communication error
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								//We need to handle this one as well in order to reconnect if error occures during channel creation 
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle:double SizeTolY: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					tScope.Commit();
				}
			}
		}
		
		
		
		/// <summary>
		/// Corner rounding, declared range 0 to 150, default 0 matching the field initializer.
		/// </summary>
		[RangeValue(0, 150)]
		[DefaultValue(0)]
		[Documentation("Rounding of rectangle corners, similar to rectangle fiducial")]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]

		public double Rounding
		{
			get
			{
								
				return _fieldRounding;
			}
			set
			{
				// Setting 0 on a freshly created object that still holds 0 makes no server call.
				if (_fieldRounding.Equals(value))
				{
					return;
				}
				using (TransactionScope tScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//If the service is not alive and the session is not being initialized, check the service
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									// The value is sent unchanged; the 0 to 150 range is
									// descriptive only.
									GetChannel().set_Rounding_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldRounding, ProxyTypes.PropertyId.NozzleTipFeatureRectangle_Rounding, this);
									// The cached rounding is updated only once the server call and
									// the rollback record have succeeded.
									_fieldRounding = value;

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								//If communication to the service is not possible, handle the communication error
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								//We need to handle this one as well in order to reconnect if error occures during channel creation 
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle:double Rounding: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					tScope.Commit();
				}
			}
		}
		
		
		
		/// <summary>
		/// Color is a struct, so the property can never actually hold null; an unloaded object
		/// reports Color.Empty.
		/// </summary>
		[Documentation("Changes an object's color")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]

		public Color Color
		{
			get
			{		   
				return _fieldColor;
			}
			set
			{
				// Color.Equals compares the known-color identity and name as well as the ARGB
				// value. Replacing Color.Red with Color.FromArgb(255, 0, 0) therefore counts as a
				// change and is sent to the server.
				if (_fieldColor.Equals(value))
				{
					return;
				}
				using (TransactionScope tScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//If the service is not alive and the session is not being initialized, check the service
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									// The server receives the Color struct as given, under the
									// same retry handling as the other setters.
									GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The previous color is recorded so that undo can restore the
									// exact struct, including its name state.
									RollbackManager.Set(_fieldColor, ProxyTypes.PropertyId.NozzleTipFeatureRectangle_Color, this);
									_fieldColor = value;

									SessionInstance.IsServiceAlive = true;
									// The loop ends here on success, and the transaction scope
									// then commits.
									break;
								}
							}
							catch (CommunicationException ex)
							{
								//If communication to the service is not possible, handle the communication error
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								//We need to handle this one as well in order to reconnect if error occures during channel creation 
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle:System.Drawing.Color Color: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					tScope.Commit();
				}
			}
		}
		
		
				
		
		/// <summary>
		/// There is no backing field and it is not a model property: every read is a server round
		/// trip taken under the object's lock.
		/// </summary>
		[Model(false)]
		public	ProxyBiz.Types.NozzleTipFeatureType FeatureType
		{
    	   get
    	   {
			    // Undefined is returned when there is no session or when the loop ends without a
			    // successful call.
			    ProxyBiz.Types.NozzleTipFeatureType retVal = ProxyBiz.Types.NozzleTipFeatureType.Undefined;
 				int retryCount = 0;
				// A null SessionInstance skips the server call and yields Undefined instead of
				// throwing.
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//If the service is not alive and the session is not being initialized, check the service
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									// The server returns an int that is cast to the enum. An int
									// with no matching member still becomes an enum value, without
									// any error.
									retVal = (ProxyBiz.Types.NozzleTipFeatureType) GetChannel().get_FeatureType_Int_Long(OID_Long, ParentId_Long, ServerObjectId);

									SessionInstance.IsServiceAlive = true;
									// Leaving the loop keeps the value just read for the return
									// below.
									break;
								}
							}
							catch (CommunicationException ex)
							{
								//If communication to the service is not possible, handle the communication error
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								//We need to handle this one as well in order to reconnect if error occures during channel creation 
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle:ProxyBizTypes.NozzleTipFeatureType FeatureType: Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
                    }
	            }
	            // The value is returned outside the lock; nothing is cached for later reads.
	            return retVal;
			}
		}	
				#endregion Type properties
		#region Action methods
		/// <summary>
		/// Tells the server that this object's association changed, sending _aid as an int. _aid is
		/// assigned only by the two constructors that take an AssociationId.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureRectangle.OnUpdatedAssociation()");
			}
			int retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						//If the service is not alive and the session is not being initialized, check the service
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
							// The association id is sent as its underlying int value; the first id
							// argument differs from the OID_Long used by the other calls here.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

							SessionInstance.IsServiceAlive = true;
							// This method returns right after marking the service alive; it
							// changes no local state.
							return;
						}
					}
					catch (CommunicationException ex)
					{
						//If communication to the service is not possible, handle the communication error
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						//We need to handle this one as well in order to reconnect if error occures during channel creation 
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						// Non-communication failures are logged and rethrown without a retry.
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle.OnUpdatedAssociation(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		#endregion Action methods
		#region Service Proxy
		/// <summary>
		/// Every server call in this class goes through this lookup. It passes the interface name
		/// and this object's session, so the channel belongs to that session.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleTipFeatureRectangle GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleTipFeatureRectangle>("INozzleTipFeatureRectangle", SessionInstance);
		}

		/// <summary>
		/// Exposes the raw service channel through IProxy, without the retry handling the members
		/// above wrap around it.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion Service Proxy
		#region Notification Processing
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// The switch has only a default branch, so every create notification goes to the
			// custom hook regardless of its association id.
			switch ((ProxyTypes.AssociationId)notificationCreate.AID_Int)
			{
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
		/// <summary>
		/// Deletion of sub-objects is left entirely to the custom hook, and its result is returned
		/// unchanged.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied one by one in the order the notification lists them.
			foreach (var packet in notificationUpdate.Packets)
			{
				// The packet's int id is cast to the enum. Ids with no case below, including
				// unknown values, go to the custom hook.
				var propertyId = (ProxyTypes.PropertyId)packet.PropertyId_Int;
				switch (propertyId)
				{
					case ProxyTypes.PropertyId.NozzleTipFeatureRectangle_Name:
						// The field is passed by ref so SetVersionAndUpdate can write it together
						// with the packet version. The string cast accepts a null NewValue.
						SetVersionAndUpdate<string>(ProxyTypes.PropertyId.NozzleTipFeatureRectangle_Name, packet.Version, ref _fieldName, (string) packet.NewValue);
						break;
					case ProxyTypes.PropertyId.NozzleTipFeatureRectangle_Usage:
						SetVersionAndUpdate<string>(ProxyTypes.PropertyId.NozzleTipFeatureRectangle_Usage, packet.Version, ref _fieldUsage, (string) packet.NewValue);
						break;
					case ProxyTypes.PropertyId.NozzleTipFeatureRectangle_FeatureIsBright:
						// (bool) unboxing needs a boxed bool; any other boxed type throws
						// InvalidCastException and stops the remaining packets.
						SetVersionAndUpdate<bool>(ProxyTypes.PropertyId.NozzleTipFeatureRectangle_FeatureIsBright, packet.Version, ref _fieldFeatureIsBright, (bool) packet.NewValue);
						break;
					case ProxyTypes.PropertyId.NozzleTipFeatureRectangle_SizeX:
						// (double) unboxing needs a boxed double exactly: a boxed int 2 throws
						// InvalidCastException instead of becoming 2.0.
						SetVersionAndUpdate<double>(ProxyTypes.PropertyId.NozzleTipFeatureRectangle_SizeX, packet.Version, ref _fieldSizeX, (double) packet.NewValue);
						break;
					case ProxyTypes.PropertyId.NozzleTipFeatureRectangle_SizeY:
						SetVersionAndUpdate<double>(ProxyTypes.PropertyId.NozzleTipFeatureRectangle_SizeY, packet.Version, ref _fieldSizeY, (double) packet.NewValue);
						break;
					case ProxyTypes.PropertyId.NozzleTipFeatureRectangle_SizeTolX:
						SetVersionAndUpdate<double>(ProxyTypes.PropertyId.NozzleTipFeatureRectangle_SizeTolX, packet.Version, ref _fieldSizeTolX, (double) packet.NewValue);
						break;
					case ProxyTypes.PropertyId.NozzleTipFeatureRectangle_SizeTolY:
						SetVersionAndUpdate<double>(ProxyTypes.PropertyId.NozzleTipFeatureRectangle_SizeTolY, packet.Version, ref _fieldSizeTolY, (double) packet.NewValue);
						break;
					case ProxyTypes.PropertyId.NozzleTipFeatureRectangle_Rounding:
						SetVersionAndUpdate<double>(ProxyTypes.PropertyId.NozzleTipFeatureRectangle_Rounding, packet.Version, ref _fieldRounding, (double) packet.NewValue);
						break;
					case ProxyTypes.PropertyId.NozzleTipFeatureRectangle_Color:
						// Color is read from packet.ColorValue rather than NewValue and assigned
						// directly, without the version step used for the other properties.
						_fieldColor = packet.ColorValue;
						break;
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion Notification Processing
		#region FindObject/GetChildServerObjects/.../IsReferencedInHierarchy
		/// <summary>
		/// The int overloads widen the OID to long and forward to the long versions; 42 becomes
		/// 42L, and -1 stays -1L.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Wraps InternalFindObject with start, error and result logging; the search itself happens
		/// entirely in the internal method.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObject(long nOid)
		{
			ProxyArch.Interfaces.IObject retVal = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
			   Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureRectangle[{1}]:FindObject({0})", nOid, OID_Long);
			}	
			try
			{
				retVal = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// On an exception retVal is still null, so the not-found line is also logged,
				// after the error line and before the rethrow continues.
				if (retVal != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}

			return retVal;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same logging wrapper as FindObject, around the deep search.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
		{
			ProxyArch.Interfaces.IObject retVal = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
			   Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureRectangle[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}	
			try
			{
				// The search for the OID is done by InternalFindObjectDeep; this method only adds
				// the logging around it.
				retVal = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}

			return retVal;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArchBaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// The null check comes before any logging, so a null dictionary produces an
			// ArgumentNullException and no start message.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
			   Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureRectangle[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}	
			try
			{
				// The caller's dictionary is filled in place; nothing is returned.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,	dictServerObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count logged is the dictionary's total after the call, which includes any
				// entries that were there before.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}

		}

		/// <summary>
		/// Fills the caller's list through InternalGetChildSubObjects after rejecting a null list.
		/// </summary>
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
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
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}

		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject with the same found and not-found
		/// messages as FindObject.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			ProxyArch.Interfaces.IObject retVal = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
			   Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureRectangle[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}	
			try
			{
				retVal = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}

			return retVal;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Logging wrapper around InternalIsReferencedInHierarchy; the finally block logs the
		/// result whether or not an exception occurred.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool retVal = false;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
			   Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureRectangle[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}	
			try
			{
				retVal = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
			}

			return retVal;
		}
		#endregion FindObject/GetChildServerObjects/.../IsReferencedInHierarchy
		#region IUndo Members
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is used, and its recorded value is written
			// back into the matching field without any server call.
			UndoProperty undoProperty = operation[0];
			ProxyTypes.PropertyId propertyId = undoProperty.Id;
			object objectValue = undoProperty.Value;
			switch (propertyId)
			{
			case ProxyTypes.PropertyId.NozzleTipFeatureRectangle_Name:
					// The second argument to the log call is "Undo"; the message shows the field's
					// current value and the value being restored.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldName + "] Orig Value = [" + (objectValue != null ? objectValue.ToString() : null) + "].","Undo");
					var tmpName = _fieldName;
					// A string cast accepts a null recorded value.
					_fieldName = (System.String) objectValue;
					objectValue = tmpName;
				break;
			case ProxyTypes.PropertyId.NozzleTipFeatureRectangle_Usage:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldUsage + "] Orig Value = [" + (objectValue != null ? objectValue.ToString() : null) + "].","Undo");
					var tmpUsage = _fieldUsage;
					_fieldUsage = (System.String) objectValue;
					objectValue = tmpUsage;
				break;
			case ProxyTypes.PropertyId.NozzleTipFeatureRectangle_FeatureIsBright:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldFeatureIsBright.ToString() + "] Orig Value = [" + (objectValue != null ? objectValue.ToString() : null) + "].","Undo");
					var tmpFeatureIsBright = _fieldFeatureIsBright;
					// Unboxing a null recorded value to bool throws NullReferenceException, and
					// the same holds for the double and Color cases below.
					_fieldFeatureIsBright = (System.Boolean) objectValue;
					objectValue = tmpFeatureIsBright;
				break;
			case ProxyTypes.PropertyId.NozzleTipFeatureRectangle_SizeX:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSizeX.ToString() + "] Orig Value = [" + (objectValue != null ? objectValue.ToString() : null) + "].","Undo");
					var tmpSizeX = _fieldSizeX;
					// The recorded value must be a boxed double; that is the form the SizeX setter
					// passed to RollbackManager.Set.
					_fieldSizeX = (System.Double) objectValue;
					objectValue = tmpSizeX;
				break;
			case ProxyTypes.PropertyId.NozzleTipFeatureRectangle_SizeY:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSizeY.ToString() + "] Orig Value = [" + (objectValue != null ? objectValue.ToString() : null) + "].","Undo");
					var tmpSizeY = _fieldSizeY;
					_fieldSizeY = (System.Double) objectValue;
					objectValue = tmpSizeY;
				break;
			case ProxyTypes.PropertyId.NozzleTipFeatureRectangle_SizeTolX:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSizeTolX.ToString() + "] Orig Value = [" + (objectValue != null ? objectValue.ToString() : null) + "].","Undo");
					var tmpSizeTolX = _fieldSizeTolX;
					_fieldSizeTolX = (System.Double) objectValue;
					objectValue = tmpSizeTolX;
				break;
			case ProxyTypes.PropertyId.NozzleTipFeatureRectangle_SizeTolY:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSizeTolY.ToString() + "] Orig Value = [" + (objectValue != null ? objectValue.ToString() : null) + "].","Undo");
					var tmpSizeTolY = _fieldSizeTolY;
					_fieldSizeTolY = (System.Double) objectValue;
					objectValue = tmpSizeTolY;
				break;
			case ProxyTypes.PropertyId.NozzleTipFeatureRectangle_Rounding:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldRounding.ToString() + "] Orig Value = [" + (objectValue != null ? objectValue.ToString() : null) + "].","Undo");
					var tmpRounding = _fieldRounding;
					_fieldRounding = (System.Double) objectValue;
					objectValue = tmpRounding;
				break;
			case ProxyTypes.PropertyId.NozzleTipFeatureRectangle_Color:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + (objectValue != null ? objectValue.ToString() : null) + "].","Undo");
					var tmpColor = _fieldColor;
					// The stored Color is restored as a whole struct, including its name and
					// known-color state.
					_fieldColor = (System.Drawing.Color) objectValue;
					objectValue = tmpColor;
				break;

			default:
				// Property ids without a case here go to the custom undo hook.
				objectValue = OnCustomUndo(propertyId, objectValue);
				break;
			}
		}
		#endregion IUndo Members

		#region InternalFindObject/InternalGetChildServerObjects/...
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// The object matches by its own OID first, then falls back to the hook. For example, nOid
		/// equal to OID_Long returns this without consulting the hook.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				//Check for its own type
				if (OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same self-match by OID as InternalFindObject, with a fallback to the deep hook.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				//Check for its own type
				if (OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// There is no self-match here, unlike the OID searches; the server-object lookup
				// goes straight to the hook.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArchBaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before the hook, so a call made with 0 passes 1 on to the
				// children. Only the local copy changes; the caller's variable does not.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added before its sub-objects, so the list runs parent-first.
				// There is no duplicate check: calling twice with the same list adds this object
				// twice.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns true as soon as nOid equals this object's own OID; otherwise the hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				//Check for its own type
				if (OID_Long == nOid)
				{
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureRectangle.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion InternalFindObject/InternalGetChildServerObjects/...

	}
}
