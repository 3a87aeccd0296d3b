/*
 * Client-side proxy for one electrical-verification settings object held by a remote service: five
 * scalar settings and an ordered list of integers, kept as local fields and mirrored to the
 * server. Each property setter calls the service first, inside a transaction scope, then records
 * the old value with the rollback manager and updates the field; IUndo.Undo later writes a
 * recorded value back. Data arrives through LoadData, from the constructors, from Reload or from a
 * base-class load. Server-side changes arrive as create, update and delete notifications. List
 * edits reach the server through five event handlers, and most remote calls share one retry
 * pattern under LockObject, bounded by MaxNumberOfRetryAttempts.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

using ElectricalVerificationHandlingData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling;
using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects

{
	[Serializable]
	public sealed partial class ElectricalVerificationHandling : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		//--declarations-----------------------------
		private bool _fieldVerifyPeriodically = true;
		/// <summary>
		/// The initial value of 10000 matches the DefaultValue attribute on VerificationPeriod,
		/// just as _fieldVerifyPeriodically starts at true to match its attribute; LoadData
		/// overwrites both with the server's values.
		/// </summary>
		private int _fieldVerificationPeriod = unchecked((int)10000);
		private bool _fieldVerifySequential;
		/// <summary>
		/// Stays null until a constructor or LoadData creates it, which is why the find and
		/// traversal methods test it for null. Whether its change events reach the server depends
		/// on which ListProxy constructor built it.
		/// </summary>
		private ListProxy<int> _fieldVerificationSequence;
		private bool _fieldDiscardGrayZoneComponents;
		private bool _fieldDisposeGrayZoneComponentsInRejectBin;

		/// <summary>
		/// Runs after binary deserialization and binds the object to the session reserved for
		/// deserialization first, because the cache step below is skipped when no session is
		/// present.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Add non server object to cache.
			if ((_session != null) && IsResourceObject)
			{
				// Resource objects are registered again in the static non-server cache under their
				// OID, so that lookups after deserialization find this instance.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			// Parent links are restored last, after the object is bound to a session and cached.
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Creates a new object on the server and loads the returned data. Communication and socket
		/// errors are retried. The helpers receive the attempt counter by reference and decide how
		/// far it advances, and the loop stops once the counter reaches MaxNumberOfRetryAttempts.
		/// Any other exception is logged and rethrown.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. " +
				"Please use ElectricalVerificationHandling(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ElectricalVerificationHandling()

		{
			using (new Log4NetRuntimeContextScope("ElectricalVerificationHandling()"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ElectricalVerificationHandling()");
				}

				int i = 0;
				 // The whole retry loop, recovery included, runs under LockObject, so other locked
				 // calls on this object wait until it finishes.
				 lock (LockObject)
				 {
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{

							// When the service is marked dead and no initialization is running,
							// the session is checked or recreated instead of calling the channel,
							// and the next pass tries the call again.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Recreate session and try again
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else
							{								
								// Create returns the data of a new server object, which LoadData
								// copies into the fields. The service is marked alive only after
								// that succeeds, so later calls skip the recovery branch.
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (Exception e)
						{
							// Failures other than communication or socket errors are not retried.
							Logger.DoLog("ElectricalVerificationHandling(): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Takes the same creation path as the parameterless constructor, but on the session given
		/// to the base constructor.
		/// </summary>
		public ElectricalVerificationHandling(Session session): base(session)

		{
			using (new Log4NetRuntimeContextScope("ElectricalVerificationHandling(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ElectricalVerificationHandling()");
				}

				int i = 0;
				 lock (LockObject)
				 {
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{

							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Recreate session and try again
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else
							{								
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("ElectricalVerificationHandling(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Wraps data already fetched from the server as a sub-object of parent. LoadData fills the
		/// fields and the list, and the object is then added to the parent's sub-object cache.
		/// </summary>
		internal ElectricalVerificationHandling(ElectricalVerificationHandlingData data, IObject parent, Session session): base(   session )

		{
			SetParent(parent, true, true);

			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Works like the previous constructor, but also stores the association id that
		/// OnUpdatedAssociation later sends to the server, and passes false as the second SetParent
		/// argument.
		/// </summary>
		internal ElectricalVerificationHandling( ElectricalVerificationHandlingData data, IObject parent, AssociationId aid, Session session ): base( session )

		{
			SetParent(parent, false, true);

			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the object from a create notification. Embedded property updates are applied
		/// before the list exists, which works because ProcessUpdateNotification writes only the
		/// scalar fields. The list then starts empty, bound to the sequence association, with
		/// handlers attached so that edits go to the server.
		/// </summary>
		internal ElectricalVerificationHandling( IObject parent, NotificationCreateSubObject notificationCreate, Session session ): base( session, notificationCreate )

		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.ElectricalVerificationHandling);
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			_fieldVerificationSequence = new ListProxy<int>(SessionInstance, this, AssociationId.ElectricalVerificationHandling_m_spVerificationSequence, false, false);

			_fieldVerificationSequence.ListAdding += OnVerificationSequenceAdding;
			_fieldVerificationSequence.ListRemoving += OnVerificationSequenceRemoving;
			_fieldVerificationSequence.ListClearing += OnVerificationSequenceClearing;
			_fieldVerificationSequence.ListSwapping += OnVerificationSequenceSwapping;
			_fieldVerificationSequence.ListMoving += OnVerificationSequenceMoving;
			// The object is marked loaded without a LoadData call, so a later LoadData on a
			// resource object returns at once.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an empty object for an association of parent without any server call or data
		/// load: only a new sequence list with server-forwarding handlers and the stored
		/// association id.
		/// </summary>
		internal ElectricalVerificationHandling(IObject parent, AssociationId aid, Session session): base(session)

		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.ElectricalVerificationHandling);
			_fieldVerificationSequence = new ListProxy<int>(SessionInstance, this, AssociationId.ElectricalVerificationHandling_m_spVerificationSequence, false, false);

			_fieldVerificationSequence.ListAdding += OnVerificationSequenceAdding;
			_fieldVerificationSequence.ListRemoving += OnVerificationSequenceRemoving;
			_fieldVerificationSequence.ListClearing += OnVerificationSequenceClearing;
			_fieldVerificationSequence.ListSwapping += OnVerificationSequenceSwapping;
			_fieldVerificationSequence.ListMoving += OnVerificationSequenceMoving;
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Data of any other type is ignored silently, so nothing is loaded and no error is raised.
		/// </summary>
		internal override void LoadDataFromBase(ObjectBaseData data)

		{
			ElectricalVerificationHandlingData derivedData = data as ElectricalVerificationHandlingData;

			if (derivedData != null)
			{
				LoadData(derivedData);
			}
		}

		/// <summary>
		/// Copies server data into this proxy under LockObject. On the first load the sequence list
		/// is created and filled item by item. On later loads the list is synchronized with the new
		/// data, or cleared when the data carries no sequence.
		/// </summary>
		internal void LoadData(ElectricalVerificationHandlingData data)

		 {
			lock (LockObject)
			{
				// A resource object that is already loaded is never loaded again, so Reload has no
				// effect on it.
				if (IsLoaded && IsResourceObject)
				{
					// Already loaded
					return;
				}

			Logger.DoLog("Loading ElectricalVerificationHandling with OID: {0}", data.OID_Long);

			// IsLoaded stays false during the copy and becomes true only at the end, so if
			// anything throws before then the object stays marked unloaded.
			IsLoaded = false;
			// A negative OID that has an entry in the session's MapOids is replaced by the mapped
			// value in the data object itself, before SetOid. A negative OID without an entry is
			// kept. Example: with MapOids {-3: 812}, data with OID -3 is stored as 812.
			if (data.OID_Long < 0)
			{
				if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
			}
			SetOid(data.OID_Long);
			base.LoadData(data);

			// Registered as newly created under the final OID, that is, after the mapping above.
			SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// The scalar settings are copied as they are; VerificationPeriod is not checked
				// against its declared range here.
				_fieldVerifyPeriodically = data.VerifyPeriodically;
				_fieldVerificationPeriod = data.VerificationPeriod;
				_fieldVerifySequential = data.VerifySequential;
				_fieldDiscardGrayZoneComponents = data.DiscardGrayZoneComponents;
				_fieldDisposeGrayZoneComponentsInRejectBin = data.DisposeGrayZoneComponentsInRejectBin;
			if (_fieldVerificationSequence == null)
			{
				// A resource object's list has no association id and no handlers attached, so
				// changing it calls none of this class's server methods.
				if (IsResourceObject)
				{
					_fieldVerificationSequence = new ListProxy<int>(SessionInstance, this, false, false);
				}
				else
				{
					_fieldVerificationSequence = new ListProxy<int>(SessionInstance, this, AssociationId.ElectricalVerificationHandling_m_spVerificationSequence, false, false);

					_fieldVerificationSequence.ListAdding += OnVerificationSequenceAdding;
					_fieldVerificationSequence.ListRemoving += OnVerificationSequenceRemoving;
					_fieldVerificationSequence.ListClearing += OnVerificationSequenceClearing;
					_fieldVerificationSequence.ListSwapping += OnVerificationSequenceSwapping;
					_fieldVerificationSequence.ListMoving += OnVerificationSequenceMoving;
				}

				// Each entry maps an item OID to its integer value. Items are added in the
				// dictionary's enumeration order, each keeping its OID.
				if (data.VerificationSequence_Long != null)
				{
					foreach (KeyValuePair<Int64, Int32> item in data.VerificationSequence_Long)
					{
						Int64 itemOid = item.Key;
						_fieldVerificationSequence.AddInternal(item.Value, itemOid);
					}
				}
			}
			else if (data.VerificationSequence_Long != null)
			{
				// On a later load the entries are renumbered by position in enumeration order,
				// each index mapping to a (value, OID) pair. Example: {101: 5, 102: 7} becomes {0:
				// (5, 101), 1: (7, 102)}, which SyncInternalSimple then reconciles with the
				// existing list.
				Dictionary <Int32, KeyValuePair<Int32, Int64>> existingVerificationSequenceData = new Dictionary<Int32, KeyValuePair<int, long>>(data.VerificationSequence_Long.Count);
				Int32 i = 0;
				foreach (KeyValuePair<Int64, Int32> item in data.VerificationSequence_Long)
				{
					existingVerificationSequenceData.Add(i, new KeyValuePair<Int32, Int64>(item.Value, item.Key));
					i++;
				}
				_fieldVerificationSequence.SyncInternalSimple(existingVerificationSequenceData);
			}
			else
			{
				// Data without a sequence empties the existing list.
				_fieldVerificationSequence.ClearInternal();
			}
			if (IsResourceObject)
			{
				// Add object to static non-server object cache
				SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			UpdateObjectType(ObjectType.ElectricalVerificationHandling);

			// OnLoadDataComplete receives the same data once all fields and the list are set,
			// before IsLoaded is switched back to true.
			OnLoadDataComplete(data);
			IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches the current data for this OID, parent and server object and passes it to
		/// LoadData, with the same retry handling as creation. For a loaded resource object
		/// LoadData returns at once, so the fetched data is dropped.
		/// </summary>
		public override void Reload()

		{
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ElectricalVerificationHandling.Reload()");
				}

				int i = 0;
				 lock (LockObject)
				 {
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{

							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Recreate session and try again
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else
							{
								// The OID, the parent id and the server object id together
								// identify this object to the service; Reload_Long receives all
								// three.
								ElectricalVerificationHandlingData data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								LoadData(data);
								SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("ElectricalVerificationHandling.Reload(): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Called by the list when an item is added. It sends the value to the server and returns
		/// the OID the server assigns to the new item. Unlike the property setters, the list
		/// handlers have no retry loop: a failed call throws out of the handler.
		/// </summary>
		private Int64 OnVerificationSequenceAdding(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnVerificationSequenceAdding"))
			{
				Int64 newOid = -1;

				// The channel call runs under LockObject inside the transaction scope. Commit runs
				// after the lock is released and is skipped if the call throws, so the scope is
				// disposed without committing.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
				 lock (LockObject)
				 {
					newOid = GetChannel().VerificationSequenceAdd2_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32)(args.Item));
				 }

				transactionScope.Commit();
				}
				return newOid;
			}

		}

		/// <summary>
		/// The server receives a position, not the value. IndexOf finds the first occurrence, so
		/// removing 4 from [4, 9, 4] sends index 0; if the value is no longer in the list at that
		/// moment, -1 is sent. The return value is always -1.
		/// </summary>
		private Int64 OnVerificationSequenceRemoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnVerificationSequenceRemoving"))
			{
				Int64 newOid = -1;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
				 lock (LockObject)
				 {
						GetChannel().VerificationSequenceRemove_Long(OID_Long, ParentId_Long, ServerObjectId, VerificationSequence.IndexOf((Int32)(args.Item)));
				 }

				transactionScope.Commit();
				}
				return newOid;
			}

		}

		/// <summary>
		/// Clears the server-side list for this object and always returns -1, because no new OID
		/// results.
		/// </summary>
		private Int64 OnVerificationSequenceClearing(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnVerificationSequenceClearing"))
			{
				Int64 newOid = -1;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
				 lock (LockObject)
				 {
						GetChannel().VerificationSequenceClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				 }

				transactionScope.Commit();
				}
				return newOid;
			}

		}

		/// <summary>
		/// Value1 and Value2 from the event arguments are passed to the server unchanged; the
		/// return value is always -1.
		/// </summary>
		private Int64 OnVerificationSequenceSwapping(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnVerificationSequenceSwapping"))
			{
				Int64 newOid = -1;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
				 lock (LockObject)
				 {
					GetChannel().VerificationSequenceSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				 }

				transactionScope.Commit();
				}
				return newOid;
			}

		}

		/// <summary>
		/// Same shape as the swap handler: both event values go to the server unchanged, and -1 is
		/// returned.
		/// </summary>
		private Int64 OnVerificationSequenceMoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnVerificationSequenceMoving"))
			{
				Int64 newOid = -1;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
				 lock (LockObject)
				 {
					GetChannel().VerificationSequenceMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				 }

				transactionScope.Commit();
				}
				return newOid;
			}

		}

		#region Public Properties

		/// <summary>
		/// The getter returns the cached field without contacting the server. The setter ignores an
		/// unchanged value, so no server call and no rollback entry are made. Otherwise it writes
		/// to the server first, then records the previous value with RollbackManager, then updates
		/// the field, all inside one transaction scope.
		/// </summary>
		[Model(true)]
		[DefaultValue(true)]
		[Documentation("Switches the periodical verification on and off. Uses the count in VerificationPeriod.")]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool VerifyPeriodically
		{
			get 
			{
				return _fieldVerifyPeriodically;
			}
				set
			{
				using(new Log4NetRuntimeContextScope("set_bool VerifyPeriodically"))
				{
					//If value has not changed, there is nothing to do...
					if (_fieldVerifyPeriodically.Equals(value))
						return;

					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{


						int i = 0;
						 lock (LockObject)
						 {
							while (i < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{

									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										// Recreate session and try again
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
									}
									else
									{
								GetChannel().set_VerifyPeriodically_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											// The old value must be recorded before the next line
											// overwrites it. If the server call above throws,
											// neither the record nor the field change happens.
											RollbackManager.Set(_fieldVerifyPeriodically, PropertyId.ElectricalVerificationHandling_VerifyPeriodically, this);
								_fieldVerifyPeriodically = value;
										SessionInstance.IsServiceAlive = true;

										// Success leaves the retry loop, and the transaction is
										// committed after the lock is released.
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("ElectricalVerificationHandling:bool VerifyPeriodically: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							}
						}

					// Also reached when all attempts are used up without success; the field then
					// keeps its old value and no rollback entry exists.
					transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Uses the same setter pattern as VerifyPeriodically. RangeValue declares 1 to 9999999,
		/// but the setter passes any int to the server without checking it here.
		/// </summary>
		[Model(true)]
		[Documentation("Determines after which pickup count, the next verification will be executed.")]
		[RangeValue(1, 9999999)]
		[DefaultValue(unchecked((int)10000))]
		[PropertyStereoType(PropertyType.Primitive)]
		public int VerificationPeriod
		{
			get 
			{
				return _fieldVerificationPeriod;
			}
				set
			{
				using(new Log4NetRuntimeContextScope("set_int VerificationPeriod"))
				{
					//If value has not changed, there is nothing to do...
					if (_fieldVerificationPeriod.Equals(value))
						return;

					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{


						int i = 0;
						 lock (LockObject)
						 {
							while (i < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{

									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										// Recreate session and try again
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
									}
									else
									{
								// Server first, rollback record second, field third: the same
								// order as in the other setters, so that a failed call leaves the
								// local state untouched.
								GetChannel().set_VerificationPeriod_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											RollbackManager.Set(_fieldVerificationPeriod, PropertyId.ElectricalVerificationHandling_VerificationPeriod, this);
								_fieldVerificationPeriod = value;
										SessionInstance.IsServiceAlive = true;

										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("ElectricalVerificationHandling:int VerificationPeriod: Got exception!", Logger.LogLevel.Error, e);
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
		/// Uses the same setter pattern, with its own field and its own property id for rollback
		/// and undo.
		/// </summary>
		[Model(true)]
		[DefaultValue(false)]
		[Documentation("Switches the Verification on and off for  the components following a specified sequence, which is stored in VerificationSequence.")]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool VerifySequential
		{
			get 
			{
				return _fieldVerifySequential;
			}
				set
			{
				using(new Log4NetRuntimeContextScope("set_bool VerifySequential"))
				{
					//If value has not changed, there is nothing to do...
					if (_fieldVerifySequential.Equals(value))
						return;

					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{


						int i = 0;
						 lock (LockObject)
						 {
							while (i < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{

									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										// Recreate session and try again
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
									}
									else
									{
								GetChannel().set_VerifySequential_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											RollbackManager.Set(_fieldVerifySequential, PropertyId.ElectricalVerificationHandling_VerifySequential, this);
								_fieldVerifySequential = value;
										SessionInstance.IsServiceAlive = true;

										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("ElectricalVerificationHandling:bool VerifySequential: Got exception!", Logger.LogLevel.Error, e);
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
		/// Exposes the live list object itself and has no setter. Callers change items through the
		/// list, whose handlers forward additions, removals, clears, swaps and moves to the server
		/// when they are attached.
		/// </summary>
		[Model(true)]
		[Documentation("Stores the count of pickups after which a verification will be executed.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.VectorOfLongCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<int> VerificationSequence
		{
			get
			{ 
				return _fieldVerificationSequence;
			}
		}
		/// <summary>
		/// Uses the same cached-getter, server-first setter pattern as the other boolean settings.
		/// </summary>
		[Model(true)]
		[DefaultValue(false)]
		[Documentation("Determines if the components in the gray zone (after the package change, in between two packages) should be used for placing.. e.g.on  tape feeders the tape will be stepped without picking the components.")]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool DiscardGrayZoneComponents
		{
			get 
			{
				return _fieldDiscardGrayZoneComponents;
			}
				set
			{
				using(new Log4NetRuntimeContextScope("set_bool DiscardGrayZoneComponents"))
				{
					//If value has not changed, there is nothing to do...
					if (_fieldDiscardGrayZoneComponents.Equals(value))
						return;

					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{


						int i = 0;
						 lock (LockObject)
						 {
							while (i < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{

									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										// Recreate session and try again
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
									}
									else
									{
								GetChannel().set_DiscardGrayZoneComponents_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											RollbackManager.Set(_fieldDiscardGrayZoneComponents, PropertyId.ElectricalVerificationHandling_DiscardGrayZoneComponents, this);
								_fieldDiscardGrayZoneComponents = value;
										SessionInstance.IsServiceAlive = true;

										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("ElectricalVerificationHandling:bool DiscardGrayZoneComponents: Got exception!", Logger.LogLevel.Error, e);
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
		/// Uses the same setter pattern; the rollback entry is stored under this property's own id.
		/// </summary>
		[Model(true)]
		[DefaultValue(false)]
		[Documentation("Determines whether the components in the gray zone have to be picked and thrown away in the reject bin. Needed for tantals which might cause the tape to catch fire.")]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool DisposeGrayZoneComponentsInRejectBin
		{
			get 
			{
				return _fieldDisposeGrayZoneComponentsInRejectBin;
			}
				set
			{
				using(new Log4NetRuntimeContextScope("set_bool DisposeGrayZoneComponentsInRejectBin"))
				{
					//If value has not changed, there is nothing to do...
					if (_fieldDisposeGrayZoneComponentsInRejectBin.Equals(value))
						return;

					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{


						int i = 0;
						 lock (LockObject)
						 {
							while (i < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{

									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										// Recreate session and try again
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
									}
									else
									{
								GetChannel().set_DisposeGrayZoneComponentsInRejectBin_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											RollbackManager.Set(_fieldDisposeGrayZoneComponentsInRejectBin, PropertyId.ElectricalVerificationHandling_DisposeGrayZoneComponentsInRejectBin, this);
								_fieldDisposeGrayZoneComponentsInRejectBin = value;
										SessionInstance.IsServiceAlive = true;

										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("ElectricalVerificationHandling:bool DisposeGrayZoneComponentsInRejectBin: Got exception!", Logger.LogLevel.Error, e);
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
		/// This value is not cached: every get asks the server. The getter returns null when there
		/// is no session or when no attempt succeeds. The setter has no unchanged-value check,
		/// records no rollback entry and changes no local state, so the VerificationSequence list
		/// is not touched here.
		/// </summary>
		[Model(false)]
		public string VerificationSequenceString
		{
			get 
						{
							using(new Log4NetRuntimeContextScope("get_string VerificationSequenceString"))
							{
				String res = null;
					int i = 0;
				 if ( SessionInstance != null)
				 {
					 lock (LockObject)
					 {
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{

								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									// Recreate session and try again
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								}
								else
								{
							res = GetChannel().get_VerificationSequenceString_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("ElectricalVerificationHandling:string VerificationSequenceString: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				 }
				 return res;
							}
						}
					set 
						{
							using(new Log4NetRuntimeContextScope("set_string VerificationSequenceString"))
							{
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{


						int i = 0;
						 lock (LockObject)
						 {
							while (i < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{

									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										// Recreate session and try again
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
									}
									else
									{
								GetChannel().set_VerificationSequenceString_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										SessionInstance.IsServiceAlive = true;

										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("ElectricalVerificationHandling:string VerificationSequenceString: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							}
						}

					transactionScope.Commit();
					}
				}
			}
		}

		#endregion Public Properties

			// protected methods

	protected override void OnUpdatedAssociation()
	{
		// Sends the stored _aid, cast to int, to the server, using the shared retry handling.
		using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ElectricalVerificationHandling.OnUpdatedAssociation()");
			}

			int i = 0;
			 lock (LockObject)
			 {
				while (i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{

						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// Recreate session and try again
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						}
						else
						{
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;

							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("ElectricalVerificationHandling.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}
	}
	/// <summary>
	/// Looked up from SessionManager for this object's session on every call, by interface type and
	/// name, rather than kept in a field.
	/// </summary>
	private IElectricalVerificationHandling GetChannel()
	{
		return SessionManager.GetChannel<IElectricalVerificationHandling>("IElectricalVerificationHandling", SessionInstance);
	}

	/// <summary>
	/// The service channel itself serves as this object's proxy.
	/// </summary>
	Object IProxy.GetProxy()
	{
		return GetChannel();
	}

	/// <summary>
	/// Create notifications for the sequence association go to the list; all others go to the
	/// custom hook.
	/// </summary>
	internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
	{


		if (notificationCreate.AID_Int == (Int32)AssociationId.ElectricalVerificationHandling_m_spVerificationSequence)
		{
			_fieldVerificationSequence.ProcessCreateNotification(notificationCreate);
		}
		else
		{
			OnCustomProcessCreateNotification(notificationCreate);
		}
	}

	/// <summary>
	/// The list is asked first, and the custom hook only when the list returns false for that OID.
	/// </summary>
	internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
	{
		if (_fieldVerificationSequence.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			return true;

		return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
	}

	/// <summary>
	/// Each packet is routed by property id to SetVersionAndUpdate, together with its version and
	/// new value. The casts unbox, so the boxed value must have exactly the field's type, or an
	/// InvalidCastException is thrown. Ids not listed here go to OnCustomProcessUpdateNotification.
	/// </summary>
	internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
	{
		foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
		{
			int version = packet.Version;

			switch ((PropertyId)packet.PropertyId_Int)
			{
				case PropertyId.ElectricalVerificationHandling_VerifyPeriodically:
				SetVersionAndUpdate(PropertyId.ElectricalVerificationHandling_VerifyPeriodically, version, ref _fieldVerifyPeriodically, (System.Boolean)(packet.NewValue));
					break;
				case PropertyId.ElectricalVerificationHandling_VerificationPeriod:
				SetVersionAndUpdate(PropertyId.ElectricalVerificationHandling_VerificationPeriod, version, ref _fieldVerificationPeriod, (System.Int32)(packet.NewValue));
					break;
				case PropertyId.ElectricalVerificationHandling_VerifySequential:
				SetVersionAndUpdate(PropertyId.ElectricalVerificationHandling_VerifySequential, version, ref _fieldVerifySequential, (System.Boolean)(packet.NewValue));
					break;
				case PropertyId.ElectricalVerificationHandling_DiscardGrayZoneComponents:
				SetVersionAndUpdate(PropertyId.ElectricalVerificationHandling_DiscardGrayZoneComponents, version, ref _fieldDiscardGrayZoneComponents, (System.Boolean)(packet.NewValue));
					break;
				case PropertyId.ElectricalVerificationHandling_DisposeGrayZoneComponentsInRejectBin:
				SetVersionAndUpdate(PropertyId.ElectricalVerificationHandling_DisposeGrayZoneComponentsInRejectBin, version, ref _fieldDisposeGrayZoneComponentsInRejectBin, (System.Boolean)(packet.NewValue));
					break;
				default:
					OnCustomProcessUpdateNotification(packet);
					break;
			}
		}
	}

		// public methods

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// The int overload widens the id to long without loss and delegates.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Wraps InternalFindObject with logging. The finally block logs whether an object was
		/// found even when the search throws; retVal is still null in that case.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject retVal = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ElectricalVerificationHandling[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				retVal = InternalFindObject(nOid);
				return retVal;
			}
			catch (Exception e)
			{
				Logger.DoLog("ElectricalVerificationHandling.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Logger.DoLog("ElectricalVerificationHandling[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("ElectricalVerificationHandling[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Same wrapper as FindObject, around the deep search.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{

				IObject retVal = null;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ElectricalVerificationHandling[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}

				try
				{
					retVal = InternalFindObjectDeep(nOid);
					return retVal;
				}
				catch (Exception e)
				{
					Logger.DoLog("ElectricalVerificationHandling.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					if (retVal != null)
					{
						Logger.DoLog("ElectricalVerificationHandling[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("ElectricalVerificationHandling[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}
			}
		}

		/// <summary>
		/// The null check comes before the try because the finally block reads
		/// dictServerObjects.Count.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary <ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ElectricalVerificationHandling[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}

				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception e)
				{
					Logger.DoLog("ElectricalVerificationHandling.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					Logger.DoLog("ElectricalVerificationHandling[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}



			}
		}

		/// <summary>
		/// Fills childObjects through InternalGetChildSubObjects, logging and rethrowing any
		/// failure.
		/// </summary>
		public override void GetChildSubObjects( List<IObject> childObjects)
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
				Logger.DoLog("ElectricalVerificationHandling.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}

		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Same logging wrapper, around the search by server object id.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject retVal = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ElectricalVerificationHandling[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				retVal = InternalFindServerObject(nServerObjectId);
				return retVal;
			}
			catch (Exception e)
			{
				Logger.DoLog("ElectricalVerificationHandling.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Logger.DoLog("ElectricalVerificationHandling[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("ElectricalVerificationHandling[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// The result is logged in finally; on an exception the logged value is the false that
		/// retVal started with.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{

				bool retVal = false;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ElectricalVerificationHandling[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}

				try
				{
					retVal = InternalIsReferencedInHierarchy(nOid);
					return retVal;
				}
				catch (Exception e)
				{
					Logger.DoLog("ElectricalVerificationHandling.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					Logger.DoLog("ElectricalVerificationHandling[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
				}
			}
		}
		/// <summary>
		/// Reverses one recorded property change by writing the stored value straight into the
		/// field, with no server call. Example: after VerificationPeriod changed from 10000 to 500,
		/// the record holds 10000, and Undo sets the field back to 10000. Unknown ids go to
		/// OnCustomUndo.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only entry 0 is read; any further entries in the operation are ignored.
			UndoProperty prop = operation[0];
			PropertyId pid = prop.Id;
			Object value = prop.Value;

			switch (pid)
			{
				case PropertyId.ElectricalVerificationHandling_VerifyPeriodically:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldVerifyPeriodically.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
						object oldValue = _fieldVerifyPeriodically;
						// The cast unboxes, so the recorded value must be a boxed bool; the same
						// holds for the int and bool cases below.
						_fieldVerifyPeriodically = (System.Boolean)(value);
						value = oldValue;
						break;
					}
				case PropertyId.ElectricalVerificationHandling_VerificationPeriod:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldVerificationPeriod.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
						object oldValue = _fieldVerificationPeriod;
						_fieldVerificationPeriod = (System.Int32)(value);
						value = oldValue;
						break;
					}
				case PropertyId.ElectricalVerificationHandling_VerifySequential:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldVerifySequential.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
						object oldValue = _fieldVerifySequential;
						_fieldVerifySequential = (System.Boolean)(value);
						value = oldValue;
						break;
					}
				case PropertyId.ElectricalVerificationHandling_DiscardGrayZoneComponents:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldDiscardGrayZoneComponents.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
						object oldValue = _fieldDiscardGrayZoneComponents;
						_fieldDiscardGrayZoneComponents = (System.Boolean)(value);
						value = oldValue;
						break;
					}
				case PropertyId.ElectricalVerificationHandling_DisposeGrayZoneComponentsInRejectBin:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldDisposeGrayZoneComponentsInRejectBin.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
						object oldValue = _fieldDisposeGrayZoneComponentsInRejectBin;
						_fieldDisposeGrayZoneComponentsInRejectBin = (System.Boolean)(value);
						value = oldValue;
						break;
					}
				default:
					value = OnCustomUndo(pid, value);
					break;
			}

		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)   
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Search order: this object, then the list itself, then anything inside the list, then
		/// OnInternalFindObject. The first match wins.
		/// </summary>
		public override IObject InternalFindObject(long nOid)   
		{
			try
			{
				IObject retVal = null;

				if (OID_Long == nOid)
				{
					return this;
				}

				if (_fieldVerificationSequence != null)
				{
					if (_fieldVerificationSequence.OID_Long == nOid)
					{
						return _fieldVerificationSequence;
					}
					retVal = ((InternalIObject)_fieldVerificationSequence).InternalFindObject(nOid);

					if (retVal != null)
					{
						return retVal;
					}

				}

				retVal = OnInternalFindObject(nOid);

				return retVal;
			}
			catch(Exception e)
			{
				Logger.DoLog("ElectricalVerificationHandling.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)   
		{
			return InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Uses the same order as InternalFindObject, but searches inside the list with its deep
		/// variant.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)   
		{
			try
			{
				IObject retVal = null;

				if (OID_Long == nOid)
				{
					return this;
				}
				if (_fieldVerificationSequence != null)
				{
					if (_fieldVerificationSequence.OID_Long == nOid)
					{
						return _fieldVerificationSequence;
					}
					retVal = ((InternalIObject)_fieldVerificationSequence).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}

				}
				retVal = OnInternalFindObjectDeep(nOid);

				return retVal;
			}
			catch(Exception e)
			{
				Logger.DoLog("ElectricalVerificationHandling.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// This object's own ids are not compared here; only the list and the custom hook are
		/// searched.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{

				 IObject retVal = null;


				if (_fieldVerificationSequence != null)
				{
					retVal = ((InternalIObject)_fieldVerificationSequence).InternalFindServerObject(nServerObjectId);

					if (retVal != null)
					{
						return retVal;
					}

				}

				retVal = OnInternalFindServerObject(nServerObjectId);

				return retVal;
			}
			catch(Exception e)
			{
				Logger.DoLog("ElectricalVerificationHandling.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary <ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Children sit one level below the caller. Example: called with level 0, both the
				// list and the custom hook receive level 1.
				nHierarchyLevel++;


				if (_fieldVerificationSequence != null)
				{
					// A resource list is skipped, so its server objects are not collected.
					if (!_fieldVerificationSequence.IsResourceObject)
					{
						((InternalIObject)_fieldVerificationSequence).InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}


				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception e)
			{
				Logger.DoLog("ElectricalVerificationHandling.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so childObjects ends up in
				// parent-first order.
				childObjects.Add(this);


				if (_fieldVerificationSequence != null)
				{
					// The list is skipped when it is a resource or a named object.
					if (!_fieldVerificationSequence.IsResourceObject && !_fieldVerificationSequence.IsNamedObject)
					{
						((InternalIObject)_fieldVerificationSequence).InternalGetChildSubObjects(childObjects);
					}


				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception e)
			{
				Logger.DoLog("ElectricalVerificationHandling.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Returns true if nOid is this object, the list, anything inside the list, or whatever the
		/// custom hook reports.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{

				if (OID_Long == nOid)
				{
					return true;
				}

				if (_fieldVerificationSequence != null)
				{
					if (_fieldVerificationSequence.OID_Long == nOid)
					{
						return true;
					}

					if (((InternalIObject)_fieldVerificationSequence).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}

				}


				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception e)
			{
				Logger.DoLog("ElectricalVerificationHandling.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

	}
}
