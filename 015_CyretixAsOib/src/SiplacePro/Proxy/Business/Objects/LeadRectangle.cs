/*
 * Keeps a client-side copy of a lead rectangle's six values (a brightness flag, two sizes, two
 * tolerances and a color) and mirrors them on a remote service reached through the channel that
 * GetChannel returns. Public constructors ask the service to create the object, either with
 * defaults or with the given initial values, and feed the returned data to LoadData. Internal
 * constructors wrap data or notifications that arrive for a sub-object under a parent, without
 * calling the service. Each service call takes LockObject and loops under the session's retry
 * limit: it runs a liveness check while the service is marked down, otherwise it calls the
 * channel, marks the session alive and breaks; communication and socket errors go to a helper with
 * the counter, and other exceptions are logged and rethrown. Setters send the value to the server
 * first and only then record the old value for rollback and store the new one; update
 * notifications and IUndo write the fields locally.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Runtime.Serialization;

	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.Common.Utilities;

	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Sync;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Communication;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;

	using Extensions.ACC.Cyretix.As.Oib.SiplacePro.ExtensionMethods;

	using LeadRectangleData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadRectangle;
	using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;

	/// <summary>
	/// The lead rectangle.
	/// </summary>
	[Serializable]
	public sealed partial class  LeadRectangle : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo

	{
		#region Fields 

	    /// <summary>
	    /// Color has no initializer, so until LoadData or a notification assigns it, it holds the
	    /// default System.Drawing.Color value. The five fields below start at the same values that
	    /// the DefaultValue attributes on their properties name: true, 2, 0.15, 0.2 and 0.05.
	    /// </summary>
	    private System.Drawing.Color _fieldColor;
	    private bool _fieldFeatureIsBright = true;
	    private double _fieldSizeX = (double)2;
	    private double _fieldSizeY = (double)0.15;
	    private double _fieldSizeTolX = (double)0.2;
	    private double _fieldSizeTolY = (double)0.05;

	    #endregion Fields 

	    #region Constructors
		#region LeadRectangle(bFeatureIsBright,dSizeX,dSizeY,dSizeTolX,dSizeTolY,objColor)
		/// <summary>
        /// Constructor that creates a new  instance of the object and puts it on the server.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadRectangle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public  LeadRectangle(bool? bFeatureIsBright, double? dSizeX, double? dSizeY, double? dSizeTolX, double? dSizeTolY, System.Drawing.Color? objColor)
        {
            using (new Log4NetRuntimeContextScope("LeadRectangle"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LeadRectangle(bFeatureIsBright,dSizeX,dSizeY,dSizeTolX,dSizeTolY,objColor)");
                }

                // The transaction scope sits outside the lock and the retry loop, so every attempt
                // belongs to one scope; if the general catch rethrows, the using disposes the
                // scope without reaching Commit.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    // nRetry changes only through the ref arguments of the helper calls, and the
                    // loop stops once it reaches SessionInstance.MaxNumberOfRetryAttempts. With a
                    // limit of 0 the body never runs, no create call is made and the fields keep
                    // their initial values.
                    int nRetry = 0;
                    // LockObject is held across the remote call and LoadData, which takes the same
                    // lock again from inside this one; the C# lock statement is re-entrant on the
                    // same thread, so this nesting does not block.
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The channel is called when the session is marked alive or is
                                // still initializing; otherwise this pass only runs the liveness
                                // check, and the loop comes round again without creating anything.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                // Only non-null arguments are copied, so a caller can set a subset
                                // and leave the rest at whatever LeadRectangleData starts with;
                                // for example, passing only dSizeX = 3 sends SizeX 3 and leaves
                                // the other five untouched in the data object.
                                var dObject = new LeadRectangleData();
                                if (bFeatureIsBright != null) dObject.FeatureIsBright = bFeatureIsBright.Value;
                                if (dSizeX != null) dObject.SizeX = dSizeX.Value;
                                if (dSizeY != null) dObject.SizeY = dSizeY.Value;
                                if (dSizeTolX != null) dObject.SizeTolX = dSizeTolX.Value;
                                if (dSizeTolY != null) dObject.SizeTolY = dSizeTolY.Value;
                                if (objColor != null) dObject.Color = objColor.Value;
                                    // The service returns the stored object's data, and LoadData
                                    // takes the OID and all six values from that result, so the
                                    // fields end up holding what the server stored, not the
                                    // arguments as passed.
                                    LoadData(GetChannel().CreateWithInitialData(dObject));
                                    // The alive flag belongs to the shared session, so setting it
                                    // after a success lets later calls through the same session
                                    // skip the liveness check.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                // Communication failures are not rethrown in this block; the
                                // helper receives the counter by ref and the session, and the loop
                                // tries again while nRetry stays below the limit.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged at error level and rethrown
                                // unchanged, which leaves the loop, the lock and the transaction
                                // scope on the spot.
                                Logger.DoLog("LeadRectangle(bool? bFeatureIsBright,double? dSizeX,double? dSizeY,double? dSizeTolX,double? dSizeTolY,System.Drawing.Color? objColor): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Commit is reached both after the successful break and after the loop ends
                    // because nRetry reached the limit.
                    scope.Commit();
                }
            }
        }

		/// <summary>
        /// This constructor can be used regardless of how many SPI adapters the client is connected to.
        /// </summary>
        /// <param name="session">The session.</param>
        public  LeadRectangle(bool? bFeatureIsBright, double? dSizeX, double? dSizeY, double? dSizeTolX, double? dSizeTolY, System.Drawing.Color? objColor, Session session) :
            base(session)
        {
            // Same creation sequence as the overload above, but the base constructor is given this
            // session, so SessionInstance, the channel lookup and the caches used below all come
            // from that session.
            using (new Log4NetRuntimeContextScope("LeadRectangle"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LeadRectangle(bFeatureIsBright,dSizeX,dSizeY,dSizeTolX,dSizeTolY,objColor)");
                }

                using (var scope = new TransactionScope(SessionInstance))
                {
                    int nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                // The same null-means-skip rule applies: a null argument leaves
                                // that value as the fresh data object has it.
                                var dObject = new LeadRectangleData();
                                if (bFeatureIsBright != null) dObject.FeatureIsBright = bFeatureIsBright.Value;
                                if (dSizeX != null) dObject.SizeX = dSizeX.Value;
                                if (dSizeY != null) dObject.SizeY = dSizeY.Value;
                                if (dSizeTolX != null) dObject.SizeTolX = dSizeTolX.Value;
                                if (dSizeTolY != null) dObject.SizeTolY = dSizeTolY.Value;
                                if (objColor != null) dObject.Color = objColor.Value;
                                    // The server's result replaces the arguments as the source of
                                    // the local fields, including the OID that the object is
                                    // cached under.
                                    LoadData(GetChannel().CreateWithInitialData(dObject));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LeadRectangle(bool? bFeatureIsBright,double? dSizeX,double? dSizeY,double? dSizeTolX,double? dSizeTolY,System.Drawing.Color? objColor, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // As in the overload above, Commit follows the loop however it ended, unless
                    // an exception other than the two communication kinds was rethrown.
                    scope.Commit();
                }
            }
        }
		#endregion


        /// <summary>
        /// Runs after deserialization has restored the fields; the session is set first because the
        /// cache registration and the parent restoration below depend on it.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) 
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // With no session the object is kept out of the static cache, but the parents are
            // still restored; non-resource objects are never added here.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Constructor that creates a new instance of the object and puts it on the server.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadRectangle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public  LeadRectangle()
        {
            // These two constructors send no initial values and have no transaction scope around
            // the call; the server decides every value, and LoadData copies them in.
            using (new Log4NetRuntimeContextScope($"LeadRectangle()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LeadRectangle()");
                }

                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                // Create takes no arguments, so the six fields are filled from the
                                // data the server returns rather than from the field initializers
                                // above.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                         catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                           Logger.DoLog("LeadRectangle(): Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This constructor can be used regardless of how many SPI adapters the client is connected to.
        /// </summary>
        /// <param name="session">The session.</param>
        public  LeadRectangle(Session session) :
            base(session)
        {
            // Same retry sequence as the parameterless constructor, but bound to the given session
            // through the base constructor, so several sessions can each create their own objects.
            using (new Log4NetRuntimeContextScope("LeadRectangle(ProxyArch.Session session)")) 
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LeadRectangle()");
                }

                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LeadRectangle(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructor is used for server object that have a parent of type <see cref="IObject"/> .
        /// It is internal (and not public) as  instances of the object can not be created on client side.
        /// However, instances can be retrieved.
        /// </summary>
        internal  LeadRectangle(LeadRectangleData data, IObject parent, Session session) :
            base(session)
        {
            // The parent is set first, then LoadData assigns the OID and the values, and only then
            // is the object registered with the parent's cache. This overload passes true where
            // the sub-object overloads below pass strongRef: false.
            SetParent(parent, true);

            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor is used for sub objects that have a parent of type <see cref="IObject"/> .
        /// It is internal (and not public) as  instances of the object can not be created on client side.
        /// However, instances can be retrieved.
        /// </summary>
        internal  LeadRectangle(LeadRectangleData data, IObject parent, AssociationId aid, Session session) :
            base(session)
        {
            // The parent is held by a weak reference here, and the association id is kept so that
            // OnUpdatedAssociation can send it to the service later.
            SetParent(parent, strongRef: false);

            LoadData(data);
            // _aid is assigned after LoadData, so LoadData's work does not see this association
            // id.
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor for sub objects that are being created and sent to the server. Typically ,this will
        /// be the result of a command being executed. As the create succeeded, the sub object is created and added to the object
        /// tree on the server side. As a result, a Create notification is sent to all clients.
        /// This notification handling might result in the creation of this sub object (if not all ready exists).
        /// This constructor is being called then.
        /// </summary>
        internal  LeadRectangle(IObject parent, NotificationCreateSubObject notificationCreate, Session session) :
            base(session, notificationCreate)
        {
            // No data object and no server call are involved: the type is set, and values come
            // only from the update packets carried in the create notification. Fields missing from
            // those packets keep their initial values, for example SizeX stays 2.
            SetParent(parent, strongRef: false);

            UpdateObjectType(ObjectType.LeadRectangle);

            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // IsLoaded is set directly because this path never goes through LoadData, which is
            // where it is set otherwise.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor is only used when deleting sub objects.
        /// </summary>
        internal  LeadRectangle(IObject parent, AssociationId aid, Session session) :
            base(session)
        {
            // Only the identity is set up for the delete path; the six fields keep their
            // initializer values, for example SizeY 0.15, and the service is not contacted.
            SetParent(parent, strongRef: false);

            UpdateObjectType(ObjectType.LeadRectangle);
            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        #endregion Constructors

		#region GenericCode
		/// <summary>
		/// Loads the data.
		/// </summary>
		/// <param name="data">The data.</param>
		internal override void LoadDataFromBase(ObjectBaseData data)
		{
			// Data of any other type is ignored silently, and null casts to null as well, so
			// neither case loads anything.
			var dataTemp = data as LeadRectangleData;
			if (dataTemp != null)
				LoadData(dataTemp);
		}

		/// <summary>
		/// Loads the data.
		/// </summary>
		/// <param name="data">The data.</param>
		internal  void LoadData(LeadRectangleData data)
		{
			lock (LockObject)
			{
				// A resource object loads only once: after that, LoadData returns without touching
				// the fields, so Reload on such an object fetches data from the server but does
				// not apply it.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

                Logger.DoLog("Loading LeadRectangle with OID: {0}", data.OID_Long);

				// IsLoaded stays false for the whole load and becomes true only at the end; if any
				// step below throws, the object is left marked as not loaded.
				IsLoaded = false;
				// in some cases, the server has mapped a NegativeOID to another value in LoadData, remap this object  
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) 
				{
                    // The incoming data object is rewritten, so base.LoadData and the caches see
                    // the mapped OID. For example, if -5 is mapped to 1200, the object is keyed by
                    // 1200. Positive OIDs and unmapped negative ones are used as they are.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);  // this has to be called so that a new cache key is used based on the new OID

                base.LoadData(data);
                
                // Registration uses OID_Long after SetOid and base.LoadData have run, so the cache
                // key is the remapped OID, not the one the server sent.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);


                // The fields are assigned directly rather than through the setters, so values that
                // came from the server cause no server call, no rollback entry and no transaction.
                _fieldFeatureIsBright = data.FeatureIsBright;
                _fieldSizeX = data.SizeX;
                _fieldSizeY = data.SizeY;
                _fieldSizeTolX = data.SizeTolX;
                _fieldSizeTolY = data.SizeTolY;
                _fieldColor = data.Color;

                // Resource objects also go into the static cache, the same registration that
                // OnDeserialization performs.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ObjectType.LeadRectangle);

                // The hook runs while IsLoaded is still false and after all six fields hold the
                // new values.
                OnLoadDataComplete(data);

                IsLoaded = true;
			}
		}

		/// <summary>
		///Reloads the content of this object from the server again.
		/// </summary>
		public override void Reload()
		{
			// The object is addressed by its OID, its parent id and its server object id, and the
			// result goes through LoadData. Unlike the setters, there is no transaction scope
			// here.
			using (new Log4NetRuntimeContextScope($"Reload"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting LeadRectangle.Reload()");
				}

				int nRetry = 0;
				lock (LockObject)
				{
					while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							}
							else
							{
								// The three ids must already be set, which happens through an
								// earlier LoadData or one of the internal constructors.
								var dData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								LoadData(dData);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("LeadRectangle.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		#endregion GenericCode

		#region Public Properties

        #region FeatureIsBright
		/// <summary>
        /// bool
        /// </summary>
        /// <value>The bfeature is bright.</value>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Specifies if lead is brighter than background (contrast)")]
        [System.ComponentModel.DefaultValue(true)]
        public bool FeatureIsBright
        {
            get
            {
                return _fieldFeatureIsBright;
            }
            set
            {
                using (new Log4NetRuntimeContextScope($"set_bool FeatureIsBright"))
                {
                    // Assigning the value the field already holds returns before any transaction,
                    // lock or server call, so it leaves no rollback entry.
                    if (_fieldFeatureIsBright.Equals(value))
                    {
                        return;
                    }

                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int nRetry = 0;
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // The server call comes first: if it throws, the rollback
                                        // record and the field are both left as they were. Only
                                        // after it succeeds is the old value recorded and then
                                        // overwritten.
                                        GetChannel().set_FeatureIsBright_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The PropertyId passed here is the same one IUndo.Undo
                                        // switches on, which is how an undo finds this field
                                        // again.
                                        RollbackManager.Set(_fieldFeatureIsBright, PropertyId.LeadRectangle_FeatureIsBright, this);
                                        _fieldFeatureIsBright = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("LeadRectangle:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit follows a successful break, or the retry loop running out; an
                        // early return for an equal value never opens a scope.
                        scope.Commit();
                    }
                }
            }
        }

		#endregion FeatureIsBright

        #region SizeX
		/// <summary>
        /// double
        /// </summary>
        /// <value>The dsize X.</value>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"Length of the lead")]
        [RangeValue(0, 1000)]
        [System.ComponentModel.DefaultValue(2)]
        public double SizeX
        {
            get
            {
                return _fieldSizeX;
            }
            set
            {
                using (new Log4NetRuntimeContextScope($"set_double SizeX"))
                {
                    // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so
                    // assigning NaN over NaN, or -0.0 over 0.0, returns here without a server
                    // call.
                    if (_fieldSizeX.Equals(value))
                    {
                        return;
                    }

                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int nRetry = 0;
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // No range check happens in this setter; any double, for
                                        // example 1500 despite RangeValue(0, 1000), is sent to the
                                        // service unchanged.
                                        GetChannel().set_SizeX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The old value is read before the next line overwrites
                                        // it, which is why these two lines cannot swap places.
                                        RollbackManager.Set(_fieldSizeX, PropertyId.LeadRectangle_SizeX, this);
                                        _fieldSizeX = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("LeadRectangle:double SizeX: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }

		#endregion SizeX

        #region SizeY
		/// <summary>
        /// double 
        /// </summary>
        /// <value>The dsize Y.</value>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"Width of the lead.")]
        [RangeValue(0, 1000)]
        [System.ComponentModel.DefaultValue(0.15)]
        public double SizeY
        {
            get
            {
                return _fieldSizeY;
            }
            set
            {
                using (new Log4NetRuntimeContextScope($"set_double SizeY"))
                {
                    // Same equality shortcut as SizeX: NaN over NaN, or -0.0 over 0.0, sends
                    // nothing.
                    if (_fieldSizeY.Equals(value))
                    {
                        return;
                    }

                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int nRetry = 0;
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // As with SizeX, the value goes to the service without the
                                        // setter checking the 0 to 1000 range.
                                        GetChannel().set_SizeY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldSizeY, PropertyId.LeadRectangle_SizeY, this);
                                        _fieldSizeY = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("LeadRectangle:double SizeY: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }

		#endregion SizeY

        #region SizeTolX
		/// <summary>
        /// double
        /// </summary>
        /// <value>The dsize tol X.</value>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
        [RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(0.2)]
        public double SizeTolX
        {
            get
            {
                return _fieldSizeTolX;
            }
            set
            {
                using (new Log4NetRuntimeContextScope($"set_double SizeTolX"))
                {
                    // Same shortcut as the other double setters; an equal value returns before a
                    // transaction is opened.
                    if (_fieldSizeTolX.Equals(value))
                    {
                        return;
                    }

                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int nRetry = 0;
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // The tolerance is sent as given; the 0 to 100 range in
                                        // the attribute is not checked in this setter.
                                        GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldSizeTolX, PropertyId.LeadRectangle_SizeTolX, this);
                                        _fieldSizeTolX = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("LeadRectangle:double SizeTolX: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }

		#endregion SizeTolX

        #region SizeTolY
		/// <summary>
        /// double
        /// </summary>
        /// <value>The dsize tol Y.</value>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
        [RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(0.05)]
        public double SizeTolY
        {
            get
            {
                return _fieldSizeTolY;
            }
            set
            {
                using (new Log4NetRuntimeContextScope($"set_double SizeTolY"))
                {
                    // Equal values, including NaN over NaN and -0.0 over 0.0, return here without
                    // a server call.
                    if (_fieldSizeTolY.Equals(value))
                    {
                        return;
                    }

                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int nRetry = 0;
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // Same order as the other setters: server first, then
                                        // rollback record, then field.
                                        GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldSizeTolY, PropertyId.LeadRectangle_SizeTolY, this);
                                        _fieldSizeTolY = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("LeadRectangle:double SizeTolY: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }

		#endregion SizeTolY

        #region Color
		/// <summary>
        /// Color
        /// </summary>
        /// <value>The s color.</value>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"Color of the lead.")]
        [System.ComponentModel.DefaultValue((string)null)]
        public System.Drawing.Color Color
        {
            get
            {
                return _fieldColor;
            }
            set
            {
                using (new Log4NetRuntimeContextScope($"set_System.Drawing.Color Color"))
                {
                    // Color.Equals compares the name and kind as well as ARGB, so setting
                    // Color.Red over a field that holds Color.FromArgb(255, 0, 0) is not equal and
                    // still goes to the server.
                    if (_fieldColor.Equals(value))
                    {
                        return;
                    }

                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int nRetry = 0;
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The boxed Color recorded here is cast back to
                                        // System.Drawing.Color in IUndo.Undo under
                                        // PropertyId.LeadRectangle_Color.
                                        RollbackManager.Set(_fieldColor, PropertyId.LeadRectangle_Color, this);
                                        _fieldColor = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("LeadRectangle:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }

		#endregion Color

		#endregion Public Properties

		#region Public Methods
		/// <summary>
        /// This method gets called after the new parent reference of this sub object have been saved on the server.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Runs after the parent reference has been saved, and reports the association to the
            // service with the same retry pattern but without a transaction scope.
            using (new Log4NetRuntimeContextScope($"OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog($"Starting LeadRectangle.OnUpdatedAssociation()");
                }

               int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                // The association id is sent as its int value; this call makes no
                                // change to local fields.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se) {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                        }
                        catch (Exception ex) {
                            Logger.DoLog("LeadRectangle.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

		#endregion Public Methods

		#region Private Properties
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILeadRectangle GetChannel()
		{
			// The channel is looked up by interface name and session on each call, so objects
			// bound to different sessions talk through their own channels, and nothing is cached
			// in this class.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILeadRectangle>("ILeadRectangle", SessionInstance);
		}
		#endregion Private Properties

		#region Private Methods
		object IProxy.GetProxy()
		{
			// Exposes the same channel that GetChannel returns, without wrapping it.
			return GetChannel();
		}

		#endregion Private Methods

		#region Notification Methods

		/// <summary>
		/// Processes the notification related to the create.
		/// </summary>
		/// <param name="notificationCreate">The notification create.</param>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            var dAId = (AssociationId)notificationCreate.AID_Int;

            // Handling of create notifications for this type is left to the custom hook.
            OnCustomProcessCreateNotification(notificationCreate);
        }


		/// <summary>
		/// Processes the notification related to the delete.
		/// </summary>
		/// <param name="nDeleteSubObjectOid">The n delete sub object oid.</param>
		/// <returns><see langword="true"/> if found</returns>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The result is whatever the hook reports; nothing in this class removes or flags
            // anything here.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

		/// <summary>
		/// This method contains the logic for processing an update notification (whenever someone else is changing this object).
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order, with no lock, no server call and no rollback entry. A
            // later packet for the same property overwrites an earlier one, subject to
            // SetVersionAndUpdate's version handling.
            foreach (NotificationUpdatePacket dPacket in notificationUpdate.Packets)
            {
                var VersionNextToTest = dPacket.Version;

                switch ((PropertyId)dPacket.PropertyId_Int)
                {
                    case PropertyId.LeadRectangle_FeatureIsBright:
                        // The field goes in by ref so that SetVersionAndUpdate can decide, using
                        // the packet's version, whether to write it.
                        SetVersionAndUpdate<bool>(PropertyId.LeadRectangle_FeatureIsBright, VersionNextToTest, ref _fieldFeatureIsBright, (bool)dPacket.NewValue);
                        break;

                    case PropertyId.LeadRectangle_SizeX:
                        // The unboxing cast requires NewValue to be a boxed double; a boxed int
                        // such as 3 would throw InvalidCastException instead of converting to 3.0.
                        SetVersionAndUpdate<double>(PropertyId.LeadRectangle_SizeX, VersionNextToTest, ref _fieldSizeX, (double)dPacket.NewValue);
                        break;

                    case PropertyId.LeadRectangle_SizeY:
                        SetVersionAndUpdate<double>(PropertyId.LeadRectangle_SizeY, VersionNextToTest, ref _fieldSizeY, (double)dPacket.NewValue);
                        break;

                    case PropertyId.LeadRectangle_SizeTolX:
                        SetVersionAndUpdate<double>(PropertyId.LeadRectangle_SizeTolX, VersionNextToTest, ref _fieldSizeTolX, (double)dPacket.NewValue);
                        break;

                    case PropertyId.LeadRectangle_SizeTolY:
                        SetVersionAndUpdate<double>(PropertyId.LeadRectangle_SizeTolY, VersionNextToTest, ref _fieldSizeTolY, (double)dPacket.NewValue);
                        break;

                    case PropertyId.LeadRectangle_Color:
                        // Color packets take ColorValue instead of NewValue and are assigned
                        // directly, without SetVersionAndUpdate.
                        _fieldColor = dPacket.ColorValue;
                        break;

                    default:
                        // Property ids not handled above go to the custom hook, one packet at a
                        // time.
                        OnCustomProcessUpdateNotification(dPacket);
                        break;
                }
            }
        }

		#endregion Notification Methods

		#region Internal Methods

		/// <summary>
		/// This methods starts a traversion in the object tree to look for an object. This method starts at this object.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Widening int to long is lossless, so both overloads search for the same OID.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// This methods starts a traversion in the object tree to look for an object. This method starts at this object.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject dObject = null;

			if (Logger.IsDebugEnabled)
			{
				// The OID is placed into the log text by position in the format string, with the
				// searched OID first and this object's OID second.
				Logger.DoLog("Starting LeadRectangle[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				dObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The finally block also runs when InternalFindObject throws; dObject is still
				// null then, so a "did not find" line is logged before the exception propagates.
				if (dObject != null)
				{
                    Logger.DoLog("LeadRectangle[{2}].FindObject({0}) found object type: {1}", nOid, dObject.GetType().Name, OID_Long);
				}
				else
				{
                    Logger.DoLog("LeadRectangle[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			return dObject;
		}

		/// <summary>
		/// Child nodes further below are looked up by calling this method.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Child nodes further below are looked up by calling this method.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope($"FindObjectDeep"))
			{
				IObject dObject = null;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting LeadRectangle[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}

				try
				{
					// On an exception, the finally block below logs "did not find" for this OID
					// before the rethrow leaves the method.
					dObject = InternalFindObjectDeep(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("LeadRectangle.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (dObject != null)
					{
						Logger.DoLog("LeadRectangle[{2}].FindObjectDeep({0}) found object type: {1}", nOid, dObject.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("LeadRectangle[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}
				return dObject;
			}
		}

		/// <summary>
		/// We have to examine the associations for a possible ServerObjectReference.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope($"GetChildServerObjects"))
			{
				// The null check comes before the try, so no logging runs for a null argument; the
				// finally block below reads Count and needs the dictionary to exist.
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting LeadRectangle[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}

				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					return;
				}
				catch (Exception ex)
				{
					Logger.DoLog("LeadRectangle.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// Count covers the whole dictionary, including entries the caller put there
					// before this call.
					Logger.DoLog("LeadRectangle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Gets the child sub objects.
		/// </summary>
		public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				// This call adds this object and then whatever the hook adds to the caller's list.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// We have to examine the associations for a possible ServerObjectReference.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// We have to examine the associations for a possible ServerObjectReference.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject dObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadRectangle[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				// Unlike FindObject, this search does not compare the id with this object's own
				// OID; it relies entirely on the hook.
				dObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (dObject != null)
				{
					Logger.DoLog("LeadRectangle[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, dObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LeadRectangle[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			return dObject;
		}

		/// <summary>
		/// Is OID referenced.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Is OID referenced.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope($"IsReferencedInHierarchy"))
			{
				var bReturn = false;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting LeadRectangle[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}

				try
				{
					// bReturn is assigned before the return, so the finally block logs the real
					// result; if an exception is thrown, it logs false.
					bReturn = InternalIsReferencedInHierarchy(nOid);
					return bReturn;
				}
				catch (Exception ex)
				{
					Logger.DoLog("LeadRectangle.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("LeadRectangle[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID_Long);
				}
			}
		}

		/// <summary>
		/// Support for rollback handling of client side modifications. 
		/// This method makes all moodifications undone within a commit and archives the current value for a redo.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is read; its id chooses which field is
			// restored.
			UndoProperty dProperty = operation[0];
			var nPropertyId = (PropertyId)dProperty.Id;
			var oValue = dProperty.Value;

			switch (nPropertyId)
			{
				case PropertyId.LeadRectangle_FeatureIsBright:
				{
					// The restored value is cast back to bool, which matches what the
					// FeatureIsBright setter recorded; the service is not contacted, so the undo
					// changes only the local field.
					Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID_Long + "] " + "PropertyId [" + nPropertyId + "] " + "Value ] [" + _fieldFeatureIsBright + "] " + "Orig Value = [" + oValue + "].", "Undo");
					var oTemp = _fieldFeatureIsBright;
					_fieldFeatureIsBright = (bool) oValue;
					oValue = oTemp;
					break;
				}

				case PropertyId.LeadRectangle_SizeX:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID_Long + "] " + "PropertyId [" + nPropertyId + "] " + "Value ] [" + _fieldSizeX + "] " + "Orig Value = [" + oValue + "].", "Undo");
					var oTemp = _fieldSizeX;
					// The unboxing cast works because the SizeX setter recorded a boxed double; a
					// value of another numeric type under this id would throw
					// InvalidCastException.
					_fieldSizeX = (double) oValue;
					oValue = oTemp;
					break;
				}

				case PropertyId.LeadRectangle_SizeY:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID_Long + "] " + "PropertyId [" + nPropertyId + "] " + "Value ] [" + _fieldSizeY + "] " + "Orig Value = [" + oValue + "].", "Undo");
					var oTemp = _fieldSizeY;
					// As with SizeX, the field takes the recorded double back without a server
					// call or a new rollback entry.
					_fieldSizeY = (double) oValue;
					oValue = oTemp;
					break;
				}

				case PropertyId.LeadRectangle_SizeTolX:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID_Long + "] " + "PropertyId [" + nPropertyId + "] " + "Value ] [" + _fieldSizeTolX + "] " + "Orig Value = [" + oValue + "].", "Undo");
					var oTemp = _fieldSizeTolX;
					// The tolerance is restored locally only; any later change through the setter
					// would record again.
					_fieldSizeTolX = (double) oValue;
					oValue = oTemp;
					break;
				}

				case PropertyId.LeadRectangle_SizeTolY:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID_Long + "] " + "PropertyId [" + nPropertyId + "] " + "Value ] [" + _fieldSizeTolY + "] " + "Orig Value = [" + oValue + "].", "Undo");
					var oTemp = _fieldSizeTolY;
					// The same local swap as the other double properties, with the previous value
					// kept in oValue.
					_fieldSizeTolY = (double) oValue;
					oValue = oTemp;
					break;
				}

				case PropertyId.LeadRectangle_Color:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID_Long + "] " + "PropertyId [" + nPropertyId + "] " + "Value ] [" + _fieldColor + "] " + "Orig Value = [" + oValue + "].", "Undo");
					var oTemp = _fieldColor;
					// The recorded Color is cast back to System.Drawing.Color.
					_fieldColor = (System.Drawing.Color) oValue;
					oValue = oTemp;
					break;
				}

				default:
				{
					// Ids that are not among the six known properties go to the custom undo hook,
					// which returns the value that takes oValue's place.
					oValue = OnCustomUndo(nPropertyId, oValue);
					break;
				}
			}
		}

		/// <summary>
		/// This methods starts a traversion in the object tree to look for an object. This method starts at this object.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// This methods starts a traversion in the object tree to look for an object. This method starts at this object.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// A match on this object's own OID wins before any hook runs; for example,
				// searching for 42 on the object with OID 42 returns this object.
				if (OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Child nodes further below are looked up by calling this method.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Child nodes further below are looked up by calling this method.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				// The deep search checks this object's own OID first, just as InternalFindObject
				// does, before going further down.
				if (OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// We have to examine the associations for a possible ServerObjectReference.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// We have to examine the associations for a possible ServerObjectReference.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// Server objects are looked up only through the hook; this object's own ids play
				// no part.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// We have to examine the associations for a possible ServerObjectReference.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// nHierarchyLevel is passed by value, so the hook receives one level deeper while
				// the caller's variable is unchanged; called with 0, the hook sees 1.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Gets the child sub objects.
		/// </summary>
		public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so the list always gains at least this
				// one entry, and the children follow it in the order the hook adds them.
				childObjects.Add(this);

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Is OID referenced.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Is OID referenced.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// An object counts as referenced when the searched OID is its own; only otherwise
				// is the hook asked.
				if (OID_Long == nOid)
				{
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion Internal Methods
	}
}
