/*
 * Client-side proxy for a nozzle contamination scan record held by a remote service. It keeps four
 * settings locally, fills them from service data, and sends each change to the service before
 * updating its own copy. Every remote call follows one pattern: lock on LockObject, run a bounded
 * retry loop driven by the session's alive flag and the retry helpers, and fetch a channel from
 * the session manager. Changes also arrive through update notifications, which overwrite fields
 * through version-aware updates, and through Undo, which swaps a recorded value back in. The
 * lookup and child-collection methods check this instance first and then defer to overridable
 * hooks for the rest of the hierarchy.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Marked serializable so the runtime can rebuild it; the deserialization callback below then
	/// reattaches it to a session and its cache. The four backing fields are the only state this
	/// class adds to its base.
	/// </summary>
	[System.Serializable]
	public sealed class NozzleContaminationScan : Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
	{
		#region Private member variables

		/// <summary>
		/// Backing field for Enabled; it starts false, matching the DefaultValue attribute on the
		/// property.
		/// </summary>
		private bool _fieldEnabled;
		/// <summary>
		/// The initial value 0.15 stays in place whenever no service data is loaded, for example in
		/// the constructor that takes only a parent and an association id.
		/// </summary>
		private double _fieldContamination = (double)0.15;
		/// <summary>
		/// Starts at 0, the declared default; the property declares a range of -75 to 100.
		/// </summary>
		private int _fieldSensitivityCorrection;
		/// <summary>
		/// Starts at 100, inside the declared range of 10 to 10000.
		/// </summary>
		private int _fieldScanningAfter = 100;

		#endregion Private member variables

		#region IDeserializationCallback Members

		/// <summary>
		/// Runs after the whole object graph has been deserialized, so the session and the parent
		/// links are restored only at this point.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(System.Object sender)
		{
			// Binds to the session that is currently initializing deserialization, since the
			// serialized fields carry no live session.
			SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
			// Only resource objects go into the static cache. When no session is set, registration
			// is skipped but the parents are still restored below.
			if ((_session != null) && (IsResourceObject == true))
		    {
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
		    }
			SetParentsAfterDeserialization();
		}

		#endregion

		#region Constructor and Initializer
		
		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Please use
		/// NozzleContaminationScan(ProxyArch.Session session) if you are connecting to more
		/// than one adapter.
		/// </summary>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleContaminationScan(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
		public NozzleContaminationScan()
		{
			// Connects through the session chosen by the parameterless base constructor. On each
			// pass it either asks the helper to check the service, when the service is flagged
			// dead and no initialization is running, or requests a new record and loads it.
			if (Common.Proxy.Logging.Logger.IsDebugEnabled) Common.Proxy.Logging.Logger.DoLog("Starting NozzleContaminationScan()");
			// Retry counter, passed by reference to the helpers; they are the only places in this
			// loop that can change it.
			int i = 0;
			lock (LockObject)
		    {
				// If the counter reaches MaxNumberOfRetryAttempts before a create succeeds, the
				// loop ends without loading data and without throwing.
				while(i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
						    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						else
					    {
						    // LoadData takes LockObject again, which works because Monitor locks
						    // are re-entrant on the same thread.
						    LoadData(GetChannel().Create());
						    // A successful round trip sets the alive flag on the shared session,
						    // so later calls from any object using this session skip the liveness
						    // check.
						    SessionInstance.IsServiceAlive = true;
						    break;
					    }
				    } // try
					catch (System.ServiceModel.CommunicationException ex)
					{ Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException ex)
					{ Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
					catch (System.Exception ex)
					{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
				} // while
			} // lock
		}

		/// <summary>
		/// Initialize object and build communication objects and callbacks.
		/// Session s is known in this routine and is stored in a class internal member variable.
		/// </summary>
		/// <param name="session">Pointer to Session object received by parent</param>
		public NozzleContaminationScan(Architecture.Objects.Session session): base(session)
		{
			// Same create-and-load retry loop as the parameterless constructor, but bound to the
			// given session, so each adapter can be served through its own session.
			if (Common.Proxy.Logging.Logger.IsDebugEnabled) Common.Proxy.Logging.Logger.DoLog("Starting NozzleContaminationScan()");
			int i = 0;
			lock (LockObject)
		    {
				while(i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Create is attempted whenever the service is flagged alive or the session
						// is initializing. Only a dead service outside initialization leads to a
						// liveness check instead.
						if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
						    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						else
					    {
						    // Communication and socket failures go to HandleCommunicationError and
						    // the loop tries again; any other exception is logged and rethrown.
						    LoadData(GetChannel().Create());
						    SessionInstance.IsServiceAlive = true;
						    break;
					    }
				    } // try
					catch (System.ServiceModel.CommunicationException ex)
					{ Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException ex)
					{ Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
					catch (System.Exception ex)
					{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
				} // while
			} // lock
		}

		/// <summary>
		/// Wraps data the service already delivered, so no remote call is made. Afterwards the
		/// object is registered in the parent's server-object sub-object cache.
		/// </summary>
		internal NozzleContaminationScan(Contracts.Data.Business.Objects.NozzleContaminationScan data, Architecture.Interfaces.IObject parent, Architecture.Objects.Session session): base(session)
		{
			// The parent is attached before the data is loaded and before the cache registration,
			// which receives the same parent.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Variant for data reached through an association. It stores the association id after
		/// loading, and OnUpdatedAssociation later sends that id to the service.
		/// </summary>
		internal NozzleContaminationScan(Contracts.Data.Business.Objects.NozzleContaminationScan data, Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Architecture.Objects.Session session): base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the object from a create notification instead of a data contract. The base
		/// receives the notification, any embedded update packets are applied through
		/// ProcessUpdateNotification, and only then is IsLoaded set.
		/// </summary>
		internal NozzleContaminationScan( Architecture.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session ) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			// The type is set explicitly here because no data contract passes through LoadData,
			// which otherwise sets it.
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NozzleContaminationScan);
			//	Initialize object from notification.
			if (notificationCreate.NotificationUpdate != null) ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			// Set even when the notification carried no update; in that case the fields keep their
			// initial values, such as Contamination 0.15 and ScanningAfter 100.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an object with no service data at all. Its fields keep their initializers
		/// (Enabled false, Contamination 0.15, SensitivityCorrection 0, ScanningAfter 100), yet it
		/// is still flagged as loaded.
		/// </summary>
		internal NozzleContaminationScan(  Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Architecture.Objects.Session session ) : base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NozzleContaminationScan);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Entry point used through the base type. Data of any other type makes the as-cast yield
		/// null, and the call then does nothing.
		/// </summary>
		internal override void LoadDataFromBase( Contracts.Data.Architecture.BaseClasses.ObjectBase data )
		{
			Contracts.Data.Business.Objects.NozzleContaminationScan tmp = data as Contracts.Data.Business.Objects.NozzleContaminationScan;
			if( tmp != null )
			{
				LoadData(tmp);
			}
		}

		/// <summary>
		/// Copies a service data contract into this proxy under LockObject and registers the object
		/// in the session caches.
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.NozzleContaminationScan data)
		{
			lock ( LockObject )
			{
				// A loaded resource object is never loaded again, so repeated loads, including the
				// one in Reload, leave its fields untouched.
				if (IsLoaded && IsResourceObject == true) return;
				Common.Proxy.Logging.Logger.DoLog( "Loading NozzleContaminationScan with OID: {0}", data.OID_Long );
				// Cleared during the load and set again only at the end, so an exception part way
				// through leaves the object flagged as not loaded.
				IsLoaded = false;
				// Negative OIDs are looked up in the session's MapOids. For example, if -3 maps to
				// 42, the incoming data object itself is rewritten to OID 42 before SetOid. An
				// unmapped negative OID is kept as it is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
			
				SetOid( data.OID_Long );
				base.LoadData(data);
				// Registered under the final OID, after SetOid and the base load have run.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// Values are taken straight from the contract, with no range checks.
				_fieldEnabled = data.Enabled;
				_fieldContamination = data.Contamination;
				_fieldSensitivityCorrection = data.SensitivityCorrection;
				_fieldScanningAfter = data.ScanningAfter;

				// Resource objects are also kept in the static cache, which the deserialization
				// callback fills as well.
				if (IsResourceObject == true)
			    {
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
			    }

				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NozzleContaminationScan);
				// The hook runs while the lock is still held and IsLoaded is still false.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		#endregion Constructor and Initializer
	
		#region Other Methods

		/// <summary>
		/// Fetches the current record from the service by this object's OID, parent id and server
		/// object id. It then passes the record through LoadData, using the same retry pattern as
		/// construction.
		/// </summary>
		public override void Reload()
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled) Common.Proxy.Logging.Logger.DoLog("Starting NozzleContaminationScan.Reload()");
			int i = 0;
			lock (LockObject)
			{
				while (i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						else
						{
							Contracts.Data.Business.Objects.NozzleContaminationScan data = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
							// Because LoadData returns early for loaded resource objects, the
							// fetched data changes the fields of other objects only.
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					} // try
					catch (System.ServiceModel.CommunicationException ex)
					{ Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException ex)
					{ Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
					catch (System.Exception ex)
					{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
				} // while
			} // lock
		}

		#endregion Other Methods
	
		#region properties
		
		/// <summary>
		/// Activates scanning for solder paste contamination for this non standard nozzle
		/// <para></para>
		/// <para>Type: BOOL (System.Boolean) </para>
		/// <para>WRITE NozzleContaminationScan</para>
		/// <para>Default: False</para>
		/// </summary>		
		[Architecture.Attributes.PropertyStereoType( Architecture.Types.PropertyType.Primitive )]
		
		[Architecture.Attributes.Model( true )]
		[Architecture.Attributes.Documentation( "Activates scanning for solder paste contamination for this non standard nozzle" )]
		[System.ComponentModel.DefaultValue( false )]
		public bool Enabled
		{
			get { return _fieldEnabled; }
			// Setter flow: return if the value is unchanged, open a transaction scope, send the
			// value to the service with retries, record the old value for rollback, store the new
			// value, then commit.
			set
			{
				// An equal value returns before any transaction or remote call, so no undo entry
				// is recorded.
				if (_fieldEnabled.Equals(value)) return;
				// The using block disposes the scope. If a non-communication exception is
				// rethrown, the Commit below is never reached.
				using ( Architecture.Objects.TransactionScope _ts = new Architecture.Objects.TransactionScope( SessionInstance ) )
				{
					int i = 0;
					lock (LockObject)
					{
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
									Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								else
								{
									// The service call comes first, so the local field changes
									// only after the server has accepted the value.
									GetChannel().set_Enabled_Long( OID_Long, ParentId_Long, ServerObjectId, value );
									// Must run before the assignment below so that the recorded
									// value is the old one; Undo later swaps it back in for this
									// PropertyId.
									RollbackManager.Set(_fieldEnabled, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleContaminationScan_Enabled, this );
									_fieldEnabled = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							} // try
							catch (System.ServiceModel.CommunicationException ex)
							{ Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
							catch (System.Net.Sockets.SocketException ex)
							{ Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
							catch (System.Exception ex)
							{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan:bool Enabled: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
						} // while
					} // lock
					// Commit also runs when the retry limit was reached without a successful call;
					// the field then still holds its old value.
					_ts.Commit();
				} // TransactionScope
			} // Set
		} // Property Enabled
		
		/// <summary>
		/// Degree of solder paste contamination at which the nozzle is considered to be dirty
		/// <para></para>
		/// <para>Type: FLOAT (System.Double) </para>
		/// <para>WRITE NozzleContaminationScan</para>
		/// <para>Default: 0.15</para>
		/// <para>10 >= value >= 0</para>
		/// </summary>		
		[Architecture.Attributes.PropertyStereoType( Architecture.Types.PropertyType.Primitive )]
		[Architecture.Attributes.RangeValue(0, 10)]
		[Architecture.Attributes.Model( true )]
		[Architecture.Attributes.Documentation( "Degree of solder paste contamination at which the nozzle is considered to be dirty" )]
		[System.ComponentModel.DefaultValue( 0.15 )]
		public double Contamination
		{
			get { return _fieldContamination; }
			// Same flow as Enabled. The declared range of 0 to 10 is not checked in this setter;
			// the service receives the value as given.
			set
			{
				// double.Equals treats two NaN values as equal, so setting NaN over NaN returns
				// early, as does setting 0.15 over the initial 0.15.
				if (_fieldContamination.Equals(value)) return;
				using ( Architecture.Objects.TransactionScope _ts = new Architecture.Objects.TransactionScope( SessionInstance ) )
				{
					int i = 0;
					lock (LockObject)
					{
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
									Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								else
								{
									GetChannel().set_Contamination_Long( OID_Long, ParentId_Long, ServerObjectId, value );
									// Records the previous double before it is overwritten; Undo
									// unboxes it as a double.
									RollbackManager.Set(_fieldContamination, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleContaminationScan_Contamination, this );
									_fieldContamination = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							} // try
							catch (System.ServiceModel.CommunicationException ex)
							{ Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
							catch (System.Net.Sockets.SocketException ex)
							{ Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
							catch (System.Exception ex)
							{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan:double Contamination: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
						} // while
					} // lock
					_ts.Commit();
				} // TransactionScope
			} // Set
		} // Property Contamination
		
		/// <summary>
		/// Sensitivity for detection of solder paste contamination
		/// <para></para>
		/// <para>Type: INT (System.Int32) </para>
		/// <para>WRITE NozzleContaminationScan</para>
		/// <para>Default: 0</para>
		/// <para>100 >= value >= -75</para>
		/// </summary>		
		[Architecture.Attributes.PropertyStereoType( Architecture.Types.PropertyType.Primitive )]
		[Architecture.Attributes.RangeValue(-75, 100)]
		[Architecture.Attributes.Model( true )]
		[Architecture.Attributes.Documentation( "Sensitivity for detection of solder paste contamination" )]
		[System.ComponentModel.DefaultValue( 0 )]
		public int SensitivityCorrection
		{
			get { return _fieldSensitivityCorrection; }
			// Same flow as Enabled. The declared range of -75 to 100 is not checked here.
			set
			{
				if (_fieldSensitivityCorrection.Equals(value)) return;
				using ( Architecture.Objects.TransactionScope _ts = new Architecture.Objects.TransactionScope( SessionInstance ) )
				{
					int i = 0;
					lock (LockObject)
					{
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
									Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								else
								{
									GetChannel().set_SensitivityCorrection_Long( OID_Long, ParentId_Long, ServerObjectId, value );
									// The old int is recorded before the assignment, and Undo
									// casts it back to int.
									RollbackManager.Set(_fieldSensitivityCorrection, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleContaminationScan_SensitivityCorrection, this );
									_fieldSensitivityCorrection = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							} // try
							catch (System.ServiceModel.CommunicationException ex)
							{ Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
							catch (System.Net.Sockets.SocketException ex)
							{ Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
							catch (System.Exception ex)
							{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan:int SensitivityCorrection: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
						} // while
					} // lock
					_ts.Commit();
				} // TransactionScope
			} // Set
		} // Property SensitivityCorrection
		
		/// <summary>
		/// Number of components to be placed after which a nozzle scan will be performed
		/// <para></para>
		/// <para>Type: INT (System.Int32) </para>
		/// <para>WRITE NozzleContaminationScan</para>
		/// <para>Default: 100</para>
		/// <para>10000 >= value >= 10</para>
		/// </summary>		
		[Architecture.Attributes.PropertyStereoType( Architecture.Types.PropertyType.Primitive )]
		[Architecture.Attributes.RangeValue(10, 10000)]
		[Architecture.Attributes.Model( true )]
		[Architecture.Attributes.Documentation( "Number of components to be placed after which a nozzle scan will be performed" )]
		[System.ComponentModel.DefaultValue( 100 )]
		public int ScanningAfter
		{
			get { return _fieldScanningAfter; }
			// Same flow as Enabled. The declared range of 10 to 10000 is not checked here.
			set
			{
				// For example, setting 100 on a fresh object returns at once, because the
				// initializer already holds 100.
				if (_fieldScanningAfter.Equals(value)) return;
				using ( Architecture.Objects.TransactionScope _ts = new Architecture.Objects.TransactionScope( SessionInstance ) )
				{
					int i = 0;
					lock (LockObject)
					{
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
									Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								else
								{
									GetChannel().set_ScanningAfter_Long( OID_Long, ParentId_Long, ServerObjectId, value );
									// Records the previous count before the assignment below
									// replaces it.
									RollbackManager.Set(_fieldScanningAfter, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleContaminationScan_ScanningAfter, this );
									_fieldScanningAfter = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							} // try
							catch (System.ServiceModel.CommunicationException ex)
							{ Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
							catch (System.Net.Sockets.SocketException ex)
							{ Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
							catch (System.Exception ex)
							{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan:int ScanningAfter: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
						} // while
					} // lock
					_ts.Commit();
				} // TransactionScope
			} // Set
		} // Property ScanningAfter
		#endregion properties

		#region Service proxy and Message handling methods

		/// <summary>
		/// Tells the service that this object's association changed, sending the stored association
		/// id cast to int. It retries like the other remote calls but changes no local state.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled) Common.Proxy.Logging.Logger.DoLog("Starting NozzleContaminationScan.OnUpdatedAssociation()");
			int i = 0;
			lock (LockObject)
			{
				while (i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						else
						{
							GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)this._aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					} // try
					catch (System.ServiceModel.CommunicationException ex)
					{ Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException ex)
					{ Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
					catch (System.Exception ex)
					{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
				} // while
			} // lock
		}

		/// <summary>
		/// Fetched anew on every call rather than kept in a field, keyed by the contract name and
		/// this object's session.
		/// </summary>
		private Contracts.Service.Business.Objects.INozzleContaminationScan GetChannel( )
		{ return Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.INozzleContaminationScan>("INozzleContaminationScan", SessionInstance); }

		/// <summary>
		/// Exposes the same channel to callers that only know the IProxy interface.
		/// </summary>
		object Architecture.Interfaces.IProxy.GetProxy( )
		{ return GetChannel(); }

		internal override void ProcessCreateNotification( Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate )
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = ( Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId )notificationCreate.AID_Int;
			// Create notifications are handed to OnCustomProcessCreateNotification unchanged.
			OnCustomProcessCreateNotification( notificationCreate );
		}

		/// <summary>
		/// Returns whatever the custom hook reports for the deleted sub-object OID.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification( long nDeleteSubObjectOid )
		{ return OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid ); }

		/// <summary>
		/// Applies the packets in order, so a later packet for the same property is processed after
		/// an earlier one.
		/// </summary>
		internal override void ProcessUpdateNotification( Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate )
		{
			foreach( Contracts.Data.Architecture.Notifications.NotificationUpdatePacket p in notificationUpdate.Packets )
			{
				int _version = p.Version;
				// The integer id is cast to the enum without validation, and any id not listed
				// below falls to the default branch.
				Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = ( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId )p.PropertyId_Int;
				switch( propertyId )
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleContaminationScan_Enabled:
						// NewValue is unboxed with an exact cast, so it must hold a boxed bool; a
						// boxed value of another type throws InvalidCastException.
						// SetVersionAndUpdate receives the packet version and the field by
						// reference.
						SetVersionAndUpdate( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleContaminationScan_Enabled, _version, ref _fieldEnabled, ( bool )p.NewValue );
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleContaminationScan_Contamination:
						// Must be a boxed double; a boxed float or int here throws on unboxing
						// rather than converting.
						SetVersionAndUpdate( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleContaminationScan_Contamination, _version, ref _fieldContamination, ( double )p.NewValue );
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleContaminationScan_SensitivityCorrection:
						// Both int properties take the same exact unboxing path, so a boxed long
						// would throw here as well.
						SetVersionAndUpdate( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleContaminationScan_SensitivityCorrection, _version, ref _fieldSensitivityCorrection, ( int )p.NewValue );
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleContaminationScan_ScanningAfter:
						SetVersionAndUpdate( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleContaminationScan_ScanningAfter, _version, ref _fieldScanningAfter, ( int )p.NewValue );
						break;
					default:
						// Each packet with any other property id goes to the custom hook on its
						// own.
						OnCustomProcessUpdateNotification( p );
						break;
				} // switch
			} // foreach
		}
		#endregion Service proxy and Message handling methods

		#region Find Methods

		/// <summary>
		/// Original Find method for obtaining sub-objects within hierarchy.
		/// Does not allow for O(1) searching of sub-component objects.
		/// Only maintained for legacy object class types.
		/// </summary>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override Architecture.Interfaces.IObject FindObject(int nOid)
		{ return FindObject((long)nOid); }

		/// <summary>
		/// O(1) Find method which returns sub-objects in the same hierarchy as this instance.
		/// Returns null if the object was not found.
		/// </summary>
		/// <param name="nOid">OID of object to be found</param>
		public override Architecture.Interfaces.IObject FindObject(long nOid)
		{
			// Logs the request and delegates to InternalFindObject, which returns this instance
			// when the OID matches. If the search throws, child is still null, so the finally
			// block logs a miss before the exception propagates.
			Architecture.Interfaces.IObject child = null;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled) Common.Proxy.Logging.Logger.DoLog("Starting NozzleContaminationScan[{1}]:FindObject({0})", nOid, this.OID_Long);
			try
			{
				child = InternalFindObject(nOid);
			} // try
			catch (System.Exception ex)
			{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
			finally
			{
				if (child != null)
				{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan[{2}].FindObject({0}) found object type: {1}", nOid, child.GetType().Name, this.OID_Long); }
				else
				{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long); }
			} // finally
			return child;
		}

		/// <summary>
		/// Original Find method for obtaining any object within hierarchy.
		/// Does not allow for O(1) searching of sub-component objects. Will find self.
		/// Only maintained for legacy object class types.
		/// </summary>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{ return FindObjectDeep((long)nOid); }

		/// <summary>
		/// O(1) Find method which returns any object in the same hierarchy as this instance including itself.
		/// This finds itself so even if the OID == nOid this pointer will be returned.
		/// Returns null if the object was not found.
		/// </summary>
		/// <param name="nOid">OID of object to be found</param>
		public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			// Same wrapper shape as FindObject, over InternalFindObjectDeep; it also returns this
			// instance for its own OID.
			Architecture.Interfaces.IObject child = null;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled) Common.Proxy.Logging.Logger.DoLog("Starting NozzleContaminationScan[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
			try
			{
				child = InternalFindObjectDeep(nOid);
			} // try
			catch (System.Exception ex)
			{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
			finally
			{
				if (child != null)
				{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan[{2}].FindObjectDeep({0}) found object type: {1}", nOid, child.GetType().Name, this.OID_Long); }
				else
				{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long); }
			} // finally
			return child;
		}
	
		/// <summary>
		/// Recursive method that can be used to populate a dictionary that can be passed in of server objects
		/// to be processed (loaded, canceled, etc.).
		/// </summary>
		/// <param name="dictServerObjects">Reference to the dictionary being populated.</param>
		public override void GetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects )
		{
			// The null check comes before any logging because the finally block reads
			// dictServerObjects.Count.
			if (dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");
			if (Common.Proxy.Logging.Logger.IsDebugEnabled) Common.Proxy.Logging.Logger.DoLog("Starting NozzleContaminationScan[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);			
			try
			{
				// The dictionary maps each server object to a hierarchy level; the internal method
				// raises the level by one before calling the hook.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,dictServerObjects);
			} // try
			catch (System.Exception ex)
			{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
			finally
			{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count); }	
		}

		/// <summary>
		/// Recursive method that can be used to populate a list that can be passed in of child sub objects
		/// </summary>
		/// <param name="childObjects"></param>
		public override void GetChildSubObjects( System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects )
		{
			// Throws before the internal method runs, since that method adds this instance to the
			// list first.
			if (childObjects == null) throw new System.ArgumentNullException("childObjects");
			try
			{
				InternalGetChildSubObjects( childObjects );
			} // try
			catch (System.Exception ex)
			{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
		}

		/// <summary>
		/// Original Find method for obtaining server objects within collection of object instances.
		/// Does not allow for O(1) searching of sub-component objects. Does not find self.
		/// Only maintained for legacy object class types.
		/// </summary>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{ return FindServerObject((long)nServerObjectId); }

		/// <summary>
		/// O(1) Find method which returns server objects in the same hierarchy as this instance.
		/// Returns null if the server object was not found. Does not find sub-objects or self.
		/// </summary>
		/// <param name="nServerObjectId">Server OID of object to be found</param>
		public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			// Unlike the OID lookups, InternalFindServerObject does not compare against this
			// instance, so this object is never returned here.
			Architecture.Interfaces.IObject child = null;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled) Common.Proxy.Logging.Logger.DoLog("Starting NozzleContaminationScan[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			try
			{
				child = InternalFindServerObject(nServerObjectId);
			} // try
			catch (System.Exception ex)
			{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
			finally
			{
				if (child != null)
				{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, child.GetType().Name, this.OID_Long); }
				else
				{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long); }
			} // finally
			return child;
		}

		/// <summary>
		/// Original Find method for IsReferencedInHierarchy
		/// </summary>
		/// <param name="nOid">OID to search for</param>
		/// <returns>True if an object with that OID is found</returns>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override bool IsReferencedInHierarchy(int nOid)
		{ return IsReferencedInHierarchy((long)nOid); }

		/// <summary>
		/// O(1) Find method which returns if an object with the OID is found
		/// in the hierarchy to which this object belongs to.
		///
		/// Will return true if it finds itself (OID == nOId).
		/// </summary>
		/// <param name="nOid">OID to search for</param>
		/// <returns>True if an object with that OID is found</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			// Defaults to false, which is also what the finally block logs if the search throws.
			bool ret = false;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled) Common.Proxy.Logging.Logger.DoLog("Starting NozzleContaminationScan[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
			try
			{
				ret = InternalIsReferencedInHierarchy(nOid);
			} // try
			catch (System.Exception ex)
			{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
			finally
			{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, this.OID_Long); }	
			return ret;
		}
		#endregion Find Methods

		#region IUndo Members

		/// <summary>
		/// Reverts one property by swapping its current value with the recorded one for the
		/// matching PropertyId.
		/// </summary>
		void Architecture.Interfaces.IUndo.Undo( Architecture.Rollback.UndoOperation operation )
		{
			// Only index 0 is read, so any further entries in the operation are ignored here.
			Architecture.Rollback.UndoProperty property = operation[ 0 ];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propId = property.Id;
			// Expected to hold the boxed value of the property's own type; null or another boxed
			// type makes the unboxing casts below throw.
			object origValue = property.Value;
			switch ( propId )
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleContaminationScan_Enabled:
					// The log shows both the value being replaced and the value being restored.
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + this._fieldEnabled.ToString() + "] Orig Value = [" + ( ( origValue != null )? origValue.ToString() : null ) + "]." , "Undo");
					{ object tmp = this._fieldEnabled; this._fieldEnabled = ( bool )origValue; origValue = tmp; }
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleContaminationScan_Contamination:
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + this._fieldContamination.ToString() + "] Orig Value = [" + ( ( origValue != null )? origValue.ToString() : null ) + "]." , "Undo");
					{ object tmp = this._fieldContamination; this._fieldContamination = ( double )origValue; origValue = tmp; }
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleContaminationScan_SensitivityCorrection:
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + this._fieldSensitivityCorrection.ToString() + "] Orig Value = [" + ( ( origValue != null )? origValue.ToString() : null ) + "]." , "Undo");
					{ object tmp = this._fieldSensitivityCorrection; this._fieldSensitivityCorrection = ( int )origValue; origValue = tmp; }
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleContaminationScan_ScanningAfter:
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + this._fieldScanningAfter.ToString() + "] Orig Value = [" + ( ( origValue != null )? origValue.ToString() : null ) + "]." , "Undo");
					{ object tmp = this._fieldScanningAfter; this._fieldScanningAfter = ( int )origValue; origValue = tmp; }
					break;
				default :
					// Property ids not handled above go to OnCustomUndo, whose return value
					// replaces origValue.
					origValue = OnCustomUndo( propId, origValue );
					break;
			}
		} // Undo

		#endregion IUndo Members

		#region Internal Find Methods

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{ return InternalFindObject((long)nOid); }

		/// <summary>
		/// The self match returns before the hook, so a lookup for this object's own OID never
		/// reaches OnInternalFindObject.
		/// </summary>
		public override Architecture.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				if (this.OID_Long == nOid) return this;
				return OnInternalFindObject(nOid);
			} // try
			catch (System.Exception ex)
			{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
		}

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{ return InternalFindObjectDeep((long)nOid); }

		/// <summary>
		/// Same self check as InternalFindObject, then the deep hook.
		/// </summary>
		public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				if (this.OID_Long == nOid) return this;
				return OnInternalFindObjectDeep(nOid);
			} // try
			catch (System.Exception ex)
			{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
		}

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{ return InternalFindServerObject((long)nServerObjectId); }

		/// <summary>
		/// Goes straight to the hook, without a self check.
		/// </summary>
		public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				return OnInternalFindServerObject(nServerObjectId);
			} // try
			catch (System.Exception ex)
			{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
		}

		public override void InternalGetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects )
		{
			try
			{
				// Only the local copy is incremented: a caller passing level 0 sees the hook
				// called with 1, and its own variable stays unchanged.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			} // try
			catch (System.Exception ex)
			{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
		}

		public override void InternalGetChildSubObjects( System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects )
		{
			try
			{
				// This instance is added before its descendants, and the list is not deduplicated,
				// so calling twice on the same list adds it twice.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			} // try
			catch (System.Exception ex)
			{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
		}

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{ return InternalIsReferencedInHierarchy((long)nOid); }

		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// True for its own OID; otherwise the hook decides.
				if (this.OID_Long == nOid) return true;
				return OnInternalIsReferencedInHierarchy(nOid);
			} // try
			catch (System.Exception ex)
			{ Common.Proxy.Logging.Logger.DoLog("NozzleContaminationScan.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw; }
		}

		#endregion Internal Find Methods
	}
}
