/*
 * Client-side proxy for a J-bend lead record held on a remote server. It keeps local copies of
 * color, reflectivity, two size tolerances, width and length, plus two fixed rotation values.
 * Public constructors ask the server channel to create the record, then LoadData copies the
 * returned values into the fields and registers the object in the session's object cache. Each
 * setter sends the change to the server first, records the old value for IUndo.Undo, and then
 * updates its field. Server notifications update the fields directly, and the find and hierarchy
 * methods check this object's OID before handing off to base-class hooks.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Contracts = Cyretix.As.Oib.SiplacePro.Contracts;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using System.Drawing;
using System.ServiceModel;
using System.Net.Sockets;
using System.ComponentModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Marked serializable and implements IDeserializationCallback, so after deserialization
	/// OnDeserialization reattaches a session, restores the cache entry and fixes up parents before
	/// the object is used.
	/// </summary>
	[Serializable]
	public sealed class LeadJBend : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Declarations

		/// <summary>
		/// Has no initializer, so it holds the default Color value until LoadData or a Color
		/// notification packet assigns it.
		/// </summary>
		private System.Drawing.Color _fieldColor;

		/// <summary>
		/// -1 is the lower end of the Reflectivity range (-1 to 100) and matches its DefaultValue.
		/// Constructors that never call LoadData keep this value until a notification packet
		/// changes it.
		/// </summary>
		private int _fieldReflectivity = -1;

		/// <summary>
		/// Matches the DefaultValue of SizeTolX. LoadData overwrites it, but the notification and
		/// association-id constructors keep it unless an update packet supplies a value.
		/// </summary>
		private double _fieldSizeTolX = 0.2;

		/// <summary>
		/// Matches the DefaultValue of SizeTolY. It is replaced only by LoadData, a SizeTolY update
		/// packet, the setter or Undo.
		/// </summary>
		private double _fieldSizeTolY = 0.05;

		/// <summary>
		/// Matches the DefaultValue of Width. The other three size fields follow the same rule: the
		/// declared value survives only where LoadData is not run.
		/// </summary>
		private double _fieldWidth = 0.3;

		/// <summary>
		/// Matches the DefaultValue of Length. For example, an object built from a create
		/// notification whose packets carry only Width still reports Length 1.6.
		/// </summary>
		private double _fieldLength = 1.6;

		#endregion

		#region Constructors/Destructors

		/// <summary>
		/// Constructor of LeadJBend
		/// </summary>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadJBend(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LeadJBend(System.Drawing.Color? objColor,int? nReflectivity,double? dSizeTolX,double? dSizeTolY,double? dWidth,double? dLength)
		{
			// The debug check avoids building the log entry when debug logging is off.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadJBend(objColor,nReflectivity,dSizeTolX,dSizeTolY,dWidth,dLength)");
			}

			// Every server call made inside the retry loop belongs to this scope. Commit further
			// down is reached only when the loop exits without a rethrown exception.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				// Counts attempts against SessionInstance.MaxNumberOfRetryAttempts. It is passed
				// by reference to the helpers, so they control how quickly the loop runs out.
				int nRetryAttempts = 0;

				// LockObject is also taken by LoadData, Reload and every setter, so loading and
				// property changes on the same instance do not interleave.
				lock (LockObject)
				{
					// Loops until a server call succeeds (break), a non-communication exception
					// escapes, or the attempt count reaches the session maximum.
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// When the session is marked dead and is not initializing,
							// ForceCheckAlive runs instead of the server call. The continue
							// re-checks the loop bound, so no create request is sent until the
							// session is alive again or the attempts are used up.
							if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}

							// A new contract object is built on every pass, so a retry sends the
							// same arguments again.
							Contracts.Data.Business.Objects.LeadJBend data = new Contracts.Data.Business.Objects.LeadJBend();
							// Each null argument is skipped, and that property keeps whatever
							// value a freshly constructed contract object has.
							if (objColor != null)
							{
								data.Color = (Color)objColor;
							}
							if (nReflectivity != null)
							{
								// The Int32 cast unwraps the int? after the null check. The
								// remaining casts do the same for the double? arguments.
								data.Reflectivity = (Int32)nReflectivity;
							}
							if (dSizeTolX != null)
							{
								data.SizeTolX = (Double)dSizeTolX;
							}
							if (dSizeTolY != null)
							{
								data.SizeTolY = (Double)dSizeTolY;
							}
							if (dWidth != null)
							{
								data.Width = (Double)dWidth;
							}
							if (dLength != null)
							{
								data.Length = (Double)dLength;
							}

							// The object the server returns is what gets loaded, not the local
							// request. Its OID_Long is the one LoadData assigns to this proxy.
							Contracts.Data.Business.Objects.LeadJBend dataFromServer = GetChannel().CreateWithInitialData(data);

							// Fills the fields and registers the object in the session cache; see
							// LoadData.
							LoadData(dataFromServer);

							// A successful round trip marks the session alive, so the next call on
							// any proxy sharing this session skips the liveness check.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException e)
						{
							// Connection failures are handed to the helper along with the attempt
							// counter. The loop then retries the whole body, including a fresh
							// liveness check.
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
						}
						catch (SocketException e)
						{
							// Socket errors are treated the same way as CommunicationException.
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
						}
						catch (Exception ex)
						{
							// Any other exception is logged and rethrown. That leaves the loop
							// immediately and skips transactionScope.Commit.
							Logger.DoLog("LeadJBend(System.Drawing.Color? objColor,int? nReflectivity,double? dSizeTolX,double? dSizeTolY,double? dWidth,double? dLength): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				// Committed only after a pass that neither rethrew nor was interrupted.
				transactionScope.Commit();

			}
		}

		/// <summary>
		/// Constructor of LeadJBend
		/// </summary>
		/// <param name="session">The communication session with the SiplacePro server</param>
		public LeadJBend(System.Drawing.Color? objColor,int? nReflectivity,double? dSizeTolX,double? dSizeTolY,double? dWidth,double? dLength, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Follows the same steps as the obsolete initial-data overload. The difference is that
			// base(session) binds SessionInstance, its channel and its object cache to the given
			// session instead of the one the base class picks by default.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadJBend(objColor,nReflectivity,dSizeTolX,dSizeTolY,dWidth,dLength)");
			}

			// The transaction is opened on the session passed in, so its commit applies to that
			// session's work only.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetryAttempts = 0;

				lock (LockObject)
				{
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// With several sessions, the liveness flag checked here belongs to
							// this object's session alone.
							if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}

							Contracts.Data.Business.Objects.LeadJBend data = new Contracts.Data.Business.Objects.LeadJBend();
							if (objColor != null)
							{
								data.Color = (Color)objColor;
							}
							if (nReflectivity != null)
							{
								data.Reflectivity = (Int32)nReflectivity;
							}
							if (dSizeTolX != null)
							{
								data.SizeTolX = (Double)dSizeTolX;
							}
							if (dSizeTolY != null)
							{
								data.SizeTolY = (Double)dSizeTolY;
							}
							if (dWidth != null)
							{
								data.Width = (Double)dWidth;
							}
							if (dLength != null)
							{
								data.Length = (Double)dLength;
							}

							// The channel comes from GetChannel, which resolves it against this
							// object's own SessionInstance.
							Contracts.Data.Business.Objects.LeadJBend dataFromServer = GetChannel().CreateWithInitialData(data);

							LoadData(dataFromServer);

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
						}
						catch (Exception ex)
						{
							// The message names the overload, so a failure can be told apart from
							// the obsolete one in the log.
							Logger.DoLog("LeadJBend(System.Drawing.Color? objColor,int? nReflectivity,double? dSizeTolX,double? dSizeTolY,double? dWidth,double? dLength, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				// Reached only after a successful create, exactly as in the obsolete overload.
				transactionScope.Commit();
								
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Assign the angle of rotation (degrees)
		/// </summary>
		[Documentation("Assign the angle of rotation (degrees)")]
		[System.ComponentModel.DefaultValue(90.0)]
		public double AngleDegrees
		{
			// There is no setter, and the value never depends on loaded data, so every instance
			// reports 90 degrees.
			get
			{
				// Kept equal to the DefaultValue attribute above.
				return 90.0;
			}
		}

		/// <summary>
		/// Assign the angle of rotation (in radians) default= pi/2    1.570796326795
		/// </summary>
		[Documentation("Assign the angle of rotation (degrees)")]
		[System.ComponentModel.DefaultValue(1.570796326795)]
		public double Angle
		{
			// The same fixed rotation as AngleDegrees, expressed in radians (90 × π / 180). Like
			// AngleDegrees, it has no setter.
			get
			{
				return 1.570796326795;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Runs once the serializer has rebuilt the object graph, because non-serialized state such
		/// as the session has to be restored before the object is used.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session is set first because the cache registration below reads _session and its
			// ObjectCache.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Only resource objects go back into the static non-server cache, keyed by OID_Long.
			// Other deserialized objects are not cached here.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			// Parent links are restored last, after the session and cache entry exist.
			SetParentsAfterDeserialization();
		}

		#endregion

		#region Constructors/Destructors

		/// <summary>
		/// Constructor of LeadJBend
		/// </summary>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadJBend(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LeadJBend()
		{
			// Uses the same retry loop as the initial-data constructors, but calls Create without
			// arguments, so the server supplies every property value. No TransactionScope is
			// opened around this call.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadJBend()");
			}

			{
				int nRetryAttempts = 0;

				lock (LockObject)
				{
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}

							// The returned contract object carries the server-assigned OID and the
							// server's default property values.
							Contracts.Data.Business.Objects.LeadJBend data = GetChannel().Create();

							// Overwrites the declared field defaults with the server's values.
							LoadData(data);

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
						}
						catch (Exception ex)
						{
							// The exception is rethrown after logging, so construction fails.
							Logger.DoLog("LeadJBend(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Constructor of LeadJBend
		/// </summary>
		/// <param name="session">The communication session with the SiplacePro server</param>
		public LeadJBend(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Session-bound form of the parameterless constructor. base(session) decides which
			// server channel and cache the Create call and LoadData use.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadJBend()");
			}

			{
				int nRetryAttempts = 0;

				lock (LockObject)
				{
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}

							// Create is resolved on the channel of the session passed in.
							Contracts.Data.Business.Objects.LeadJBend data = GetChannel().Create();

							LoadData(data);

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
						}
						catch (Exception ex)
						{
							// The message names this overload, so failures can be told apart from
							// the obsolete one.
							Logger.DoLog("LeadJBend(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		#endregion

		#region ContructorsInternal
		/// <summary>
		/// Builds a proxy from data the caller already holds, with no server call. The parent is
		/// attached first, LoadData sets the OID and fields, and only then is the object added to
		/// the parent's sub-object cache.
		/// </summary>
		internal LeadJBend(Contracts.Data.Business.Objects.LeadJBend data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// This overload passes true as the second SetParent argument, while the other internal
			// constructors pass false.
			SetParent(parent, true, true);			

			// For a resource object already marked loaded, LoadData returns at once; for a new
			// instance IsLoaded starts false, so the data is copied.
			LoadData(data);

			// Runs after LoadData so that the cache entry is made once the OID is set.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the previous overload, but it also records the association id that
		/// OnUpdatedAssociation later sends to the server.
		/// </summary>
		internal LeadJBend(Contracts.Data.Business.Objects.LeadJBend data, IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);			

			LoadData(data);

			// Assigned after LoadData, so the loaded data cannot overwrite it.
			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the proxy from a create notification, with no server call and no LoadData. The
		/// base constructor receives the notification, and the object type is set here because
		/// LoadData, which normally sets it, never runs.
		/// </summary>
		internal LeadJBend(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			
			UpdateObjectType(ObjectType.LeadJBend);

			// Only properties that appear in the embedded update packets change. Every other field
			// keeps its declared default.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// Marked loaded without LoadData. For a resource object, a later LoadData or Reload
			// will therefore return without copying anything.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an association-only proxy with no data at all. Every field keeps its declaration
		/// value, for example Width 0.3 and Reflectivity -1.
		/// </summary>
		internal LeadJBend(IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);

			UpdateObjectType(ObjectType.LeadJBend);

			_aid = aid;

			// Marked loaded even though nothing was fetched, so for a resource object later loads
			// are skipped as well.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region InternalLoadData
		/// <summary>
		/// Entry point for loading through the base-class type. Data of any other contract type
		/// makes the as-cast return null, and the call then does nothing.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadJBend childData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadJBend;

			if (childData != null)
			{
				LoadData(childData);
			}
		}

		/// <summary>
		/// Copies server data into this proxy, fixes its OID and registers it in the session
		/// caches. The constructors and Reload all funnel through here.
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.LeadJBend data)
		{			
			lock (LockObject)
			{
				// A resource object that has already been loaded is never refreshed: repeated
				// loads, including Reload, leave its fields unchanged.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				Logger.DoLog("Loading LeadJBend with OID: {0}", data.OID_Long);

				// Stays false for the whole copy and becomes true only at the end, after
				// OnLoadDataComplete.
				IsLoaded = false;                 

				// A negative OID that appears as a key in SessionInstance.MapOids is replaced by
				// its mapped value, and the incoming data object is changed as well. For example,
				// if -3 maps to 4711, the proxy and its cache entries use 4711. An unmapped -3 is
				// kept as it is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// The OID is set before base.LoadData and before the cache calls, which key
				// entries by OID_Long.
				SetOid(data.OID_Long);                

				// Base fields load before this type's own fields.
				base.LoadData(data);

				// Registered under the final, possibly remapped OID.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				
				// Every field is overwritten directly, with no change check and no rollback
				// record, unlike the setters.
				_fieldColor = data.Color;    

				_fieldReflectivity = data.Reflectivity;      

				_fieldSizeTolX = data.SizeTolX;      

				_fieldSizeTolY = data.SizeTolY;      

				_fieldWidth = data.Width;      

				_fieldLength = data.Length;

				// Resource objects are also kept in the static non-server cache, which
				// OnDeserialization refills after deserialization.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				// Sets the object type for every load path that goes through here.
				UpdateObjectType(ObjectType.LeadJBend);

				// The completion hook runs before IsLoaded flips to true, so it still sees the
				// object as loading.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}

		}

		/// <summary>
		/// Fetches this object's current state from the server using its OID, parent id and server
		/// object id, then applies it through LoadData under the same retry rules as the
		/// constructors. No TransactionScope is opened around it.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadJBend.Reload()");
			}

			{
				int nRetryAttempts = 0;

				lock (LockObject)
				{
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}

							// The request is addressed with all three ids, so a proxy that is
							// detached or not yet linked sends whatever values those properties
							// hold.
							Contracts.Data.Business.Objects.LeadJBend data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

							// For a resource object that is already loaded, this returns early, so
							// Reload leaves its fields unchanged.
							LoadData(data);

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
						}
						catch (Exception ex)
						{
							// The error is logged and rethrown; fields remain as they were before
							// the call.
							Logger.DoLog("LeadJBend.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		#endregion

		#region Proxi Properties

		/// <summary>
		/// Color of the lead.
		/// </summary>
		[Documentation("Color of the lead.")]
		[System.ComponentModel.DefaultValue(null)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.Drawing.Color Color
		{
			get
			{
				
				// Returns the local copy; reading it never contacts the server.
				return _fieldColor;
			}
			set
			{
				// Color.Equals compares the color's value, state and name. Color.Red and
				// Color.FromArgb(255, 0, 0) therefore count as different, and assigning one over
				// the other still goes to the server.
				if (_fieldColor.Equals(value))
				{
					return;
				}

				// Each property change gets its own transaction, so a failed change is not
				// committed.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;

					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// When the session is marked dead, ForceCheckAlive runs first, as
								// in the constructors.
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								// The server is updated before anything local changes. If this
								// call throws, both the field and the rollback record stay
								// untouched.
								GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);

								// The outgoing value is recorded under its property id before
								// being overwritten, so a later IUndo.Undo can put it back.
								RollbackManager.Set(_fieldColor, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_Color, this);

								// Updated only after the server accepted the change.
								_fieldColor = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("LeadJBend:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					
					// Commits once the server call and rollback record have succeeded.
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.
		/// </summary>
		[RangeValue(-1, 100)]
		[System.ComponentModel.DefaultValue(-1)]
		[Documentation("Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int Reflectivity
		{
			get
			{
				
				// Returns the cached value without a server call.
				return _fieldReflectivity;
			}
			set
			{
				// For example, if the current value is -1, assigning -1 returns here with no
				// server call and no rollback entry.
				if (_fieldReflectivity.Equals(value))
				{
					return;
				}

				// The RangeValue attribute is not checked in this setter; the value goes to the
				// server as given.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;

					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								// Sent with the object's OID, parent id and server object id, the
								// same addressing Reload uses.
								GetChannel().set_Reflectivity_Long(OID_Long, ParentId_Long, ServerObjectId, value);

								// Example: changing 10 to 50 records 10 for
								// PropertyId.LeadJBend_Reflectivity, and Undo restores it.
								RollbackManager.Set(_fieldReflectivity, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_Reflectivity, this);

								_fieldReflectivity = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (Exception ex)
							{
								// Non-communication errors are logged and rethrown with the field
								// unchanged.
								Logger.DoLog("LeadJBend:int Reflectivity: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.
		/// </summary>
		[RangeValue(0, 100)]
		[System.ComponentModel.DefaultValue(0.2)]
		[Documentation("Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double SizeTolX
		{
			get
			{
				
				// Cached value; LoadData, a notification packet, Undo or this setter can change
				// it.
				return _fieldSizeTolX;
			}
			set
			{
				// double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Reassigning
				// NaN, or switching between the two zeros, therefore returns early and sends
				// nothing.
				if (_fieldSizeTolX.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;

					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								// If this call fails with a communication error, the loop retries
								// it; if it fails any other way, the exception escapes before the
								// rollback record is made.
								GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value);

								// Example: changing 0.2 to 0.3 records 0.2; an Undo afterwards
								// sets the field back to 0.2.
								RollbackManager.Set(_fieldSizeTolX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_SizeTolX, this);

								_fieldSizeTolX = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (Exception ex)
							{
								// Logged and rethrown; the transaction is not committed.
								Logger.DoLog("LeadJBend:double SizeTolX: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.
		/// </summary>
		[RangeValue(0, 100)]
		[System.ComponentModel.DefaultValue(0.05)]
		[Documentation("Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double SizeTolY
		{
			get
			{
				
				// Cached value only; no server read.
				return _fieldSizeTolY;
			}
			set
			{
				// For example, with the default 0.05, assigning 0.05 returns here with no server
				// call.
				if (_fieldSizeTolY.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;

					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								// The server gets the new value before the local copy changes, so
								// a failure leaves both sides at the old value.
								GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, value);

								// Recorded only after the server accepted the change, so failed
								// attempts leave nothing behind to undo.
								RollbackManager.Set(_fieldSizeTolY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_SizeTolY, this);

								_fieldSizeTolY = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("LeadJBend:double SizeTolY: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Overall width of a lead, which connects a component to a pad, in mm's.
		/// </summary>
		[RangeValue(0, 300)]
		[System.ComponentModel.DefaultValue(0.3)]
		[Documentation("Overall width of a lead, which connects a component to a pad, in mm's.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double Width
		{
			get
			{
				
				// Cached value only.
				return _fieldWidth;
			}
			set
			{
				// With the default 0.3, assigning 0.5 passes this check, is sent to the server,
				// records 0.3 for rollback and then stores 0.5.
				if (_fieldWidth.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;

					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								// The RangeValue of 0 to 300 is not checked in this setter.
								GetChannel().set_Width_Long(OID_Long, ParentId_Long, ServerObjectId, value);

								// The old width is recorded before the field changes.
								RollbackManager.Set(_fieldWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_Width, this);

								_fieldWidth = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("LeadJBend:double Width: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Overall length of a lead in mm's.
		/// </summary>
		[RangeValue(0, 300)]
		[System.ComponentModel.DefaultValue(1.6)]
		[Documentation("Overall length of a lead in mm's.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double Length
		{
			get
			{
				
				// Cached value only.
				return _fieldLength;
			}
			set
			{
				// With the default 1.6, assigning 1.6 again does nothing.
				if (_fieldLength.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;

					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								// Sent with the same three ids as the other setters.
								GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, value);

								// The old length is recorded for Undo before the field changes.
								RollbackManager.Set(_fieldLength, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_Length, this);

								_fieldLength = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("LeadJBend:double Length: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					
					// Commits after the server and rollback steps have succeeded.
					transactionScope.Commit();
				}
			}
		}

		#endregion

		#region ProxyMethods
		/// <summary>
		/// Tells the server that this object's association has changed, sending the stored
		/// association id as an Int32. It runs under the same retry loop, opens no TransactionScope
		/// and changes no local fields.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadJBend.OnUpdatedAssociation()");
			}

			{
				int nRetryAttempts = 0;

				lock (LockObject)
				{
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}

							// ServerObjectId is passed in both the first and third positions, with
							// ParentId_Long between them.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)_aid);

							// A successful call marks the session alive, as everywhere else.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("LeadJBend.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		#endregion

		#region Internal Methods

		// Gets the channel used for the web service calls.
		private SiplacePro.Contracts.Service.Business.Objects.ILeadJBend GetChannel()
		{
			// Resolved on each call through SessionManager, by contract name and this object's
			// session, so every proxy uses its own session's channel.
			return SessionManager.GetChannel<SiplacePro.Contracts.Service.Business.Objects.ILeadJBend>("ILeadJBend", SessionInstance);
		}


		object IProxy.GetProxy()
		{
			// Exposes the same channel through IProxy.
			return GetChannel();
		}

		// Process a NotificationCreateSubObject.
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Create notifications for this type are handled only by the custom hook.
			OnCustomProcessCreateNotification(notificationCreate);
		}

		// Process a NotificationSubObject created when a sub-object is deleted
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Whether the deletion was handled is decided entirely by the custom hook, and its
			// result is passed back to the caller.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		// Process a NotificationUpdate.
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Applies each packet in order. When the same property appears twice, later packets
			// are applied after earlier ones.
			foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nextVersion = packet.Version;
				// The integer id is cast to PropertyId, and any value not listed in the cases
				// below falls through to the default branch.
				PropertyId pid = (PropertyId)(packet.PropertyId_Int);				
				switch(pid)
				{
					case PropertyId.LeadJBend_Color:
						// Color is assigned directly from ColorValue, without SetVersionAndUpdate,
						// so no version is involved for this property.
						_fieldColor = (System.Drawing.Color)packet.ColorValue;

						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_Reflectivity:
						// The other properties go through SetVersionAndUpdate, which receives the
						// packet version, the property id and the field by reference.
						this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_Reflectivity, nextVersion, ref _fieldReflectivity, (System.Int32)packet.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_SizeTolX:
						this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_SizeTolX, nextVersion, ref _fieldSizeTolX, (System.Double)packet.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_SizeTolY:
						this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_SizeTolY, nextVersion, ref _fieldSizeTolY, (System.Double)packet.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_Width:
						this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_Width, nextVersion, ref _fieldWidth, (System.Double)packet.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_Length:
						this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_Length, nextVersion, ref _fieldLength, (System.Double)packet.NewValue);
						break;

					default:
						// Unknown property ids are passed to the custom hook instead of being
						// dropped.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		/// <summary>
		/// Implementation of the Find method.
		/// </summary>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			// The int OID is widened to long, so the value is unchanged.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Wraps InternalFindObject with logging.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadJBend[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				foundObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadJBend.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Runs even when the search throws; in that case foundObject is still null, so the
				// "did not find" message is logged before the exception continues.
				if (foundObject != null)
				{
					Logger.DoLog("LeadJBend[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LeadJBend[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}

			return foundObject;
		}

		/// <summary>
		/// Implementation of the FindDeep method.
		/// </summary>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			// Widened to long and forwarded.
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same wrapper pattern as FindObject, around InternalFindObjectDeep.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadJBend[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}

			try
			{
				foundObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadJBend.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("LeadJBend[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LeadJBend[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}

			return foundObject;
		}

		/// <summary>
		/// Implementation of the GetChildServerObjects method.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Checked before logging because the finally block reads dictServerObjects.Count.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadJBend[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}

			try
			{
				// The hierarchy level is passed on unchanged; InternalGetChildServerObjects adds
				// one before recursing.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadJBend.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Logs the dictionary size even on failure, counting whatever was added before the
				// exception.
				Logger.DoLog("LeadJBend[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Implementation of the GetChildren method.
		/// </summary>
		public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			// A null list is rejected before InternalGetChildSubObjects tries to add to it.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadJBend.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Implementation of the FindServerObject method.
		/// </summary>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			// Widened to long and forwarded.
			return FindServerObject((long)nServerObjectId);
		}

		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadJBend[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				// The result comes from InternalFindServerObject, which always delegates to the
				// hook.
				foundObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadJBend.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("LeadJBend[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LeadJBend[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}

			return foundObject;
		}

		/// <summary>
		/// Implementation of the IsReferenced method
		/// </summary>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Widened to long and forwarded.
			return IsReferencedInHierarchy((long)nOid);
		}

		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bResult = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadJBend[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			try
			{
				// Starts false; if this call throws, the finally block logs false before the
				// exception propagates.
				bResult = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadJBend.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("LeadJBend[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID_Long);
			}
			
			return bResult;
		}

		/// <summary>
		/// Swaps one property back to the value RollbackManager recorded when a setter ran. Only
		/// the first entry of the operation is read.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Any further entries in the operation are not read here.
			UndoProperty oldProperty = operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId pid = oldProperty.Id;
			object oOldValue = oldProperty.Value;			

			switch (pid)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_Color:
						// Logs both the current value and the value being restored before the
						// swap.
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + (oOldValue != null ? oOldValue.ToString() : null) + "].", "Undo");
						// The current value is boxed into a temporary before the field is
						// overwritten with the recorded one. Example: Color was changed from Blue
						// to Red, so the recorded value is Blue; Undo sets the field to Blue and
						// moves Red into oOldValue.
						object oColorTemp = _fieldColor;
						// The cast requires the stored object to be a boxed Color, which is what
						// the Color setter records.
						_fieldColor = (System.Drawing.Color)oOldValue;
						oOldValue = oColorTemp;
						break;

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_Reflectivity:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldReflectivity.ToString() + "] Orig Value = [" + (oOldValue != null ? oOldValue.ToString() : null) + "].", "Undo");
						object oReflectivityTemp = _fieldReflectivity;
						// The unboxing cast needs a boxed int, which matches what the Reflectivity
						// setter hands to RollbackManager.
						_fieldReflectivity = (int)oOldValue;
						oOldValue = oReflectivityTemp;
						break;

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_SizeTolX:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldSizeTolX.ToString() + "] Orig Value = [" + (oOldValue != null ? oOldValue.ToString() : null) + "].", "Undo");
						object oSizeTolXTemp = _fieldSizeTolX;
						// Unboxed as double, matching the type recorded by the SizeTolX setter.
						_fieldSizeTolX = (double)oOldValue;
						oOldValue = oSizeTolXTemp;
						break;

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_SizeTolY:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldSizeTolY.ToString() + "] Orig Value = [" + (oOldValue != null ? oOldValue.ToString() : null) + "].", "Undo");
						object oSizeTolYTemp = _fieldSizeTolY;
						// Same swap for SizeTolY: for example, a recorded 0.05 replaces the
						// current 0.1.
						_fieldSizeTolY = (double)oOldValue;
						oOldValue = oSizeTolYTemp;
						break;

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_Width:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldWidth.ToString() + "] Orig Value = [" + (oOldValue != null ? oOldValue.ToString() : null) + "].", "Undo");
						object oWidthTemp = _fieldWidth;
						// Same swap for Width, unboxed as double.
						_fieldWidth = (double)oOldValue;
						oOldValue = oWidthTemp;
						break;

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadJBend_Length:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldLength.ToString() + "] Orig Value = [" + (oOldValue != null ? oOldValue.ToString() : null) + "].", "Undo");
						object oLengthTemp = _fieldLength;
						// Same swap for Length, unboxed as double.
						_fieldLength = (double)oOldValue;
						oOldValue = oLengthTemp;
						break;

				default:
						// Property ids not owned by this type go to the custom undo hook.
						oOldValue = OnCustomUndo(pid, oOldValue);
						break;
			}
		}

		/// <summary>
		/// Internal method to find an IObject by its long OID. 
		/// </summary>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			// Widened to long and forwarded.
			return InternalFindObject((long)nOid);
		}

		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				// A match on this object's own OID returns it directly; otherwise the search is
				// left to the hook.
				if (OID_Long == nOid)
				{
					return this;
				}
				else
				{
					return OnInternalFindObject(nOid);
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadJBend.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Implementation of the InternalFindObjectDeep method.
		/// </summary>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			// Widened to long and forwarded.
			return InternalFindObjectDeep((long)nOid);
		}

		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				// The same own-OID check as InternalFindObject, before delegating to the
				// deep-search hook.
				if (OID_Long == nOid)
				{
					return this;
				}
				else
				{
					return OnInternalFindObjectDeep(nOid);
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadJBend.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Internal method to find an IObject by its server OID. 
		/// </summary>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			// Widened to long and forwarded.
			return InternalFindServerObject((long)nServerObjectId);
		}

		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// Unlike the OID searches, no comparison with this object's own id is made here;
				// the result comes entirely from the hook.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadJBend.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Internal method called to aggregate all intending ServerObjects.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before the hook runs, so children are reported one level
				// deeper; a call with level 0 passes 1 to the hook.
				++nHierarchyLevel;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadJBend.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Internal method called to aggregate all child SubObjects.
		/// </summary>
		public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so the list starts with the object the
				// walk began from.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadJBend.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Int overload kept for older callers; it widens the OID and forwards.
		/// </summary>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// A match on this object's own OID returns true without consulting the hook.
				if (OID_Long == nOid)
				{
					return true;
				}

				// Otherwise the answer comes from the hook.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadJBend.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion
	}
}
