/*
 * Defines a client-side proxy for a two-coordinate point that lives on a remote service, and keeps
 * a local copy of its X and Y values in step with that service. Public constructors and property
 * setters call a typed service channel inside a lock and a retry loop, then copy the server's
 * answer into the local fields through LoadData. Internal constructors build the proxy from data
 * or notifications the server has already sent, so they make no remote call. Notification
 * handlers, Undo and the hierarchy search methods work only on the local fields and on hooks in
 * the base class, and they never contact the service.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Using Directives
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.IO;
    using System.ServiceModel;
    using System.Linq;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using ReliableChannelHelper = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;


    #endregion

    /// <summary>
    /// This is a generated type.
    /// Point in 2 dimensions
    /// </summary>
    [Serializable]
    public sealed class Point2d : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		#region Fields
		/// <summary>
		/// Local copy of X. LoadData, the X setter, update notifications and Undo all write it. The
		/// getter only reads it and never contacts the service.
		/// </summary>
		private double _fieldX;
		/// <summary>
		/// Local copy of Y. It is kept the same way as _fieldX, through LoadData, the Y setter,
		/// notifications and Undo.
		/// </summary>
		private double _fieldY;
		#endregion

	    #region Constructors
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use Point2d(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        /// <param name='dX'></param>
        /// <param name='dY'></param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Point2d(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Point2d(Double? dX, Double? dY)
		{
            // The debug check skips building the log message when debug logging is off.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d(dX,dY)");
            }

		    // The creation runs inside a transaction scope, which is committed only after the
		    // retry loop has left the lock. An exception that escapes the loop skips ts.Commit,
		    // and disposal then ends the scope without a commit.
		    using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
				{
				// retries changes only through the ref arguments passed to ForceCheckAlive and
				// HandleCommunicationError. Those helpers are what move the loop toward
				// MaxNumberOfRetryAttempts.
				var retries = 0;
				// LockObject serialises this remote creation against other locked calls on the
				// same proxy, such as setters, Reload and LoadData.
				lock (LockObject)
				{
					// If the count reaches the limit without a successful call, the loop ends
					// without throwing here, unless a helper throws. Control then falls through to
					// ts.Commit with no data loaded.
					while(retries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
                            // While the session is initializing, the call is attempted even if the
                            // service is not marked alive. Otherwise a dead service is first
                            // probed through ForceCheckAlive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
						        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							}
							else
							{
								// Only the coordinates that were supplied are copied into the
								// outgoing data contract. A null dX or dY leaves that member at
								// the contract's own default. For example, (2.5, null) sends X =
								// 2.5 and leaves Y untouched.
								var dataIn = new Contracts.Data.Business.Objects.Point2d();
								if (dX.HasValue)
									dataIn.X = (Double)dX;
								if (dY.HasValue)
									dataIn.Y = (Double)dY;
                                // The server returns the created object, and LoadData takes its
                                // OID and final X and Y from that reply. The local fields
                                // therefore reflect what the server stored, not the arguments as
                                // they were passed.
                                LoadData(GetChannel().CreateWithInitialData(dataIn));
                                // A successful round trip marks the service alive, so later calls
                                // skip the alive check.
                                SessionInstance.IsServiceAlive = true;
								break;
							}
						}
                        catch (CommunicationException commEx)
                        {
                            // Communication failures are handed to the helper with the retry count
                            // by reference. The helper decides whether the loop runs again.
                            ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException netEx)
                        {
                            // Raw socket errors get the same retry handling as WCF communication
                            // errors.
                            ReliableChannelHelper.HandleCommunicationError(ref retries, netEx, SessionInstance);
                        }
						catch (Exception ex)
						{
							// Any other exception is logged and rethrown unchanged, which ends the
							// loop on the first such error.
							Logger.DoLog("Point2d(double? dX,double? dY): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				ts.Commit();
			}
		}

        /// <summary>
        /// Constructs a new service object on the AMC
        /// </summary>
        public Point2d(Double? dX, Double? dY, Architecture.Objects.Session session)
            : base(session)
        {
            // Same flow as the obsolete two-value constructor. The difference is that the session
            // is passed explicitly to the base class, so SessionInstance refers to that session
            // and not to a default one.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d(dX,dY)");
            }

            using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                var retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                // Null coordinates are left out of the request, as in the other
                                // two-value constructor.
                                var dataIn = new Contracts.Data.Business.Objects.Point2d();
                                if (dX.HasValue)
                                    dataIn.X = (Double)dX;
                                if (dY.HasValue)
                                    dataIn.Y = (Double)dY;
                                // The server reply is loaded through LoadData, which sets the OID,
                                // registers the proxy in the object cache and fills _fieldX and
                                // _fieldY.
                                LoadData(GetChannel().CreateWithInitialData(dataIn));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException netEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, netEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Point2d(double? dX,double? dY, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // The commit is reached both after a break and after the retry limit is used up.
                ts.Commit();
            }
        }

		/// <summary>
		/// Runs after binary deserialization. At that point the session reference is not restored,
		/// so a placeholder session is set first.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
            // The session must be set before the cache registration below, because that step reads
            // _session.
            SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
		    // Only resource objects are re-registered in the static non-server cache, under their
		    // deserialized base OID.
		    if (_session != null && IsResourceObject)
		    {
                _session.ObjectCache.AddStaticNonServer(base.OID_Long, this);
		    }
			// Parent links are restored last, once the session and the cache entry are in place.
			SetParentsAfterDeserialization();
		}

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use Point2d(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Point2d(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Point2d()
		{
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d()");
            }

		    // Unlike the two-value constructors, this creation is not wrapped in a transaction
		    // scope. The retry loop follows the same rules.
		    var retries = 0;
			lock (LockObject)
			{
				while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
						    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
						}
						else
						{
                            // Create takes no initial data, so X and Y come entirely from the
                            // server's reply.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException netEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, netEx, SessionInstance);
                    }
					catch (Exception ex)
					{
						Logger.DoLog("Point2d(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

        /// <summary>
        /// Constructs a new service object on the AMC
        /// </summary>
        public Point2d(Architecture.Objects.Session session)
            : base(session)
        {
            // Session-specific counterpart of the parameterless constructor. The retry and loading
            // steps are the same.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d()");
            }

		    var retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        }
                        else
                        {
                            // The default object created on the server is loaded into this proxy,
                            // and the service is marked alive.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException netEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, netEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Point2d(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

	    /// <summary>
	    /// Builds a proxy from data the server has already sent as part of a parent. No remote call
	    /// is made. The first flag passed to SetParent is true here and false in the other internal
	    /// constructors.
	    /// </summary>
	    internal Point2d(Contracts.Data.Business.Objects.Point2d data, Architecture.Interfaces.IObject parent, Architecture.Objects.Session session)
            :base(session)
		{            
			// The parent is set before LoadData, so the caching steps in LoadData and the
			// registration that follows see the parent.
			SetParent(parent, true, true);
            LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// Same as the previous constructor, but it also records which association of the parent
        /// holds this point. OnUpdatedAssociation later sends that id to the server.
        /// </summary>
        internal Point2d(Contracts.Data.Business.Objects.Point2d data, Architecture.Interfaces.IObject parent, AssociationId aid, Architecture.Objects.Session session)
            : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// Builds the proxy from a create notification. Field values arrive only through the nested
        /// update notification, if one is present. Without it, X and Y keep their default of 0.
        /// </summary>
        internal Point2d(Architecture.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session)
			:base(session, notificationCreate)
		{
            SetParent(parent, false, true);
			// The object type is set explicitly here because this path does not go through
			// LoadData, which would otherwise set it.
			UpdateObjectType(ObjectType.Point2d);
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// The proxy counts as loaded even when no update was applied, so for a resource object
			// a later LoadData returns early.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// Creates a loaded, parented proxy from an association id alone. X and Y stay 0 until a
        /// notification or Reload supplies values.
        /// </summary>
        internal Point2d(Architecture.Interfaces.IObject parent, Proxy.Types.AssociationId aid, Architecture.Objects.Session session)
            :base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.Point2d);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region Methods

		/// <summary>
		/// Entry point for loading from base-typed data. Input that is null or is not a Point2d
		/// contract is ignored without any error.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
		    var castData = data as Contracts.Data.Business.Objects.Point2d;
			if (castData != null)
				LoadData(castData);
		}

		/// <summary>
		/// Copies a server data contract into this proxy under LockObject. IsLoaded is false while
		/// the copy runs and becomes true only at the end.
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.Point2d data)
		{
			lock (LockObject)
			{
				// A resource object that is already loaded is never overwritten. Reload and the
				// constructors then return without taking new values.
				if (IsLoaded && IsResourceObject)
				{
				    System.Diagnostics.Debug.WriteLine("Point2d.LoadData callled and not loading because already loaded");
					return;
				}
                Logger.DoLog("Loading Point2d with OID: {0}", data.OID_Long);

				// While the load is running, IsLoaded reads false.
				IsLoaded = false;

                // If this sub-object was created on the client side mid-task, replace the OID with the one from the server
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

				// The OID is set before base.LoadData and before the cache calls, because both
				// cache registrations are keyed by OID_Long.
				SetOid(data.OID_Long);
				base.LoadData(data);
				// Every loaded point is registered as a newly created non-server object. Only
				// resource objects are also added to the static cache below.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				_fieldX = data.X;
				_fieldY = data.Y;
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
                System.Diagnostics.Debug.WriteLine("Point2d.LoadData setting IsLoaded to true");
				// The object type is set and the completion hook is called before IsLoaded becomes
				// true. Code that reads IsLoaded therefore sees the hook's effects as well.
				UpdateObjectType(ObjectType.Point2d);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

        /// <summary>
        /// Fetches fresh data from the server using this proxy's OID, parent id and server object
        /// id, and loads it. For a resource object that is already loaded, LoadData ignores the
        /// reply.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d.Reload()");
            }

		    // Reload uses the same retry loop as the constructors but without a transaction scope.
		    var retries = 0;
			lock (LockObject)
			{
				while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
						    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
						}
						else
						{
                            // The three ids together identify this sub-object on the server. A
                            // Point2d has no server-side identity of its own.
                            var newData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(newData);
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException netEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, netEx, SessionInstance);
                    }
					catch (Exception ex)
					{
						Logger.DoLog("Point2d.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		#endregion

		#region Properties

		/// <summary>
        /// Represents the property with metadata. (Double) Point in X (mm)
        /// </summary>
        [DefaultValue(0)]
        [Architecture.Attributes.Documentation("Point in X (mm)")]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [Architecture.Attributes.Model(true)]
        public Double X
        {
            get
            {
                // Returns the local copy only. Server changes arrive through notifications or
                // Reload.
                return _fieldX;
            }

            set
            {
				// Setting the current value makes no remote call. double.Equals treats NaN as
				// equal to NaN and 0.0 as equal to -0.0, so those assignments are also skipped.
				if (_fieldX.Equals(value))
					return;

				// Each change is wrapped in a transaction scope and committed after the lock is
				// released, as the constructors do.
				using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
				{
					var retries = 0;
					lock (LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
								    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
								}
								else
								{
                                    // The server is updated first. If this call throws, neither
                                    // the rollback record nor _fieldX changes. For example,
                                    // changing X from 1.5 to 2.0 sends 2.0, records 1.5 for undo,
                                    // then stores 2.0.
                                    GetChannel().set_X_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The old value is recorded before the field is overwritten.
									// IUndo.Undo later gets it back through the undo operation.
									RollbackManager.Set(_fieldX, PropertyId.Point2d_X, this);

									_fieldX = value;
                                    SessionInstance.IsServiceAlive = true;
									break;
								}
							}
                            catch (CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException netEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, netEx, SessionInstance);
                            }
							catch (Exception ex)
							{
								Logger.DoLog("Point2d:double X: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// If the retry limit is used up, the commit still runs even though the value
					// was not stored.
					ts.Commit();
				}
            }

        }

		/// <summary>
        /// Represents the property with metadata. (Double) Point in Y (mm)
        /// </summary>
        [DefaultValue(0)]
        [Architecture.Attributes.Documentation("Point in Y (mm)")]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [Architecture.Attributes.Model(true)]
        public Double Y
        {
            get
            {
                // Returns the local copy only, without contacting the server.
                return _fieldY;
            }

            set
            {
				// Equal values skip the remote call, with the same double.Equals rules as X.
				if (_fieldY.Equals(value))
					return;

				using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
				{
					var retries = 0;
					lock (LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
								    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
								}
								else
								{
                                    // The server is updated before the rollback record and the
                                    // field, so a failed call leaves the local state unchanged.
                                    GetChannel().set_Y_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The rollback entry stores the value Y had before this
									// change.
									RollbackManager.Set(_fieldY, PropertyId.Point2d_Y, this);

									_fieldY = value;
                                    SessionInstance.IsServiceAlive = true;
									break;
								}
							}
                            catch (CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException netEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, netEx, SessionInstance);
                            }
							catch (Exception ex)
							{
								Logger.DoLog("Point2d:double Y: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commits the scope opened for this change.
					ts.Commit();
				}
            }

        }
		#endregion

		#region Members

		
		
		/// <summary>
		/// Tells the server that the association holding this point has changed, passing the stored
		/// association id as an int.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
		    if (Logger.IsDebugEnabled)
		    {
                Logger.DoLog("Starting Point2d.OnUpdatedAssociation()");
		    }

		    var retries = 0;
			lock (LockObject)
			{
				while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
						    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
						}
						else
						{
                            // The same retry rules apply. Only the remote notification is sent,
                            // and no local state changes.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException netEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, netEx, SessionInstance);
                    }
					catch (Exception ex)
					{
						Logger.DoLog("Point2d.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		

		/// <summary>
		/// A typed channel is fetched for each remote call, keyed by the contract name and the
		/// current session, so each proxy uses its own session's connection.
		/// </summary>
		private Contracts.Service.Business.Objects.IPoint2d GetChannel()
		{
            return Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IPoint2d>("IPoint2d", SessionInstance);
		}

		/// <summary>
		/// Exposes the same per-session channel through the IProxy interface.
		/// </summary>
		object Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}

		

		
		/// <summary>
		/// Create notifications are passed straight to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
		    var associationId = notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
		}
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
			// Delete notifications for sub-objects are handled entirely by the custom hook, and
			// its result is returned unchanged.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Each packet names one property. Packets are applied in the order they arrive.
			foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket update in notificationUpdate.Packets)
			{
				int nVersion = update.Version;
				// The integer from the packet is cast to PropertyId without any check. Ids other
				// than X and Y fall through to the custom hook.
				PropertyId id = (PropertyId) update.PropertyId_Int;
				switch (id)
				{
					case PropertyId.Point2d_X:
						// SetVersionAndUpdate receives the packet version together with a
						// reference to the field, so the base class can decide whether this value
						// replaces the current one. Unboxing NewValue throws InvalidCastException
						// if it is not a boxed double.
						SetVersionAndUpdate(PropertyId.Point2d_X, nVersion, ref _fieldX, (Double) update.NewValue);
						break;
					case PropertyId.Point2d_Y:
						SetVersionAndUpdate(PropertyId.Point2d_Y, nVersion, ref _fieldY, (Double) update.NewValue);
						break;
					default:
						// Any property that this class does not own goes to the custom update
						// hook.
						OnCustomProcessUpdateNotification(update);
						break;
				}
			}
		}

		
        
  
		
		
		/// <summary>
		///  Locates the object in the hierarchy that has the specified OID. 
		/// </summary>
		/// <param name="nOid">Specified OID.</param>
		/// <returns>The object if found. Otherwise <b>null</b>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // The int overload widens the id to long and delegates to the long version.
            return FindObject((long) nOid);
        }

        /// <summary>
        ///  Locates the object in the hierarchy that has the specified OID. 
        /// </summary>
        /// <param name="nOid">Specified OID.</param>
        /// <returns>The object if found. Otherwise <b>null</b>.</returns>
        public override Architecture.Interfaces.IObject FindObject(long nOid)
        {
			// Declared outside the try block so that the finally block can log whether something
			// was found.
			Architecture.Interfaces.IObject theObj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
				// The search is done by InternalFindObject. This wrapper adds only logging, and it
				// rethrows any exception after logging it.
				theObj = InternalFindObject(nOid);
                return theObj;
            }
            catch (Exception e)
            {
                Logger.DoLog("Point2d.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The finally block logs on every exit, including after an exception, in which
                // case it reports nothing found.
                if (theObj != null)
                    Logger.DoLog("Point2d[{2}].FindObject({0}) found object type: {1}", nOid, theObj.GetType().Name, OID_Long);
                else
                    Logger.DoLog("Point2d[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
		}
		
        /// <summary>
        ///  Locates the object in the hierarchy that has the specified OID, including sub-objects, recursively. 
        /// </summary>
        /// <param name="nOid">Specified OID.</param>
        /// <returns>The object if found. Otherwise <b>null</b>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Widens the int id and delegates to the long overload.
            return FindObjectDeep((long) nOid);
        }

        /// <summary>
        ///  Locates the object in the hierarchy that has the specified OID, including sub-objects, recursively. 
        /// </summary>
        /// <param name="nOid">Specified OID.</param>
        /// <returns>The object if found. Otherwise <b>null</b>.</returns>
        public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Architecture.Interfaces.IObject theObj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                // The deep search is delegated to InternalFindObjectDeep. This wrapper logs the
                // result, whether found or not, in finally.
                theObj = InternalFindObjectDeep(nOid);
                return theObj;
            }
            catch (Exception e)
            {
                Logger.DoLog("Point2d.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally 
            {
                if (theObj != null)
                    Logger.DoLog("Point2d[{2}].FindObjectDeep({0}) found object type: {1}", nOid, theObj.GetType().Name, OID_Long);
                else 
                    Logger.DoLog("Point2d[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }
		}
		
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before anything is logged or searched.
            if (dictServerObjects == null)
                throw new System.ArgumentNullException("dictServerObjects");

            // Do the work...
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                // The helper raises the hierarchy level by one before filling the dictionary.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Point2d.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Runs even after an exception, and reports how many entries the dictionary holds
                // at that moment, including entries from earlier calls.
                Logger.DoLog("Point2d[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
		}
		
        
        public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            // A null list is rejected before the search starts.
            if (childObjects == null)
                throw new System.ArgumentNullException("childObjects");

            try
            {
                // The helper adds this point to the list first and then its sub-objects.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Point2d.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
		}
		
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Widens the int id and delegates to the long overload.
            return FindServerObject((long) nServerObjectId);
        }

        public override Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Architecture.Interfaces.IObject theObj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                // This proxy is never a server object, so the lookup depends entirely on the hook
                // inside InternalFindServerObject.
                theObj = InternalFindServerObject(nServerObjectId);
                return theObj;
            }
            catch (Exception e)
            {
                Logger.DoLog("Point2d.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (theObj != null)
                    Logger.DoLog("Point2d[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, theObj.GetType().Name, OID_Long);
                else
                    Logger.DoLog("Point2d[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
		}

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(int nOid)
        {
            // Widens the int id and delegates to the long overload.
            return IsReferencedInHierarchy((long) nOid);
        }

        public override Boolean IsReferencedInHierarchy(long nOid)
        {
            Boolean bReferenced = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                // Returns true as soon as the OID matches this point. Otherwise the result comes
                // from the hierarchy hook.
                bReferenced = InternalIsReferencedInHierarchy(nOid);
                return bReferenced;
            }
            catch (Exception e)
            {
                Logger.DoLog("Point2d.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Logs the result from finally, so on an exception it reports the initial false.
                Logger.DoLog("Point2d[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID_Long);
            }
		}

        #endregion

        #region Undo

        /// <summary>
        /// Reverses one recorded property change using the first entry of the undo operation. It
        /// swaps the local field back to the recorded value without calling the server.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            // Only entry 0 is read, which matches the single RollbackManager.Set call that each
            // setter makes.
            Architecture.Rollback.UndoProperty un = operation[0];
            PropertyId propertyId = un.Id;
            object origValue = un.Value;
            switch (propertyId)
            {
                //Property
                case PropertyId.Point2d_X:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId
                                 + "] Value ] [" + _fieldX + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");

                    object toBeSetXVal = _fieldX;
                    // Unboxing a null original value here throws NullReferenceException, and
                    // unboxing a non-double throws InvalidCastException.
                    _fieldX = (Double)origValue;
                    origValue = toBeSetXVal;
                    break;

                //Property
                case PropertyId.Point2d_Y:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId
                                 + "] Value ] [" + _fieldY + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");

                    object toBeSetYVal = _fieldY;
                    _fieldY = (Double)origValue;
                    origValue = toBeSetYVal;
                    break;
                default:
                    // Properties not owned by this class are undone by the custom hook.
                    origValue = OnCustomUndo(propertyId, origValue);
                    break;
            }
        }
        #endregion Undo

        #region Proxy Services
        #region Instance Tagging

        /// <summary>
        /// <p>Locates the object in the hierarchy that has the specified OID. </p>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            // Widens the int id and delegates to the long overload.
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        /// <p>Locates the object in the hierarchy that has the specified OID. </p>
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // A match on this point's own OID returns immediately. Otherwise the hook searches
                // further.
                if (OID_Long == nOid)
                    return this;
                
                // Check child classes
                return OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Point2d.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// <p>Locates the object in the hierarchy that has the specified OID, including sub-objects, recursively. </p>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Widens the int id and delegates to the long overload.
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// <p>Locates the object in the hierarchy that has the specified OID, including sub-objects, recursively. </p>
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // As in the shallow search, this point's own OID is checked before the deep hook
                // runs.
                if (OID_Long == nOid)
                    return this;
                
                // Check child classes
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Point2d.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// <p>Locates the object that has the specified server object ID </p>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens the int id and delegates to the long overload.
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// <p>Locates the object that has the specified server object ID </p>
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // This point's own ids are not checked here, and the answer comes only from the
                // hook.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("Point2d.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// <p>Helper method for <see cref="GetChildServerObjects"/></p>
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, 
                Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before the hook runs. A caller passing 0 makes the hook see
                // 1, and because the int is passed by value, the caller's variable is unchanged.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Point2d.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// <p>Helper method for <see cref="GetChildSubObjects"/></p>
        /// </summary>
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // Adds this point ahead of any descendants, with no duplicate check, so calling it
                // twice with one list adds this point twice.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Point2d.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// <p>Determines if this object or any of its children is referenced by another object, recursively. </p>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens the int id and delegates to the long overload.
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// <p>Determines if this object or any of its children is referenced by another object, recursively. </p>
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // An OID that matches this point counts as referenced before the hook is
                // consulted.
                if (OID_Long == nOid)
                    return true;
                
                // Check child classes
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Point2d.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion
	}
}
