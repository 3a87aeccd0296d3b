/*
 * Client-side proxy for a printer cleaning profile that holds three cleaning speeds and an ordered
 * list of sweep objects, mirroring an object kept by a remote service reached through a
 * per-session channel. Data enters through LoadData, either from the service (the public
 * constructors and Reload) or from data and notifications passed in by the parent. Property
 * setters and the sweep list's change handlers send each edit to the service first, and only then
 * change local state, recording the old value for rollback where the setters are concerned.
 * Service calls in constructors, Reload, setters and OnUpdatedAssociation share one retry loop
 * that checks whether the session is alive and hands communication errors to a helper. Lookup and
 * hierarchy-walk methods search the object itself, then the sweep list, then overridable hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using AssociationId = Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId;
using ObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using ObjectStereotype = Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype;
using ObjectType = Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType;
using PropertyId = Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId;
using PropertyType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType;
using PrinterCleaningProfileCycloneData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfileCyclone;
using PrinterCleanSweepCycloneData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleanSweepCyclone;
using Log4NetRuntimeContextScope = Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Printer cleaning profile for Cyclone
	/// </summary>
	[Serializable]
    public sealed partial class PrinterCleaningProfileCyclone : NonServerObjectBase, 
        global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		#region Instance Fields

		/// <summary>
		/// Holds the sweep list. It stays null until LoadData, the notification constructor or the
		/// association constructor creates it. The walk and lookup methods check it for null, while
		/// ProcessCreateNotification and ProcessDeleteSubObjectNotification dereference it
		/// directly, so those two rely on one of those paths having run first.
		/// </summary>
		private ListProxy<PrinterCleanSweepCyclone> _fieldSequence;

		#endregion

		/// <summary>
		/// Raised after the object has been deserialized
		/// </summary>
        void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// Binds the object to Session.InitializingSessionForDeserialization before the cache
			// step below, which needs a session to register into.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			
			// Only resource objects are re-entered in the static non-server cache, keyed by
			// OID_Long. If no session is set, registration is skipped but parents are still
			// restored.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			
			// Parent links are restored last, after the session and cache steps have run.
			SetParentsAfterDeserialization();
		}
		#region Defaults

		/// <summary>
		/// These initial speeds match the DefaultValue(70) attributes on the properties. LoadData
		/// and update notifications overwrite them; the association constructor keeps them.
		/// </summary>
		private int _fieldWetCleanSpeed = 70;
		private int _fieldDryCleanSpeed = 70;
		private int _fieldVacuumCleanSpeed = 70;

		#endregion


		#region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterCleaningProfileCyclone(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterCleaningProfileCyclone()
        {
            // Each public constructor asks the service to create a new profile and loads the data
            // it returns. The retry loop ends through break after a successful load, through a
            // rethrown non-communication exception, or when attempts reaches
            // SessionInstance.MaxNumberOfRetryAttempts. Here attempts only changes inside the two
            // helper calls that take it by ref. If the limit is reached first, the constructor
            // returns with LoadData never called, so _fieldSequence stays null.
            using (new Log4NetRuntimeContextScope("PrinterCleaningProfileCyclone()"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting PrinterCleaningProfileCyclone()");

                var attempts = 0;

                // The lock on LockObject covers the whole retry loop, so other locked members of
                // this object wait until creation and loading finish. LoadData takes the same lock
                // again, which C# lock allows on the same thread.
                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session is known to be down and is not initializing, no
                            // service call is made on this pass; ForceCheckAlive gets the attempt
                            // counter instead. While the session is initializing, the call is
                            // attempted even if IsServiceAlive is false.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            }
                            else
                            {
                                // Create returns the new profile's data, which LoadData copies
                                // into this proxy. The session is marked alive only after both
                                // steps succeed.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication and socket failures go to the same helper, which
                            // receives the attempt counter and the session; the loop condition is
                            // then tested again.
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            // Any other exception is logged and rethrown unchanged, ending
                            // construction with no further attempt.
                            Logger.DoLog("PrinterCleaningProfileCyclone(): Got exception!", Logger.LogLevel.Error, exc);

                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Initialized Object Constructor
        /// </summary>
        public PrinterCleaningProfileCyclone(Session session)
			: base(session)
		{
            // Same create-and-load sequence as the parameterless constructor, but with the session
            // the caller passes to the base constructor.
            using (new Log4NetRuntimeContextScope("PrinterCleaningProfileCyclone(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting PrinterCleaningProfileCyclone()");

                var attempts = 0;

                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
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
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("PrinterCleaningProfileCyclone(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);

                            throw;
                        }
                    }
                }
            }
		}

		/// <summary>
		/// Initialized Object from Data Constructor
		/// </summary>
		internal PrinterCleaningProfileCyclone(PrinterCleaningProfileCycloneData data, IObject parent, Session session)
			: base(session)
		{
			// Built from data already supplied by the parent, so no service call is made. The
			// parent link is set first, then LoadData fills the speeds and the list, and finally
			// the object is added to the sub-object cache with the parent passed along.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Initialized Object Constructor
		/// </summary>
		internal PrinterCleaningProfileCyclone(PrinterCleaningProfileCycloneData data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			// Differs from the previous constructor in the second SetParent argument and in
			// storing the association id, which OnUpdatedAssociation sends to the service.
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Initialized Object From Notification
		/// </summary>
		internal PrinterCleaningProfileCyclone(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
			: base (session, notificationCreate)
		{
			// Builds the object from a create notification without calling LoadData. The type is
			// set, any update packets bundled with the notification are applied, and only then is
			// the sweep list created empty with all five change handlers attached.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.PrinterCleaningProfileCyclone);
			
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// The list is tied to the sequence association; each handler subscribed here sends one
			// kind of list change to the channel.
			_fieldSequence = new ListProxy<PrinterCleanSweepCyclone>(SessionInstance, this, AssociationId.PrinterCleaningProfileCyclone_m_spSequence, false, false);
			_fieldSequence.ListAdding += OnSequenceAdding;
			_fieldSequence.ListRemoving += OnSequenceRemoving;
			_fieldSequence.ListClearing += OnSequenceClearing;
			_fieldSequence.ListSwapping += OnSequenceSwapping;
			_fieldSequence.ListMoving += OnSequenceMoving;
			

			// IsLoaded is set directly because LoadData is not part of this path. The object joins
			// the sub-object cache last.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Initialized Object
		/// </summary>
		internal PrinterCleaningProfileCyclone(IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			// Creates an empty profile locally for the given association. The speeds keep their
			// field defaults of 70, the list starts empty with handlers attached, and no service
			// call is made.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.PrinterCleaningProfileCyclone);

			_fieldSequence = new ListProxy<PrinterCleanSweepCyclone>(SessionInstance, this, AssociationId.PrinterCleaningProfileCyclone_m_spSequence, false, false);
			_fieldSequence.ListAdding += OnSequenceAdding;
			_fieldSequence.ListRemoving += OnSequenceRemoving;
			_fieldSequence.ListClearing += OnSequenceClearing;
			_fieldSequence.ListSwapping += OnSequenceSwapping;
			_fieldSequence.ListMoving += OnSequenceMoving;
			

			// The association id is stored before IsLoaded is set and before the cache entry is
			// added.
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);

		}

		#endregion

		/// <summary>
		/// Entry point for base-class code holding a general ObjectBase. Data of any other type is
		/// ignored without an exception.
		/// </summary>
		internal override void LoadDataFromBase(ObjectBase data)
		{
			var printercleaningprofilecycloneData = data as PrinterCleaningProfileCycloneData;
			
			if (printercleaningprofilecycloneData != null)
			{
				LoadData(printercleaningprofilecycloneData);
			}
		}

		/// <summary>
		/// Copies service data into the proxy under LockObject. A resource object that is already
		/// loaded returns at once, so resource objects are filled only once; other objects are
		/// refreshed on every call. IsLoaded is false during the copy and becomes true only at the
		/// very end, so an exception midway leaves it false.
		/// </summary>
		internal void LoadData(PrinterCleaningProfileCycloneData data)
		{
			lock (LockObject)
			{
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				// Logged at every load, not only at debug level like the start messages of the
				// constructors.
				Logger.DoLog("Loading PrinterCleaningProfileCyclone with OID: {0}", data.OID_Long);

				IsLoaded = false;
				
		        // A negative OID that the session has mapped is replaced, in the data object
		        // itself, with the mapped value before use. For example, if MapOids maps -7 to
		        // 4012, data.OID_Long becomes 4012 and SetOid receives 4012. A negative OID with
		        // no mapping is used as it is.
		        if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
		        {
		            data.OID_Long = SessionInstance.MapOids[data.OID_Long];
		        }
				
				SetOid(data.OID_Long);

				// Base data is loaded after the OID is set, and the object is then registered as
				// newly created under that OID.
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				
				// Speeds are copied straight from the data. Unlike the setters, this makes no
				// service call and records nothing for rollback.
				_fieldWetCleanSpeed = data.WetCleanSpeed;
				_fieldDryCleanSpeed = data.DryCleanSpeed;
				_fieldVacuumCleanSpeed = data.VacuumCleanSpeed;



				// The first load creates the list. Later loads reconcile the existing list with
				// the data, so that sweeps already held can keep their instances.
				if (_fieldSequence == null)
				{
					// A resource object's list gets no association id and no change handlers, so
					// edits to it do not trigger the OnSequence service calls.
					if (IsResourceObject)
					{
						
						_fieldSequence = new ListProxy<PrinterCleanSweepCyclone>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldSequence = new ListProxy<PrinterCleanSweepCyclone>(SessionInstance, this, AssociationId.PrinterCleaningProfileCyclone_m_spSequence, false, false);
						_fieldSequence.ListAdding += OnSequenceAdding;
						_fieldSequence.ListRemoving += OnSequenceRemoving;
						_fieldSequence.ListClearing += OnSequenceClearing;
						_fieldSequence.ListSwapping += OnSequenceSwapping;
						_fieldSequence.ListMoving += OnSequenceMoving;
					}

					// On first load, a null Sequence in the data leaves the new list empty.
					// Otherwise, each sweep's data is turned into a proxy bound to the sequence
					// association and added through AddInternal.
					if (data.Sequence != null)
					{
						foreach (PrinterCleanSweepCycloneData subData in data.Sequence)
						{
							// GetOrCreateNonserver receives the list as owner and the sequence
							// association id, the same arguments the reconciliation branch below
							// uses.
							var item = ObjectInstanceHelper.GetOrCreateNonserver<PrinterCleanSweepCycloneData, PrinterCleanSweepCyclone>(SessionInstance, subData, _fieldSequence, AssociationId.PrinterCleaningProfileCyclone_m_spSequence, false);
							_fieldSequence.AddInternal(item, -1);
						}
					}
				}
				else
				{
					// On a later load, GetNewIndexesAndObjects gives a map from positions in
					// data.Sequence to sweeps already in the list. Positions found in the map
					// reuse that instance and reload it from the new data; the rest come from
					// GetOrCreateNonserver. For example, with three sweeps in the data and a map
					// holding positions 0 and 2, those two instances are reloaded in place and
					// position 1 comes from the helper.
					if (data.Sequence != null)
					{
						var indexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<PrinterCleanSweepCycloneData, PrinterCleanSweepCyclone>(_fieldSequence, data.Sequence);

						// newCollection is built in the order of data.Sequence. index counts
						// positions in that order, matching the keys of indexesAndObjects.
						var newCollection = new List<PrinterCleanSweepCyclone>(data.Sequence.Count);
						var index = 0;

						foreach (PrinterCleanSweepCycloneData subData in data.Sequence)
						{
							PrinterCleanSweepCyclone item;

							if (indexesAndObjects.ContainsKey(index))
							{
								item = indexesAndObjects[index];
								item.LoadData(subData);
							}
							else
							{
								item = ObjectInstanceHelper.GetOrCreateNonserver<PrinterCleanSweepCycloneData, PrinterCleanSweepCyclone>(SessionInstance, subData, _fieldSequence, AssociationId.PrinterCleaningProfileCyclone_m_spSequence, false);
							}

							newCollection.Add(item);
							index++;
						}

						// SyncInternal receives the complete new list in one call rather than as
						// separate edits.
						_fieldSequence.SyncInternal(newCollection);
					}
					else
					{
						// A null Sequence on a later load clears the list, whereas on the first
						// load it only leaves the new list empty.
						_fieldSequence.ClearInternal();
					}
				}

				// Resource objects are also put in the static non-server cache after loading.
				// OnDeserialization registers them under the same key, OID_Long.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				
				// The type is set and OnLoadDataComplete runs before IsLoaded turns true, so that
				// hook still sees the object as not loaded.
				UpdateObjectType(ObjectType.PrinterCleaningProfileCyclone);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches current data for this object from the service and passes it to LoadData, with
		/// the same retry and liveness handling as the constructors. For a resource object that is
		/// already loaded, LoadData returns early, so the fetched data is not applied. If the
		/// attempts run out, the object keeps its previous state.
		/// </summary>
		public override void Reload()
		{
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting PrinterCleaningProfileCyclone.Reload()");

                var attempts = 0;

                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            }
                            else
                            {
                                // The request names this object by OID, parent id and server
                                // object id, the same three ids the setters and list handlers
                                // send.
                                var result = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(result);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("PrinterCleaningProfileCyclone.Reload(): Got exception!", Logger.LogLevel.Error, exc);

                            throw;
                        }
                    }
                }
            }
		}

		#region Collection Methods

		/// <summary>
		/// Handler for the list's ListAdding event. First the item's session is validated; then,
		/// under the lock, the service receives the item's OID, all inside a transaction scope.
		/// Unlike the setters there is no retry loop, and any exception leaves the using block
		/// before Commit, so the scope is disposed uncommitted. The method returns -1 in every
		/// case.
		/// </summary>
		private long OnSequenceAdding(object sender, ListChangeArgs args)
		{
            using (new Log4NetRuntimeContextScope("OnSequenceAdding"))
            {
                long retNOid = -1;

                using (var tScope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    
                    lock (LockObject)
                    {
                        // The cast to PrinterCleanSweepCyclone throws InvalidCastException if the
                        // list hands over an item of any other type.
                        GetChannel().SequenceAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((PrinterCleanSweepCyclone) args.Item).OID_Long);
                    }
                    
                    
                    // Commit is reached only after the channel call returns without throwing.
                    tScope.Commit();
                }

                return retNOid;
            }
		}

		/// <summary>
		/// Handler for ListRemoving. The service identifies the removed sweep by its position,
		/// looked up with Sequence.IndexOf when the handler runs, rather than by its OID as in
		/// adding. An exception skips Commit; the return value is -1.
		/// </summary>
		private long OnSequenceRemoving(object sender, ListChangeArgs args)
		{
            using (new Log4NetRuntimeContextScope("OnSequenceRemoving"))
            {
                long retNOid = -1;

                using (var tScope = new TransactionScope(SessionInstance))
                {
                    
                    lock (LockObject)
                    {
                        GetChannel().SequenceRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Sequence.IndexOf((PrinterCleanSweepCyclone) args.Item));
                    }
                    
                    
                    tScope.Commit();
                }

                return retNOid;
            }
		}

		/// <summary>
		/// Handler for ListClearing. The service clears the whole sequence in one call that carries
		/// no item data. It follows the same transaction pattern and -1 return as the other
		/// handlers.
		/// </summary>
		private long OnSequenceClearing(object sender, ListChangeArgs args)
		{
            using (new Log4NetRuntimeContextScope("OnSequenceClearing"))
            {
                long retNOid = -1;

                using (var tScope = new TransactionScope(SessionInstance))
                {
                    
                    lock (LockObject)
                    {
                        GetChannel().SequenceClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    
                    
                    tScope.Commit();
                }

                return retNOid;
            }
		}

		/// <summary>
		/// Handler for ListSwapping. args.Value1 and args.Value2 are passed to the service
		/// unchanged, inside the same transaction pattern.
		/// </summary>
		private long OnSequenceSwapping(object sender, ListChangeArgs args)
		{
            using (new Log4NetRuntimeContextScope("OnSequenceSwapping"))
            {
                long retNOid = -1;

                using (var tScope = new TransactionScope(SessionInstance))
                {
                    
                    lock (LockObject)
                    {
                        GetChannel().SequenceSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    
                    
                    tScope.Commit();
                }

                return retNOid;
            }
		}

		/// <summary>
		/// Handler for ListMoving. Like swapping, it forwards args.Value1 and args.Value2 unchanged
		/// and commits only if the call returns.
		/// </summary>
		private long OnSequenceMoving(object sender, ListChangeArgs args)
		{
            using (new Log4NetRuntimeContextScope("OnSequenceMoving"))
            {
                long retNOid = -1;

                using (var tScope = new TransactionScope(SessionInstance))
                {
                    
                    lock (LockObject)
                    {
                        GetChannel().SequenceMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    
                    
                    tScope.Commit();
                }

                return retNOid;
            }
		}
		#endregion

		#region Properties

		/// <summary>
		///  The sequence of printer clean sweep, which make the full clean process.
		/// </summary>
		[Documentation("")]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		[Model(true)]
        [CollectionType("PrinterCleanSweepCyclone", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PrinterCleanSweepCycloneCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<PrinterCleanSweepCyclone> Sequence
		{
			// Returns the list itself, not a copy. It is null until one of the loading paths has
			// created it.
			get
			{
				return _fieldSequence;
			}
		}

		/// <summary>
		///  Defines the wet clean speed.  Valid values are 10% - 200%  (Machine Parameter: PrinterCleaningProfileCyclone_WetCleanSpeed)
		/// </summary>
		[RangeValue(10, 200)]
		[DefaultValue(70)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int WetCleanSpeed
		{
			get
			{
				return _fieldWetCleanSpeed;
			}
			// Setting an equal value returns at once, with no transaction and no service call.
			// Otherwise the new value goes to the service first; only after that call succeeds is
			// the old value recorded with RollbackManager and the field overwritten. A failed call
			// therefore leaves both the field and the rollback records untouched.
			set
			{
                using (new Log4NetRuntimeContextScope("set_int WetCleanSpeed"))
                {
                    if (_fieldWetCleanSpeed.Equals(value))
                    {
                        return;
                    }
                    // The transaction scope surrounds the whole retry loop. Commit runs after the
                    // loop whether it ended by success or by reaching MaxNumberOfRetryAttempts,
                    // and is skipped only when an exception propagates.
                    using (var tScope = new TransactionScope(SessionInstance))
                    {
                        var attempts = 0;

                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    }
                                    else
                                    {
                                        GetChannel().set_WetCleanSpeed_Long(OID_Long, ParentId_Long,
                                            ServerObjectId, value);
                                        // RollbackManager.Set receives the value from before the
                                        // change, under the property id that IUndo.Undo switches
                                        // on to restore it.
                                        RollbackManager.Set(_fieldWetCleanSpeed,
                                            PropertyId.PrinterCleaningProfileCyclone_WetCleanSpeed, this);
                                        _fieldWetCleanSpeed = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("PrinterCleaningProfileCyclone:int WetCleanSpeed: Got exception!",
                                        Logger.LogLevel.Error, exc);

                                    throw;
                                }
                            }
                        }



                        tScope.Commit();
                    }
                }
			}
		}

		/// <summary>
		///  Defines the dry clean speed.  Valid values are 10% - 200%  (Machine Parameter: PrinterCleaningProfileCyclone_DryCleanSpeed)
		/// </summary>
		[RangeValue(10, 200)]
		[DefaultValue(70)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int DryCleanSpeed
		{
			get
			{
				return _fieldDryCleanSpeed;
			}
			// Same pattern as WetCleanSpeed. Equal values return early, the service call comes
			// before the rollback record and the field write, and Commit follows the loop unless
			// an exception escapes.
			set
			{
                using (new Log4NetRuntimeContextScope("set_int DryCleanSpeed"))
                {
                    if (_fieldDryCleanSpeed.Equals(value))
                    {
                        return;
                    }
                    using (var tScope = new TransactionScope(SessionInstance))
                    {
                        var attempts = 0;

                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    }
                                    else
                                    {
                                        GetChannel().set_DryCleanSpeed_Long(OID_Long, ParentId_Long,
                                            ServerObjectId, value);
                                        // The old dry clean speed is recorded only now, after the
                                        // service has accepted the new one.
                                        RollbackManager.Set(_fieldDryCleanSpeed,
                                            PropertyId.PrinterCleaningProfileCyclone_DryCleanSpeed, this);
                                        _fieldDryCleanSpeed = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("PrinterCleaningProfileCyclone:int DryCleanSpeed: Got exception!",
                                        Logger.LogLevel.Error, exc);

                                    throw;
                                }
                            }
                        }



                        tScope.Commit();
                    }
                }
			}
		}

		/// <summary>
		///  Defines the vacuum clean speed.  Valid values are 10% - 200%  (Machine Parameter: PrinterCleaningProfileCyclone_VacuumCleanSpeed)
		/// </summary>
		[RangeValue(10, 200)]
		[DefaultValue(70)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int VacuumCleanSpeed
		{
			get
			{
				return _fieldVacuumCleanSpeed;
			}
			// Same pattern as the other two speed setters, with its own channel call and property
			// id for rollback and undo.
			set
			{
                using (new Log4NetRuntimeContextScope("set_int VacuumCleanSpeed"))
                {
                    if (_fieldVacuumCleanSpeed.Equals(value))
                    {
                        return;
                    }
                    using (var tScope = new TransactionScope(SessionInstance))
                    {
                        var attempts = 0;

                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    }
                                    else
                                    {
                                        GetChannel().set_VacuumCleanSpeed_Long(OID_Long, ParentId_Long,
                                            ServerObjectId, value);
                                        // The old vacuum clean speed is recorded before the field
                                        // is overwritten, so undo has the previous value.
                                        RollbackManager.Set(_fieldVacuumCleanSpeed,
                                            PropertyId.PrinterCleaningProfileCyclone_VacuumCleanSpeed, this);
                                        _fieldVacuumCleanSpeed = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("PrinterCleaningProfileCyclone:int VacuumCleanSpeed: Got exception!",
                                        Logger.LogLevel.Error, exc);

                                    throw;
                                }
                            }
                        }



                        tScope.Commit();
                    }
                }
			}
		}

		#endregion

		/// <summary>
		/// Tells the service that this object's association changed, sending _aid cast to int. It
		/// uses the same lock, retry loop and error handling as the constructors.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting PrinterCleaningProfileCyclone.OnUpdatedAssociation()");

                var attempts = 0;

                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            }
                            else
                            {
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("PrinterCleaningProfileCyclone.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);

                            throw;
                        }
                    }
                }
            }
        }
		
		/// <summary>
		/// A channel is requested from SessionManager on every call, keyed by the interface name
		/// and this object's session; this class keeps no reference to it.
		/// </summary>
		private IPrinterCleaningProfileCyclone GetChannel()
		{
			return SessionManager.GetChannel<IPrinterCleaningProfileCyclone>("IPrinterCleaningProfileCyclone", SessionInstance);
		}

		#region IProxy Members

		object IProxy.GetProxy()
		{
			// IProxy exposes the same channel that every service call in this class uses.
			return GetChannel();
		}

		#endregion

		/// <summary>
		/// Create notifications for the sequence association go to the sweep list; any other
		/// association id goes to OnCustomProcessCreateNotification.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			switch (notificationCreate.AID_Int)
			{
				
				case (int)AssociationId.PrinterCleaningProfileCyclone_m_spSequence:
				{
					_fieldSequence.ProcessCreateNotification(notificationCreate);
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
			// The sweep list gets the first chance to handle the deleted OID. Only when it reports
			// false is the custom hook asked, and its answer is returned.
			if (_fieldSequence.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true)
			{
				return true;
			}

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Each packet names one property. The three speed ids update their fields through
			// SetVersionAndUpdate with the packet's version, and any other id goes to
			// OnCustomProcessUpdateNotification. Packets are handled in their order in the
			// notification. NewValue is unboxed with an int cast, which throws
			// InvalidCastException if the boxed value is of another type.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				var version = packet.Version;

				switch ((PropertyId) packet.PropertyId_Int)
				{
					
					case PropertyId.PrinterCleaningProfileCyclone_WetCleanSpeed:
					{
						SetVersionAndUpdate(PropertyId.PrinterCleaningProfileCyclone_WetCleanSpeed, version, ref _fieldWetCleanSpeed, (int)packet.NewValue);
						break;
					}
					case PropertyId.PrinterCleaningProfileCyclone_DryCleanSpeed:
					{
						SetVersionAndUpdate(PropertyId.PrinterCleaningProfileCyclone_DryCleanSpeed, version, ref _fieldDryCleanSpeed, (int)packet.NewValue);
						break;
					}
					case PropertyId.PrinterCleaningProfileCyclone_VacuumCleanSpeed:
					{
						SetVersionAndUpdate(PropertyId.PrinterCleaningProfileCyclone_VacuumCleanSpeed, version, ref _fieldVacuumCleanSpeed, (int)packet.NewValue);
						break;
					}
					default:
					{
						OnCustomProcessUpdateNotification(packet);
						break;
					}
				}
			}
		}

        /// <summary>
        /// Uses the OID to find an object.  Example - NamedObject.FindObject(7498).
        /// </summary>
        /// <param name="nOid">OID (Object ID) used to find another related or referenced object.</param>
        /// <returns>Returns an Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject (in C# you typecast the object).</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Obsolete int overload. It widens the OID to long and defers to the long version, so
            // the result is the same.
            return FindObject((long)nOid);
        }

		/// <summary>
		/// Uses the OID to find an object.  Example - NamedObject.FindObject(7498).
		/// </summary>
		/// <param name="nOid">OID (Object ID) used to find another related or referenced object.</param>
		/// <returns>Returns an Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject (in C# you typecast the object).</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
		{
            // Wraps InternalFindObject with logging. The finally block logs the outcome even when
            // the search throws; in that case item is still null, so the not-found message follows
            // the error message.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject item = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting PrinterCleaningProfileCyclone[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
                item = InternalFindObject(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("PrinterCleaningProfileCyclone.FindObject(): Got exception!", Logger.LogLevel.Error, exc);

                throw;
            }
            finally
            {
                if (item != null)
                    Logger.DoLog("PrinterCleaningProfileCyclone[{2}].FindObject({0}) found object type: {1}", nOid, item.GetType().Name, OID_Long);
                else
                    Logger.DoLog("PrinterCleaningProfileCyclone[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }

            return item;
		}

        /// <summary>
        /// Uses the OID to find an object and its children.  Example - NamedObject.FindObjectDeep(7498).
        /// </summary>
        /// <param name="nOid">OID (Object ID) used to find any object within the named objects hierarchy.</param>
        /// <returns>Returns an Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject (in C# you typecast the object).</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Widens the OID to long and defers to the long overload.
            return FindObjectDeep((long)nOid);
        }

		/// <summary>
		/// Uses the OID to find an object and its children.  Example - NamedObject.FindObjectDeep(7498).
		/// </summary>
		/// <param name="nOid">OID (Object ID) used to find any object within the named objects hierarchy.</param>
		/// <returns>Returns an Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject (in C# you typecast the object).</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
            // Logging wrapper around InternalFindObjectDeep, run inside its own log context scope,
            // which FindObject does not open.
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject item = null;

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting PrinterCleaningProfileCyclone[{1}]:FindObjectDeep({0})", nOid, OID_Long);

                try
                {
                    item = InternalFindObjectDeep(nOid);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("PrinterCleaningProfileCyclone.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);

                    throw;
                }
                finally
                {
                    if (item != null)
                        Logger.DoLog("PrinterCleaningProfileCyclone[{2}].FindObjectDeep({0}) found object type: {1}", nOid, item.GetType().Name, OID_Long);
                    else
                        Logger.DoLog("PrinterCleaningProfileCyclone[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }

                return item;
            }
		}
		/// <summary>
		/// Returns all the Server Object Ids in an Hierarchy
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Indicates whether the call should only retrieve loaded objects</param>
		/// <param name="dictServerObjects">Dictionary containing all the Server Object Ids</param>
		/// <param name="nHierarchyLevel">The current hierarchy level</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check comes before logging and the walk because the finally block reads
                // dictServerObjects.Count.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting PrinterCleaningProfileCyclone[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

                try
                {
                    // Results are added to the caller's dictionary, which maps server objects to
                    // hierarchy levels. The finally block logs its total size, which includes any
                    // entries it held before the call.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("PrinterCleaningProfileCyclone.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);

                    throw;
                }
                finally
                {
                    Logger.DoLog("PrinterCleaningProfileCyclone[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
		}

		/// <summary>
		/// Gets all child objects that are not server objects
		/// </summary>
		/// <param name="childObjects">Dictionary containing all the Sub Object Ids</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Unlike the other public walk methods, this one opens no log context scope and logs
			// only on failure.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				// The list is filled by InternalGetChildSubObjects, which adds this object before
				// its descendants.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("PrinterCleaningProfileCyclone.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);

				throw;
			}
		}

        /// <summary>
        /// Uses the OID to find an object beginning with the root of the server object hierarchy, which defines a discrete boundary for SiplacePro actions.  Example - NamedObject.FindServerObject(7498).
        /// </summary>
        /// <param name="nServerObjectId">OID (Object ID) used to find another related or referenced object.</param>
        /// <returns>Returns an Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject (in C# you typecast the object).</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Widens the id to long and defers to the long overload.
            return FindServerObject((long)nServerObjectId);
        }

		/// <summary>
		/// Uses the OID to find an object beginning with the root of the server object hierarchy, which defines a discrete boundary for SiplacePro actions.  Example - NamedObject.FindServerObject(7498).
		/// </summary>
		/// <param name="nServerObjectId">OID (Object ID) used to find another related or referenced object.</param>
		/// <returns>Returns an Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject (in C# you typecast the object).</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject item = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting PrinterCleaningProfileCyclone[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                // Searches below this object through InternalFindServerObject. This profile itself
                // is never returned, since that method does not compare its own OID.
                item = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exc)
            {
                Logger.DoLog("PrinterCleaningProfileCyclone.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);

                throw;
            }
            finally
            {
                if (item != null)
                    Logger.DoLog("PrinterCleaningProfileCyclone[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, item.GetType().Name, OID_Long);
                else
                    Logger.DoLog("PrinterCleaningProfileCyclone[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }

            return item;
		}
		

        /// <summary>
        /// Determines if the object is referenced.
        /// </summary>
        /// <param name="nOid">OID (Object ID) used to find another referenced object.</param>
        /// <returns>Returns a bool.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens the OID to long and defers to the long overload.
            return IsReferencedInHierarchy((long)nOid);
        }

		/// <summary>
		/// Determines if the object is referenced.
		/// </summary>
		/// <param name="nOid">OID (Object ID) used to find another referenced object.</param>
		/// <returns>Returns a bool.</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
            // The result is logged in the finally block, so false is also logged when the check
            // throws.
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool retVal = false;


                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting PrinterCleaningProfileCyclone[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

                try
                {
                    // True when the OID is this object, the sweep list, anything inside the list,
                    // or anything the custom hook reports.
                    retVal = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("PrinterCleaningProfileCyclone.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);

                    throw;
                }
                finally
                {
                    Logger.DoLog("PrinterCleaningProfileCyclone[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
                }

                return retVal;
            }
		}

		#region IUndo Members

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first UndoProperty in the operation is used. Its Id picks the field, and
			// its Value is the old value saved by RollbackManager.Set in a setter.
			UndoProperty up = operation[0];
			PropertyId property = up.Id;
			object oldValue = up.Value;

			switch (property)
			{
				
				// The field is written directly, with no service call and no new rollback record.
				// The unboxing cast requires oldValue to be a boxed int.
				case PropertyId.PrinterCleaningProfileCyclone_WetCleanSpeed:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property + "] Value ] [" + _fieldWetCleanSpeed + "] Orig Value = [" + oldValue + "].", "Undo");

					object tmp = _fieldWetCleanSpeed;
					_fieldWetCleanSpeed = (int) oldValue;
					oldValue = tmp;
					break;
				}
				// Same local restore as for wet clean speed, applied to the dry clean speed field.
				case PropertyId.PrinterCleaningProfileCyclone_DryCleanSpeed:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property + "] Value ] [" + _fieldDryCleanSpeed + "] Orig Value = [" + oldValue + "].", "Undo");

					object tmp = _fieldDryCleanSpeed;
					_fieldDryCleanSpeed = (int) oldValue;
					oldValue = tmp;
					break;
				}
				// Same local restore, applied to the vacuum clean speed field.
				case PropertyId.PrinterCleaningProfileCyclone_VacuumCleanSpeed:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property + "] Value ] [" + _fieldVacuumCleanSpeed + "] Orig Value = [" + oldValue + "].", "Undo");

					object tmp = _fieldVacuumCleanSpeed;
					_fieldVacuumCleanSpeed = (int) oldValue;
					oldValue = tmp;
					break;
				}
				default:
				{
					// Property ids not handled here go to OnCustomUndo together with the stored
					// value.
					oldValue = OnCustomUndo(property, oldValue);
					break;
				}
			}
		}

		#endregion

		#region NonServer Support

        /// <summary>
        /// Internal implementation of FindObject.  Example - NamedObject.InternalFindObject(7498).
        /// </summary>
        /// <param name="nOid">OID (Object ID) used to find another related or referenced object.</param>
        /// <returns>Returns an Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject (in C# you typecast the object).</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens the OID to long and defers to the long overload.
            return InternalFindObject((long)nOid);
        }

		/// <summary>
		/// Internal implementation of FindObject.  Example - NamedObject.InternalFindObject(7498).
		/// </summary>
		/// <param name="nOid">OID (Object ID) used to find another related or referenced object.</param>
		/// <returns>Returns an Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject (in C# you typecast the object).</returns>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// Search order: this object, then the sweep list object itself, then whatever the
				// list finds among its items, then OnInternalFindObject. The first match wins, so
				// a hook result is used only when nothing in the list matches.
				if (OID_Long == nOid)
				{
					return this;
				}


				IObject item = null;

				if (_fieldSequence != null)
				{
					if (_fieldSequence.OID_Long == nOid)
					{
						return _fieldSequence;
					}

					// The list's own OID was checked just before this; its internal search covers
					// the sweeps it holds.
					item = ((InternalIObject)_fieldSequence).InternalFindObject(nOid);
					if (item != null)
					{
						return item;
					}
				}



				item = OnInternalFindObject(nOid);
				return item;
			}
			catch (Exception exc)
			{
				Logger.DoLog("PrinterCleaningProfileCyclone.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);

				throw;
			}
		}

        /// <summary>
        /// Internal implementation of the FindObjectDeep.  Example - NamedObject.InternalFindObjectDeep(7498).
        /// </summary>
        /// <param name="nOid">OID (Object ID) used to find any object within the named objects hierarchy.</param>
        /// <returns>Returns an Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject (in C# you typecast the object).</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widens the OID to long and defers to the long overload.
            return InternalFindObjectDeep((long)nOid);
        }

		/// <summary>
		/// Internal implementation of the FindObjectDeep.  Example - NamedObject.InternalFindObjectDeep(7498).
		/// </summary>
		/// <param name="nOid">OID (Object ID) used to find any object within the named objects hierarchy.</param>
		/// <returns>Returns an Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject (in C# you typecast the object).</returns>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			// Follows the same order as InternalFindObject, but asks the list for its deep search
			// and ends with OnInternalFindObjectDeep.
			try
			{
				IObject item = null;

				if (OID_Long == nOid)
				{
					return this;
				}
				if (_fieldSequence != null)
				{
					if (_fieldSequence.OID_Long == nOid)
					{
						return _fieldSequence;
					}
					item = ((InternalIObject)_fieldSequence).InternalFindObjectDeep(nOid);
					if (item != null)
					{
						return item;
					}
				}





				item = OnInternalFindObjectDeep(nOid);
				return item;
			}
			catch (Exception exc)
			{
				Logger.DoLog("PrinterCleaningProfileCyclone.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);

				throw;
			}
		}

        /// <summary>
        /// Searches within the containment hierarchy for a server object. Example - NamedObject.InternalFindServerObject(7498).
        /// </summary>
        /// <param name="nServerObjectId">OID (Object ID) used to find another related or referenced object.</param>
        /// <returns>Returns an Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject (in C# you typecast the object).</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens the id to long and defers to the long overload.
            return InternalFindServerObject((long)nServerObjectId);
        }

		/// <summary>
		/// Searches within the containment hierarchy for a server object. Example - NamedObject.InternalFindServerObject(7498).
		/// </summary>
		/// <param name="nServerObjectId">OID (Object ID) used to find another related or referenced object.</param>
		/// <returns>Returns an Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject (in C# you typecast the object).</returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject item = null;

                // The object's own OID is not compared here; only the sweep list's search and then
                // OnInternalFindServerObject can produce a result.
                if (_fieldSequence != null)
                {
                    item = ((InternalIObject)_fieldSequence).InternalFindServerObject(nServerObjectId);
                    if (item != null)
                    {
                        return item;
                    }
                }



				item = OnInternalFindServerObject(nServerObjectId);
				return item;
			}
			catch (Exception exc)
			{
				Logger.DoLog("PrinterCleaningProfileCyclone.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);

				throw;
			}
		}

		/// <summary>
		/// Returns all the Server Object Ids in an Hierarchy
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Indicates whether the call should only retrieve loaded objects</param>
		/// <param name="dictServerObjects">Dictionary containing all the Server Object Ids</param>
		/// <param name="nHierarchyLevel">The current hierarchy level</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once before descending, so the list and the hook both
				// receive the caller's value plus one. For example, a call with level 2 passes 3
				// to both.
				nHierarchyLevel++;


				if (_fieldSequence != null)
				{
					// A sweep list that is a resource object is not walked, but the custom hook
					// still runs.
					if (_fieldSequence.IsResourceObject == false)
					{
						((InternalIObject)_fieldSequence).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}



				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("PrinterCleaningProfileCyclone.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);

				throw;
			}
		}


		/// <summary>
		/// Gets all child objects that are not server objects
		/// </summary>
		/// <param name="childObjects">Dictionary containing all the Sub Object Ids</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This profile is added before anything from the list or the hook, so this branch
				// appears in parent-before-child order.
				childObjects.Add(this);

				if (_fieldSequence != null)
				{
					// The list is walked only when it is neither a resource object nor a named
					// object.
					if (_fieldSequence.IsResourceObject == false &&
						_fieldSequence.IsNamedObject == false)
					{
						((InternalIObject)_fieldSequence).InternalGetChildSubObjects(childObjects);
					}
				}



				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("PrinterCleaningProfileCyclone.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);

				throw;
			}
		}

        /// <summary>
        /// Internal implementation of IsReferenced.
        /// </summary>
        /// <param name="nOid">OID (Object ID) used to find another referenced object.</param>
        /// <returns>Returns a bool.</returns>
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens the OID to long and defers to the long overload.
            return InternalIsReferencedInHierarchy((long)nOid);
        }

		/// <summary>
		/// Internal implementation of IsReferenced.
		/// </summary>
		/// <param name="nOid">OID (Object ID) used to find another referenced object.</param>
		/// <returns>Returns a bool.</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Checks run in order: this object's OID, the list's OID, the list's contents,
				// then the hook. True is returned at the first hit.
				if (OID_Long == nOid)
				{
					return true;
				}

	
				if (_fieldSequence != null)
				{
					if (_fieldSequence.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldSequence).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}




				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("PrinterCleaningProfileCyclone.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);

				throw;
			}
		}

		#endregion
	}
}
