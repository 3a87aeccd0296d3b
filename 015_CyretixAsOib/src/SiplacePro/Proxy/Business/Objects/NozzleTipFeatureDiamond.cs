/*
 * Client-side proxy for one nozzle tip feature object that lives in a remote service. It keeps a
 * local copy of eight editable values and sends every change to the service through a typed
 * channel. LoadData fills the fields from one of four sources: a fresh server-side create, a
 * reload, a data object handed in by a parent, or a data object from the base class. Update
 * notifications are applied packet by packet. Each setter calls the service first, then hands the
 * previous value to the rollback manager, and only then stores the new one, all inside a
 * transaction scope that is committed after the retry loop. Undo swaps a recorded value back into
 * its field, and the search and child-collection methods test this object's own OID before handing
 * off to base-class hooks.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	
	
	/// <summary>
	///Defines a simple rectangular area not rotated that is located around the nozzle tip and is required to align the nozzle tip in x and y direction. This is typically the apex of a cone-shaped nozzle. (767321)
	///</summary>
	[global::System.Serializable()]
	public sealed class NozzleTipFeatureDiamond : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
		
		/// <summary>
		///Deserialization callback. This method is automatically called when the object is deserialized
		///</summary>
		void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
			// The deserialization session is set first because the cache registration and parent
			// wiring that follow read _session and SessionInstance, which a freshly deserialized
			// instance would not otherwise have.
			this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			// Only resource objects are put into the static non-server cache. When _session is
			// null after the previous step, nothing is registered and only the parents are
			// restored.
			if (((this._session != null) 
						&& this.IsResourceObject)) {
				this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
			}
			this.SetParentsAfterDeserialization();
		}
		
		/// <summary>
		/// Local copy of the name. It starts empty and is replaced only by LoadData, the Name
		/// setter, an update notification or Undo.
		/// </summary>
		private string _fieldName = "";
		
		private string _fieldUsage = "";
		
		/// <summary>
		/// The initial values here and below (true, 2, 0.15, 0.2, 0.05) match the DefaultValue
		/// attributes on the properties. They remain in force for instances that are created
		/// without any data object.
		/// </summary>
		private bool _fieldFeatureIsBright = true;
		
		private double _fieldSizeX = 2D;
		
		private double _fieldSizeY = 0.15D;
		
		private double _fieldSizeTolX = 0.2D;
		
		private double _fieldSizeTolY = 0.05D;
		
		/// <summary>
		/// Color has no initializer, so until data arrives it holds default(Color), the empty
		/// color, even though the property's DefaultValue attribute says null.
		/// </summary>
		private global::System.Drawing.Color _fieldColor;
		
		/// <summary>
		///Constructs a NozzleTipFeatureDiamond instance on the server and loads its attributes. This constructor can only be used when connecting to one SPI instance at a time.
		///</summary>
		[global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleTipFeatureDiamond(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public NozzleTipFeatureDiamond() {
			// The scope object is created by a using statement, so it is disposed when the block
			// is left, including when an exception escapes.
			using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("NozzleTipFeatureDiamond()")) {
				// Only log if the Log4Net log level is debug or lower.
				if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureDiamond()");
				}
				// retries only changes through the ref arguments of ForceCheckAlive and
				// HandleCommunicationError, so those helpers are what move the loop toward
				// MaxNumberOfRetryAttempts. If the limit is reached without a successful call, the
				// loop simply ends: the constructor returns normally with no data loaded and no
				// exception.
				int retries = 0;
				// The lock serializes this remote call with setters, Reload and LoadData on the
				// same instance. LoadData takes the same lock again, which Monitor allows for the
				// thread that already owns it.
				lock(this.LockObject) {
					while ((retries < this.SessionInstance.MaxNumberOfRetryAttempts)) {
						try {
							// While the session is flagged as not alive and is not initializing,
							// no remote call is made. ForceCheckAlive is asked to probe the
							// service and the loop starts over. During initialization the call is
							// attempted even if the service is flagged dead.
							if (((this.SessionInstance.IsServiceAlive == false) 
										&& (this.SessionInstance.IsInitializing == false))) {
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
								continue;
							}
							// Create asks the service for a new object and returns its data.
							// LoadData then copies that data into the fields, assigns the OID and
							// registers the instance in the session's object cache.
							this.LoadData(this.GetChannel().Create());
							// A successful call marks the service alive, so later calls on any
							// proxy of this session skip the alive probe.
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (global::System.ServiceModel.CommunicationException ex) {
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
							continue;
						}
						catch (global::System.Net.Sockets.SocketException ex) {
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
							continue;
						}
						catch (global::System.Exception ex) {
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		
		/// <summary>
		///Constructs a NozzleTipFeatureDiamond instance on the server and loads its attributes.
		///</summary>
		public NozzleTipFeatureDiamond(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
				base(session) {
			// Same create-and-load retry sequence as the parameterless constructor. The difference
			// is that the caller's session is passed to the base constructor first, so that
			// session's settings, such as the retry limit and alive flag, govern the loop.
			using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("NozzleTipFeatureDiamond(ProxyArch.Session session)")) {
				// Only log if the Log4Net log level is debug or lower.
				if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureDiamond()");
				}
				int retries = 0;
				lock(this.LockObject) {
					while ((retries < this.SessionInstance.MaxNumberOfRetryAttempts)) {
						try {
							if (((this.SessionInstance.IsServiceAlive == false) 
										&& (this.SessionInstance.IsInitializing == false))) {
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
								continue;
							}
							this.LoadData(this.GetChannel().Create());
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (global::System.ServiceModel.CommunicationException ex) {
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
							continue;
						}
						catch (global::System.Net.Sockets.SocketException ex) {
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
							continue;
						}
						catch (global::System.Exception ex) {
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond(ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		
		/// <summary>
		///This method is called from the proxy framework when an initialized instance is created (for a sub object)
		///</summary>
		internal NozzleTipFeatureDiamond(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureDiamond data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
				base(session) {
			// Used when the parent already holds this object's data, so no service call is made.
			// The steps run in order: set the parent, load the data, which also sets the OID, then
			// add to the parent's sub-object cache. The second SetParent argument is true here and
			// false in the other internal constructors.
			this.SetParent(parent, true, true);
			this.LoadData(data);
			this.AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		///This method is called from the proxy framework when an initialized instance is created (for a sub object)
		///</summary>
		internal NozzleTipFeatureDiamond(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureDiamond data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
				base(session) {
			this.SetParent(parent, false, true);
			this.LoadData(data);
			// The association id is kept after loading; OnUpdatedAssociation later sends it to the
			// service as an int.
			this._aid = aid;
			this.AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		///This method is called from the proxy framework when an instance is created (for a sub object)
		///</summary>
		internal NozzleTipFeatureDiamond(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
				base(session, notificationCreate) {
			this.SetParent(parent, false, true);
			// A create notification brings no full data object, so the object type is set
			// explicitly. Any update packets bundled in the notification are then applied through
			// ProcessUpdateNotification, and properties not named in those packets keep their
			// initializer defaults.
			this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NozzleTipFeatureDiamond);
			if ((notificationCreate.NotificationUpdate != null)) {
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// IsLoaded is set without calling LoadData, so the defaults plus the notified values
			// count as the loaded state, and a resource object in this state would ignore a later
			// LoadData.
			this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		///This method is called from the proxy framework when an uninitialized instance is created
		///</summary>
		internal NozzleTipFeatureDiamond(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
				base(session) {
			// Uninitialized instance: no data is loaded and no service call is made, so every
			// field holds its initializer default (for example SizeX 2, SizeY 0.15,
			// FeatureIsBright true), yet IsLoaded is true.
			this.SetParent(parent, false, true);
			this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NozzleTipFeatureDiamond);
			this._aid = aid;
			this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}
		
		internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
			// The as-cast turns base data of any other type into null, so such a call does nothing
			// and leaves every field unchanged.
			global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureDiamond NozzleTipFeatureDiamond = (data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureDiamond);
			if ((NozzleTipFeatureDiamond != null)) {
				this.LoadData(NozzleTipFeatureDiamond);
			}
		}
		
		internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureDiamond data) {
			lock(this.LockObject) {
				// A resource object that is already loaded ignores new data entirely. A Reload on
				// such an object still asks the service, but the returned values are discarded
				// here.
				if ((this.IsLoaded 
							&& this.IsResourceObject)) {
					return;
				}
				// This log entry is written on every load, not only at debug level.
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading NozzleTipFeatureDiamond with OID: {0}", data.OID_Long);
				// IsLoaded is false while the fields are being replaced. If an exception escapes
				// partway through, it stays false and some fields may already hold new values.
				this.IsLoaded = false;
				// A negative OID that appears in the session's MapOids is replaced by its mapped
				// value before use, for example -5 mapped to 1234 makes this object take OID 1234.
				// The mapping writes into the passed data object, so the caller's copy changes
				// too.
				if (((data.OID_Long < 0) 
							&& this.SessionInstance.MapOids.ContainsKey(data.OID_Long))) {
					data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
				}
				// The OID is set before base.LoadData and before the cache calls, so both see the
				// final, possibly mapped, value.
				this.SetOid(data.OID_Long);
				base.LoadData(data);
				// Every loaded instance is registered as newly created under its OID; resource
				// objects are also added to the static cache a few lines below.
				this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
				// Values are copied as given, with no check against the RangeValue attributes, so
				// a SizeX of 5000 from the service is stored unchanged.
				this._fieldName = data.Name;
				this._fieldUsage = data.Usage;
				this._fieldFeatureIsBright = data.FeatureIsBright;
				this._fieldSizeX = data.SizeX;
				this._fieldSizeY = data.SizeY;
				this._fieldSizeTolX = data.SizeTolX;
				this._fieldSizeTolY = data.SizeTolY;
				this._fieldColor = data.Color;
				if (this.IsResourceObject) {
					this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				}
				this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NozzleTipFeatureDiamond);
				// The completion hook receives the raw data before IsLoaded turns true, so code in
				// the hook still sees the object as loading.
				this.OnLoadDataComplete(data);
				this.IsLoaded = true;
			}
		}
		
		/// <summary>
		///Refreshes the object from the SPI system without taking own changes into account. So if another user changes a value in the system and you call this method then you will get the new values. Attention: This method actively retrieves data from the SPI system and can have an impact on the SPI performance if used to often.
		///</summary>
		public override void Reload() {
			// Reload fetches the current server state and pushes it through LoadData. It opens no
			// transaction and records nothing with the rollback manager, so values replaced by a
			// reload cannot be undone.
			using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload")) {
				// Only log if the Log4Net log level is debug or lower.
				if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureDiamond.Reload()");
				}
				int retries = 0;
				lock(this.LockObject) {
					while ((retries < this.SessionInstance.MaxNumberOfRetryAttempts)) {
						try {
							if (((this.SessionInstance.IsServiceAlive == false) 
										&& (this.SessionInstance.IsInitializing == false))) {
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
								continue;
							}
							// The object is located by three ids: its own OID, its parent's id and
							// the id of the owning server object, which matches how every other
							// call on this channel addresses it.
							global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureDiamond data = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
							this.LoadData(data);
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (global::System.ServiceModel.CommunicationException ex) {
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
							continue;
						}
						catch (global::System.Net.Sockets.SocketException ex) {
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
							continue;
						}
						catch (global::System.Exception ex) {
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond.Reload(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		
		/// <summary>
		///Name of the feature
		///</summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(50)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Name of the feature")]
		[global::System.ComponentModel.DefaultValue("")]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string Name {
			get {
				return this._fieldName;
			}
			set {
				// Assigning the current value returns at once, with no service call, no rollback
				// entry and no transaction. Passing null is not caught by this test and goes on to
				// the service.
				using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_string Name")) {
					if (this._fieldName.Equals(value)) {
						return;
					}
					// The transaction scope wraps the whole retry loop. Commit is reached only if
					// the loop finishes without an exception; a rethrown exception leaves the
					// using block with the scope uncommitted.
					using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tx = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
						int retries = 0;
						lock(this.LockObject) {
							while ((retries < this.SessionInstance.MaxNumberOfRetryAttempts)) {
								try {
									if (((this.SessionInstance.IsServiceAlive == false) 
												&& (this.SessionInstance.IsInitializing == false))) {
										global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
										continue;
									}
									// The order matters. The service is updated first, then the
									// previous value is recorded with RollbackManager, then the
									// field changes. If the service call throws, neither the
									// rollback record nor the local field changes, so the local
									// copy does not get ahead of the server.
									this.GetChannel().set_Name_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
									// The rollback entry carries the old value and the Name
									// property id; Undo later switches on that id to decide which
									// field to restore.
									this.RollbackManager.Set(this._fieldName, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_Name, this);
									this._fieldName = value;
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (global::System.ServiceModel.CommunicationException ex) {
									global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
									continue;
								}
								catch (global::System.Net.Sockets.SocketException ex) {
									global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
									continue;
								}
								catch (global::System.Exception ex) {
									global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond:string Name: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit also runs when the loop ran out of retries without a successful
						// call, in which case the field still holds the old value.
						tx.Commit();
					}
				}
			}
		}
		
		/// <summary>
		///Name of the feature
		///</summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(50)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Name of the feature")]
		[global::System.ComponentModel.DefaultValue("")]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string Usage {
			get {
				return this._fieldUsage;
			}
			set {
				using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_string Usage")) {
					// Same shortcut, transaction and retry pattern as Name. The value is kept in
					// its own field and reported under its own property id.
					if (this._fieldUsage.Equals(value)) {
						return;
					}
					using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tx = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
						int retries = 0;
						lock(this.LockObject) {
							while ((retries < this.SessionInstance.MaxNumberOfRetryAttempts)) {
								try {
									if (((this.SessionInstance.IsServiceAlive == false) 
												&& (this.SessionInstance.IsInitializing == false))) {
										global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
										continue;
									}
									this.GetChannel().set_Usage_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
									// The rollback record uses the Usage property id, which is
									// what routes a later Undo back to _fieldUsage and not to
									// _fieldName.
									this.RollbackManager.Set(this._fieldUsage, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_Usage, this);
									this._fieldUsage = value;
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (global::System.ServiceModel.CommunicationException ex) {
									global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
									continue;
								}
								catch (global::System.Net.Sockets.SocketException ex) {
									global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
									continue;
								}
								catch (global::System.Exception ex) {
									global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond:string Usage: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						tx.Commit();
					}
				}
			}
		}
		
		/// <summary>
		///Specifies if lead is brighter than background (contrast)
		///</summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Specifies if lead is brighter than background (contrast)")]
		[global::System.ComponentModel.DefaultValue(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool FeatureIsBright {
			get {
				return this._fieldFeatureIsBright;
			}
			set {
				using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool FeatureIsBright")) {
					// bool.Equals compares values, so setting true while the field is already true
					// makes no service call.
					if (this._fieldFeatureIsBright.Equals(value)) {
						return;
					}
					using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tx = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
						int retries = 0;
						lock(this.LockObject) {
							while ((retries < this.SessionInstance.MaxNumberOfRetryAttempts)) {
								try {
									if (((this.SessionInstance.IsServiceAlive == false) 
												&& (this.SessionInstance.IsInitializing == false))) {
										global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
										continue;
									}
									this.GetChannel().set_FeatureIsBright_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
									// The old bool is boxed into the rollback record; Undo unboxes
									// it with a (bool) cast, which requires exactly a boxed bool.
									this.RollbackManager.Set(this._fieldFeatureIsBright, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_FeatureIsBright, this);
									this._fieldFeatureIsBright = value;
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (global::System.ServiceModel.CommunicationException ex) {
									global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
									continue;
								}
								catch (global::System.Net.Sockets.SocketException ex) {
									global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
									continue;
								}
								catch (global::System.Exception ex) {
									global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond:bool FeatureIsBright: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						tx.Commit();
					}
				}
			}
		}
		
		/// <summary>
		///Length of the feature
		///</summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 1000)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Length of the feature")]
		[global::System.ComponentModel.DefaultValue(2)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double SizeX {
			get {
				return this._fieldSizeX;
			}
			set {
				using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double SizeX")) {
					// double.Equals compares values, so assigning 2.0 when SizeX is already 2.0
					// returns immediately. Unlike ==, Equals also treats NaN as equal to NaN, so a
					// repeated NaN assignment is skipped as well.
					if (this._fieldSizeX.Equals(value)) {
						return;
					}
					using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tx = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
						int retries = 0;
						lock(this.LockObject) {
							while ((retries < this.SessionInstance.MaxNumberOfRetryAttempts)) {
								try {
									if (((this.SessionInstance.IsServiceAlive == false) 
												&& (this.SessionInstance.IsInitializing == false))) {
										global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
										continue;
									}
									// The RangeValue(0, 1000) attribute is not applied in this
									// setter; the value is sent to the service exactly as given.
									this.GetChannel().set_SizeX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
									this.RollbackManager.Set(this._fieldSizeX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeX, this);
									this._fieldSizeX = value;
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (global::System.ServiceModel.CommunicationException ex) {
									global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
									continue;
								}
								catch (global::System.Net.Sockets.SocketException ex) {
									global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
									continue;
								}
								catch (global::System.Exception ex) {
									global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond:double SizeX: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						tx.Commit();
					}
				}
			}
		}
		
		/// <summary>
		///Width of the feature.
		///</summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 1000)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Width of the feature.")]
		[global::System.ComponentModel.DefaultValue(0.15)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double SizeY {
			get {
				return this._fieldSizeY;
			}
			set {
				using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double SizeY")) {
					// Same value-equality shortcut as SizeX; for example, setting 0.15 on a fresh
					// instance makes no call because that is the initializer value.
					if (this._fieldSizeY.Equals(value)) {
						return;
					}
					using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tx = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
						int retries = 0;
						lock(this.LockObject) {
							while ((retries < this.SessionInstance.MaxNumberOfRetryAttempts)) {
								try {
									if (((this.SessionInstance.IsServiceAlive == false) 
												&& (this.SessionInstance.IsInitializing == false))) {
										global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
										continue;
									}
									// The remote update precedes the rollback record and the field
									// write, as in the other setters.
									this.GetChannel().set_SizeY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
									this.RollbackManager.Set(this._fieldSizeY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeY, this);
									this._fieldSizeY = value;
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (global::System.ServiceModel.CommunicationException ex) {
									global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
									continue;
								}
								catch (global::System.Net.Sockets.SocketException ex) {
									global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
									continue;
								}
								catch (global::System.Exception ex) {
									global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond:double SizeY: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						tx.Commit();
					}
				}
			}
		}
		
		/// <summary>
		///Permissible width tolerance of a nozzle tip feature permitted by the vision system (in mm's).
		///</summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 100)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Permissible width tolerance of a nozzle tip feature permitted by the vision system (in" +
			" mm\'s).")]
		[global::System.ComponentModel.DefaultValue(0.2)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double SizeTolX {
			get {
				return this._fieldSizeTolX;
			}
			set {
				using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double SizeTolX")) {
					// Same shortcut as the other double properties. On a fresh instance the value
					// is 0.2, so assigning 0.2 does nothing.
					if (this._fieldSizeTolX.Equals(value)) {
						return;
					}
					using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tx = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
						int retries = 0;
						lock(this.LockObject) {
							while ((retries < this.SessionInstance.MaxNumberOfRetryAttempts)) {
								try {
									if (((this.SessionInstance.IsServiceAlive == false) 
												&& (this.SessionInstance.IsInitializing == false))) {
										global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
										continue;
									}
									// The tolerance goes to the service as given; the
									// RangeValue(0, 100) attribute is not applied here.
									this.GetChannel().set_SizeTolX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
									this.RollbackManager.Set(this._fieldSizeTolX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeTolX, this);
									this._fieldSizeTolX = value;
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (global::System.ServiceModel.CommunicationException ex) {
									global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
									continue;
								}
								catch (global::System.Net.Sockets.SocketException ex) {
									global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
									continue;
								}
								catch (global::System.Exception ex) {
									global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond:double SizeTolX: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						tx.Commit();
					}
				}
			}
		}
		
		/// <summary>
		///Permissible width tolerance of a nozzle tip feature permitted by the vision system (in mm's).
		///</summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 100)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Permissible width tolerance of a nozzle tip feature permitted by the vision system (in" +
			" mm\'s).")]
		[global::System.ComponentModel.DefaultValue(0.05)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double SizeTolY {
			get {
				return this._fieldSizeTolY;
			}
			set {
				using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double SizeTolY")) {
					// On a fresh instance this value is 0.05, so assigning 0.05 returns without a
					// call.
					if (this._fieldSizeTolY.Equals(value)) {
						return;
					}
					using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tx = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
						int retries = 0;
						lock(this.LockObject) {
							while ((retries < this.SessionInstance.MaxNumberOfRetryAttempts)) {
								try {
									if (((this.SessionInstance.IsServiceAlive == false) 
												&& (this.SessionInstance.IsInitializing == false))) {
										global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
										continue;
									}
									// The rollback record is keyed by the SizeTolY property id, so
									// Undo restores this field and not SizeTolX.
									this.GetChannel().set_SizeTolY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
									this.RollbackManager.Set(this._fieldSizeTolY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeTolY, this);
									this._fieldSizeTolY = value;
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (global::System.ServiceModel.CommunicationException ex) {
									global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
									continue;
								}
								catch (global::System.Net.Sockets.SocketException ex) {
									global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
									continue;
								}
								catch (global::System.Exception ex) {
									global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond:double SizeTolY: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						tx.Commit();
					}
				}
			}
		}
		
		/// <summary>
		///Changes an object's color
		///</summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Changes an object\'s color")]
		[global::System.ComponentModel.DefaultValue(null)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.Drawing.Color Color {
			get {
				return this._fieldColor;
			}
			set {
				using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_System.Drawing.Color Color")) {
					// Color.Equals compares the ARGB value together with the known-color and name
					// state. For example, Color.Red and Color.FromArgb(255, 0, 0) are not equal
					// here, so switching between them causes a service call.
					if (this._fieldColor.Equals(value)) {
						return;
					}
					using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tx = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
						int retries = 0;
						lock(this.LockObject) {
							while ((retries < this.SessionInstance.MaxNumberOfRetryAttempts)) {
								try {
									if (((this.SessionInstance.IsServiceAlive == false) 
												&& (this.SessionInstance.IsInitializing == false))) {
										global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
										continue;
									}
									this.GetChannel().set_Color_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
									// The old Color struct is boxed into the rollback record, and
									// Undo unboxes it with an exact Color cast.
									this.RollbackManager.Set(this._fieldColor, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_Color, this);
									this._fieldColor = value;
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (global::System.ServiceModel.CommunicationException ex) {
									global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
									continue;
								}
								catch (global::System.Net.Sockets.SocketException ex) {
									global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
									continue;
								}
								catch (global::System.Exception ex) {
									global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond:System.Drawing.Color Color: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						tx.Commit();
					}
				}
			}
		}
		
		/// <summary>
		///Specifies the type of the nozzle tip feature. Read only. See ProxyBizTypes.NozzleTipFeatureType
		///</summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleTipFeatureType FeatureType {
			get {
				// FeatureType has no backing field. Every read makes a service call, and the
				// result is Undefined when there is no session or when the retries run out.
				using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBizTypes.NozzleTipFeatureType FeatureType")) {
					global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleTipFeatureType returnValue = global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleTipFeatureType.Undefined;
					int retries = 0;
					// The null check lets this getter run with no session and return Undefined.
					// The setters and other remote calls read SessionInstance without such a
					// check.
					if ((this.SessionInstance != null)) {
						lock(this.LockObject) {
							while ((retries < this.SessionInstance.MaxNumberOfRetryAttempts)) {
								try {
									if (((this.SessionInstance.IsServiceAlive == false) 
												&& (this.SessionInstance.IsInitializing == false))) {
										global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
										continue;
									}
									// The service returns an int that is cast directly to the
									// enum. An int with no named member still produces an enum
									// value, just without a name.
									returnValue = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleTipFeatureType)(this.GetChannel().get_FeatureType_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId)));
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (global::System.ServiceModel.CommunicationException ex) {
									global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
									continue;
								}
								catch (global::System.Net.Sockets.SocketException ex) {
									global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
									continue;
								}
								catch (global::System.Exception ex) {
									global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond:ProxyBizTypes.NozzleTipFeatureType FeatureType: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					return returnValue;
				}
			}
		}
		
		protected override void OnUpdatedAssociation() {
			// Tells the service that the association changed, passing the stored association id as
			// an int. It uses the same lock and retry pattern as the other remote calls, but with
			// no transaction scope.
			using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation")) {
				// Only log if the Log4Net log level is debug or lower.
				if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureDiamond.OnUpdatedAssociation()");
				}
				int retries = 0;
				lock(this.LockObject) {
					while ((retries < this.SessionInstance.MaxNumberOfRetryAttempts)) {
						try {
							if (((this.SessionInstance.IsServiceAlive == false) 
										&& (this.SessionInstance.IsInitializing == false))) {
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
								continue;
							}
							this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, ((int)(this._aid)));
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (global::System.ServiceModel.CommunicationException ex) {
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
							continue;
						}
						catch (global::System.Net.Sockets.SocketException ex) {
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
							continue;
						}
						catch (global::System.Exception ex) {
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond.OnUpdatedAssociation(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Every remote call fetches the typed channel from SessionManager by interface name and
		/// session, so proxies bound to different sessions reach their own session's service.
		/// </summary>
		private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleTipFeatureDiamond GetChannel() {
			return global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleTipFeatureDiamond>("INozzleTipFeatureDiamond", this.SessionInstance);
		}
		
		/// <summary>
		/// The IProxy view exposes the same typed channel that the property calls use.
		/// </summary>
		object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
			return this.GetChannel();
		}

		internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
			// The association id is read from the notification, and the notification itself is
			// passed on unchanged to the custom create hook.
			Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)(notificationCreate.AID_Int));
			this.OnCustomProcessCreateNotification(notificationCreate);
		}
		
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
			// Whether the deleted OID is handled, and what is returned, is decided entirely by the
			// custom hook.
			return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		
		internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
			// Packets are applied in the order received. Two packets for the same property each go
			// through their own case with their own version.
			foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
				int version = packet.Version;
				// The int property id is cast to PropertyId for the switch, and any value without
				// a matching case falls to the default branch.
				Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId PropertyId = ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int));
				switch (PropertyId) {
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_Name:
						// SetVersionAndUpdate receives the field by ref together with the packet
						// version, so the decision on whether to overwrite the local value is made
						// there.
						this.SetVersionAndUpdate<string>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_Name, version, ref this._fieldName, ((string)(packet.NewValue)));
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_Usage:
						this.SetVersionAndUpdate<string>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_Usage, version, ref this._fieldUsage, ((string)(packet.NewValue)));
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_FeatureIsBright:
						this.SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_FeatureIsBright, version, ref this._fieldFeatureIsBright, ((bool)(packet.NewValue)));
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeX:
						// These are unboxing casts, so NewValue must be a boxed value of exactly
						// that type; for example, a boxed int for SizeX throws
						// InvalidCastException.
						this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeX, version, ref this._fieldSizeX, ((double)(packet.NewValue)));
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeY:
						this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeY, version, ref this._fieldSizeY, ((double)(packet.NewValue)));
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeTolX:
						this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeTolX, version, ref this._fieldSizeTolX, ((double)(packet.NewValue)));
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeTolY:
						this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeTolY, version, ref this._fieldSizeTolY, ((double)(packet.NewValue)));
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_Color:
						// Color is read from ColorValue instead of NewValue and assigned directly,
						// with no version passed along.
						this._fieldColor = packet.ColorValue;
						break;
					default:
						// Packets for property ids not listed above go to the custom hook, so they
						// do not fail here.
						this.OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		
		/// <summary>
		///Internal search routine. Do not use directly.
		///</summary>
		/// <param name="nOid">The oid.</param>
		/// <returns>Returns an <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject" />.</returns>
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
			// The int OID is widened to long, which is lossless; for example, 42 searches for 42L.
			return this.FindObject(((long)(nOid)));
		}
		
		/// <summary>
		///Internal search routine. Do not use directly.
		///</summary>
		/// <param name="nOid">The oid.</param>
		/// <returns>Returns an <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject" />.</returns>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid) {
			// Declared before the try block so the finally block can log the outcome. If
			// InternalFindObject throws, the finally block runs with returnVal still null and logs
			// "did not find" before the exception propagates.
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnVal = null;
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureDiamond[{1}]:FindObject({0})", nOid, this.OID_Long);
			}
			try
			{
				// All lookup logic is in InternalFindObject; this wrapper only adds logging and
				// the error log with rethrow.
				returnVal = this.InternalFindObject(nOid);
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond.FindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnVal != null)
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond[{2}].FindObject({0}) found object type: {1}", nOid, returnVal.GetType().Name, this.OID_Long);
				else
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
			}

			return returnVal;
		}
		
		/// <summary>
		///Internal search routine. Do not use directly.
		///</summary>
		/// <param name="nOid">The oid.</param>
		/// <returns>Returns an <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject" />.</returns>
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
			// Widens the OID losslessly and delegates to the long overload.
			return this.FindObjectDeep(((long)(nOid)));
		}
		
		/// <summary>
		///Deep search routine. This method traverses down into all sub objects. Do not use this method direcly.
		///</summary>
		/// <param name="nOid">The oid.</param>
		/// <returns>Returns an <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject" />.</returns>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
			using(new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep")) {
				// Same logging wrapper as FindObject, but around the deep search, and with a log
				// context scope around the whole call.
				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnVal = null;
				if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureDiamond[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
				}
				try
				{
					returnVal = this.InternalFindObjectDeep(nOid);
				}
				catch (global::System.Exception ex)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond.FindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (returnVal != null)
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnVal.GetType().Name, this.OID_Long);
					else
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
				}

				return returnVal;
			}
		}
		
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
			using(new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects")) {
				// The null check comes before the try block, so the finally block that reads
				// dictServerObjects.Count never sees null.
				if ((dictServerObjects == null)) {
					throw new global::System.ArgumentNullException("dictServerObjects");
				}
				if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureDiamond[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
				}
				try
				{
					// The caller's hierarchy level is passed on as is;
					// InternalGetChildServerObjects raises it before calling the hook.
					this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (global::System.Exception ex)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond.GetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// Count is the size of the whole dictionary after the call, so it includes
					// entries the caller had already put there. It is also logged when an
					// exception is on its way out.
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
				}
			}
		}
		
		public override void GetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
			// The null check is done here, so InternalGetChildSubObjects, which adds to the list
			// first, can assume a list.
			if ((childObjects == null)) {
				throw new global::System.ArgumentNullException("childObjects");
			}
			try
			{
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond.GetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
			return this.FindServerObject(((long)(nServerObjectId)));
		}
		
		/// <summary>
		/// Unlike FindObject, there is no comparison with this object's own id here or in
		/// InternalFindServerObject; the search goes straight to the base hook.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnVal = null;
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureDiamond[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}
			try
			{
				returnVal = this.InternalFindServerObject(nServerObjectId);
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond.FindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnVal != null)
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnVal.GetType().Name, this.OID_Long);
				else
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
			}

			return returnVal;
		}

		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid) {
			return this.IsReferencedInHierarchy(((long)(nOid)));
		}
		
		public override bool IsReferencedInHierarchy(long nOid) {
			using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy")) {
				// Declared outside the try block so the finally block can log it. If the internal
				// check throws, false is logged before the exception propagates.
				bool returnVal = false;
				if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeatureDiamond[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
				}
				try
				{
					// A match on this object's own OID returns true without consulting the hook;
					// see InternalIsReferencedInHierarchy.
					returnVal = this.InternalIsReferencedInHierarchy(nOid);
					return returnVal;
				}
				catch (global::System.Exception ex)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond.IsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnVal, this.OID_Long);
				}
			}
		}
		
		void global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
			// Only the first property record of the operation is read, so each undo operation
			// restores a single property of this object.
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
			global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoProperty.Id;
			object value = undoProperty.Value;
			switch (propertyId) {
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_Name:
					// The log entry shows the current field value as Value and the stored value as
					// Orig Value, just before they are swapped.
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" + (this.ObjectTypeName + ("] OID [" + (this.OID_Long.ToString() + ("] PropertyId [" + (propertyId.ToString() + ("] Value ] [" + (this._fieldName + ("] Orig Value = [" + (value + "].")))))))))), "Undo");
					string temporaryNozzleTipFeatureDiamond_Name = this._fieldName;
					// A string cast accepts null, so a rollback record holding null restores a
					// null name.
					this._fieldName = ((string)(value));
					value = temporaryNozzleTipFeatureDiamond_Name;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_Usage:
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" + (this.ObjectTypeName + ("] OID [" + (this.OID_Long.ToString() + ("] PropertyId [" + (propertyId.ToString() + ("] Value ] [" + (this._fieldUsage + ("] Orig Value = [" + (value + "].")))))))))), "Undo");
					string temporaryNozzleTipFeatureDiamond_Usage = this._fieldUsage;
					this._fieldUsage = ((string)(value));
					value = temporaryNozzleTipFeatureDiamond_Usage;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_FeatureIsBright:
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" + (this.ObjectTypeName + ("] OID [" + (this.OID_Long.ToString() + ("] PropertyId [" + (propertyId.ToString() + ("] Value ] [" + (this._fieldFeatureIsBright.ToString() + ("] Orig Value = [" + (value + "].")))))))))), "Undo");
					object temporaryNozzleTipFeatureDiamond_FeatureIsBright = this._fieldFeatureIsBright;
					// Unboxing with (bool) requires that the rollback record holds a boxed bool,
					// which the FeatureIsBright setter guarantees by passing the field itself.
					this._fieldFeatureIsBright = ((bool)(value));
					value = temporaryNozzleTipFeatureDiamond_FeatureIsBright;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeX:
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" + (this.ObjectTypeName + ("] OID [" + (this.OID_Long.ToString() + ("] PropertyId [" + (propertyId.ToString() + ("] Value ] [" + (this._fieldSizeX.ToString() + ("] Orig Value = [" + (value + "].")))))))))), "Undo");
					object temporaryNozzleTipFeatureDiamond_SizeX = this._fieldSizeX;
					// The record must hold a boxed double, as the SizeX setter passes; a boxed int
					// here would throw InvalidCastException.
					this._fieldSizeX = ((double)(value));
					value = temporaryNozzleTipFeatureDiamond_SizeX;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeY:
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" + (this.ObjectTypeName + ("] OID [" + (this.OID_Long.ToString() + ("] PropertyId [" + (propertyId.ToString() + ("] Value ] [" + (this._fieldSizeY.ToString() + ("] Orig Value = [" + (value + "].")))))))))), "Undo");
					object temporaryNozzleTipFeatureDiamond_SizeY = this._fieldSizeY;
					this._fieldSizeY = ((double)(value));
					value = temporaryNozzleTipFeatureDiamond_SizeY;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeTolX:
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" + (this.ObjectTypeName + ("] OID [" + (this.OID_Long.ToString() + ("] PropertyId [" + (propertyId.ToString() + ("] Value ] [" + (this._fieldSizeTolX.ToString() + ("] Orig Value = [" + (value + "].")))))))))), "Undo");
					object temporaryNozzleTipFeatureDiamond_SizeTolX = this._fieldSizeTolX;
					this._fieldSizeTolX = ((double)(value));
					value = temporaryNozzleTipFeatureDiamond_SizeTolX;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_SizeTolY:
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" + (this.ObjectTypeName + ("] OID [" + (this.OID_Long.ToString() + ("] PropertyId [" + (propertyId.ToString() + ("] Value ] [" + (this._fieldSizeTolY.ToString() + ("] Orig Value = [" + (value + "].")))))))))), "Undo");
					object temporaryNozzleTipFeatureDiamond_SizeTolY = this._fieldSizeTolY;
					this._fieldSizeTolY = ((double)(value));
					value = temporaryNozzleTipFeatureDiamond_SizeTolY;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleTipFeatureDiamond_Color:
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" + (this.ObjectTypeName + ("] OID [" + (this.OID_Long.ToString() + ("] PropertyId [" + (propertyId.ToString() + ("] Value ] [" + (this._fieldColor.ToString() + ("] Orig Value = [" + (value + "].")))))))))), "Undo");
					global::System.Drawing.Color temporaryNozzleTipFeatureDiamond_Color = this._fieldColor;
					// Restores the Color struct recorded by the Color setter; the unboxing cast
					// requires a boxed Color.
					this._fieldColor = ((global::System.Drawing.Color)(value));
					value = temporaryNozzleTipFeatureDiamond_Color;
					break;
				default:
					// Property ids this class does not own are passed to OnCustomUndo with their
					// stored value.
					value = this.OnCustomUndo(propertyId, value);
					break;
			}
		}

		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
			return this.InternalFindObject(((long)(nOid)));
		}
		
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid) {
			try
			{
				// Direct hit: asking for this object's own OID, for example 1234 on an object with
				// OID 1234, returns this instance without calling the hook.
				if ((this.OID_Long == nOid))
				{
					return this;
				}
				return this.OnInternalFindObject(nOid);
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond.InternalFindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
			return this.InternalFindObjectDeep(((long)(nOid)));
		}
		
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
			try
			{
				// The same self test as InternalFindObject, but a miss falls through to the
				// deep-search hook, which may look further down the hierarchy.
				if ((this.OID_Long == nOid))
				{
					return this;
				}
				return this.OnInternalFindObjectDeep(nOid);
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond.InternalFindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
			return this.InternalFindServerObject(((long)(nServerObjectId)));
		}
		
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
			try
			{
				// No test against this object's own id; the result comes only from the hook.
				return this.OnInternalFindServerObject(nServerObjectId);
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond.InternalFindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
			try
			{
				// nHierarchyLevel is a by-value parameter, so the increment affects only what the
				// hook receives. For example, a caller passing 0 keeps 0, and the hook is called
				// with 1.
				nHierarchyLevel++;
				this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond.InternalGetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
			try
			{
				// This object adds itself before the hook adds anything, so it comes first among
				// the entries this call appends. Calling the method twice with the same list adds
				// it twice, because List.Add does not skip duplicates.
				childObjects.Add(this);
				this.OnInternalGetChildSubObjects(childObjects);
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond.InternalGetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid) {
			return this.InternalIsReferencedInHierarchy(((long)(nOid)));
		}
		
		public override bool InternalIsReferencedInHierarchy(long nOid) {
			try
			{
				// An OID equal to this object's own counts as referenced, so the hook is consulted
				// only for other OIDs.
				if ((this.OID_Long == nOid))
				{
					return true;
				}
				return this.OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleTipFeatureDiamond.InternalIsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
	} // ENDCLASS
} // ENDNAMESPACE

#pragma warning restore 1591
