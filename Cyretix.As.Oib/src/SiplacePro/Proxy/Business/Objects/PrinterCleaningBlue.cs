using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.Net.Sockets;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using IPrinterCleaningBlue = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterCleaningBlue;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Class which represents the s server object ('PrinterCleaningBlue') in the C# client.
	/// </summary>
	[Serializable]
	public sealed class PrinterCleaningBlue : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region ISerializable, IDeserializationCallback Members

		/// <summary>
		/// Is called when deserialization of this object has finished.
		/// </summary>
		/// <param name="sender">The object that initiated the callback.</param>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session must be set before anything below, because the cache registration reads
			// _session and the parent setup runs against it.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Only resource objects go into the static non-server cache. Other deserialized
			// objects are not registered here.
			if( _session != null && IsResourceObject )
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			// Parents are set up last, after the session and cache entry exist.
			SetParentsAfterDeserialization();
		}

		#endregion

		#region Private fields

		/// <summary>
		/// These initial values match the DefaultValue attributes on the properties (5, 1 and
		/// false), so an instance that has not been loaded reports the declared defaults.
		/// </summary>
		private int _fieldVacuumOnDuration = 5;
		private double _fieldVacCleanStartTime = 1;
		private bool _fieldPasteRidgeRemoval /* = false */;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the PrinterCleaningBlue class by using a specific default session (only valid for VC7).
		/// </summary>
		/// <remarks>
		/// For VC8 this method will not succeed if using more than one standard SPI adapter. 
		/// Subsequent constructor call to avoid this error: PrinterCleaningBlue(Session session).
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterCleaningBlue(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterCleaningBlue():
			base()
		{
			// The scope sets the logging context for everything inside it and is disposed when the
			// constructor leaves, including when it throws.
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("PrinterCleaningBlue()") )
			{
				if (Logger.IsDebugEnabled)
				{
					 Logger.DoLog("Starting PrinterCleaningBlue()");
				}
				int currentRetryAttempt = 0;
				// The lock is held for all retry attempts, so other callers that use LockObject
				// wait until the load succeeds, the retries run out or an exception escapes.
				lock (LockObject)
				{
					// Each pass either checks the service or makes the real call. The counter only
					// moves through the helpers, which receive it by ref.
					while (currentRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// The remote call is skipped only when the service is marked down and
							// the session is not initializing. During initialization the call is
							// attempted even if the service is marked down.
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryAttempt);
							}
							else
							{
								// Create returns the data of a new server-side object. LoadData
								// then takes its OID and attribute values.
								LoadData(this.GetChannel().Create());
								// A successful call marks the service alive again, so later
								// callers skip the alive check.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException commExcep)
						{
							// Connection-level failures are handed to the helper with the counter
							// by ref. Whether to retry is decided by the counter against
							// MaxNumberOfRetryAttempts.
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, commExcep, SessionInstance);
						}
						catch (SocketException socketExcep)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, socketExcep, SessionInstance);
						}
						catch(Exception lastExcep)
						{
							// Any other exception is logged and rethrown unchanged, which ends the
							// retry loop at once.
							Logger.DoLog("PrinterCleaningBlue(): Got exception!", Logger.LogLevel.Error, lastExcep);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of the PrinterCleaningBlue class by using a specific session.
		/// </summary>
		/// <param name="session">The session to be used (null: use default session).</param>
		public PrinterCleaningBlue(Session session):
			base(session)
		{
			// This has the same retry pattern as the parameterless constructor, but it runs
			// against the session passed to the base constructor.
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("PrinterCleaningBlue(ProxyArch.Session session)") )
			{
				if (Logger.IsDebugEnabled)
				{
					 Logger.DoLog("Starting PrinterCleaningBlue()");
				}
				int currentRetryAttempt = 0;
				lock (LockObject)
				{
					while (currentRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryAttempt);
							}
							else
							{
								LoadData(this.GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException commExcep)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, commExcep, SessionInstance);
						}
						catch (SocketException socketExcep)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, socketExcep, SessionInstance);
						}
						catch(Exception lastExcep)
						{
							Logger.DoLog("PrinterCleaningBlue(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, lastExcep);
							throw;
						}
					}
				}
			}
		}

		#endregion

		#region Initializing constructor

		/// <summary>
		/// This builds the object from data that has already been fetched, so it makes no remote
		/// call. The parent is set before LoadData, and the object is added to the parent's cache
		/// only after loading.
		/// </summary>
		internal PrinterCleaningBlue(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningBlue data, IObject parent, Session session)
			:base(session)
		{
			SetParent(parent, true, true);
			this.LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// This differs from the other initializing constructor in the second SetParent argument
		/// and in storing the association id.
		/// </summary>
		internal PrinterCleaningBlue(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningBlue data, IObject parent, AssociationId aid, Session session)
			:base(session)
		{
			SetParent(parent, false, true);
			this.LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion

		#region Create notification constructor

		/// <summary>
		/// This builds the object from a create notification instead of from loaded data.
		/// </summary>
		internal PrinterCleaningBlue(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
			:base(session, notificationCreate)
		{
			SetParent(parent, false, true);

			// The object type is set before any embedded update is applied.
			this.UpdateObjectType(ObjectType.PrinterCleaningBlue);

			// Handle included Update-Notification
			if( notificationCreate.NotificationUpdate != null )
			{
				// The embedded update uses the same per-property handling as a separate update
				// notification.
				this.ProcessUpdateNotification( notificationCreate.NotificationUpdate );
			}

			// The object is marked loaded without calling LoadData. Fields that no packet covered
			// keep their initial defaults.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}


		/// <summary>
		/// This creates the object with only an association id. Its attributes stay at their
		/// defaults.
		/// </summary>
		internal PrinterCleaningBlue(IObject parent, AssociationId aid, Session session)
			:base(session)
		{
			SetParent(parent, false, true);

			this.UpdateObjectType(ObjectType.PrinterCleaningBlue);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion


		#region IObject methods

		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other type is ignored silently, and the object is left unchanged.
			if (data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningBlue != null)
			{
				this.LoadData(data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningBlue);
			}
		}

		#endregion

		#region Load method

		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningBlue data)
		{
			// The whole load runs under the lock, so readers that also take LockObject never see a
			// half-applied load.
			lock (LockObject)
			{
				// A resource object that is already loaded is never overwritten. Later loads for
				// it are dropped, and even the log line below is skipped.
				if (IsLoaded && IsResourceObject)
				{
    // Do not Overwrite Original Static Instance
					return;
				}

				Logger.DoLog("Loading PrinterCleaningBlue with OID: {0}", data.OID_Long);

				// IsLoaded stays false while loading. If any step below throws, the object remains
				// marked not loaded.
				IsLoaded = false;


				// A negative OID that has an entry in MapOids is replaced by its mapped value, and
				// the passed data object is changed in place. A negative OID with no entry is kept
				// as it is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{ 
					data.OID_Long = SessionInstance.MapOids[data.OID_Long] ;
				}


		          // The OID must be final before the base load and the cache registration, because
		          // the cache is keyed by OID_Long.
		          SetOid(data.OID_Long);
				base.LoadData(data);
				// The object is registered before its attribute fields are copied.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

				// Primitive Attributes

		          _fieldVacuumOnDuration = data.VacuumOnDuration;
				_fieldVacCleanStartTime = data.VacCleanStartTime;
				_fieldPasteRidgeRemoval = data.PasteRidgeRemoval;

				// Resource objects are also put in the static cache, which is what makes the early
				// return above apply to them on later loads.
				if( IsResourceObject )
				{
					SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				}

				this.UpdateObjectType(ObjectType.PrinterCleaningBlue);

				// The completion hook runs after all fields and the object type are set, but
				// before IsLoaded becomes true.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}


		#region Reload() method

		/// <summary>
		/// Reloads this instance from Central Repository (including everything that was loaded before).
		/// </summary>
		public override void Reload()
		{
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload") )
			{
				if (Logger.IsDebugEnabled)
				{
					 Logger.DoLog("Starting PrinterCleaningBlue.Reload()");
				}
				int currentRetryAttempt = 0;
				lock (LockObject)
				{
					while (currentRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryAttempt);
							}
							else
							{
								// The current OID, parent id and server object id identify this
								// object on the server. The result goes through LoadData, so a
								// loaded resource object is not refreshed.
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningBlue data = this.GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								LoadData(data);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException commExcep)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, commExcep, SessionInstance);
						}
						catch (SocketException socketExcep)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, socketExcep, SessionInstance);
						}
						catch(Exception lastExcep)
						{
							Logger.DoLog("PrinterCleaningBlue.Reload(): Got exception!", Logger.LogLevel.Error, lastExcep);
							throw;
						}
					}
				}
			}
		}

		#endregion
		#endregion

		#region Public Properties

		#region VacuumOnDuration Property

		/// <summary>
		/// VacuumOnDuration.
		/// </summary>
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(0, 10)]
		[DefaultValue(5)]
		public  int VacuumOnDuration
		{
			get
			{
				return _fieldVacuumOnDuration;
			}
			// The setter changes the server first and the local field only after the server call
			// succeeds.
			set
			{
				using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_" + "int VacuumOnDuration") )
				{
					// An equal value returns before any transaction, remote call or rollback entry
					// is made.
					if (_fieldVacuumOnDuration.Equals(value)) return;


					// The scope is opened outside the lock. Commit is reached only if no exception
					// escapes the loop, and otherwise the scope is disposed without a commit.
					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int currentRetryAttempt = 0;
						lock (LockObject)
						{
							while (currentRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryAttempt);
									}
									else
									{
										// If this call throws, nothing below runs, so neither the
										// rollback entry nor the field changes.
										this.GetChannel().set_VacuumOnDuration_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										// The old value is recorded after the server accepted the
										// new one and before the field is overwritten. Swapping
										// these lines would record the new value instead of the
										// old one.
										RollbackManager.Set( _fieldVacuumOnDuration, PropertyId.PrinterCleaningBlue_VacuumOnDuration, this);

										_fieldVacuumOnDuration = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commExcep)
								{
									ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, commExcep, SessionInstance);
								}
								catch (SocketException socketExcep)
								{
									ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, socketExcep, SessionInstance);
								}
								catch(Exception lastExcep)
								{
									Logger.DoLog("PrinterCleaningBlue:int VacuumOnDuration: Got exception!", Logger.LogLevel.Error, lastExcep);
									throw;
								}
							}
						}
	  					// The commit runs after the lock has been released.
	  					scope.Commit();
					}

				}
			}
		}

		#endregion


		#region VacCleanStartTime Property

		/// <summary>
		/// VacCleanStartTime.
		/// </summary>
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(0, 5)]
		[DefaultValue(1)]
		public  double VacCleanStartTime
		{
			get
			{
				return _fieldVacCleanStartTime;
			}
			set
			{
				using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_" + "double VacCleanStartTime") )
				{
					// double.Equals treats two NaN values as equal, so setting NaN again also
					// returns early.
					if (_fieldVacCleanStartTime.Equals(value)) return;


					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int currentRetryAttempt = 0;
						lock (LockObject)
						{
							while (currentRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryAttempt);
									}
									else
									{
										// As with the other properties, the server is updated
										// first, then the rollback entry is written, then the
										// field changes.
										this.GetChannel().set_VacCleanStartTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set( _fieldVacCleanStartTime, PropertyId.PrinterCleaningBlue_VacCleanStartTime, this);

										_fieldVacCleanStartTime = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commExcep)
								{
									ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, commExcep, SessionInstance);
								}
								catch (SocketException socketExcep)
								{
									ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, socketExcep, SessionInstance);
								}
								catch(Exception lastExcep)
								{
									Logger.DoLog("PrinterCleaningBlue:double VacCleanStartTime: Got exception!", Logger.LogLevel.Error, lastExcep);
									throw;
								}
							}
						}
	  					scope.Commit();
					}

				}
			}
		}

		#endregion


		#region PasteRidgeRemoval Property

		/// <summary>
		/// PasteRidgeRemoval.
		/// </summary>
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		public  bool PasteRidgeRemoval
		{
			get
			{
				return _fieldPasteRidgeRemoval;
			}
			set
			{
				using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_" + "bool PasteRidgeRemoval") )
				{
					if (_fieldPasteRidgeRemoval.Equals(value)) return;


					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int currentRetryAttempt = 0;
						lock (LockObject)
						{
							while (currentRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryAttempt);
									}
									else
									{
										// The same order applies here: server call, then rollback
										// entry with the old value, then the local field.
										this.GetChannel().set_PasteRidgeRemoval_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set( _fieldPasteRidgeRemoval, PropertyId.PrinterCleaningBlue_PasteRidgeRemoval, this);

										_fieldPasteRidgeRemoval = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commExcep)
								{
									ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, commExcep, SessionInstance);
								}
								catch (SocketException socketExcep)
								{
									ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, socketExcep, SessionInstance);
								}
								catch(Exception lastExcep)
								{
									Logger.DoLog("PrinterCleaningBlue:bool PasteRidgeRemoval: Got exception!", Logger.LogLevel.Error, lastExcep);
									throw;
								}
							}
						}
	  					scope.Commit();
					}

				}
			}
		}

		#endregion
		#endregion

		#region Other stuff

		#region OnUpdatedAssociation() method

		/// <summary>
		/// Notifies this object that its parent object has been updated.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation") )
			{
				#region Logging
				if (Logger.IsDebugEnabled)
				{
					 Logger.DoLog("Starting PrinterCleaningBlue.OnUpdatedAssociation()");
				}
				#endregion

				// The association id is sent as an int, using the same retry pattern as the
				// property setters.
				int currentRetryAttempt = 0;
				lock (LockObject)
				{
					while (currentRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryAttempt);
							}
							else
							{
								// The parent id and the association id cast to int tell the server
								// which association changed.
								GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException commExcep)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, commExcep, SessionInstance);
						}
						catch (SocketException socketExcep)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, socketExcep, SessionInstance);
						}
						catch(Exception lastExcep)
						{
							Logger.DoLog("PrinterCleaningBlue.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, lastExcep);
							throw;
						}
					}
				}
			}
		}

		#endregion

		#region Private method section

		private IPrinterCleaningBlue GetChannel()
		{
			// A channel is requested on every call, keyed by the contract name and this object's
			// session.
			return SessionManager.GetChannel<IPrinterCleaningBlue>("IPrinterCleaningBlue", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			// The proxy exposed through IProxy is the service channel for this object's session.
			return this.GetChannel();
		}

		#endregion

		#region Notification processing

		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// This class defines no associations of its own, so every create notification goes to
			// the custom hook.
			switch( (AssociationId)notificationCreate.AID_Int )
			{
				default:
					// unknown custom association
					this.OnCustomProcessCreateNotification( notificationCreate );
    		break;
			}
		}

		/// <summary>
		/// Deletion of sub-objects is left entirely to the custom hook, and its result is returned
		/// as is.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification( long nDeleteSubObjectOid )
		{
			return this.OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid );
		}

		internal override void ProcessUpdateNotification( NotificationUpdate notificationUpdate )
		{
			// Packets are applied in order, each carrying its own version. If two packets carry
			// the same property, both pass through SetVersionAndUpdate in turn.
			foreach( NotificationUpdatePacket updatePacket in notificationUpdate.Packets )
			{
				int version = updatePacket.Version;

				switch( (PropertyId)updatePacket.PropertyId_Int )
				{
					case PropertyId.PrinterCleaningBlue_VacuumOnDuration:
						// NewValue is unboxed with an exact-type cast. A boxed value of any other
						// type, for example a long instead of an int, throws InvalidCastException
						// and leaves the remaining packets unapplied.
						SetVersionAndUpdate( PropertyId.PrinterCleaningBlue_VacuumOnDuration, version, 
							                 ref _fieldVacuumOnDuration, (int)updatePacket.NewValue);    
						break;

					case PropertyId.PrinterCleaningBlue_VacCleanStartTime:
						SetVersionAndUpdate( PropertyId.PrinterCleaningBlue_VacCleanStartTime, version, 
							                 ref _fieldVacCleanStartTime, (double)updatePacket.NewValue);    
						break;

					case PropertyId.PrinterCleaningBlue_PasteRidgeRemoval:
						SetVersionAndUpdate( PropertyId.PrinterCleaningBlue_PasteRidgeRemoval, version, 
							                 ref _fieldPasteRidgeRemoval, (bool)updatePacket.NewValue);    
						break;

				// Property ids not handled above go to the custom update hook.
				default:
								this.OnCustomProcessUpdateNotification( updatePacket );
					break;
				}
			}
		}
		#endregion
		#region FindObject (non-) deep methods

		#region FindObject()

		/// <summary>
		/// Returns the object with the corresponding OID.
		/// </summary>
		/// <param name="nOid">OID of the object.</param>
		/// <returns>Object or null if the object was not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// The int OID is widened to long without any loss, so this overload behaves exactly
			// like the long one.
			return this.FindObject((long)nOid);
		}

		/// <summary>
		/// Returns the object with the corresponding OID.
		/// </summary>
		/// <param name="nOid">OID of the object.</param>
		/// <returns>Object or null if the object was not found.</returns>
		public override IObject FindObject(long nOid)
		{
			IObject foundObject = null;

			#region Logging

			if (Logger.IsDebugEnabled)
			{
			     Logger.DoLog("Starting PrinterCleaningBlue[{1}]:FindObject({0})", nOid, OID_Long);
			}
			#endregion
			try
			{
				// Exceptions are logged here and rethrown, and the finally block still logs the
				// outcome.
				foundObject = this.InternalFindObject(nOid);
			}
			catch(Exception excObject)
			{
				Logger.DoLog("PrinterCleaningBlue.FindObject(): Got exception!", Logger.LogLevel.Error, excObject);
				throw;
			}
			finally
			{
				// When an exception escaped, foundObject is still null, so the log reports "did
				// not find" for a failed search as well.
				if (foundObject != null)
				{
					Logger.DoLog("PrinterCleaningBlue[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("PrinterCleaningBlue[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			return foundObject;
		}

		#endregion


		#region FindObjectDeep()

		/// <summary>
		/// Returns the object with the corresponding OID by also using Deep Find.
		/// </summary>
		/// <param name="nOid">OID of the Object.</param>
		/// <returns>Object or null if the object was not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return this.FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Returns the object with the corresponding OID by also using Deep Find.
		/// </summary>
		/// <param name="nOid">OID of the Object.</param>
		/// <returns>Object or null if the object was not found.</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep") )
			{
				IObject foundObject = null;

				#region Logging
				if (Logger.IsDebugEnabled)
				{
				     Logger.DoLog("Starting PrinterCleaningBlue[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}
				#endregion
				try
				{
					foundObject = this.InternalFindObjectDeep(nOid);

				}
				catch(Exception excDeepObject)
				{
					Logger.DoLog("PrinterCleaningBlue.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, excDeepObject);
					throw;
				}
				finally
				{
					if (foundObject != null)
					{
						Logger.DoLog("PrinterCleaningBlue[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("PrinterCleaningBlue[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}

				}
				return foundObject;
			}
		}

		#endregion
		#endregion

		#region Other GetChildren methods

		#region GetChildServerObjects()

		/// <summary>
		/// Retrieves Children of type ServerObject
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Specifies if Children should be loaded from Server.</param>
		/// <param name="nHierarchyLevel">The current hierarchy level.</param>
		/// <param name="dictServerObjects">Map of Server Objects.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects") )
			{
				// This check comes first because the finally block below reads
				// dictServerObjects.Count.
				if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects" );

				#region Logging
				if (Logger.IsDebugEnabled)
				{
				     Logger.DoLog("Starting PrinterCleaningBlue[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}
				#endregion

				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch(Exception excServObj)
				{
					Logger.DoLog("PrinterCleaningBlue.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, excServObj);
					throw;
				}
				finally
				{
					// This is logged even when the search threw. The count then covers whatever
					// entries were added before the failure.
					Logger.DoLog("PrinterCleaningBlue[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		#endregion


		#region GetChildSubObjects()

		/// <summary>
		/// Retrieves Children of type Subobject.
		/// </summary>
		/// <param name="childObjects">List of child objects.</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// The list must not be null, because the internal method adds to it directly.
			if (childObjects == null) throw new ArgumentNullException( "childObjects" );

			try
			{
				this.InternalGetChildSubObjects(childObjects);
			}
			catch(Exception excSubObj)
			{
				Logger.DoLog("PrinterCleaningBlue.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, excSubObj);
				throw;
			}
		}
		#endregion


		#region FindServerObject()

		/// <summary>
		/// Searches this class and any children for a ServerObject with the corresponding OID. Only ServerObjects are searched (found objects are loaded).
		/// </summary>
		/// <param name="nServerObjectId">OID of the ServerObject.</param>
		/// <returns>ServerObject or null if the ServerObject was not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return this.FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Searches this class and any children for a ServerObject with the corresponding OID. Only ServerObjects are searched (found objects are loaded).
		/// </summary>
		/// <param name="nServerObjectId">OID of the ServerObject.</param>
		/// <returns>ServerObject or null if the ServerObject was not found.</returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject foundObject = null;

			#region Logging
			if (Logger.IsDebugEnabled)
			{
			     Logger.DoLog("Starting PrinterCleaningBlue[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			#endregion

			try
			{
				foundObject = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception excServObj)
			{
				Logger.DoLog("PrinterCleaningBlue.FindServerObject(): Got exception!", Logger.LogLevel.Error, excServObj);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("PrinterCleaningBlue[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("PrinterCleaningBlue[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
					
			return foundObject;		
		}
		#endregion


		#region IsReferencedInHierarchy()
		/// <summary>
		/// Check if somewhere in the hierarchy this object is being referenced.
		/// </summary>
		/// <param name="nOid">The OID to look for.</param>
		/// <returns>true if somewhere in the hierarchy an object with the input OID is being referenced, false otherwise.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return this.IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Check if somewhere in the hierarchy this object is being referenced.
		/// </summary>
		/// <param name="nOid">The OID to look for.</param>
		/// <returns>true if somewhere in the hierarchy an object with the input OID is being referenced, false otherwise.</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy") )
			{
				bool bReferenced = false;

				#region Logging
				if (Logger.IsDebugEnabled)
				{
				     Logger.DoLog("Starting PrinterCleaningBlue[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}
				#endregion

				try
				{
					bReferenced = this.InternalIsReferencedInHierarchy(nOid);
				}
				catch(Exception excRef)
				{
					Logger.DoLog("PrinterCleaningBlue.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, excRef);
					throw;
				}
				finally
				{
					Logger.DoLog("PrinterCleaningBlue[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID_Long);

				}
				return bReferenced;	
			}
		}
		#endregion
		#endregion

		#region Undo

		/// <summary>
		/// Undo swaps the stored value with the current field and writes only the local field, with
		/// no server call.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is read.
			UndoProperty property = operation[0];
			PropertyId propertyId = property.Id;
			object userParameter  = property.Value;
			
			
			switch (propertyId)
			{
				case PropertyId.PrinterCleaningBlue_VacuumOnDuration:
					Logger.DoLog(
						  "Object [" + ObjectTypeName+ "] " +
						  "OID [" + OID_Long + "] " +
						  "PropertyId [" + propertyId + "] " +
						  "Value ] [" + _fieldVacuumOnDuration + "] " +
						  "Orig Value = [" + userParameter + "].", "Undo");
					// The current value is kept before the field is overwritten with the stored
					// value, in the usual swap order.
					object origValueVacuumOnDuration = _fieldVacuumOnDuration;
					// The cast must match the boxed type exactly. A stored value of any other type
					// throws InvalidCastException, and the field is left unchanged.
					_fieldVacuumOnDuration = (int)userParameter;
					userParameter = (int)origValueVacuumOnDuration;
					break;

				case PropertyId.PrinterCleaningBlue_VacCleanStartTime:
					Logger.DoLog(
						  "Object [" + ObjectTypeName+ "] " +
						  "OID [" + OID_Long + "] " +
						  "PropertyId [" + propertyId + "] " +
						  "Value ] [" + _fieldVacCleanStartTime + "] " +
						  "Orig Value = [" + userParameter + "].", "Undo");
					object origValueVacCleanStartTime = _fieldVacCleanStartTime;
					_fieldVacCleanStartTime = (double)userParameter;
					userParameter = (double)origValueVacCleanStartTime;
					break;

				case PropertyId.PrinterCleaningBlue_PasteRidgeRemoval:
					Logger.DoLog(
						  "Object [" + ObjectTypeName+ "] " +
						  "OID [" + OID_Long + "] " +
						  "PropertyId [" + propertyId + "] " +
						  "Value ] [" + _fieldPasteRidgeRemoval + "] " +
						  "Orig Value = [" + userParameter + "].", "Undo");
					object origValuePasteRidgeRemoval = _fieldPasteRidgeRemoval;
					_fieldPasteRidgeRemoval = (bool)userParameter;
					userParameter = (bool)origValuePasteRidgeRemoval;
					break;

				default:
					// Property ids not handled above are passed to the custom undo hook.
					userParameter = this.OnCustomUndo(propertyId, userParameter);
   				break;
			}
		}
		#endregion


		#region InternalFindObject (non-) deep methods

		#region InternalFindObject()

		/// <summary>
		/// Searches this class and any children for the object with the corresponding OID.
		/// </summary>
		/// <param name="nOid">OID of the object.</param>
		/// <returns>Object or null if the object was not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return this.InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Searches this class and any children for the object with the corresponding OID.
		/// </summary>
		/// <param name="nOid">OID of the object.</param>
		/// <returns>Object or null if the object was not found.</returns>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// A match on this object's own OID returns this object without asking the hook.
				if(OID_Long == nOid) return this;

				return this.OnInternalFindObject(nOid);
			}
			catch(Exception excObject)
			{
				Logger.DoLog("PrinterCleaningBlue.InternalFindObject(): Got exception!", Logger.LogLevel.Error, excObject);
				throw;
			}
		}


		#endregion


		#region InternalFindObjectDeep()

		/// <summary>
		/// Searches this class and any children for the object with the corresponding OID by also using Deep Find.
		/// </summary>
		/// <param name="nOid">Either the OID of the object or the OID of a parent object, which holds a nested (deeper) parent or the object itself.</param>
		/// <returns>Object or null if the object was not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return this.InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Searches this class and any children for the object with the corresponding OID by also using Deep Find.
		/// </summary>
		/// <remarks>Internal methods should not do any HandleExceptions because FaultExceptions are not allowed to be thrown through WCF.</remarks>
		/// <param name="nOid">Either the OID of the object or the OID of a parent object, which holds a nested (deeper) parent or the object itself.</param>
		/// <returns>Object or null if the object was not found.</returns>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				// This object's own OID is checked before the deep search is handed to the hook.
				if( OID_Long == nOid ) return this;
				return this.OnInternalFindObjectDeep(nOid);
			}
			catch(Exception excDeepObject)
			{
				Logger.DoLog("PrinterCleaningBlue.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, excDeepObject);
				throw;
			}
		}


		#endregion
		#endregion

		#region Other internal methods

		#region InternalFindServerObject()

		/// <summary>
		/// Searches this class and any children for a ServerObject with the corresponding OID. 
		/// </summary>
		/// <remarks>Internal methods should not do any HandleExceptions because FaultExceptions are not allowed to be thrown through WCF.</remarks>
		/// <param name="nServerObjectId">OID of the ServerObject.</param>
		/// <returns>ServerObject or null if the ServerObject was not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return this.InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Searches this class and any children for a ServerObject with the corresponding OID. 
		/// </summary>
		/// <remarks>Internal methods should not do any HandleExceptions because FaultExceptions are not allowed to be thrown through WCF.</remarks>
		/// <param name="nServerObjectId">OID of the ServerObject.</param>
		/// <returns>ServerObject or null if the ServerObject was not found.</returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
    			// The object itself is never returned here, because only the hook is asked to find
    			// a server object.
    			return this.OnInternalFindServerObject(nServerObjectId);
			}
			catch(Exception excServObj)
			{
				Logger.DoLog("PrinterCleaningBlue.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, excServObj);
				throw;
			}
		}
		#endregion

		#region InternalGetChildServerObjects()

		/// <summary>
		/// Get all child ServerObjects of this instance (internal use only).
		/// </summary>
		/// <remarks>Internal methods should not do any HandleExceptions because FaultExceptions are not allowed to be thrown through WCF.</remarks>
		/// <param name="bOnlyIncludeLoaded">Specifies if Children should be loaded from Server.</param>
		/// <param name="nHierarchyLevel">The current hierarchy level.</param>
		/// <param name="dictServerObjects">Map of Server Objects.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before it is passed on, so children see one level deeper.
				// For example, a call with 2 reaches the hook as 3. The caller's variable is not
				// changed, because the int is passed by value.
				++nHierarchyLevel;

				this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		}
			catch(Exception excServObj)
			{
				Logger.DoLog("PrinterCleaningBlue.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, excServObj);
				throw;
			}
		}

		#endregion


		#region InternalGetChildSubObjects()

		/// <summary>
		/// Get all child SubObjects of this instance (internal use only).
		/// </summary>
		/// <remarks>Internal methods should not do any HandleExceptions because FaultExceptions are not allowed to be thrown through WCF.</remarks>
		/// <param name="childObjects">List of child objects.</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so it precedes anything the hook adds.
				// A second call with the same list adds it again.
				childObjects.Add(this);
				this.OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception excSubObj)
			{
				Logger.DoLog("PrinterCleaningBlue.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, excSubObj);
				throw;
			}
		}
		#endregion


		#region InternalIsReferencedInHierarchy()

		/// <summary>
		/// Check if somewhere in the server hierarchy this object is being referenced (internal use only)
		/// </summary>
		/// <remarks>Internal methods should not do any HandleExceptions because FaultExceptions are not allowed to be thrown through WCF.</remarks>
		/// <param name="nOid">The OID to look for.</param>
		/// <returns>true if somewhere in the hierarchy an object with the input OID is being referenced, false otherwise.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return this.InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Check if somewhere in the server hierarchy this object is being referenced (internal use only)
		/// </summary>
		/// <remarks>Internal methods should not do any HandleExceptions because FaultExceptions are not allowed to be thrown through WCF.</remarks>
		/// <param name="nOid">The OID to look for.</param>
		/// <returns>true if somewhere in the hierarchy an object with the input OID is being referenced, false otherwise.</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// This object's own OID counts as referenced before the hook is asked.
				if( OID_Long == nOid ) return true;
				return this.OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception excIsReferencedInHierarchy)
			{
				Logger.DoLog("PrinterCleaningBlue.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, excIsReferencedInHierarchy);
				throw;
			}
		}
		#endregion
		#endregion

		#endregion
	}
}
