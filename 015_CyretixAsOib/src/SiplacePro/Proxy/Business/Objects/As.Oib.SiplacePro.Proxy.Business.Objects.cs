/*
 * Client-side proxy for a tray feeder assignment held by a remote service. It keeps local copies
 * of three offsets and an orientation, and each property setter forwards the change to the server
 * through a channel taken from the session. Creation, reload, setters and association updates
 * share one pattern: under the instance lock, a retry loop checks whether the session's service is
 * alive, calls the channel, updates local state and marks the service alive, while communication
 * and socket failures go to a helper that receives the retry count. Server data enters through
 * LoadData. Pushed changes arrive through ProcessUpdateNotification and are applied by version.
 * Lookup and hierarchy methods test this object's own OID and pass everything else to base-class
 * hooks.
 */
using System;
using System.ServiceModel;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.Combine;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Serializable so the proxy can be persisted and restored. After deserialization, the
	/// IDeserializationCallback handler reattaches the session, the cache entry and the parents.
	/// </summary>
	[Serializable]
	public sealed class TrayFeederAssignment : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Member Data
		/// <summary>
		/// Local copy of the X offset. It is written by LoadData, by the OffsetX setter after the
		/// server accepts the value, by update notifications and by Undo, and the getter reads it
		/// without any server call.
		/// </summary>
		private double _fieldOffsetX;
		/// <summary>
		/// Local copy of the Y offset, kept in step the same way as the X offset: load, setter,
		/// notification and undo.
		/// </summary>
		private double _fieldOffsetY;
		/// <summary>
		/// Local copy of the Z offset, maintained by the same four paths as the other offsets.
		/// </summary>
		private double _fieldOffsetZ;
		/// <summary>
		/// Local copy of the orientation. The wire contract carries it as an int, so LoadData and
		/// the setter cast between the enum and int.
		/// </summary>
		private Business.Types.Orientation90Degrees _fieldOrientation;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new instance of the TrayFeederAssignment class.  NOTE: This constructor only works when connecting to one SPI adapter.  Please use
		/// TrayFeederAssignment(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		/// <param name="dOffsetX">Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the
		///   board moves through the printer/placement machine. </param>
		/// <param name="dOffsetY">Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction
		///   the board moves through the printer/placement machine. </param>
		/// <param name="dOffsetZ">Offset Z vector relative to the parent object. </param>
		/// <param name="objOrientation">Specify the default orientation of the tray.  Values can be 0, 90, 180, or 270. </param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayFeederAssignment(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TrayFeederAssignment(double? dOffsetX, double? dOffsetY, double? dOffsetZ, Business.Types.Orientation90Degrees? objOrientation) : base()
		{
			// The logging context scope labels every log line written inside this constructor and
			// is disposed when the constructor leaves, including on exceptions.
			using (new Log4NetRuntimeContextScope("TrayFeederAssignment"))
			{
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting TrayFeederAssignment(dOffsetX,dOffsetY,dOffsetZ,(DataContractBizTypes.Orientation90Degrees)(int)objOrientation)");
				}

				// The server call runs inside a transaction scope tied to the session. Commit is
				// called only after the retry loop ends, so an exception rethrown by the catch-all
				// leaves the scope through disposal without Commit.
				using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
					// This method never changes the retry count itself; only ForceCheckAlive and
					// HandleCommunicationError can move it, because both receive it by reference.
					int nRetryCount = 0;
					lock (LockObject)
					{
						// The loop ends either by break after a successful server call or once the
						// helpers have pushed the count up to the session's maximum. For example,
						// with a maximum of 3, the loop stops when the count reaches 3, and the
						// server is not called again.
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// When the session knows its service is down and is not still
								// initializing, this pass only runs the alive check instead of
								// calling the server, and the next pass tries again.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									// Builds a fresh data contract to send. Only the arguments
									// that carry a value are copied into it; null arguments leave
									// the fields as the new contract object holds them.
									Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederAssignment data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederAssignment();
									if (dOffsetX.HasValue)
									{
										data.OffsetX = (double)dOffsetX;
									}

									if (dOffsetY.HasValue)
									{
										data.OffsetY = (double)dOffsetY;
									}

									if (dOffsetZ.HasValue)
									{
										data.OffsetZ = (double)dOffsetZ;
									}

									// The nullable enum is unwrapped and sent as its underlying
									// int, because the contract stores orientation as
									// Orientation_Int.
									if (objOrientation.HasValue)
									{
										data.Orientation_Int = (int)(Business.Types.Orientation90Degrees)objOrientation;
									}

									// The server creates the object from the initial data and
									// returns the full contract. LoadData then assigns the OID and
									// the local fields. LoadData takes LockObject again, which is
									// allowed because C# lock is re-entrant on the same thread.
									LoadData(GetChannel().CreateWithInitialData(data));
									// A successful round trip marks the service alive, so later
									// calls on this session skip the alive check.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								// Communication failures are handed to the helper with the retry
								// count, and the loop goes around again.
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								// Any other exception is not retried: it is logged at error level
								// and rethrown unchanged, which also skips Commit.
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment(double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBizTypes.Orientation90Degrees? objOrientation): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Creates a new instance of the TrayFeederAssignment class.
		/// </summary>
		/// <param name="dOffsetX">Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the
		///   board moves through the printer/placement machine. </param>
		/// <param name="dOffsetY">Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction
		///   the board moves through the printer/placement machine. </param>
		/// <param name="dOffsetZ">Offset Z vector relative to the parent object. </param>
		/// <param name="objOrientation">Specify the default orientation of the tray.  Values can be 0, 90, 180, or 270. </param>
		/// <param name="session">ProxyArch.Session object.</param>
		public TrayFeederAssignment(double? dOffsetX, double? dOffsetY, double? dOffsetZ, Business.Types.Orientation90Degrees? objOrientation, Session session) : base(session)
		{
			// Same flow as the obsolete overload above. The only difference is that the session
			// comes from the caller and is passed to the base constructor, not chosen by the
			// parameterless base constructor.
			using (new Log4NetRuntimeContextScope("TrayFeederAssignment"))
			{
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting TrayFeederAssignment(dOffsetX,dOffsetY,dOffsetZ,(DataContractBizTypes.Orientation90Degrees)(int)objOrientation)");
				}

				using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederAssignment data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederAssignment();
									if (dOffsetX.HasValue)
									{
										data.OffsetX = (double)dOffsetX;
									}

									if (dOffsetY.HasValue)
									{
										data.OffsetY = (double)dOffsetY;
									}

									if (dOffsetZ.HasValue)
									{
										data.OffsetZ = (double)dOffsetZ;
									}

									if (objOrientation.HasValue)
									{
										data.Orientation_Int = (int)(Business.Types.Orientation90Degrees)objOrientation;
									}

									LoadData(GetChannel().CreateWithInitialData(data));
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment(double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBizTypes.Orientation90Degrees? objOrientation, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region Serialization/Deserialization Callback
		/// <summary>
		/// Implements the IDeserializationCallback interface.
		/// </summary>
		/// <param name="sender">The object that initiated the callback.</param>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session is taken from the static InitializingSessionForDeserialization, so a
			// session must be placed there before deserialization starts.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Resource objects are re-registered in the static non-server cache under their OID,
			// which matches what LoadData does for live objects.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			// Parent links are restored last, after the session and cache entry are in place.
			SetParentsAfterDeserialization();
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new instance of the TrayFeederAssignment class.  NOTE: This constructor only works when connecting to one SPI adapter.  Please use
		/// TrayFeederAssignment(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayFeederAssignment(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TrayFeederAssignment() : base()
		{
			// Creates an empty object on the server with no transaction scope, unlike the
			// overloads that take initial data. The retry and error handling are the same.
			using (new Log4NetRuntimeContextScope("TrayFeederAssignment()"))
			{
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting TrayFeederAssignment()");
				}

				int nRetryCount = 0;
				lock (LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								// Create() returns the server-initialised contract, and LoadData
								// copies the server defaults into the local fields.
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Creates a new instance of the TrayFeederAssignment class.
		/// </summary>
		/// <param name="session">The Session object used to determine which SPI server to connect to.</param>
		public TrayFeederAssignment(Session session) : base(session)
		{
			// Session-aware form of the parameterless constructor. The server call and retry
			// handling are identical, and only the session source differs.
			using (new Log4NetRuntimeContextScope("TrayFeederAssignment(ProxyArch.Session session)"))
			{
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting TrayFeederAssignment()");
				}

				int nRetryCount = 0;
				lock (LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Wraps contract data that a parent already holds, so no server call is made. The parent
		/// is set before LoadData, and the object is added to the parent's sub-object cache only
		/// after loading.
		/// </summary>
		internal TrayFeederAssignment(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederAssignment data, IObject parent, Session session) : base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Like the constructor above, but with different SetParent flags. It also stores the
		/// association id that OnUpdatedAssociation later sends to the server.
		/// </summary>
		internal TrayFeederAssignment(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederAssignment data, IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Built from a create notification, not from contract data. The base constructor receives
		/// the notification, and any update embedded in it is applied through the normal versioned
		/// update path before the object is marked loaded.
		/// </summary>
		internal TrayFeederAssignment(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.TrayFeederAssignment);
			// A create notification may carry no update, in which case the local fields keep their
			// defaults.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a loaded placeholder that holds only its association id. No data is loaded, so
		/// the offset and orientation fields keep their default values.
		/// </summary>
		internal TrayFeederAssignment(IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.TrayFeederAssignment);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region Public/Internal Methods

		/// <summary>
		/// Entry point for loading from a base-typed contract. A contract of any other type fails
		/// the as-cast and is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederAssignment litData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederAssignment;
			if (litData != null)
			{
				LoadData(litData);
			}
		}

		/// <summary>
		/// Copies server data into this proxy under the instance lock. It is used by the
		/// constructors, Reload and LoadDataFromBase.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederAssignment data)
		{
			lock (LockObject)
			{
				// Only load the first time.
				if (IsLoaded && IsResourceObject)
				{
					// Resource objects are loaded only once. A second LoadData or Reload on a
					// loaded resource object returns here, and the local fields keep their earlier
					// values.
					return;
				}

				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading TrayFeederAssignment with OID: {0}", data.OID_Long);

				// IsLoaded stays false while the fields are being replaced, and it becomes true
				// again only at the end of this method.
				IsLoaded = false;

				// Remap the OID if we have a new one for it.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// Negative OIDs that the session has mapped are swapped for their mapped
					// value, and the passed contract object is changed too. For example, if
					// MapOids maps -7 to 1042, both data and this proxy end up with OID 1042. An
					// unmapped negative OID is kept as it is.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// The OID is set before base.LoadData and before the cache calls, because those
				// calls key this object by OID_Long.
				SetOid(data.OID_Long);

				base.LoadData(data);

				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				_fieldOffsetZ = data.OffsetZ;
				// The int is cast directly to the enum. C# allows this even for ints that match no
				// named member, so no range check happens here.
				_fieldOrientation = (Business.Types.Orientation90Degrees)data.Orientation_Int;

				// Resource objects are also placed in the static non-server cache, which
				// OnDeserialization repopulates in the same way.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				UpdateObjectType(ObjectType.TrayFeederAssignment);
				// The completion hook runs after the fields and caches are updated, and before
				// IsLoaded is set back to true.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		#endregion

		#region IReload Methods
		/// <summary>
		/// Provides the Transport object functionality to allow clients to reload a child object.
		/// </summary>
		public override void Reload()
		{
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting TrayFeederAssignment.Reload()");
				}

				int nRetryCount = 0;
				lock (LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								// Fetches current data by OID, parent id and server object id,
								// then loads it. For a resource object that is already loaded,
								// LoadData returns early, so a reload does not change its fields.
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederAssignment data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								LoadData(data);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// The attributes describe a range of -999.999 to 999.999 and a default of 0. The setter
		/// itself does not enforce the range; it sends the value to the server unchanged.
		/// </summary>
		[Documentation(@"Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(-999.999, 999.999)]
		[DefaultValue(0)]
		public double OffsetX
		{
			get { return _fieldOffsetX; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_double OffsetX"))
				{
					// An unchanged value returns before any server call, transaction or rollback
					// record. For example, setting 1.5 when the field already holds 1.5 does
					// nothing. double.Equals also treats NaN as equal to NaN.
					if (_fieldOffsetX.Equals(value))
					{
						return;
					}

					using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock (LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									}
									else
									{
										// The server is updated first. The rollback record and the
										// local field change happen only after that call succeeds,
										// so a failed call leaves both untouched.
										GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										// The previous value is recorded against this property id,
										// so that the IUndo handler below can put it back.
										RollbackManager.Set(_fieldOffsetX, PropertyId.TrayFeederAssignment_OffsetX, this);
										_fieldOffsetX = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						transactionScope.Commit();
					}
				}
			}
		}

		[Documentation(@"Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(-999.999, 999.999)]
		[DefaultValue(0)]
		public double OffsetY
		{
			get { return _fieldOffsetY; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_double OffsetY"))
				{
					// Same skip-if-equal rule as OffsetX: equal values cause no server call and no
					// rollback entry.
					if (_fieldOffsetY.Equals(value))
					{
						return;
					}

					using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock (LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									}
									else
									{
										// The order is the same as in OffsetX: server, then
										// rollback record with the old value, then the local
										// field.
										GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set(_fieldOffsetY, PropertyId.TrayFeederAssignment_OffsetY, this);
										_fieldOffsetY = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						transactionScope.Commit();
					}
				}
			}
		}

		[Documentation(@"Offset Z vector relative to the parent object.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(-999.999, 999.999)]
		[DefaultValue(0)]
		public double OffsetZ
		{
			get { return _fieldOffsetZ; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_double OffsetZ"))
				{
					// Equal values return early here as well, so repeated writes of the same Z
					// offset never reach the server.
					if (_fieldOffsetZ.Equals(value))
					{
						return;
					}

					using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock (LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									}
									else
									{
										// The server is called before the old value is recorded
										// and the field is overwritten, as in the other offset
										// setters.
										GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set(_fieldOffsetZ, PropertyId.TrayFeederAssignment_OffsetZ, this);
										_fieldOffsetZ = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment:double OffsetZ: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						transactionScope.Commit();
					}
				}
			}
		}

		[Documentation(@"Specify the default orientation of the tray.  Values can be 0, 90, 180, or 270.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(Business.Types.Orientation90Degrees.Value0)]
		public Business.Types.Orientation90Degrees Orientation
		{
			get { return _fieldOrientation; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.Orientation90Degrees Orientation"))
				{
					// Enum equality compares the underlying ints, so setting the current
					// orientation again makes no server call.
					if (_fieldOrientation.Equals(value))
					{
						return;
					}

					using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock (LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									}
									else
									{
										// The enum goes out as its int value through the _Int_Long
										// setter on the channel, which matches how the orientation
										// is stored in the contract.
										GetChannel().set_Orientation_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
										RollbackManager.Set(_fieldOrientation, PropertyId.TrayFeederAssignment_Orientation, this);
										_fieldOrientation = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment:ProxyBizTypes.Orientation90Degrees Orientation: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						transactionScope.Commit();
					}
				}
			}
		}
		#endregion

		#region Child Methods
		/// <summary>
		/// Business logic to notify the server property contained in this object when an association is changed.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting TrayFeederAssignment.OnUpdatedAssociation()");
				}

				int nRetryCount = 0;
				lock (LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								// Sends the stored association id, cast to int, for this object's
								// parent. _aid is set only by the internal constructors that take
								// an association id.
								GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// The channel is looked up from the session manager on every call, using the contract name
		/// and this object's session, so every server call goes to the adapter of its own session.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrayFeederAssignment GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrayFeederAssignment>("ITrayFeederAssignment", SessionInstance);
		}

		/// <summary>
		/// The proxy exposed through IProxy is the same session-bound channel used internally.
		/// </summary>
		object IProxy.GetProxy() { return GetChannel(); }

		/// <summary>
		/// Create notifications for sub-objects are handed entirely to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;

			OnCustomProcessCreateNotification(notificationCreate);
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order. Each known property id updates its backing field
			// through SetVersionAndUpdate with the packet's version, and any other property id
			// goes to the custom update hook.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nVersion = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.TrayFeederAssignment_OffsetX:
						this.SetVersionAndUpdate<double>(PropertyId.TrayFeederAssignment_OffsetX, nVersion, ref _fieldOffsetX, (double)packet.NewValue);
						break;
					case PropertyId.TrayFeederAssignment_OffsetY:
						this.SetVersionAndUpdate<double>(PropertyId.TrayFeederAssignment_OffsetY, nVersion, ref _fieldOffsetY, (double)packet.NewValue);
						break;
					case PropertyId.TrayFeederAssignment_OffsetZ:
						this.SetVersionAndUpdate<double>(PropertyId.TrayFeederAssignment_OffsetZ, nVersion, ref _fieldOffsetZ, (double)packet.NewValue);
						break;
					case PropertyId.TrayFeederAssignment_Orientation:
						this.SetVersionAndUpdate<Business.Types.Orientation90Degrees>(PropertyId.TrayFeederAssignment_Orientation, nVersion, ref _fieldOrientation, (Business.Types.Orientation90Degrees)packet.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		/// <summary>
		/// Finds a child Object.
		/// </summary>
		/// <param name="nOid">The OID of the Object to look for.</param>
		/// <returns>IObject</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// The int overload widens the id to long and forwards. The same pattern is used by
			// every obsolete int overload below.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Finds a child Object.
		/// </summary>
		/// <param name="nOid">The OID of the Object to look for.</param>
		/// <returns>IObject</returns>
		public override IObject FindObject(long nOid)
		{
			IObject oReturn = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting TrayFeederAssignment[{1}]:FindObject({0})", nOid, OID_Long);
			}

			// The finally block logs the outcome even when InternalFindObject throws. In that case
			// oReturn is still null, so the "did not find" line follows the error log.
			try
			{
				oReturn = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (oReturn != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment[{2}].FindObject({0}) found object type: {1}", nOid, oReturn.GetType().Name, OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}

			return oReturn;
		}

		/// <summary>
		/// Finds a Object.  This method will recursively go deep into a child Object to find the Object.
		/// </summary>
		/// <param name="nOid">The OID of the Object to look for.</param>
		/// <returns>IObject</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Finds a Object.  This method will recursively go deep into a child Object to find the Object.
		/// </summary>
		/// <param name="nOid">The OID of the Object to look for.</param>
		/// <returns>IObject</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject oReturn = null;
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting TrayFeederAssignment[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}

				try
				{
					// Deep search starts with this object's own OID. Matching any descendant is
					// left to the base hook.
					oReturn = InternalFindObjectDeep(nOid);
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (oReturn != null)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment[{2}].FindObjectDeep({0}) found object type: {1}", nOid, oReturn.GetType().Name, OID_Long);
					}
					else
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}

				return oReturn;
			}
		}

		/// <summary>
		/// Recursively gets child ServerObjectBase objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">True to only include loaded objects.  False to include all objects whether they have been loaded or not.</param>
		/// <param name="nHierarchyLevel">The current hierarchy level that this method is executing on.</param>
		/// <param name="dictServerObjects">An empty IDictionary instance.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				if (dictServerObjects == null)
				{
					// The null check runs before any logging, so the finally block below never
					// reads Count on a null dictionary.
					throw new ArgumentNullException("dictServerObjects");
				}

				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting TrayFeederAssignment[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}

				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// The count logged here is the total size of the dictionary, which includes
					// any entries the caller had already put in it.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Recursively gets child SubObject objects.
		/// </summary>
		/// <param name="childObjects">An empty List of IObject instance.</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				// InternalGetChildSubObjects adds this object to the list before its descendants,
				// so the caller's list always contains at least this instance.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Finds a child ServerObjectBase object.
		/// </summary>
		/// <param name="nServerObjectId">The serveriObjectId of the wrapped ServerObject.</param>
		/// <returns>IObject</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Finds a child ServerObjectBase object.
		/// </summary>
		/// <param name="nServerObjectId">The server iObjectId (OID) of the wrapped ServerObject.</param>
		/// <returns>IObject</returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject oReturn = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting TrayFeederAssignment[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				// Unlike the OID lookups, the server-object lookup has no self check, because this
				// class is a non-server object. The whole search is done by the base hook.
				oReturn = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (oReturn != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, oReturn.GetType().Name, OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}

			return oReturn;
		}

		/// <summary>
		/// Used to determine if the object is referenced by another object down any hierarchy path.
		/// </summary>
		/// <param name="nOid">The OID of the object to look for.</param>
		/// <returns>True if the object is referenced in the hierarchy.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Used to determine if the object is referenced by another object down any hierarchy path.
		/// </summary>
		/// <param name="nOid">The OID of the object to look for.</param>
		/// <returns>True if the object is referenced in the hierarchy.</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool bReturn = false;
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting TrayFeederAssignment[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}

				try
				{
					// A match on this object's own OID returns true; otherwise the base hook
					// searches the hierarchy.
					bReturn = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// The finally block logs false when the search throws, because bReturn keeps
					// its initial value.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID_Long);
				}

				return bReturn;
			}
		}
		#endregion

		#region IUndo Interface Methods
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first recorded property in the undo operation is handled; any further
			// entries in the operation are not read here.
			UndoProperty prop = operation[0];
			PropertyId id = prop.Id;
			Object value = prop.Value;
			switch (id)
			{
				case PropertyId.TrayFeederAssignment_OffsetX:
					{
						// Logs both the current field value and the value being restored before
						// the swap.
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
						Object undo = _fieldOffsetX;
						// The value recorded by RollbackManager.Set in the setter is written
						// straight back into the field without a server call. The value it
						// replaces is kept in undo.
						_fieldOffsetX = (double)value;
						value = undo;
					}
					break;
				case PropertyId.TrayFeederAssignment_OffsetY:
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
						Object undo = _fieldOffsetY;
						_fieldOffsetY = (double)value;
						value = undo;
					}
					break;
				case PropertyId.TrayFeederAssignment_OffsetZ:
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOffsetZ.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
						Object undo = _fieldOffsetZ;
						_fieldOffsetZ = (double)value;
						value = undo;
					}
					break;
				case PropertyId.TrayFeederAssignment_Orientation:
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOrientation.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
						Object undo = _fieldOrientation;
						// The recorded value is unboxed back to the enum, the same type
						// RollbackManager.Set received from the Orientation setter.
						_fieldOrientation = (Business.Types.Orientation90Degrees)value;
						value = undo;
					}
					break;
				default:
					// Property ids that this class does not own go to the custom undo hook.
					value = OnCustomUndo(id, value);
					break;
			}
		}

		#endregion

		#region IInternals
		/// <summary>
		/// Used internally.
		/// </summary>
		/// <param name="nOid">iObjectId to find.</param>
		/// <returns>this or NULL</returns>
		/// <remarks>Used internally.</remarks>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Used internally.
		/// </summary>
		/// <param name="nOid">iObjectId to find.</param>
		/// <returns>this or NULL</returns>
		/// <remarks>Used internally.</remarks>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// Returns this object when the OID matches. Any other OID goes to the base hook,
				// which returns null when there is no match.
				if (OID_Long == nOid)
				{
					return this;
				}

				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Used internally.  Will recurse all children looking for a ServerObjectID match.
		/// </summary>
		/// <param name="nOid">iObjectId to find.</param>
		/// <returns>this or NULL</returns>
		/// <remarks>Used internally.</remarks>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Used internally.  Will recurse all children looking for a ServerObjectID match.
		/// </summary>
		/// <param name="nOid">iObjectId to find.</param>
		/// <returns>this or NULL</returns>
		/// <remarks>Used internally.</remarks>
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
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Used internally.  Will recurse all children looking for a ServerObjectBase match.
		/// </summary>
		/// <param name="nServerObjectId">ServerObjectId to find.</param>
		/// <returns>this or NULL</returns>
		/// <remarks>Used internally.</remarks>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Used internally.  Will recurse all children looking for a ServerObjectBase match.
		/// </summary>
		/// <param name="nServerObjectId">ServerObjectId to find.</param>
		/// <returns>this or NULL</returns>
		/// <remarks>Used internally.</remarks>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Used internally.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">use BaseObject.NONLOADED (false) to return all serverobjects, otherwise, use BaseObject.LOADED.</param>
		/// <param name="nHierarchyLevel">The hierarchy level.</param>
		/// <param name="dictServerObjects">[OUT] A Dictionary of ServerObjects, mapping ServerObjectID (long value) to an Int value representing
		///						the hierarchy distance (top level = 0 and lower levels get larger values).</param>
		/// <remarks>Used internally.</remarks>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The hierarchy level goes up by one before the base hook runs, so children are
				// recorded one level deeper than the caller. For example, a call with level 0
				// passes level 1 on to its children.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Used internally.
		/// </summary>
		/// <param name="childObjects">The List of IObject instances.</param>
		/// <remarks>Used internally.</remarks>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added first, so in the flattened list a parent always comes
				// before its sub-objects.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Used internally.
		/// </summary>
		/// <param name="nOid">iObjectId to find.</param>
		/// <returns>this or NULL</returns>
		/// <remarks>Used internally.</remarks>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Used internally.
		/// </summary>
		/// <param name="nOid">iObjectId to find.</param>
		/// <returns>this or NULL</returns>
		/// <remarks>Used internally.</remarks>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// An object counts as referenced in its own hierarchy, so passing this object's
				// own OID always returns true.
				if (OID_Long == nOid)
				{
					return true;
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayFeederAssignment.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

	}
}
