/*
 * Keeps a client-side proxy for a server object that links two component placements, a predecessor
 * and a successor, and carries an integer precedence type. Constructors and Reload fetch data
 * contracts through the IPrecedence channel and pass them to LoadData, which fills local fields
 * and registers the object in the session's object cache. Reference getters resolve the placements
 * lazily, trying the cache first and then the service, and setters push changes to the service and
 * record the old value with RollbackManager so IUndo.Undo can swap it back. Server notifications
 * update the same fields. Every remote call runs inside one bounded retry loop.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Component = Cyretix.As.Oib.SiplacePro.Proxy.Business.Unnameable.Component;
using Pallet = Cyretix.As.Oib.SiplacePro.Proxy.Business.Unnameable.Pallet;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// A serializable proxy object. Its state is the two cached placement proxies, the couplers
	/// holding their OIDs, and the precedence type; every other property is read from or written to
	/// the service on each access.
	/// </summary>
	[Serializable]
	public sealed class Precedence : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Private Members


		// component placement caching
		private ComponentPlacement _fieldPredecessorComponentPlacement;
		/// <summary>
		/// Cached proxy for the successor placement, kept in step with
		/// _fieldSuccessorComponentPlacementId the same way as the predecessor pair.
		/// </summary>
		private ComponentPlacement _fieldSuccessorComponentPlacement;

		// Coupling
		private readonly Coupler _fieldPredecessorComponentPlacementId = new Coupler();
		/// <summary>
		/// OID holder for the successor placement, used exactly like the predecessor coupler.
		/// </summary>
		private readonly Coupler _fieldSuccessorComponentPlacementId = new Coupler();

		// Primitive Type PrecedenceType
		private int _fieldPrecedenceType = default(int);


		#endregion

		#region Public Constructors
		/// <summary>
		/// Public Constructor.
		/// Creates a new Precedence object and assigns it an object id.
		/// This constructor should not be used. Please use <see cref="Session"/> CreateXXX methods instead to create business objects.
		/// </summary>
		/// <remarks>
		/// This constructor only works when connecting to one SiplacePro adapter.
		/// If an application should connect to more than one Adapter instance at a time,
		/// please use the overloaded constructor with a Session parameter.
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Precedence(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Precedence(ComponentPlacement objPredecessorComponentPlacement, ComponentPlacement objSuccessorComponentPlacement, int? nPrecedenceType)
		{
			// The logged text is a literal string, so it shows the argument expressions as written
			// rather than their values.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Precedence(objPredecessorComponentPlacement==null?0:objPredecessorComponentPlacement.OID,objSuccessorComponentPlacement==null?0:objSuccessorComponentPlacement.OID,nPrecedenceType)");
			}

			// The creation call runs inside a TransactionScope on this session. Commit is reached
			// only after the retry loop has ended without an exception; a rethrown exception
			// disposes the scope without committing.
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				int tries = 0;
				// Standard retry loop used throughout the class. It ends when a call succeeds and
				// breaks, when an unexpected exception is rethrown, or when tries reaches
				// MaxNumberOfRetryAttempts. tries is passed by reference to the helpers, so they
				// control how the counter moves.
				while (tries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// When the session has flagged the service as down and is not
						// initializing, no request is sent. ForceCheckAlive gets the counter
						// instead, and continue restarts the loop so the liveness flag is tested
						// again.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
							continue;
						}

						// Builds the data contract with the initial values so the server creates
						// the object and sets its fields in one call.
						var localDataObject = new Contracts.Data.Business.Objects.Precedence();


						// A null placement leaves the contract's reference fields at their
						// defaults, so the new object starts without that reference.
						if (objPredecessorComponentPlacement != null)
						{
							localDataObject.PredecessorComponentPlacement = objPredecessorComponentPlacement.OID;
							// The server OID of the placement's server parent goes along with the
							// placement OID; a placement with no ServerParent sends 0.
							localDataObject.PredecessorComponentPlacement_ServerOID = objPredecessorComponentPlacement.ServerParent?.OID ?? 0;
						}

						if (objSuccessorComponentPlacement != null)
						{
							localDataObject.SuccessorComponentPlacement = objSuccessorComponentPlacement.OID;
							localDataObject.SuccessorComponentPlacement_ServerOID = objSuccessorComponentPlacement.ServerParent?.OID ?? 0;
						}

						// A null nPrecedenceType leaves the contract's default in place, so the
						// server-side default applies instead of an explicit value.
						if (nPrecedenceType != null)
						{
							localDataObject.PrecedenceType = (int)nPrecedenceType;
						}


						// The server answers with the created object's data, and LoadData takes
						// from it the OID and the initial field values.
						LoadData(GetChannel().CreateWithInitialData(localDataObject));
						// A successful round trip marks the service alive again, which lets later
						// calls skip the ForceCheckAlive branch.
						SessionInstance.IsServiceAlive = true;
						break;
					}

					catch (CommunicationException exception)
					{
						// WCF communication failures and socket failures are not thrown here. They
						// go to HandleCommunicationError with the retry counter, and the loop
						// tries again while attempts remain.
						ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
					}
					catch (Exception e)
					{
						// Any other exception is logged and rethrown. That leaves the loop and the
						// using block at once, so the object is not committed.
						Logger.DoLog("Precedence(ProxyBiz.ComponentPlacement objPredecessorComponentPlacement,ProxyBiz.ComponentPlacement objSuccessorComponentPlacement,int? nPrecedenceType): Got exception!",
							Logger.LogLevel.Error, e);
						throw;
					}
				}
				scope.Commit();
			} // using
		}

		/// <summary>
		/// Public Constructor.
		/// Creates a new Precedence object and assigns it an object id.
		/// This constructor should not be used. Please use <see cref="Session"/> CreateXXX methods instead to create business objects.
		/// </summary>
		public Precedence(ComponentPlacement objPredecessorComponentPlacement, ComponentPlacement objSuccessorComponentPlacement, int? nPrecedenceType, Session session)
			:
			base(session)
		{
			// Same creation sequence as the session-less overload, but SessionInstance is the
			// session given to the base constructor. This lets the caller work with more than one
			// adapter at a time.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Precedence(objPredecessorComponentPlacement==null?0:objPredecessorComponentPlacement.OID,objSuccessorComponentPlacement==null?0:objSuccessorComponentPlacement.OID,nPrecedenceType)");
			}

			// As above, the scope commits only if the loop ends without a rethrown exception.
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				int tries = 0;
				while (tries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
							continue;
						}

						// Initial values go into a fresh contract on every attempt, so a retry
						// never reuses a half-sent object.
						var localDataObject = new Contracts.Data.Business.Objects.Precedence();


						if (objPredecessorComponentPlacement != null)
						{
							localDataObject.PredecessorComponentPlacement = objPredecessorComponentPlacement.OID;
							localDataObject.PredecessorComponentPlacement_ServerOID = objPredecessorComponentPlacement.ServerParent?.OID ?? 0;
						}

						if (objSuccessorComponentPlacement != null)
						{
							localDataObject.SuccessorComponentPlacement = objSuccessorComponentPlacement.OID;
							localDataObject.SuccessorComponentPlacement_ServerOID = objSuccessorComponentPlacement.ServerParent?.OID ?? 0;
						}

						if (nPrecedenceType != null)
						{
							localDataObject.PrecedenceType = (int)nPrecedenceType;
						}


						// LoadData runs only after the server has created the object, so OID
						// mapping and cache registration use the server's answer.
						LoadData(GetChannel().CreateWithInitialData(localDataObject));
						SessionInstance.IsServiceAlive = true;
						break;
					}

					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Precedence(ProxyBiz.ComponentPlacement objPredecessorComponentPlacement,ProxyBiz.ComponentPlacement objSuccessorComponentPlacement,int? nPrecedenceType, ProxyArch.Session session): Got exception!",
							Logger.LogLevel.Error, e);
						throw;
					}
				}
				scope.Commit();
			} // using
		}

		#endregion

		#region Interface IDeserializationCallback

		/// <summary>
		/// Callback after complete deserialization of object graph.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// Binds the deserialized object to the session being used for deserialization before
			// doing anything else, because the cache registration below goes through _session.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects are put back into the static non-server cache. Other
			// deserialized objects are reached through their parents.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}

			// Restores parent links last, once the session and cache entries exist.
			SetParentsAfterDeserialization();
		}
		#endregion

		#region Public Constructors
		/// <summary>
		/// Public Constructor.
		/// Creates a new Precedence object and assigns it an object id.
		/// This constructor should not be used. Please use <see cref="Session"/> CreateXXX methods instead to create business objects.
		/// </summary>
		/// <remarks>
		/// This constructor only works when connecting to one SiplacePro adapter.
		/// If an application should connect to more than one Adapter instance at a time,
		/// please use the overloaded constructor with a Session parameter.
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Precedence(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Precedence()
		{
			// Unlike the overloads with initial data, this constructor creates an empty server
			// object and opens no TransactionScope of its own.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Precedence()");
			}

			int tries = 0;
			while (tries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
						continue;
					}

					// Create() takes no arguments, so every field starts with the server-side
					// defaults returned in the data contract.
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}

				catch (CommunicationException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("Precedence(): Got exception!",
						Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <summary>
		/// Public Constructor.
		/// Creates a new Precedence object and assigns it an object id.
		/// This constructor should not be used. Please use <see cref="Session"/> CreateXXX methods instead to create business objects.
		/// </summary>
		public Precedence(Session session)
			:
			base(session)
		{
			// Session-bound form of the parameterless constructor. It follows the same retry loop
			// and also opens no TransactionScope.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Precedence()");
			}

			int tries = 0;
			while (tries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
						continue;
					}

					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}

				catch (CommunicationException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("Precedence(ProxyArch.Session session): Got exception!",
						Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		#endregion

		#region Internal constructors
		/// <summary>
		/// Builds a proxy from data already fetched for a parent. The parent is set before LoadData
		/// and the parent's sub-object cache is updated after it, so the cache entry sees the
		/// loaded OID.
		/// </summary>
		internal Precedence(Contracts.Data.Business.Objects.Precedence data, IObject parent, Session session)
			:
			base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Variant for an object reached through an association. It stores the association id in
		/// _aid, which OnUpdatedAssociation later sends to the service.
		/// </summary>
		internal Precedence(Contracts.Data.Business.Objects.Precedence data, IObject parent, AssociationId aid, Session session)
			:
			base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);

			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the proxy from a server create notification instead of a data contract. Any field
		/// values arrive as an embedded update notification and are applied through
		/// ProcessUpdateNotification; without one, the fields keep their defaults.
		/// </summary>
		internal Precedence(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
			:
			base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.Precedence);
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// Marked loaded by hand because LoadData, which would normally set this flag, is not
			// called on this path.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an association-bound proxy with no data at all. Its fields stay at their
		/// defaults until notifications or a Reload fill them.
		/// </summary>
		internal Precedence(IObject parent, AssociationId aid, Session session)
			:
			base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.Precedence);
			_aid = aid;

			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region Internal LoadData methods
		/// <summary>
		/// Entry point used by base-class code. Data of any type other than the Precedence contract
		/// is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			if (data is Contracts.Data.Business.Objects.Precedence bizData)
			{
				LoadData(bizData);
			}

		}




		/// <summary>
		/// Copies a data contract into this proxy under LockObject, so concurrent loads of the same
		/// object run one after the other.
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.Precedence data)
		{
			lock (LockObject)
			{
				// A resource object that is already loaded is never overwritten. Reload therefore
				// fetches data for such an object but leaves its fields unchanged.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				Logger.DoLog("Loading Precedence with OID: {0}", data.OID);
				// IsLoaded stays false while fields are being replaced and becomes true again only
				// at the end of this method.
				IsLoaded = false;


				#region Oid Mapping
				// Negative OIDs are temporary ids. If the session has a mapping for one, it is
				// replaced by the mapped value before the OID is stored; for example, with MapOids
				// holding -5 → 1234, data.OID -5 becomes 1234. An unmapped negative OID is kept as
				// it is.
				if (data.OID < 0)
				{
					// need to map the oid
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}

				}
				#endregion

				// The OID must be set before the cache registration below, because the cache is
				// keyed by OID.
				SetOid(data.OID);

				base.LoadData(data);

				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);


				_fieldPrecedenceType = data.PrecedenceType;


				// The coupler receives the new OID and the cached proxy is cleared, so the next
				// getter call resolves the placement that matches this data instead of returning a
				// stale one.
				_fieldPredecessorComponentPlacementId.SetOID(data.PredecessorComponentPlacement, SessionInstance);
				_fieldPredecessorComponentPlacement = null;


				_fieldSuccessorComponentPlacementId.SetOID(data.SuccessorComponentPlacement, SessionInstance);
				_fieldSuccessorComponentPlacement = null;


				// Resource objects are also put in the static non-server cache, the same cache
				// OnDeserialization fills.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}
				UpdateObjectType(ObjectType.Precedence);

				// Lets the base class handle extra content of the contract after the typed fields
				// are set.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}
		#endregion

		#region Reload
		/// <summary>
		/// Fetches fresh data with the object's OID, parent id and server object id, then applies
		/// it through LoadData. Reload opens no TransactionScope, so any transaction is the
		/// caller's.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Precedence.Reload()");
			}

			// and the transaction scope should be handled in the calling function if necessary...
			int tries = 0;
			while (tries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
						continue;
					}

					var tempData = GetChannel().Reload(OID, ParentId, ServerObjectId);
					LoadData(tempData);
					SessionInstance.IsServiceAlive = true;
					break;
				}

				catch (CommunicationException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("Precedence.Reload(): Got exception!",
						Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		#endregion

		#region Properties
		#region PredecessorComponentPlacement
		/// <summary>
		/// Getter: resolves the predecessor placement in three steps. First it tries the cached
		/// proxy, then the object cache by the stored OID, then the service. Setter: sends the new
		/// reference and records the old one for undo.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Reference)]
		[Model(true)]
		[Documentation("Reference to component placement that has to placed first.")]
		public ComponentPlacement PredecessorComponentPlacement
		{
			get
			{
				int tries = 0;
				while (tries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
							continue;
						}

						// A cached proxy is returned at once, without a service call.
						if (_fieldPredecessorComponentPlacement != null)
						{
							break;
						}

						// With a known OID, the session's object cache may already hold the
						// placement proxy. The false argument is passed to GetSubObject as it
						// stands.
						if (_fieldPredecessorComponentPlacementId.IsLoaded)
						{
							_fieldPredecessorComponentPlacement = SessionInstance.ObjectCache
								.GetSubObject<ComponentPlacement>(
									_fieldPredecessorComponentPlacementId.OID, false);
						}


						// The service is asked when no OID is known or the cache had no proxy. A
						// null reply leaves the field null, and the getter returns null.
						if (_fieldPredecessorComponentPlacementId.IsEmpty || _fieldPredecessorComponentPlacement == null)
						{
							Contracts.Data.Business.Objects.ComponentPlacement value = GetChannel().get_PredecessorComponentPlacementNi(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							if (value != null)
							{
								// The OID is stored first, then a proxy is reused or created with
								// this object as its parent under ServerParentNamed, so later
								// calls hit the cache.
								_fieldPredecessorComponentPlacementId.SetOID(value.OID, SessionInstance);

								_fieldPredecessorComponentPlacement = ObjectInstanceHelper
									.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.ComponentPlacement, ComponentPlacement>
									(SessionInstance, value, this, ServerParentNamed);

							}
						}
						break;
					}

					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Precedence:ProxyBiz.ComponentPlacement PredecessorComponentPlacement: Got exception!",
							Logger.LogLevel.Error, e);
						throw;
					}
				}
				// If all attempts are used up without success, this returns whatever is cached,
				// possibly null, and does not throw.
				return _fieldPredecessorComponentPlacement;
			}
			set
			{
				//Optimization to prevent setter from being called when there is no change
				if ((_fieldPredecessorComponentPlacement != null &&
				    _fieldPredecessorComponentPlacement.Equals(value)) ||
				    (!_fieldPredecessorComponentPlacementId.IsLoaded && value == null)
				)
				{
					return;
				}

				// Checks the incoming proxy's session against this object's session before
				// anything is sent.
				ValidateObjectSessionInstances(value);

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int tries = 0;
					while (tries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
								continue;
							}

							// A non-null value is sent by its OID. The coupler is updated, and the
							// old proxy is given to RollbackManager before the field is
							// overwritten; doing this in another order would lose the value Undo
							// needs.
							if (value != null)
							{
								GetChannel().set_PredecessorComponentPlacementRef(OID, ParentId, ServerObjectId, value.OID);

								_fieldPredecessorComponentPlacementId.SetOID(value.OID, SessionInstance);

								RollbackManager.Set(_fieldPredecessorComponentPlacement, PropertyId.Precedence_PredecessorComponentPlacement, this);
								_fieldPredecessorComponentPlacement = value;
							}
							else
							{
								// Clearing sends null to the plain setter, resets the coupler to
								// OID 0, records the old proxy for rollback and removes that proxy
								// from the named server parent's sub-objects.
								GetChannel().set_PredecessorComponentPlacement(OID, ParentId, ServerObjectId, null);

								_fieldPredecessorComponentPlacementId.SetOID(0, SessionInstance);


								RollbackManager.Set(_fieldPredecessorComponentPlacement, PropertyId.Precedence_PredecessorComponentPlacement, this);

								if (ServerParentNamed != null)
								{
									ServerParentNamed.RemoveSubObject(_fieldPredecessorComponentPlacement);
								}
								_fieldPredecessorComponentPlacement = null;
							}
							SessionInstance.IsServiceAlive = true;
							break;
						}

						catch (CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Precedence:ProxyBiz.ComponentPlacement PredecessorComponentPlacement: Got exception!",
								Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}
		#endregion
		#region SuccessorComponentPlacement
		/// <summary>
		/// Mirrors PredecessorComponentPlacement in every step. It uses the successor channel
		/// calls, the successor coupler and cached field, and the successor PropertyId for
		/// rollback.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Reference)]
		[Model(true)]
		[Documentation("Reference to component placement that has to placed afterwards.")]
		public ComponentPlacement SuccessorComponentPlacement
		{
			get
			{
				int tries = 0;
				while (tries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
							continue;
						}

						// A successor proxy that is already cached ends the getter without any
						// remote call.
						if (_fieldSuccessorComponentPlacement != null)
						{
							break;
						}

						if (_fieldSuccessorComponentPlacementId.IsLoaded)
						{
							_fieldSuccessorComponentPlacement = SessionInstance.ObjectCache
								.GetSubObject<ComponentPlacement>(
									_fieldSuccessorComponentPlacementId.OID, false);
						}


						// Falls back to the service when the OID is empty or the cache lookup
						// failed; a null reply means there is no successor.
						if (_fieldSuccessorComponentPlacementId.IsEmpty || _fieldSuccessorComponentPlacement == null)
						{
							Contracts.Data.Business.Objects.ComponentPlacement value = GetChannel().get_SuccessorComponentPlacementNi(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							if (value != null)
							{
								_fieldSuccessorComponentPlacementId.SetOID(value.OID, SessionInstance);

								_fieldSuccessorComponentPlacement = ObjectInstanceHelper
									.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.ComponentPlacement, ComponentPlacement>
									(SessionInstance, value, this, ServerParentNamed);

							}
						}
						break;
					}

					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Precedence:ProxyBiz.ComponentPlacement SuccessorComponentPlacement: Got exception!",
							Logger.LogLevel.Error, e);
						throw;
					}
				}
				return _fieldSuccessorComponentPlacement;
			}
			set
			{
				//Optimization to prevent setter from being called when there is no change
				if ((_fieldSuccessorComponentPlacement != null &&
				    _fieldSuccessorComponentPlacement.Equals(value)) ||
				    (!_fieldSuccessorComponentPlacementId.IsLoaded && value == null)
				)
				{
					return;
				}

				ValidateObjectSessionInstances(value);

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int tries = 0;
					while (tries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
								continue;
							}

							// The order of steps is the same as in the predecessor setter: service
							// call, coupler update, rollback record, then field assignment.
							if (value != null)
							{
								GetChannel().set_SuccessorComponentPlacementRef(OID, ParentId, ServerObjectId, value.OID);

								_fieldSuccessorComponentPlacementId.SetOID(value.OID, SessionInstance);

								RollbackManager.Set(_fieldSuccessorComponentPlacement, PropertyId.Precedence_SuccessorComponentPlacement, this);
								_fieldSuccessorComponentPlacement = value;
							}
							else
							{
								// Clearing the successor also detaches the previous proxy from
								// ServerParentNamed, if one exists.
								GetChannel().set_SuccessorComponentPlacement(OID, ParentId, ServerObjectId, null);

								_fieldSuccessorComponentPlacementId.SetOID(0, SessionInstance);


								RollbackManager.Set(_fieldSuccessorComponentPlacement, PropertyId.Precedence_SuccessorComponentPlacement, this);

								if (ServerParentNamed != null)
								{
									ServerParentNamed.RemoveSubObject(_fieldSuccessorComponentPlacement);
								}
								_fieldSuccessorComponentPlacement = null;
							}
							SessionInstance.IsServiceAlive = true;
							break;
						}

						catch (CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Precedence:ProxyBiz.ComponentPlacement SuccessorComponentPlacement: Got exception!",
								Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}
		#endregion

		#region PrecedenceType
		/// <summary>
		/// Plain integer property. Reads come from the local field only; writes go to the service
		/// and are recorded for undo.
		/// </summary>
		[Documentation("Type of the precendece found by the  precedence finder tool. (For internal use only)")]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[DefaultValue(0)]
		public int PrecedenceType
		{
			get
			{

				// No service round trip; the value is as fresh as the last LoadData, setter call,
				// notification or Undo.
				return _fieldPrecedenceType;

			}
			set
			{
				//Optimization to prevent setter from being called when there isn't any change
				if (_fieldPrecedenceType.Equals(value))
				{
					return;
				}

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int tries = 0;
					while (tries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
								continue;
							}

							// The service is updated before the local field. If the call throws,
							// the field and the rollback log stay unchanged.
							GetChannel().set_PrecedenceType(OID, ParentId, ServerObjectId, value);
							// Records the previous value under Precedence_PrecedenceType;
							// IUndo.Undo later swaps it back by that id.
							RollbackManager.Set(_fieldPrecedenceType, PropertyId.Precedence_PrecedenceType, this);
							_fieldPrecedenceType = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}

						catch (CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Precedence:int PrecedenceType: Got exception!",
								Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}
		#endregion
		#region PredecessorPlacement

		/// <summary>
		/// Not part of the model and not cached. Every read and write is a service call, and the
		/// lookup editor takes its choices from PlacementPositionList.
		/// </summary>
		[Model(false)]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
		[Lookup("PlacementPositionList")]
		public string PredecessorPlacement
		{
			get
			{
				string tmpRetVal = default(string);
				int tries = 0;
				while (tries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
							continue;
						}

						// The value is fetched fresh on each access; when attempts run out, the
						// getter returns null.
						tmpRetVal = GetChannel().get_PredecessorPlacement(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}

					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Precedence:string PredecessorPlacement: Got exception!",
							Logger.LogLevel.Error, e);
						throw;
					}
				}
				return tmpRetVal;
			}
			set
			{
				// The write is sent inside a TransactionScope but is not recorded with
				// RollbackManager, so IUndo.Undo cannot restore it through this class's cases.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int tries = 0;
					while (tries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
								continue;
							}

							GetChannel().set_PredecessorPlacement(OID, ParentId, ServerObjectId, value);
							SessionInstance.IsServiceAlive = true;
							break;
						}

						catch (CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Precedence:string PredecessorPlacement: Got exception!",
								Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}
		#endregion
		#region SuccessorPlacement

		/// <summary>
		/// Successor counterpart of PredecessorPlacement, with the same service-only read and write
		/// and the same lookup source.
		/// </summary>
		[Model(false)]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
		[Lookup("PlacementPositionList")]
		public string SuccessorPlacement
		{
			get
			{
				string tmpRetVal = default(string);
				int tries = 0;
				while (tries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
							continue;
						}

						tmpRetVal = GetChannel().get_SuccessorPlacement(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}

					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Precedence:string SuccessorPlacement: Got exception!",
							Logger.LogLevel.Error, e);
						throw;
					}
				}
				return tmpRetVal;
			}
			set
			{
				// As with PredecessorPlacement, no local field or rollback entry is kept; the
				// service holds the only value.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int tries = 0;
					while (tries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
								continue;
							}

							GetChannel().set_SuccessorPlacement(OID, ParentId, ServerObjectId, value);
							SessionInstance.IsServiceAlive = true;
							break;
						}

						catch (CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Precedence:string SuccessorPlacement: Got exception!",
								Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}
		#endregion
		#region string [] PlacementPositionList
		/// <summary>
		/// Read-only list of choices fetched from the service on each access.
		/// </summary>
		[Model(false)]
		public string[] PlacementPositionList
		{
			get
			{
				string[] returnList = null;
				string[] tmp = null;

				int tries = 0;
				while (tries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
							continue;
						}

						// The service reply is stored in tmp, and the copy below turns it into the
						// returned array.
						tmp = GetChannel().get_PlacementPositionList(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}

					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Precedence:string [] PlacementPositionList: Got exception!",
							Logger.LogLevel.Error, e);
						throw;
					}
				}
				// A null reply, or running out of attempts, yields null. Otherwise the strings are
				// copied into a new array of the same length and order, so the caller does not get
				// the array returned by the channel.
				if (tmp != null)
				{
					if (returnList == null)
					{
						List<string> retList = new List<string>();
						foreach (string s in tmp)
						{
							retList.Add(s);
						}

						returnList = retList.ToArray();
					}
				}
				return returnList;
			}
		}
		#endregion
		#region string ConflictNumber
		/// <summary>
		/// Read-only value fetched from the service each time; no local copy is kept.
		/// </summary>
		[Model(false)]
		public string ConflictNumber
		{
			get
			{
				string tmpRetVal = default(string);
				int tries = 0;
				while (tries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
							continue;
						}

						tmpRetVal = GetChannel().get_ConflictNumber(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}

					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Precedence:string ConflictNumber: Got exception!",
							Logger.LogLevel.Error, e);
						throw;
					}
				}
				return tmpRetVal;
			}
		}
		#endregion
		#region int ConflictRow
		/// <summary>
		/// Integer read and written through the service only. When attempts run out, the getter
		/// returns 0, the default.
		/// </summary>
		[Model(false)]
		public int ConflictRow
		{
			get
			{
				int tmpRetVal = default(int);
				int tries = 0;
				while (tries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
							continue;
						}

						tmpRetVal = GetChannel().get_ConflictRow(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}

					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Precedence:int ConflictRow: Got exception!",
							Logger.LogLevel.Error, e);
						throw;
					}
				}
				return tmpRetVal;
			}
			set
			{
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int tries = 0;
					while (tries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
								continue;
							}

							// Sent without a rollback record, like the other non-model properties.
							GetChannel().set_ConflictRow(OID, ParentId, ServerObjectId, value);
							SessionInstance.IsServiceAlive = true;
							break;
						}

						catch (CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Precedence:int ConflictRow: Got exception!",
								Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}
		#endregion
		#endregion


		/// <summary>
		/// Tells the service that the association identified by _aid has changed. It opens no
		/// TransactionScope of its own.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Precedence.OnUpdatedAssociation()");
			}
			// and the transaction scope should be handled in the calling function if necessary...
			int tries = 0;
			while (tries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
						continue;
					}

					// The association id is cast to int for the wire call.
					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
					SessionInstance.IsServiceAlive = true;
					break;
				}

				catch (CommunicationException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref tries, exception, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("Precedence.OnUpdatedAssociation(): Got exception!",
						Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		#region Channel
		/// <summary>
		/// The typed service channel is requested from SessionManager by the name "IPrecedence" for
		/// this session on each use rather than held in a field, so every retry attempt asks for it
		/// again.
		/// </summary>
		private ISiplacePro.Contracts.Service.Business.Objects.IPrecedence GetChannel()
		{
			return SessionManager.GetChannel<ISiplacePro.Contracts.Service.Business.Objects.IPrecedence>("IPrecedence",
				SessionInstance);
		}


		/// <summary>
		/// Exposes the same channel through IProxy for callers that need the raw service interface.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion

		#region Delegates/Event raisers for Associations

		/// <summary>
		/// Create notifications are passed on whole to the custom handler. This class does no
		/// association-specific processing of its own.
		/// </summary>
		internal override void ProcessCreateNotification(
			Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			var aid = (AssociationId)notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}

		#endregion

		#region ProcessDeleteSubObjectNotification
		/// <summary>
		/// Delete handling is left to the custom hook, and its result is returned as is.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion

		/// <summary>
		/// Applies the server's property-change packets in the order received. The two reference
		/// ids and PrecedenceType are handled here, and every other property id goes to the custom
		/// hook.
		/// </summary>
		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				int version = updatePacket.Version;
				switch (updatePacket.PropertyId_Int)
				{
					case (int)PropertyId.Precedence_PredecessorComponentPlacement:
						{
							// For reference packets, NewValue is the new placement OID. The helper
							// gets the version, the cached proxy by ref and the coupler, so it can
							// update both together.
							SetVersionAndUpdateReference(PropertyId.Precedence_PredecessorComponentPlacement, version, ref _fieldPredecessorComponentPlacement, _fieldPredecessorComponentPlacementId, (int)updatePacket.NewValue);
							break;
						}
					case (int)PropertyId.Precedence_SuccessorComponentPlacement:
						{
							SetVersionAndUpdateReference(PropertyId.Precedence_SuccessorComponentPlacement, version, ref _fieldSuccessorComponentPlacement, _fieldSuccessorComponentPlacementId, (int)updatePacket.NewValue);
							break;
						}
					case (int)PropertyId.Precedence_PrecedenceType:
						{
							// For PrecedenceType, the new integer and its version go to
							// SetVersionAndUpdate, which writes the local field by ref.
							SetVersionAndUpdate(PropertyId.Precedence_PrecedenceType, version, ref _fieldPrecedenceType, (int)updatePacket.NewValue);
							break;
						}
					default:
						OnCustomProcessUpdateNotification(updatePacket);
						break;
				}
			}
		}

		#region FindObject*
		/// <summary>
		/// Logging wrapper around InternalFindObject. The finally block logs the outcome even when
		/// an exception is rethrown, and in that case it reports that nothing was found.
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject tmpObj = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Precedence[{1}]:FindObject({0})", nOid, OID);
			}

			try
			{
				tmpObj = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("Precedence.FindObject(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (tmpObj != null)
				{
					Logger.DoLog("Precedence[{2}].FindObject({0}) found object type: {1}", nOid, tmpObj.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("Precedence[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			return tmpObj;
		}

		/// <summary>
		/// Logging wrapper around InternalFindObjectDeep, with the same outcome logging in finally.
		/// </summary>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject tmpObj = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Precedence[{1}]:FindObjectDeep({0})", nOid, OID);
			}

			try
			{
				tmpObj = InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("Precedence.FindObjectDeep(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (tmpObj != null)
				{
					Logger.DoLog("Precedence[{2}].FindObjectDeep({0}) found object type: {1}", nOid, tmpObj.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("Precedence[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			return tmpObj;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{

			// The null check runs before any logging, so a null dictionary fails at once with
			// ArgumentNullException.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Precedence[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("Precedence.GetChildServerObjects(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Logs the dictionary's size after the walk; it counts every entry, including any
				// the caller added before this call.
				Logger.DoLog("Precedence[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// The list must be supplied; the internal walk adds to it and does not create it.
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("Precedence.GetChildSubObjects(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject tmpObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Precedence[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}

			try
			{
				tmpObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("Precedence.FindServerObject(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (tmpObject != null)
				{
					Logger.DoLog("Precedence[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, tmpObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("Precedence[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			return tmpObject;
		}
		/// <summary>
		/// Logging wrapper that returns whether nOid is this object or is found among its cached
		/// references.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool retValue = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Precedence[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}

			try
			{
				retValue = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("Precedence.IsReferencedInHierarchy(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("Precedence[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retValue, OID);
			}

			return retValue;
		}
		#endregion

		#region IUndo interface methods
		/// <summary>
		/// Restores one recorded property. Only the first UndoProperty in the operation is read,
		/// and its Id selects the field to swap.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty undoProperty = operation[0];

			PropertyId propId = undoProperty.Id;
			object origValue = undoProperty.Value;

			switch (propId)
			{
				case PropertyId.Precedence_PredecessorComponentPlacement:
				{
					Logger.DoLog($"Object [{ObjectTypeName}] OID [{OID}] PropertyId [{propId}] Value ] [{_fieldPredecessorComponentPlacement}] Orig Value = [{origValue}].","Undo" );

					// For a reference, the current proxy is detached from the sub-object cache and
					// loses its parent when it differs from the value being restored. A placement
					// that is no longer referenced therefore does not stay registered under this
					// object.
					if (_fieldPredecessorComponentPlacement != null &&
					    _fieldPredecessorComponentPlacement !=
					    (ComponentPlacement)origValue)
					{
						_fieldPredecessorComponentPlacement.RemoveFromSubObjectCacheAndSetParentNull();
					}

					object flipObj = _fieldPredecessorComponentPlacement;
					// The restored proxy, if any, is re-parented to this object and put back in
					// the sub-object cache, reversing what the setter did.
					_fieldPredecessorComponentPlacement = (ComponentPlacement)origValue;
					if (_fieldPredecessorComponentPlacement != null)
					{
						_fieldPredecessorComponentPlacement.SetParent(this, false, true);
						_fieldPredecessorComponentPlacement.AddToServerObjectSubObjectCache(this);
					}
					origValue = flipObj;

					break;
				}

				case PropertyId.Precedence_SuccessorComponentPlacement:
				{
					Logger.DoLog($"Object [{ObjectTypeName}] OID [{OID}] PropertyId [{propId}] Value ] [{_fieldSuccessorComponentPlacement}] Orig Value = [{origValue}].","Undo" );

					// Successor undo follows the predecessor steps: detach the current proxy if it
					// differs, then restore and re-register the original.
					if (_fieldSuccessorComponentPlacement != null &&
					    _fieldSuccessorComponentPlacement !=
					    (ComponentPlacement)origValue)
					{
						_fieldSuccessorComponentPlacement.RemoveFromSubObjectCacheAndSetParentNull();
					}

					object flipObj = _fieldSuccessorComponentPlacement;
					_fieldSuccessorComponentPlacement = (ComponentPlacement)origValue;
					if (_fieldSuccessorComponentPlacement != null)
					{
						_fieldSuccessorComponentPlacement.SetParent(this, false, true);
						_fieldSuccessorComponentPlacement.AddToServerObjectSubObjectCache(this);
					}
					origValue = flipObj;

					break;
				}

				case PropertyId.Precedence_PrecedenceType:
				{
					Logger.DoLog($"Object [{ObjectTypeName}] OID [{OID}] PropertyId [{propId}] Value ] [{_fieldPrecedenceType}] Orig Value = [{origValue}].","Undo" );

					// PrecedenceType is restored by assigning the recorded integer; no service
					// call is made here.
					int flipValue = _fieldPrecedenceType;
					_fieldPrecedenceType = (int)origValue;
					origValue = flipValue;

					break;
				}

				default:
				{
					// Property ids not handled above are passed to the custom undo hook.
					origValue = OnCustomUndo(propId, origValue);
					break;
				}
			}
		}






		#endregion
		#region InternalFindObject*
		/// <summary>
		/// Searches by OID without any service calls, because it reads the cached fields and not
		/// the properties. A placement that has never been resolved is not searched. The order is
		/// this object, then the predecessor's subtree and the predecessor itself, then the
		/// successor, then the custom hook.
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return this;
				}

				IObject tmpRefObject = null;


				if (_fieldPredecessorComponentPlacement != null)
				{
					tmpRefObject = _fieldPredecessorComponentPlacement.InternalFindObject(nOid);
					if (tmpRefObject != null)
					{
						return tmpRefObject;
					}

					if (_fieldPredecessorComponentPlacement.OID == nOid)
					{
						return _fieldPredecessorComponentPlacement;
					}
				}
				if (_fieldSuccessorComponentPlacement != null)
				{
					tmpRefObject = _fieldSuccessorComponentPlacement.InternalFindObject(nOid);
					if (tmpRefObject != null)
					{
						return tmpRefObject;
					}

					if (_fieldSuccessorComponentPlacement.OID == nOid)
					{
						return _fieldSuccessorComponentPlacement;
					}
				}


				tmpRefObject = OnInternalFindObject(nOid);
				return tmpRefObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("Precedence.InternalFindObject(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
		}
		/// <summary>
		/// Same search order as InternalFindObject, but it recurses through InternalFindObjectDeep
		/// on each cached placement.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject tmpChildObject = null;
				if (OID == nOid)
				{
					return this;
				}
				if (_fieldPredecessorComponentPlacement != null)
				{
					tmpChildObject = _fieldPredecessorComponentPlacement.InternalFindObjectDeep(nOid);
					if (tmpChildObject != null)
					{
						return tmpChildObject;
					}
					if (_fieldPredecessorComponentPlacement.OID == nOid)
					{
						return _fieldPredecessorComponentPlacement;
					}
				}
				if (_fieldSuccessorComponentPlacement != null)
				{
					tmpChildObject = _fieldSuccessorComponentPlacement.InternalFindObjectDeep(nOid);
					if (tmpChildObject != null)
					{
						return tmpChildObject;
					}
					if (_fieldSuccessorComponentPlacement.OID == nOid)
					{
						return _fieldSuccessorComponentPlacement;
					}
				}
				tmpChildObject = OnInternalFindObjectDeep(nOid);

				return tmpChildObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("Precedence.InternalFindObjectDeep(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Unlike the OID search, this one does not compare against this object. It only asks the
		/// cached placements and then the custom hook for the server object id.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject tmpRefObject = null;

				if (_fieldPredecessorComponentPlacement != null)
				{
					tmpRefObject = _fieldPredecessorComponentPlacement.InternalFindServerObject(nServerObjectId);
					if (tmpRefObject != null)
					{
						return tmpRefObject;
					}
				}
				if (_fieldSuccessorComponentPlacement != null)
				{
					tmpRefObject = _fieldSuccessorComponentPlacement.InternalFindServerObject(nServerObjectId);
					if (tmpRefObject != null)
					{
						return tmpRefObject;
					}
				}


				tmpRefObject = OnInternalFindServerObject(nServerObjectId);

				return tmpRefObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("Precedence.InternalFindServerObject(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
		}
		/// <summary>
		/// Collects server objects below this one into the dictionary, with their hierarchy level.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{

			try
			{
				// The level is raised once before recursing, so children sit one level deeper. A
				// call with level 0 passes 1 to both placements and to the hook.
				nHierarchyLevel++;

				// Resource placements are skipped, so shared resources do not appear as children
				// of this object.
				if (_fieldPredecessorComponentPlacement != null &&
				    !_fieldPredecessorComponentPlacement.IsResourceObject)
				{
					_fieldPredecessorComponentPlacement.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldSuccessorComponentPlacement != null &&
				    !_fieldSuccessorComponentPlacement.IsResourceObject)
				{
					_fieldSuccessorComponentPlacement.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("Precedence.InternalGetChildServerObjects(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added first, so it comes before its children in the list.
				childObjects.Add(this);
				// Only cached placements that are neither resource nor named objects are walked
				// into; those objects belong elsewhere in the hierarchy.
				if (_fieldPredecessorComponentPlacement != null && !_fieldPredecessorComponentPlacement.IsResourceObject &&
				    !_fieldPredecessorComponentPlacement.IsNamedObject)
				{
					_fieldPredecessorComponentPlacement.InternalGetChildSubObjects(childObjects);
				}
				if (_fieldSuccessorComponentPlacement != null && !_fieldSuccessorComponentPlacement.IsResourceObject &&
				    !_fieldSuccessorComponentPlacement.IsNamedObject)
				{
					_fieldSuccessorComponentPlacement.InternalGetChildSubObjects(childObjects);
				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("Precedence.InternalGetChildSubObjects(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
		}
		/// <summary>
		/// Returns true as soon as nOid matches this object, anything below a cached placement, or
		/// the placement itself. Only when none match does the custom hook decide.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return true;
				}

				if (_fieldPredecessorComponentPlacement != null)
				{
					if (_fieldPredecessorComponentPlacement.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (_fieldPredecessorComponentPlacement.OID == nOid)
					{
						return true;
					}
				}
				if (_fieldSuccessorComponentPlacement != null)
				{
					if (_fieldSuccessorComponentPlacement.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (_fieldSuccessorComponentPlacement.OID == nOid)
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("Precedence.InternalIsReferencedInHierarchy(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
	}
}
