/*
 * Keeps a client-side copy of a notch shape's three double values (length, depth and radius) and
 * synchronises them with a remote service through a channel. The public constructors ask the
 * service to create the object and load what comes back. The internal constructors build the copy
 * from data, or from a create notification the server already sent. LoadData is the single place
 * where incoming data is copied in, its OID resolved and the object registered in the session's
 * object cache. Setters send each change to the service and record the old value for IUndo.Undo,
 * while ProcessUpdateNotification applies changes pushed by the server. Every remote call uses the
 * same retry loop under LockObject, bounded by the session's MaxNumberOfRetryAttempts.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using ReliableChannelHelper = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper;
	
	/// <summary>
	/// Sealed proxy that can be serialized; after deserialization the runtime calls
	/// OnDeserialization below to reconnect it to a session and its parents.
	/// </summary>
	[Serializable()]
	public sealed class FidShapeGroupNotch : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo, System.Runtime.Serialization.IDeserializationCallback
	{
		#region Deserialization

		/// <summary>
		/// Deserialization callback: binds the object to the static
		/// Session.InitializingSessionForDeserialization, re-registers it in the static cache if it
		/// is a resource object, then restores its parent links.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
		{
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			// With no initializing session the cache step is skipped, but parent links are still
			// restored below.
			if (_session != null && IsResourceObject)
			{
				// Keyed by OID_Long, the same key LoadData uses for AddStaticNonServer, so a
				// deserialized resource object takes the same cache slot as a loaded one.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			
			// Runs last, after the session is set, so parent restoration can use the session bound
			// above.
			this.SetParentsAfterDeserialization();
		}
		
		#endregion Deserialization

		#region Fields

		/// <summary>
		/// Local copy of Length; the starting value matches its DefaultValue(1) and is replaced by
		/// LoadData, update notifications or Undo.
		/// </summary>
		private double _fieldLength = 1d;
		/// <summary>
		/// Local copy of Depth; starts at 0.5 to match DefaultValue(0.5).
		/// </summary>
		private double _fieldDepth = 0.5;
		/// <summary>
		/// Local copy of Radius; starts at 0.2 to match DefaultValue(0.2).
		/// </summary>
		private double _fieldRadius = 0.2;

		#endregion

		#region Class Constructor

		/// <summary>
		/// Class default Constructor.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeGroupNotch(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FidShapeGroupNotch() : base()
		{
			// Debug logging is checked first so the message is built only when debug output is on.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeGroupNotch()");
			
			// Counts failed attempts; the loop below stops once it reaches the session's
			// MaxNumberOfRetryAttempts.
			int retryCount = 0;

			// The whole create-and-load sequence holds LockObject, the same lock LoadData takes,
			// so no other call on this object can interleave.
			lock (this.LockObject)
			{
				// Usually while we iterate retryCount does not change and is equal to zero, unless we catch an exception and log the exception in a log file.
				while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// When the session marks the service as down and is not initializing,
						// ForceCheckAlive gets retryCount by reference, and continue restarts the
						// loop without calling Create; the limit check at the top then decides
						// whether another attempt is made.
						if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;

                        }
						// transfer object to service
						// proxy does have the version data
						this.LoadData(this.GetChannel().Create());
						
						// Reached only after Create returned and LoadData finished, so the session
						// records the service as reachable for later calls.
						this.SessionInstance.IsServiceAlive = true;

						// Success leaves the loop; if the counter reaches the limit first, the
						// loop ends without LoadData having run.
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
                        // Communication and socket failures are passed to the helper together with
                        // the counter by reference, and the loop then tries again.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
					}
					catch (Exception e)
					{
						// Any other exception is logged at error level and rethrown unchanged, so
						// construction fails instead of retrying.
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Class default Constructor.
		/// </summary>
		public FidShapeGroupNotch(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Same create-and-load retry loop as the parameterless constructor, but bound to the
			// session passed in, so it works when several sessions exist.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeGroupNotch()");
			
			// Starts at zero for each construction; the counter is never shared between objects.
			int retryCount = 0;

			lock (this.LockObject)
			{
				// Usually while we iterate retryCount does not change and is equal to zero, unless we catch an exception and log the exception in a log file.
				while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Same liveness gate as above: no Create call while the session reports
						// the service as down.
						if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;

                        }
						// transfer object to service
						// proxy does have the version data
						this.LoadData(this.GetChannel().Create());
						
						// Marked alive only after the created data has been loaded into this
						// object.
						this.SessionInstance.IsServiceAlive = true;

						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
                        // Retryable transport errors go through the shared helper, which can
                        // advance the counter.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
					}
					catch (Exception e)
					{
						// The log text names the session overload, which tells failures from the
						// two public constructors apart.
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		// This is a default constructor that gets called by the server.
		internal FidShapeGroupNotch(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeGroupNotch data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Used when the server supplies the data: the parent is attached first, LoadData then
			// sets the OID, and only then is the object added to the parent's sub-object cache.
			this.SetParent(parent, true, true);
			this.LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}
		
		// This is a default constructor that gets called by the server.
		internal FidShapeGroupNotch(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeGroupNotch data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Same order as the constructor above, but the first SetParent flag is false and an
			// association id is kept as well.
			this.SetParent(parent, false, true);
			this.LoadData(data);
			// Stored for OnUpdatedAssociation, which sends it to the service as an int.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		
		// This is the constructor that will respond to a server discovery of a new 
		// object. This is a special internal constructor that tells this new object that
		// it needs to update itself on the client side and there is no need to make an extra hop
		// back to the server because the information has already arrived.
		internal FidShapeGroupNotch(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
		{
			// Setup Parents
		    this.SetParent(parent, false, true);
			// No LoadData runs on this path, so the object type is set here directly.
			this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FidShapeGroupNotch);
			
			// Setup Notification Packet
			if (notificationCreate.NotificationUpdate != null)
			{
				// Property values come only from the update packets embedded in the create
				// notification; with no packets the fields keep their defaults of 1, 0.5 and 0.2.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// Marking the object loaded means a later LoadData returns at once if this is a
			// resource object.
			this.IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds an object from a parent and association id alone, with no data, no notification
		/// and no remote call; fields keep their defaults until an update notification or Reload
		/// arrives.
		/// </summary>
		internal FidShapeGroupNotch(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			this.SetParent(parent, false, true);
			this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FidShapeGroupNotch);
			// Setup Notification Packet
			_aid = aid;
			this.IsLoaded = true;
			// Added to the parent's cache with whatever OID the base constructor left, since no
			// SetOid call happens on this path.
			AddToServerObjectSubObjectCache(parent);
		}
		
		#endregion

		#region Other publics

		/// <summary>
		/// Entry point for untyped data: the as-cast yields null for null input or data of another
		/// type, and that input is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(ObjectBase data)
		{
			Contracts.Data.Business.Objects.FidShapeGroupNotch dataConcrete = data as Contracts.Data.Business.Objects.FidShapeGroupNotch;
			if (dataConcrete != null)
			{
				this.LoadData(dataConcrete);
			}
		}
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeGroupNotch data)
		{
			// Holds LockObject for the whole load; an already loaded resource object returns at
			// once, so its values are not overwritten.
			lock (this.LockObject)
			{
				// Used to skip reload if object is static and preloaded.
				if (this.IsLoaded && this.IsResourceObject) return;
				
				//Make sure Reload / LoadData only works once when the object is loaded.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading FidShapeGroupNotch with OID: {0}", new object[] {data.OID_Long});
				// Logged at every level, not only debug; IsLoaded stays false while fields are
				// being replaced and is set true again at the end.
				this.IsLoaded = false;
				// Only negative OIDs are looked up; for example, if MapOids maps -5 to 1200, the
				// object is registered and cached under 1200, while a negative OID with no entry
				// is kept as it is.
				if (data.OID_Long < 0)
				{
					// sucht die in der CreateOWnerObject uebermittelten Oids fuer statische Objektinstanzen.
					if (this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
					{
						// This rewrites the incoming data object itself, so the caller's data
						// carries the mapped OID afterwards.
						data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
					}
				}
				
				// The OID is set before base.LoadData and before the cache calls, so every
				// registration below uses the mapped value.
				this.SetOid(data.OID_Long);
				base.LoadData(data);
				// Every load registers the object as newly created in the session cache under its
				// current OID.
				this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
				
				// The three values are copied straight from the data with no range check.
				_fieldLength = data.Length;
				_fieldDepth = data.Depth;
				_fieldRadius = data.Radius;
				
				// Resource objects are also put in the static cache, the same one
				// OnDeserialization fills.
				if (this.IsResourceObject) this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				// Type is set after the data is copied and before the completion hook runs.
				this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FidShapeGroupNotch);
				// The completion hook runs while IsLoaded is still false and the lock is held.
				this.OnLoadDataComplete(data);
				//End the no reload Logic.
				this.IsLoaded = true;
			}
		}
		
		/// <summary>
		/// Fetches fresh data from the service using OID, parent id and server object id, then
		/// loads it through LoadData; for an already loaded resource object LoadData returns early,
		/// so its values stay as they were.
		/// </summary>
		public override void Reload()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeGroupNotch.Reload()");

			// Same retry pattern as the constructors: the counter and limit come from the session.
			int retryCount = 0;
			lock(this.LockObject)
			{
				while(retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// With the service marked down, no Reload_Long call is made until
						// ForceCheckAlive lets the loop continue.
						if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;

                        }
						// The service returns a complete data object, not single values, so all
						// three fields are replaced together.
						Contracts.Data.Business.Objects.FidShapeGroupNotch returnValue = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
						this.LoadData(returnValue);
						// Reached only after the returned data was loaded into this object.
						this.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
                        // Transport failures are handed to the shared helper, and the loop then
                        // retries the reload.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
					}
					catch (Exception e)
					{
						// Non-transport errors are logged and rethrown, ending the reload.
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Metadata only: range 0 to 100, default 1 and a model flag; the setter passes the value
		/// on as given.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
		[DefaultValue(1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Length of notch")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double Length
		{
			get
			{
				// Returns the local copy, with no remote call.
				return _fieldLength;
			}
			set
			{
				// Writing the current value makes no remote call and no rollback entry;
				// double.Equals also treats NaN as equal to NaN, so setting NaN twice is a no-op
				// too.
				if (_fieldLength.Equals(value)) return;

				// Each change runs in its own transaction scope on the session; Commit is reached
				// only if the lock block ends without an exception, otherwise the scope is
				// disposed uncommitted.
				using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					lock (this.LockObject)
					{
						while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// Same liveness gate as the constructors, applied before every
								// attempt.
								if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
									continue;
								}
								// The service is called first, so if it throws, neither the local
								// field nor the rollback record changes.
								this.GetChannel().set_Length_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								// Records the value before the change under PropertyId
								// FidShapeGroupNotch_Length; IUndo.Undo later casts it back to
								// double.
								RollbackManager.Set((object)_fieldLength, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeGroupNotch_Length, this);
								// The local copy changes only after the service accepted the value
								// and the rollback entry exists.
								_fieldLength = value;
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								// Retryable errors are handed to the shared helper with the
								// counter by reference.
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
							}
							catch (Exception e)
							{
								// Other errors are logged and rethrown, which skips Commit.
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch:double Length: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Runs once the loop ends, whether by break after success or by reaching the
					// retry limit.
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Same metadata pattern as Length, with default 0.5.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
		[DefaultValue(0.5)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Depth of notch.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double Depth
		{
			get
			{
				return _fieldDepth;
			}
			set
			{
				// Same no-op rule as Length, so an unchanged Depth produces no remote call and no
				// transaction.
				if (_fieldDepth.Equals(value)) return;

				// Each Depth change gets its own transaction scope, as Length does.
				using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					lock (this.LockObject)
					{
						while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// Same liveness gate as Length, checked before each attempt.
								if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
									continue;
								}
								// Same order as Length: remote set first, then rollback record,
								// then local field.
								this.GetChannel().set_Depth_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								// The rollback key FidShapeGroupNotch_Depth is the case IUndo.Undo
								// uses to restore this field.
								RollbackManager.Set((object)_fieldDepth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeGroupNotch_Depth, this);
								// Local copy updated only after the remote call succeeded.
								_fieldDepth = value;
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								// Retryable failures use the shared helper, as in the other
								// setters.
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
							}
							catch (Exception e)
							{
								// Non-transport errors are logged and rethrown, which skips
								// Commit.
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch:double Depth: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Commits once the retry loop has ended.
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Same metadata pattern, with default 0.2; the documentation attribute describes the value
		/// as both left and right radius.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
		[DefaultValue(0.2)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Left and right radius of notch")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double Radius
		{
			get
			{
				return _fieldRadius;
			}
			set
			{
				// No-op when the value is unchanged, as for the other two properties.
				if (_fieldRadius.Equals(value)) return;

				// Each Radius change gets its own transaction scope.
				using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					lock (this.LockObject)
					{
						while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// Same liveness gate as the other setters.
								if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
									continue;
								}
								// Remote set first, so a failure leaves _fieldRadius and the
								// rollback history untouched.
								this.GetChannel().set_Radius_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								// Stored under FidShapeGroupNotch_Radius, the key IUndo.Undo
								// matches to restore this field.
								RollbackManager.Set((object)_fieldRadius, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeGroupNotch_Radius, this);
								// Local copy updated only after the remote call and the rollback
								// record.
								_fieldRadius = value;
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								// Retryable failures use the shared helper, as in the other
								// setters.
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
							}
							catch (Exception e)
							{
								// Non-transport errors are logged and rethrown, which skips
								// Commit.
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch:double Radius: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Commits once the retry loop has ended.
					scope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Tells the service that the association changed, sending the stored _aid cast to int,
		/// inside the same retry loop as Reload.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeGroupNotch.OnUpdatedAssociation()");

			// Counter for this call only; the limit comes from the session.
			int retryCount = 0;
			lock(this.LockObject)
			{
				while(retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// No remote call while the session reports the service as down.
						if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;

                        }
						// _aid is set only by the two constructors that take an AssociationId; on
						// other paths it keeps whatever value the base class gives it.
						this.GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
						// Marked alive only after the call returned.
						this.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
                        // Transport failures go through the shared helper, and the loop then
                        // retries the call.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
					}
					catch (Exception e)
					{
						// Other errors are logged and rethrown.
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}
		
		/// <summary>
		/// The channel is looked up from SessionManager by interface name and session on every
		/// call; no channel is stored on the object.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeGroupNotch GetChannel()
		{
			// Here we access the proxy objects to be used for each channel call.
			return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeGroupNotch>("IFidShapeGroupNotch", this.SessionInstance);
		}
		
	
		#endregion
		
		#region Overrides
		
		
		#endregion

		#region Events



		#endregion
		#region IProxy
		
		/// <summary>
		/// Exposes the same per-session channel as a plain object.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return (object)GetChannel();
		}
		
		#endregion

		#region Methods



		#endregion
		#region Remote Notifications



		/// <summary>
		/// Nothing here is specific to this type; the notification goes straight to the custom
		/// hook.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			int AID = notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}
		
		/// <summary>
		/// The result is whatever the custom hook returns.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		

		/// <summary>
		/// Applies server-pushed changes one packet at a time, in the order the packets arrive.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// An update with several packets applies each one in turn; packets for other
			// properties do not interrupt the loop.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				// The packet's int id is cast to PropertyId, so the same ids the setters record
				// for rollback select the field here.
				Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId property = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int;

				// The switch picks the field from the property id; ids that are not one of the
				// three go to the custom hook.
				switch (property)
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeGroupNotch_Length:
						// The packet version and the field are passed to SetVersionAndUpdate, the
						// field by reference, so the base can compare versions before writing. The
						// unboxing cast requires NewValue to be a boxed double: a boxed int or
						// float throws InvalidCastException.
						this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeGroupNotch_Length, version, ref _fieldLength, (double)packet.NewValue);
						break;
						
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeGroupNotch_Depth:
						// Same handling for Depth, keyed by its own property id.
						this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeGroupNotch_Depth, version, ref _fieldDepth, (double)packet.NewValue);
						break;
						
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeGroupNotch_Radius:
						// Same handling for Radius.
						this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeGroupNotch_Radius, version, ref _fieldRadius, (double)packet.NewValue);
						break;
						
					default:
						// Any other property id is left to the custom hook.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion


		#region Traversal Methods

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int32 nOid)
		{
			// The int overload widens the id to long and forwards; every other Int32 overload
			// below does the same.
			return FindObject((long)nOid);
		}
		
		/// <summary>
		/// Public wrapper around InternalFindObject that adds logging; the finally block logs the
		/// outcome whether or not debug is on, and after an exception it logs "did not find".
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int64 nOid)
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeGroupNotch[{1}]:FindObject({0})", new object[] {nOid, this.OID_Long});
			// Initialised to null so the finally block can tell found from not found.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
			try
			{
				// The actual lookup, a self-match or the base hook, happens in InternalFindObject.
				returnValue = InternalFindObject(nOid);
				return returnValue;
			}
			catch (Exception e)
			{
				// Errors are logged here as well as inside InternalFindObject, then rethrown.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Runs after a return or an exception.
				if (returnValue != null)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch[{2}].FindObject({0}) found object type: {1}", new object[] {nOid, returnValue.GetType().Name, this.OID_Long});
				else
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch[{1}].FindObject({0}) did not find Object", new object[] {nOid, this.OID_Long});
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int32 nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		
		/// <summary>
		/// Same wrapper pattern as FindObject, around InternalFindObjectDeep.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int64 nOid)
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeGroupNotch[{1}]:FindObjectDeep({0})", new object[] {nOid, this.OID_Long});
			// Stays null if the lookup throws, so the finally block then logs "did not find".
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
			try
			{
				// The self-match check and the base hook run inside InternalFindObjectDeep.
				returnValue = InternalFindObjectDeep(nOid);
				return returnValue;
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Reports the found object's runtime type name, or that nothing was found.
				if (returnValue != null)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch[{2}].FindObjectDeep({0}) found object type: {1}", new object[] {nOid, returnValue.GetType().Name, this.OID_Long});
				else
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch[{1}].FindObjectDeep({0}) did not find Object", new object[] {nOid, this.OID_Long});
			}
		}
		
		/// <summary>
		/// Collects server objects below this one into the caller's dictionary, with each object
		/// mapped to an int; the null check comes first because the finally block reads
		/// dictServerObjects.Count.
		/// </summary>
		public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeGroupNotch[{2}]:GetChildServerObjects({0},{1})", new object[] {bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long});
			try
			{
				// InternalGetChildServerObjects raises the hierarchy level by one before
				// delegating to the base hook.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The count logged is the dictionary's total size, including entries the caller
				// put in before this call.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] {bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count});

			}
		}

		/// <summary>
		/// Fills the caller's list with this object followed by whatever the sub-object hook adds;
		/// a null list is rejected before any work is done.
		/// </summary>
		public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			if (childObjects == null) throw new ArgumentNullException("childObjects");

			try
			{
				// Adds to the list the caller passed in; the list is not cleared first.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int32 nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		
		/// <summary>
		/// Same wrapper pattern, around InternalFindServerObject.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeGroupNotch[{1}]:FindServerObject({0})", new object[] {nServerObjectId, this.OID_Long});
			// Stays null when the hook throws, so the finally block logs "did not find".
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
			try
			{
				// Unlike FindObject, there is no self-match by OID on this path.
				returnValue = InternalFindServerObject(nServerObjectId);
				return returnValue;
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Reports the found object's runtime type name, or that nothing was found.
				if (returnValue != null)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch[{2}].FindServerObject({0}) found object type: {1}", new object[] {nServerObjectId, returnValue.GetType().Name, this.OID_Long});
				else
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch[{1}].FindServerObject({0}) did not find Object", new object[] {nServerObjectId, this.OID_Long});
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(Int32 nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		
		/// <summary>
		/// Same wrapper pattern; the finally block logs the result, which is false if the lookup
		/// threw.
		/// </summary>
		public override bool IsReferencedInHierarchy(Int64 nOid)
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeGroupNotch[{1}]:IsReferencedInHierarchy({0})", new object[] {nOid, this.OID_Long});
			bool returnValue = false;
			try
			{
				// True at once for this object's own OID, otherwise the base hook decides.
				returnValue = InternalIsReferencedInHierarchy(nOid);
				return returnValue;
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[] {nOid, returnValue, this.OID_Long});
			}
		}
		
		#endregion

		#region Undo
		/// <summary>
		/// Reverts a property from a rollback entry: only the first UndoProperty of the operation
		/// is read, and only the local field changes, with no call to the service.
		/// </summary>
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			// Entries are the ones the setters record through RollbackManager.Set.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty up = operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = up.Id;
			// Holds the boxed value saved before the change being undone.
			object value = up.Value;

			switch (id)
			{
				// Each case logs the current and stored values, then writes the stored value back;
				// the cast needs a boxed double, which is what the Length setter stores.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeGroupNotch_Length:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldLength + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].",  "Undo");
					var fieldLength = _fieldLength;
					// Restores the Length value saved by the setter.
					_fieldLength = (double)value;
					value = fieldLength;
					break;
				
				// Same restore for Depth.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeGroupNotch_Depth:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldDepth + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].",  "Undo");
					var fieldDepth = _fieldDepth;
					// Restores the Depth value saved by the setter.
					_fieldDepth = (double)value;
					value = fieldDepth;
					break;
				
				// Same restore for Radius.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeGroupNotch_Radius:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldRadius + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].",  "Undo");
					var fieldRadius = _fieldRadius;
					// Restores the Radius value saved by the setter.
					_fieldRadius = (double)value;
					value = fieldRadius;
					break;
				
				default:
					// Property ids this type does not own are handed to the custom undo hook.
					value = OnCustomUndo(id, value);
					break;
			}
		}
		#endregion

		#region InternalProxies
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int32 nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Lookup that the public FindObject wraps; the object's own OID returns this before the
		/// base hook is asked.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int64 nOid)
		{
			//When a Find or FindSubObject is issued too SPI the code will first check if the proxy in the current process is itself.
			//This then ensures that each Proxy when needed will call the Internal method to traverse its own sub and server objects.
			try
			{
				// The self-match comes first, so the hook never sees this object's own OID.
				if (nOid == OID_Long) return this;
				return OnInternalFindObject(nOid);
			}
			catch (Exception e)
			{
				// Logged here and rethrown, and logged again by the public wrapper.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int32 nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Deep variant with the same self-match first; only the hook it falls back on differs.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
		{
			//When a Find or FindSubObject is issued too SPI the code will first check if the proxy in the current process is itself.
			//This then ensures that each Proxy when needed will call the Internal method to traverse its own sub and server objects.
			try
			{
				// Self-match by OID before the deep hook is consulted.
				if (nOid == OID_Long) return this;
				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				// Logged here and again by the public wrapper.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// No self check here: the server object id is passed straight to the hook.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				// The result is whatever the base hook returns.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		/// <summary>
		/// The level is raised by one before delegating; it is passed by value, so the caller's
		/// level is unchanged. For example, a call with 0 hands 1 to the hook.
		/// </summary>
		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Incremented before the hook runs, so children are recorded one level deeper than
				// this object.
				nHierarchyLevel += 1;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		/// <summary>
		/// Appends this object first, then lets the hook append its children, so in the list this
		/// object comes before its descendants.
		/// </summary>
		public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// The object is added to the list before the hook runs.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(Int32 nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// True for this object's own OID; otherwise the base hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(Int64 nOid)
		{
			//When a Find or FindSubObject is issued too SPI the code will first check if the proxy in the current process is itself.
			//This then ensures that each Proxy when needed will call the Internal method to traverse its own sub and server objects.
			try
			{
				// Self-match first, so the hook is only asked about other OIDs.
				if (nOid == OID_Long) return true;
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeGroupNotch.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion
	}
}
