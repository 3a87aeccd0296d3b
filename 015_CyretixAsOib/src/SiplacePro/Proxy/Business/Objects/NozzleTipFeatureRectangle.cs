using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Specialized;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.DataContracts;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Queries;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;


using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using NozzleTipFeatureRectangleContractData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureRectangle;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// NozzleTipFeatureRectangle feature.
	/// SiplacePro.Impl.ObjectModel.Business.Kernel.ServerSettingsRelated.NozzleTipFeatureDefinition.NozzleTipFeatureRectangle
	/// </summary>
	[Serializable]
	public sealed class NozzleTipFeatureRectangle : NonServerObjectBase,
		IDeserializationCallback, IProxy, IUndo
	{

		/// <summary>
		/// Handles the deserialization callback notification.
		/// Should be called after the object has been deserialized by remoting library.
		/// Restores all object relations.
		/// </summary>
		/// <param name="sender">
		/// "sender" parameter is not used.
		/// </param>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			// The session must be attached before the cache is touched, since the cache belongs to
			// the session.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null)
			{
				// for static objects, we need to update the cache with session instance
				if (this.IsResourceObject == true)
					_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			// find parent and set it for this object
			// find children and set parent and associated OIDs
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Name of the feature
		/// </summary>
		private string _fieldName = "";
		/// <summary>
		/// Name of the feature
		/// </summary>
		private string _fieldUsage = "";
		/// <summary>
		/// Specifies if lead is brighter than background (contrast)
		/// </summary>
		private bool _fieldFeatureIsBright = true;
		/// <summary>
		/// Length of the feature
		/// </summary>
		private double _fieldSizeX = 2;
		/// <summary>
		/// Width of the feature.
		/// </summary>
		private double _fieldSizeY = 0.15;
		/// <summary>
		/// Permissible width tolerance of a nozzle tip feature permitted by the vision system (in mm's).
		/// </summary>
		private double _fieldSizeTolX = 0.2;
		/// <summary>
		/// Permissible width tolerance of a nozzle tip feature permitted by the vision system (in mm's).
		/// </summary>
		private double _fieldSizeTolY = 0.05;
		/// <summary>
		/// Rounding of rectangle corners, similar to rectangle fiducial
		/// </summary>
		private double _fieldRounding = 0;

		/// <summary>
		/// Changes an object's color
		/// </summary>
		private System.Drawing.Color _fieldColor;

		#region Initialization

		/// <summary>
		/// Instantiates a new instance of the <see cref="NozzleTipFeatureRectangle" /> class.
		/// </summary>
		/// <remarks>
		/// Obsolete: This constructor only works when connecting to one SPI adapter. Please 
		/// use NozzleTipFeatureRectangle(ProxyArch.Session session) if you are connecting to 
		/// more than one adapter.
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleTipFeatureRectangle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public NozzleTipFeatureRectangle()
		{
			using (new Log4NetRuntimeContextScope("NozzleTipFeatureRectangle()"))
			{
				if (Logger.IsDebugEnabled == true)
					Logger.DoLog("Starting NozzleTipFeatureRectangle()");

				#region ASF CUSTOM CODE, FOR: ReliableChannel

				int i_ = 0;

				// The constructors load from the server while holding the object lock and retry in
				// the same way as the setters.
				lock (this.LockObject)
				{

					while (i_ < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (this.SessionInstance.IsServiceAlive == false &&
								this.SessionInstance.IsInitializing == false)
							{
								// This can potentially wait for the service timeout.
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i_);
							}
							else
							{
								// The server creates the object and returns its data. The session
								// is marked alive only after loading succeeds.
								this.LoadData(this.GetChannel().Create());
								this.SessionInstance.IsServiceAlive = true;

								// exit here
								return;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("NozzleTipFeatureRectangle(): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					} // end while retry

					// Reached only when every attempt has failed without an exception. The
					// constructor then returns normally with no server data loaded.
					return;
				}// lock

				#endregion

			}
		}
		
		/// <summary>
		/// Instantiates a new instance of the <see cref="NozzleTipFeatureRectangle" /> class.
		/// </summary>
		/// <param name="session">The session object (object manager).</param>
		public NozzleTipFeatureRectangle(ProxyArch.Session session)
			: base(session)
		{
			using (new Log4NetRuntimeContextScope("NozzleTipFeatureRectangle(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled == true)
					Logger.DoLog("Starting NozzleTipFeatureRectangle()");

				#region ASF CUSTOM CODE, FOR: ReliableChannel

				int i_ = 0;

				lock (this.LockObject)
				{

					while (i_ < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (this.SessionInstance.IsServiceAlive == false &&
								this.SessionInstance.IsInitializing == false)
							{
								// This can potentially wait for the service timeout.
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i_);
							}
							else
							{
								this.LoadData(this.GetChannel().Create());
								this.SessionInstance.IsServiceAlive = true;

								// exit here
								return;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("NozzleTipFeatureRectangle(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					} // end while retry

					return;
				}// lock

				#endregion
			}
		}
		
		/// <summary>
		/// Instantiate a new instance of the <see cref="NozzleTipFeatureRectangle" /> class.
		/// For internal project use only!
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="parent">The parent.</param>
		/// <param name="session">The session instance.</param>		
		internal NozzleTipFeatureRectangle(NozzleTipFeatureRectangleContractData data, IObject parent, ProxyArch.Session session)
			: base(session)
		{
			// The parent is set before loading and the cache entry is added after it, so the entry
			// is keyed by the OID that the load sets.
			SetParent(parent, true, true);
			LoadData(data);
            AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Instantiate a new instance of the <see cref="NozzleTipFeatureRectangle" /> class.
		/// For internal project use only!
		/// </summary>
		/// <param name="data">The data of the object.</param>
		/// <param name="parent">The parent.</param>
		/// <param name="aid">The association id.</param>
		/// <param name="session">The session instance the object belongs to.</param>		
		internal NozzleTipFeatureRectangle(NozzleTipFeatureRectangleContractData data, IObject parent, AssociationId aid, ProxyArch.Session session)
			: base(session)
		{
			SetParent(parent, false, true);

			LoadData(data);
			// The association id is assigned after LoadData, so nothing the load does can
			// overwrite it.
			_aid = aid;

            AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="NozzleTipFeatureRectangle" /> class.
		/// For internal project use only.
		/// </summary>
		/// <param name="parent">The parent.</param>
		/// <param name="notificationCreate">The create notification.</param>
		/// <param name="session">The session.</param>
		internal NozzleTipFeatureRectangle(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
			: base(session, notificationCreate)
		{
			this.SetParent(parent, false, true);

			UpdateObjectType(ObjectType.NozzleTipFeatureRectangle);
			// A create notification may carry initial values. If it does, they are applied before
			// the object is marked loaded.
			if (notificationCreate.NotificationUpdate != null)
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			// This object is marked loaded even though no server data was read. The field defaults
			// stand until notifications arrive.
			IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Instantiate a new instance of the <see cref="NozzleTipFeatureRectangle" /> class.
		/// For internal project use only!
		/// </summary>
		/// <param name="parent">The parent.</param>
		/// <param name="aid">The association id.</param>
		/// <param name="session">The session.</param>
		internal NozzleTipFeatureRectangle(IObject parent, AssociationId aid, ProxyArch.Session session)
			: base(session)
		{
			this.SetParent(parent, false, true);

			UpdateObjectType(ObjectType.NozzleTipFeatureRectangle);
			_aid = aid;
			IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

		#endregion

		#region Load...
		/// <summary>
		/// Loads from base <see cref="ObjectBase" />.
		/// </summary>
		/// <param name="data">The data.</param>
		internal override void LoadDataFromBase(ObjectBase data)
		{
			NozzleTipFeatureRectangleContractData data_ = data as NozzleTipFeatureRectangleContractData;
			if (data_ != null)
				LoadData(data_);
		}

		/// <summary>
		/// Loads the data.</summary>
		/// <param name="data">The data.</param>
		internal void LoadData(NozzleTipFeatureRectangleContractData data)
		{
			lock (LockObject)
			{
				// Once a resource object has been loaded, later loads are ignored, so a reload
				// cannot overwrite shared static data.
				if (IsLoaded == true && this.IsResourceObject == true)
					return;

				Logger.DoLog("Loading NozzleTipFeatureRectangle with OID: {0}", data.OID_Long);

				// The object stays marked unloaded for the whole load. An exception part way
				// through leaves it unloaded.
				IsLoaded = false;

				// Bug 21002 - Useful in shared project scenarios.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];

				SetOid(data.OID_Long);

				base.LoadData(data);
				// The cache entry is added before the property fields are copied, so a lookup
				// during the load can see a partly filled object.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// Value type begin
				_fieldName = data.Name;
				_fieldUsage = data.Usage;
				_fieldFeatureIsBright = data.FeatureIsBright;
				_fieldSizeX = data.SizeX;
				_fieldSizeY = data.SizeY;
				_fieldSizeTolX = data.SizeTolX;
				_fieldSizeTolY = data.SizeTolY;
				_fieldRounding = data.Rounding;

                _fieldColor = data.Color;

				// Value type end				

				if (this.IsResourceObject == true)
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

				// Set ObjectType to we subtype is set
				UpdateObjectType(ObjectType.NozzleTipFeatureRectangle);					

				// Runs after all fields and the object type are set, so a custom hook sees the
				// complete state.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}

		#endregion

		#region Reload

		/// <summary>
		/// Reloads this instance. Object's data is refreshed from database.
		/// Transient data is not saved!
		/// </summary>
		public override void Reload()
		{
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled == true)
					Logger.DoLog("Starting NozzleTipFeatureRectangle.Reload()");

				#region ASF CUSTOM CODE, FOR: ReliableChannel

				int i_ = 0;

				lock (this.LockObject)
				{

					while (i_ < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (this.SessionInstance.IsServiceAlive == false &&
								this.SessionInstance.IsInitializing == false)
							{
								// This can potentially wait for the service timeout.
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i_);
							}
							else
							{
								// The server returns fresh data. LoadData then replaces every
								// field, and any unsaved local value is lost.
								NozzleTipFeatureRectangleContractData data_ = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
								this.LoadData(data_);
								this.SessionInstance.IsServiceAlive = true;

								// exit here
								return;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("NozzleTipFeatureRectangle.Reload(): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					} // end while retry

					// Reached only when all retries fail without an exception. Reload then returns
					// with the old data unchanged.
					return;
				}// lock

				#endregion

			}
		}

		#endregion

		#region NozzleTipFeatureRectangle Properties from NozzleTipFeatureRectangle
			
		/// <summary>
		/// Name of the feature
		/// </summary>
		[RangeValue(50)]
		[DefaultValue("")]
		[Documentation("Name of the feature")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string Name
		{
			get { return _fieldName; }
			set
			{ 
				using (new Log4NetRuntimeContextScope("set_string Name"))
				{ 
					// Equal values return before any transaction or server call, so assigning the
					// current value costs no round trip and adds no undo entry. The comparison
					// calls Equals on the field, so the field must not be null.
					if (_fieldName.Equals(value))
						return;

					using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
					{

						#region ASF CUSTOM CODE, FOR: ReliableChannel

						int i_ = 0;

						// The lock is held across all retries, including liveness checks that may
						// wait for the service timeout. Other threads using this object block for
						// that whole time.
						lock (this.LockObject)
						{

							// The counter advances only through the ref argument of the helper
							// calls. A successful write breaks out after one pass. If every
							// attempt fails without an exception escaping, the loop simply ends:
							// the field keeps its old value and the scope below is still
							// committed.
							while (i_ < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// While the session is initializing, the server is called even
									// if it is not yet marked alive.
									if (this.SessionInstance.IsServiceAlive == false &&
										this.SessionInstance.IsInitializing == false)
									{
										// This can potentially wait for the service timeout.
										ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i_);
									}
									else
									{
										// The server is written first and the local field second,
										// so the proxy never shows a value the server refused. If
										// the call throws, the field stays unchanged.
										GetChannel().set_Name_Long(this.OID_Long, ParentId_Long, ServerObjectId, value);
										// The old value is recorded only after the server accepted
										// the new one. A change that never reached the server
										// therefore leaves nothing to undo. The record must also
										// be taken before the field is overwritten, or the undo
										// entry would hold the new value.
										RollbackManager.Set(_fieldName, PropertyId.NozzleTipFeatureRectangle_Name, this);
										_fieldName = value;
										this.SessionInstance.IsServiceAlive = true;

										// exit inner while loop
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("NozzleTipFeatureRectangle:string Name: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							} // end while retry
						}// lock

						#endregion
						
						// The commit is reached both after a successful write and after the
						// retries run out.
						ts.Commit();
					}
				}
			}
		}
			
		/// <summary>
		/// Name of the feature
		/// </summary>
		[RangeValue(50)]
		[DefaultValue("")]
		[Documentation("Name of the feature")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string Usage
		{
			get { return _fieldUsage; }
			set
			{ 
				using (new Log4NetRuntimeContextScope("set_string Usage"))
				{ 
					if (_fieldUsage.Equals(value))
						return;

					using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
					{

						#region ASF CUSTOM CODE, FOR: ReliableChannel

						int i_ = 0;

						lock (this.LockObject)
						{

							while (i_ < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (this.SessionInstance.IsServiceAlive == false &&
										this.SessionInstance.IsInitializing == false)
									{
										// This can potentially wait for the service timeout.
										ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i_);
									}
									else
									{
										GetChannel().set_Usage_Long(this.OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldUsage, PropertyId.NozzleTipFeatureRectangle_Usage, this);
										_fieldUsage = value;
										this.SessionInstance.IsServiceAlive = true;

										// exit inner while loop
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("NozzleTipFeatureRectangle:string Usage: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							} // end while retry
						}// lock

						#endregion
						
						ts.Commit();
					}
				}
			}
		}
			
		/// <summary>
		/// Specifies if lead is brighter than background (contrast)
		/// </summary>
		[DefaultValue(true)]
		[Documentation("Specifies if lead is brighter than background (contrast)")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool FeatureIsBright
		{
			get { return _fieldFeatureIsBright; }
			set
			{ 
				using (new Log4NetRuntimeContextScope("set_bool FeatureIsBright"))
				{ 
					if (_fieldFeatureIsBright.Equals(value))
						return;

					using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
					{

						#region ASF CUSTOM CODE, FOR: ReliableChannel

						int i_ = 0;

						lock (this.LockObject)
						{

							while (i_ < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (this.SessionInstance.IsServiceAlive == false &&
										this.SessionInstance.IsInitializing == false)
									{
										// This can potentially wait for the service timeout.
										ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i_);
									}
									else
									{
										GetChannel().set_FeatureIsBright_Long(this.OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldFeatureIsBright, PropertyId.NozzleTipFeatureRectangle_FeatureIsBright, this);
										_fieldFeatureIsBright = value;
										this.SessionInstance.IsServiceAlive = true;

										// exit inner while loop
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("NozzleTipFeatureRectangle:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							} // end while retry
						}// lock

						#endregion
						
						ts.Commit();
					}
				}
			}
		}
			
		/// <summary>
		/// Length of the feature
		/// </summary>
		[RangeValue(0, 1000)]
		[DefaultValue(2)]
		[Documentation("Length of the feature")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeX
		{
			get { return _fieldSizeX; }
			set
			{ 
				using (new Log4NetRuntimeContextScope("set_double SizeX"))
				{ 
					// Double.Equals treats NaN as equal to NaN, so assigning NaN twice sends it
					// only once. It also treats 0.0 and -0.0 as equal, so changing between them is
					// never sent.
					if (_fieldSizeX.Equals(value))
						return;

					using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
					{

						#region ASF CUSTOM CODE, FOR: ReliableChannel

						int i_ = 0;

						lock (this.LockObject)
						{

							while (i_ < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (this.SessionInstance.IsServiceAlive == false &&
										this.SessionInstance.IsInitializing == false)
									{
										// This can potentially wait for the service timeout.
										ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i_);
									}
									else
									{
										GetChannel().set_SizeX_Long(this.OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldSizeX, PropertyId.NozzleTipFeatureRectangle_SizeX, this);
										_fieldSizeX = value;
										this.SessionInstance.IsServiceAlive = true;

										// exit inner while loop
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("NozzleTipFeatureRectangle:double SizeX: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							} // end while retry
						}// lock

						#endregion
						
						ts.Commit();
					}
				}
			}
		}
			
		/// <summary>
		/// Width of the feature.
		/// </summary>
		[RangeValue(0, 1000)]
		[DefaultValue(.15)]
		[Documentation("Width of the feature.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeY
		{
			get { return _fieldSizeY; }
			set
			{ 
				using (new Log4NetRuntimeContextScope("set_double SizeY"))
				{ 
					if (_fieldSizeY.Equals(value))
						return;

					using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
					{

						#region ASF CUSTOM CODE, FOR: ReliableChannel

						int i_ = 0;

						lock (this.LockObject)
						{

							while (i_ < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (this.SessionInstance.IsServiceAlive == false &&
										this.SessionInstance.IsInitializing == false)
									{
										// This can potentially wait for the service timeout.
										ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i_);
									}
									else
									{
										GetChannel().set_SizeY_Long(this.OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldSizeY, PropertyId.NozzleTipFeatureRectangle_SizeY, this);
										_fieldSizeY = value;
										this.SessionInstance.IsServiceAlive = true;

										// exit inner while loop
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("NozzleTipFeatureRectangle:double SizeY: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							} // end while retry
						}// lock

						#endregion
						
						ts.Commit();
					}
				}
			}
		}
			
		/// <summary>
		/// Permissible width tolerance of a nozzle tip feature permitted by the vision system (in mm's).
		/// </summary>
		[RangeValue(0, 100)]
		[DefaultValue(.2)]
		[Documentation("Permissible width tolerance of a nozzle tip feature permitted by the vision system (in mm's).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeTolX
		{
			get { return _fieldSizeTolX; }
			set
			{ 
				using (new Log4NetRuntimeContextScope("set_double SizeTolX"))
				{ 
					if (_fieldSizeTolX.Equals(value))
						return;

					using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
					{

						#region ASF CUSTOM CODE, FOR: ReliableChannel

						int i_ = 0;

						lock (this.LockObject)
						{

							while (i_ < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (this.SessionInstance.IsServiceAlive == false &&
										this.SessionInstance.IsInitializing == false)
									{
										// This can potentially wait for the service timeout.
										ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i_);
									}
									else
									{
										GetChannel().set_SizeTolX_Long(this.OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldSizeTolX, PropertyId.NozzleTipFeatureRectangle_SizeTolX, this);
										_fieldSizeTolX = value;
										this.SessionInstance.IsServiceAlive = true;

										// exit inner while loop
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("NozzleTipFeatureRectangle:double SizeTolX: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							} // end while retry
						}// lock

						#endregion
						
						ts.Commit();
					}
				}
			}
		}
			
		/// <summary>
		/// Permissible width tolerance of a nozzle tip feature permitted by the vision system (in mm's).
		/// </summary>
		[RangeValue(0, 100)]
		[DefaultValue(.05)]
		[Documentation("Permissible width tolerance of a nozzle tip feature permitted by the vision system (in mm's).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeTolY
		{
			get { return _fieldSizeTolY; }
			set
			{ 
				using (new Log4NetRuntimeContextScope("set_double SizeTolY"))
				{ 
					if (_fieldSizeTolY.Equals(value))
						return;

					using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
					{

						#region ASF CUSTOM CODE, FOR: ReliableChannel

						int i_ = 0;

						lock (this.LockObject)
						{

							while (i_ < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (this.SessionInstance.IsServiceAlive == false &&
										this.SessionInstance.IsInitializing == false)
									{
										// This can potentially wait for the service timeout.
										ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i_);
									}
									else
									{
										GetChannel().set_SizeTolY_Long(this.OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldSizeTolY, PropertyId.NozzleTipFeatureRectangle_SizeTolY, this);
										_fieldSizeTolY = value;
										this.SessionInstance.IsServiceAlive = true;

										// exit inner while loop
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("NozzleTipFeatureRectangle:double SizeTolY: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							} // end while retry
						}// lock

						#endregion
						
						ts.Commit();
					}
				}
			}
		}
			
		/// <summary>
		/// Rounding of rectangle corners, similar to rectangle fiducial
		/// </summary>
		[RangeValue(0, 150)]
		[DefaultValue(0)]
		[Documentation("Rounding of rectangle corners, similar to rectangle fiducial")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Rounding
		{
			get { return _fieldRounding; }
			set
			{ 
				using (new Log4NetRuntimeContextScope("set_double Rounding"))
				{ 
					if (_fieldRounding.Equals(value))
						return;

					using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
					{

						#region ASF CUSTOM CODE, FOR: ReliableChannel

						int i_ = 0;

						lock (this.LockObject)
						{

							while (i_ < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (this.SessionInstance.IsServiceAlive == false &&
										this.SessionInstance.IsInitializing == false)
									{
										// This can potentially wait for the service timeout.
										ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i_);
									}
									else
									{
										GetChannel().set_Rounding_Long(this.OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldRounding, PropertyId.NozzleTipFeatureRectangle_Rounding, this);
										_fieldRounding = value;
										this.SessionInstance.IsServiceAlive = true;

										// exit inner while loop
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("NozzleTipFeatureRectangle:double Rounding: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							} // end while retry
						}// lock

						#endregion
						
						ts.Commit();
					}
				}
			}
		}

        /// <summary>
        /// Changes an object's color
        /// </summary>
        [Documentation("Changes an object's color")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public System.Drawing.Color Color
        {
            get { return _fieldColor; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_System.Drawing.Color Color"))
                {
                    // Color.Equals compares the name and the known-colour state as well as the
                    // ARGB value. Color.Red and Color.FromArgb(255, 255, 0, 0), for example, are
                    // not equal, so switching between them still goes to the server.
                    if (_fieldColor.Equals(value))
                        return;

                    using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
                    {

                        #region ASF CUSTOM CODE, FOR: ReliableChannel

                        int i_ = 0;

                        lock (this.LockObject)
                        {

                            while (i_ < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false &&
                                        this.SessionInstance.IsInitializing == false)
                                    {
                                        // This can potentially wait for the service timeout.
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i_);
                                    }
                                    else
                                    {
                                        GetChannel().set_Color_Long(this.OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldColor, PropertyId.NozzleTipFeatureRectangle_Color, this);
                                        _fieldColor = value;
                                        this.SessionInstance.IsServiceAlive = true;

                                        // exit inner while loop
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("NozzleTipFeatureRectangle:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } // end while retry
                        }// lock

                        #endregion

                        ts.Commit();
                    }
                }
            }
        }
		
		/// <summary>
		/// Type of feature defined (left aligned or alignment mark rectangle)
		/// </summary>
		[Model(false)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleTipFeatureType FeatureType
		{
			// The value is not cached. Every read is a server call under the object lock, with the
			// same retry rules as the setters.
			get 
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.NozzleTipFeatureType FeatureType"))
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleTipFeatureType proxyRetVal = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleTipFeatureType.Undefined;

					#region ASF CUSTOM CODE, FOR: ReliableChannel

					int i_ = 0;

					// Without a session no call is made and Undefined is returned.
					if (this.SessionInstance != null) {

						lock (this.LockObject)
						{

							while (i_ < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (this.SessionInstance.IsServiceAlive == false &&
										this.SessionInstance.IsInitializing == false)
									{
										// This can potentially wait for the service timeout.
										ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i_);
									}
									else
									{
										// The server's int is cast to the enum without a check, so
										// a number the enum does not define comes through as is.
										proxyRetVal = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleTipFeatureType)this.GetChannel().get_FeatureType_Int_Long(this.OID_Long, ParentId_Long, ServerObjectId);
										this.SessionInstance.IsServiceAlive = true;

										// exit inner while loop
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("NozzleTipFeatureRectangle:ProxyBizTypes.NozzleTipFeatureType FeatureType: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							} // end while retry
						}// lock
					} // endif used _session
					#endregion

					// If all retries fail without an exception, this is still Undefined.
					return proxyRetVal;
				}
			}
		}
		
		#endregion

		#region Entity Functions

		/// <summary>
		/// Call on Server to update when an Association is changed.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled == true)
					Logger.DoLog("Starting NozzleTipFeatureRectangle.OnUpdatedAssociation()");

				#region ASF CUSTOM CODE, FOR: ReliableChannel

				int i_ = 0;

				lock (this.LockObject)
				{

					while (i_ < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (this.SessionInstance.IsServiceAlive == false &&
								this.SessionInstance.IsInitializing == false)
							{
								// This can potentially wait for the service timeout.
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i_);
							}
							else
							{
								// The association id is sent to the server as its int value.
								this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)_aid);
								this.SessionInstance.IsServiceAlive = true;

								// exit here
								return;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i_, e, this.SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("NozzleTipFeatureRectangle.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					} // end while retry

					return;
				}// lock

				#endregion

			}
		}

		/// <summary>
		/// Gets the channel.
		/// </summary>
		/// <returns></returns>
		private INozzleTipFeatureRectangle GetChannel()
		{
			// The channel is looked up for every call through the session, never stored on the
			// object.
			return SessionManager.GetChannel<INozzleTipFeatureRectangle>("INozzleTipFeatureRectangle", this.SessionInstance);
		}

		#endregion

		#region IProxy implementation

		/// <summary>
		/// Gets the proxy.
		/// </summary>
		/// <returns></returns>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		#region Common methods

		/// <summary>
		/// Performs actions defined by object when being created.
		/// </summary>
		/// <param name="notificationCreate">The create notification containing the data.</param>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The association id is cast from the notification's int without any check.
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Processes the deletion of a server object.
		/// </summary>
		/// <returns>
		///    <c>true</c> if the specified object OID is found, otherwise <c>false</c>.
		///</returns>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Processes the update notification.
		/// </summary>
		/// <param name="notificationUpdate">The update notification.</param>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;

				switch (((PropertyId)packet.PropertyId_Int))
				{
					case PropertyId.NozzleTipFeatureRectangle_Name:
						// Each property update goes through the versioned setter with the packet's
						// version. Undo and rollback are not involved.
						base.SetVersionAndUpdate<string>(PropertyId.NozzleTipFeatureRectangle_Name, version, ref _fieldName, (string)packet.NewValue);
						break;
					case PropertyId.NozzleTipFeatureRectangle_Usage:
						base.SetVersionAndUpdate<string>(PropertyId.NozzleTipFeatureRectangle_Usage, version, ref _fieldUsage, (string)packet.NewValue);
						break;
					case PropertyId.NozzleTipFeatureRectangle_FeatureIsBright:
						base.SetVersionAndUpdate<bool>(PropertyId.NozzleTipFeatureRectangle_FeatureIsBright, version, ref _fieldFeatureIsBright, (bool)packet.NewValue);
						break;
					case PropertyId.NozzleTipFeatureRectangle_SizeX:
						base.SetVersionAndUpdate<double>(PropertyId.NozzleTipFeatureRectangle_SizeX, version, ref _fieldSizeX, (double)packet.NewValue);
						break;
					case PropertyId.NozzleTipFeatureRectangle_SizeY:
						base.SetVersionAndUpdate<double>(PropertyId.NozzleTipFeatureRectangle_SizeY, version, ref _fieldSizeY, (double)packet.NewValue);
						break;
					case PropertyId.NozzleTipFeatureRectangle_SizeTolX:
						base.SetVersionAndUpdate<double>(PropertyId.NozzleTipFeatureRectangle_SizeTolX, version, ref _fieldSizeTolX, (double)packet.NewValue);
						break;
					case PropertyId.NozzleTipFeatureRectangle_SizeTolY:
						base.SetVersionAndUpdate<double>(PropertyId.NozzleTipFeatureRectangle_SizeTolY, version, ref _fieldSizeTolY, (double)packet.NewValue);
						break;
					case PropertyId.NozzleTipFeatureRectangle_Rounding:
						base.SetVersionAndUpdate<double>(PropertyId.NozzleTipFeatureRectangle_Rounding, version, ref _fieldRounding, (double)packet.NewValue);
						break;
                    case PropertyId.NozzleTipFeatureRectangle_Color:

                        // Colour packets carry their value in ColorValue, not in NewValue. The
                        // field is assigned directly, and the version is not passed on.
                        _fieldColor = packet.ColorValue;

                        break;
					default:
						// Unknown property ids go to the custom handler, so extensions can receive
						// their own packets.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		/// <summary>
		/// Finds the child object based on the given OID and returns it if found.
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns>
		/// Object reference if found; otherwise <c>null</c>.
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Widening int to long loses nothing, so the long overload gives the same result.
			return FindObject((long)nOid);
		}
		
		/// <summary>
		/// Finds the child object based on the given OID and returns it if found.
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns>
		/// Object reference if found; otherwise <c>null</c>.
		/// </returns>
		public override IObject FindObject(long nOid)
		{
			IObject obj = null;

			if (Logger.IsDebugEnabled == true)
				Logger.DoLog("Starting NozzleTipFeatureRectangle[{1}]:FindObject({0})", nOid, OID_Long);

			try
			{
				obj = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("NozzleTipFeatureRectangle.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Logged in the finally block, so a lookup that throws is also logged as not
				// found.
				if (obj != null)
					Logger.DoLog("NozzleTipFeatureRectangle[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
				else
					Logger.DoLog("NozzleTipFeatureRectangle[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}

			return obj;
		}
		
		/// <summary>
		/// Finds the object based on given OID. This version goes through the whole tree
		/// until it finds the object (use at server level).
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns>Object if found; otherwise <c>null</c>.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		
		/// <summary>
		/// Finds the object based on given OID. This version goes through the whole tree
		/// until it finds the object (use at server level).
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns>Object if found; otherwise <c>null</c>.</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject obj = null;

				if (Logger.IsDebugEnabled == true)
					Logger.DoLog("Starting NozzleTipFeatureRectangle[{1}]:FindObjectDeep({0})", nOid, OID_Long);

				try
				{
					obj = InternalFindObjectDeep(nOid);
				}
				catch (Exception e)
				{
					Logger.DoLog("NozzleTipFeatureRectangle.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					if (obj != null)
						Logger.DoLog("NozzleTipFeatureRectangle[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
					else
						Logger.DoLog("NozzleTipFeatureRectangle[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}

				return obj;
			}
		}

		/// <summary>
		/// Gets the child server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Flag to indicate to only include loaded objects.</param>
		/// <param name="nHierarchyLevel">Hierarchy leve indicating the parent nesting number.</param>
		/// <param name="dictServerObjects">Dictionary containing all server objects with hierarchy nesting number.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// The argument is checked first because the finally block below reads its Count.
				if (dictServerObjects == null)
					throw new ArgumentNullException("dictServerObjects");

				if (Logger.IsDebugEnabled == true)
					Logger.DoLog("Starting NozzleTipFeatureRectangle[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception e)
				{
					Logger.DoLog("NozzleTipFeatureRectangle.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					// The count is logged even when collecting fails, and it includes entries that
					// were already there before the call.
					Logger.DoLog("NozzleTipFeatureRectangle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}

				return;
			}
		}
		
		/// <summary>
		/// Gets the child objects.
		/// </summary>
		/// <param name="childObjects">The child objects.</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("NozzleTipFeatureRectangle.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		/// <summary>
		/// Finds the server object based on given OID. This version goes through the whole tree
		//	until it finds the object (use at server level).
		/// </summary>
		/// <param name="nServerObjectId">The n server object id.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		
		/// <summary>
		/// Finds the server object based on given OID. This version goes through the whole tree
		//	until it finds the object (use at server level).
		/// </summary>
		/// <param name="nServerObjectId">The n server object id.</param>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject obj = null;

			if (Logger.IsDebugEnabled == true)
				Logger.DoLog("Starting NozzleTipFeatureRectangle[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

			try
			{
				obj = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("NozzleTipFeatureRectangle.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (obj != null)
					Logger.DoLog("NozzleTipFeatureRectangle[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
				else
					Logger.DoLog("NozzleTipFeatureRectangle[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}

			return obj;
		}
		
		/// <summary>
		/// Determines whether an object is referenced by finding
		/// a matching OID.
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns>
		///   <c>true</c> if the specified Oid is in hierarchy; otherwise, <c>false</c>.
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		
		/// <summary>
		/// Determines whether an object is referenced by finding
		/// a matching OID.
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns>
		///    <c>true</c> if the specified Oid is in hierarchy; otherwise, <c>false</c>.
		/// </returns>
		public override Boolean IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				Boolean retVal = false;

				if (Logger.IsDebugEnabled == true)
					Logger.DoLog("Starting NozzleTipFeatureRectangle[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

				try
				{
					retVal = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception e)
				{
					Logger.DoLog("NozzleTipFeatureRectangle.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					Logger.DoLog("NozzleTipFeatureRectangle[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
				}

				return retVal;
			}
		}
		
		#endregion
		#region Undo
		/// <summary>
		/// Undoes a single property change on this proxy only: the recorded value is written back
		/// into the backing field, and nothing is sent to the server. Only the first entry of the
		/// operation is read, so an operation is expected to carry one property.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// An operation with no entries fails here before any field is touched.
			UndoProperty up_ = operation[0];
			PropertyId property_ = up_.Id;
			Object value_ = up_.Value;

			switch (property_)
			{

				case PropertyId.NozzleTipFeatureRectangle_Name:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + property_.ToString() + "] Value ] [" + _fieldName + "] Orig Value = [" + value_ + "].", "Undo");
						
					String swapString = _fieldName;
					// The stored value must be of the property's exact type. A boxed value of any
					// other type throws InvalidCastException and the field keeps its current
					// value.
					_fieldName = (String)value_;
					value_ = swapString;
					break;
				}
				case PropertyId.NozzleTipFeatureRectangle_Usage:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + property_.ToString() + "] Value ] [" + _fieldUsage + "] Orig Value = [" + value_ + "].", "Undo");
						
					String swapString = _fieldUsage;
					_fieldUsage = (String)value_;
					value_ = swapString;
					break;
				}
				case PropertyId.NozzleTipFeatureRectangle_FeatureIsBright:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + property_.ToString() + "] Value ] [" + _fieldFeatureIsBright.ToString() + "] Orig Value = [" + value_ + "].", "Undo");
						
					Object swapObject = _fieldFeatureIsBright;
					// Unboxing needs a boxed Boolean. A boxed int or string, for example, throws
					// rather than converting.
					_fieldFeatureIsBright = (Boolean)value_;
					value_ = swapObject;
					break;
				}
				case PropertyId.NozzleTipFeatureRectangle_SizeX:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + property_.ToString() + "] Value ] [" + _fieldSizeX.ToString() + "] Orig Value = [" + value_ + "].", "Undo");
						
					Object swapObject = _fieldSizeX;
					// Unboxing needs a boxed Double. A boxed int such as 2 throws
					// InvalidCastException, although 2.0 would work.
					_fieldSizeX = (Double)value_;
					value_ = swapObject;
					break;
				}
				case PropertyId.NozzleTipFeatureRectangle_SizeY:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + property_.ToString() + "] Value ] [" + _fieldSizeY.ToString() + "] Orig Value = [" + value_ + "].", "Undo");
						
					Object swapObject = _fieldSizeY;
					_fieldSizeY = (Double)value_;
					value_ = swapObject;
					break;
				}
				case PropertyId.NozzleTipFeatureRectangle_SizeTolX:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + property_.ToString() + "] Value ] [" + _fieldSizeTolX.ToString() + "] Orig Value = [" + value_ + "].", "Undo");
						
					Object swapObject = _fieldSizeTolX;
					_fieldSizeTolX = (Double)value_;
					value_ = swapObject;
					break;
				}
				case PropertyId.NozzleTipFeatureRectangle_SizeTolY:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + property_.ToString() + "] Value ] [" + _fieldSizeTolY.ToString() + "] Orig Value = [" + value_ + "].", "Undo");
						
					Object swapObject = _fieldSizeTolY;
					_fieldSizeTolY = (Double)value_;
					value_ = swapObject;
					break;
				}
				case PropertyId.NozzleTipFeatureRectangle_Rounding:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + property_.ToString() + "] Value ] [" + _fieldRounding.ToString() + "] Orig Value = [" + value_ + "].", "Undo");
						
					Object swapObject = _fieldRounding;
					_fieldRounding = (Double)value_;
					value_ = swapObject;
					break;
				}
                case PropertyId.NozzleTipFeatureRectangle_Color:
                {
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + property_.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + value_ + "].", "Undo");

                    Object swapObject = _fieldColor;
                    // Unboxing needs a boxed System.Drawing.Color, the same type the Color setter
                    // hands to the rollback manager.
                    _fieldColor = (System.Drawing.Color)value_;
                    value_ = swapObject;
                    break;
                }
				default:
					// Property ids not listed above are left to the custom undo hook.
					value_ = OnCustomUndo(property_, value_);
					break;
			}
		}
		#endregion

		#region Internal methods

		/// <summary>
		/// Finds this object or one of its children by OID.
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns>Object if found; otherwise <c>null</c>.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Finds this object or one of its children by OID.
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns>Object if found; otherwise <c>null</c>.</returns>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// This object matches its own OID before its children are searched.
				if (OID_Long == nOid)
					return this;

				return OnInternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("NozzleTipFeatureRectangle.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Finds this object or any object below it by OID.
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns>Object if found; otherwise <c>null</c>.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Finds this object or any object below it by OID.
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns>Object if found; otherwise <c>null</c>.</returns>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
					return this;

				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("NozzleTipFeatureRectangle.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Finds a server object below this object.
		/// </summary>
		/// <param name="nServerObjectId">The server object id.</param>
		/// <returns>Object if found; otherwise <c>null</c>.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Finds a server object below this object.
		/// </summary>
		/// <param name="nServerObjectId">The server object id.</param>
		/// <returns>Object if found; otherwise <c>null</c>.</returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("NozzleTipFeatureRectangle.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Collects the child server objects one hierarchy level below this object.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Flag to indicate to only include loaded objects.</param>
		/// <param name="nHierarchyLevel">Hierarchy level of this object.</param>
		/// <param name="dictServerObjects">Dictionary receiving the server objects with their hierarchy level.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
				// The level is a by-value copy, so the increment affects only what is passed down.
				// If this object is at level 2, its children are recorded at level 3.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("NozzleTipFeatureRectangle.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Adds this object and its sub objects to the list.
		/// </summary>
		/// <param name="childObjects">The list receiving the objects.</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its sub-objects, so the list always starts with it.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("NozzleTipFeatureRectangle.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Determines whether the OID is this object or is referenced below it.
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns><c>true</c> if referenced; otherwise <c>false</c>.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Determines whether the OID is this object or is referenced below it.
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns><c>true</c> if referenced; otherwise <c>false</c>.</returns>
		public override Boolean InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// A match on this object's own OID counts as referenced, without searching
				// further.
				if (OID_Long == nOid)
					return true;

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("NozzleTipFeatureRectangle.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion
	
	
	}
}
