/*
 * Client-side proxy for an inspection system set up for inline use. It keeps an
 * inverted-orientation flag, a conveyor lane count, a reference to an inspection-system server
 * object and an owned whispering-configuration child in local fields, and forwards reads and
 * writes of these and several uncached values to a remote service channel. Constructors and Reload
 * fill the fields through LoadData, and each setter sends the new value to the server before
 * changing the field inside a transaction. Server-pushed create, update and delete notifications
 * change the same fields. Every channel call runs inside one retry loop held under LockObject. The
 * find and hierarchy methods walk the referenced inspection system and the
 * whispering-configuration child.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyArchAttr = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArchRollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// This object represents an inspection system which is configured for inline usage. It does not exist in offline mode (i.e. not configured for inline usage).
	/// </summary>
	[Serializable()]
	public sealed class InspectionSystemInLine : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
	#region Fields

		/// <summary>
		/// Resolved instance of the referenced inspection system. It stays null until something
		/// asks for it, and is then built from the OID held in _fieldInspectionSystemId. LoadData
		/// sets it back to null so that the next access resolves it again from the reloaded OID.
		/// </summary>
		InspectionSystem _fieldInspectionSystem = null;
		/// <summary>
		/// Owned composite child. LoadData replaces it or reloads it in place, a create
		/// notification with its association id fills it, and a delete notification carrying its
		/// OID sets it to null. It is only read through the getter, never set from outside.
		/// </summary>
		TheHermesStandardWhisperingConfiguration _fieldTheHermesStandardWhisperingConfiguration = null;
		/// <summary>
		/// Local copy of the server's inverted-orientation flag. LoadData, the property setter,
		/// update notifications and Undo keep it in step with the server.
		/// </summary>
		bool _fieldInvertedOrientationInLine = false;

	#endregion //Fields

		#region Constructors & Destructor

		/// <summary>
		/// Runs after the object graph has been deserialized. It binds the proxy to the session set
		/// aside for deserialization, registers resource objects in that session's cache and
		/// restores parent links. The session is assigned first because the cache registration
		/// below goes through _session.
		/// </summary>
		void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			this.SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

			// Only resource objects are registered at this point. A non-resource object, or one
			// that has no session after the assignment, skips the cache step and goes straight to
			// restoring its parents.
			if (_session != null && this.IsResourceObject == true)
			{
				// Resource objects are only added to the _objectCache for serialization.
				// We need to make sure they are added to the cache in the correct client session.
				this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
			}

			// Restores parent links as the last step, after the session and cache are in place.
			this.SetParentsAfterDeserialization();

			return;
		}
		/// <summary>
		/// Holds the OID of the referenced inspection system and hands it to the object-instance
		/// helper to resolve. Clearing the reference stores OID 0 in it. The getter, the search
		/// methods and the hierarchy walk only resolve an instance when the coupler reports
		/// IsLoaded.
		/// </summary>
		readonly ProxyArch.Objects.Coupler _fieldInspectionSystemId = new ProxyArch.Objects.Coupler();

		/// <summary>
		/// Starts at 1, which matches the property's DefaultValue(1) and the lower end of
		/// RangeValue(1,2). LoadData, the setter, update notifications and Undo overwrite it.
		/// </summary>
		int _fieldConveyorLaneCount = 1;

		/// <summary>
		/// Creates a new InspectionSystemInLine Proxy object.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystemInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public InspectionSystemInLine()
		{
			// Creates a new object on the server through the channel's Create call and loads the
			// returned data into this proxy. No session is passed in, so it works against whatever
			// SessionInstance resolves to without one.
			using (new Common.Utilities.Log4NetRuntimeContextScope("InspectionSystemInLine()"))
			{
				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting InspectionSystemInLine()");
				}
				// Retry counter passed by ref to the ReliableChannelHelper calls, which advance
				// it. The loop stops once it reaches MaxNumberOfRetryAttempts. If every try fails
				// with a communication or socket error, the constructor returns without having
				// loaded any data.
				int retry = 0;

				// Holds LockObject for the whole retry loop, so loading cannot interleave with
				// another locked call on this proxy.
				lock (LockObject)
				{
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// When the session marks the service as down and is not initializing,
							// the loop forces an alive check instead of calling the channel. The
							// continue goes back to the loop condition, so each forced check is
							// counted against the retry limit through the ref counter.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
								continue;
							}

							// Load data.
							this.LoadData(GetChannel().Create());
							// Marks the service as reachable again only after the call and the
							// local load have both succeeded.
							SessionInstance.IsServiceAlive = true;

							return;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							// Communication failures go to the helper, which may advance retry.
							// The loop then tries again until the limit is reached.
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch (Exception e)
						{
							// Any other exception is logged and rethrown at once, with no retry.
							Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
			}
		}



		/// <summary>
		/// Creates a new InspectionSystemInLine Proxy object.
		/// </summary>
		/// <param name="session">Individual client session</param>
		public InspectionSystemInLine(ProxyArch.Objects.Session session) : base(session)
		{
			// Does the same as the parameterless constructor, but against the given client
			// session, so several adapters can each be used with their own session.
			using (new Common.Utilities.Log4NetRuntimeContextScope("InspectionSystemInLine(ProxyArch.Session session)"))
			{
				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting InspectionSystemInLine()");
				}
				int retry = 0;

				lock (LockObject)
				{
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
								continue;
							}

							// Load data.
							this.LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;

							return;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch (Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
			}
		}



		/// <summary>
		/// Creates a new InspectionSystemInLine Proxy object.
		/// </summary>
		/// <param name="data">Loads data</param>
		/// <param name="parent">Parent object</param>
		/// <param name="session">Individual client session</param>
		internal InspectionSystemInLine(Contracts.Data.Business.Objects.InspectionSystemInLine data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session) : base(session)
		{
			// Builds the proxy from data that has already been received, without a server round
			// trip. It is registered in the parent's sub-object cache only after LoadData, because
			// LoadData is what sets the OID, including any mapping of a temporary negative OID.
			this.SetParent(parent, true, true);
			this.LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}



		/// <summary>
		/// Creates a new InspectionSystemInLine Proxy object.
		/// </summary>
		/// <param name="data">Loads data</param>
		/// <param name="parent">Parent object</param>
		/// <param name="aid">Association to use</param>
		/// <param name="session">Individual client session</param>
		internal InspectionSystemInLine(Contracts.Data.Business.Objects.InspectionSystemInLine data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
		{
			// The association id is stored after LoadData has run and before the object is
			// registered in the parent's cache.
			this.SetParent(parent, false, true);
			this.LoadData(data);
			this._aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}



		/// <summary>
		/// Creates a new InspectionSystemInLine Proxy object.
		/// </summary>
		/// <param name="parent">Parent object</param>
		/// <param name="notificationCreate">Notification used to create object</param>
		/// <param name="session">Individual client session</param>
		internal InspectionSystemInLine(ProxyArch.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
		{
			// Builds the proxy from a create notification. There is no data record to load, so the
			// object type is set explicitly and any embedded update notification supplies the
			// initial field values.
			this.SetParent(parent, false, true);
			this.UpdateObjectType(ProxyTypes.ObjectType.InspectionSystemInLine);

			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// Marked as loaded by hand because LoadData, which normally sets this flag, is not
			// called on this path.
			this.IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}



		/// <summary>
		/// Creates a new InspectionSystemInLine Proxy object.
		/// </summary>
		/// <param name="parent">Parent object</param>
		/// <param name="aid">Association to use</param>
		/// <param name="session">Individual client session</param>
		internal InspectionSystemInLine(ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
		{
			// Creates an empty proxy under a parent with the given association. The fields keep
			// their defaults: no inspection-system reference, no whispering configuration, lane
			// count 1 and orientation false.
			this.SetParent(parent, false, true);
			this.UpdateObjectType(ProxyTypes.ObjectType.InspectionSystemInLine);
			this._aid = aid;
			this.IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion //Constructors & Destructor

	#region Methods

		/// <summary>
		/// Entry point used through the base class. Data of any other contract type fails the cast
		/// and is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Contracts.Data.Business.Objects.InspectionSystemInLine obj = data as Contracts.Data.Business.Objects.InspectionSystemInLine;

			if (obj != null)
			{
				this.LoadData(obj);
			}
		}
		internal void LoadData(Contracts.Data.Business.Objects.InspectionSystemInLine data)
		{
			// Holds LockObject for the whole load, so readers under the same lock never see
			// half-updated fields.
			lock (LockObject)
			{
				// A resource object is loaded only once. Later calls, including the ones made by
				// Reload, return here without changing anything.
				if (IsLoaded && this.IsResourceObject)
				{
					return;
				}
				Common.Proxy.Logging.Logger.DoLog("Loading InspectionSystemInLine with OID: {0}", data.OID_Long);
				// Stays false while the fields are being replaced and is set back to true only at
				// the very end. If an exception escapes partway through, the proxy is left marked
				// as not loaded.
				IsLoaded = false; 


				// This is to work with the exisiting behavior of the Adapter.
				// All created mapoids are recorded and the session is informed of them.
				// It is the responsibility of the session to ensure all oids packaged
				// are converted to session oids from the mapoids.
				// Translations occur while loading the data and unpackaging the objects.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// Swaps the temporary OID for its session OID by writing into the incoming
					// data object itself. For example, data.OID_Long of -5 with MapOids[-5] = 1200
					// leaves both the data object and this proxy with OID 1200.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// The OID is set before base loading and before the two cache registrations, so
				// both caches use the final, mapped OID as their key.
				SetOid(data.OID_Long);
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerReference(OID_Long, this);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				this._fieldInvertedOrientationInLine = data.InvertedOrientationInLine;
				this._fieldConveyorLaneCount = data.ConveyorLaneCount;

				// The coupler takes the new OID and the resolved instance is dropped. The next
				// access then resolves the inspection system for the new OID instead of returning
				// an object left over from the old one.
				this._fieldInspectionSystemId.SetOID(data.InspectionSystem_Long, SessionInstance);
				this._fieldInspectionSystem = null;
				if (data.TheHermesStandardWhisperingConfiguration != null)
				{
					// If the current child has the same OID and the same object type as the
					// incoming data, it is reloaded in place. This keeps the existing instance,
					// and any references to it held elsewhere, valid. Otherwise a new or cached
					// instance is fetched under the whispering-configuration association.
					if (_fieldTheHermesStandardWhisperingConfiguration != null && _fieldTheHermesStandardWhisperingConfiguration.OID_Long == data.TheHermesStandardWhisperingConfiguration.OID_Long && (int)_fieldTheHermesStandardWhisperingConfiguration.ObjectType == data.TheHermesStandardWhisperingConfiguration.ObjectType_Int)
					{
						_fieldTheHermesStandardWhisperingConfiguration.LoadData(data.TheHermesStandardWhisperingConfiguration);
					}
					else
					{
						_fieldTheHermesStandardWhisperingConfiguration = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration, ProxyBiz.Objects.TheHermesStandardWhisperingConfiguration>(SessionInstance, data.TheHermesStandardWhisperingConfiguration, this, ProxyTypes.AssociationId.InspectionSystemInLine_m_spTheHermesStandardWhisperingConfiguration, false);
					}
				}
				else
				{
					// Data without a whispering configuration clears the child.
					_fieldTheHermesStandardWhisperingConfiguration = null;
				}



				// Resource objects are also put in the static non-server cache, the same cache
				// that deserialization fills.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				}

				// The type is set and the completion hook runs before IsLoaded turns true, so the
				// hook still sees the object as loading.
				this.UpdateObjectType(ProxyTypes.ObjectType.InspectionSystemInLine);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Reloads the InspectionSystemInLine object.
		/// </summary>
		public override void Reload()
		{
			// Fetches fresh data for this object, addressed by its OID, parent id and server
			// object id, and passes it to LoadData. Because LoadData skips resource objects that
			// are already loaded, a Reload does not change them.
			using (new Common.Utilities.Log4NetRuntimeContextScope("Reload"))
			{
				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting InspectionSystemInLine.Reload()");
				}
				int retry = 0;

				lock (LockObject)
				{
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
								continue;
							}
							Contracts.Data.Business.Objects.InspectionSystemInLine data = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
							this.LoadData(data);
							SessionInstance.IsServiceAlive = true;

							return;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch (Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
			}
		}

		#endregion //Methods

	#region Properties

		/// <summary>
		/// Reference to the inspection system server object.
		/// </summary>
		[ProxyArchAttr.Documentation("Reference to the inspection system server object.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[ProxyArchAttr.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[ProxyArchAttr.Model(true)]
		[ProxyArchAttr.PropertyStereoType(ProxyArchTypes.PropertyType.Coupler)]
		public ProxyBiz.Objects.InspectionSystem InspectionSystem
		{
		get
		{
			// Getter that resolves the referenced instance lazily and keeps it in the field. It
			// returns null when the coupler holds no loaded id. It makes no channel call of its
			// own; any errors come from resolving the coupler and are logged and rethrown.
			using (new Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.InspectionSystem InspectionSystem"))
			{
				try
				{
					if (_fieldInspectionSystem == null && _fieldInspectionSystemId.IsLoaded)
					{
						_fieldInspectionSystem = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.InspectionSystem>(SessionInstance, _fieldInspectionSystemId);
					}
					return _fieldInspectionSystem;
				}
				catch (Exception e)
				{
					Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine:ProxyBiz.InspectionSystem InspectionSystem: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		set
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.InspectionSystem InspectionSystem"))
			{
				// Nothing happens when the value is the instance already held, or when null is
				// assigned while the coupler holds no id. If the instance has not been resolved
				// yet but the coupler holds an id, any non-null value goes on to the server, even
				// one for the same OID.
				if (_fieldInspectionSystem != null && _fieldInspectionSystem.Equals(value) == true || !_fieldInspectionSystemId.IsLoaded && value == null) // No Change, ignore.
				{
					return;
				}
				// Rejects a value that belongs to another session before anything is sent to the
				// server.
				ValidateObjectSessionInstances(value);

				// The transaction is committed only after the retry loop ends normally. If an
				// exception escapes, the scope is disposed without a commit.
				using (ProxyArch.Objects.TransactionScope transaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retry = 0;

					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									continue;
								}
								if (value != null)
								{
									// The server is updated first. Only after that call returns
									// does the coupler take the new OID and does the rollback
									// manager record the old instance, so a failed call leaves the
									// local state as it was.
									GetChannel().set_InspectionSystemRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									this._fieldInspectionSystemId.SetOID(value.OID_Long, SessionInstance);
									RollbackManager.Set(_fieldInspectionSystem, ProxyTypes.PropertyId.InspectionSystemInLine_InspectionSystemRef, this);
									this._fieldInspectionSystem = value;
								}
								else
								{
									// Clearing sends null to the server and resets the coupler to
									// OID 0. The old instance is recorded for rollback, so undo
									// can restore it.
									GetChannel().set_InspectionSystem_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									this._fieldInspectionSystemId.SetOID(0, SessionInstance);
									RollbackManager.Set(_fieldInspectionSystem, ProxyTypes.PropertyId.InspectionSystemInLine_InspectionSystemRef, this);
									this._fieldInspectionSystem = null;
								}

								SessionInstance.IsServiceAlive = true;
								// Uses break rather than return so that control reaches
								// transaction.Commit after the lock is released.
								break;
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
							}
							catch (Exception e)
							{
								Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine:ProxyBiz.InspectionSystem InspectionSystem: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Commits after leaving the loop, including when the retry limit was reached
					// without a successful call.
					transaction.Commit();
				}
			}
		}
		}
		/// <summary>
		/// Contains device specific information which is needed for the HERMES board data whispering protocol.
		/// </summary>
		[ProxyArchAttr.Documentation("Contains device specific information which is needed for the HERMES board data whispering protocol.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[ProxyArchAttr.Model(true)]
		[ProxyArchAttr.PropertyStereoType(ProxyArchTypes.PropertyType.Composite)]
		public ProxyBiz.Objects.TheHermesStandardWhisperingConfiguration TheHermesStandardWhisperingConfiguration
		{
			get
			{
				// Read-only. The child can only change through LoadData and the create, delete and
				// update notification handlers.
				return _fieldTheHermesStandardWhisperingConfiguration;
			}
		}

		/// <summary>
		/// In case the type supports the inverted line orientation, this can be switched on here.
		/// </summary>
		[DefaultValue(false)]
		[ProxyArchAttr.Documentation("In case the type supports the inverted line orientation, this can be switched on here.")]
		[ProxyArchAttr.Model(true)]
		[ProxyArchAttr.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public bool InvertedOrientationInLine
		{
			get
			{
				return _fieldInvertedOrientationInLine;
			}
			set
			{
				using (new Common.Utilities.Log4NetRuntimeContextScope("set_bool InvertedOrientationInLine"))
				{
					// Assigning the current value returns early, with no transaction, no server
					// call and no rollback record.
					if (_fieldInvertedOrientationInLine.Equals(value) == true) // No Change, ignore.
					{
						return;
					}

					using (ProxyArch.Objects.TransactionScope transaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
					{
						int retry = 0;

						lock (LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
										continue;
									}
									// Server first, then the rollback record of the old flag, then
									// the local field. If the channel call throws, both the
									// rollback manager and the field stay as they were.
									GetChannel().set_InvertedOrientationInLine_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldInvertedOrientationInLine, ProxyTypes.PropertyId.InspectionSystemInLine_InvertedOrientationInLine, this);
									this._fieldInvertedOrientationInLine = value;
									SessionInstance.IsServiceAlive = true;

									break;
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
								}
								catch (Exception e)
								{
									Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine:bool InvertedOrientationInLine: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						transaction.Commit();
					}
				}
			}
		}
		/// <summary>
		/// The species defines the type of the inspection system and thereby the kind of available functionality as well as an identification of the manufacturer.
		/// </summary>
		[ProxyArchAttr.Model(false)]
		public ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies
		{
		get
		{
			// Not cached: every read asks the server. The integer from the channel is cast to the
			// enum without any range check. Undefined is returned when there is no session or when
			// the retries run out.
			using (new Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies"))
			{
				ProxyBizTypes.DeviceInLineSpecies value = ProxyBizTypes.DeviceInLineSpecies.Undefined;
				int retry = 0;

				if (SessionInstance != null) // Design time.
				{
					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									continue;
								}
								// The channel returns an int, and the cast turns it into a
								// DeviceInLineSpecies value.
								value = (ProxyBizTypes.DeviceInLineSpecies)GetChannel().get_DeviceInLineSpecies_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
							}
							catch (Exception e)
							{
								Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine:ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				return value;
			}
		}
		}
		/// <summary>
		/// The entry shuttle on the inspection system (needed for external control through the state machines of the worksets).
		/// </summary>
		[ProxyArchAttr.Model(false)]
		public ProxyBiz.Objects.ConveyorShuttleOption InputShuttle
		{
		get
		{
			// Asks the server on every read, and unlike the string getters it does not check
			// SessionInstance for null. A null record from the server gives a null shuttle.
			// Otherwise a cached or new non-server proxy is returned with this object as its
			// parent.
			using (new Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.ConveyorShuttleOption InputShuttle"))
			{
				ProxyBiz.Objects.ConveyorShuttleOption value = null;
				int retry = 0;

				lock (LockObject)
				{
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
								continue;
							}
							Contracts.Data.Business.Objects.ConveyorShuttleOption data = GetChannel().get_InputShuttleNi_Long(OID_Long, ParentId_Long, ServerObjectId);
							if (data != null)
							{
							value = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ConveyorShuttleOption, ProxyBiz.Objects.ConveyorShuttleOption>(SessionInstance, data, this, true);
							}
							SessionInstance.IsServiceAlive = true;

							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch (Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine:ProxyBiz.ConveyorShuttleOption InputShuttle: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
				}

				return value;
			}
		}
			set
			{
				using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.ConveyorShuttleOption InputShuttle"))
				{
					// Reads the current shuttle through the getter, which is an extra server round
					// trip, so the no-change check compares against the server's present value.
					ProxyBiz.Objects.ConveyorShuttleOption tempValue = InputShuttle;

					if (tempValue != null && tempValue.Equals(value) == true || tempValue == null && value == null) // No Change, ignore.
					{
						return;
					}
					ValidateObjectSessionInstances(value);

					using (ProxyArch.Objects.TransactionScope transaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
					{
						int retry = 0;

						lock (LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
										continue;
									}
									// No local field stores the shuttle, so nothing is recorded
									// with the rollback manager. The next read of the getter
									// reflects whatever the server now holds.
									if (value != null)
									{
										GetChannel().set_InputShuttleRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									}
									else
									{
										GetChannel().set_InputShuttle_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									}

									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
								}
								catch (Exception e)
								{
									Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine:ProxyBiz.ConveyorShuttleOption InputShuttle: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						transaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// The exit shuttle on the inspection system (needed for external control through the state machines of the worksets).
		/// </summary>
		[ProxyArchAttr.Model(false)]
		public ProxyBiz.Objects.ConveyorShuttleOption OutputShuttle
		{
		get
		{
			// Mirrors InputShuttle for the exit side. It asks the server on every read, and a null
			// record from the server gives a null shuttle.
			using (new Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.ConveyorShuttleOption OutputShuttle"))
			{
				ProxyBiz.Objects.ConveyorShuttleOption value = null;
				int retry = 0;

				lock (LockObject)
				{
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
								continue;
							}
							Contracts.Data.Business.Objects.ConveyorShuttleOption data = GetChannel().get_OutputShuttleNi_Long(OID_Long, ParentId_Long, ServerObjectId);
							if (data != null)
							{
							value = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ConveyorShuttleOption, ProxyBiz.Objects.ConveyorShuttleOption>(SessionInstance, data, this, true);
							}
							SessionInstance.IsServiceAlive = true;

							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch (Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine:ProxyBiz.ConveyorShuttleOption OutputShuttle: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
				}

				return value;
			}
		}
			set
			{
				using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.ConveyorShuttleOption OutputShuttle"))
				{
					// Fetches the current exit shuttle from the server to compare against. Equal
					// values, or null on both sides, skip the transaction.
					ProxyBiz.Objects.ConveyorShuttleOption tempValue = OutputShuttle;

					if (tempValue != null && tempValue.Equals(value) == true || tempValue == null && value == null) // No Change, ignore.
					{
						return;
					}
					ValidateObjectSessionInstances(value);

					using (ProxyArch.Objects.TransactionScope transaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
					{
						int retry = 0;

						lock (LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
										continue;
									}
									// Like the input shuttle, only the server is changed. A
									// non-null value is sent by OID reference, and null goes
									// through the plain setter.
									if (value != null)
									{
										GetChannel().set_OutputShuttleRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									}
									else
									{
										GetChannel().set_OutputShuttle_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									}

									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
								}
								catch (Exception e)
								{
									Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine:ProxyBiz.ConveyorShuttleOption OutputShuttle: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						transaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Returns the software version of the inspection system.
		/// </summary>
		[ProxyArchAttr.Model(false)]
		public string InspectionSystemSoftwareVersion
		{
		get
		{
			// Not cached: every read asks the server. Null is returned when there is no session or
			// when every retry fails with a communication error.
			using (new Common.Utilities.Log4NetRuntimeContextScope("get_string InspectionSystemSoftwareVersion"))
			{
				string value = null;
				int retry = 0;

				if (SessionInstance != null) // Design time.
				{
					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									continue;
								}
								value = GetChannel().get_InspectionSystemSoftwareVersion_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
							}
							catch (Exception e)
							{
								Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine:string InspectionSystemSoftwareVersion: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				return value;
			}
		}
		}
		/// <summary>
		/// Returns a besire type name of the inspection system.
		/// </summary>
		[ProxyArchAttr.Model(false)]
		public string InspectionSystemTypeName
		{
		get
		{
			// Fetched from the server on every read, the same way as the software version. Null
			// means there was no session, or the retries ran out.
			using (new Common.Utilities.Log4NetRuntimeContextScope("get_string InspectionSystemTypeName"))
			{
				string value = null;
				int retry = 0;

				if (SessionInstance != null) // Design time.
				{
					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									continue;
								}
								value = GetChannel().get_InspectionSystemTypeName_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
							}
							catch (Exception e)
							{
								Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine:string InspectionSystemTypeName: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				return value;
			}
		}
		}
		/// <summary>
		/// Returns the host name of the inspection system.
		/// </summary>
		[ProxyArchAttr.Model(false)]
		public string InspectionSystemHostName
		{
		get
		{
			// Fetched from the server on every read. Null means there was no session, or no
			// successful call.
			using (new Common.Utilities.Log4NetRuntimeContextScope("get_string InspectionSystemHostName"))
			{
				string value = null;
				int retry = 0;

				if (SessionInstance != null) // Design time.
				{
					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									continue;
								}
								value = GetChannel().get_InspectionSystemHostName_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
							}
							catch (Exception e)
							{
								Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine:string InspectionSystemHostName: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				return value;
			}
		}
		}
		/// <summary>
		/// Returns the IP address of the inspection system.
		/// </summary>
		[ProxyArchAttr.Model(false)]
		public string InspectionSystemIPAddress
		{
		get
		{
			// Fetched from the server on every read as a string. Null means there was no session,
			// or no successful call.
			using (new Common.Utilities.Log4NetRuntimeContextScope("get_string InspectionSystemIPAddress"))
			{
				string value = null;
				int retry = 0;

				if (SessionInstance != null) // Design time.
				{
					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									continue;
								}
								value = GetChannel().get_InspectionSystemIPAddress_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
							}
							catch (Exception e)
							{
								Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine:string InspectionSystemIPAddress: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				return value;
			}
		}
		}
		/// <summary>
		/// Returns a list of allowed conveyor lane counts Required by the SI Supervisor user guide
		/// </summary>
		[ProxyArchAttr.Model(false)]
		public System.Collections.Generic.List<int> AllowedConveyorLaneCountList
		{
		get
		{
			// Returns the list exactly as the channel delivers it, and fetches it again on every
			// read. It is null when there is no session or when every attempt fails.
			using (new Common.Utilities.Log4NetRuntimeContextScope("get_List<int> AllowedConveyorLaneCountList"))
			{
				System.Collections.Generic.List<int> value = null;
				int retry = 0;

				if (SessionInstance != null) // Design time.
				{
					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									continue;
								}
								value = GetChannel().get_AllowedConveyorLaneCountList_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
							}
							catch (Exception e)
							{
								Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine:List<int> AllowedConveyorLaneCountList: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				return value;
			}
		}
		}
		/// <summary>
		/// Defines the count of independent conveyor lanes. e.g. 1 for single and 2 for dual lane or more for future use.
		/// </summary>
		[ProxyArchAttr.RangeValue(1,2)]
		[DefaultValue(1)]
		[ProxyArchAttr.Documentation("Defines the count of independent conveyor lanes. e.g. 1 for single and 2 for dual lane or more for future use.")]
		[ProxyArchAttr.Model(true)]
		public int ConveyorLaneCount
		{
			get
			{
				// Returns the local copy without contacting the server.
				return _fieldConveyorLaneCount;
			}
			set
			{
				using (new Common.Utilities.Log4NetRuntimeContextScope("set_int ConveyorLaneCount"))
				{
					// The setter does not check RangeValue(1,2) itself. Any int other than the
					// current value is sent to the server as is, for example 3 when the current
					// count is 1.
					if (_fieldConveyorLaneCount.Equals(value) == true) // No Change, ignore.
					{
						return;
					}

					using (ProxyArch.Objects.TransactionScope transaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
					{
						int retry = 0;

						lock (LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
										continue;
									}
									// The order is the same as in the other cached setters:
									// server, then a rollback record of the old count, then the
									// field. If the server call throws, the old count is kept.
									GetChannel().set_ConveyorLaneCount_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldConveyorLaneCount, ProxyTypes.PropertyId.InspectionSystemInLine_ConveyorLaneCount, this);
									this._fieldConveyorLaneCount = value;
									SessionInstance.IsServiceAlive = true;

									break;
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
								}
								catch (Exception e)
								{
									Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine:int ConveyorLaneCount: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						transaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Returns the support for HERMES standard whispering
		/// </summary>
		[ProxyArchAttr.Model(false)]
		public bool SupportsTheHermesStandardWhispering
		{
		get
		{
			// Fetched from the server on every read. False is returned both when there is no
			// session and when the retries run out, so false does not by itself show that the
			// server was asked.
			using (new Common.Utilities.Log4NetRuntimeContextScope("get_bool SupportsTheHermesStandardWhispering"))
			{
				bool value = false;
				int retry = 0;

				if (SessionInstance != null) // Design time.
				{
					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									continue;
								}
								value = GetChannel().get_SupportsTheHermesStandardWhispering_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
							}
							catch (Exception e)
							{
								Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine:bool SupportsTheHermesStandardWhispering: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				return value;
			}
		}
		}

	#endregion //Properties

	#region Association Methods

		/// <summary>
		/// Called when association is set.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			// Runs after the association has been set. It reports the stored association id, cast
			// to int, to the server through the same retry loop and lock as the other calls.
			using (new Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting InspectionSystemInLine.OnUpdatedAssociation()");
				}
				int retry = 0;

				lock (LockObject)
				{
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
								continue;
							}
							// Addresses the object by its server object id and parent id, and
							// passes _aid as its numeric value.
							GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)this._aid);

							SessionInstance.IsServiceAlive = true;
							return;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch (Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
			}
		}

		#endregion //Association Methods

	#region Private Methods

		private Contracts.Service.Business.Objects.IInspectionSystemInLine GetChannel()
		{
			// Looks up the channel again on each call from the session manager, using the contract
			// name and this proxy's session. This is why a proxy bound to another session talks to
			// that session's adapter.
			return ProxyArch.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IInspectionSystemInLine>("IInspectionSystemInLine", SessionInstance);
		}

		#endregion //Private Methods

	#region IProxy Members

		object ProxyArch.Interfaces.IProxy.GetProxy()
		{
			// Exposes the typed service channel through the untyped IProxy interface.
			return GetChannel();
		}

		#endregion IProxy Members

	#region Process Notifications

		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Only the whispering-configuration association is handled here. Create notifications
			// for any other association id go to the custom hook.
			switch (notificationCreate.AID_Int)
			{
				case (int)ProxyTypes.AssociationId.InspectionSystemInLine_m_spTheHermesStandardWhisperingConfiguration:
				{
					// A child is created only when none exists or the existing one still has OID
					// 0. A repeated create notification for an already populated child is
					// therefore ignored.
					if (_fieldTheHermesStandardWhisperingConfiguration == null || _fieldTheHermesStandardWhisperingConfiguration.OID_Long == 0)
					{
						_fieldTheHermesStandardWhisperingConfiguration = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyBiz.Objects.TheHermesStandardWhisperingConfiguration>(SessionInstance, notificationCreate, this);
					}
					break;
				}
				default:
				{
					OnCustomProcessCreateNotification(notificationCreate);
					break;
				}
			}
		}
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Only the whispering-configuration child is matched by OID. Any other OID is passed
			// to the custom hook, whose result becomes the return value.
			if (_fieldTheHermesStandardWhisperingConfiguration != null && _fieldTheHermesStandardWhisperingConfiguration.OID_Long == nDeleteSubObjectOid)
			{
				// When there is a named server parent, the child is also removed from that
				// parent's sub-object list before the field is cleared.
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldTheHermesStandardWhisperingConfiguration);
				}
				_fieldTheHermesStandardWhisperingConfiguration = null;
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Applies each packet on its own, in order. The version travels with the value into
			// the SetVersionAndUpdate helpers.
			foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nPropertyVersion = packet.Version;

				switch ((ProxyTypes.PropertyId)(packet.PropertyId_Int))
				{
					case ProxyTypes.PropertyId.InspectionSystemInLine_InspectionSystemRef:
					{
						// For the reference, NewValue is unboxed as a long OID. The helper
						// receives both the instance field, by ref, and the coupler, so that both
						// can follow the new OID.
						SetVersionAndUpdateReference<ProxyBiz.Objects.InspectionSystem>(ProxyTypes.PropertyId.InspectionSystemInLine_InspectionSystemRef, nPropertyVersion, ref _fieldInspectionSystem, this._fieldInspectionSystemId, (long)packet.NewValue);
						break;
					}
					case ProxyTypes.PropertyId.InspectionSystemInLine_TheHermesStandardWhisperingConfiguration:
					{
						// For the whispering configuration, NewValue is cast directly to the proxy
						// type. Setting this property has no channel setter, so notifications and
						// LoadData are the only ways it changes.
						SetVersionAndUpdate<ProxyBiz.Objects.TheHermesStandardWhisperingConfiguration>(ProxyTypes.PropertyId.InspectionSystemInLine_TheHermesStandardWhisperingConfiguration, nPropertyVersion, ref _fieldTheHermesStandardWhisperingConfiguration, (ProxyBiz.Objects.TheHermesStandardWhisperingConfiguration)packet.NewValue);
						break;
					}
					case ProxyTypes.PropertyId.InspectionSystemInLine_InvertedOrientationInLine:
					{
						SetVersionAndUpdate<bool>(ProxyTypes.PropertyId.InspectionSystemInLine_InvertedOrientationInLine, nPropertyVersion, ref _fieldInvertedOrientationInLine, (bool)packet.NewValue);
						break;
					}
					case ProxyTypes.PropertyId.InspectionSystemInLine_ConveyorLaneCount:
					{
						SetVersionAndUpdate<int>(ProxyTypes.PropertyId.InspectionSystemInLine_ConveyorLaneCount, nPropertyVersion, ref _fieldConveyorLaneCount, (int)packet.NewValue);
						break;
					}
					default:
					{
						// Property ids that do not belong to this type are passed to the custom
						// hook.
						OnCustomProcessUpdateNotification(packet);
						break;
					}
				}
			}
		}

		#endregion //Process Notifications


		#region Find Object Methods

		/// <summary>
		/// Searches for the object with the specified OID in its child objects.
		/// This is done non-recursive quite quickly.
		/// </summary>
		/// <param name="nOid">OID of searched object.</param>
		/// <returns>Found object or NULL if not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
			// Widens the int OID to long and delegates to the long overload.
			return FindObject((long) nOid);
		}



		/// <summary>
		/// Searches for the object with the specified OID in its child objects.
		/// This is done non-recursive quite quickly.
		/// </summary>
		/// <param name="nOid">OID of searched object.</param>
		/// <returns>Found object or NULL if not found.</returns>
		public override ProxyArch.Interfaces.IObject FindObject(long nOid)
		{
			// Wraps InternalFindObject with logging. If an exception is thrown, pRet is still null
			// in the finally block, so the "did not find" line is logged before the error is
			// rethrown.
			ProxyArch.Interfaces.IObject pRet = null;

			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting InspectionSystemInLine[{1}]:FindObject({0})", nOid, OID_Long);
			}
			try
			{
				pRet = InternalFindObject(nOid);
				return pRet;
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (pRet != null)
				{
					Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine[{2}].FindObject({0}) found object type: {1}", nOid, pRet.GetType().Name, OID_Long);
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}



		/// <summary>
		/// Searches for the object with the specified OID in all child objects (recursive, deep).
		/// </summary>
		/// <param name="nOid">OID of searched object.</param>
		/// <returns>Found object or NULL if not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
		{
			// Widens to long and delegates to the deep search overload.
			return FindObjectDeep((long) nOid);
		}



		/// <summary>
		/// Searches for the object with the specified OID in all child objects (recursive, deep).
		/// </summary>
		/// <param name="nOid">OID of searched object.</param>
		/// <returns>Found object or NULL if not found.</returns>
		public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
		{
			// Wraps InternalFindObjectDeep with debug and result logging. The search itself may
			// resolve the referenced inspection system from its coupler.
			using (new Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				ProxyArch.Interfaces.IObject pRet = null;

				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting InspectionSystemInLine[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}
				try
				{
					pRet = InternalFindObjectDeep(nOid);
					return pRet;
				}
				catch (Exception e)
				{
					Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					if (pRet != null)
					{
						Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine[{2}].FindObjectDeep({0}) found object type: {1}", nOid, pRet.GetType().Name, OID_Long);
					}
					else
					{
						Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}
			}
		}



		/// <summary>
		/// Gets all child server objects recursively.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">If TRUE then only loaded server objects are added. Else all sub object hierarchies are loaded completely.</param>
		/// <param name="nHierarchyLevel">The level within the hierarchy. If you want to select all child objects this value must be 0.</param>
		/// <param name="dictServerObjects">This dictionary holds all child server objects found in the hierarchy.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// The null check comes before the try block, so an ArgumentNullException reaches
				// the caller without going through the error logging in the catch.
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}

				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting InspectionSystemInLine[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}
				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception e)
				{
					Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					// The count in this log line is the dictionary's total entries, including any
					// entries the caller had added before the call.
					Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}



		/// <summary>
		/// Gets all sub objects recursively.
		/// </summary>
		/// <param name="childObjects">This list holds all child server and sub objects found in the hierarchy.</param>
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			// Rejects a null list before the try block, as GetChildServerObjects does.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}



		/// <summary>
		/// Provides fast search for a server object with the specified OID.
		/// </summary>
		/// <param name="nServerObjectId">OID of searched object.</param>
		/// <returns>Found object or NULL if not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			// Widens to long and delegates to the server-object search.
			return FindServerObject((long) nServerObjectId);
		}



		/// <summary>
		/// Provides fast search for a server object with the specified OID.
		/// </summary>
		/// <param name="nServerObjectId">OID of searched object.</param>
		/// <returns>Found object or NULL if not found.</returns>
		public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			// Wraps InternalFindServerObject with logging of the result. Exceptions are logged and
			// rethrown.
			ProxyArch.Interfaces.IObject pRet = null;

			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting InspectionSystemInLine[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			try
			{
				pRet = InternalFindServerObject(nServerObjectId);
				return pRet;
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (pRet != null)
				{
					Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, pRet.GetType().Name, OID_Long);
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}



		/// <summary>
		/// Checks if given object is referenced anywhere in hierarchy non-recursively.
		/// </summary>
		/// <param name="nOid">OID of searched object.</param>
		/// <returns>TRUE if referenced in hierarchy. FALSE otherwise.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Widens to long and delegates.
			return IsReferencedInHierarchy((long) nOid);
		}



		/// <summary>
		/// Checks if given object is referenced anywhere in hierarchy non-recursively.
		/// </summary>
		/// <param name="nOid">OID of searched object.</param>
		/// <returns>TRUE if referenced in hierarchy. FALSE otherwise.</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			// Wraps InternalIsReferencedInHierarchy. The finally block logs the result, and logs
			// false when an exception occurs.
			using (new Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool bRet = false;

				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting InspectionSystemInLine[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}
				try
				{
					bRet = InternalIsReferencedInHierarchy(nOid);
					return bRet;
				}
				catch (Exception e)
				{
					Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, OID_Long);
				}
			}
		}

		#endregion //Find Object Methods

		#region IUndo Members

		/// <summary>
		/// Reverses one recorded property change by swapping the stored value with the current
		/// field. Only the first property record of the operation is read, and no server call is
		/// made here. Property ids that do not belong to this type go to OnCustomUndo.
		/// </summary>
		void ProxyArch.Interfaces.IUndo.Undo(ProxyArchRollback.UndoOperation operation)
		{
			ProxyArchRollback.UndoProperty propRec = operation[0];
			ProxyTypes.PropertyId propID = propRec.Id;
			object undoValue = propRec.Value;

			switch (propID)
			{
				case ProxyTypes.PropertyId.InspectionSystemInLine_InspectionSystemRef :
				{
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + (_fieldInspectionSystem?.ToString()) + "] Orig Value = [" + (undoValue?.ToString()) + "].", "Undo");
					ProxyBiz.Objects.InspectionSystem tempObj = _fieldInspectionSystem;
					// Restoring a reference also restores the coupler, using OID 0 for null.
					// Without this, the getter and the search methods would still see the
					// reference that was replaced.
					_fieldInspectionSystem = (ProxyBiz.Objects.InspectionSystem)undoValue;
					if (_fieldInspectionSystem != null)
					{
						this._fieldInspectionSystemId.SetOID(this._fieldInspectionSystem.OID_Long, SessionInstance);
					}
					else
					{
						this._fieldInspectionSystemId.SetOID(0, SessionInstance);
					}
					// After the swap, the local holds the value that has just been replaced.
					undoValue = tempObj;
					break;
				}
				case ProxyTypes.PropertyId.InspectionSystemInLine_InvertedOrientationInLine :
				{
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + (_fieldInvertedOrientationInLine.ToString()) + "] Orig Value = [" + (undoValue?.ToString()) + "].", "Undo");
					bool tempBool = _fieldInvertedOrientationInLine;
					// The stored object is unboxed as bool, which is the type the setter recorded
					// with the rollback manager.
					_fieldInvertedOrientationInLine = (bool)undoValue;
					undoValue = tempBool;
					break;
				}
				case ProxyTypes.PropertyId.InspectionSystemInLine_ConveyorLaneCount :
				{
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + (_fieldConveyorLaneCount.ToString()) + "] Orig Value = [" + (undoValue?.ToString()) + "].", "Undo");
					int tempInt = _fieldConveyorLaneCount;
					// The stored object is unboxed as int. For example, undoing a change from 1 to
					// 2 puts 1 back in the field and leaves 2 in the local.
					_fieldConveyorLaneCount = (int)undoValue;
					undoValue = tempInt;
					break;
				}
				default:
				{
					undoValue = OnCustomUndo(propID, undoValue);
					break;
				}
			}
		}

		#endregion IUndo Members



		#region InternalObject Members

		/// <summary>
		/// Searches for the object with the specified OID in its child objects.
		/// This is done non-recursive quite quickly.
		/// </summary>
		/// <param name="nOid">OID of searched object.</param>
		/// <returns>Found object or NULL if not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
			// Widens to long and delegates to the shallow search.
			return this.InternalFindObject((long) nOid);
		}



		/// <summary>
		/// Searches for the object with the specified OID in its child objects.
		/// This is done non-recursive quite quickly.
		/// </summary>
		/// <param name="nOid">OID of searched object.</param>
		/// <returns>Found object or NULL if not found.</returns>
		public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
		{
			// The shallow search checks this object first, then the whispering-configuration child
			// and that child's own shallow search, and finally the hook. It does not look at the
			// referenced inspection system.
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}

				ProxyArch.Interfaces.IObject pRet = null;

				if (_fieldTheHermesStandardWhisperingConfiguration != null)
				{
					if (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
					{
						return _fieldTheHermesStandardWhisperingConfiguration;
					}
					pRet = _fieldTheHermesStandardWhisperingConfiguration.InternalFindObject(nOid);
					if (pRet != null)
					{
						return pRet;
					}
				}

				pRet = OnInternalFindObject(nOid);
				return pRet;
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}



		/// <summary>
		/// Searches for the object with the specified OID in all child objects (recursive, deep).
		/// </summary>
		/// <param name="nOid">OID of searched object.</param>
		/// <returns>Found object or NULL if not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			// Widens to long and delegates to the deep search.
			return this.InternalFindObjectDeep((long) nOid);
		}



		/// <summary>
		/// Searches for the object with the specified OID in all child objects (recursive, deep).
		/// </summary>
		/// <param name="nOid">OID of searched object.</param>
		/// <returns>Found object or NULL if not found.</returns>
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			// The deep search checks this object, then the referenced inspection system and its
			// subtree, then the whispering configuration and its subtree, and finally the hook.
			// The first match wins.
			try
			{
				ProxyArch.Interfaces.IObject pRet = null;

				if (OID_Long == nOid)
				{
					return this;
				}

				// Resolves the referenced instance from the coupler when it is not yet loaded. A
				// deep search can therefore create and cache the inspection-system proxy as a side
				// effect.
				if (_fieldInspectionSystem == null && _fieldInspectionSystemId.IsLoaded)
				{
					_fieldInspectionSystem = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.InspectionSystem>(SessionInstance, _fieldInspectionSystemId);
				}
				if (_fieldInspectionSystem != null)
				{
					if (_fieldInspectionSystem.OID_Long == nOid)
					{
						return _fieldInspectionSystem;
					}
					pRet = _fieldInspectionSystem.InternalFindObjectDeep(nOid);
					if (pRet != null)
					{
						return pRet;
					}
				}
				if (_fieldTheHermesStandardWhisperingConfiguration != null)
				{
					if (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
					{
						return _fieldTheHermesStandardWhisperingConfiguration;
					}
					pRet = _fieldTheHermesStandardWhisperingConfiguration.InternalFindObjectDeep(nOid);
					if (pRet != null)
					{
						return pRet;
					}
				}

				pRet = OnInternalFindObjectDeep(nOid);
				return pRet;
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}



		/// <summary>
		/// Provides fast search for a server object with the specified OID.
		/// </summary>
		/// <param name="nServerObjectId">OID of searched object.</param>
		/// <returns>Found object or NULL if not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			// Widens to long and delegates to the server-object search.
			return this.InternalFindServerObject((long) nServerObjectId);
		}



		/// <summary>
		/// Provides fast search for a server object with the specified OID.
		/// </summary>
		/// <param name="nServerObjectId">OID of searched object.</param>
		/// <returns>Found object or NULL if not found.</returns>
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				ProxyArch.Interfaces.IObject pRet;

				// Matches against the coupler's OID, so it can find the referenced server object
				// before it has been resolved. The instance is resolved only when the OIDs match.
				if (_fieldInspectionSystemId.IsLoaded == true && _fieldInspectionSystemId.OID == nServerObjectId)
				{
					if (_fieldInspectionSystem == null)
					{
						this._fieldInspectionSystem = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.InspectionSystem>(SessionInstance, _fieldInspectionSystemId);
					}
					Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldInspectionSystem.ObjectType);
					return _fieldInspectionSystem;
				}
				// Only the whispering configuration's own server-object search is used here. Its
				// OID is not compared directly, because it is a non-server child.
				if (_fieldTheHermesStandardWhisperingConfiguration != null)
				{
					pRet = _fieldTheHermesStandardWhisperingConfiguration.InternalFindServerObject(nServerObjectId);
					if (pRet != null)
					{
						return pRet;
					}
				}

				pRet = OnInternalFindServerObject(nServerObjectId);
				return pRet;
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}




		/// <summary>
		/// Gets all child server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">If TRUE then only loaded server objects are added.
		/// Else all sub object hierarchies are loaded completely.</param>
		/// <param name="nHierarchyLevel">The level within the hierarchy.
		/// If you want to select all child objects this value must be 0.</param>
		/// <param name="dictServerObjects">This dictionary holds all child server objects
		/// found in the hierarchy.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before anything is recorded. A call with level 0 records the
				// inspection system at level 1 and passes 1 on to its children, which record their
				// own children at 2.
				nHierarchyLevel++;
				// Unresolved references are resolved only when the caller asks for the full
				// hierarchy. With bOnlyIncludeLoaded true, an unresolved reference is skipped.
				if (bOnlyIncludeLoaded == false && _fieldInspectionSystem == null && _fieldInspectionSystemId.IsLoaded == true)
				{
					_fieldInspectionSystem = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.InspectionSystem>(SessionInstance, _fieldInspectionSystemId);
				}
				if (_fieldInspectionSystem != null && _fieldInspectionSystem.IsServerObject == true)
				{
					// The first level recorded for an object is kept. If it is reached again
					// through another path, it is not added a second time, but the walk still goes
					// into its children.
					if (!dictServerObjects.ContainsKey(_fieldInspectionSystem))
					{
						dictServerObjects.Add(_fieldInspectionSystem, nHierarchyLevel);
					}
					_fieldInspectionSystem.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// A resource-object configuration is not walked. Any other configuration is
				// searched for server objects at the same level.
				if (_fieldTheHermesStandardWhisperingConfiguration != null && _fieldTheHermesStandardWhisperingConfiguration.IsResourceObject == false)
				{
					_fieldTheHermesStandardWhisperingConfiguration.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}




		/// <summary>
		/// Gets all sub objects.
		/// </summary>
		/// <param name="childObjects">This list holds all child server and sub objects found in the hierarchy.</param>
		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			try
			{
				// Adds this object first, then the configuration subtree when it is neither a
				// resource object nor a named object, and last whatever the hook adds.
				childObjects.Add(this);
				if (_fieldTheHermesStandardWhisperingConfiguration != null && _fieldTheHermesStandardWhisperingConfiguration.IsResourceObject == false && _fieldTheHermesStandardWhisperingConfiguration.IsNamedObject == false)
				{
					_fieldTheHermesStandardWhisperingConfiguration.InternalGetChildSubObjects(childObjects);
				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}




		/// <summary>
		/// Checks if given object is referenced anywhere in hierarchy non-recursively.
		/// </summary>
		/// <param name="nOid">OID of searched object.</param>
		/// <returns>TRUE if referenced in hierarchy. FALSE otherwise.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// Widens to long and delegates.
			return this.InternalIsReferencedInHierarchy((long) nOid);
		}



		/// <summary>
		/// Checks if given object is referenced anywhere in hierarchy non-recursively.
		/// </summary>
		/// <param name="nOid">OID of searched object.</param>
		/// <returns>TRUE if referenced in hierarchy. FALSE otherwise.</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Checks this object, then the referenced inspection system only if it is already
				// resolved, then the configuration. Unlike the deep search, it never resolves the
				// coupler, so an unresolved reference is not examined.
				if (OID_Long == nOid)
				{
					return true;
				}
				if (_fieldInspectionSystem != null)
				{
					if (_fieldInspectionSystem.OID_Long == nOid)
					{
						return true;
					}
					if (_fieldInspectionSystem.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldTheHermesStandardWhisperingConfiguration != null)
				{
					if (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
					{
						return true;
					}
					if (_fieldTheHermesStandardWhisperingConfiguration.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("InspectionSystemInLine.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion //InternalObject Members
	}
}
