/*
 * Keeps a client-side copy of one set of critical-neighbour precedence parameters: eight doubles
 * and one flag cached in fields, plus four micrometre properties that ask the server on each
 * access. A proxy can be built from a server Create call, from contract data, from a create
 * notification, or empty under a parent. LoadData is the shared path that maps the OID, registers
 * the proxy in the session caches and copies contract values into the fields. Each cached setter
 * sends the value over the channel, records the old value with RollbackManager, then overwrites
 * the field inside a TransactionScope; IUndo.Undo later swaps recorded values back. Server pushes
 * reach the same fields through ProcessUpdateNotification. Each remote call is wrapped in the same
 * retry loop, which checks session liveness and hands communication and socket errors to
 * ReliableChannelHelper.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using NonServices = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Services = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Class Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrecedenceCalculationParameters
	/// </summary>
	[Serializable()]
	public sealed class PrecedenceCalculationParameters : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Proxy.Architecture.Interfaces.IProxy, Proxy.Architecture.Interfaces.IUndo
	{
		/// <summary>
		/// Cached flag, false until LoadData, an update packet, the setter or Undo writes it. Each
		/// field initializer in this group equals the DefaultValue attribute of its property, so a
		/// proxy built by the parent-and-aid constructor, which loads no data, reports exactly
		/// these defaults.
		/// </summary>
		private bool _fieldCriticalNeighborUseComponentDimensions;
		/// <summary>
		/// Cached X distance limit in millimetres. The default 0.075 lies inside the [0.001, 1.0]
		/// RangeValue of its property. The getter reads only this field, so the value stays as it
		/// is until a setter, LoadData, an update packet or Undo writes it.
		/// </summary>
		private double _fieldCriticalNeighborMaxDistanceX = 0.075;
		/// <summary>
		/// Y counterpart of the X distance limit, with the same 0.075 default and the same write
		/// paths. Nothing in this class ties the X and Y limits together; each is stored, sent and
		/// undone on its own.
		/// </summary>
		private double _fieldCriticalNeighborMaxDistanceY = 0.075;
		/// <summary>
		/// Cached height-deviation tolerance in millimetres. 0.05 mm is 50 µm in the units of the
		/// matching micrometre property, but that property asks the server and never reads this
		/// field.
		/// </summary>
		private double _fieldCriticalNeighborToleranceHeightDeviation = 0.05;
		/// <summary>
		/// Cached tolerable height difference in millimetres; the default 0.03 mm is 30 µm. Like
		/// the other cached values, it is copied from contract data in LoadData and from update
		/// packets in ProcessUpdateNotification.
		/// </summary>
		private double _fieldCriticalNeighborTolerableHeightDifference = 0.03;
		/// <summary>
		/// Lower X bound of the component-size window. With the defaults, X runs from 0.35 to 0.44
		/// and Y from 0.15 to 0.22, so each minimum sits below its maximum. No code in this class
		/// checks min against max when one of them is set alone.
		/// </summary>
		private double _fieldCriticalNeighborComponentDimensionXMin = 0.35;
		/// <summary>
		/// Lower Y bound of the component-size window; default 0.15, below the Y maximum of 0.22.
		/// </summary>
		private double _fieldCriticalNeighborComponentDimensionYMin = 0.15;
		/// <summary>
		/// Upper X bound of the component-size window; default 0.44, above the X minimum of 0.35.
		/// </summary>
		private double _fieldCriticalNeighborComponentDimensionXMax = 0.44;
		/// <summary>
		/// Upper Y bound of the component-size window; default 0.22. Its RangeValue of 0 to 500 is
		/// far wider than the default window.
		/// </summary>
		private double _fieldCriticalNeighborComponentDimensionYMax = 0.22;

		#region Deserialization

		/// <summary>
		/// Called by the serialization runtime once the object graph has been rebuilt. The cached
		/// fields come back with the serialized values, so this method only re-attaches the proxy
		/// to a session, to the static cache and to its parents.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
		{
			// Comes before the cache check because that check reads _session. If _session is still
			// null after this call, the proxy is not added to any cache.
			SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);

			// Add to cache
			if (_session != null && IsResourceObject)
			{
				// Add to the main object cache
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			// Parent links are restored last, after any cache registration has happened.
			SetParentsAfterDeserialization();
		}
		#endregion // #region Deserialization

		/// <summary>
		/// Constructor
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrecedenceCalculationParameters(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrecedenceCalculationParameters()
		{
			// The obsolete path passes no session to the base, so SessionInstance here is whatever
			// the base's parameterless constructor supplies. Otherwise it follows the same
			// create-and-load steps as the session constructor.
			using (new Log4NetRuntimeContextScope("PrecedenceCalculationParameters()"))
			{
				// The start message is built only when debug logging is on; error logging below
				// happens regardless.
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrecedenceCalculationParameters()");
				}

				// retryCount changes only through the ref arguments of the ReliableChannelHelper
				// calls. The loop therefore ends in one of three ways: a successful break, a
				// rethrown error, or those helpers raising the count to MaxNumberOfRetryAttempts.
				int retryCount = 0;
				// Locking LockObject serialises creation with other locked work on this proxy.
				// LoadData takes the same lock again from this thread, which is allowed because C#
				// lock statements are re-entrant.
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// When the service is marked dead and the session is not initializing,
							// no call is made; the helper probes the connection and may spend a
							// retry. During initialization the call is tried even if the service
							// is marked dead.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// The helper receives retryCount by reference, so it can advance
								// or reset the loop's budget.
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								// Create returns the new object's contract data; LoadData maps its
								// OID, registers the proxy and fills the fields from it. If
								// retries run out first, LoadData never runs and the fields keep
								// their initializer defaults.
								LoadData(GetChannel().Create());
								// Set only after a call succeeded, so the next remote call
								// anywhere in the session skips the liveness probe.
								SessionInstance.IsServiceAlive = true;
								// Leaving the loop here is the only success exit.
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException commEx)
						{
							// Communication faults are treated as retryable; the helper updates
							// retryCount and so decides whether another pass happens.
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							// Socket errors get the same retry handling as communication faults.
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
						}
						catch (Exception ex)
						{
							// Any other exception is logged and rethrown with its stack intact,
							// and no retry is attempted.
							Logger.DoLog("PrecedenceCalculationParameters(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public PrecedenceCalculationParameters(ProxyArch.Session session)
		: base(session)
		{
			// Same create-and-load steps as the obsolete constructor, but with the session passed
			// in. The base receives it first, so SessionInstance and GetChannel use that session
			// in the loop below.
			using (new Log4NetRuntimeContextScope("PrecedenceCalculationParameters(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrecedenceCalculationParameters()");
				}

				// Retry budget for this constructor only. It is changed only by the helper calls,
				// as in the other loops.
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// The same liveness rule as the other loops: probe while the service
							// is down, unless the session is initializing.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								// Create is called on the channel for the given session; the
								// returned data goes through LoadData.
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException commEx)
						{
							// Retryable communication fault; the helper decides whether the loop
							// continues.
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
						}
						catch (Exception ex)
						{
							// Non-communication errors are logged with this constructor's
							// signature and rethrown.
							Logger.DoLog("PrecedenceCalculationParameters(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		internal PrecedenceCalculationParameters(NonServices.PrecedenceCalculationParameters data, Proxy.Architecture.Interfaces.IObject parent, ProxyArch.Session session)
		:base(session)
		{
			// Here SetParent gets true as its second argument. The two constructors that take an
			// association id, and the two that take none of contract data, pass false.
			SetParent(parent, true, true);

			// Loads the supplied contract data, including negative-OID mapping and cache
			// registration. The data object's OID_Long may be rewritten in the process.
			LoadData(data);
			// Runs after LoadData, so SetOid has already applied any mapped OID when the proxy
			// joins the parent's sub-object cache.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		internal PrecedenceCalculationParameters(NonServices.PrecedenceCalculationParameters data, Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, ProxyArch.Session session)
		:base(session)
		{
			// This is an embedded sub object so we don't use an association id (aid) when adding it to the parent
			SetParent(parent, false, true);
			
			// Same loading path as the constructor without an association id.
			LoadData(data);
			// Stored after LoadData. OnUpdatedAssociation later sends this value to the server
			// cast to int.
			_aid = aid;
			// Sub-object cache registration happens last, after the OID and _aid are set.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		internal PrecedenceCalculationParameters(Proxy.Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
		:				base ( session, notificationCreate )
		{
			// This is an embedded sub object so we don't use an association id (aid) when adding it to the parent
			SetParent(parent, false, true);
			
			// This path does not call LoadData, so the object type is set directly. The fields
			// start at their initializer defaults until the embedded update packets overwrite
			// them.
			UpdateObjectType(ObjectType.PrecedenceCalculationParameters);
			// A create notification without an update part leaves every cached value at its
			// default.
			if (notificationCreate.NotificationUpdate != null)
			{
				// Packets are applied through the same switch as later server pushes, including
				// the strict unboxing casts.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// Marked loaded by hand. A later LoadData on a resource object will therefore return
			// without copying anything.
			IsLoaded = true;
				
			// Registered with the parent only after the fields and the loaded flag are set.
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		internal PrecedenceCalculationParameters(Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, ProxyArch.Session session)
		:base(session)
		{
			// Builds an empty proxy under a parent. This constructor makes no server call, runs no
			// LoadData and assigns no OID, so every value is an initializer default.
			SetParent(parent, false, true);

			// The object type has to be set explicitly because LoadData, which normally sets it,
			// is not called here.
			UpdateObjectType(ObjectType.PrecedenceCalculationParameters);
				
			// The association id is kept for OnUpdatedAssociation.
			_aid = aid;

			// Counts as loaded even though no data was copied, so a later LoadData on a resource
			// object returns without changes.
			IsLoaded = true;
				
			// The empty proxy still joins the parent's sub-object cache.
			AddToServerObjectSubObjectCache(parent);
				
		}
		
		/// <summary>
		/// Gets called from the ProxyLibHelper, do not touch!
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// The as-cast gives null for any other contract type. Such data is ignored without an
			// error, and the proxy keeps its current values.
			NonServices.PrecedenceCalculationParameters precedenceCalculationParameters = data as NonServices.PrecedenceCalculationParameters;
			if (precedenceCalculationParameters != null)
			{
				// Only data of this contract type reaches LoadData.
				LoadData(precedenceCalculationParameters);
			}
		}
		
		/// <summary>
		/// Loads the data of the object.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrecedenceCalculationParameters data)
		{
			// Held for the whole load, so readers and setters on the same proxy do not see a
			// half-copied set of fields.
			lock (LockObject)
			{
				// An already loaded resource object is not overwritten here, and that includes
				// data fetched by Reload. A non-resource object is reloaded on every call.
				if (IsLoaded && IsResourceObject)
				{
					// Object has already been loaded. No need to do it again!
					return;
				}

				// Logs the incoming OID before mapping, so a negative local OID shows up here as
				// sent.
				Logger.DoLog("Loading PrecedenceCalculationParameters with OID: {0}", data.OID_Long);
				// Cleared before copying. If any step below throws, the object stays marked as not
				// loaded.
				IsLoaded = false;

				// Check for negative oids (locally create objects)
				if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
				{
					// A negative OID with a MapOids entry is replaced in the data object itself.
					// Example: data.OID_Long = -7 and MapOids[-7] = 4512 gives 4512 for both data
					// and proxy. A negative OID without an entry is kept, and positive OIDs are
					// not looked up.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// Must follow the mapping so that the proxy and every cache registration below use
				// the final OID.
				SetOid(data.OID_Long);

				// The base part of the contract data is loaded before this class's fields. The
				// proxy is then registered as newly created under OID_Long.
				base.LoadData(data);
				// Register the object in cache using the positive Oid.
				
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// Straight copies of the nine contract values. No range check is applied, so
				// values outside a property's RangeValue are kept exactly as delivered.
				_fieldCriticalNeighborMaxDistanceX = data.CriticalNeighborMaxDistanceX;
				_fieldCriticalNeighborMaxDistanceY = data.CriticalNeighborMaxDistanceY;
				_fieldCriticalNeighborToleranceHeightDeviation = data.CriticalNeighborToleranceHeightDeviation;
				_fieldCriticalNeighborTolerableHeightDifference = data.CriticalNeighborTolerableHeightDifference;
				// The flag is copied in the same step as the doubles; the order of these
				// assignments has no dependency on one another.
				_fieldCriticalNeighborUseComponentDimensions = data.CriticalNeighborUseComponentDimensions;
				_fieldCriticalNeighborComponentDimensionXMin = data.CriticalNeighborComponentDimensionXMin;
				_fieldCriticalNeighborComponentDimensionYMin = data.CriticalNeighborComponentDimensionYMin;
				_fieldCriticalNeighborComponentDimensionXMax = data.CriticalNeighborComponentDimensionXMax;
				_fieldCriticalNeighborComponentDimensionYMax = data.CriticalNeighborComponentDimensionYMax;
				// Resource objects also go into the static cache, the same call OnDeserialization
				// makes for them.
				if (IsResourceObject)
				{
					// Add to the main object cache
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				// The object type is set after the fields are copied and before the completion
				// hook runs.
				UpdateObjectType(ObjectType.PrecedenceCalculationParameters);
				// The hook runs while IsLoaded is still false, so code in it that checks IsLoaded
				// sees the object as not yet loaded.
				OnLoadDataComplete(data);
				// Reached only when every step above succeeded.
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Public function to reload the object from the server.
		/// </summary>
		public override void Reload()
		{
			// Fetches this object's current data by OID, parent id and server object id, then
			// passes it through LoadData under the retry loop.
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrecedenceCalculationParameters.Reload()");
				}

				// Retry budget for this reload only.
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								// The three ids together identify the object on the server.
								// Because LoadData returns at once for a loaded resource object,
								// fetched values reach the fields only for non-resource objects or
								// objects not yet loaded.
								NonServices.PrecedenceCalculationParameters data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								LoadData(data);
								// Marks the service alive only after the fetch and the load both
								// completed without an exception.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException commEx)
						{
							// Retryable fault during reload; the helper decides whether to try
							// again.
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
						}
						catch (Exception ex)
						{
							// Other errors, including ones raised inside LoadData, are logged and
							// rethrown.
							Logger.DoLog("PrecedenceCalculationParameters.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}


		#region Properties
		/// <summary>
		/// Distance limit in X direction in [mm] which is used to determine critical neighbors of a component placement. This is used for finding critical neighbors.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue((double)0.001,(double)1.0), System.ComponentModel.DefaultValue(0.075), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Distance limit in X direction in [mm] which is used to determine critical neighbors of a component placement. This is used for finding critical neighbors."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public double CriticalNeighborMaxDistanceX
		{
			// The getter makes no server round trip. It returns the cached field, which may lag
			// behind the server until an update packet or reload arrives.
			get
			{
				return _fieldCriticalNeighborMaxDistanceX;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double CriticalNeighborMaxDistanceX"))
				{
					// Double.Equals treats NaN as equal to NaN, so writing NaN over NaN does
					// nothing. Any unchanged value returns before a transaction is opened or the
					// server is called.
					if (_fieldCriticalNeighborMaxDistanceX.Equals(value))
					{
						return;
					}
					// Start Transaction
					using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
					{
						// If an exception is rethrown, the using block disposes the scope without
						// reaching Commit. If the loop ends because retries ran out, Commit still
						// runs even though no value was sent.
						int retryCount = 0;
						lock (LockObject)
						{
							// The RangeValue attribute is not checked in this setter; the value
							// goes to the server as given.
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// While the service is marked down, this pass only probes the
									// connection, and the local field stays unchanged.
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// The server is called first. If this call throws, neither
										// the rollback record nor the field is touched.
										GetChannel().set_CriticalNeighborMaxDistanceX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										// The old value is recorded before the field is
										// overwritten, so IUndo.Undo can restore it. For example,
										// changing 0.075 to 0.1 records 0.075 under this property
										// id.
										RollbackManager.Set(_fieldCriticalNeighborMaxDistanceX, Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborMaxDistanceX, this);
										// The local field changes only after the server call and
										// the rollback record both succeeded.
										_fieldCriticalNeighborMaxDistanceX = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException commEx)
								{
									// A communication fault may cause another pass; the server
									// call is then repeated with the same value.
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
								}
								catch (Exception ex)
								{
									// Non-communication errors leave the field at its old value
									// and are rethrown.
									Logger.DoLog("PrecedenceCalculationParameters:double CriticalNeighborMaxDistanceX: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit Transaction
						transaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Distance limit in Y direction in [mm] which is used to determine critical neighbors of a component placement. This is used for finding critical neighbors.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue((double)0.001,(double)1.0), System.ComponentModel.DefaultValue(0.075), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Distance limit in Y direction in [mm] which is used to determine critical neighbors of a component placement. This is used for finding critical neighbors."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public double CriticalNeighborMaxDistanceY
		{
			// Cached read, like the X limit; no channel call.
			get
			{
				return _fieldCriticalNeighborMaxDistanceY;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double CriticalNeighborMaxDistanceY"))
				{
					// Unchanged values, NaN over NaN included, return before any transaction or
					// server call.
					if (_fieldCriticalNeighborMaxDistanceY.Equals(value))
					{
						return;
					}
					// Start Transaction
					using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
					{
						// The same transaction behaviour as the X setter: a rethrow skips Commit,
						// and running out of retries does not.
						int retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// Server update first, using the same three ids as every
										// other remote call in this class.
										GetChannel().set_CriticalNeighborMaxDistanceY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										// Records the old Y value under its own property id, which
										// the Undo switch matches.
										RollbackManager.Set(_fieldCriticalNeighborMaxDistanceY, Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborMaxDistanceY, this);
										// Assigned last, so a failure in either call above keeps
										// the previous Y limit.
										_fieldCriticalNeighborMaxDistanceY = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException commEx)
								{
									// Retryable communication fault in the Y setter.
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
								}
								catch (Exception ex)
								{
									// Other errors are logged and rethrown; the cached Y limit
									// stays as it was.
									Logger.DoLog("PrecedenceCalculationParameters:double CriticalNeighborMaxDistanceY: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit Transaction
						transaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Tolerance of the height deviation of a critical neighbor component placement pair in [mm].This is used for finding critical neighbors.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,2), System.ComponentModel.DefaultValue(0.05), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Tolerance of the height deviation of a critical neighbor component placement pair in [mm].This is used for finding critical neighbors."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public double CriticalNeighborToleranceHeightDeviation
		{
			// Returns the cached tolerance without contacting the server.
			get
			{
				return _fieldCriticalNeighborToleranceHeightDeviation;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double CriticalNeighborToleranceHeightDeviation"))
				{
					// An equal value ends the setter before a transaction is created.
					if (_fieldCriticalNeighborToleranceHeightDeviation.Equals(value))
					{
						return;
					}
					// Start Transaction
					using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
					{
						// The transaction scope wraps the whole retry loop, so the server call and
						// the rollback record belong to one scope.
						int retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// The new tolerance is sent first; the property's
										// RangeValue of 0 to 2 is not checked before sending.
										GetChannel().set_CriticalNeighborToleranceHeightDeviation_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										// The old tolerance goes into the rollback record for a
										// later Undo.
										RollbackManager.Set(_fieldCriticalNeighborToleranceHeightDeviation, Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborToleranceHeightDeviation, this);
										// Overwritten only after the server accepted the call and
										// the old value was recorded.
										_fieldCriticalNeighborToleranceHeightDeviation = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException commEx)
								{
									// Communication faults go to the shared retry helper.
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
								}
								catch (Exception ex)
								{
									// Other exceptions are logged and rethrown, and the cached
									// tolerance is left unchanged.
									Logger.DoLog("PrecedenceCalculationParameters:double CriticalNeighborToleranceHeightDeviation: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit Transaction
						transaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Tolerable height difference of a critical neighbor component placement pair in [mm]. This is downloaded to the station and used to determine the placement sequence.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,2), System.ComponentModel.DefaultValue(0.03), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Tolerable height difference of a critical neighbor component placement pair in [mm]. This is downloaded to the station and used to determine the placement sequence."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public double CriticalNeighborTolerableHeightDifference
		{
			// Cached read of the tolerable height difference.
			get
			{
				return _fieldCriticalNeighborTolerableHeightDifference;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double CriticalNeighborTolerableHeightDifference"))
				{
					// Setting the current value again has no effect and causes no server call.
					if (_fieldCriticalNeighborTolerableHeightDifference.Equals(value))
					{
						return;
					}
					// Start Transaction
					using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
					{
						// Retry budget for this set operation only.
						int retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// Pushes the new height difference to the server before
										// any local change.
										GetChannel().set_CriticalNeighborTolerableHeightDifference_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										// The old value is recorded so Undo can swap it back in.
										RollbackManager.Set(_fieldCriticalNeighborTolerableHeightDifference, Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborTolerableHeightDifference, this);
										// The local copy follows the server only after both calls
										// succeeded.
										_fieldCriticalNeighborTolerableHeightDifference = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException commEx)
								{
									// Retryable fault during this set.
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
								}
								catch (Exception ex)
								{
									// Other errors are logged and rethrown.
									Logger.DoLog("PrecedenceCalculationParameters:double CriticalNeighborTolerableHeightDifference: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit Transaction
						transaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// True in case the critical pairs have been calculated based on the dimensions of the components.
		/// </summary>
		[System.ComponentModel.DefaultValue(false), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("True in case the critical pairs have been calculated based on the dimensions of the components."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool CriticalNeighborUseComponentDimensions
		{
			// Returns the cached flag.
			get
			{
				return _fieldCriticalNeighborUseComponentDimensions;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool CriticalNeighborUseComponentDimensions"))
				{
					// Bool equality: setting true over true or false over false returns at once.
					if (_fieldCriticalNeighborUseComponentDimensions.Equals(value))
					{
						return;
					}
					// Start Transaction
					using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
					{
						// The same single-attempt-per-pass retry loop as the double setters.
						int retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// The flag is sent to the server first.
										GetChannel().set_CriticalNeighborUseComponentDimensions_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										// The old flag value, boxed as an object, goes to the
										// rollback record; Undo later unboxes it with a bool cast.
										RollbackManager.Set(_fieldCriticalNeighborUseComponentDimensions, Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborUseComponentDimensions, this);
										// Assigned only after the server call and the rollback
										// record.
										_fieldCriticalNeighborUseComponentDimensions = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException commEx)
								{
									// Retryable communication fault for the flag setter.
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
								}
								catch (Exception ex)
								{
									// Other errors are logged and rethrown.
									Logger.DoLog("PrecedenceCalculationParameters:bool CriticalNeighborUseComponentDimensions: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit Transaction
						transaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Lower limit of the component size in X direction.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,500), System.ComponentModel.DefaultValue(0.35), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Lower limit of the component size in X direction."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public double CriticalNeighborComponentDimensionXMin
		{
			// Cached lower X size bound; no server call.
			get
			{
				return _fieldCriticalNeighborComponentDimensionXMin;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double CriticalNeighborComponentDimensionXMin"))
				{
					// Skips an unchanged value. Nothing here compares the new minimum against
					// CriticalNeighborComponentDimensionXMax.
					if (_fieldCriticalNeighborComponentDimensionXMin.Equals(value))
					{
						return;
					}
					// Start Transaction
					using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
					{
						// Retry budget for this set.
						int retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// Sends the new X minimum; the 0 to 500 RangeValue is not
										// enforced in this setter.
										GetChannel().set_CriticalNeighborComponentDimensionXMin_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										// Records the replaced X minimum for Undo.
										RollbackManager.Set(_fieldCriticalNeighborComponentDimensionXMin, Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborComponentDimensionXMin, this);
										// Local X minimum changes only after the remote call and
										// the rollback record.
										_fieldCriticalNeighborComponentDimensionXMin = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException commEx)
								{
									// Retryable communication fault.
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
								}
								catch (Exception ex)
								{
									// Other errors are logged and rethrown.
									Logger.DoLog("PrecedenceCalculationParameters:double CriticalNeighborComponentDimensionXMin: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit Transaction
						transaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Lower limit of the component size in Y direction.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,500), System.ComponentModel.DefaultValue(0.15), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Lower limit of the component size in Y direction."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public double CriticalNeighborComponentDimensionYMin
		{
			// Cached lower Y size bound.
			get
			{
				return _fieldCriticalNeighborComponentDimensionYMin;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double CriticalNeighborComponentDimensionYMin"))
				{
					// An unchanged value returns early; no check against the Y maximum is made.
					if (_fieldCriticalNeighborComponentDimensionYMin.Equals(value))
					{
						return;
					}
					// Start Transaction
					using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
					{
						// Retry budget for this set.
						int retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// Server first, as in every cached setter.
										GetChannel().set_CriticalNeighborComponentDimensionYMin_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										// Rollback record of the old Y minimum.
										RollbackManager.Set(_fieldCriticalNeighborComponentDimensionYMin, Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborComponentDimensionYMin, this);
										// Assigned after the remote update and the rollback
										// record.
										_fieldCriticalNeighborComponentDimensionYMin = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException commEx)
								{
									// Retryable communication fault.
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
								}
								catch (Exception ex)
								{
									// Other errors are logged and rethrown.
									Logger.DoLog("PrecedenceCalculationParameters:double CriticalNeighborComponentDimensionYMin: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit Transaction
						transaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Upper limit of the component size in X direction.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,500), System.ComponentModel.DefaultValue(0.44), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Upper limit of the component size in X direction."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public double CriticalNeighborComponentDimensionXMax
		{
			// Cached upper X size bound.
			get
			{
				return _fieldCriticalNeighborComponentDimensionXMax;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double CriticalNeighborComponentDimensionXMax"))
				{
					// An unchanged value returns early; no check against the X minimum is made.
					if (_fieldCriticalNeighborComponentDimensionXMax.Equals(value))
					{
						return;
					}
					// Start Transaction
					using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
					{
						// Retry budget for this set.
						int retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// Sends the new X maximum to the server.
										GetChannel().set_CriticalNeighborComponentDimensionXMax_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										// Records the replaced X maximum for Undo.
										RollbackManager.Set(_fieldCriticalNeighborComponentDimensionXMax, Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborComponentDimensionXMax, this);
										// Updated only after both calls above succeeded.
										_fieldCriticalNeighborComponentDimensionXMax = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException commEx)
								{
									// Retryable communication fault.
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
								}
								catch (Exception ex)
								{
									// Other errors are logged and rethrown.
									Logger.DoLog("PrecedenceCalculationParameters:double CriticalNeighborComponentDimensionXMax: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit Transaction
						transaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Upper limit of the component size in Y direction.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,500), System.ComponentModel.DefaultValue(0.22), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Upper limit of the component size in Y direction."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public double CriticalNeighborComponentDimensionYMax
		{
			// Cached upper Y size bound.
			get
			{
				return _fieldCriticalNeighborComponentDimensionYMax;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double CriticalNeighborComponentDimensionYMax"))
				{
					// An unchanged value returns early, so repeated writes of the same maximum
					// cost no server call.
					if (_fieldCriticalNeighborComponentDimensionYMax.Equals(value))
					{
						return;
					}
					// Start Transaction
					using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
					{
						// Retry budget for this set.
						int retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// Sends the new Y maximum to the server.
										GetChannel().set_CriticalNeighborComponentDimensionYMax_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										// Records the replaced Y maximum for Undo.
										RollbackManager.Set(_fieldCriticalNeighborComponentDimensionYMax, Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborComponentDimensionYMax, this);
										// Assigned last in the successful pass.
										_fieldCriticalNeighborComponentDimensionYMax = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException commEx)
								{
									// Retryable communication fault.
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
								}
								catch (Exception ex)
								{
									// Other errors are logged and rethrown.
									Logger.DoLog("PrecedenceCalculationParameters:double CriticalNeighborComponentDimensionYMax: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit Transaction
						transaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets and sets the value of the CriticalNeighborMaxDistanceX in µm
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1,1000), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Gets and sets the value of the CriticalNeighborMaxDistanceX in µm"), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public int CriticalNeighborMaxDistanceXMicroM
		{
			get
			{
				// This property has no backing field. Each read goes to the server through the
				// retry loop and never touches _fieldCriticalNeighborMaxDistanceX.
				using (new Log4NetRuntimeContextScope("get_int CriticalNeighborMaxDistanceXMicroM"))
				{
					// 0 is returned when SessionInstance is null, or when retries run out before a
					// successful call. A caller cannot tell that apart from a stored 0, which lies
					// below this property's RangeValue minimum of 1.
					int returnValue = default(int);
					int retryCount = 0;
					// Only the getter checks for a missing session; the setter below uses
					// SessionInstance directly.
					if ((SessionInstance != null))
					{
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// The integer comes straight from the server; this proxy
										// does no conversion from the millimetre field.
										returnValue = GetChannel().get_CriticalNeighborMaxDistanceXMicroM_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException commEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrecedenceCalculationParameters:int CriticalNeighborMaxDistanceXMicroM: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					return returnValue;
				}
			}
			set
			{
				// This setter has no equality check and makes no RollbackManager record, so
				// IUndo.Undo cannot revert it. It also leaves the cached millimetre X field
				// unchanged until an update packet or LoadData rewrites it.
				using (new Log4NetRuntimeContextScope("set_int CriticalNeighborMaxDistanceXMicroM"))
				{
					// Start Transaction
					using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
					{
						int retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// The integer is sent unchanged. Any relation to the
										// millimetre value is handled outside this proxy.
										GetChannel().set_CriticalNeighborMaxDistanceXMicroM_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException commEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrecedenceCalculationParameters:int CriticalNeighborMaxDistanceXMicroM: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit Transaction
						transaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets and sets the value of the CriticalNeighborMaxDistanceY in µm
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1,1000), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Gets and sets the value of the CriticalNeighborMaxDistanceY in µm"), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public int CriticalNeighborMaxDistanceYMicroM
		{
			get
			{
				// A server read on every access; nothing is cached for the Y micrometre value.
				using (new Log4NetRuntimeContextScope("get_int CriticalNeighborMaxDistanceYMicroM"))
				{
					// Stays 0 if there is no session or the loop gives up without a successful
					// call.
					int returnValue = default(int);
					int retryCount = 0;
					if ((SessionInstance != null))
					{
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// Returns the server's value; the cached millimetre Y
										// field is not consulted.
										returnValue = GetChannel().get_CriticalNeighborMaxDistanceYMicroM_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException commEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrecedenceCalculationParameters:int CriticalNeighborMaxDistanceYMicroM: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					return returnValue;
				}
			}
			set
			{
				// Writes go straight to the server with no undo record and no local field change,
				// even when the value is unchanged.
				using (new Log4NetRuntimeContextScope("set_int CriticalNeighborMaxDistanceYMicroM"))
				{
					// Start Transaction
					using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
					{
						int retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// Sent as given; the 1 to 1000 RangeValue is not checked
										// here.
										GetChannel().set_CriticalNeighborMaxDistanceYMicroM_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException commEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrecedenceCalculationParameters:int CriticalNeighborMaxDistanceYMicroM: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit Transaction
						transaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets and sets the value of the CriticalNeighborToleranceHeightDeviation in µm
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,2000), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Gets and sets the value of the CriticalNeighborToleranceHeightDeviation in µm"), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public int CriticalNeighborToleranceHeightDeviationMicroM
		{
			get
			{
				// A live server read of the tolerance in micrometres; it is not derived from the
				// cached millimetre field.
				using (new Log4NetRuntimeContextScope("get_int CriticalNeighborToleranceHeightDeviationMicroM"))
				{
					// Default result used when SessionInstance is null or no call succeeds.
					int returnValue = default(int);
					int retryCount = 0;
					if ((SessionInstance != null))
					{
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// Value taken directly from the channel call.
										returnValue = GetChannel().get_CriticalNeighborToleranceHeightDeviationMicroM_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException commEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrecedenceCalculationParameters:int CriticalNeighborToleranceHeightDeviationMicroM: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					return returnValue;
				}
			}
			set
			{
				// Each assignment causes a server call, even if the value equals the current one,
				// and Undo cannot revert it.
				using (new Log4NetRuntimeContextScope("set_int CriticalNeighborToleranceHeightDeviationMicroM"))
				{
					// Start Transaction
					using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
					{
						int retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// The cached
										// _fieldCriticalNeighborToleranceHeightDeviation is not
										// updated by this call.
										GetChannel().set_CriticalNeighborToleranceHeightDeviationMicroM_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException commEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrecedenceCalculationParameters:int CriticalNeighborToleranceHeightDeviationMicroM: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit Transaction
						transaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets and sets the value of the CriticalNeighborTolerableHeightDifference in µm
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,2000), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Gets and sets the value of the CriticalNeighborTolerableHeightDifference in µm"), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public int CriticalNeighborTolerableHeightDifferenceMicroM
		{
			get
			{
				// A live server read of the tolerable height difference in micrometres.
				using (new Log4NetRuntimeContextScope("get_int CriticalNeighborTolerableHeightDifferenceMicroM"))
				{
					// 0 if no session exists or retries are exhausted.
					int returnValue = default(int);
					int retryCount = 0;
					if ((SessionInstance != null))
					{
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// Returned directly from the channel.
										returnValue = GetChannel().get_CriticalNeighborTolerableHeightDifferenceMicroM_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException commEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrecedenceCalculationParameters:int CriticalNeighborTolerableHeightDifferenceMicroM: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					return returnValue;
				}
			}
			set
			{
				// Like the other micrometre setters, this one has no equality check and no
				// rollback record.
				using (new Log4NetRuntimeContextScope("set_int CriticalNeighborTolerableHeightDifferenceMicroM"))
				{
					// Start Transaction
					using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
					{
						int retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// The cached millimetre field keeps its old value after
										// this call.
										GetChannel().set_CriticalNeighborTolerableHeightDifferenceMicroM_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException commEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketEx)
								{
									ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrecedenceCalculationParameters:int CriticalNeighborTolerableHeightDifferenceMicroM: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit Transaction
						transaction.Commit();
					}
				}
			}
		}

		#endregion //Properties
		#region Methods
		#region AssociationChange
		/// <summary>
		/// Descendant classes may override this method.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			// Tells the server that this object's association changed, using the stored
			// association id.
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrecedenceCalculationParameters.OnUpdatedAssociation()");
				}

				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								// ServerObjectId is passed as both the first and the third
								// argument, and the association id is cast to int. _aid is set
								// only by the two constructors that take one; otherwise it holds
								// whatever the base provides.
								GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
								// Marked alive after the notification call returned.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException commEx)
						{
							// Retryable communication fault during the association update.
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
						}
						catch (Exception ex)
						{
							// Other errors are logged and rethrown.
							Logger.DoLog("PrecedenceCalculationParameters.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		#endregion // #region AssociationChange methods

		/// <summary>
		/// Looks the typed service channel up from the session manager on each call, keyed by the
		/// contract name and this proxy's session, rather than keeping a reference in this object.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrecedenceCalculationParameters GetChannel()
		{
			// The string key and the generic argument name the same contract interface.
			return ProxyArch.SessionManager.GetChannel<Services.IPrecedenceCalculationParameters>("IPrecedenceCalculationParameters", SessionInstance);
		}

		#region IProxy Members
		
		/// <summary>
		/// Exposes the raw service channel through IProxy; it is fetched anew by each call, like
		/// every channel use here.
		/// </summary>
		object Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion // #region IProxy Members
	
	#region CreateEvents
		/// <summary>
		/// This class does no create handling of its own; create notifications go straight to the
		/// custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			OnCustomProcessCreateNotification(notificationCreate);
		}
#endregion // #region CreateEvents
#region DeleteEvents
		/// <summary>
		/// The same applies to sub-object deletions; the hook's result is returned unchanged.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
#endregion // #region DeleteEvents
#region UpdateEvents
		/// <summary>
		/// Process the update event notifications.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Process all packets
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				// Packets are handled in list order. SetVersionAndUpdate gets the packet's version
				// together with a reference to the field it may overwrite.
				int version = packet.Version;
				// PropertyId_Int is cast to the enum without a range check, so ids that match no
				// case go to the default branch.
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborMaxDistanceX:
						// (double)packet.NewValue is an unboxing cast: the boxed value must be
						// exactly a double. A boxed float or int throws InvalidCastException and
						// stops processing of the remaining packets.
						SetVersionAndUpdate<double>(Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborMaxDistanceX, version, ref _fieldCriticalNeighborMaxDistanceX, (double)packet.NewValue);
						break;
						case Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborMaxDistanceY:
						SetVersionAndUpdate<double>(Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborMaxDistanceY, version, ref _fieldCriticalNeighborMaxDistanceY, (double)packet.NewValue);
						break;
						case Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborToleranceHeightDeviation:
						SetVersionAndUpdate<double>(Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborToleranceHeightDeviation, version, ref _fieldCriticalNeighborToleranceHeightDeviation, (double)packet.NewValue);
						break;
						case Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborTolerableHeightDifference:
						SetVersionAndUpdate<double>(Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborTolerableHeightDifference, version, ref _fieldCriticalNeighborTolerableHeightDifference, (double)packet.NewValue);
						break;
						case Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborUseComponentDimensions:
						// The flag packet is unboxed as bool, with the same strict-type rule as
						// the doubles.
						SetVersionAndUpdate<bool>(Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborUseComponentDimensions, version, ref _fieldCriticalNeighborUseComponentDimensions, (bool)packet.NewValue);
						break;
						case Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborComponentDimensionXMin:
						SetVersionAndUpdate<double>(Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborComponentDimensionXMin, version, ref _fieldCriticalNeighborComponentDimensionXMin, (double)packet.NewValue);
						break;
						case Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborComponentDimensionYMin:
						SetVersionAndUpdate<double>(Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborComponentDimensionYMin, version, ref _fieldCriticalNeighborComponentDimensionYMin, (double)packet.NewValue);
						break;
						case Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborComponentDimensionXMax:
						SetVersionAndUpdate<double>(Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborComponentDimensionXMax, version, ref _fieldCriticalNeighborComponentDimensionXMax, (double)packet.NewValue);
						break;
						case Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborComponentDimensionYMax:
						SetVersionAndUpdate<double>(Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborComponentDimensionYMax, version, ref _fieldCriticalNeighborComponentDimensionYMax, (double)packet.NewValue);
						break;
					default:
						// Property ids not cached by this class are passed to the custom hook one
						// packet at a time.
						OnCustomProcessUpdateNotification(packet);
						break;
				} // switch
			} // foreach
		}
#endregion // #region UpdateEvents
		#region FindObject
		/// <summary>
		/// OBSOLETE! Please use the new overloaded method which takes OID of the type long instead of the OID of the type integer.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			// Widening int to long is lossless, so this obsolete overload finds exactly what the
			// long overload finds.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Public function to find an objectby its Oid.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
		{
			// Null until the internal search returns.
			Proxy.Architecture.Interfaces.IObject returnValue = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrecedenceCalculationParameters[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				// Checks this proxy's own OID first, then the hook.
				returnValue = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrecedenceCalculationParameters.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The finally block also runs when the search throws. returnValue is then still
				// null, so the not-found line is logged after the error entry.
				if (returnValue != null)
				{
					Logger.DoLog("PrecedenceCalculationParameters[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("PrecedenceCalculationParameters[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}

			return returnValue;
		}

		/// <summary>
		/// OBSOLETE! Please use the new overloaded method which takes OID of the type long instead of the OID of the type integer.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			// Lossless widening to the long overload.
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Public function to find an object by its Oid deep in this hierarchy.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			// Same logging frame as FindObject, plus a runtime context scope for the deep search.
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				Proxy.Architecture.Interfaces.IObject returnValue = null;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrecedenceCalculationParameters[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}

				try
				{
					// Matches this proxy's own OID, otherwise searches deeper through the hook.
					returnValue = InternalFindObjectDeep(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("PrecedenceCalculationParameters.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// As in FindObject, a thrown search leaves returnValue null and logs the
					// not-found line.
					if (returnValue != null)
					{
						Logger.DoLog("PrecedenceCalculationParameters[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("PrecedenceCalculationParameters[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}

				return returnValue;
			}
		}
		#endregion //#region FindObject

		#region GetChildObjects
		/// <summary>
		/// Public method to get all child server objects of this object
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// The argument check comes before the log scope is used and before the try block,
				// so a null dictionary throws without any log entry from this method.
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrecedenceCalculationParameters[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}

				try
				{
					// The internal method raises the hierarchy level by one before calling the
					// hook.
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception ex)
				{
					Logger.DoLog("PrecedenceCalculationParameters.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// Logs the dictionary's total count, which includes entries the caller had
					// added before this call.
					Logger.DoLog("PrecedenceCalculationParameters[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}
		/// <summary>
		/// Public method to get all child value type objects of this object
		/// </summary>
		public override void GetChildSubObjects(List<Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			// A null list throws before any work or logging.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				// Adds this proxy first, then whatever the hook contributes.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrecedenceCalculationParameters.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

	/// <summary>
	/// OBSOLETE! Please use the new overloaded method which takes OID of the type long instead of the OID of the type integer.
	/// </summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
	{
		// Lossless widening to the long overload.
		return FindServerObject((long)nServerObjectId);
	}

	/// <summary>
	/// Public function to find the server object of type 'IServerObject' by passig its OID.
	/// </summary>
	public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
	{
		Proxy.Architecture.Interfaces.IObject returnValue = null;

		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting PrecedenceCalculationParameters[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
		}

		try
		{
			// The search goes straight to the hook; this proxy is not compared against the id.
			returnValue = InternalFindServerObject(nServerObjectId);
		}
		catch (Exception ex)
		{
			Logger.DoLog("PrecedenceCalculationParameters.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
		finally
		{
			// A thrown search leaves returnValue null, so the not-found line follows the error
			// entry.
			if (returnValue != null)
			{
				Logger.DoLog("PrecedenceCalculationParameters[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID_Long);
			}
			else
			{
				Logger.DoLog("PrecedenceCalculationParameters[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}
		}

		return returnValue;
	}
		#endregion //#region GetChildObjects

		/// <summary>
		/// OBSOLETE! Please use the new overloaded method which takes OID of the type long instead of the OID of the type integer.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Lossless widening to the long overload.
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Checks whether the hierarchy contains an object with the passed oid
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool returnValue = false;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrecedenceCalculationParameters[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}

				try
				{
					// True if this proxy has the OID, otherwise the hook's answer.
					returnValue = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("PrecedenceCalculationParameters.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// The final result is logged even when the check threw, in which case it shows
					// the initial false.
					Logger.DoLog("PrecedenceCalculationParameters[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
				}

				return returnValue;
			}
		}

		#endregion //#region Methods
		/// <summary>
		/// Only the first UndoProperty of the operation is applied. The recorded value is swapped
		/// into the matching field, and the value it replaces is left in the local variable.
		/// </summary>
		void Proxy.Architecture.Interfaces.IUndo.Undo(Proxy.Architecture.Rollback.UndoOperation operation)
		{
			// Get first element from the undo-stack that contains the recorded property changes
			Proxy.Architecture.Rollback.UndoProperty undoItem = operation[0];
			// The property id picks the field; it uses the same ids the setters pass to
			// RollbackManager.Set.
			PropertyId p = undoItem.Id;
			// The recorded value is the old value captured before a setter overwrote the field.
			Object value = undoItem.Value;
			
			switch(p)
			{
				case Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborMaxDistanceX:
					// Logs both the current field value and the recorded value before the swap.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldCriticalNeighborMaxDistanceX.ToString() + "] Orig Value = [" + (value == null?(String)null:value.ToString()) + "].", "Undo");
					Object _fieldCriticalNeighborMaxDistanceXTemp = _fieldCriticalNeighborMaxDistanceX;
					// The unboxing cast needs a boxed double. A null or differently typed recorded
					// value throws before the field changes.
					_fieldCriticalNeighborMaxDistanceX = (double)value;
					// value now holds the replaced X limit, which completes the swap.
					value = _fieldCriticalNeighborMaxDistanceXTemp;
					break;
						case Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborMaxDistanceY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldCriticalNeighborMaxDistanceY.ToString() + "] Orig Value = [" + (value == null?(String)null:value.ToString()) + "].", "Undo");
					Object _fieldCriticalNeighborMaxDistanceYTemp = _fieldCriticalNeighborMaxDistanceY;
					// Restores the recorded Y limit; the same cast rule applies.
					_fieldCriticalNeighborMaxDistanceY = (double)value;
					value = _fieldCriticalNeighborMaxDistanceYTemp;
					break;
						case Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborToleranceHeightDeviation:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldCriticalNeighborToleranceHeightDeviation.ToString() + "] Orig Value = [" + (value == null?(String)null:value.ToString()) + "].", "Undo");
					Object _fieldCriticalNeighborToleranceHeightDeviationTemp = _fieldCriticalNeighborToleranceHeightDeviation;
					// Restores the recorded height-deviation tolerance.
					_fieldCriticalNeighborToleranceHeightDeviation = (double)value;
					value = _fieldCriticalNeighborToleranceHeightDeviationTemp;
					break;
						case Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborTolerableHeightDifference:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldCriticalNeighborTolerableHeightDifference.ToString() + "] Orig Value = [" + (value == null?(String)null:value.ToString()) + "].", "Undo");
					Object _fieldCriticalNeighborTolerableHeightDifferenceTemp = _fieldCriticalNeighborTolerableHeightDifference;
					// Restores the recorded tolerable height difference.
					_fieldCriticalNeighborTolerableHeightDifference = (double)value;
					value = _fieldCriticalNeighborTolerableHeightDifferenceTemp;
					break;
						case Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborUseComponentDimensions:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldCriticalNeighborUseComponentDimensions.ToString() + "] Orig Value = [" + (value == null?(String)null:value.ToString()) + "].", "Undo");
					Object _fieldCriticalNeighborUseComponentDimensionsTemp = _fieldCriticalNeighborUseComponentDimensions;
					// The flag is unboxed as bool; a record holding any other type throws here.
					_fieldCriticalNeighborUseComponentDimensions = (bool)value;
					value = _fieldCriticalNeighborUseComponentDimensionsTemp;
					break;
						case Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborComponentDimensionXMin:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldCriticalNeighborComponentDimensionXMin.ToString() + "] Orig Value = [" + (value == null?(String)null:value.ToString()) + "].", "Undo");
					Object _fieldCriticalNeighborComponentDimensionXMinTemp = _fieldCriticalNeighborComponentDimensionXMin;
					// Restores the recorded X minimum without checking it against the current X
					// maximum.
					_fieldCriticalNeighborComponentDimensionXMin = (double)value;
					value = _fieldCriticalNeighborComponentDimensionXMinTemp;
					break;
						case Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborComponentDimensionYMin:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldCriticalNeighborComponentDimensionYMin.ToString() + "] Orig Value = [" + (value == null?(String)null:value.ToString()) + "].", "Undo");
					Object _fieldCriticalNeighborComponentDimensionYMinTemp = _fieldCriticalNeighborComponentDimensionYMin;
					// Restores the recorded Y minimum.
					_fieldCriticalNeighborComponentDimensionYMin = (double)value;
					value = _fieldCriticalNeighborComponentDimensionYMinTemp;
					break;
						case Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborComponentDimensionXMax:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldCriticalNeighborComponentDimensionXMax.ToString() + "] Orig Value = [" + (value == null?(String)null:value.ToString()) + "].", "Undo");
					Object _fieldCriticalNeighborComponentDimensionXMaxTemp = _fieldCriticalNeighborComponentDimensionXMax;
					// Restores the recorded X maximum without checking it against the current X
					// minimum.
					_fieldCriticalNeighborComponentDimensionXMax = (double)value;
					value = _fieldCriticalNeighborComponentDimensionXMaxTemp;
					break;
						case Proxy.Types.PropertyId.PrecedenceCalculationParameters_CriticalNeighborComponentDimensionYMax:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldCriticalNeighborComponentDimensionYMax.ToString() + "] Orig Value = [" + (value == null?(String)null:value.ToString()) + "].", "Undo");
					Object _fieldCriticalNeighborComponentDimensionYMaxTemp = _fieldCriticalNeighborComponentDimensionYMax;
					// Restores the recorded Y maximum.
					_fieldCriticalNeighborComponentDimensionYMax = (double)value;
					value = _fieldCriticalNeighborComponentDimensionYMaxTemp;
					break;
					default: 
					// Properties not cached in this class are passed to OnCustomUndo together with
					// the recorded value.
					value = OnCustomUndo(p, value);
					break;
			}
		}
			#region FindObject
		/// <summary>
		/// OBSOLETE! Please use the new overloaded method which takes OID of the type long instead of the OID of the type integer.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			// Lossless widening to the long overload.
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Internal function to find an object by its Oid.
		/// </summary>
		public override Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				// This proxy matches its own OID before any child search is tried.
				if (OID_Long == nOid)
				{
					return this;
				}

				// Otherwise the search is left to the hook.
				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrecedenceCalculationParameters.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// OBSOLETE! Please use the new overloaded method which takes OID of the type long instead of the OID of the type integer.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			// Lossless widening to the long overload.
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Internal function to find an object by its Oid deep in this hierarchy.
		/// </summary>
		public override Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				// A self match ends the deep search at once.
				if (OID_Long == nOid)
				{
					return this;
				}

				// Everything beyond this proxy is searched by the hook.
				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrecedenceCalculationParameters.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

	/// <summary>
	/// OBSOLETE! Please use the new overloaded method which takes OID of the type long instead of the OID of the type integer.
	/// </summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
	{
		// Lossless widening to the long overload.
		return InternalFindServerObject((long)nServerObjectId);
	}

	/// <summary>
	/// Internal function to find the server object of type 'IServerObject' by passig its OID.
	/// </summary>
	public override Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
	{
		try
		{
			// Unlike the OID searches, this one never returns the proxy itself; the whole search
			// is left to the hook.
			return OnInternalFindServerObject(nServerObjectId);
		}
		catch (Exception ex)
		{
			Logger.DoLog("PrecedenceCalculationParameters.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
	}
		#endregion //#region FindObject

		#region InternalGetChildObjects
		/// <summary>
		/// Internal method to get all child server objects of this object.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
			    // Raises only the local copy. For example, a call with level 2 passes 3 to the
			    // hook while the caller's variable stays 2.
			    ++nHierarchyLevel;
			    // The hook fills the caller's dictionary directly.
			    OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrecedenceCalculationParameters.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Internal method to get all child value type objects of this object.
		/// </summary>
		public override void InternalGetChildSubObjects(List<Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
			    // The proxy adds itself before its hook runs, so it comes ahead of any sub-objects
			    // the hook adds. A null list reaching this internal method fails here and is
			    // logged and rethrown.
			    childObjects.Add(this);
			    // Further sub-objects, if any, are added by the hook.
			    OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrecedenceCalculationParameters.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion // #region InternalGetChildObjects

		/// <summary>
		/// OBSOLETE! Please use the new overloaded method which takes OID of the type long instead of the OID of the type integer.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// Lossless widening to the long overload.
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Internal function to check if the object is referenced in this hierarchy.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// An OID equal to this proxy's own counts as referenced.
				if (OID_Long == nOid)
				{
					return true;
				}

				// Otherwise the hook decides whether deeper objects hold the OID.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrecedenceCalculationParameters.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
}
}
