/*
 * Keeps a client-side copy of one recipe's production record (optimization, download, teach mode
 * and printer integrity check values) and keeps it in step with a remote adapter service reached
 * through a channel. Public constructors and property setters call the adapter first and only then
 * change local state, inside a retry loop that checks whether the service is alive and hands
 * communication and socket failures to ReliableChannelHelper. Internal constructors, LoadData and
 * ProcessUpdateNotification fill the fields from contract data or update notifications without
 * calling the adapter. Setters record previous values with RollbackManager, and IUndo.Undo writes
 * them back by PropertyId. The lookup and hierarchy methods check this object's own OID, then
 * defer to On* hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	
	/// <summary>Optimizer integration information for current recipe/program.</summary>
	[System.Serializable()]
	public sealed class RecipeProductionInfo : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase , System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
		
		/// <summary>
		/// DateTime fields have no initializer, so they hold default(DateTime) until LoadData, a
		/// notification packet, a setter or an undo writes them.
		/// </summary>
		private System.DateTime _fieldLastOptimizedDateTime;
		
		private System.DateTime _fieldDownloadDateTime;
		
		private System.DateTime _fieldLastPrinterIntegrityCheckDateTime;
		
		/// <summary>
		/// Starts at 0 and is replaced by LoadData, a setter, an undo, or a versioned update packet
		/// handled in ProcessUpdateNotification.
		/// </summary>
		private double _fieldLastOptimizedTimeStamp = 0d;
		
		/// <summary>
		/// Starts at TeachDuringProduction, which also matches the DefaultValue attribute on
		/// LastDownloadTeachMode. It stays there for objects built from a notification with no
		/// update packet, or from an association id alone.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeDownloadTeachMode _fieldLastDownloadTeachMode = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeDownloadTeachMode.TeachDuringProduction;
		
		/// <summary>
		/// Starts at 0; the property's own summary says 0.0 means the check was not successful, so
		/// a fresh or unloaded object reads as "not successful".
		/// </summary>
		private double _fieldLastPrinterIntegrityCheckTimeStamp = 0d;
		/// <summary>Create New Object locally and in the adapter.</summary>
		/// <remarks>This method really creates the object in the adapter.</remarks>
		[System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use RecipeProdu" +
			"ctionInfo(ProxyArch.Session session) if you are connecting to more than one ada" +
			"pter.")]
		public RecipeProductionInfo(System.Nullable<double> dLastOptimizedTimeStamp, System.Nullable<System.DateTime> objLastOptimizedDateTime, System.Nullable<System.DateTime> objDownloadDateTime, System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeDownloadTeachMode> objLastDownloadTeachMode) {
			// Creates the adapter object and fills this proxy from what the adapter returns. Only
			// arguments that have a value are sent; a null argument leaves that member of the
			// contract object as the contract type creates it. No session is passed to a base
			// constructor here, so SessionInstance is whatever the base parameterless constructor
			// provides, and the retry loop and the channel both use it.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RecipeProductionInfo(dLastOptimizedTimeStamp,objLastOptimizedDateTime,objDo" +
						"wnloadDateTime,(DataContractBizTypes.RecipeDownloadTeachMode)(int)objLastDownlo" +
						"adTeachMode)");
			}
			// The whole create, retries included, runs inside one TransactionScope on the session.
			// Commit is reached only if no exception leaves the loop; a rethrown exception skips
			// Commit and the using block disposes the scope without committing.
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
				// Retry loop: each pass either probes the service or makes the adapter call. The
				// loop ends on break after a successful call, on a rethrown exception, or when the
				// counter reaches MaxNumberOfRetryAttempts. The helpers take the counter by ref
				// and may change it. If the limit is hit without a success, the constructor
				// returns with no data loaded and no exception from this code. With a limit of 0
				// the body never runs.
				for (int nRetryAttempts = 0; (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); nRetryAttempts = (nRetryAttempts + 1)) {
					try {
						// When the session thinks the service is down and is not initializing,
						// this pass only calls ForceCheckAlive and sends nothing to the adapter.
						// The adapter is called only on a later pass, once IsServiceAlive is true
						// or the session is initializing. Example: limit 3 and the service never
						// comes back, so passes 0, 1 and 2 each only probe.
						if ((!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
						}
						else {
							// A new contract object is built on every pass, so a retry never sends
							// values left over from a failed attempt.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo();
							if (dLastOptimizedTimeStamp.HasValue) {
								data.LastOptimizedTimeStamp = dLastOptimizedTimeStamp.Value;
							}
							if (objLastOptimizedDateTime.HasValue) {
								data.LastOptimizedDateTime = objLastOptimizedDateTime.Value;
							}
							if (objDownloadDateTime.HasValue) {
								data.DownloadDateTime = objDownloadDateTime.Value;
							}
							// The enum goes over the wire as its integer value in
							// LastDownloadTeachMode_Int; LoadData casts it back to the enum.
							if (objLastDownloadTeachMode.HasValue) {
								data.LastDownloadTeachMode_Int = ((int)(objLastDownloadTeachMode.Value));
							}
							// The adapter creates the object and returns its data. LoadData then
							// sets the OID, adds the object to the session cache and copies all
							// six values, including the two printer check values this constructor
							// cannot set.
							this.LoadData(this.GetChannel().CreateWithInitialData(data));
							// A successful call marks the service alive so that later calls on the
							// same session skip the probe, and break stops further attempts.
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException communicationException) {
						// Communication and socket failures are not rethrown here. The helper gets
						// the counter by ref together with the exception and session, and the loop
						// then goes on to its next pass.
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException) {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, this.SessionInstance);
					}
					catch (System.Exception ex) {
						// Any other exception is logged at Error level and rethrown unchanged, so
						// it leaves the retry loop at once and, in this constructor, the
						// transaction is never committed.
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo(double? dLastOptimizedTimeStamp,System.DateTime? objLastOptimizedDateTime,System.DateTime? objDownloadDateTime,ProxyBizTypes.RecipeDownloadTeachMode? objLastDownloadTeachMode): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Commit also runs when the loop ends by running out of attempts, because that
				// path ends normally and does not throw.
				ts.Commit();
			}
		}
		/// <summary>Create New Object locally and in the adapter.</summary>
		/// <remarks>This method really creates the object in the adapter.</remarks>
		public RecipeProductionInfo(System.Nullable<double> dLastOptimizedTimeStamp, System.Nullable<System.DateTime> objLastOptimizedDateTime, System.Nullable<System.DateTime> objDownloadDateTime, System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeDownloadTeachMode> objLastDownloadTeachMode, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
				base(session) {
			// Same create as the constructor above, but base(session) binds the proxy to the given
			// session. That session supplies the retry limit, the alive flags, the channel and the
			// transaction scope.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RecipeProductionInfo(dLastOptimizedTimeStamp,objLastOptimizedDateTime,objDo" +
						"wnloadDateTime,(DataContractBizTypes.RecipeDownloadTeachMode)(int)objLastDownlo" +
						"adTeachMode)");
			}
			// As in the other create constructor, the adapter call and its retries share one
			// TransactionScope that is committed only when no exception escapes.
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
				for (int nRetryAttempts = 0; (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); nRetryAttempts = (nRetryAttempts + 1)) {
					try {
						if ((!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
						}
						else {
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo();
							if (dLastOptimizedTimeStamp.HasValue) {
								data.LastOptimizedTimeStamp = dLastOptimizedTimeStamp.Value;
							}
							if (objLastOptimizedDateTime.HasValue) {
								data.LastOptimizedDateTime = objLastOptimizedDateTime.Value;
							}
							if (objDownloadDateTime.HasValue) {
								data.DownloadDateTime = objDownloadDateTime.Value;
							}
							if (objLastDownloadTeachMode.HasValue) {
								data.LastDownloadTeachMode_Int = ((int)(objLastDownloadTeachMode.Value));
							}
							// LoadData takes the adapter's returned data, not the local contract
							// object, so values the adapter fills or changes are what this proxy
							// holds.
							this.LoadData(this.GetChannel().CreateWithInitialData(data));
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException communicationException) {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException) {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, this.SessionInstance);
					}
					catch (System.Exception ex) {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo(double? dLastOptimizedTimeStamp,System.DateTime? objLastOptimizedDateTime,System.DateTime? objDownloadDateTime,ProxyBizTypes.RecipeDownloadTeachMode? objLastDownloadTeachMode, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Reached after a successful break or after the attempts run out; an exception
				// thrown from the loop skips it.
				ts.Commit();
			}
		}
		
		#region ISerialization and IDeserialization members.
		/// <summary>Needed to set session correctly in deserialization constructor.</summary>
		/// <remarks>Even though this method is not being called from user code, do not delete it.</remarks>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
			// Deserialization does not restore a usable session, so the object is first bound to
			// the session reserved for deserialization before anything reads _session.
			this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			if ((this._session != null)) {
				// Add deserialized resource objects to the cache.
				if (this.IsResourceObject) {
					// Only resource objects go back into the session's static non-server cache,
					// keyed by the OID restored by deserialization. The null check guards against
					// SetSessionInstance leaving _session unset.
					this._session.ObjectCache.AddStaticNonServer(OID, this);
				}
			}
			// Parent links are rebuilt last, after the session is set and any cache entry is
			// added.
			this.SetParentsAfterDeserialization();
		}
		#endregion
		/// <summary>Create New Object locally and in the adapter.</summary>
		/// <remarks>This method really creates the object in the adapter.</remarks>
		[System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use RecipeProdu" +
			"ctionInfo(ProxyArch.Session session) if you are connecting to more than one ada" +
			"pter.")]
		public RecipeProductionInfo() {
			// Creates an empty adapter object with default values. Unlike the create constructors
			// with values, this one and its session twin do not open a TransactionScope around the
			// call.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RecipeProductionInfo()");
			}
			for (int nRetryAttempts = 0; (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); nRetryAttempts = (nRetryAttempts + 1)) {
				try {
					if ((!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)) {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
					}
					else {
						// Create takes no initial data. Whatever the adapter returns, defaults
						// included, is copied into the fields through LoadData.
						this.LoadData(this.GetChannel().Create());
						this.SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException communicationException) {
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, this.SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketException) {
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, this.SessionInstance);
				}
				catch (System.Exception ex) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		
		/// <summary>Create New Object locally and in the adapter.</summary>
		/// <remarks>This method really creates the object in the adapter.</remarks>
		/// <param name="session">Session object to be used.</param>
		public RecipeProductionInfo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
				base(session) {
			// This c'tor corresponds to the other c'tor above that does not have the session parameter.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
				// The log text is the same as the parameterless constructor's. Only the session
				// passed to base differs, so the retry settings and the channel come from that
				// session.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RecipeProductionInfo()");
			}
			for (int nRetryAttempts = 0; (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); nRetryAttempts = (nRetryAttempts + 1)) {
				try {
					if ((!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)) {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
					}
					else {
						this.LoadData(this.GetChannel().Create());
						this.SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException communicationException) {
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, this.SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketException) {
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, this.SessionInstance);
				}
				catch (System.Exception ex) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#region Construction Methods.
		
		/// <summary>Used to create object from data.</summary>
		internal RecipeProductionInfo(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
				base(session) {
			// The parent is attached before the data is loaded. The object is added to the
			// parent's sub-object cache last, after LoadData has set the OID. This overload passes
			// true as the first SetParent flag, where the other internal constructors pass false.
			this.SetParent(parent, true, true);
			this.LoadData(data);
			this.AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>Used to create object from data.</summary>
		internal RecipeProductionInfo(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
				base(session) {
			// Same as the constructor above except for the false first flag to SetParent and the
			// stored association id.
			this.SetParent(parent, false, true);
			this.LoadData(data);
			// _aid is stored after LoadData, and OnUpdatedAssociation later sends it to the
			// adapter as an integer.
			this._aid = aid;
			this.AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>Used to create object from NotificationCreate, loaded upon demand.</summary>
		internal RecipeProductionInfo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
				base(session, notificationCreate) {
			// Builds the proxy from a create notification without asking the adapter. Fields keep
			// their initial values unless the notification carries an update.
			this.SetParent(parent, false, true);
			// No contract data passes through LoadData here, so the object type is set directly.
			this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.RecipeProductionInfo);
			// Initializing property values with default values.
			if ((notificationCreate.NotificationUpdate != null)) {
				// The embedded update packets go through the same per-property switch used for
				// live update notifications, so versioned properties are checked against their
				// packet versions.
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// The object is marked loaded even when no update was present, so the field
			// initializers count as its loaded state.
			this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>Used to create object from data.</summary>
		internal RecipeProductionInfo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
				base(session) {
			// Builds an empty proxy from only a parent and an association id, with no adapter call
			// and no data. Every field keeps its initializer, and the object is still marked
			// loaded.
			this.SetParent(parent, false, true);
			this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.RecipeProductionInfo);
			// Initializing property values with default values.
			this._aid = aid;
			this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}
		
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
			// Called with base-typed contract data. Data of any other runtime type makes the
			// as-cast yield null and is ignored without an error, leaving the fields unchanged.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo objData = (data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo);
			if ((objData != null)) {
				this.LoadData(objData);
			}
		}
		
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo data) {
			// The whole load runs under LockObject, so a concurrent LoadData on the same proxy
			// cannot interleave field writes.
			lock(this.LockObject) {
				// A resource object that is already loaded is never overwritten. Later LoadData
				// calls, including those from Reload, return here and leave its fields unchanged.
				if ((this.IsLoaded && this.IsResourceObject)) {
					return ;
				}
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading RecipeProductionInfo with OID: {0}", data.OID);
				// IsLoaded is false while fields are copied and is set true only at the end. If
				// something throws partway through, the flag stays false.
				this.IsLoaded = false;
				// Mapping negative OIDs to valid OIDs for adapter objects.
				if ((data.OID < 0)) {
					// A negative OID from the adapter is replaced by its mapped value when MapOids
					// has that key; otherwise it stays negative. Example: data.OID is -5 and
					// MapOids maps -5 to 1200, so the data and this proxy both get 1200. With no
					// entry for -5 the proxy keeps -5. The data object itself is changed.
					if (this.SessionInstance.MapOids.ContainsKey(data.OID)) {
						data.OID = this.SessionInstance.MapOids[data.OID];
					}
				}
				// The OID is set before base.LoadData and before the cache calls below, which all
				// use the value decided above.
				this.SetOid(data.OID);
				// This Object is No Server  Object So it has no own ServerObjectId and ParentId;
				base.LoadData(data);
				// Every load registers the object in the session cache as a newly created
				// non-server object under its OID, before the field values are copied.
				this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
				this._fieldLastOptimizedTimeStamp = data.LastOptimizedTimeStamp;
				this._fieldLastOptimizedDateTime = data.LastOptimizedDateTime;
				this._fieldDownloadDateTime = data.DownloadDateTime;
				// The integer from the wire is cast to the enum without a range check, so an
				// integer with no named member is stored as is.
				this._fieldLastDownloadTeachMode = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeDownloadTeachMode)(data.LastDownloadTeachMode_Int));
				this._fieldLastPrinterIntegrityCheckTimeStamp = data.LastPrinterIntegrityCheckTimeStamp;
				this._fieldLastPrinterIntegrityCheckDateTime = data.LastPrinterIntegrityCheckDateTime;
				if (this.IsResourceObject) {
					// Resource objects are also put in the static non-server cache. Together with
					// the early return above, a cached resource object is loaded only once.
					this.SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}
				// The object type is set after the fields, and OnLoadDataComplete gets the data
				// only when all fields already hold the new values.
				this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.RecipeProductionInfo);
				this.OnLoadDataComplete(data);
				this.IsLoaded = true;
			}
		}
		#endregion
		#region RecipeProductionInfo members.
		
		/// <summary>Reloads object from Adapter.</summary>
		/// <remarks>Throws in case of failure.</remarks>
		public override void Reload() {
			// Fetches this object's current data from the adapter using the same retry pattern,
			// without a TransactionScope. Exhausting the attempts returns without a reload and
			// without an exception from this code.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RecipeProductionInfo.Reload()");
			}
			for (int nRetryAttempts = 0; (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); nRetryAttempts = (nRetryAttempts + 1)) {
				try {
					if ((!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)) {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
					}
					else {
						// The adapter finds the object by OID, ParentId and ServerObjectId. The
						// result goes through LoadData, which ignores it for a resource object
						// that is already loaded.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo data = this.GetChannel().Reload(this.OID, this.ParentId, this.ServerObjectId);
						this.LoadData(data);
						this.SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException communicationException) {
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, this.SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketException) {
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, this.SessionInstance);
				}
				catch (System.Exception ex) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#region LastOptimizedTimeStamp: A double property.
		
		/// <summary>Timestamp of last successful optimization run.</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Timestamp of last successful optimization run.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(0)]
		public double LastOptimizedTimeStamp {
			get {
				return this._fieldLastOptimizedTimeStamp;
			}
			set {
				// double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so assigning
				// either pair when it is already held returns at once, with no adapter call,
				// rollback entry or transaction.
				if ((this._fieldLastOptimizedTimeStamp.Equals(value))) {
					return ;
				}
				// The adapter call and the rollback record share one TransactionScope. It is
				// committed after the loop unless an exception escapes.
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
					for (int nRetryAttempts = 0; (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); nRetryAttempts = (nRetryAttempts + 1)) {
						try {
							if ((!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)) {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
							}
							else {
								// The adapter is updated first. If this call throws, no rollback
								// entry is made and the local field keeps its old value.
								this.GetChannel().set_LastOptimizedTimeStamp(this.OID, this.ParentId, this.ServerObjectId, ((double)(value)));
								// The field still holds the previous value here, so
								// RollbackManager records the value before the change under this
								// property's id. IUndo.Undo switches on that same id to write it
								// back.
								this.RollbackManager.Set(_fieldLastOptimizedTimeStamp, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_LastOptimizedTimeStamp, this);
								// The local field changes only after the adapter call succeeded
								// and the old value was recorded. If the attempts run out, the
								// setter returns with the field unchanged.
								this._fieldLastOptimizedTimeStamp = value;
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, this.SessionInstance);
						}
						catch (System.Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo:double LastOptimizedTimeStamp: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		#endregion
		#region LastOptimizedDateTime: A DateTime property.
		
		/// <summary>Last date when the recipe was  successfully optimized.</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Last date when the recipe was  successfully optimized.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue((string)null)]
		public System.DateTime LastOptimizedDateTime {
			get {
				return this._fieldLastOptimizedDateTime;
			}
			set {
				// DateTime.Equals compares ticks only, so a value with the same ticks but a
				// different Kind counts as unchanged and is not sent to the adapter.
				if ((this._fieldLastOptimizedDateTime.Equals(value))) {
					return ;
				}
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
					for (int nRetryAttempts = 0; (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); nRetryAttempts = (nRetryAttempts + 1)) {
						try {
							if ((!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)) {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
							}
							else {
								// The DateTime is passed unchanged, Kind included; converting
								// between local and universal time is left to the caller.
								this.GetChannel().set_LastOptimizedDateTime(this.OID, this.ParentId, this.ServerObjectId, value);
								// The old date is recorded before the field is overwritten on the
								// next line, following the same adapter, then rollback, then field
								// order as the other setters.
								this.RollbackManager.Set(_fieldLastOptimizedDateTime, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_LastOptimizedDateTime, this);
								this._fieldLastOptimizedDateTime = value;
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, this.SessionInstance);
						}
						catch (System.Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo:System.DateTime LastOptimizedDateTime: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		#endregion
		#region DownloadDateTime: A DateTime property.
		
		/// <summary>Time Stamp from current  time when last download occurred.</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Time Stamp from current  time when last download occurred.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue((string)null)]
		public System.DateTime DownloadDateTime {
			get {
				return this._fieldDownloadDateTime;
			}
			set {
				// Same tick-only comparison as LastOptimizedDateTime, so values that differ only
				// in Kind return here without an adapter call.
				if ((this._fieldDownloadDateTime.Equals(value))) {
					return ;
				}
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
					for (int nRetryAttempts = 0; (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); nRetryAttempts = (nRetryAttempts + 1)) {
						try {
							if ((!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)) {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
							}
							else {
								// Sent to the adapter with the object's three identifiers, before
								// anything changes locally.
								this.GetChannel().set_DownloadDateTime(this.OID, this.ParentId, this.ServerObjectId, value);
								this.RollbackManager.Set(_fieldDownloadDateTime, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_DownloadDateTime, this);
								this._fieldDownloadDateTime = value;
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, this.SessionInstance);
						}
						catch (System.Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo:System.DateTime DownloadDateTime: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		#endregion
		#region LastDownloadTeachMode: An Enumeration Property.
		
		/// <summary>Teach mode of the last download</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Teach mode of the last download")]
		[System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeDownloadTeachMode.TeachDuringProduction)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeDownloadTeachMode LastDownloadTeachMode {
			get {
				return this._fieldLastDownloadTeachMode;
			}
			set {
				// Enum equality here compares the underlying values.
				if ((this._fieldLastDownloadTeachMode.Equals(value))) {
					return ;
				}
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
					for (int nRetryAttempts = 0; (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); nRetryAttempts = (nRetryAttempts + 1)) {
						try {
							if ((!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)) {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
							}
							else {
								// The adapter takes the teach mode as its integer value, the same
								// form it uses in LastDownloadTeachMode_Int.
								this.GetChannel().set_LastDownloadTeachMode_Int(this.OID, this.ParentId, this.ServerObjectId, ((int)(value)));
								// RollbackManager stores the enum value, which IUndo.Undo later
								// casts back to RecipeDownloadTeachMode.
								this.RollbackManager.Set(_fieldLastDownloadTeachMode, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_LastDownloadTeachMode, this);
								this._fieldLastDownloadTeachMode = value;
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, this.SessionInstance);
						}
						catch (System.Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo:ProxyBizTypes.RecipeDownloadTeachMode LastDownloadTeachMode: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		#endregion
		#region LastPrinterIntegrityCheckTimeStamp: A double property.
		
		/// <summary>Time stamp of the last successful run of the printer integrity check. 0.0 means not successful.</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Time stamp of the last successful run of the printer integrity check. 0.0 means no" +
			"t successful.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(0)]
		public double LastPrinterIntegrityCheckTimeStamp {
			get {
				return this._fieldLastPrinterIntegrityCheckTimeStamp;
			}
			set {
				// As with the other double property, NaN to NaN and 0.0 to -0.0 count as no
				// change. Writing 0.0 over a stored value of 5.0 does go to the adapter.
				if ((this._fieldLastPrinterIntegrityCheckTimeStamp.Equals(value))) {
					return ;
				}
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
					for (int nRetryAttempts = 0; (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); nRetryAttempts = (nRetryAttempts + 1)) {
						try {
							if ((!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)) {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
							}
							else {
								// The adapter is told first; the rollback entry and the local
								// field follow only if this call returns without throwing.
								this.GetChannel().set_LastPrinterIntegrityCheckTimeStamp(this.OID, this.ParentId, this.ServerObjectId, ((double)(value)));
								this.RollbackManager.Set(_fieldLastPrinterIntegrityCheckTimeStamp, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_LastPrinterIntegrityCheckTimeStamp, this);
								this._fieldLastPrinterIntegrityCheckTimeStamp = value;
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, this.SessionInstance);
						}
						catch (System.Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo:double LastPrinterIntegrityCheckTimeStamp: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		#endregion
		#region LastPrinterIntegrityCheckDateTime: A DateTime property.
		
		/// <summary>Date time of the last successful run of the printer integrity check.</summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Date time of the last successful run of the printer integrity check.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue((string)null)]
		public System.DateTime LastPrinterIntegrityCheckDateTime {
			get {
				return this._fieldLastPrinterIntegrityCheckDateTime;
			}
			set {
				// Tick-only DateTime comparison, as in the other DateTime setters.
				if ((this._fieldLastPrinterIntegrityCheckDateTime.Equals(value))) {
					return ;
				}
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
					for (int nRetryAttempts = 0; (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); nRetryAttempts = (nRetryAttempts + 1)) {
						try {
							if ((!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)) {
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
							}
							else {
								// The same adapter, then rollback, then field order applies, so a
								// failed call leaves both the field and the rollback log
								// untouched.
								this.GetChannel().set_LastPrinterIntegrityCheckDateTime(this.OID, this.ParentId, this.ServerObjectId, value);
								this.RollbackManager.Set(_fieldLastPrinterIntegrityCheckDateTime, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_LastPrinterIntegrityCheckDateTime, this);
								this._fieldLastPrinterIntegrityCheckDateTime = value;
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException) {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, this.SessionInstance);
						}
						catch (System.Exception ex) {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo:System.DateTime LastPrinterIntegrityCheckDateTime: Got exception" +
									"!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		#endregion
		#region Association Validate Methods
		
		
		#endregion Association Validate Methods
		#region Event handling mechanism.
		#endregion
		#endregion 
		#region State Methods.
		
		/// <summary>
		/// Tells the adapter that this object's association changed, using the retry pattern
		/// without a TransactionScope.
		/// </summary>
		protected override void OnUpdatedAssociation() {
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RecipeProductionInfo.OnUpdatedAssociation()");
			}
			for (int nRetryAttempts = 0; (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); nRetryAttempts = (nRetryAttempts + 1)) {
				try {
					if ((!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)) {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
					}
					else {
						// Arguments are ServerObjectId, ParentId and ServerObjectId again, then
						// the association id from _aid as an integer. _aid is set only by the
						// internal constructors that take an association id.
						this.GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, ((int)(this._aid)));
						this.SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException communicationException) {
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, this.SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketException) {
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, this.SessionInstance);
				}
				catch (System.Exception ex) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#endregion
		#region Helper Methods For Method Calls.		
		#endregion
		#region Service Methods.
		
		/// <summary>
		/// A new channel is asked for on every call rather than stored, keyed by the service
		/// contract name and this proxy's session. Every adapter call in the class and
		/// IProxy.GetProxy go through here.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IRecipeProductionInfo GetChannel() {
			return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IRecipeProductionInfo>("IRecipeProductionInfo", this.SessionInstance);
		}
		#endregion
		#region IProxy methods.
		/// <summary>
		/// Returns the raw service channel for this session, the same one the proxy's own adapter
		/// calls use.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
			return this.GetChannel();
		}
		#endregion
		#region Methods invoked by the notification listener.
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
			// Parent set get Method.
			Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)(notificationCreate.AID_Int));
			// Create method is not implemented, as this is not a  SubObject.
			OnCustomProcessCreateNotification(notificationCreate);
		}
		
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {
			// Returns the hook's answer unchanged; this class has no sub-objects of its own to
			// remove.
			return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
			// Each packet names one property. Packets are applied in list order, so two packets
			// for the same property end with whichever the switch applies last.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets) {
				// The packet version is read for every packet but used only by the
				// SetVersionAndUpdate cases.
				int nPacketVersion = updatePacket.Version;
				switch (((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(updatePacket.PropertyId_Int))) {
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_LastOptimizedTimeStamp:
						// The double and enum properties go through SetVersionAndUpdate with the
						// packet version, the field by ref and the cast NewValue; the base method
						// decides whether to apply it.
						this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_LastOptimizedTimeStamp, nPacketVersion, ref this._fieldLastOptimizedTimeStamp, ((double)(updatePacket.NewValue)));
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_LastOptimizedDateTime:
						// The three DateTime properties are written straight from DateTimeValue
						// with no version check, so every such packet overwrites the field.
						this._fieldLastOptimizedDateTime = updatePacket.DateTimeValue;
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_DownloadDateTime:
						this._fieldDownloadDateTime = updatePacket.DateTimeValue;
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_LastDownloadTeachMode:
						// NewValue is cast straight to the enum here, unlike LoadData, which casts
						// from an integer field.
						this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_LastDownloadTeachMode, nPacketVersion, ref this._fieldLastDownloadTeachMode, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeDownloadTeachMode)(updatePacket.NewValue)));
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_LastPrinterIntegrityCheckTimeStamp:
						this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_LastPrinterIntegrityCheckTimeStamp, nPacketVersion, ref this._fieldLastPrinterIntegrityCheckTimeStamp, ((double)(updatePacket.NewValue)));
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_LastPrinterIntegrityCheckDateTime:
						this._fieldLastPrinterIntegrityCheckDateTime = updatePacket.DateTimeValue;
						break;
					default:
						// Property ids this class does not handle are passed one packet at a time
						// to the custom hook.
						this.OnCustomProcessUpdateNotification(updatePacket);
						break;
				}
			}
		}
		#endregion
		#region Methods for FindObject
		/// <summary>
		/// Public wrapper over InternalFindObject that adds logging. Exceptions are logged and
		/// rethrown, and the finally block logs the outcome in every case; when an exception
		/// escapes, retVal is still null and the "did not find" message is written.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RecipeProductionInfo[{1}]:FindObject({0})", nOid, OID);
			}
			try {
				try {
					retVal = this.InternalFindObject(nOid);
				}
				catch (System.Exception ex) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
			finally {
				// Runs whether or not the search threw, so a failed search logs both the error and
				// a "did not find" line.
				if ((retVal != null)) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID);
				}
				else {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Same logging wrapper as FindObject, around InternalFindObjectDeep.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RecipeProductionInfo[{1}]:FindObjectDeep({0})", nOid, OID);
			}
			try {
				try {
					retVal = this.InternalFindObjectDeep(nOid);
				}
				catch (System.Exception ex) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
			finally {
				if ((retVal != null)) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID);
				}
				else {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			return retVal;
		}
		
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
			// A null dictionary is rejected before any logging or searching, so the finally block
			// below never reads Count from null.
			if ((dictServerObjects == null)) throw new System.ArgumentNullException("dictServerObjects");
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RecipeProductionInfo[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}
			try {
				try {
					// Only the hierarchy level goes up by one in InternalGetChildServerObjects;
					// this object adds no entry itself.
					this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (System.Exception ex) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
			finally {
				// Logs the dictionary's total count after the call, entries the caller added
				// earlier included, and also when an exception was thrown.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}
		
		/// <summary>
		/// Rejects null before InternalGetChildSubObjects, which adds this object and then calls
		/// the hook.
		/// </summary>
		public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
			if ((childObjects == null)) throw new System.ArgumentNullException("childObjects");
			try {
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception ex) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Logging wrapper over InternalFindServerObject, which never compares this object's own
		/// IDs and relies wholly on the hook.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RecipeProductionInfo[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}
			try {
				try {
					retVal = this.InternalFindServerObject(nServerObjectId);
				}
				catch (System.Exception ex) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
			finally {
				if ((retVal != null)) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID);
				}
				else {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			return retVal;
		}
		#endregion
		#region Methods for IsReferencedInHierarchy
		/// <summary>
		/// Logging wrapper that logs the boolean result in the finally block. When an exception
		/// escapes, false is logged before the rethrow.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid) {
			bool bResult = false;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RecipeProductionInfo[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}
			try {
				try {
					bResult = this.InternalIsReferencedInHierarchy(nOid);
				}
				catch (System.Exception ex) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
			finally {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID);
			}
			return bResult;
		}
		#endregion
		#region IUndo Members
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
			// Only the first UndoProperty of the operation is read. Its id and value are the pair
			// the setters recorded through RollbackManager.Set.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoProperty.Id;
			object origValue = undoProperty.Value;
			switch (propertyId) {
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_LastOptimizedTimeStamp:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldLastOptimizedTimeStamp + "] Orig Value = [" + origValue + "].", "Undo");
					// Each case logs the current and stored values, then writes the stored value
					// straight into the field without calling the adapter or raising a change. The
					// cast must match the field type, which the setter recording guarantees for
					// these ids.
					object rollBackCopyOfValue = this._fieldLastOptimizedTimeStamp;
					this._fieldLastOptimizedTimeStamp = ((double)(origValue));
					origValue = rollBackCopyOfValue;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_LastOptimizedDateTime:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldLastOptimizedDateTime + "] Orig Value = [" + origValue + "].", "Undo");
					object rollBackCopyOfValue1 = this._fieldLastOptimizedDateTime;
					this._fieldLastOptimizedDateTime = ((System.DateTime)(origValue));
					origValue = rollBackCopyOfValue1;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_DownloadDateTime:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldDownloadDateTime + "] Orig Value = [" + origValue + "].", "Undo");
					object rollBackCopyOfValue2 = this._fieldDownloadDateTime;
					this._fieldDownloadDateTime = ((System.DateTime)(origValue));
					origValue = rollBackCopyOfValue2;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_LastDownloadTeachMode:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldLastDownloadTeachMode + "] Orig Value = [" + origValue + "].", "Undo");
					object rollBackCopyOfValue3 = this._fieldLastDownloadTeachMode;
					this._fieldLastDownloadTeachMode = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeDownloadTeachMode)(origValue));
					origValue = rollBackCopyOfValue3;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_LastPrinterIntegrityCheckTimeStamp:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldLastPrinterIntegrityCheckTimeStamp + "] Orig Value = [" + origValue + "].", "Undo");
					object rollBackCopyOfValue4 = this._fieldLastPrinterIntegrityCheckTimeStamp;
					this._fieldLastPrinterIntegrityCheckTimeStamp = ((double)(origValue));
					origValue = rollBackCopyOfValue4;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeProductionInfo_LastPrinterIntegrityCheckDateTime:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldLastPrinterIntegrityCheckDateTime + "] Orig Value = [" + origValue + "].", "Undo");
					object rollBackCopyOfValue5 = this._fieldLastPrinterIntegrityCheckDateTime;
					this._fieldLastPrinterIntegrityCheckDateTime = ((System.DateTime)(origValue));
					origValue = rollBackCopyOfValue5;
					break;
				default:
					// Check if User handles Undo for property.
					origValue = this.OnCustomUndo(propertyId, origValue);
					break;
			}
		}
		#endregion
		#region Properties with ProxyArch.Attributes.PropertyStereoType(PropertyType = PropertyType.Object)
		#endregion
		#region Properties with ProxyArch.Attributes.PropertyStereoType(PropertyType = PropertyType.Blob)
		#endregion
		#region Methods for InternalFindObject
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
			try {
				// A match on this object's own OID is answered at once, without calling the hook.
				if ((this.OID == nOid)) {
					return this;
				}
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
				result = this.OnInternalFindObject(nOid);
				return result;
			}
			catch (System.Exception ex) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Same order as InternalFindObject: own OID first, then the deep-search hook.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
			try {
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
				if ((this.OID == nOid)) {
					return this;
				}
				result = this.OnInternalFindObjectDeep(nOid);
				return result;
			}
			catch (System.Exception ex) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Unlike the OID searches, there is no check against this object's own identifiers; the
		/// answer comes wholly from the hook.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
			try {
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
				result = this.OnInternalFindServerObject(nServerObjectId);
				return result;
			}
			catch (System.Exception ex) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		#region Methods for InternalGetChildServerObjects
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
			try {
				// Deeper levels are numbered one higher before the hook is called. Example: called
				// with level 2, the hook sees level 3.
				nHierarchyLevel = (nHierarchyLevel + 1);
				this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception ex) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		#region Methods for InternalGetChildSubObjects
		public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
			try {
				// This object is added to the list before the hook adds any sub-objects, so it
				// always comes before them. The list is not checked for duplicates, so repeated
				// calls add it again.
				childObjects.Add(this);
				this.OnInternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception ex) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		#region Methods for IsReferencedInHierarchy
		public override bool InternalIsReferencedInHierarchy(int nOid) {
			try {
				// An OID equal to this object's counts as referenced; any other value is decided
				// by the hook.
				if ((this.OID == nOid)) {
					return true;
				}
				return this.OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception ex) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RecipeProductionInfo.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
}
