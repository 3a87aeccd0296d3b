/*
 * Client-side proxy for a head object held by a remote service. Property reads of
 * HeadPositionIndex, OmitHead and Segments return local state filled by LoadData, while writes,
 * segment-list edits and queries go to a service channel fetched on each call. Nearly every remote
 * call uses one pattern: under LockObject, loop while the retry count is below
 * MaxNumberOfRetryAttempts, skip the call while the service is marked down, call the channel, mark
 * it alive and break. Communication and socket errors go to ReliableChannelHelper with the
 * counter; other exceptions are logged and rethrown. Writes run in a TransactionScope and record
 * the old value in RollbackManager so IUndo.Undo can swap it back. Server notifications update the
 * same fields, and the Find and GetChild methods walk the segment list and the resolved static
 * head.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ProxyMethods;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Extensions;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Class AttachableHead
    [Serializable]
    public sealed partial class AttachableHead : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields

        /// <summary>
        /// Segment list proxy. It stays null until LoadData or one of the notification or
        /// association constructors builds it. Whether it carries the segments association id and
        /// the five change handlers depends on IsResourceObject at the moment it is built.
        /// </summary>
        private ListProxy<Segment> _fieldSegments;
        /// <summary>
        /// Cache of the resolved referenced object. LoadData resets it to null. The getter fills it
        /// from the object cache or the channel. The Find and GetChild walks see it only after it
        /// has been resolved.
        /// </summary>
        private StaticAttachableHead _fieldStaticAttachableHead;
        /// <summary>
        /// Local copy of HeadPositionIndex. LoadData, the setter after a successful remote call,
        /// update notifications and Undo all write it.
        /// </summary>
        private int _fieldHeadPositionIndex;
        private bool _fieldOmitHead;
        /// <summary>
        /// Holds the OID of the referenced static head apart from the resolved object. The
        /// reference itself is readonly, but SetOID changes the stored id: LoadData and the setter
        /// write new ids, and clearing the reference writes 0.
        /// </summary>
        private readonly Coupler _fieldStaticAttachableHeadId = new Coupler();

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new remote object seeded with initial data, using the session that the
        /// parameterless base constructor provides. Only arguments that have a value are copied
        /// into the contract object; the others keep the contract's defaults. For example, (head,
        /// null, true) sends the head's OID and OmitHead true, and leaves HeadPositionIndex as the
        /// contract sets it.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AttachableHead(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AttachableHead(StaticAttachableHead objStaticAttachableHead, int? nHeadPositionIndex, bool? bOmitHead)
        {
            using (new Log4NetRuntimeContextScope("AttachableHead"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AttachableHead(objStaticAttachableHead==null?0:objStaticAttachableHead.OID,nHeadPositionIndex,bOmitHead)");
                }

                // Commit is reached whenever the retry loop ends without a rethrown exception.
                // That includes the case where the retries run out and nothing was created.
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = 0;

                    lock (LockObject)
                    {
                        // Inside this loop, numberOfRetries changes only through the ref arguments
                        // passed to the ReliableChannelHelper calls. The loop therefore ends
                        // through break after a successful call, through a rethrown exception, or
                        // when those helpers raise the counter to the limit.
                        while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session marks the service as down and is not
                                // initializing, the remote call is skipped in favour of the alive
                                // check. The loop then starts over.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                    continue;
                                }
                                var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead();

                                if (objStaticAttachableHead != null)
                                    data.StaticAttachableHead_Long = objStaticAttachableHead.OID_Long;

                                if (nHeadPositionIndex != null)
                                    data.HeadPositionIndex = nHeadPositionIndex.Value;

                                if (bOmitHead != null)
                                    data.OmitHead = bOmitHead.Value;



                                // The server's returned data, not the local arguments, fills the
                                // fields through LoadData. The service is flagged alive only after
                                // the create and the load have both succeeded.
                                LoadData(GetChannel().CreateWithInitialData(data));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Anything other than a communication or socket error is not
                                // retried. It is logged and rethrown, so the transaction scope is
                                // disposed without Commit.
                                Logger.DoLog("AttachableHead(ProxyBiz.StaticAttachableHead objStaticAttachableHead,int? nHeadPositionIndex,bool? bOmitHead): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Same creation path as the obsolete overload. Here the given session is handed to the
        /// base, so SessionInstance, the channel and the transaction all use that session.
        /// </summary>
        public AttachableHead(StaticAttachableHead objStaticAttachableHead, int? nHeadPositionIndex, bool? bOmitHead, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("AttachableHead"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AttachableHead(objStaticAttachableHead==null?0:objStaticAttachableHead.OID,nHeadPositionIndex,bOmitHead)");
                }

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = 0;

                    lock (LockObject)
                    {
                        while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                    continue;
                                }
                                var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead();

                                if (objStaticAttachableHead != null)
                                    data.StaticAttachableHead_Long = objStaticAttachableHead.OID_Long;

                                if (nHeadPositionIndex != null)
                                    data.HeadPositionIndex = nHeadPositionIndex.Value;

                                if (bOmitHead != null)
                                    data.OmitHead = bOmitHead.Value;



                                LoadData(GetChannel().CreateWithInitialData(data));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("AttachableHead(ProxyBiz.StaticAttachableHead objStaticAttachableHead,int? nHeadPositionIndex,bool? bOmitHead, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Called only from InitSegments, after its transaction has committed.
        /// </summary>
        private void OnInitSegmentsBusinessRuleCheck()
		{
            BusinessRuleReload();
        }

        /// <summary>
        /// SessionInstance must be set first, because the cache registration below reads _session.
        /// Only resource objects are put into the static non-server cache, keyed by their OID.
        /// Parent links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
            {
                //Cache instance
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Creates an empty remote object through Create() and loads what the server returns.
        /// Unlike the overloads that take initial data, it opens no transaction scope.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AttachableHead(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AttachableHead()
        {
            using (new Log4NetRuntimeContextScope("AttachableHead()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AttachableHead()");
                }

                int numberOfRetries = 0;

                lock (LockObject)
                {
                    while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                continue;
                            }
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AttachableHead(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Session-bound form of the empty create. Its retry and error handling match the other
        /// constructors.
        /// </summary>
        public AttachableHead(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("AttachableHead(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AttachableHead()");
                }

                int numberOfRetries = 0;

                lock (LockObject)
                {
                    while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                continue;
                            }
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AttachableHead(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps data that already exists on the server under a parent, with no remote call. The
        /// steps run in order: set the parent, load the data, then register in the parent's
        /// server-object sub-object cache.
        /// </summary>
        internal AttachableHead(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            this.SetParent(parent, true, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the previous internal constructor, but the parent is set with a different first
        /// flag and the association id is stored after loading.
        /// </summary>
        internal AttachableHead(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead data, IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
			this.SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the object from a create notification instead of LoadData. Any update packets
        /// embedded in the notification are applied before _fieldSegments exists. The segment list
        /// is then created with its handlers, and the object is marked loaded without an OID
        /// mapping or a LoadData pass.
        /// </summary>
        internal AttachableHead(IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            this.SetParent(parent, false, true);
            UpdateObjectType(ObjectType.AttachableHead);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

			this._fieldSegments = new ListProxy<Segment>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.AttachableHead_m_spSegments, false, false);
			this._fieldSegments.ListAdding += OnSegmentsAdding;
			this._fieldSegments.ListRemoving += OnSegmentsRemoving;
			this._fieldSegments.ListClearing += OnSegmentsClearing;
			this._fieldSegments.ListSwapping += OnSegmentsSwapping;
			this._fieldSegments.ListMoving += OnSegmentsMoving;
			
			this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds a placeholder under a parent for the given association. No data is loaded: the
        /// segment list starts empty with handlers attached, the association id is kept, and the
        /// object counts as loaded.
        /// </summary>
        internal AttachableHead(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            this.SetParent(parent, false, true);
            UpdateObjectType(ObjectType.AttachableHead);

			this._fieldSegments = new ListProxy<Segment>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.AttachableHead_m_spSegments, false, false);
			this._fieldSegments.ListAdding += OnSegmentsAdding;
			this._fieldSegments.ListRemoving += OnSegmentsRemoving;
			this._fieldSegments.ListClearing += OnSegmentsClearing;
			this._fieldSegments.ListSwapping += OnSegmentsSwapping;
			this._fieldSegments.ListMoving += OnSegmentsMoving;

			this._aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
	
		#endregion

        #region Methods

        /// <summary>
        /// Data of any other type fails the cast and is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var localData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead;
            if (localData != null)
			{
				LoadData(localData);
			}
	    }

		/// <summary>
		/// Copies server data into the proxy under LockObject. It maps a temporary OID, registers
		/// the object in the caches, copies the primitives, builds or synchronises the segment
		/// list, and resets the static-head reference so it is resolved again later.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead data)
		{
			lock (LockObject)
			{
				// A resource object that is already loaded is never refreshed here. That is why
				// Reload has no local effect on such objects.
				if (this.IsLoaded && this.IsResourceObject)
				{
					return;
				}
			
				Logger.DoLog("Loading AttachableHead with OID: {0}", data.OID_Long);
			
				// IsLoaded stays false for the whole load and turns true only on the last line. If
				// an exception is thrown part way through, it remains false.
				this.IsLoaded = false;

				//Find new oid from mapping if a new object was sent to the SPI and received a different oid from there.
				if (data.OID_Long < 0)
				{
					// A negative OID can be replaced through the session's map, and the incoming
					// data object itself is changed. For example, if MapOids maps -5 to 1200, both
					// data.OID_Long and this object's OID become 1200. A negative OID that is not
					// in the map is kept as it is.
					if (this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
					{
						data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
					}
				}

				this.SetOid(data.OID_Long);
				base.LoadData(data);

				this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

				this._fieldHeadPositionIndex = data.HeadPositionIndex;

				this._fieldOmitHead = data.OmitHead;

				// On the first load the list is created and filled. On later loads the existing
				// list is synchronised so that Segment instances already held by callers are
				// reused.
				if (this._fieldSegments == null)
				{
					// A resource object's list has no association id and no change handlers. Edits
					// to that list are therefore not sent to the channel by this class.
					if (this.IsResourceObject)
					{
						this._fieldSegments = new ListProxy<Segment>(SessionInstance, this, false, false);
					}
					else
					{
						this._fieldSegments = new ListProxy<Segment>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.AttachableHead_m_spSegments, false, false);
						this._fieldSegments.ListAdding += OnSegmentsAdding;
						this._fieldSegments.ListRemoving += OnSegmentsRemoving;
						this._fieldSegments.ListClearing += OnSegmentsClearing;
 						this._fieldSegments.ListSwapping += OnSegmentsSwapping;
						this._fieldSegments.ListMoving += OnSegmentsMoving;
					}

					// If the first load brings null Segments, the new list simply stays empty.
					if (data.Segments != null)
					{
						foreach (var dataSegments in data.Segments)
						{
							var newValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment, Business.Objects.Segment>(SessionInstance, dataSegments, this._fieldSegments, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.AttachableHead_m_spSegments);
							this._fieldSegments.AddInternal(newValue);
						}
					}
				}
				else
				{
					if (data.Segments != null)
					{
						// GetNewIndexesAndObjects maps positions in data.Segments to existing
						// Segment objects. At those positions the existing object is reloaded; at
						// the others a Segment is fetched or created. For example, with three
						// incoming segments and matches at 0 and 2, position 1 is newly obtained,
						// and SyncInternal receives three items in server order.
						var indexes = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment, Business.Objects.Segment>(this._fieldSegments, data.Segments);
						var newValues = new List<Business.Objects.Segment>(data.Segments.Count);

						int localIndex = 0;

						foreach (var dataSegments in data.Segments)
						{
							Business.Objects.Segment value = null;

							if (indexes.ContainsKey(localIndex))
							{
								value = indexes[localIndex];
								value.LoadData(dataSegments);
							}
							else
							{
								value = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment, Business.Objects.Segment>(SessionInstance, dataSegments, this._fieldSegments, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.AttachableHead_m_spSegments);
							}

							newValues.Add(value);

							localIndex++;
						}

						this._fieldSegments.SyncInternal(newValues);
					}
					else
					{
						// On a reload, null Segments empties the existing list. On the first load,
						// null leaves the new list empty.
						this._fieldSegments.ClearInternal();
					}
				}

				// Only the referenced OID is taken from the data. The resolved object is dropped,
				// and the next getter call looks it up again.
				this._fieldStaticAttachableHeadId.SetOID(data.StaticAttachableHead_Long, this.SessionInstance);
				this._fieldStaticAttachableHead = null;

                // A resource object is registered in the static non-server cache as well as the
                // newly-created cache filled above.
                if (this.IsResourceObject)
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }


				UpdateObjectType(ObjectType.AttachableHead);

				// The completion hook runs while IsLoaded is still false.
				OnLoadDataComplete(data);

				this.IsLoaded = true;
			}
		}
		/// <summary>
		/// Fetches the current server state by OID, parent id and server object id, then hands it
		/// to LoadData inside the retry loop. No transaction is opened because nothing is written.
		/// </summary>
		public override void Reload()
		{
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting AttachableHead.Reload()");
				}

				int numberOfRetries = 0;

				lock (LockObject)
				{
					while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
								continue;
							}
							var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData( data );
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("AttachableHead.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		#endregion

        #region Handling collection changes in client

        /// <summary>
        /// Runs when an item is added to a non-resource segment list. It checks that the item
        /// belongs to the same session, then sends the segment's OID to the service. It always
        /// returns -1. There is no retry loop, so a communication error propagates and Commit is
        /// skipped.
        /// </summary>
        private long OnSegmentsAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnSegmentsAdding"))
            {
                long newOid = -1;

				using (var transactionScope = new TransactionScope( SessionInstance ))
				{
					ValidateObjectSessionInstances(args.Item);

					lock (LockObject)
					{
						this.GetChannel().SegmentsAdd_Long( this.OID_Long, this.ParentId_Long, this.ServerObjectId, ((Segment)args.Item).OID_Long );
					}

					transactionScope.Commit();				
				}

                return newOid;
            }
        }

        /// <summary>
        /// The position is looked up in Segments while the handler runs, so it reflects the list
        /// before the item leaves it. The service receives that index, not the segment's OID.
        /// </summary>
        private long OnSegmentsRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnSegmentsRemoving"))
            {
                long newOid = -1;

				using (var transactionScope = new TransactionScope( SessionInstance ))
				{
					lock (LockObject)
					{
						this.GetChannel().SegmentsRemove_Long( this.OID_Long, this.ParentId_Long, this.ServerObjectId, this.Segments.IndexOf((Segment)args.Item) );
					}

					transactionScope.Commit();				
				}

                return newOid;
            }
        }

        /// <summary>
        /// Clears the whole server-side list in one call, inside its own transaction; the return
        /// value is always -1.
        /// </summary>
        private long OnSegmentsClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnSegmentsClearing"))
            {
                long newOid = -1;

				using (var transactionScope = new TransactionScope( SessionInstance ))
				{
					lock (LockObject)
					{
						this.GetChannel().SegmentsClear_Long( this.OID_Long, this.ParentId_Long, this.ServerObjectId );
					}

					transactionScope.Commit();				
				}

                return newOid;
            }
        }

        /// <summary>
        /// Value1 and Value2 are forwarded unchanged as the two swap positions. No local check is
        /// made.
        /// </summary>
        private long OnSegmentsSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnSegmentsSwapping"))
            {
                long newOid = -1;
                
                using (var transactionScope = new TransactionScope( SessionInstance ))
                {
                    lock (LockObject)
                    {
						this.GetChannel().SegmentsSwap_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return newOid;
            }
        }
        /// <summary>
        /// Value1 and Value2 are forwarded unchanged to the move call, in the same order the list
        /// supplied them.
        /// </summary>
        private long OnSegmentsMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnSegmentsMoving"))
            {
                long newOid = -1;
                
                using (var transactionScope = new TransactionScope( SessionInstance ))
                {
                    lock (LockObject)
                    {
						this.GetChannel().SegmentsMove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return newOid;
            }
        }
        #endregion

        #region Properties

        ///<summary>
		/// A segment is a detachable part of a head that contains a nozzle, which picks up and places a component at a specific point and at a specific angle.  This object property links to the Segment Collection.
		/// Type: ListProxy&lt;Segment&gt;
		///</summary>
		
		[Documentation(@"A segment is a detachable part of a head that contains a nozzle, which picks up and places a component at a specific point and at a specific angle.  This object property links to the Segment Collection.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [CollectionType("Segment", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.SegmentCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		[Model(true)]
		public ListProxy<Segment> Segments
		{
			// Returns the list instance itself. Changes made through it trigger the handlers above
			// unless the list was built for a resource object.
			get
			{
				return this._fieldSegments;
			}
		}

		///<summary>
		/// Links to StaticAttachableHead, containing the operating range of a particular head type.
		/// Type: StaticAttachableHead
		///</summary>
		
		[Documentation(@"Links to StaticAttachableHead, containing the operating range of a particular head type.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Reference)]
		[Model(true)]
		public StaticAttachableHead StaticAttachableHead
		{
			// Resolves the reference lazily in three steps: the field already holding an object,
			// then the session's object cache by the coupler's OID, then the channel. The
			// service-alive check runs before any of them, so even a cached value waits for the
			// alive check while the service is marked down.
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.StaticAttachableHead StaticAttachableHead"))
				{
					int numberOfRetries = 0;

					lock (LockObject)
					{
						while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
									continue;
								}

								if (this._fieldStaticAttachableHead != null)
								{
									break;
								}

								// The cache lookup runs only when the coupler holds a loaded id. A
								// miss leaves the field null and falls through to the remote fetch
								// below.
								if (this._fieldStaticAttachableHeadId.IsLoaded)
								{
									this._fieldStaticAttachableHead = SessionInstance.ObjectCache.GetSubObject<StaticAttachableHead>(this._fieldStaticAttachableHeadId.OID, true);
								}

								// The service is asked when the coupler has no id or the cache had
								// no object. For example, with id 42 loaded but absent from the
								// cache, the channel is called and its result is cached in the
								// field.
								if (this._fieldStaticAttachableHeadId.IsEmpty || this._fieldStaticAttachableHead == null)
								{
									var data = GetChannel().get_StaticAttachableHeadNi_Long(OID_Long, ParentId_Long, ServerObjectId);

									SessionInstance.IsServiceAlive = true;

									// Make sure the data object is not null - can happen if there is a null pointer for the object in the SPI instance.
									if (data != null)
									{
										this._fieldStaticAttachableHeadId.SetOID(data.OID_Long, this.SessionInstance);
										this._fieldStaticAttachableHead = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticAttachableHead, StaticAttachableHead>(SessionInstance, data, this, this.ServerParentNamed);
									}
								}
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("AttachableHead:ProxyBiz.StaticAttachableHead StaticAttachableHead: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
	
					return this._fieldStaticAttachableHead;
				}
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.StaticAttachableHead StaticAttachableHead"))
				{
					// Returns without a remote call when the value equals the resolved object, or
					// when both the stored id and the value are empty. A value that equals the
					// target but has not yet been resolved still causes a remote call.
					if ((this._fieldStaticAttachableHead != null && this._fieldStaticAttachableHead.Equals(value)) || (!this._fieldStaticAttachableHeadId.IsLoaded && value == null))
						return;

                    // Checks the new value against this object's session before any transaction is
                    // opened.
                    ValidateObjectSessionInstances(value);
				
					using (var transactionScope = new TransactionScope( SessionInstance ))
					{
						int numberOfRetries = 0;

						lock (LockObject)
						{
							while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
										continue;
									}

									if (value != null)
									{
										// An object that has no server identity yet, with a
										// negative OID and ServerObjectId 0, is addressed through
										// the target's ServerObjectId instead of its own.
										if (OID_Long < 0 && ServerObjectId == 0)
										{
											GetChannel().set_StaticAttachableHeadRef_Long(OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long);
										}
										else
										{
											GetChannel().set_StaticAttachableHeadRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
										}
										this._fieldStaticAttachableHeadId.SetOID(value.OID_Long, this.SessionInstance);

										// The previously resolved object, which may be null, is
										// recorded before the field is replaced. This is the value
										// IUndo.Undo restores.
										this.RollbackManager.Set(this._fieldStaticAttachableHead, PropertyId.AttachableHead_StaticAttachableHead, this);
										this._fieldStaticAttachableHead = value;
									}
									else
									{
										// Clearing uses a separate channel call and stores id 0 in
										// the coupler.
										GetChannel().set_StaticAttachableHead_Long(OID_Long, ParentId_Long, ServerObjectId);
										this._fieldStaticAttachableHeadId.SetOID(0, this.SessionInstance);

										this.RollbackManager.Set(this._fieldStaticAttachableHead, PropertyId.AttachableHead_StaticAttachableHead, this);

										// The old static head is also detached from the named
										// server parent, when there is one, before the field is
										// cleared.
										if (this.ServerParentNamed != null)
										{
											this.ServerParentNamed.RemoveSubObject(this._fieldStaticAttachableHead);
										}
										this._fieldStaticAttachableHead = null;
									}

									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("AttachableHead:ProxyBiz.StaticAttachableHead StaticAttachableHead: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}

		///<summary>
		/// Index pointing to an HeadPositionObject in the currently configured static attachable head.This selects e.g. the configured head height.
		/// Type: int
		///</summary>
		
		[Documentation(@"Index pointing to an HeadPositionObject in the currently configured static attachable head.This selects e.g. the configured head height.")]
		[System.ComponentModel.DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		public int HeadPositionIndex
		{
			get
			{
				return this._fieldHeadPositionIndex;
			}
			set
			{
				// The value is forwarded to the service without any range check. The sequence is:
				// remote call, then rollback record, then field update. If the retries run out,
				// the field keeps its old value while the transaction still commits.
				using (new Log4NetRuntimeContextScope("set_int HeadPositionIndex"))
				{
					if (this._fieldHeadPositionIndex.Equals(value))
						return;
				
					using (var transactionScope = new TransactionScope( SessionInstance ))
					{
						int numberOfRetries = 0;

						lock (LockObject)
						{
							while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
										continue;
									}
						
							        GetChannel().set_HeadPositionIndex_Long(OID_Long, ParentId_Long, ServerObjectId, value);
	
                                    this.RollbackManager.Set(this._fieldHeadPositionIndex, PropertyId.AttachableHead_HeadPositionIndex, this);
									this._fieldHeadPositionIndex = value;

						

									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("AttachableHead:int HeadPositionIndex: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}

		///<summary>
		/// Omits a placement head. The optimizer won't assign any placement position to the head and won't assign any fiducial measurement to the PCB Camera mounted on the heads gantry. This can be used to deactivate a head on the station in case of e.g.. enduring maintenance operations.
		/// Type: bool
		///</summary>
		
		[Documentation(@"Omits a placement head. The optimizer won't assign any placement position to the head and won't assign any fiducial measurement to the PCB Camera mounted on the heads gantry. This can be used to deactivate a head on the station in case of e.g.. enduring maintenance operations.")]
		[System.ComponentModel.DefaultValue(false)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		public bool OmitHead
		{
			get
			{
				return this._fieldOmitHead;
			}
			set
			{
				// The same write sequence as HeadPositionIndex: an unchanged value returns at
				// once, and otherwise the remote call comes before the rollback record and the
				// field update.
				using (new Log4NetRuntimeContextScope("set_bool OmitHead"))
				{
					if (this._fieldOmitHead.Equals(value))
						return;
				
					using (var transactionScope = new TransactionScope( SessionInstance ))
					{
						int numberOfRetries = 0;

						lock (LockObject)
						{
							while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
										continue;
									}
						
							        GetChannel().set_OmitHead_Long(OID_Long, ParentId_Long, ServerObjectId, value);
	
                                    this.RollbackManager.Set(this._fieldOmitHead, PropertyId.AttachableHead_OmitHead, this);
									this._fieldOmitHead = value;

						

									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("AttachableHead:bool OmitHead: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}
		[Model(false)]
		public bool SupportsOmit
		{
			// Not cached: every read goes to the service. It yields false when SessionInstance is
			// null or the retries run out before a successful call.
			get
			{
				using (new Log4NetRuntimeContextScope("get_bool SupportsOmit"))
				{
					var result = (bool)false;
					int numberOfRetries = 0;

					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
										continue;
									}
        
						        	result = GetChannel().get_SupportsOmit_Long(OID_Long, ParentId_Long, ServerObjectId);
        
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("AttachableHead:bool SupportsOmit: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					return result;
				}
			}
		}
		[Model(false)]
		public bool IsAnySegmentFixed
		{
			// Queried remotely on every read, like SupportsOmit. False is also the result when
			// there is no session or no call succeeds.
			get
			{
				using (new Log4NetRuntimeContextScope("get_bool IsAnySegmentFixed"))
				{
					var result = (bool)false;
					int numberOfRetries = 0;

					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
										continue;
									}
        
						        	result = GetChannel().get_IsAnySegmentFixed_Long(OID_Long, ParentId_Long, ServerObjectId);
        
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("AttachableHead:bool IsAnySegmentFixed: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					return result;
				}
			}
		}

        #endregion

        #region Other Methods

        /// <summary>
        /// Asks the service for a cube and wraps non-null data through GetOrCreateNonserver, with
        /// this head as the parent. It returns null when the service returns null or the retries
        /// run out. The retry loop has no general catch; other exceptions reach the outer catch,
        /// which logs and rethrows.
        /// </summary>
        public SpatialCube GetTravelRangeCube()
        {
            using (new Log4NetRuntimeContextScope("GetTravelRangeCube_Long"))
            {
                try
                {
                    var result = (SpatialCube)null;
                    var resultData = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube)null;

                    int numberOfRetries = 0;

                    lock (this.LockObject)
                    {
                        while (numberOfRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfRetries);
                                    continue;
                                }

                                resultData = this.GetChannel().GetTravelRangeCube_Long(OID_Long, ParentId_Long, ServerObjectId);

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            }
                        }
                    }

                    if (resultData != null)
                        result = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube, SpatialCube>(SessionInstance, resultData, this, true);
                        
                    return result;

                }
                catch (Exception ex)
                {
                    Logger.DoLog("AttachableHead.GetTravelRangeCube(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Both outputs are set to Undefined first, so they are assigned even if an exception
        /// escapes. After the loop they are overwritten with casts of the integers the service
        /// returned. For example, 2 and 5 become the enum values 2 and 5. If no call succeeds, the
        /// locals are still 0 and the outputs become the enum value 0.
        /// </summary>
        public void GetTravelRangeSelectors(out Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StaticSupportPinPickerTypeTravelRangeSelector /* Int */ pnStaticSupportPinPickerTypeTravelRangeSelector, out Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StaticTableTravelRangeSelector /* Int */ pnStaticTableTravelRangeSelector)
        {
            using (new Log4NetRuntimeContextScope("GetTravelRangeSelectors_Int_Long"))
            {
                try
                {
                    var localPnStaticSupportPinPickerTypeTravelRangeSelector = (int)0;
                    var localPnStaticTableTravelRangeSelector = (int)0;

                    pnStaticSupportPinPickerTypeTravelRangeSelector = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StaticSupportPinPickerTypeTravelRangeSelector.Undefined;
                    pnStaticTableTravelRangeSelector = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StaticTableTravelRangeSelector.Undefined;

                    int numberOfRetries = 0;

                    lock (LockObject)
                    {
                        while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                    continue;
                                }

                                GetChannel().GetTravelRangeSelectors_Int_Long(OID_Long, ParentId_Long, ServerObjectId, out localPnStaticSupportPinPickerTypeTravelRangeSelector, out localPnStaticTableTravelRangeSelector);

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            }
                        }
                    }

                    pnStaticSupportPinPickerTypeTravelRangeSelector = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StaticSupportPinPickerTypeTravelRangeSelector)localPnStaticSupportPinPickerTypeTravelRangeSelector;
                    pnStaticTableTravelRangeSelector = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StaticTableTravelRangeSelector)localPnStaticTableTravelRangeSelector;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("AttachableHead.GetTravelRangeSelectors_Int(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Asks the service to initialise the segments inside a committed transaction, then calls
        /// BusinessRuleReload. The local segment list is not touched directly here.
        /// </summary>
        public void InitSegments()
        {
            using (new Log4NetRuntimeContextScope("InitSegments_Long"))
            {
                try
                {
                    using (var transactionScope = new TransactionScope( SessionInstance ))
                    {
                        int numberOfRetries = 0;

                        lock (LockObject)
                        {
                            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                        continue;
                                    }

                                    GetChannel().InitSegments_Long(OID_Long, ParentId_Long, ServerObjectId);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                                }
                            }
                        }
                        transactionScope.Commit();               
			        }

					// The business-rule reload runs only after the transaction has committed. An
					// exception from the remote call skips it.
					OnInitSegmentsBusinessRuleCheck();
                }
                catch (Exception ex)
                {
                    Logger.DoLog("AttachableHead.InitSegments(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion


        #region SendAssociationChanged method

        /// <summary>
        /// Reports an association change with ServerObjectId in both the first and third argument
        /// positions and the stored association id cast to int. It opens no transaction.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting AttachableHead.OnUpdatedAssociation()");
                }

                int numberOfRetries = 0;

                lock (LockObject)
                {
                    while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                continue;
                            }
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AttachableHead.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion
        
        #region Get Channel

        /// <summary>
        /// A channel is requested from SessionManager by contract name and session on each call, so
        /// every remote call follows the current SessionInstance.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAttachableHead GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAttachableHead>("IAttachableHead", SessionInstance);
        }

        #endregion


        /// <summary>
        /// Exposes the same per-session service channel that this object's own remote calls use.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }



        /// <summary>
        /// Create notifications with association id 7 are handed to the segment list. All others go
        /// to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
			if (notificationCreate.AID_Int == 7)
			{
				this._fieldSegments.ProcessCreateNotification(notificationCreate);
			}
			else
			{
				this.OnCustomProcessCreateNotification(notificationCreate);
			}
        }

        /// <summary>
        /// The segment list is asked first. The custom hook runs only when the list reports that it
        /// did not handle the deletion.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (this._fieldSegments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }



        /// <summary>
        /// Each packet is applied by property id. The reference packet updates both the coupler and
        /// the resolved field from the new OID. The primitive packets cast NewValue to int or bool.
        /// Unknown ids go to the custom hook, and the version is passed along for each handled
        /// property.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (var packet in notificationUpdate.Packets)
            {
                var version = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
					case PropertyId.AttachableHead_StaticAttachableHead:
                    {
						SetVersionAndUpdateReference(PropertyId.AttachableHead_StaticAttachableHead, version, ref this._fieldStaticAttachableHead, this._fieldStaticAttachableHeadId, (long)packet.NewValue);
						break;
                    }
					case PropertyId.AttachableHead_HeadPositionIndex:
                    {
						SetVersionAndUpdate(PropertyId.AttachableHead_HeadPositionIndex, version, ref this._fieldHeadPositionIndex, (int)packet.NewValue);
						break;
                    }
					case PropertyId.AttachableHead_OmitHead:
                    {
						SetVersionAndUpdate(PropertyId.AttachableHead_OmitHead, version, ref this._fieldOmitHead, (bool)packet.NewValue);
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
		/// The int overloads widen the OID to long and delegate, so the results match the long
		/// forms.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return this.FindObject((long)nOid);
		}

		/// <summary>
		/// The start message is written only when debug logging is enabled. The outcome message in
		/// finally is written on every call. After an exception, retVal is still null, so a
		/// not-found message follows the error log.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject retVal = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AttachableHead[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				retVal = this.InternalFindObject(nOid);
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog("AttachableHead.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Logger.DoLog("AttachableHead[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("AttachableHead[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return this.FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same logging shape as FindObject, inside a named log context, and delegating to the deep
		/// search.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject retVal = null;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting AttachableHead[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}

				try
				{
					retVal = this.InternalFindObjectDeep(nOid);
					return retVal;
				}
				catch (Exception ex)
				{
					Logger.DoLog("AttachableHead.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (retVal != null)
					{
						Logger.DoLog("AttachableHead[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("AttachableHead[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}
			}
		}

		/// <summary>
		/// A null dictionary is rejected before any logging. The count of collected objects is
		/// logged in finally, even when the walk throws.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting AttachableHead[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}

				try
				{
					this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception ex)
				{
					Logger.DoLog("AttachableHead.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("AttachableHead[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Validates the list, then delegates; errors are logged and rethrown.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("AttachableHead.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return this.FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Logs start and outcome like FindObject, delegating to InternalFindServerObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject retVal = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AttachableHead[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				retVal = this.InternalFindServerObject(nServerObjectId);
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog("AttachableHead.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Logger.DoLog("AttachableHead[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("AttachableHead[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return this.IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// The returned flag is logged in finally on every call, even after an exception, where it
		/// is still false.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				var retVal = false;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting AttachableHead[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}

				try
				{
					retVal = this.InternalIsReferencedInHierarchy(nOid);
					return retVal;
				}
				catch (Exception ex)
				{
					Logger.DoLog("AttachableHead.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("AttachableHead[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
				}
			}
		}

        #region IUndo Members

        /// <summary>
        /// Only the first item of the operation is used. Its id selects the field to restore from
        /// the recorded value, and unknown ids go to the custom hook. No channel call is made here.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
			var undoItem = operation[0];
			var pid = undoItem.Id;
			var origValue = undoItem.Value;
            switch (pid)
            {
				case PropertyId.AttachableHead_StaticAttachableHead:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldStaticAttachableHead + "] Orig Value = [" + origValue + "].", "Undo");

					// The current static head is detached from its cache and parent unless it is
					// the very instance being restored.
					if (this._fieldStaticAttachableHead != null && !object.ReferenceEquals(this._fieldStaticAttachableHead, origValue))
					{
						this._fieldStaticAttachableHead.RemoveFromSubObjectCacheAndSetParentNull();
					}

					var tempOriginalValue = this._fieldStaticAttachableHead;

    		        this._fieldStaticAttachableHead = (StaticAttachableHead)origValue;

					// A restored non-null head is re-parented to this object and registered again
					// in the sub-object cache.
					if (this._fieldStaticAttachableHead != null)
					{
						this._fieldStaticAttachableHead.SetParent(this, false, true);
						this._fieldStaticAttachableHead.AddToServerObjectSubObjectCache( this );
					}

					origValue = tempOriginalValue;

                    break;
                }
				case PropertyId.AttachableHead_HeadPositionIndex:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldHeadPositionIndex + "] Orig Value = [" + origValue + "].", "Undo");

    		        var tempOriginalValue = this._fieldHeadPositionIndex;

    		        this._fieldHeadPositionIndex = (int)origValue;

	    	        origValue = tempOriginalValue;

                    break;
                }
				case PropertyId.AttachableHead_OmitHead:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldOmitHead + "] Orig Value = [" + origValue + "].", "Undo");

    		        var tempOriginalValue = this._fieldOmitHead;

    		        this._fieldOmitHead = (bool)origValue;

	    	        origValue = tempOriginalValue;

                    break;
                }
                default:
                {
					origValue = OnCustomUndo(pid, origValue);

                    break;
                }
            }
        }

        #endregion

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return this.InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Searches in a fixed order: this object, then the segment list itself and its contents,
		/// then the resolved static head and its contents, then the hook. The static head is
		/// searched only if it was already resolved, because the field is read without the getter.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			IObject retVal;

			try
			{
				if (this.OID_Long == nOid)
				{
					retVal = this;
					return retVal;
				}

				IObject objectToReturn = null;
                
				if (this._fieldSegments != null)
				{
					if (this._fieldSegments.OID_Long == nOid)
					{
						retVal = this._fieldSegments;
						return retVal;
					}

					objectToReturn = ((InternalIObject)this._fieldSegments).InternalFindObject(nOid);
					if (objectToReturn != null)
					{
						retVal = objectToReturn;
						return retVal;
					}
				}
                
				if (this._fieldStaticAttachableHead != null)
				{
					if (this._fieldStaticAttachableHead.OID_Long == nOid)
					{
						retVal = this._fieldStaticAttachableHead;
						return retVal;
					}

					objectToReturn = ((InternalIObject)this._fieldStaticAttachableHead).InternalFindObject(nOid);
					if (objectToReturn != null)
					{
						retVal = objectToReturn;
						return retVal;
					}
				}

				objectToReturn = OnInternalFindObject(nOid);
				retVal = objectToReturn;
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog("AttachableHead.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return this.InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same order as InternalFindObject, but each child is asked for its deep search.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject retVal = null;

				if (this.OID_Long == nOid)
				{
					return this;
				}

                if (this._fieldSegments != null)
                {
                    if (this._fieldSegments.OID_Long == nOid)
                    {
                        return this._fieldSegments;
                    }

                    retVal = ((InternalIObject)this._fieldSegments).InternalFindObjectDeep(nOid);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }

                if (this._fieldStaticAttachableHead != null)
                {
                    if (this._fieldStaticAttachableHead.OID_Long == nOid)
                    {
                        return this._fieldStaticAttachableHead;
                    }

                    retVal = ((InternalIObject)this._fieldStaticAttachableHead).InternalFindObjectDeep(nOid);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }

                retVal = OnInternalFindObjectDeep(nOid);

				
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog("AttachableHead.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return this.InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// This object's own ids are not compared. Only the segment list, the resolved static head
		/// and the hook are asked.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject retVal = null;

                if (this._fieldSegments != null)
                {
                    retVal = ((InternalIObject)this._fieldSegments).InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }

                if (this._fieldStaticAttachableHead != null)
                {
                    retVal = ((InternalIObject)this._fieldStaticAttachableHead).InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }

                retVal = OnInternalFindServerObject(nServerObjectId);

				
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog("AttachableHead.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once, before both children, so both receive the same depth.
				// For example, a call at level 2 passes 3 to the segment list and to the static
				// head. Resource objects are skipped.
				nHierarchyLevel++;
                if (this._fieldSegments != null && !this._fieldSegments.IsResourceObject)
                {
                    ((InternalIObject)this._fieldSegments).InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
                }
                if (this._fieldStaticAttachableHead != null && !this._fieldStaticAttachableHead.IsResourceObject)
                {
                    ((InternalIObject)this._fieldStaticAttachableHead).InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("AttachableHead.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children. Resource or named children are not
				// descended into, so their sub-objects are left out.
				childObjects.Add(this);

                if (this._fieldSegments != null && !this._fieldSegments.IsResourceObject && !this._fieldSegments.IsNamedObject)
                {
                    ((InternalIObject)this._fieldSegments).InternalGetChildSubObjects( childObjects );
                }
                if (this._fieldStaticAttachableHead != null && !this._fieldStaticAttachableHead.IsResourceObject && !this._fieldStaticAttachableHead.IsNamedObject)
                {
                    ((InternalIObject)this._fieldStaticAttachableHead).InternalGetChildSubObjects( childObjects );
                }

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("AttachableHead.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return this.InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns true on the first match along the same path as InternalFindObject. The hook
		/// decides only when nothing above matched.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
				{
					return true;
				}

				if (this._fieldSegments != null)
				{
					if (this._fieldSegments.OID_Long == nOid)
					{
						return true;
					}

					if (((InternalIObject)this._fieldSegments).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (this._fieldStaticAttachableHead != null)
				{
					if (this._fieldStaticAttachableHead.OID_Long == nOid)
					{
						return true;
					}

					if (((InternalIObject)this._fieldStaticAttachableHead).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("AttachableHead.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	}
	#endregion Class AttachableHead
}
