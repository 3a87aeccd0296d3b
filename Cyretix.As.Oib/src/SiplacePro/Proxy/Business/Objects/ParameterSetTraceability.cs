/*
 * Keeps a proxy-side copy of a parameter set's three boolean output flags and its list of
 * user-defined strings in step with a remote service, which it reaches through a channel taken
 * from the session. The public constructors ask the service to create a new object and then load
 * the data it returns. The internal constructors build the object under a parent from data, from a
 * create notification or from an association id. Property setters and list-change handlers send
 * each change to the service inside a transaction scope while holding LockObject, and the setters
 * record old values with the rollback manager so that IUndo can restore them. Incoming create,
 * update and delete notifications patch the local state, and the find and hierarchy methods search
 * this object, then its list, then the base-class hooks.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ParameterSetTraceabilityData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetTraceability;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Serializable so the fields can be written out with the object; after deserialization the
	/// IDeserializationCallback hook attaches the object to a session again.
	/// </summary>
	[Serializable]
	public sealed class ParameterSetTraceability : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Local copies of the three flags, which the getters return without a remote call. They
		/// change only through the setters, LoadData, update notifications and Undo.
		/// </summary>
		private bool _fieldProcessDataOutput;
		private bool _fieldSPCDataOutput;
		private bool _fieldVerificationDataOutput;

		/// <summary>
		/// List of user-defined strings. It is null until LoadData or one of the notification or
		/// association constructors creates it. On non-resource objects it carries the association
		/// id and the five change handlers, so edits reach the service; on resource objects
		/// LoadData creates it without them.
		/// </summary>
		private ListProxy<String> _fieldUserDefinedFields;
		
		/// <summary>
		/// Runs after the object graph has been deserialized. The object is bound to
		/// Session.InitializingSessionForDeserialization, resource objects are registered again in
		/// that session's static cache under their OID, and parent links are restored last.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// When that session is null, the object is not put into any cache.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Without a session argument the object uses the SessionInstance supplied by the base
		/// class. Otherwise it behaves like the session constructor: the service creates the object
		/// and LoadData fills this proxy.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ParameterSetTraceability(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ParameterSetTraceability()
		{
			using (new Log4NetRuntimeContextScope("ParameterSetTraceability()"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ParameterSetTraceability()");
				}

				// Only the ReliableChannelHelper calls change retryCount, which they receive by
				// reference. The loop stops once retryCount reaches MaxNumberOfRetryAttempts.
				var retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// If the service is marked down and the session is not initializing,
							// the service is probed instead of called, and the loop tries again.
							// While the session is initializing, the call is attempted even if the
							// service is not marked alive.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								// Create returns the new object's data from the service. The
								// service is marked alive only after LoadData has taken in that
								// data without throwing.
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch (CommunicationException CommException)
						{
							// Communication and socket failures are passed to the helper and the
							// loop goes round again. Any other exception is logged and rethrown,
							// which ends the constructor without a retry.
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException CommException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommException, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("ParameterSetTraceability(): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// The preferred public constructor. The base class binds the given session, then the same
		/// create-and-load retry loop as in the parameterless constructor runs.
		/// </summary>
		public ParameterSetTraceability(Session session)
			: base(session)
		{
			using (new Log4NetRuntimeContextScope("ParameterSetTraceability(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ParameterSetTraceability()");
				}

				var retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch (CommunicationException CommException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException CommException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommException, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("ParameterSetTraceability(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds a sub-object from data already fetched for the parent. The parent is set before
		/// LoadData, and the object joins the parent's sub-object cache only after the data has
		/// given it its OID.
		/// </summary>
		internal ParameterSetTraceability(ParameterSetTraceabilityData data, IObject parent, Session session)
			: base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the previous constructor, except that SetParent gets a different second flag and
		/// the association id is stored in _aid. OnUpdatedAssociation later sends that id to the
		/// service.
		/// </summary>
		internal ParameterSetTraceability(ParameterSetTraceabilityData data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the object from a create notification. The flags are only set here if an update
		/// notification is attached. The list starts empty; later create notifications reach it
		/// through ProcessCreateNotification.
		/// </summary>
		internal ParameterSetTraceability(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{

			SetParent(parent, false, true);

			UpdateObjectType(ObjectType.ParameterSetTraceability);

			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			//Create UserDefinedFields collection does not exist yet.
			_fieldUserDefinedFields = new ListProxy<String>(SessionInstance, this, AssociationId.ParameterSetTraceability_m_spUserDefinedFields, false, false);
			// Each handler forwards one kind of list edit to the service. Only the adding handler
			// returns an OID assigned by the service; the others return -1.
			_fieldUserDefinedFields.ListAdding += OnUserDefinedFieldsAdding;
			_fieldUserDefinedFields.ListRemoving += OnUserDefinedFieldsRemoving;
			_fieldUserDefinedFields.ListClearing += OnUserDefinedFieldsClearing;
			_fieldUserDefinedFields.ListSwapping += OnUserDefinedFieldsSwapping;
			_fieldUserDefinedFields.ListMoving += OnUserDefinedFieldsMoving;

			// IsLoaded is set only after the list exists. Later LoadData calls on a non-resource
			// object still run, and they sync this list instead of creating a new one.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds an empty object for an association, with neither data nor notification. The flags
		/// therefore stay false and the list stays empty, and the id is kept for
		/// OnUpdatedAssociation.
		/// </summary>
		internal ParameterSetTraceability(IObject parent, AssociationId aid, Session session)
			: base(session)
		{

			SetParent(parent, false, true);

			UpdateObjectType(ObjectType.ParameterSetTraceability);

			_fieldUserDefinedFields = new ListProxy<String>(SessionInstance, this, AssociationId.ParameterSetTraceability_m_spUserDefinedFields, false, false);
			_fieldUserDefinedFields.ListAdding += OnUserDefinedFieldsAdding;
			_fieldUserDefinedFields.ListRemoving += OnUserDefinedFieldsRemoving;
			_fieldUserDefinedFields.ListClearing += OnUserDefinedFieldsClearing;
			_fieldUserDefinedFields.ListSwapping += OnUserDefinedFieldsSwapping;
			_fieldUserDefinedFields.ListMoving += OnUserDefinedFieldsMoving;

			_aid = aid;

			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Entry point for base-class code. Data of any other type is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var dataDerived = data as ParameterSetTraceabilityData;
			if (dataDerived != null)
			{
				LoadData(dataDerived);
			}
		}

		/// <summary>
		/// Fills the proxy from a data contract while holding LockObject. The OID is resolved and
		/// set before base.LoadData runs and before the cache registration, so both see the final
		/// OID. IsLoaded stays false during the load and turns true only at the end.
		/// </summary>
		internal void LoadData(ParameterSetTraceabilityData data)
		{
			lock (LockObject)
			{
				// A resource object loads only once; calling again on a loaded resource object
				// changes nothing. A non-resource object reloads on every call.
				if (IsLoaded && IsResourceObject)
				{
					return; //Data is already fetched. No need to re-populate the data.
				}

				Logger.DoLog("Loading ParameterSetTraceability with OID: {0}", data.OID_Long);

				IsLoaded = false;

				// This is for result items that have just been created. On the adapter, they are created in the cache and added to the SoftwareConfigurationData
				// and tied together. The client though, can't tie those together and has to wait for a notification. Now, it needs the 
				// client-assigned OID value to match it up w/ the notification it'll receive. 
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// Example: the client created the item with OID -7 and the session maps -7 to
					// 5012, so data.OID_Long becomes 5012 before SetOid. A negative OID with no
					// map entry stays as it is.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				SetOid(data.OID_Long);

				base.LoadData(data);
				
				// The object is registered in the cache of newly created non-server objects on
				// every load that gets this far.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				_fieldProcessDataOutput = data.ProcessDataOutput;
				_fieldSPCDataOutput = data.SPCDataOutput;
				_fieldVerificationDataOutput = data.VerificationDataOutput;

				// On the first load the list is created and filled with AddInternal, one call per
				// entry with that entry's OID. Later loads keep the same list instance, so its
				// handlers and any outside references stay valid, and only its content is synced.
				if (_fieldUserDefinedFields == null)
				{
					//The list does not exist yet we need to create it.
					if (IsResourceObject)
					{
						// A resource object gets a list with no association id and no change
						// handlers, so edits to that list do not go through the handlers in this
						// class.
						_fieldUserDefinedFields = new ListProxy<String>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldUserDefinedFields = new ListProxy<String>(SessionInstance, this, AssociationId.ParameterSetTraceability_m_spUserDefinedFields, false, false);
						_fieldUserDefinedFields.ListAdding += OnUserDefinedFieldsAdding;
						_fieldUserDefinedFields.ListRemoving += OnUserDefinedFieldsRemoving;
						_fieldUserDefinedFields.ListClearing += OnUserDefinedFieldsClearing;
						_fieldUserDefinedFields.ListSwapping += OnUserDefinedFieldsSwapping;
						_fieldUserDefinedFields.ListMoving += OnUserDefinedFieldsMoving;
					}
					// If the map is null, the new list stays empty.
					if (data.UserDefinedFields_Long != null)
					{
						foreach (KeyValuePair<long, string> kvpair in data.UserDefinedFields_Long)
						{
							long OID = kvpair.Key;
							_fieldUserDefinedFields.AddInternal(kvpair.Value, OID);
						}
					}
				}
				else
				{
					//The list already exists we need to sync it.
					if (data.UserDefinedFields_Long != null)
					{
						// The map from OID to string is turned into a map from position to
						// (string, OID) for SyncInternalSimple, with positions in the order the
						// data enumerates its entries. Example: entries (17,"A") then (42,"B")
						// become 0→("A",17) and 1→("B",42).
						var SimpleList = new Dictionary<int, KeyValuePair<string, long>>(data.UserDefinedFields_Long.Count);
						int index = 0;
						foreach (KeyValuePair<long, string> kvpair in data.UserDefinedFields_Long)
						{
							SimpleList.Add(index, new KeyValuePair<string, long>(kvpair.Value, kvpair.Key));
							index++;
						}
						_fieldUserDefinedFields.SyncInternalSimple(SimpleList);
					}
					else
					{
						// If the map is null on a reload, the existing list is emptied.
						_fieldUserDefinedFields.ClearInternal();
					}
				}

				// A resource object also goes into the static cache, the same cache that
				// OnDeserialization fills.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				UpdateObjectType(ObjectType.ParameterSetTraceability);

				// Runs after the fields and the list have been set, and before IsLoaded turns
				// true.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches fresh data for this object and loads it through LoadData, with the same retry
		/// handling as the constructors. For a resource object that is already loaded, LoadData
		/// returns at once, so Reload leaves it unchanged.
		/// </summary>
		public override void Reload()
		{
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ParameterSetTraceability.Reload()");
				}

				var retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								// The object is addressed by OID, parent id and server object id,
								// the same three values the setters and list handlers use.
								ParameterSetTraceabilityData data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

								LoadData(data);

								SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch (CommunicationException CommException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException CommException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommException, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("ParameterSetTraceability.Reload(): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs when an item is added to the list: sends the string to the service and returns the
		/// OID the service assigns. The channel call runs under LockObject inside a transaction
		/// scope, which is committed only if the call returns. There is no retry loop here, so a
		/// communication exception propagates to the caller.
		/// </summary>
		private Int64 OnUserDefinedFieldsAdding(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnUserDefinedFieldsAdding"))
			{
				var oid = (Int64)(-1);
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						oid = GetChannel().UserDefinedFieldsAdd2_Long(OID_Long, ParentId_Long, ServerObjectId, (string)args.Item);
					}
					transactionScope.Commit();
				}
				return oid;
			}
		}

		/// <summary>
		/// Sends the item's position, as UserDefinedFields.IndexOf reports it, instead of the
		/// string itself. Like the clear, swap and move handlers, it returns -1, because only the
		/// add call gets an OID back.
		/// </summary>
		private Int64 OnUserDefinedFieldsRemoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnUserDefinedFieldsRemoving"))
			{
				var oid = (Int64)(-1);
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().UserDefinedFieldsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, UserDefinedFields.IndexOf((string)args.Item));
					}
					transactionScope.Commit();
				}
				return oid;
			}
		}

		/// <summary>
		/// Clears the service-side list with a single call inside the transaction scope.
		/// </summary>
		private Int64 OnUserDefinedFieldsClearing(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnUserDefinedFieldsClearing"))
			{
				var oid = (Int64)(-1);
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().UserDefinedFieldsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
					}
					transactionScope.Commit();
				}
				return oid;
			}
		}

		/// <summary>
		/// Passes the two values from the change arguments to the service's swap call unchanged.
		/// </summary>
		private Int64 OnUserDefinedFieldsSwapping(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnUserDefinedFieldsSwapping"))
			{
				var oid = (Int64)(-1);
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().UserDefinedFieldsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
					}
					transactionScope.Commit();
				}
				return oid;
			}
		}

		/// <summary>
		/// Passes Value1 and Value2 unchanged to the service's move call, under the same lock and
		/// transaction pattern as the other handlers.
		/// </summary>
		private Int64 OnUserDefinedFieldsMoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnUserDefinedFieldsMoving"))
			{
				var oid = (Int64)(-1);
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().UserDefinedFieldsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
					}
					transactionScope.Commit();
				}
				return oid;
			}
		}


		/// <summary>
		/// The getter returns the cached field. The setter does nothing when the value is
		/// unchanged, making no service call and opening no transaction. Otherwise the service is
		/// updated first, then the old value is recorded for rollback, then the field changes. A
		/// call that throws therefore leaves both the field and the rollback record untouched.
		/// </summary>
		[DefaultValue(false)]
		[Documentation(@"")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool ProcessDataOutput
		{
			get
			{
				return (_fieldProcessDataOutput);
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool ProcessDataOutput"))
				{
					if (_fieldProcessDataOutput.Equals(value))
					{
						return;
					}

					using (var transactionScope = new TransactionScope(SessionInstance))
					{
						var retryCount = 0;
						lock (LockObject)
						{
							// Each failed attempt goes through ReliableChannelHelper, which
							// advances retryCount; if every attempt fails the loop simply ends and the
							// transaction is still committed with the local value unchanged.
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										GetChannel().set_ProcessDataOutput_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										// This must run before the assignment below; otherwise the
										// new value would be recorded as the old one.
										RollbackManager.Set(_fieldProcessDataOutput, PropertyId.ParameterSetTraceability_ProcessDataOutput, this);

										_fieldProcessDataOutput = value;

										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException CommException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException CommException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommException, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("ParameterSetTraceability:bool ProcessDataOutput: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Follows the same pattern as ProcessDataOutput for the SPC flag, with its own service
		/// setter and property id, including the unchanged-value shortcut and the order of call,
		/// rollback record and assignment.
		/// </summary>
		[DefaultValue(false)]
		[Documentation(@"")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool SPCDataOutput
		{
			get
			{
				return (_fieldSPCDataOutput);
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool SPCDataOutput"))
				{
					if (_fieldSPCDataOutput.Equals(value))
					{
						return;
					}

					using (var transactionScope = new TransactionScope(SessionInstance))
					{
						var retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										GetChannel().set_SPCDataOutput_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										RollbackManager.Set(_fieldSPCDataOutput, PropertyId.ParameterSetTraceability_SPCDataOutput, this);

										_fieldSPCDataOutput = value;

										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException CommException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException CommException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommException, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("ParameterSetTraceability:bool SPCDataOutput: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Follows the same pattern as ProcessDataOutput for the verification flag, with its own
		/// service setter and property id.
		/// </summary>
		[DefaultValue(false)]
		[Documentation(@"")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool VerificationDataOutput
		{
			get
			{
				return (_fieldVerificationDataOutput);
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool VerificationDataOutput"))
				{
					if (_fieldVerificationDataOutput.Equals(value))
					{
						return;
					}

					using (var transactionScope = new TransactionScope(SessionInstance))
					{
						var retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										GetChannel().set_VerificationDataOutput_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										RollbackManager.Set(_fieldVerificationDataOutput, PropertyId.ParameterSetTraceability_VerificationDataOutput, this);

										_fieldVerificationDataOutput = value;

										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException CommException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException CommException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommException, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("ParameterSetTraceability:bool VerificationDataOutput: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Read-only: callers edit the list itself. Each edit reaches the service through the
		/// handlers attached when the list was created, except on resource objects, whose list has
		/// none.
		/// </summary>
		[Documentation(@"")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.StringCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<String> UserDefinedFields
		{
			get
			{
				return (_fieldUserDefinedFields);
			}
		}

		/// <summary>
		/// Tells the service that this object's association changed. ServerObjectId is sent as both
		/// the first and third argument, and the stored association id as an Int32. Uses the same
		/// retry loop as the constructors.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ParameterSetTraceability.OnUpdatedAssociation()");
				}

				var retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)_aid);
								SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch (CommunicationException CommException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException CommException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommException, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("ParameterSetTraceability.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Asks SessionManager for the channel on every call, keyed by the interface name and this
		/// object's session.
		/// </summary>
		private IParameterSetTraceability GetChannel()
		{
			return SessionManager.GetChannel<IParameterSetTraceability>("IParameterSetTraceability", SessionInstance);
		}

		/// <summary>
		/// Exposes the channel through IProxy by calling GetChannel again.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		/// <summary>
		/// A create notification whose association number is 1191 goes to the list; any other goes
		/// to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			if (notificationCreate.AID_Int == 1191)
			{
				_fieldUserDefinedFields.ProcessCreateNotification(notificationCreate);
				return;
			}
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// The list gets the first chance to handle a deleted sub-object OID. If it returns true,
		/// nothing else happens; otherwise the custom hook decides.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldUserDefinedFields.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies the packets in order. A known property id goes to SetVersionAndUpdate with the
		/// packet version and the field passed by reference; the bool cast throws
		/// InvalidCastException if NewValue is not a bool. Unknown ids go to the custom hook.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
			{
				int nVersion = notificationUpdatePacket.Version;

				switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
				{
					case PropertyId.ParameterSetTraceability_ProcessDataOutput:
						SetVersionAndUpdate(PropertyId.ParameterSetTraceability_ProcessDataOutput, nVersion, ref _fieldProcessDataOutput, (bool)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ParameterSetTraceability_SPCDataOutput:
						SetVersionAndUpdate(PropertyId.ParameterSetTraceability_SPCDataOutput, nVersion, ref _fieldSPCDataOutput, (bool)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.ParameterSetTraceability_VerificationDataOutput:
						SetVersionAndUpdate(PropertyId.ParameterSetTraceability_VerificationDataOutput, nVersion, ref _fieldVerificationDataOutput, (bool)notificationUpdatePacket.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(notificationUpdatePacket);
						break;
				}
			}					
		}

		/// <summary>
		/// Obsolete int overload; it widens the id to Int64 and gives the same result as the long
		/// overload.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((Int64) nOid);
		}
		/// <summary>
		/// Logging wrapper around InternalFindObject. The finally block logs the outcome even when
		/// an exception escapes; in that case it logs that nothing was found before the exception
		/// is rethrown.
		/// </summary>
		public override IObject FindObject(Int64 nOid)
		{
			IObject iFoundObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ParameterSetTraceability[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				iFoundObject = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("ParameterSetTraceability.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (iFoundObject != null)
				{
					Logger.DoLog("ParameterSetTraceability[{2}].FindObject({0}) found object type: {1}",
						nOid, iFoundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("ParameterSetTraceability[{1}].FindObject({0}) did not find Object",
						nOid, OID_Long);
				}
			}

			return iFoundObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((Int64) nOid);
		}

		/// <summary>
		/// Same wrapper shape as FindObject, around InternalFindObjectDeep and inside a runtime
		/// context scope.
		/// </summary>
		public override IObject FindObjectDeep(Int64 nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject iFoundObject = null;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ParameterSetTraceability[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}

				try
				{
					iFoundObject = InternalFindObjectDeep(nOid);
				}
				catch (Exception e)
				{
					Logger.DoLog("ParameterSetTraceability.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					if (iFoundObject != null)
					{
						Logger.DoLog("ParameterSetTraceability[{2}].FindObjectDeep({0}) found object type: {1}",
							nOid, iFoundObject.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("ParameterSetTraceability[{1}].FindObjectDeep({0}) did not find Object",
							nOid, OID_Long);
					}
				}

				return iFoundObject;
			}
		}

		/// <summary>
		/// dictServerObjects is checked first because the finally block reads its Count for the log
		/// line, so a null dictionary must be rejected before the try block starts.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ParameterSetTraceability[{2}]:GetChildServerObjects({0},{1})",
						bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}

				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception e)
				{
					Logger.DoLog("ParameterSetTraceability.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					Logger.DoLog("ParameterSetTraceability[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
						bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Throws for a null list; otherwise it delegates to InternalGetChildSubObjects and logs
		/// and rethrows any failure.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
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
				Logger.DoLog("ParameterSetTraceability.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((Int64) nServerObjectId);
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject that logs the result in the finally
		/// block in the same way as FindObject.
		/// </summary>
		public override IObject FindServerObject(Int64 nServerObjectId)
		{
			IObject iFoundObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ParameterSetTraceability[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				iFoundObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("ParameterSetTraceability.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (iFoundObject != null)
				{
					Logger.DoLog("ParameterSetTraceability[{2}].FindServerObject({0}) found object type: {1}",
						nServerObjectId, iFoundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("ParameterSetTraceability[{1}].FindServerObject({0}) did not find Object",
						nServerObjectId, OID_Long);
				}
			}

			return iFoundObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((Int64) nOid);
		}

		/// <summary>
		/// Wraps InternalIsReferencedInHierarchy. The finally block logs the result, which stays
		/// false when an exception interrupted the search.
		/// </summary>
		public override bool IsReferencedInHierarchy(Int64 nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				var foundObject = false;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ParameterSetTraceability[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}

				try
				{
					foundObject = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception e)
				{
					Logger.DoLog("ParameterSetTraceability.IsReferencedInHierarchy(): Got exception!",
						Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					Logger.DoLog("ParameterSetTraceability[{2}].IsReferencedInHierarchy({0}) returning: {1}",
						nOid, foundObject, OID_Long);
				}

				return foundObject;
			}
		}

		/// <summary>
		/// Restores one property from the undo operation, reading only its first entry. For the
		/// three flags the stored value is written straight back to the field, with no service call
		/// and no rollback record. Other property ids go to OnCustomUndo. The bool cast throws if
		/// the stored value is not a bool.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty undoProperty = operation[0];
			var nProperty = undoProperty.Id;
			Object oldValue = undoProperty.Value;

			switch (nProperty)
			{
				case PropertyId.ParameterSetTraceability_ProcessDataOutput:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nProperty + "] Value ] [" + _fieldProcessDataOutput + "] Orig Value = [" + oldValue + "].", "Undo");
					var tempProcessDataOutput = _fieldProcessDataOutput;
					_fieldProcessDataOutput = (bool)oldValue;
					oldValue = tempProcessDataOutput;
					break;
				case PropertyId.ParameterSetTraceability_SPCDataOutput:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nProperty + "] Value ] [" + _fieldSPCDataOutput + "] Orig Value = [" + oldValue + "].", "Undo");
					var tempSPCDataOutput = _fieldSPCDataOutput;
					_fieldSPCDataOutput = (bool)oldValue;
					oldValue = tempSPCDataOutput;
					break;
				case PropertyId.ParameterSetTraceability_VerificationDataOutput:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nProperty + "] Value ] [" + _fieldVerificationDataOutput + "] Orig Value = [" + oldValue + "].", "Undo");
					var tempVerificationDataOutput = _fieldVerificationDataOutput;
					_fieldVerificationDataOutput = (bool)oldValue;
					oldValue = tempVerificationDataOutput;
					break;
				default:
					oldValue = OnCustomUndo(nProperty, oldValue);
					break;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((Int64) nOid);
		}
		/// <summary>
		/// Searches this object first, then the list itself, then inside the list, then
		/// OnInternalFindObject. A null list skips straight to the hook. The result is null only
		/// when the hook also finds nothing.
		/// </summary>
		public override IObject InternalFindObject(Int64 nOid)
		{
			IObject iFoundObject;

			try
			{
				if (OID_Long == nOid)
				{
					iFoundObject = this;
					return iFoundObject;
				}
				else
				{
					IObject iFound = null;

					// The list can be null before the first LoadData; then only this object and
					// the hook are checked.
					if (_fieldUserDefinedFields != null)
					{
						if (_fieldUserDefinedFields.OID_Long == nOid)
						{
							iFoundObject = _fieldUserDefinedFields;
							return iFoundObject;
						}
						else
						{
							iFound = ((InternalIObject)_fieldUserDefinedFields).InternalFindObject(nOid);
							if (iFound != null)
							{
								iFoundObject = iFound;
								return iFoundObject;
							}
						}
					}

					iFound = OnInternalFindObject(nOid);
					iFoundObject = iFound;
				}
			}
			catch (Exception e)
			{
				Logger.DoLog("ParameterSetTraceability.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}


			return iFoundObject;

		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((Int64) nOid);
		}
		/// <summary>
		/// Uses the same order as InternalFindObject, but searches inside the list with
		/// InternalFindObjectDeep.
		/// </summary>
		public override IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				IObject iFoundObject = null;

				if (OID_Long == nOid)
				{
					return this;
				}
				else
				{
					if (_fieldUserDefinedFields != null)
					{
						if (_fieldUserDefinedFields.OID_Long == nOid)
						{
							return _fieldUserDefinedFields;
						}
						else
						{
							iFoundObject = ((InternalIObject)_fieldUserDefinedFields).InternalFindObjectDeep(nOid);
							if (iFoundObject != null)
							{
								return iFoundObject;
							}
						}
					}
				}

				iFoundObject = OnInternalFindObjectDeep(nOid);
				return iFoundObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("ParameterSetTraceability.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((Int64) nServerObjectId);
		}
		
		/// <summary>
		/// Checks only the list and then the hook. Unlike the other find methods, it never compares
		/// this object's own OID.
		/// </summary>
		public override IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				IObject iFoundObject = null;

				if (_fieldUserDefinedFields != null)
				{
					iFoundObject = ((InternalIObject)_fieldUserDefinedFields).InternalFindServerObject(nServerObjectId);
					if (iFoundObject != null)
					{
						return iFoundObject;
					}
				}

				iFoundObject = OnInternalFindServerObject(nServerObjectId);
				return iFoundObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("ParameterSetTraceability.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// The level is incremented before descending, so the list and the hook both see one level
		/// deeper: a call with 2 hands them 3. A list that is a resource object is not searched.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
				nHierarchyLevel++;
				if (_fieldUserDefinedFields != null && !_fieldUserDefinedFields.IsResourceObject)
				{
					((InternalIObject)_fieldUserDefinedFields).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("ParameterSetTraceability.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Adds this object first, then the list's sub-objects unless the list is a resource or
		/// named object, then whatever the hook adds. The parent therefore always comes before its
		/// children in childObjects.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				childObjects.Add(this);
				if (_fieldUserDefinedFields != null && !_fieldUserDefinedFields.IsResourceObject && !_fieldUserDefinedFields.IsNamedObject)
				{
					((InternalIObject)_fieldUserDefinedFields).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("ParameterSetTraceability.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((Int64) nOid);
		}

		/// <summary>
		/// Returns true if the OID is this object's, the list's, anywhere inside the list, or if
		/// the hook reports it. Returns false only when all of these fail.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}
				else
				{
					if (_fieldUserDefinedFields != null)
					{
						if (_fieldUserDefinedFields.OID_Long == nOid)
						{
							return true;
						}
						else
						{
							if (((InternalIObject)_fieldUserDefinedFields).InternalIsReferencedInHierarchy(nOid))
							{
								return true;
							}
						}
					}
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("ParameterSetTraceability.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
	}
}
