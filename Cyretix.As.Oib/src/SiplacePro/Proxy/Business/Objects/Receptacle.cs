/*
 * A client-side proxy for a receptacle object that lives on a remote service. Each constructor,
 * property setter and operation forwards its work over a channel that the session resolves, inside
 * a retry loop that checks service liveness and hands communication failures to a helper. LoadData
 * copies a server data object into cached fields and registers the proxy in the session's object
 * cache. After that, offsets and color are served from the cache, while sizes are read from the
 * service unless the object is a resource object. Writes run in a session TransactionScope that
 * commits after the loop, and the offset and color setters record old values with RollbackManager
 * so that IUndo.Undo can put them back. Update notifications refresh the cached fields, and the
 * find and child-collection methods log around Internal* versions, which check this object before
 * deferring to On* hooks.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Drawing = System.Drawing;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service;
using DAT = Cyretix.As.Oib.SiplacePro.Contracts.Data;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	[Serializable]
	public sealed partial class Receptacle : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		/// <summary>
		/// Cached X offset of the zero point. LoadData, the OffsetZeroPointX setter,
		/// SetOffsetZeroPoint, update notifications and Undo all write it, and the getter returns
		/// it without a service call.
		/// </summary>
		private double _fieldOffsetZeroPointX;
		private double _fieldOffsetZeroPointY;
		private double _fieldOffsetZeroPointZ;
		/// <summary>
		/// Cached sizes filled by LoadData. The Size getters read them only for resource objects
		/// and otherwise ask the service.
		/// </summary>
		private double _fieldSizeX;
		private double _fieldSizeY;
		private double _fieldSizeZ;
		/// <summary>
		/// Cached color, kept like the offset fields: setter with rollback recording, notification
		/// updates and Undo.
		/// </summary>
		private System.Drawing.Color _fieldColor;

		/// <summary>
		/// Creates a new receptacle on the service without an explicit session. Any given values
		/// that are non-null seed the server object, and the returned data is loaded into this
		/// proxy, all inside one TransactionScope.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Receptacle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Receptacle(double? dOffsetZeroPointX, double? dOffsetZeroPointY, double? dOffsetZeroPointZ, double? dSizeX, double? dSizeY, double? dSizeZ, Drawing.Color? objColor)
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting Receptacle(dOffsetZeroPointX,dOffsetZeroPointY,dOffsetZeroPointZ,dSizeX,dSizeY,dSizeZ,objColor)");

			// Commit at the end is reached only when the loop finishes without an exception
			// escaping. A rethrown error leaves the scope through Dispose without calling Commit.
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// Only ForceCheckAlive and HandleCommunicationError change this counter, through
				// ref. The loop stops once it reaches MaxNumberOfRetryAttempts.
				int numberOfRetryAttempts = 0;
				// LockObject makes the service call and the LoadData that follows run one at a
				// time against other calls on this proxy.
				lock (LockObject)
				{
					while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// This will not be the case for client side only objects
							// Otherwise it is possible that a websphere node will try to
							// talk to a service (could be on a different node!) before
							// the service has had a chance to fully initialize
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// When the session thinks the service is down and is not
								// initializing, the liveness check runs in place of the call and
								// the loop restarts. The same attempt counter therefore bounds
								// both checks and calls.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
								continue;
							}

							// Use intermediate data class to set default values first as they may only be 
							// set to non-default values if the construction process was successful.
							DAT.Business.Objects.Receptacle nullData = new DAT.Business.Objects.Receptacle();
							// Only arguments that have a value override the defaults of the data
							// object. For example, passing only dSizeX = 5 sends SizeX 5 and
							// leaves every other property at the data class default.
							if (dOffsetZeroPointX.HasValue)
								nullData.OffsetZeroPointX = dOffsetZeroPointX.Value;
							if (dOffsetZeroPointY.HasValue)
								nullData.OffsetZeroPointY = dOffsetZeroPointY.Value;
							if (dOffsetZeroPointZ.HasValue)
								nullData.OffsetZeroPointZ = dOffsetZeroPointZ.Value;
							if (dSizeX.HasValue)
								nullData.SizeX = dSizeX.Value;
							if (dSizeY.HasValue)
								nullData.SizeY = dSizeY.Value;
							if (dSizeZ.HasValue)
								nullData.SizeZ = dSizeZ.Value;
							if (objColor.HasValue)
								nullData.Color = objColor.Value;
							// The service returns the created object's data, and LoadData copies
							// it into the cached fields and takes the OID from it.
							LoadData(GetChannel().CreateWithInitialData(nullData));
							// A successful call marks the service alive, so later calls skip the
							// liveness check.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							// Communication and socket failures go to the helper with the counter
							// by ref. The loop then tries again unless the counter has reached the
							// limit.
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							// Any other exception is logged and rethrown at once, with no retry
							// and no commit.
							Logger.DoLog("Receptacle(double? dOffsetZeroPointX,double? dOffsetZeroPointY,double? dOffsetZeroPointZ,double? dSizeX,double? dSizeY,double? dSizeZ,System.Drawing.Color? objColor): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				ts.Commit();
			}
		}

		/// <summary>
		/// Same creation flow as the obsolete overload, but the base is bound to the given session.
		/// SessionInstance, the retry limit and the channel therefore all come from that session.
		/// </summary>
		public Receptacle(double? dOffsetZeroPointX, double? dOffsetZeroPointY, double? dOffsetZeroPointZ, double? dSizeX, double? dSizeY, double? dSizeZ, Drawing.Color? objColor, Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting Receptacle(dOffsetZeroPointX,dOffsetZeroPointY,dOffsetZeroPointZ,dSizeX,dSizeY,dSizeZ,objColor)");

			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				int numberOfRetryAttempts = 0;
				lock (LockObject)
				{
					while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// This will not be the case for client side only objects
							// Otherwise it is possible that a websphere node will try to
							// talk to a service (could be on a different node!) before
							// the service has had a chance to fully initialize
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
								continue;
							}

							// Use intermediate data class to set default values first as they may only be 
							// set to non-default values if the construction process was successful.
							DAT.Business.Objects.Receptacle nullData = new DAT.Business.Objects.Receptacle();
							// Nullable arguments decide which data-class defaults are replaced;
							// null keeps the default.
							if (dOffsetZeroPointX.HasValue)
								nullData.OffsetZeroPointX = dOffsetZeroPointX.Value;
							if (dOffsetZeroPointY.HasValue)
								nullData.OffsetZeroPointY = dOffsetZeroPointY.Value;
							if (dOffsetZeroPointZ.HasValue)
								nullData.OffsetZeroPointZ = dOffsetZeroPointZ.Value;
							if (dSizeX.HasValue)
								nullData.SizeX = dSizeX.Value;
							if (dSizeY.HasValue)
								nullData.SizeY = dSizeY.Value;
							if (dSizeZ.HasValue)
								nullData.SizeZ = dSizeZ.Value;
							if (objColor.HasValue)
								nullData.Color = objColor.Value;
							// The creation call and the load happen under the lock, so no other
							// call on this proxy sees a half-loaded object.
							LoadData(GetChannel().CreateWithInitialData(nullData));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Receptacle(double? dOffsetZeroPointX,double? dOffsetZeroPointY,double? dOffsetZeroPointZ,double? dSizeX,double? dSizeY,double? dSizeZ,System.Drawing.Color? objColor, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				// Commits only after the loop, whether it ended by a successful call or by running
				// out of attempts.
				ts.Commit();
			}
		}

		/// <summary>
		/// SetOffsetZeroPoint calls this after its transaction commits. It copies the new offsets
		/// into the cached fields and asks the session to reload this object on rollback, because
		/// the combined call records no per-property rollback entries.
		/// </summary>
		private void OnSetOffsetZeroPointBusinessRuleCheck(double dX, double dY, double dZ)
		{
			_fieldOffsetZeroPointX = dX;
			_fieldOffsetZeroPointY = dY;
			_fieldOffsetZeroPointZ = dZ;

			SessionInstance.RequiresReloadOnRollback(this);
		}

		private void OnSetSizeBusinessRuleCheck(double dX, double dY, double dZ)
		{
		}

#region IDeserialization Support
		/// <summary>
		/// Runs after binary deserialization. It binds the object to the session set aside for
		/// deserialization, re-registers a resource object in the static non-server cache under its
		/// OID, and restores parent links.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects with a bound session are re-registered; others are just
			// reattached to their parents.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			SetParentsAfterDeserialization();
		}
#endregion
#region Constructor Overloads

		/// <summary>
		/// Creates an empty receptacle on the service with Create and loads the returned data.
		/// Unlike the initial-data overloads, it runs without a TransactionScope.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Receptacle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Receptacle()
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting Receptacle()");

			int numberOfRetryAttempts = 0;
			lock (LockObject)
			{
				while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// This will not be the case for client side only objects
						// Otherwise it is possible that a websphere node will try to
						// talk to a service (could be on a different node!) before
						// the service has had a chance to fully initialize
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
							continue;
						}
						// Create takes no arguments, so the server object starts from the
						// service's own defaults.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Receptacle(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		/// <summary>
		/// Session-bound variant of the parameterless constructor: same retry loop, with the
		/// session, lock and channel taken from the given session.
		/// </summary>
		public Receptacle(Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting Receptacle()");

			int numberOfRetryAttempts = 0;
			lock (LockObject)
			{
				while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// This will not be the case for client side only objects
						// Otherwise it is possible that a websphere node will try to
						// talk to a service (could be on a different node!) before
						// the service has had a chance to fully initialize
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
							continue;
						}
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Receptacle(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Wraps data already received from the service as a child of parent, without calling the
		/// service. The object is added to the parent's sub-object cache only after its data is
		/// loaded, so the cache never holds an object without an OID.
		/// </summary>
		internal Receptacle(DAT.Business.Objects.Receptacle data, IObject parent, Session session)
			: base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Like the previous constructor but with a different first SetParent flag. It also stores
		/// the association id that OnUpdatedAssociation later sends to the service.
		/// </summary>
		internal Receptacle(DAT.Business.Objects.Receptacle data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Builds the proxy from a creation notification. The base receives the notification, any
		/// embedded update is applied through ProcessUpdateNotification, and the object is marked
		/// loaded without a service round trip.
		/// </summary>
		internal Receptacle(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.Receptacle);

			// A creation notification may carry no update. In that case the cached fields keep
			// their default values.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Creates a child that holds only its parent, type and association id. Its fields keep
		/// their default values until LoadData or update notifications set them.
		/// </summary>
		internal Receptacle(IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.Receptacle);
			_aid = aid;

			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
#endregion
#region Data Loader

		// This only gets called for transient objects that raise the ClearOldObject event
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// A base object of any other type is ignored, leaving the current fields unchanged.
			DAT.Business.Objects.Receptacle subObjectData = data as DAT.Business.Objects.Receptacle;
			if (subObjectData != null)
				LoadData(subObjectData);
		}

		internal void LoadData(DAT.Business.Objects.Receptacle data)
		{
			lock (LockObject)
			{
				// A resource object is loaded only once. Later loads of an already loaded resource
				// object return without touching fields or caches.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				Logger.DoLog("Loading Receptacle with OID: {0}", data.OID_Long);
				// IsLoaded stays false while the fields are copied and becomes true only at the
				// end, after OnLoadDataComplete.
				IsLoaded = false;

				// A negative OID that the session has a mapping for is replaced by its mapped
				// value before use. For example, with MapOids[-5] = 1234, data.OID_Long is
				// rewritten to 1234 and the proxy is registered under 1234. A negative OID without
				// a mapping is kept as it is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);
				// The OID is set before the base load, so the base and the cache calls below see
				// the final OID.
				base.LoadData(data);
				// Every load adds the proxy to the newly-created non-server cache. A resource
				// object is also added to the static cache below.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				_fieldOffsetZeroPointX = data.OffsetZeroPointX;
				_fieldOffsetZeroPointY = data.OffsetZeroPointY;
				_fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
				_fieldSizeX = data.SizeX;
				_fieldSizeY = data.SizeY;
				_fieldSizeZ = data.SizeZ;
				_fieldColor = data.Color;

				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				// The object type is set after the fields, right before the completion hook runs.
				UpdateObjectType(ObjectType.Receptacle);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
#endregion
#region Reload

		/// <summary>
		/// Fetches current data for this OID, parent id and server object id from the service and
		/// loads it. For a resource object that is already loaded, LoadData returns early, so the
		/// fetched values are not applied.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting Receptacle.Reload()");



			int numberOfRetryAttempts = 0;
			lock (LockObject)
			{
				while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// This will not be the case for client side only objects
						// Otherwise it is possible that a websphere node will try to
						// talk to a service (could be on a different node!) before
						// the service has had a chance to fully initialize
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
							continue;
						}

						// The request is keyed by this object's OID together with its parent and
						// server object ids.
						DAT.Business.Objects.Receptacle data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Receptacle.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}

		}
#endregion
#region Property(ies)

		/// <summary>
		/// The getter returns the cached field, and the setter writes through to the service.
		/// </summary>
		[Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).              IBoardside	IPanel	IReceptacle	ITrayReserveTypeMax	 508.0	 508.0	 999.999	                   999.999Min	-508.0	-508.0	-999.999	                  -999.999Default	 0.0	 0.0	 0.0	                   0.0Refer to online help for more extensive offset information.")]
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(-999.999, 999.999)]
		[Model(true)]
		public double OffsetZeroPointX
		{
			get
			{
				return _fieldOffsetZeroPointX;
			}

			set
			{
				// Equal values are skipped before any transaction or call. For example, setting
				// 10.0 when the field already holds 10.0 sends nothing and records no rollback
				// entry.
				if (_fieldOffsetZeroPointX.Equals(value))
					return;

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int numberOfRetryAttempts = 0;
					lock (LockObject)
					{
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// This will not be the case for client side only objects
								// Otherwise it is possible that a websphere node will try to
								// talk to a service (could be on a different node!) before
								// the service has had a chance to fully initialize
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									continue;
								}

								// The service call happens first. Only after it returns is the old
								// value recorded and the field changed, so a failed call leaves
								// both the cache and the rollback log unchanged.
								GetChannel().set_OffsetZeroPointX_Long(OID_Long, ParentId_Long, ServerObjectId, Convert.ToDouble(value));

								// Records the previous value under this property id (for example
								// 10.0 before a change to 12.0) so that IUndo.Undo can restore it.
								RollbackManager.Set(_fieldOffsetZeroPointX, PropertyId.Receptacle_OffsetZeroPointX, this);
								_fieldOffsetZeroPointX = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Receptacle:double OffsetZeroPointX: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					// Commits after the loop. An exception thrown from the loop skips this line.
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Same write-through pattern as OffsetZeroPointX, for the Y component, with its own
		/// rollback property id.
		/// </summary>
		[Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).                IBoardside	IPanel	IReceptacle	ITrayReserveTypeMax	480.0	480.0	999.999	                  999.999Min	-480.0	-480.0	-999.999	                 -999.999Default	0.0	0.0	0.0	                  0.0Refer to online help for more extensive offset information. Refer to OffsetZeroPointY Property for a code example.")]
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(-999.999, 999.999)]
		[Model(true)]
		public double OffsetZeroPointY
		{
			get
			{
				return _fieldOffsetZeroPointY;
			}

			set
			{
				// Unchanged values return before opening a transaction.
				if (_fieldOffsetZeroPointY.Equals(value))
					return;

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int numberOfRetryAttempts = 0;
					lock (LockObject)
					{
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// This will not be the case for client side only objects
								// Otherwise it is possible that a websphere node will try to
								// talk to a service (could be on a different node!) before
								// the service has had a chance to fully initialize
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									continue;
								}

								GetChannel().set_OffsetZeroPointY_Long(OID_Long, ParentId_Long, ServerObjectId, Convert.ToDouble(value));

								// The old Y value is recorded only after the service accepted the
								// new one.
								RollbackManager.Set(_fieldOffsetZeroPointY, PropertyId.Receptacle_OffsetZeroPointY, this);
								_fieldOffsetZeroPointY = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Receptacle:double OffsetZeroPointY: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Same write-through pattern as OffsetZeroPointX, for the Z component.
		/// </summary>
		[Documentation("Offset Z vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only. Refer to online help for more extensive offset information.")]
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(-999.999, 999.999)]
		[Model(true)]
		public double OffsetZeroPointZ
		{
			get
			{
				return _fieldOffsetZeroPointZ;
			}

			set
			{
				// Unchanged values return before opening a transaction.
				if (_fieldOffsetZeroPointZ.Equals(value))
					return;

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int numberOfRetryAttempts = 0;
					lock (LockObject)
					{
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// This will not be the case for client side only objects
								// Otherwise it is possible that a websphere node will try to
								// talk to a service (could be on a different node!) before
								// the service has had a chance to fully initialize
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									continue;
								}

								GetChannel().set_OffsetZeroPointZ_Long(OID_Long, ParentId_Long, ServerObjectId, Convert.ToDouble(value));

								// The old Z value is recorded only after the service accepted the
								// new one.
								RollbackManager.Set(_fieldOffsetZeroPointZ, PropertyId.Receptacle_OffsetZeroPointZ, this);
								_fieldOffsetZeroPointZ = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Receptacle:double OffsetZeroPointZ: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}

		/// <summary>
		/// A resource object answers from the cached field, and every other instance asks the
		/// service on each read. Writes always go to the service, with no equality check and no
		/// rollback entry.
		/// </summary>
		[Documentation("The overall x dimensions (length) of the clear (e.g., not filled with solder paste) area of the stencil aperture. Default: 0.0")]
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(0, 999.999)]
		[Model(false)]
		public double SizeX
		{
			get
			{
				if (IsResourceObject)
				{
					return _fieldSizeX;
				}
				// Stays 0 if the loop ends without a successful call and no exception escapes.
				double returnValue = 0;

				int numberOfRetryAttempts = 0;
				lock (LockObject)
				{
					while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// This will not be the case for client side only objects
							// Otherwise it is possible that a websphere node will try to
							// talk to a service (could be on a different node!) before
							// the service has had a chance to fully initialize
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
								continue;
							}
							returnValue = Convert.ToDouble(GetChannel().get_SizeX_Long(OID_Long, ParentId_Long, ServerObjectId));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Receptacle:double SizeX: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				return returnValue;
			}

			set
			{
				// Each assignment opens its own transaction, even when the value is unchanged.
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int numberOfRetryAttempts = 0;
					lock (LockObject)
					{
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// This will not be the case for client side only objects
								// Otherwise it is possible that a websphere node will try to
								// talk to a service (could be on a different node!) before
								// the service has had a chance to fully initialize
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									continue;
								}

								GetChannel().set_SizeX_Long(OID_Long, ParentId_Long, ServerObjectId, Convert.ToDouble(value));
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Receptacle:double SizeX: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Same read and write pattern as SizeX, for the Y dimension.
		/// </summary>
		[Documentation("The overall y dimension of the clear (e.g., not filled with solder paste) area of the stencil aperture. Default: 0.0")]
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(0, 999.999)]
		[Model(false)]
		public double SizeY
		{
			get
			{
				if (IsResourceObject)
				{
					return _fieldSizeY;
				}
				// Stays 0 if the loop ends without a successful call and no exception escapes.
				double returnValue = 0;

				int numberOfRetryAttempts = 0;
				lock (LockObject)
				{
					while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// This will not be the case for client side only objects
							// Otherwise it is possible that a websphere node will try to
							// talk to a service (could be on a different node!) before
							// the service has had a chance to fully initialize
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
								continue;
							}
							returnValue = Convert.ToDouble(GetChannel().get_SizeY_Long(OID_Long, ParentId_Long, ServerObjectId));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Receptacle:double SizeY: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				return returnValue;
			}

			set
			{
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int numberOfRetryAttempts = 0;
					lock (LockObject)
					{
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// This will not be the case for client side only objects
								// Otherwise it is possible that a websphere node will try to
								// talk to a service (could be on a different node!) before
								// the service has had a chance to fully initialize
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									continue;
								}

								GetChannel().set_SizeY_Long(OID_Long, ParentId_Long, ServerObjectId, Convert.ToDouble(value));
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Receptacle:double SizeY: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Same read and write pattern as SizeX, for the Z dimension.
		/// </summary>
		[Documentation("Read only. Z dimensions (height) of an object.")]
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(0, 999.999)]
		[Model(false)]
		public double SizeZ
		{
			get
			{
				if (IsResourceObject)
				{
					return _fieldSizeZ;
				}
				// Stays 0 if the loop ends without a successful call and no exception escapes.
				double returnValue = 0;

				int numberOfRetryAttempts = 0;
				lock (LockObject)
				{
					while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// This will not be the case for client side only objects
							// Otherwise it is possible that a websphere node will try to
							// talk to a service (could be on a different node!) before
							// the service has had a chance to fully initialize
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
								continue;
							}
							returnValue = Convert.ToDouble(GetChannel().get_SizeZ_Long(OID_Long, ParentId_Long, ServerObjectId));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Receptacle:double SizeZ: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				return returnValue;
			}

			set
			{
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int numberOfRetryAttempts = 0;
					lock (LockObject)
					{
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// This will not be the case for client side only objects
								// Otherwise it is possible that a websphere node will try to
								// talk to a service (could be on a different node!) before
								// the service has had a chance to fully initialize
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									continue;
								}

								GetChannel().set_SizeZ_Long(OID_Long, ParentId_Long, ServerObjectId, Convert.ToDouble(value));
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Receptacle:double SizeZ: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Cached and written through like the offsets. Color.Equals compares name and known-color
		/// state as well as ARGB, so Color.Red and an equal FromArgb color count as different and
		/// both trigger a call.
		/// </summary>
		[Documentation("Changes an object's color in SIPLACE Pro Desk.")]
		[DefaultValue(null)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		public Drawing.Color Color
		{
			get
			{
				return _fieldColor;
			}

			set
			{
				if (_fieldColor.Equals(value))
					return;

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int numberOfRetryAttempts = 0;
					lock (LockObject)
					{
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// This will not be the case for client side only objects
								// Otherwise it is possible that a websphere node will try to
								// talk to a service (could be on a different node!) before
								// the service has had a chance to fully initialize
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									continue;
								}

								GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);

								// The previous color is recorded for Undo only after the service
								// call returns.
								RollbackManager.Set(_fieldColor, PropertyId.Receptacle_Color, this);
								_fieldColor = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Receptacle:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}
#endregion
#region Class Method(s)

		/// <summary>
		/// Reads all three offsets from the service in one call instead of from the cached fields,
		/// and leaves those fields unchanged.
		/// </summary>
		public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ)
		{
			try
			{
				double dX = 0;
				double dY = 0;
				double dZ = 0;
				// The out parameters are zeroed first so they are definitely assigned on every
				// normal return.
				pdX = 0;
				pdY = 0;
				pdZ = 0;

				int numberOfRetryAttempts = 0;
				lock (LockObject)
				{
					while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// This will not be the case for client side only objects
							// Otherwise it is possible that a websphere node will try to
							// talk to a service (could be on a different node!) before
							// the service has had a chance to fully initialize
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
								continue;
							}

							// Non-communication exceptions are not caught inside the loop. The
							// outer handler logs and rethrows them.
							GetChannel().GetOffsetZeroPoint_Long(OID_Long, ParentId_Long, ServerObjectId, out dX, out dY, out dZ);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
						}
					}
				}

				// If the attempts ran out without a successful call, these lines copy the initial
				// zeros.
				pdX = dX;
				pdY = dY;
				pdZ = dZ;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Sends all three offsets to the service in one call within a transaction, then updates
		/// the cache once the transaction has committed.
		/// </summary>
		public void SetOffsetZeroPoint(double dX, double dY, double dZ)
		{
			try
			{
				double _dX = Convert.ToDouble(dX);
				double _dY = Convert.ToDouble(dY);
				double _dZ = Convert.ToDouble(dZ);

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int numberOfRetryAttempts = 0;
					lock (LockObject)
					{
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// This will not be the case for client side only objects
								// Otherwise it is possible that a websphere node will try to
								// talk to a service (could be on a different node!) before
								// the service has had a chance to fully initialize
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									continue;
								}

								// No rollback entries are recorded here. The reload request made
								// after commit covers rollback for this combined change.
								GetChannel().SetOffsetZeroPoint_Long(OID_Long, ParentId_Long, ServerObjectId, _dX, _dY, _dZ);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
							}
						}
					}

					ts.Commit();
				}

				// Runs after Commit returns. An exception from the call or the commit skips it and
				// leaves the cached offsets unchanged.
				OnSetOffsetZeroPointBusinessRuleCheck(dX, dY, dZ);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.SetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Reads all three sizes from the service in one call; the cached size fields are never
		/// consulted, not even for resource objects.
		/// </summary>
		public void GetSize(out double pdX, out double pdY, out double pdZ)
		{
			try
			{
				double dX = 0;
				double dY = 0;
				double dZ = 0;
				// Zeroed first so the out parameters are definitely assigned, and they stay 0 if
				// no call succeeds.
				pdX = 0;
				pdY = 0;
				pdZ = 0;

				int numberOfRetryAttempts = 0;
				lock (LockObject)
				{
					while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// This will not be the case for client side only objects
							// Otherwise it is possible that a websphere node will try to
							// talk to a service (could be on a different node!) before
							// the service has had a chance to fully initialize
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
								continue;
							}

							GetChannel().GetSize_Long(OID_Long, ParentId_Long, ServerObjectId, out dX, out dY, out dZ);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
						}
					}
				}

				pdX = dX;
				pdY = dY;
				pdZ = dZ;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.GetSize(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Sends all three sizes to the service in one call within a transaction. The cached size
		/// fields are not updated.
		/// </summary>
		public void SetSize(double dX, double dY, double dZ)
		{
			try
			{
				double _dX = Convert.ToDouble(dX);
				double _dY = Convert.ToDouble(dY);
				double _dZ = Convert.ToDouble(dZ);

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int numberOfRetryAttempts = 0;
					lock (LockObject)
					{
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// This will not be the case for client side only objects
								// Otherwise it is possible that a websphere node will try to
								// talk to a service (could be on a different node!) before
								// the service has had a chance to fully initialize
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									continue;
								}

								// Unlike the per-property setters, one call carries X, Y and Z
								// together.
								GetChannel().SetSize_Long(OID_Long, ParentId_Long, ServerObjectId, _dX, _dY, _dZ);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
							}
						}
					}

					ts.Commit();
				}

				OnSetSizeBusinessRuleCheck(dX, dY, dZ);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.SetSize(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
#endregion
#region Updated Association

		/// <summary>
		/// Tells the service that this object's association changed, passing the stored association
		/// id as an int. It uses the same retry loop but no transaction.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting Receptacle.OnUpdatedAssociation()");



			int numberOfRetryAttempts = 0;
			lock (LockObject)
			{
				while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// This will not be the case for client side only objects
						// Otherwise it is possible that a websphere node will try to
						// talk to a service (could be on a different node!) before
						// the service has had a chance to fully initialize
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
							continue;
						}

						// _aid is set only by the constructors that take an AssociationId;
						// otherwise it holds its default.
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Receptacle.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}

		}
#endregion
#region Channel Resolver

		/// <summary>
		/// Asks SessionManager for the receptacle service contract registered under the name
		/// IReceptacle for this session. Every service call in this class goes through here.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IReceptacle GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IReceptacle>(@"IReceptacle", SessionInstance);
		}

		/// <summary>
		/// Exposes the raw service channel through IProxy.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}
#endregion
#region Notification Processing

		/// <summary>
		/// Creation notifications are handed to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			Int32 aid = notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Deletion of a sub-object is decided entirely by the custom hook, whose result is
		/// returned unchanged.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Each packet carries one property change, and the packets are applied in list order.
			foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
			{
				int notificationVersionNumber = notificationUpdatePacket.Version;

				switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
				{
					case PropertyId.Receptacle_OffsetZeroPointX:
						// Offsets go through SetVersionAndUpdate with the packet's version number.
						// NewValue must hold a boxed double, because the cast unboxes it and
						// throws InvalidCastException for any other type.
						SetVersionAndUpdate(PropertyId.Receptacle_OffsetZeroPointX, notificationVersionNumber, ref _fieldOffsetZeroPointX, (double)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.Receptacle_OffsetZeroPointY:
						SetVersionAndUpdate(PropertyId.Receptacle_OffsetZeroPointY, notificationVersionNumber, ref _fieldOffsetZeroPointY, (double)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.Receptacle_OffsetZeroPointZ:
						SetVersionAndUpdate(PropertyId.Receptacle_OffsetZeroPointZ, notificationVersionNumber, ref _fieldOffsetZeroPointZ, (double)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.Receptacle_Color:
						// Color is taken from the packet's ColorValue and assigned directly,
						// without a version number.
						_fieldColor = notificationUpdatePacket.ColorValue;
						break;
					default:
						// Every other property id, including the sizes, is left to the custom
						// hook.
						OnCustomProcessUpdateNotification(notificationUpdatePacket);
						break;
				}
			}
		}
#endregion
#region Internal Processing

		/// <summary>
		/// The obsolete int overloads widen to long and forward, so every int OID maps to the same
		/// long value.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Wraps InternalFindObject with logging. The finally block logs a hit or a miss even when
		/// the search throws.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject returnObject = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting Receptacle[{1}]:FindObject({0})", nOid, OID_Long);

			try
			{
				returnObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnObject != null)
					Logger.DoLog("Receptacle[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("Receptacle[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}

			return returnObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Wraps InternalFindObjectDeep with the same logging pattern as FindObject.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject returnObject = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting Receptacle[{1}]:FindObjectDeep({0})", nOid, OID_Long);

			try
			{
				returnObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnObject != null)
					Logger.DoLog("Receptacle[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("Receptacle[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
			}

			return returnObject;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// Checked before the try block, so the finally block that reads Count never sees null.
			if (dictServerObjects == null)
				throw new ArgumentNullException(@"dictServerObjects");

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting Receptacle[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Logs the dictionary's size after the call, which includes entries that were
				// already there when it was passed in.
				Logger.DoLog("Receptacle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Rejected up front, because InternalGetChildSubObjects adds to the list without a
			// null check.
			if (childObjects == null)
				throw new ArgumentNullException(@"childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Wraps InternalFindServerObject with the same logging pattern as FindObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject returnObject = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting Receptacle[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

			try
			{
				returnObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnObject != null)
					Logger.DoLog("Receptacle[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("Receptacle[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}

			return returnObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Wraps InternalIsReferencedInHierarchy, logging the result in the finally block.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool returnValue = false;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting Receptacle[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

			try
			{
				returnValue = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("Receptacle[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
			}

			return returnValue;
		}

		/// <summary>
		/// Only the first property of the operation is used. For offsets and color, the field is
		/// replaced by the recorded value locally, without a service call; other ids go to
		/// OnCustomUndo.
		/// </summary>
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
		{
			UndoProperty undoProperty = operation[0];

			PropertyId propertyId = undoProperty.Id;
			object origValue = undoProperty.Value;
			object currentValue;
			switch (propertyId)
			{
				case PropertyId.Receptacle_OffsetZeroPointX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");
					currentValue = _fieldOffsetZeroPointX;
					// The cast unboxes origValue, so a null or non-double recorded value throws
					// here.
					_fieldOffsetZeroPointX = (double)origValue;
					origValue = currentValue;
					break;
				case PropertyId.Receptacle_OffsetZeroPointY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");
					currentValue = _fieldOffsetZeroPointY;
					_fieldOffsetZeroPointY = (double)origValue;
					origValue = currentValue;
					break;
				case PropertyId.Receptacle_OffsetZeroPointZ:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetZeroPointZ + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");
					currentValue = _fieldOffsetZeroPointZ;
					_fieldOffsetZeroPointZ = (double)origValue;
					origValue = currentValue;
					break;
				case PropertyId.Receptacle_Color:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldColor + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");
					currentValue = _fieldColor;
					// Unboxes the recorded Color, so a null recorded value throws.
					_fieldColor = (Drawing.Color)origValue;
					origValue = currentValue;
					break;
				default:
					origValue = OnCustomUndo(propertyId, origValue);
					break;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Matches this object by OID before asking the hook, so a search for its own OID returns
		/// itself without going further down.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same self-check as InternalFindObject, followed by the deep hook.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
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
				Logger.DoLog("Receptacle.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// There is no self-check here; a lookup by server object id always goes to the hook.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Raises the level by one before passing it down, so a call with level 2 hands 3
				// to the hook. The parameter is a copy, so the caller's value is unchanged.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{

				// Adds itself before its children, so the list is built in pre-order.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns true immediately when the OID is this object's own; otherwise the hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

#endregion
	}
}
