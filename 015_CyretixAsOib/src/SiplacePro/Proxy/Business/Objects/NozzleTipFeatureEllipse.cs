/*
 * Client-side proxy for one ellipse-shaped nozzle tip feature held by a remote service. It keeps a
 * local copy of nine values: name, usage, brightness flag, two sizes, two tolerances, the clipping
 * flag and the color. Each change is sent to the service over a channel fetched from
 * SessionManager. Instances are filled from a data contract through LoadData, from a create
 * notification, or by asking the service to create one, and ProcessUpdateNotification keeps them
 * current. Every remote call runs under LockObject in the same retry loop, which waits for the
 * session's service to be alive and passes communication and socket errors to
 * ReliableChannelHelper.
 */
using System;using System.Collections.Generic;using System.Drawing;using System.Globalization;using System.Linq;using System.Reflection;using System.Runtime.Serialization;using System.ServiceModel;using Cyretix.As.Oib.Common.Proxy;using Cyretix.As.Oib.Common.Proxy.Logging;using Cyretix.As.Oib.Common.Utilities;using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects{
	/// <summary>
	/// Serializable so it can be stored with its object graph; after deserialization the
	/// IDeserializationCallback hook below reattaches the instance to a session, a cache and its
	/// parents.
	/// </summary>
	[global::System.Serializable]
	public sealed  class NozzleTipFeatureEllipse : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Runs once the serializer has rebuilt the object. The session must be set first, because
		/// the cache registration and the parent repair below read _session and the session's
		/// cache.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
			// Only resource objects go into the static non-server cache, keyed by their long OID.
			// If no deserialization session is set, the object stays out of the cache.
			if (_session!=null && IsResourceObject)
			{
			_session.ObjectCache.AddStaticNonServer(OID_Long, this);}
			// Parent links are restored last, after the session is in place.
			SetParentsAfterDeserialization();
		}
		#region Constructor
		/// <summary>
		/// Asks the service to create a new ellipse feature and loads the returned data. The
		/// session is the one the base class supplies, not one passed in.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleTipFeatureEllipse(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public  NozzleTipFeatureEllipse() 
		{
			using (new Log4NetRuntimeContextScope("NozzleTipFeatureEllipse()"))
			{
				if (Logger.IsDebugEnabled) {Logger.DoLog("Starting NozzleTipFeatureEllipse()");}
				// Retry loop used by every remote call in this class. It runs while the counter is
				// below the session's maximum, and only ReliableChannelHelper changes the counter,
				// which it receives by reference.
				int nRetryCount = 0;
				lock (LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// When the service is marked down and the session is not still
							// initializing, no call is made. The helper checks the connection and
							// the loop starts over.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}

							// Create runs on the service and its result goes through LoadData,
							// which sets the OID and every field. Only after that is the service
							// marked alive.
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;

							return;
						}
						catch (CommunicationException communicationException)
						{
							// Communication and socket failures go to the helper and the loop
							// tries again. Any other exception is logged and rethrown, so the
							// object is left unloaded.
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("NozzleTipFeatureEllipse(): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}
		/// <summary>
		/// Same create-and-load sequence as the parameterless constructor, but bound to the given
		/// session rather than the default one.
		/// </summary>
		public  NozzleTipFeatureEllipse(ProxyArch.Session session) : base(session) 
		{
			using (new Log4NetRuntimeContextScope("NozzleTipFeatureEllipse(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled) {Logger.DoLog("Starting NozzleTipFeatureEllipse()");}
				int nRetryCount = 0;
				lock (LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}

							// If the retry limit is reached before this line succeeds, the loop
							// ends and the constructor returns without loading any data.
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;

							return;
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
							communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
							socketException, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("NozzleTipFeatureEllipse(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}
		/// <summary>
		/// Builds the proxy from data the service has already sent, under a known parent. The
		/// parent is set first, then the data is loaded, then the object is added to the parent's
		/// server object sub-object cache. Unlike the other internal constructors, it passes true
		/// as the second SetParent argument.
		/// </summary>
		internal NozzleTipFeatureEllipse(Contracts.Data.Business.Objects.NozzleTipFeatureEllipse data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Same as the previous constructor, but also stores the association id under which the
		/// parent holds this object. OnUpdatedAssociation later sends this value to the service.
		/// </summary>
		internal NozzleTipFeatureEllipse(Contracts.Data.Business.Objects.NozzleTipFeatureEllipse data, IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Builds the proxy from a create notification instead of a data contract. LoadData is not
		/// called, so the fields keep their declared defaults unless the attached update
		/// notification overwrites them.
		/// </summary>
		internal NozzleTipFeatureEllipse(IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.NozzleTipFeatureEllipse);
			// A create notification may come without an update part; then every field keeps its
			// default.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// Marked loaded here because LoadData, which normally sets the flag, is skipped.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Builds an empty proxy for a given association. No data or notification is read, so every
		/// field keeps its declared default (for example SizeX 2.0 and SizeY 0.15), yet the object
		/// counts as loaded.
		/// </summary>
		internal NozzleTipFeatureEllipse(IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.NozzleTipFeatureEllipse);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Entry point for base-class code that holds only the general data type. Data of any other
		/// type is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Contracts.Data.Business.Objects.NozzleTipFeatureEllipse dataNozzleTipFeatureEllipse = data as Contracts.Data.Business.Objects.NozzleTipFeatureEllipse;
			if (dataNozzleTipFeatureEllipse != null)
			{
				LoadData(dataNozzleTipFeatureEllipse);
			}
		}
		/// <summary>
		/// Copies a data contract into this proxy while holding LockObject, so it cannot interleave
		/// with a setter or Reload on the same object.
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.NozzleTipFeatureEllipse data)
		{
			lock (LockObject)
			{
				// A resource object that is already loaded is never overwritten, so loading it
				// again does nothing.
				if (IsLoaded && IsResourceObject) return;

				Logger.DoLog("Loading NozzleTipFeatureEllipse with OID: {0}", data.OID_Long);
				// Cleared while loading so the flag is true only after every field below has been
				// copied. If a step throws, it stays false.
				IsLoaded = false;
				// A negative OID found in the session's map is replaced by its mapped value, and
				// the data contract itself is changed too. For example, if the map sends -7 to
				// 1042, the object gets OID 1042. Non-negative OIDs and unmapped negatives are
				// used as they are.
				if(data.OID_Long<0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				// The OID must be set before the cache calls below, which pass OID_Long as the
				// key.
				SetOid(data.OID_Long);
				base.LoadData(data);

				// Registered in the newly-created cache before the fields are filled.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				

				// Values go straight into the backing fields, bypassing the setters. Nothing is
				// sent back to the service and nothing is recorded for rollback.
				_fieldName=data.Name;
				
				_fieldUsage=data.Usage;
				
				_fieldFeatureIsBright=data.FeatureIsBright;
				
				_fieldSizeX=data.SizeX;
				
				_fieldSizeY=data.SizeY;
				
				_fieldSizeTolX=data.SizeTolX;
				
				_fieldSizeTolY=data.SizeTolY;
				
				_fieldClipped=data.Clipped;
				
				_fieldColor=data.Color;


				// Resource objects also go into the static non-server cache, the same cache used
				// after deserialization.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				UpdateObjectType(ObjectType.NozzleTipFeatureEllipse);
				// OnLoadDataComplete sees the object with every field copied but IsLoaded still
				// false.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}
		/// <summary>
		/// Fetches this object's current data from the service and copies it in through LoadData.
		/// For an already loaded resource object, LoadData returns at once, so the fetched data is
		/// dropped.
		/// </summary>
		public override void Reload() 
		{
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled) {Logger.DoLog("Starting NozzleTipFeatureEllipse.Reload()");}
				int nRetryCount = 0;
				lock (LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}

							// The service identifies the object by three ids together: its OID,
							// its parent id and the server object id it belongs to.
							Contracts.Data.Business.Objects.NozzleTipFeatureEllipse data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(data);
							SessionInstance.IsServiceAlive = true;

							return;
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
							communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
							socketException, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("NozzleTipFeatureEllipse.Reload(): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}

		#endregion

		#region Properties
		
		
		#region Name
		/// <summary>
		/// Backing field for Name. It starts empty to match the DefaultValue attribute, and
		/// LoadData, update notifications and Undo also write it directly.
		/// </summary>
		private string _fieldName = "";
		/// <summary>
		/// These attributes describe the property to the model layer. The setter below does not
		/// check the length limit itself.
		/// </summary>
		[RangeValue(50)]
		[System.ComponentModel.DefaultValue("")]
		[Documentation("Name of the feature")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string Name
		{
			get
			{				
				return _fieldName;
			}			
			// Sends the new value to the service inside a transaction scope, then records the old
			// value for rollback and stores the new one. Every writable property in this class
			// follows the same pattern.
			set
			{
				using (new Log4NetRuntimeContextScope("set_string Name"))
				{
					// An unchanged value causes no remote call and no transaction. A null value
					// never equals the stored string, so it is sent to the service.
					if (_fieldName.Equals(value)) return;
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock (LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
										continue;
									}

									// The service is called first. If this throws a
									// non-communication exception, the local field and the
									// rollback record stay unchanged.
									GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The old value is recorded under this property's id before
									// the field changes, so undo gets the value to restore.
									RollbackManager.Set(_fieldName, PropertyId.NozzleTipFeatureEllipse_Name, this);
									_fieldName  = value;
									SessionInstance.IsServiceAlive = true;

									break;
								}
								catch (CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
									communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
									socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("NozzleTipFeatureEllipse:string Name: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						// Commit runs after the loop whether it ended in success or by using up
						// the retries. An exception rethrown from the loop skips it, and the scope
						// is disposed without a commit.
						ts.Commit();
					}
				}
			}
		}
		#endregion

		#region Usage
		/// <summary>
		/// Backing field for Usage, with the same empty default and length attribute as Name.
		/// </summary>
		private string _fieldUsage = "";
		[RangeValue(50)]
		[System.ComponentModel.DefaultValue("")]
		[Documentation("Name of the feature")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string Usage
		{
			get
			{				
				return _fieldUsage;
			}			
			set
			{
				using (new Log4NetRuntimeContextScope("set_string Usage"))
				{
					// Same check as Name: an equal string skips the server call and the
					// transaction.
					if (_fieldUsage.Equals(value)) return;
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock (LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
										continue;
									}

									// Same order as Name: server call, then rollback record, then
									// the local field.
									GetChannel().set_Usage_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldUsage, PropertyId.NozzleTipFeatureEllipse_Usage, this);
									_fieldUsage  = value;
									SessionInstance.IsServiceAlive = true;

									break;
								}
								catch (CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
									communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
									socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("NozzleTipFeatureEllipse:string Usage: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}
		#endregion

		#region FeatureIsBright
		/// <summary>
		/// Defaults to true, matching the DefaultValue attribute.
		/// </summary>
		private bool _fieldFeatureIsBright = true;
		[System.ComponentModel.DefaultValue(true)]
		[Documentation("Specifies if lead is brighter than background (contrast)")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool FeatureIsBright
		{
			get
			{				
				return _fieldFeatureIsBright;
			}			
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool FeatureIsBright"))
				{
					// Setting the current boolean value again does nothing.
					if (_fieldFeatureIsBright.Equals(value)) return;
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock (LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
										continue;
									}

									GetChannel().set_FeatureIsBright_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldFeatureIsBright, PropertyId.NozzleTipFeatureEllipse_FeatureIsBright, this);
									_fieldFeatureIsBright  = value;
									SessionInstance.IsServiceAlive = true;

									break;
								}
								catch (CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
									communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
									socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("NozzleTipFeatureEllipse:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}
		#endregion

		#region SizeX
		/// <summary>
		/// Defaults to 2.0. RangeValue gives 0 to 1000, but this setter checks neither bound, so a
		/// value such as -1 or 5000 is sent to the service unchanged.
		/// </summary>
		private double _fieldSizeX = 2.0;
		[RangeValue(0, 1000)]
		[System.ComponentModel.DefaultValue(2)]
		[Documentation("Length of the feature")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeX
		{
			get
			{				
				return _fieldSizeX;
			}			
			set
			{
				using (new Log4NetRuntimeContextScope("set_double SizeX"))
				{
					// double.Equals treats NaN as equal to NaN, and 0.0 as equal to -0.0. So
					// repeating either value makes no server call.
					if (_fieldSizeX.Equals(value)) return;
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock (LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
										continue;
									}

									GetChannel().set_SizeX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldSizeX, PropertyId.NozzleTipFeatureEllipse_SizeX, this);
									_fieldSizeX  = value;
									SessionInstance.IsServiceAlive = true;

									break;
								}
								catch (CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
									communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
									socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("NozzleTipFeatureEllipse:double SizeX: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}
		#endregion

		#region SizeY
		/// <summary>
		/// Defaults to 0.15, with the same 0 to 1000 range attribute as SizeX.
		/// </summary>
		private double _fieldSizeY = 0.15;
		[RangeValue(0, 1000)]
		[System.ComponentModel.DefaultValue(0.15)]
		[Documentation("Width of the feature.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeY
		{
			get
			{				
				return _fieldSizeY;
			}			
			set
			{
				using (new Log4NetRuntimeContextScope("set_double SizeY"))
				{
					if (_fieldSizeY.Equals(value)) return;
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock (LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
										continue;
									}

									GetChannel().set_SizeY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldSizeY, PropertyId.NozzleTipFeatureEllipse_SizeY, this);
									_fieldSizeY  = value;
									SessionInstance.IsServiceAlive = true;

									break;
								}
								catch (CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
									communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
									socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("NozzleTipFeatureEllipse:double SizeY: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}
		#endregion

		#region SizeTolX
		/// <summary>
		/// Defaults to 0.2. Its range attribute is 0 to 100, narrower than the one on the sizes.
		/// </summary>
		private double _fieldSizeTolX = 0.2;
		[RangeValue(0, 100)]
		[System.ComponentModel.DefaultValue(0.2)]
		[Documentation("Permissible width tolerance of a nozzle tip feature permitted by the vision system (in mm's).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeTolX
		{
			get
			{				
				return _fieldSizeTolX;
			}			
			set
			{
				using (new Log4NetRuntimeContextScope("set_double SizeTolX"))
				{
					if (_fieldSizeTolX.Equals(value)) return;
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock (LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
										continue;
									}

									GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldSizeTolX, PropertyId.NozzleTipFeatureEllipse_SizeTolX, this);
									_fieldSizeTolX  = value;
									SessionInstance.IsServiceAlive = true;

									break;
								}
								catch (CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
									communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
									socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("NozzleTipFeatureEllipse:double SizeTolX: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}
		#endregion

		#region SizeTolY
		/// <summary>
		/// Defaults to 0.05, with the same 0 to 100 range attribute as SizeTolX.
		/// </summary>
		private double _fieldSizeTolY = 0.05;
		[RangeValue(0, 100)]
		[System.ComponentModel.DefaultValue(0.05)]
		[Documentation("Permissible width tolerance of a nozzle tip feature permitted by the vision system (in mm's).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeTolY
		{
			get
			{				
				return _fieldSizeTolY;
			}			
			set
			{
				using (new Log4NetRuntimeContextScope("set_double SizeTolY"))
				{
					if (_fieldSizeTolY.Equals(value)) return;
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock (LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
										continue;
									}

									GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldSizeTolY, PropertyId.NozzleTipFeatureEllipse_SizeTolY, this);
									_fieldSizeTolY  = value;
									SessionInstance.IsServiceAlive = true;

									break;
								}
								catch (CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
									communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
									socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("NozzleTipFeatureEllipse:double SizeTolY: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}
		#endregion

		#region Clipped
		/// <summary>
		/// Defaults to false.
		/// </summary>
		private bool _fieldClipped = false;
		[System.ComponentModel.DefaultValue(false)]
		[Documentation("Defines whether is a clipped circle (Clipped=true), or a real ellipse (Clipped=false).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool Clipped
		{
			get
			{				
				return _fieldClipped;
			}			
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool Clipped"))
				{
					if (_fieldClipped.Equals(value)) return;
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock (LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
										continue;
									}

									GetChannel().set_Clipped_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldClipped, PropertyId.NozzleTipFeatureEllipse_Clipped, this);
									_fieldClipped  = value;
									SessionInstance.IsServiceAlive = true;

									break;
								}
								catch (CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
									communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
									socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("NozzleTipFeatureEllipse:bool Clipped: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}
		#endregion

		#region Color
		/// <summary>
		/// Has no initializer, so it starts as default(Color), which is Color.Empty. The
		/// DefaultValue attribute gives a null string rather than a color.
		/// </summary>
		private System.Drawing.Color _fieldColor;
		[Documentation("Changes an object's color")]
		[System.ComponentModel.DefaultValue((string)null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Drawing.Color Color
		{
			get
			{				
				return _fieldColor;
			}			
			set
			{
				using (new Log4NetRuntimeContextScope("set_System.Drawing.Color Color"))
				{
					// Color.Equals also compares whether a color is named. So a named color and an
					// unnamed one with the same ARGB count as different, and the change is sent to
					// the service.
					if (_fieldColor.Equals(value)) return;
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock (LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
										continue;
									}

									GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldColor, PropertyId.NozzleTipFeatureEllipse_Color, this);
									_fieldColor  = value;
									SessionInstance.IsServiceAlive = true;

									break;
								}
								catch (CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
									communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
									socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("NozzleTipFeatureEllipse:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}
		#endregion

		#region FeatureType
		/// <summary>
		/// Read-only and not cached: every get asks the service, so each read is a remote call
		/// under the lock.
		/// </summary>
		[Model(false)]
		public  Business.Types.NozzleTipFeatureType FeatureType
		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.NozzleTipFeatureType FeatureType"))
				{
					// Undefined is returned when there is no session, or when the retry limit is
					// reached before any call succeeds.
					Business.Types.NozzleTipFeatureType nozzleTipFeatureType = Business.Types.NozzleTipFeatureType.Undefined;
					int nRetryCount = 0;
					if (SessionInstance != null )
					{
						lock (LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
										continue;
									}

									// The service returns an int, which is cast to the enum
									// without checking that it is a defined member.
									nozzleTipFeatureType = (Business.Types.NozzleTipFeatureType)GetChannel().get_FeatureType_Int_Long(
									OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;

									break;
								}
								catch (CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
									communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
									socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("NozzleTipFeatureEllipse:ProxyBizTypes.NozzleTipFeatureType FeatureType: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}
					return nozzleTipFeatureType;
				}
			}
		}
		#endregion


		#endregion

		#region Methods

		/// <summary>
		/// Sends the stored association id _aid, as an int, to the service, using the same retry
		/// loop as the constructors. If no constructor set _aid, its default value is sent.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled) {Logger.DoLog("Starting NozzleTipFeatureEllipse.OnUpdatedAssociation()");}
				int nRetryCount = 0;
				lock (LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}

							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;

							return;
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
							communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, 
							socketException, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("NozzleTipFeatureEllipse.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Fetches the typed service channel from SessionManager by interface name and this
		/// object's session. No channel is kept in a field, so every property access or method call
		/// asks again.
		/// </summary>
		private Contracts.Service.Business.Objects.INozzleTipFeatureEllipse GetChannel()
		{
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.INozzleTipFeatureEllipse>("INozzleTipFeatureEllipse", SessionInstance);
		}

		/// <summary>
		/// Gives callers that only know IProxy the same channel.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		/// <summary>
		/// No sub-objects are built here; every create notification goes to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			var aid = (AssociationId)notificationCreate.AID_Int;			
				
				
				
			
			// Custom methods
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// This type owns no sub-objects of its own, so the result comes entirely from the custom
		/// hook.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{			
			// Custom methods
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies the packets of a server update in order. Known property ids go through
		/// SetVersionAndUpdate with the packet's version. NewValue is cast straight to the field's
		/// type, so a packet of the wrong type throws InvalidCastException and the remaining
		/// packets are skipped.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				int version = updatePacket.Version;
				switch ((PropertyId)updatePacket.PropertyId_Int)
				{
				case PropertyId.NozzleTipFeatureEllipse_Name:
					SetVersionAndUpdate(PropertyId.NozzleTipFeatureEllipse_Name, 
					                     version, ref _fieldName, (string)updatePacket.NewValue);
					
					break;
				case PropertyId.NozzleTipFeatureEllipse_Usage:
					SetVersionAndUpdate(PropertyId.NozzleTipFeatureEllipse_Usage, 
					                     version, ref _fieldUsage, (string)updatePacket.NewValue);
					
					break;
				case PropertyId.NozzleTipFeatureEllipse_FeatureIsBright:
					SetVersionAndUpdate(PropertyId.NozzleTipFeatureEllipse_FeatureIsBright, 
					                     version, ref _fieldFeatureIsBright, (bool)updatePacket.NewValue);
					
					break;
				case PropertyId.NozzleTipFeatureEllipse_SizeX:
					SetVersionAndUpdate(PropertyId.NozzleTipFeatureEllipse_SizeX, 
					                     version, ref _fieldSizeX, (double)updatePacket.NewValue);
					
					break;
				case PropertyId.NozzleTipFeatureEllipse_SizeY:
					SetVersionAndUpdate(PropertyId.NozzleTipFeatureEllipse_SizeY, 
					                     version, ref _fieldSizeY, (double)updatePacket.NewValue);
					
					break;
				case PropertyId.NozzleTipFeatureEllipse_SizeTolX:
					SetVersionAndUpdate(PropertyId.NozzleTipFeatureEllipse_SizeTolX, 
					                     version, ref _fieldSizeTolX, (double)updatePacket.NewValue);
					
					break;
				case PropertyId.NozzleTipFeatureEllipse_SizeTolY:
					SetVersionAndUpdate(PropertyId.NozzleTipFeatureEllipse_SizeTolY, 
					                     version, ref _fieldSizeTolY, (double)updatePacket.NewValue);
					
					break;
				case PropertyId.NozzleTipFeatureEllipse_Clipped:
					SetVersionAndUpdate(PropertyId.NozzleTipFeatureEllipse_Clipped, 
					                     version, ref _fieldClipped, (bool)updatePacket.NewValue);
					
					break;
				// Color comes from ColorValue, not NewValue, and is written without the version
				// check the other cases use.
				case PropertyId.NozzleTipFeatureEllipse_Color:
					_fieldColor = updatePacket.ColorValue;
					
					break;

				// Unknown property ids are passed on to the custom hook, not dropped.
				default:
					// Custom methods
					OnCustomProcessUpdateNotification(updatePacket);
					break;
				}
			}
		}

		/// <summary>
		/// The int OID is widened to long with its sign kept, so -3 becomes -3L and reaches the
		/// same lookup.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}
		/// <summary>
		/// Adds logging around InternalFindObject. The finally block runs on success and on
		/// failure. After an exception, result is still null, so the log reports no object found
		/// before the exception propagates.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject result = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleTipFeatureEllipse[{1}]:FindObject({0})", nOid, OID_Long);
			try
			{
				result = InternalFindObject(nOid);
				return result;
			}
			catch (Exception e)
			{
				Logger.DoLog("NozzleTipFeatureEllipse.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (result != null) Logger.DoLog("NozzleTipFeatureEllipse[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
				else Logger.DoLog("NozzleTipFeatureEllipse[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Same wrapper as FindObject, inside a logging context scope, around
		/// InternalFindObjectDeep.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject result = null;
				if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleTipFeatureEllipse[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				try
				{
					result = InternalFindObjectDeep(nOid);
					return result;
				}
				catch (Exception e)
				{
					Logger.DoLog("NozzleTipFeatureEllipse.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					if (result != null) Logger.DoLog("NozzleTipFeatureEllipse[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
					else Logger.DoLog("NozzleTipFeatureEllipse[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
		}

		/// <summary>
		/// Collects the server objects below this one into dictServerObjects, with logging around
		/// the internal call.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// Checked before the try block, so a null dictionary is not logged as a lookup
				// failure. It also means the finally block, which reads Count, never sees null.
				if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

				if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleTipFeatureEllipse[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					return;
				}
				catch (Exception e)
				{
					Logger.DoLog("NozzleTipFeatureEllipse.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					// The logged count is the size of the whole dictionary after the call,
					// including any entries the caller passed in.
					Logger.DoLog("NozzleTipFeatureEllipse[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Appends this object and its sub-objects to childObjects. A null list fails before the
		/// try block, so it is not logged.
		/// </summary>
		public override  void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("NozzleTipFeatureEllipse.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Adds logging around InternalFindServerObject. This object is never the match itself,
		/// because the internal method goes straight to the base hook.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject result = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleTipFeatureEllipse[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			try
			{
				result = InternalFindServerObject(nServerObjectId);
				return result;
			}
			catch (Exception e)
			{
				Logger.DoLog("NozzleTipFeatureEllipse.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (result != null) Logger.DoLog("NozzleTipFeatureEllipse[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
				else Logger.DoLog("NozzleTipFeatureEllipse[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// The result is logged in the finally block; if the internal check throws, the logged
		/// value is false.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleTipFeatureEllipse[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			bool result = false;
			try
			{
				result = InternalIsReferencedInHierarchy(nOid);
				return result;
			}
			catch (Exception e)
			{
				Logger.DoLog("NozzleTipFeatureEllipse.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("NozzleTipFeatureEllipse[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
			}
			}
		}

		/// <summary>
		/// Restores a property from the first entry of the undo operation only; other entries are
		/// not read. The value is written straight to the backing field, with no service call, no
		/// transaction and no new rollback record.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty up = operation[0];
			PropertyId propertyId = up.Id;
			object value = up.Value;
			// The stored value must have the field's type (string, bool, double or Color) or the
			// cast throws. A null value in a bool, double or Color case also throws when it is
			// unboxed.
			switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) propertyId)
			{
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureEllipse_Name:
				// The log shows the current field value first and the value being restored second.
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldName + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
				var origName = _fieldName;
				_fieldName = (string) value;
				value = origName;
				break; 
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureEllipse_Usage:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUsage + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
				var origUsage = _fieldUsage;
				_fieldUsage = (string) value;
				value = origUsage;
				break; 
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureEllipse_FeatureIsBright:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFeatureIsBright + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
				var origFeatureIsBright = _fieldFeatureIsBright;
				_fieldFeatureIsBright = (bool) value;
				value = origFeatureIsBright;
				break; 
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureEllipse_SizeX:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
				var origSizeX = _fieldSizeX;
				_fieldSizeX = (double) value;
				value = origSizeX;
				break; 
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureEllipse_SizeY:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
				var origSizeY = _fieldSizeY;
				_fieldSizeY = (double) value;
				value = origSizeY;
				break; 
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureEllipse_SizeTolX:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeTolX + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
				var origSizeTolX = _fieldSizeTolX;
				_fieldSizeTolX = (double) value;
				value = origSizeTolX;
				break; 
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureEllipse_SizeTolY:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeTolY + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
				var origSizeTolY = _fieldSizeTolY;
				_fieldSizeTolY = (double) value;
				value = origSizeTolY;
				break; 
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureEllipse_Clipped:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldClipped + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
				var origClipped = _fieldClipped;
				_fieldClipped = (bool) value;
				value = origClipped;
				break; 
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureEllipse_Color:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
				var origColor = _fieldColor;
				_fieldColor = (System.Drawing.Color) value;
				value = origColor;
				break; 
			// Property ids outside this class go to the custom undo hook.
			default:
				value = OnCustomUndo(propertyId, value);
				break;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		/// <summary>
		/// Checks this object's own OID before asking the base hook. For example, with OID_Long
		/// 1042, a search for 1042 returns this at once without reaching the hook.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if (OID_Long == nOid) return this;
				return OnInternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("NozzleTipFeatureEllipse.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Same self-check as InternalFindObject, then the deep base hook.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				if (OID_Long == nOid) return this;
				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("NozzleTipFeatureEllipse.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// There is no self-check, because matching is by server object id; the search goes
		/// straight to the base hook.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("NozzleTipFeatureEllipse.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
			// The level is raised by one before the hook, so a call made with 0 passes 1 down.
			nHierarchyLevel++;
			OnInternalGetChildServerObjects(
			bOnlyIncludeLoaded,
			nHierarchyLevel,
			dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("NozzleTipFeatureEllipse.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before the hook runs, so in the list it comes ahead of
				// anything the hook appends.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("NozzleTipFeatureEllipse.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Returns true at once when the OID is this object's own; otherwise the base hook
				// decides.
				if (OID_Long == nOid) return true;
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("NozzleTipFeatureEllipse.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
	}
}
