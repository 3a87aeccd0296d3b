/*
 * Client-side proxy for a lead blob sub-object whose master copy lives on a remote service. It
 * keeps local copies of width, length, two size tolerances, color and a brightness flag, and sends
 * each change to the service through a channel that SessionManager supplies. The constructors,
 * Reload, every property setter and OnUpdatedAssociation share one pattern: under LockObject they
 * loop up to the session's retry limit, check that the service is alive, call the channel, then
 * mark the service alive and break. Server data reaches the fields through LoadData, while change
 * notifications update them packet by packet in ProcessUpdateNotification. Setters record the old
 * value with RollbackManager, and IUndo.Undo swaps such a value back in.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.Serialization;
    using LeadBlobData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob;

    /// <summary>
    /// Marked serializable so the object can be binary-serialized or deep-cloned with its graph;
    /// IDeserializationCallback then re-attaches the session, the cache entry and the parents that
    /// serialization does not carry.
    /// </summary>
    [Serializable()]
    public sealed class LeadBlob : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
		/// <summary>
		/// Has no initializer, so it holds default(Color), which is Color.Empty, until LoadData, a
		/// notification, Undo or the Color setter assigns it.
		/// </summary>
		Color _fieldColor;
		/// <summary>
		/// Each initializer below matches the DefaultValue attribute of its property. These values
		/// stay in effect for the factory constructors that never call LoadData, until a
		/// notification or a setter changes them.
		/// </summary>
		double _fieldWidth = 0.3D;
		double _fieldLength = 1.6D;
		double _fieldSizeTolX = 0.2D;
		double _fieldSizeTolY = 0.05D;
		bool _fieldFeatureIsBright = true;
        /// <summary>
        /// Standard constructor for the LeadBlob class.
        /// </summary>
        /// <remarks>
        /// 
        /// Width of the blob in the Y dimension(mm).
        /// 
        /// 
        /// Length of the blobin the X Dimension (mm).
        /// 
        /// 
        /// Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.
        /// 
        /// 
        /// Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.
        /// 
        /// 
        /// Color of the lead.
        /// 
        /// 
        /// Specifies if lead is brighter than background (contrast)
        /// 
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadBlob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadBlob(double? dWidth, double? dLength, double? dSizeTolX, double? dSizeTolY, Color? objColor, bool? bFeatureIsBright)
        {
            // Only the start message is guarded by IsDebugEnabled; the error log in the catch
            // below always runs.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob(dWidth,dLength,dSizeTolX,dSizeTolY,objColor,bFeatureIsBright)");
            }
            // The scope wraps the whole retry loop. If an exception escapes, the using block
            // disposes the scope without reaching Commit. If the loop ends, either by break or by
            // running out of attempts, Commit is called.
            using (TransactionScope _tx = new TransactionScope(SessionInstance))
            {
                // The counter is local and starts at zero for each construction. Inside this
                // method it changes only through the ref arguments passed to
                // ReliableChannelHelper, so the loop ends only when those helpers raise it to the
                // limit, when the server call succeeds and breaks, or when an exception escapes.
                int nTry = 0;
                // The lock covers the liveness check, the server call and LoadData, which takes
                // the same LockObject again; Monitor locks are re-entrant, so that nested lock
                // does not deadlock.
                lock (LockObject)
                {
                    // With MaxNumberOfRetryAttempts at zero or below, the body never runs. The
                    // object then gets no server data and keeps its field initializers.
                    while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Throws a CommunicationException if the server is unreachable
                            if (!(SessionInstance.IsServiceAlive | SessionInstance.IsInitializing))
                            {
                                // Ensure that the server is up and reachable
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                            }
							else
							{
							// Only the arguments that have a value are copied, so a null argument
							// leaves the data object's property at whatever LeadBlobData sets by
							// default. For example, passing dWidth 0.5 and null for the rest sends
							// a width of 0.5 and leaves every other property untouched.
							LeadBlobData dataObject = new LeadBlobData();
							if (dWidth.HasValue) { dataObject.Width = dWidth.Value; }
							if (dLength.HasValue) { dataObject.Length = dLength.Value; }
							if (dSizeTolX.HasValue) { dataObject.SizeTolX = dSizeTolX.Value; }
							if (dSizeTolY.HasValue) { dataObject.SizeTolY = dSizeTolY.Value; }
							if (objColor.HasValue) { dataObject.Color = objColor.Value; }
							if (bFeatureIsBright.HasValue) { dataObject.FeatureIsBright = bFeatureIsBright.Value; }
							// The service creates the object from the initial data and returns its
							// data object. LoadData then copies those returned values into the
							// fields and assigns the OID, so the fields show what the server
							// stored, not the arguments as passed.
							this.LoadData(GetChannel().CreateWithInitialData(dataObject));
                            // Clear the "keepalive" flag since we know the service is alive...
                            SessionInstance.IsServiceAlive = true;
                            // Reached only after the server call returns without an exception;
                            // this is the only normal exit from the loop before the retry limit.
                            break;
							}
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Both communication exception types go to the same handler, which
                            // takes nTry by reference. Whether it advances the count or rethrows
                            // decides if the loop tries again.
                            ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTry, ex2, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged at error level and rethrown at once,
                            // with no retry. The transaction scope is then disposed without a
                            // commit.
                            Logger.DoLog("LeadBlob(double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,System.Drawing.Color? objColor,bool? bFeatureIsBright): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // Runs after the lock has been released, whether or not a server object was
                // created.
                _tx.Commit();
            }
        }

        /// <summary>
        /// Standard constructor for the LeadBlob class.
        /// </summary>
        /// <remarks>
        /// 
        /// Width of the blob in the Y dimension(mm).
        /// 
        /// 
        /// Length of the blobin the X Dimension (mm).
        /// 
        /// 
        /// Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.
        /// 
        /// 
        /// Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.
        /// 
        /// 
        /// Color of the lead.
        /// 
        /// 
        /// Specifies if lead is brighter than background (contrast)
        /// 
        /// </remarks>
        public LeadBlob(double? dWidth, double? dLength, double? dSizeTolX, double? dSizeTolY, Color? objColor, bool? bFeatureIsBright, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Same flow as the session-less overload, but base(session) binds the object to the
            // given session first, so SessionInstance, the channel and the retry limit all come
            // from that session.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob(dWidth,dLength,dSizeTolX,dSizeTolY,objColor,bFeatureIsBright)");
            }
            // As in the other overload, the scope spans the whole retry loop and commits only if
            // no exception escapes it.
            using (TransactionScope _tx = new TransactionScope(SessionInstance))
            {
                int nTry = 0;
                lock (LockObject)
                {
                    while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Throws a CommunicationException if the server is unreachable
                            if (!(SessionInstance.IsServiceAlive | SessionInstance.IsInitializing))
                            {
                                // Ensure that the server is up and reachable
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                            }
							else
							{
							// Null arguments are skipped here too, so only the supplied values
							// override LeadBlobData's own defaults in the create request.
							LeadBlobData dataObject = new LeadBlobData();
							if (dWidth.HasValue) { dataObject.Width = dWidth.Value; }
							if (dLength.HasValue) { dataObject.Length = dLength.Value; }
							if (dSizeTolX.HasValue) { dataObject.SizeTolX = dSizeTolX.Value; }
							if (dSizeTolY.HasValue) { dataObject.SizeTolY = dSizeTolY.Value; }
							if (objColor.HasValue) { dataObject.Color = objColor.Value; }
							if (bFeatureIsBright.HasValue) { dataObject.FeatureIsBright = bFeatureIsBright.Value; }
							// The data object returned by the server passes through LoadData,
							// which sets the OID and registers this instance in the session's
							// object cache before the constructor returns.
							this.LoadData(GetChannel().CreateWithInitialData(dataObject));
                            // Clear the "keepalive" flag since we know the service is alive...
                            SessionInstance.IsServiceAlive = true;
                            break;
							}
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // The handler receives nTry by reference, and that is how the loop
                            // bound is reached when the server cannot be reached.
                            ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTry, ex2, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // The message names the session overload so that log entries tell the
                            // two constructors apart; the exception is rethrown unchanged.
                            Logger.DoLog("LeadBlob(double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,System.Drawing.Color? objColor,bool? bFeatureIsBright, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // Commit happens outside the lock, after every attempt has finished or one has
                // succeeded.
                _tx.Commit();
            }
        }

        /// <summary>
        /// Assign the angle of rotation (degrees)
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the angle of rotation (degrees)")]
        [DefaultValue(0.0d)]
		public double AngleDegrees
		{
			// Returns a fixed 90 with no backing field and no setter, so the value never depends
			// on the loaded data or on server notifications.
			get { return 90d; }
		}

        /// <summary>
        /// Assign the angle of rotation (degrees)
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the angle of rotation (degrees)")]
        [DefaultValue(1.570796326795d)]
		public double Angle
		{
			// The fixed value is π/2 radians, which is the same rotation as the 90 degrees
			// returned by AngleDegrees.
			get { return 1.570796326795d; }
		}
		/// <summary>
		/// This method is a callback that is invoked by the .Net Framework's Serialization engine. 
		/// This method will occur:
		/// - If this entire object graph is deep-cloned using the FormatterClone method.
		/// - When this object is deserialized from NSerializable or Binary Serialization.
		/// - If this object is contained within another graph that was serialized/deserialized.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			//set SessionInstance
			this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			//add into ObjectCache if resource object and session is not null (it's null if you do Clone())
			if(this._session != null && this.IsResourceObject)
			{
				// The entry is keyed by OID_Long, so the deserialized instance takes that OID's
				// slot in the static non-server cache. The check comes after SetSessionInstance so
				// that it sees the session that call just assigned.
				this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
			}
			//set parents
			this.SetParentsAfterDeserialization();
		}


        /// <summary>
        /// Standard constructor for the LeadBlob class.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadBlob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadBlob()
        {
            // This overload and the session overload below run no TransactionScope, unlike the
            // constructors that take initial values. The create call here is therefore not part of
            // a transaction that this code opens.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob()");
            }
            // The attempt counter and the lock work as in the other constructors; only the channel
            // call differs.
            int nTry = 0;
            lock (this.LockObject)
            {
                while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Throws a CommunicationException if the server is unreachable
                        if (!(SessionInstance.IsServiceAlive | SessionInstance.IsInitializing))
                        {
                            // Ensure that the server is up and reachable
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                            // Create takes no initial data, so every field comes from whatever the
                            // server returns and LoadData copies in.
                            LoadData(GetChannel().Create());

                            // Clear the "keepalive" flag since we know the service is alive...
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // The counter advances only through this handler and ForceCheckAlive, both
                        // of which take it by reference.
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex2, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Non-communication errors are logged and rethrown without retry, so a
                        // partly built object never reaches the caller.
                        Logger.DoLog("LeadBlob(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Standard constructor for the LeadBlob class.
        /// </summary>
        public LeadBlob(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // The start message is the same text as in the parameterless overload, so the log does
            // not show which of the two ran; the error message in the catch does.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob()");
            }
            int nTry = 0;
            lock (this.LockObject)
            {
                while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Throws a CommunicationException if the server is unreachable
                        if (!(SessionInstance.IsServiceAlive | SessionInstance.IsInitializing))
                        {
                            // Ensure that the server is up and reachable
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                            // The server creates the object with its own defaults. The result is
                            // loaded under the session passed to base(session).
                            LoadData(GetChannel().Create());

                            // Clear the "keepalive" flag since we know the service is alive...
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex2, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // The exception is rethrown after logging, which aborts construction.
                        Logger.DoLog("LeadBlob(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
		
        /// <summary>
        /// This is the Factory constructor used by the framework.
        /// </summary>
        internal LeadBlob(LeadBlobData data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Passes true as the first flag, where the other factory constructors pass false. The
            // parent is set before LoadData so that the parent link is already in place when the
            // data is loaded.
            SetParent(parent, true, true);
            // The data already comes from the server, so no channel call or retry loop runs;
            // LoadData alone fills the fields and the caches.
            LoadData(data);
			// Registration in the parent's sub-object cache comes last, after the OID has been set
			// by LoadData.
			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This is the Factory constructor used by the framework.
        /// </summary>
        internal LeadBlob(LeadBlobData data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Same as the constructor above, but it also records the association id the object
            // belongs under.
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is assigned after LoadData. OnUpdatedAssociation later sends this value to the
            // server as an int.
            this._aid = aid;
			// The cache registration runs last here as well, once both the data and the
			// association id are set.
			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This is the Factory constructor used by the framework.
        /// </summary>
        internal LeadBlob(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            // Built from a create notification instead of a data object; base(session,
            // notificationCreate) gets the notification before the parent is set.
            SetParent(parent, false, true);
            // The object type is set by hand because LoadData, which normally does this, is not
            // called on this path.
            UpdateObjectType(ObjectType.LeadBlob);
            // Without an update payload the fields keep their initializers. The object is still
            // flagged as loaded below.
            if (notificationCreate.NotificationUpdate != null)
            {
                // Applies the property packets that came with the creation, using the same
                // per-property version handling as later updates.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Set only after the packets have been applied, so any code that checks IsLoaded sees
            // a complete object.
            IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This is the Factory constructor used by the framework.
        /// </summary>
        internal LeadBlob(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // No data and no notification are given, so every field keeps its initializer (width
            // 0.3, length 1.6 and so on), yet the object is still marked loaded.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.LeadBlob);
            // The association id is stored so that OnUpdatedAssociation has a value to report.
            this._aid = aid;
            IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point for the base-class data type. The `as` cast yields null for any other type
        /// and for a null argument, so both cases return without changing the object.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            LeadBlobData origData = data as LeadBlobData;
            if (origData != null)
            {
                LoadData(origData);
            }
        }

        /// <summary>
        /// Copies a server data object into this proxy and registers it in the session's caches.
        /// The data argument must not be null, because its OID is read for the log message before
        /// anything else.
        /// </summary>
        internal void LoadData(LeadBlobData data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten. This also means
                // Reload leaves its fields unchanged.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                Logger.DoLog("Loading LeadBlob with OID: {0}", data.OID_Long);
                // IsLoaded stays false while the fields are half copied and becomes true only at
                // the end, so an exception part way through leaves the object marked as not
                // loaded.
                IsLoaded = false;

                // For some reason the message event is picked up and parsed as a message with the object id of -1.
                // Since we store the object with the id we expect it to have when it is stored, we need to change the -1 to the proper id.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Only negative OIDs with an entry in MapOids are replaced. A negative OID
                    // with no mapping is kept as it is. For example, with MapOids holding -1 → 42,
                    // data arriving with OID -1 is stored and cached under 42.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID must be set before the cache calls below, because they key the entry by
                // OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Every loaded instance goes into the newly-created non-server cache, whether or
                // not it is a resource object.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // All six fields are overwritten from the data object; none is kept from before,
                // even when the server value equals the local one.
                _fieldWidth = data.Width;
                _fieldLength = data.Length;
                _fieldSizeTolX = data.SizeTolX;
                _fieldSizeTolY = data.SizeTolY;
                _fieldColor = data.Color;
                _fieldFeatureIsBright = data.FeatureIsBright;

                if (IsResourceObject)
                {
                    // Resource objects are also placed in the static cache under the same OID, as
                    // in OnDeserialization.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ObjectType.LeadBlob);
                // The hook runs after the fields are set and before IsLoaded turns true, so it
                // sees the new values but not yet the loaded flag.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Used to reload the LeadBlob object (i.e. fetch the latest data from the server).
        /// Call this method if you sense that the object in the memory of the client is out of date.
        /// </summary>
        public override void Reload()
        {
            // Fetches the server's current state for this object under the same lock and retry
            // loop as the constructors. It opens no transaction scope.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob.Reload()");
            }
            int nTry = 0;
            lock (this.LockObject)
            {
                while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Throws a CommunicationException if the server is unreachable
                        if (!(SessionInstance.IsServiceAlive | SessionInstance.IsInitializing))
                        {
                            // Ensure that the server is up and reachable
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                            // The object is identified by its own OID, its parent id and its
                            // server object id. All three must already be set, normally by a
                            // constructor or by LoadData.
                            LeadBlobData data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            // The fetched data goes through LoadData, so the early return for
                            // loaded resource objects applies here too.
                            LoadData(data);
                            // Clear the "keepalive" flag since we know the service is alive...
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex2, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // After logging, the exception propagates and the fields keep their
                        // earlier values.
                        Logger.DoLog("LeadBlob.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

		/// <summary>
		/// Width of the blob in the Y dimension(mm).
		/// </summary>
		[RangeValue(0, 300)]
		[DefaultValue(0.3D)]
		[Documentation("Width of the blob in the Y dimension(mm).")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public double Width
		{
			// Returns the local copy, which may lag behind the server until a notification, a
			// reload or a local set updates it.
			get { return _fieldWidth; }
			set {
            // double.Equals treats NaN as equal to NaN and compares exactly otherwise. Setting the
            // current value, NaN included, therefore returns at once, with no server call and no
            // rollback entry.
            if (this._fieldWidth.Equals(value)) return;
            // Each assignment opens its own transaction scope, and it commits once the retry loop
            // has ended.
            using (TransactionScope _tx = new TransactionScope(SessionInstance))
            {
            int nTry = 0;
            lock (LockObject)
			{
                while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Throws a CommunicationException if the server is unreachable
                        if (!(SessionInstance.IsServiceAlive | SessionInstance.IsInitializing))
                        {
                            // Ensure that the server is up and reachable
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                          // The server is updated first. If this call throws, the field keeps its
                          // old value and no rollback entry is written. The setter does no range
                          // check of its own, so the value is sent as given.
                          GetChannel().set_Width_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                          // Records the value from before the change under this property's id. For
                          // example, going from 0.3 to 0.5 records 0.3, and a later undo puts 0.3
                          // back.
                          RollbackManager.Set(this._fieldWidth, PropertyId.LeadBlob_Width, this);

                          // The local field changes only after both the server call and the
                          // rollback record have succeeded.
                          this._fieldWidth = value;
                          // Clear the "keepalive" flag since we know the service is alive...
                          SessionInstance.IsServiceAlive = true;
                          break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex2, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Non-communication errors end the set at once; the exception is rethrown
                        // and the field is unchanged.
                        Logger.DoLog("LeadBlob:double Width: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
                // Commits after the loop, including the case where the retry limit was reached and
                // no server call succeeded.
                _tx.Commit();
            }
        }
		}

		/// <summary>
		/// Length of the blobin the X Dimension (mm).
		/// </summary>
		[RangeValue(0, 300)]
		[DefaultValue(1.6D)]
		[Documentation("Length of the blobin the X Dimension (mm).")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public double Length
		{
			// Getter for the local copy of the length; it changes on load, on notification, on
			// undo or when the setter succeeds.
			get { return _fieldLength; }
			set {
            // As for Width, an exactly equal value costs no server call and leaves no rollback
            // entry.
            if (this._fieldLength.Equals(value)) return;
            using (TransactionScope _tx = new TransactionScope(SessionInstance))
            {
            int nTry = 0;
            lock (LockObject)
			{
                while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Throws a CommunicationException if the server is unreachable
                        if (!(SessionInstance.IsServiceAlive | SessionInstance.IsInitializing))
                        {
                            // Ensure that the server is up and reachable
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                          // The server receives the new length before any local state changes,
                          // keeping the same order as Width.
                          GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                          // Stores the old length under LeadBlob_Length, which is the id
                          // IUndo.Undo matches to restore this field.
                          RollbackManager.Set(this._fieldLength, PropertyId.LeadBlob_Length, this);

                          // Updated only after both the server call and the rollback record have
                          // succeeded.
                          this._fieldLength = value;
                          // Clear the "keepalive" flag since we know the service is alive...
                          SessionInstance.IsServiceAlive = true;
                          break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex2, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LeadBlob:double Length: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
                // Commit runs once the loop ends, whatever way it ended without an exception.
                _tx.Commit();
            }
        }
		}

		/// <summary>
		/// Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.
		/// </summary>
		[RangeValue(0, 100)]
		[DefaultValue(0.2D)]
		[Documentation("Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public double SizeTolX
		{
			// Returns the stored X tolerance. Its attribute range is 0 to 100, unlike the 0 to 300
			// of Width and Length.
			get { return _fieldSizeTolX; }
			set {
            // The early return skips the transaction, the lock and the server call for an
            // unchanged value.
            if (this._fieldSizeTolX.Equals(value)) return;
            using (TransactionScope _tx = new TransactionScope(SessionInstance))
            {
            int nTry = 0;
            lock (LockObject)
			{
                while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Throws a CommunicationException if the server is unreachable
                        if (!(SessionInstance.IsServiceAlive | SessionInstance.IsInitializing))
                        {
                            // Ensure that the server is up and reachable
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                          // Sends the new X tolerance first, so a failed call leaves both the
                          // field and the rollback log unchanged.
                          GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                          // The rollback id LeadBlob_SizeTolX is the case that Undo and
                          // ProcessUpdateNotification use for this field.
                          RollbackManager.Set(this._fieldSizeTolX, PropertyId.LeadBlob_SizeTolX, this);

                          // The new tolerance becomes visible locally only after the server has
                          // accepted it.
                          this._fieldSizeTolX = value;
                          // Clear the "keepalive" flag since we know the service is alive...
                          SessionInstance.IsServiceAlive = true;
                          break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex2, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LeadBlob:double SizeTolX: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
                // Commits the per-assignment transaction after the retry loop.
                _tx.Commit();
            }
        }
		}

		/// <summary>
		/// Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.
		/// </summary>
		[RangeValue(0, 100)]
		[DefaultValue(0.05D)]
		[Documentation("Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public double SizeTolY
		{
			// Getter for the local Y tolerance, whose field starts at 0.05 before any load.
			get { return _fieldSizeTolY; }
			set {
            // Unchanged values return early, so repeating an assignment sends nothing to the
            // server.
            if (this._fieldSizeTolY.Equals(value)) return;
            using (TransactionScope _tx = new TransactionScope(SessionInstance))
            {
            int nTry = 0;
            lock (LockObject)
			{
                while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Throws a CommunicationException if the server is unreachable
                        if (!(SessionInstance.IsServiceAlive | SessionInstance.IsInitializing))
                        {
                            // Ensure that the server is up and reachable
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                          // Server first, then the rollback record, then the field, the same order
                          // as in the other setters.
                          GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                          // The value recorded is the one from before this assignment, which Undo
                          // later writes back.
                          RollbackManager.Set(this._fieldSizeTolY, PropertyId.LeadBlob_SizeTolY, this);

                          // Set last, so an exception in either call above leaves the old
                          // tolerance in place.
                          this._fieldSizeTolY = value;
                          // Clear the "keepalive" flag since we know the service is alive...
                          SessionInstance.IsServiceAlive = true;
                          break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex2, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LeadBlob:double SizeTolY: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
                // The transaction commits outside the lock.
                _tx.Commit();
            }
        }
		}

		/// <summary>
		/// Color of the lead.
		/// </summary>
		[DefaultValue(null)]
		[Documentation("Color of the lead.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public Color Color
		{
			// Returns the stored color, which is Color.Empty until it is assigned.
			get { return _fieldColor; }
			set {
            // Color.Equals compares the name and state as well as the ARGB value, so Color.Red and
            // Color.FromArgb(255, 255, 0, 0) count as different and the second would still be sent
            // to the server.
            if (this._fieldColor.Equals(value)) return;
            using (TransactionScope _tx = new TransactionScope(SessionInstance))
            {
            int nTry = 0;
            lock (LockObject)
			{
                while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Throws a CommunicationException if the server is unreachable
                        if (!(SessionInstance.IsServiceAlive | SessionInstance.IsInitializing))
                        {
                            // Ensure that the server is up and reachable
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                          // The Color struct is passed to the channel as it is; the server call
                          // comes before any local change.
                          GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                          // The previous color is boxed into the rollback record, and Undo later
                          // unboxes it as Color.
                          RollbackManager.Set(this._fieldColor, PropertyId.LeadBlob_Color, this);

                          // Updated after the server has accepted the new color.
                          this._fieldColor = value;
                          // Clear the "keepalive" flag since we know the service is alive...
                          SessionInstance.IsServiceAlive = true;
                          break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex2, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LeadBlob:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
                // Commits after the loop, as the numeric setters do.
                _tx.Commit();
            }
        }
		}

		/// <summary>
		/// Specifies if lead is brighter than background (contrast)
		/// </summary>
		[DefaultValue(true)]
		[Documentation("Specifies if lead is brighter than background (contrast)")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public bool FeatureIsBright
		{
			// Returns the local flag, which starts true before any load.
			get { return _fieldFeatureIsBright; }
			set {
            // bool.Equals makes assigning the current value a no-op on both the client and the
            // server.
            if (this._fieldFeatureIsBright.Equals(value)) return;
            using (TransactionScope _tx = new TransactionScope(SessionInstance))
            {
            int nTry = 0;
            lock (LockObject)
			{
                while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Throws a CommunicationException if the server is unreachable
                        if (!(SessionInstance.IsServiceAlive | SessionInstance.IsInitializing))
                        {
                            // Ensure that the server is up and reachable
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                          // Sends the flag before any local change, keeping the shared setter
                          // order.
                          GetChannel().set_FeatureIsBright_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                          // Records the old flag so that Undo can cast it back to bool.
                          RollbackManager.Set(this._fieldFeatureIsBright, PropertyId.LeadBlob_FeatureIsBright, this);

                          // Flipped locally only after the server call succeeded.
                          this._fieldFeatureIsBright = value;
                          // Clear the "keepalive" flag since we know the service is alive...
                          SessionInstance.IsServiceAlive = true;
                          break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex2, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LeadBlob:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
                // Ends the per-assignment transaction.
                _tx.Commit();
            }
        }
		}

        /// <summary>
        ///  Notifies the server that the association of this object has changed.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Reports a change of association to the server under the lock and retry loop, with no
            // transaction scope.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob.OnUpdatedAssociation()");
            }
            int nTry = 0;
            lock (LockObject)
            {
                while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Throws a CommunicationException if the server is unreachable
                        if (!(SessionInstance.IsServiceAlive | SessionInstance.IsInitializing))
                        {
                            // Ensure that the server is up and reachable
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                            // ServerObjectId is passed in both the first and the third position,
                            // with the parent id between them. The association id, stored as an
                            // AssociationId, is cast to int for the call.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            // Clear the "keepalive" flag since we know the service is alive...
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, ex2, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // The exception propagates to the caller, and the server is left not
                        // knowing about the association change.
                        Logger.DoLog("LeadBlob.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        ///  Get the WCF-channel.
        /// </summary>
        private ILeadBlob GetChannel()
        {
            // The channel is fetched again on each call, keyed by the interface name and this
            // object's session. Every retry attempt therefore asks SessionManager for a channel.
            return SessionManager.GetChannel<ILeadBlob>("ILeadBlob", SessionInstance);
        }

        /// <summary>
        ///  Get the WCF-proxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            // Exposes the same channel through IProxy, typed as object.
            return GetChannel();
        }

        /// <summary>
        /// Hands the whole notification to the custom hook; this class does nothing else with it.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            int aid = notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Deletion of sub-objects is left entirely to the custom hook, whose result is returned
        /// unchanged.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Packets are applied in the order they arrive; if two packets target the same property,
        /// each one goes through SetVersionAndUpdate with its own version.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket npacket in notificationUpdate.Packets)
            {
                int iver = npacket.Version;
                // The integer property id is cast to PropertyId so that it matches this object's
                // cases; any other id falls to the default branch.
                switch ((PropertyId)npacket.PropertyId_Int)
                {
                    case PropertyId.LeadBlob_Width:
						// NewValue is unboxed as double, so the boxed value must be exactly a
						// double. A boxed float or int would throw InvalidCastException here.
						SetVersionAndUpdate(PropertyId.LeadBlob_Width, iver, ref _fieldWidth, (double)npacket.NewValue);
                        break;
                    case PropertyId.LeadBlob_Length:
						SetVersionAndUpdate(PropertyId.LeadBlob_Length, iver, ref _fieldLength, (double)npacket.NewValue);
                        break;
                    case PropertyId.LeadBlob_SizeTolX:
						SetVersionAndUpdate(PropertyId.LeadBlob_SizeTolX, iver, ref _fieldSizeTolX, (double)npacket.NewValue);
                        break;
                    case PropertyId.LeadBlob_SizeTolY:
						SetVersionAndUpdate(PropertyId.LeadBlob_SizeTolY, iver, ref _fieldSizeTolY, (double)npacket.NewValue);
                        break;
                    case PropertyId.LeadBlob_Color:
						// Color comes in the packet's ColorValue rather than NewValue, and it is
						// assigned straight to the field without going through
						// SetVersionAndUpdate, so no version is passed for it.
						_fieldColor = npacket.ColorValue;
                        break;
                    case PropertyId.LeadBlob_FeatureIsBright:
						// The boxed value must be a bool; the unbox throws for any other type.
						SetVersionAndUpdate(PropertyId.LeadBlob_FeatureIsBright, iver, ref _fieldFeatureIsBright, (bool)npacket.NewValue);
                        break;
                    default:
                        // Property ids this class does not know are passed packet by packet to the
                        // custom hook.
                        OnCustomProcessUpdateNotification(npacket);
                        break;
                }
            }
        }
		/// <summary>
		/// The int overload widens to long, which loses nothing, and runs the long version.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Wraps InternalFindObject with logging; the search itself lives in the Internal method
        /// and its hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                objFound = InternalFindObject(nOid);
                return objFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block also runs when an exception is thrown. objFound is then still
                // null, so "did not find Object" is logged before the rethrown exception reaches
                // the caller.
                if (objFound != null)
                {
                    Logger.DoLog("LeadBlob[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("LeadBlob[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
		/// <summary>
		/// Forwards to the long overload after widening the id.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Logging wrapper over InternalFindObjectDeep, built like FindObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                objFound = InternalFindObjectDeep(nOid);
                return objFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // As in FindObject, an exception also produces the not-found log line, because
                // objFound is still null.
                if (objFound != null)
                {
                    Logger.DoLog("LeadBlob[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("LeadBlob[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        /// <summary>
        /// Collects server objects below this one into the caller's dictionary, which maps each
        /// server object to an int supplied by the hook.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try block because the finally clause reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                // The level passed here is incremented inside the Internal method, not in this
                // wrapper.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Count covers everything in the dictionary, including entries the caller put in
                // before the call.
                Logger.DoLog("LeadBlob[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        /// <summary>
        /// Appends this object and its sub-objects to the caller's list, and rejects a null list
        /// before doing anything.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }
            try
            {
                // No start or end log here, unlike the other wrappers; only failures are logged.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
		/// <summary>
		/// Widens the int id and forwards to the long overload.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Logging wrapper over InternalFindServerObject, which does not compare the id against
        /// this object's own.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                objFound = InternalFindServerObject(nServerObjectId);
                return objFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    Logger.DoLog("LeadBlob[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("LeadBlob[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }
		/// <summary>
		/// The int overload only widens the id to long.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Logging wrapper over InternalIsReferencedInHierarchy that returns its result unchanged.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool boolResult = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBlob[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                boolResult = InternalIsReferencedInHierarchy(nOid);
                return boolResult;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Runs on both success and failure; after an exception the logged result is the
                // initial false.
                Logger.DoLog("LeadBlob[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, boolResult, OID_Long);
            }
        }

        /// <summary>
        /// Undo - used for undoing any deleted objects.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is read, and any later entries are
            // ignored here.
            UndoProperty property = operation[0];
            PropertyId id = property.Id;
            object value = property.Value;
            // Each case swaps the stored value into the field and keeps the displaced value in the
            // local variable. Only the local field changes, and the server is not called.
            switch (id)
            {
                case PropertyId.LeadBlob_Width:
					// The log shows the current field value first and the value about to be
					// restored second.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldWidth.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					double _fieldWidth_tmp = this._fieldWidth;
					// The unbox needs a non-null boxed double; a null or differently typed value
					// throws InvalidCastException. For example, undoing a width change from 0.3 to
					// 0.5 writes 0.3 back.
					this._fieldWidth = (double)value;
					value = _fieldWidth_tmp;
                    break;
                case PropertyId.LeadBlob_Length:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldLength.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					double _fieldLength_tmp = this._fieldLength;
					this._fieldLength = (double)value;
					value = _fieldLength_tmp;
                    break;
                case PropertyId.LeadBlob_SizeTolX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldSizeTolX.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					double _fieldSizeTolX_tmp = this._fieldSizeTolX;
					this._fieldSizeTolX = (double)value;
					value = _fieldSizeTolX_tmp;
                    break;
                case PropertyId.LeadBlob_SizeTolY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldSizeTolY.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					double _fieldSizeTolY_tmp = this._fieldSizeTolY;
					this._fieldSizeTolY = (double)value;
					value = _fieldSizeTolY_tmp;
                    break;
                case PropertyId.LeadBlob_Color:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					Color _fieldColor_tmp = this._fieldColor;
					// Restores the color recorded by the Color setter. The value must be a boxed
					// Color.
					this._fieldColor = (Color)value;
					value = _fieldColor_tmp;
                    break;
                case PropertyId.LeadBlob_FeatureIsBright:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldFeatureIsBright.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					bool _fieldFeatureIsBright_tmp = this._fieldFeatureIsBright;
					// Restores the flag recorded by the FeatureIsBright setter. The value must be
					// a boxed bool.
					this._fieldFeatureIsBright = (bool)value;
					value = _fieldFeatureIsBright_tmp;
                    break;
                default:
                    // Property ids outside this class go to the custom undo hook, which returns
                    // the value to keep.
                    value = OnCustomUndo(id, value);
                    break;
            }
        }
		/// <summary>
		/// Widens the int id and forwards to the long overload.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Matches this object first. If the id is not its own, the search is left to the
        /// OnInternalFindObject hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // A match on its own OID returns immediately, so the hook is never consulted for
                // that id.
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same check-self-then-hook order as InternalFindObject, but it defers to the deep variant
        /// of the hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Unlike the other lookups, this one makes no check against the object's own id; the
        /// result comes entirely from the hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// The level is raised by one before the hook is called. For example, a call at level 2
        /// hands level 3 to the hook. The increment is on a value parameter, so the caller's
        /// variable does not change.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Adds this object to the list before the hook adds any sub-objects, so the list is built
        /// parent first. A repeated call adds the same instance again.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // The list must not be null; the public wrapper checks this, but a direct call to
                // this method does not.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// True at once when the id is this object's own OID; otherwise the answer comes from the
        /// hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                // The hook decides whether some other object in the hierarchy references the id.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadBlob.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
