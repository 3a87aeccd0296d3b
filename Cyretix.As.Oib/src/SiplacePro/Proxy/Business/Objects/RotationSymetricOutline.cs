/*
 * Acts as a client-side proxy for a rotation-symmetric outline whose state and geometry queries
 * live on a remote service, reached through a channel tied to one session. Contract data reaches
 * LoadData from the public constructors' Create call, from Reload, or from a caller, and LoadData
 * reconciles the interpolation-point list with it in data order; create and update notifications
 * take a separate path. Edits to that list are forwarded to the service by five list-event
 * handlers, each inside a TransactionScope. The constructors, Reload, the four length and radius
 * queries and OnUpdatedAssociation share one pattern: under LockObject, retry up to the session's
 * limit, probe liveness while the service is marked dead, and mark it alive after a success.
 * Lookup and traversal methods check this object, then the list, then overridable hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Sealed non-server proxy that also handles deserialization callbacks, IProxy and IUndo. Its
    /// only declared field is the interpolation-point list. Everything else it exposes is a remote
    /// query, a notification router, or a hierarchy walk over that list followed by hook methods.
    /// </summary>
    [Serializable]
	public sealed class RotationSymetricOutline : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Safe data

        /// <summary>
        /// Backing list for InterpolationPoints, and null until a constructor or LoadData builds
        /// it. The notification and association-id constructors, and LoadData for a non-resource
        /// object, create it with the RotationSymetricOutline_m_spInterpolationPoints association
        /// id and all five change handlers. A resource object gets a list with neither, so edits to
        /// its points are not forwarded by this class.
        /// </summary>
        private ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RotationSymetricInterpolationPoint> _fieldInterpolationPoints;

        #endregion


         
            /// <summary>
            /// Runs once the runtime has rebuilt the object graph. The session is set first because
            /// the next check reads _session; if _session is still null after that, the cache step
            /// is skipped and only the parents are restored. Only a resource object is
            /// re-registered in the static non-server cache under its OID, the same registration
            /// LoadData performs at its end.
            /// </summary>
            void IDeserializationCallback.OnDeserialization(object sender)
            {
                this.SetSessionInstance(Session.InitializingSessionForDeserialization);

                // See the Object.cs implementation of the InternalObjectDeserialized method for details.
                if (this._session != null && this.IsResourceObject)
                {
                    this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }

                // Parent links are restored last, after any cache registration.
                this.SetParentsAfterDeserialization();
            }

         
        /// <summary>
        /// Creates the object on the service through the channel's Create call and loads the
        /// returned data. No session is passed to the base class, so SessionInstance, the channel
        /// and the retry limit come from whatever default the base class provides.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use RotationSymetricOutline(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public RotationSymetricOutline()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting RotationSymetricOutline()");
            }

            int retryCount = 0;
            // The retry loop runs under LockObject. retryCount changes only inside the two helper
            // calls that take it by reference. The loop therefore ends by returning after a
            // successful load, by a rethrown exception, or when those helpers bring the count to
            // MaxNumberOfRetryAttempts; in that last case the constructor completes without
            // LoadData having run.
            lock (this.LockObject)
            {
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check if the SPI Service is alive otherwise there is no need to try to call it.
                        if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                        {
                            // While the session considers the service dead and is not
                            // initializing, no service call is made in this pass. The helper
                            // probes liveness instead and may change retryCount before the loop
                            // tests it again.
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                        }
                        else
                        {
                            // Create returns the new object's contract data, which LoadData turns
                            // into proxy state. The service is flagged alive only after that load
                            // succeeds.
                            LoadData(this.GetChannel().Create());
                            this.SessionInstance.IsServiceAlive = true;
						    return;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        // Communication and socket failures go to the helper together with the
                        // retry counter instead of being rethrown, so the loop may try again.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception type is logged and rethrown at once, which ends the
                        // retries. This catch must stay after the two specific ones.
                        Logger.DoLog("RotationSymetricOutline(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Runs the same create-and-load sequence as the parameterless constructor, but hands the
        /// session to the base class. SessionInstance, the channel and the retry limit therefore
        /// all belong to that session.
        /// </summary>
        public RotationSymetricOutline(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting RotationSymetricOutline(ProxyArch.Session session)");
            }

            int retryCount = 0;
            lock (this.LockObject)
            {
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check if the SPI Service is alive otherwise there is no need to try to call it.
                        if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                        }
                        else
                        {
                            LoadData(this.GetChannel().Create());
                            this.SessionInstance.IsServiceAlive = true;
						    return;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("RotationSymetricOutline(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps contract data already fetched from the service, with no remote call. The parent is
        /// attached before loading. The parent's sub-object cache is updated only after LoadData
        /// has set the OID.
        /// </summary>
        internal RotationSymetricOutline(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricOutline data, IObject parent, Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);

            LoadData(data);
		    this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, but it also records the association id. _aid is
        /// assigned after LoadData and is later sent to the service by OnUpdatedAssociation.
        /// </summary>
        internal RotationSymetricOutline(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricOutline data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);

            LoadData(data);
            _aid = aid;
		    this.AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        /// Builds the object from a create notification without calling the service. Update packets
        /// carried by the notification are applied before the list exists, so they reach only
        /// OnCustomProcessUpdateNotification. The list starts empty, and IsLoaded is set directly
        /// because LoadData never runs on this path.
        /// </summary>
        internal RotationSymetricOutline(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            this.SetParent(parent, false, true);

            this.UpdateObjectType(ObjectType.RotationSymetricOutline);
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

		    // Collections

            _fieldInterpolationPoints = new ListProxy<RotationSymetricInterpolationPoint>(this.SessionInstance, this, AssociationId.RotationSymetricOutline_m_spInterpolationPoints, false, false);
		    // Each of the five kinds of list edit is routed to its own handler, which forwards
		    // that edit to the service.
		    _fieldInterpolationPoints.ListAdding += this.OnInterpolationPointsAdding;
		    _fieldInterpolationPoints.ListRemoving += this.OnInterpolationPointsRemoving;
		    _fieldInterpolationPoints.ListClearing += this.OnInterpolationPointsClearing;
		    _fieldInterpolationPoints.ListSwapping += this.OnInterpolationPointsSwapping;
		    _fieldInterpolationPoints.ListMoving += this.OnInterpolationPointsMoving;
		    IsLoaded = true;
		    this.AddToServerObjectSubObjectCache(parent);
        }

          
            // Just create Object and set AssocationId, but do not propagate to server.
            internal RotationSymetricOutline(IObject parent, AssociationId aid, Session session)
                : base(session)
            {
                this.SetParent(parent, false, true);

                UpdateObjectType(ObjectType.RotationSymetricOutline);

                // The list is wired exactly as in the notification constructor. Unlike that
                // constructor, no update packets are applied here, and the association id is
                // stored for OnUpdatedAssociation.
                _fieldInterpolationPoints = new ListProxy<RotationSymetricInterpolationPoint>(this.SessionInstance, this, AssociationId.RotationSymetricOutline_m_spInterpolationPoints, false, false);
                _fieldInterpolationPoints.ListAdding += this.OnInterpolationPointsAdding;
                _fieldInterpolationPoints.ListRemoving += this.OnInterpolationPointsRemoving;
                _fieldInterpolationPoints.ListClearing += this.OnInterpolationPointsClearing;
                _fieldInterpolationPoints.ListSwapping += this.OnInterpolationPointsSwapping;
                _fieldInterpolationPoints.ListMoving += this.OnInterpolationPointsMoving;
                _aid = aid;

                IsLoaded = true;
                this.AddToServerObjectSubObjectCache(parent);
            }


        /// <summary>
        /// Entry point for base-typed contract data. Data of any other contract type is ignored
        /// without error, and the object is left unchanged.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricOutline rotationSymetricOutline = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricOutline;
            if (rotationSymetricOutline != null)
            {
                LoadData(rotationSymetricOutline);
            }
        }

        /// <summary>
        /// Copies contract data into this proxy under LockObject. IsLoaded is false for the whole
        /// load and becomes true only at the very end, so an exception midway leaves it false. A
        /// resource object that is already loaded returns at once, so later data for it, including
        /// Reload results, is not applied.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricOutline data)
        {
            lock (this.LockObject)
            {
                // The OID is logged before the early-return check, so a load that is skipped still
                // appears in the log.
                Logger.DoLog("Loading RotationSymetricOutline with OID: {0}", data.OID_Long);
                if ((this.IsLoaded == true) && (this.IsResourceObject))
                {
                    return;
                }
                this.IsLoaded = false;

                // A negative OID that has an entry in the session's MapOids is replaced by the
                // mapped value. The replacement is written into data itself, so the caller's
                // contract object changes too. Example: data.OID_Long = -7 with MapOids[-7] = 1200
                // gives SetOid(1200). A value of -7 with no entry stays -7, and positive OIDs are
                // never looked up.
                if ((data.OID_Long < 0) && (this.SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                this.SetOid(data.OID_Long);






                // The base class loads its part first. The object is then registered as newly
                // created in the non-server cache under the OID just set, for resource and
                // non-resource objects alike.
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                #region Process collections
                {

                    // Collections

				    if (this._fieldInterpolationPoints == null)
				    {
					    // First load. A resource object gets a list without association id or
					    // handlers; any other object gets the associated list with all five
					    // handlers attached.
					    if (this.IsResourceObject == true)
					    {
						    this._fieldInterpolationPoints = new ListProxy<RotationSymetricInterpolationPoint>(this.SessionInstance, this, false, false);
					    }
					    else
					    {
						    this._fieldInterpolationPoints = new ListProxy<RotationSymetricInterpolationPoint>(this.SessionInstance, this, AssociationId.RotationSymetricOutline_m_spInterpolationPoints, false, false);
						    this._fieldInterpolationPoints.ListAdding += this.OnInterpolationPointsAdding;
						    this._fieldInterpolationPoints.ListRemoving += this.OnInterpolationPointsRemoving;
						    this._fieldInterpolationPoints.ListClearing += this.OnInterpolationPointsClearing;
						    this._fieldInterpolationPoints.ListSwapping += this.OnInterpolationPointsSwapping;
						    this._fieldInterpolationPoints.ListMoving += this.OnInterpolationPointsMoving;
					    }

					    // Each incoming point is resolved through GetOrCreateNonserver, which
					    // receives the list and association id, and is appended with AddInternal
					    // in data order. A null InterpolationPoints leaves the new list empty.
					    if (data.InterpolationPoints != null)
					    {
						    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint subData in data.InterpolationPoints)
						    {
							    // Create or get the RotationSymetricInterpolationPoint object
							    RotationSymetricInterpolationPoint obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint, RotationSymetricInterpolationPoint>(this.SessionInstance, subData, this._fieldInterpolationPoints, AssociationId.RotationSymetricOutline_m_spInterpolationPoints, false);
							    this._fieldInterpolationPoints.AddInternal(obj);
						    }
					    }
				    }
				    else
				    {
					    if (data.InterpolationPoints != null)
					    {
						    // Later loads reconcile the existing list instead of rebuilding it.
						    // The helper returns existing proxies keyed by the position in the
						    // incoming data where each is reused. Positions without an entry get
						    // an object from GetOrCreateNonserver.
						    Dictionary<long, RotationSymetricInterpolationPoint> newIndexAndObjects =
								CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint, RotationSymetricInterpolationPoint>(this._fieldInterpolationPoints, data.InterpolationPoints);

						    List<RotationSymetricInterpolationPoint> newSyncList = new List<RotationSymetricInterpolationPoint>(data.InterpolationPoints.Count);
						    int sourceindex = 0;
						    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint subData in data.InterpolationPoints)
						    {
							    RotationSymetricInterpolationPoint obj = null;

							    // Example: three incoming points with dictionary keys 0 and 2.
							    // Positions 0 and 2 reuse the existing proxies and reload them
							    // from subData, position 1 is created or fetched, and newSyncList
							    // ends up holding three objects in data order. The int sourceindex
							    // is widened to long for the key lookup.
							    if (newIndexAndObjects.ContainsKey(sourceindex))
							    {
								    // ok we don't have this yet associated: re-use value...
								    obj = (RotationSymetricInterpolationPoint)newIndexAndObjects[sourceindex];
								    obj.LoadData(subData);
							    }
							    else
							    {
								    // Create or get the RotationSymetricInterpolationPoint object
								    obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint, RotationSymetricInterpolationPoint>(this.SessionInstance, subData, this._fieldInterpolationPoints, AssociationId.RotationSymetricOutline_m_spInterpolationPoints, false);
							    }
							    newSyncList.Add(obj);
							    sourceindex++;
						    }

						    // The complete list, in incoming order, is handed to SyncInternal in a
						    // single call after every position has been resolved.
						    this._fieldInterpolationPoints.SyncInternal(newSyncList);
					    }
					    else
					    {
							// No new Items at all. Just empty the old one.
							this._fieldInterpolationPoints.ClearInternal();
					    }
				    }
                }
                #endregion

                // A resource object also goes into the static non-server cache, after its points
                // are loaded; OnDeserialization performs the same registration.
                if (this.IsResourceObject == true)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // Object type, completion hook and IsLoaded are set last, in that order. The hook
                // therefore runs while IsLoaded is still false.
                UpdateObjectType(ObjectType.RotationSymetricOutline);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// This method reload the object attributes data in the server into
        /// the proxy.
        /// <para>
        /// It could be useful if the server state has been set by another
        /// client or by another action the process driven by the current
        /// client. In this case, only the specific attributes are refreshed.
        /// </para>
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting RotationSymetricOutline.Reload()");
            }

            int retryCount = 0;
            lock (this.LockObject)
            {
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check if the SPI Service is alive otherwise there is no need to try to call it.
                        if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                        }
                        else
                        {
						    // Fetches fresh data by OID, parent id and server object id and passes
						    // it to LoadData. For an already-loaded resource object, LoadData
						    // returns early and the fetched data is dropped. If the retries run
						    // out against a dead service, the object stays as it was and no
						    // exception is raised.
						    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricOutline data = this.GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						    LoadData(data);
                            this.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("RotationSymetricOutline.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }



        /// <summary>
        /// Forwards an added point to the service by that point's OID. Session instances are
        /// validated before any service call. The call runs under LockObject inside a
        /// TransactionScope; if it throws, Commit is skipped and the exception leaves through the
        /// using block. None of the five handlers retries, and each returns the -1 it starts with.
        /// </summary>
        private long OnInterpolationPointsAdding(object sender, ListChangeArgs args)
        {
            long oid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);

                lock (LockObject)
                {
                    GetChannel().InterpolationPointsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((RotationSymetricInterpolationPoint)args.Item).OID_Long);
                }

                scope.Commit();
            }

            return oid;
        }

        /// <summary>
        /// Sends the position of the item being removed, looked up with InterpolationPoints.IndexOf
        /// when the handler runs, so the service receives an index rather than an OID. Example:
        /// removing the third point sends 2.
        /// </summary>
        private long OnInterpolationPointsRemoving(object sender, ListChangeArgs args)
        {
            long oid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().InterpolationPointsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, InterpolationPoints.IndexOf((RotationSymetricInterpolationPoint)args.Item));
                }

                scope.Commit();
            }

            return oid;
        }

        /// <summary>
        /// Clears the service-side list with one call that carries only the object ids and no
        /// per-item data.
        /// </summary>
        private long OnInterpolationPointsClearing(object sender, ListChangeArgs args)
        {
            long oid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().InterpolationPointsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }

                scope.Commit();
            }

            return oid;
        }

        /// <summary>
        /// Value1 and Value2 from the event arguments are passed to the service unchanged; this
        /// class does not check them.
        /// </summary>
        private long OnInterpolationPointsSwapping(object sender, ListChangeArgs args)
        {
            long oid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().InterpolationPointsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }

                scope.Commit();
            }

            return oid;
        }

        /// <summary>
        /// Passes Value1 and Value2 through unchanged in the same way as swapping, but to the move
        /// operation.
        /// </summary>
        private long OnInterpolationPointsMoving(object sender, ListChangeArgs args)
        {
            long oid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().InterpolationPointsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }

                scope.Commit();
            }

            return oid;
        }

        #region Public Attributes

        /// <summary>
        /// Collection containing the interpolation points.Here is the assumption that these vaues are ordered ascending by length.
        /// </summary>
        [Documentation("Collection containing the interpolation points.Here is the assumption that these vaues are ordered ascending by length.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("RotationSymetricInterpolationPoint", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.RotationSymetricInterpolationPointCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RotationSymetricInterpolationPoint> InterpolationPoints => _fieldInterpolationPoints;

        #endregion
         
        #region Methods


        /// <summary>
        /// Asks the service for the minimum length on every call and caches nothing. On success the
        /// loop breaks and the value is returned. If the retries run out without a successful call,
        /// the loop ends and the initial 0.0 is returned with no exception. Exceptions other than
        /// communication and socket failures escape the inner try and reach the outer catch, which
        /// logs and rethrows them.
        /// </summary>
        public double GetMinLength()
        {
            try
            {
                // 0.0f is a float literal widened to double, so the default value is exactly 0.0.
                double result = 0.0f;
                int retryCount = 0;
                lock (this.LockObject)
                {
                         while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                         {
                             try
                             {
                                 // Check if the SPI Service is alive otherwise there is no need to try to call it.
                                 if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                                 {
                                     ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                 }
                                 else
                                 {
                                     result = this.GetChannel().GetMinLength_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                     this.SessionInstance.IsServiceAlive = true;
                                     break;
                                 }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                        }
                    }



                
                return ((double)(result));
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.GetMinLength(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Same retry and default-zero behaviour as GetMinLength, applied to the maximum length.
        /// </summary>
        public double GetMaxLength()
        {
            try
            {
                double result = 0.0f;
                int retryCount = 0;
                lock (this.LockObject)
                {
                         while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                         {
                             try
                             {
                                 // Check if the SPI Service is alive otherwise there is no need to try to call it.
                                 if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                                 {
                                     ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                 }
                                 else
                                 {
                                     result = this.GetChannel().GetMaxLength_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                     this.SessionInstance.IsServiceAlive = true;
                                     break;
                                 }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                        }
                    }



                
                return ((double)(result));
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.GetMaxLength(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Sends dLength to the service and returns the radius it reports. No range check is made
        /// here, so a length outside the GetMinLength to GetMaxLength span reaches the service
        /// unchanged. A retry sequence that runs out returns 0.0, as in GetMinLength.
        /// </summary>
        public double GetRadius(double dLength)
        {
            try
            {
                double Length = ((double)(dLength));
                double result = 0.0f;
                int retryCount = 0;
                lock (this.LockObject)
                {
                         while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                         {
                             try
                             {
                                 // Check if the SPI Service is alive otherwise there is no need to try to call it.
                                 if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                                 {
                                     ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                 }
                                 else
                                 {
                                     result = this.GetChannel().GetRadius_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, Length);
                                     this.SessionInstance.IsServiceAlive = true;
                                     break;
                                 }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                        }
                    }



                
                return ((double)(result));
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.GetRadius(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Works like GetRadius but also sends an angle. Both arguments are forwarded unchanged,
        /// with no conversion or validation in this class.
        /// </summary>
        public double GetOutlineRadius(double dLength, double dAngle)
        {
            try
            {
                double Length = ((double)(dLength));
                double Angle = ((double)(dAngle));
                double result = 0.0f;
                int retryCount = 0;
                lock (this.LockObject)
                {
                         while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                         {
                             try
                             {
                                 // Check if the SPI Service is alive otherwise there is no need to try to call it.
                                 if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                                 {
                                     ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                 }
                                 else
                                 {
                                     result = this.GetChannel().GetOutlineRadius_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, Length, Angle);
                                     this.SessionInstance.IsServiceAlive = true;
                                     break;
                                 }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                            }
                        }
                    }



                
                return ((double)(result));
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.GetOutlineRadius(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion
         
        #region Generic Methods
        /// <summary>
        /// Reports to the service that this object's association changed, sending the stored _aid
        /// converted to int. It uses the constructors' retry loop, including the immediate rethrow
        /// of unexpected exceptions.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting RotationSymetricOutline.OnUpdatedAssociation()");
            }

            int retryCount = 0;
            lock (this.LockObject)
            {
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check if the SPI Service is alive otherwise there is no need to try to call it.
                        if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                        }
                        else
                        {
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            this.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("RotationSymetricOutline.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion

        #region Service Get Channel

        /// <summary>
        /// Resolves the channel on every call from SessionManager by interface name and this
        /// object's session. Every remote call therefore targets the session this proxy belongs to,
        /// and no channel is stored on the object.
        /// </summary>
        private IRotationSymetricOutline GetChannel()
        {
            return SessionManager.GetChannel<IRotationSymetricOutline>("IRotationSymetricOutline", this.SessionInstance);
        }

        #endregion

        #region IProxy

        /// <summary>
        /// Returns the same channel that GetChannel resolves, typed as object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return (object)GetChannel();
        }

        #endregion

        #region Notifications

        /// <summary>
        /// Routes a create notification by its AID_Int. The value 456 sends it to the
        /// interpolation-point list, and any other value goes to OnCustomProcessCreateNotification.
        /// The list must already exist when 456 arrives.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Should return the object (ListProxy or ObjectProxy) matching the notificationCreate.AID_Int.
			if (notificationCreate.AID_Int == (456))
			{
				_fieldInterpolationPoints.ProcessCreateNotification(notificationCreate);
			}
			else
			{
			    OnCustomProcessCreateNotification(notificationCreate);
			}
        }

        /// <summary>
        /// The list gets the first chance to remove the deleted OID. The custom hook is asked only
        /// when the list reports no removal, so a single notification is never handled by both.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {			
			if (_fieldInterpolationPoints.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true)
			{
				return true;
			}
            // Should return true only if something has been removed
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// No update packet is applied by this class itself; each packet, in notification order,
        /// goes to OnCustomProcessUpdateNotification.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                OnCustomProcessUpdateNotification(packet);
            }
        }
        #endregion

        #region Finding objects

        /// <summary>
        /// Finds a specified Object based on the OID
        /// </summary>
        /// <param name="nOid">OID of the object to find</param>
        /// <returns>The object. Null if the object could not be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int OID is widened to long, so every int value maps to the same number. The
            // other int overloads below convert the same way.
            return FindObject((long)nOid); 
        }

        /// <summary>
        /// Public wrapper around InternalFindObject. The start message is logged only when debug
        /// logging is on, but the result line in finally is always logged. If the search throws,
        /// result is still null, so finally logs "did not find" before the exception is rethrown.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting RotationSymetricOutline[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                result = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("RotationSymetricOutline[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("RotationSymetricOutline[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return result;
        }

        /// <summary>
        /// Finds a specified Object based on the OID
        /// </summary>
        /// <param name="nOid">OID of the object to find</param>
        /// <returns>The object. Null if the object could not be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds a specified Object based on the OID
        /// </summary>
        /// <param name="nOid">OID of the object to find</param>
        /// <returns>The object. Null if the object could not be found.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting RotationSymetricOutline[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                // Same wrapper pattern as FindObject, applied to InternalFindObjectDeep.
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("RotationSymetricOutline[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("RotationSymetricOutline[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }

            return result;
        }

        /// <summary>
        /// Gets all the child objects to this object which do not have a design owner
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Set to true to only include the loaded objects. Otherwise all child objects are returned.</param>
        /// <param name="nHierarchyLevel">Hierarchy level for this object relative to starting object. Object will be added to the dictionary, if it does not already exists with a smaller hierarchy level.</param>
        /// <param name="dictServerObjects">Dictionary with already added objects. Any object not added will be placed in this dictionary.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try block because finally reads
            // dictServerObjects.Count. Without it, a null argument would surface as a
            // NullReferenceException from the logging line instead of an ArgumentNullException.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting RotationSymetricOutline[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                // The count logged in finally covers every entry in the dictionary, including
                // those present before this call.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("RotationSymetricOutline[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Gets all the child objects to this object
        /// </summary>
        /// <param name="childObjects">List with already added objects. Any object not added will be placed in this list.</param>
        /// <remarks>No level of child objects will be checked against another.</remarks>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The argument is checked here so that InternalGetChildSubObjects can add to it
            // without a check of its own.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Search for a server object among the child objects.
        /// </summary>
        /// <param name="nServerObjectId">OID of the server object to find.</param>
        /// <returns>The server object if found among the child objects, otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Search for a server object among the child objects.
        /// </summary>
        /// <param name="nServerObjectId">OID of the server object to find.</param>
        /// <returns>The server object if found among the child objects, otherwise null.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject obj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting RotationSymetricOutline[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                // Same wrapper pattern as FindObject: the search runs in InternalFindServerObject,
                // and the result is always logged in finally.
                obj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("RotationSymetricOutline[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("RotationSymetricOutline[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return obj;
        }

        /// <summary>
        /// Checks if the object is referenced in this object or its hierarchy.
        /// </summary>
        /// <param name="nOid">OID of the object to find</param>
        /// <returns>true if the object is found in the hierarchy, false otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks if the object is referenced in this object or its hierarchy.
        /// </summary>
        /// <param name="nOid">OID of the object to find</param>
        /// <returns>true if the object is found in the hierarchy, false otherwise.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool isReferencedInHierarchy = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting RotationSymetricOutline[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                // The result is logged in finally; if the check throws, false is logged before the
                // rethrow.
                isReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("RotationSymetricOutline[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferencedInHierarchy, OID_Long);
            }

            return isReferencedInHierarchy;
        }

        #endregion

        #region IUndo Members

        void IUndo.Undo(UndoOperation operation)
        {

            // Only the first UndoProperty in the operation is used. Its value passes through
            // OnCustomUndo, and the returned value is written back into the same packet, so the
            // caller sees the hook's result in operation[0]. This class restores no property
            // itself.
            UndoProperty packet = operation[0];
            PropertyId pid = packet.Id;
            object rValue = packet.Value;
             

                    rValue = OnCustomUndo(pid, rValue);

        packet.Value = rValue;

        }

        #endregion

        #region Internal

        /// <summary>
        /// Finds a specified Object based on the OID
        /// </summary>
        /// <param name="nOid">OID of the object to find</param>
        /// <returns>The object. Null if the object could not be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid) 
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Search order is this object, the list object itself by its own OID, the list's contents,
        /// then OnInternalFindObject. The first match wins, and null is returned only when the hook
        /// returns null. Example: searching for the list's OID returns the ListProxy, not one of
        /// its points.
        /// </summary>
        public override IObject InternalFindObject(long nOid) 
        {
            IObject result;
            try
            {
                if (this.OID_Long == nOid)
                {
                    result = this;
                    return (result);
                }
                {
                    IObject res = null;

                    if (this._fieldInterpolationPoints != null)
                    {
                        if (this._fieldInterpolationPoints.OID_Long == nOid)
                        {
                            result = this._fieldInterpolationPoints;
                            return (result);
                        }

                        res = ((InternalIObject)this._fieldInterpolationPoints).InternalFindObject(nOid);
                        if (res != null)
                        {
                            result = res;
                            return (result);
                        }
                    }
                }

                IObject found = OnInternalFindObject(nOid);
                result = found;
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds a specified Object based on the OID
        /// </summary>
        /// <param name="nOid">OID of the object to find</param>
        /// <returns>The object. Null if the object could not be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds a specified Object based on the OID
        /// </summary>
        /// <param name="nOid">OID of the object to find</param>
        /// <returns>The object. Null if the object could not be found.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            // Follows the same order as InternalFindObject, but uses the deep variant when
            // descending into the list and in the hook.
            try
            {
                IObject res = null;

                if (this.OID_Long == nOid)
                {
                    return (IObject) this;
                }

                if (_fieldInterpolationPoints != null)
                {
                    if (this._fieldInterpolationPoints.OID_Long == nOid)
                    {
                        return (IObject)this._fieldInterpolationPoints;
                    }

                    res = ((InternalIObject)this._fieldInterpolationPoints).InternalFindObjectDeep(nOid);
                    if (res != null)
                    {
                        return (IObject) (res);
                    }
                }

                res = OnInternalFindObjectDeep(nOid);
                return (IObject)(res);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Search for a server object among the child objects.
        /// </summary>
        /// <param name="nServerObjectId">OID of the server object to find.</param>
        /// <returns>The server object if found among the child objects, otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Search for a server object among the child objects.
        /// </summary>
        /// <param name="nServerObjectId">OID of the server object to find.</param>
        /// <returns>The server object if found among the child objects, otherwise null.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            // Unlike the other searches, neither this object's OID nor the list's OID is compared.
            // Only the list's contents are searched, then the hook.
            try
            {
                IObject res = null;

                if (this._fieldInterpolationPoints != null)
                {
                    res = ((InternalIObject)this._fieldInterpolationPoints).InternalFindServerObject(nServerObjectId);
                    if (res != null)
                    {
                        return (IObject) (res);
                    }
                }

                res = OnInternalFindServerObject(nServerObjectId);
                return (IObject)(res);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets all the child objects to this object which do not have a design owner
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Set to true to only include the loaded objects. Otherwise all child objects are returned.</param>
        /// <param name="nHierarchyLevel">Hierarchy level for this object relative to starting object. Object will be added to the dictionary, if it does not already exists with a smaller hierarchy level.</param>
        /// <param name="dictServerObjects">Dictionary with already added objects. Any object not added will be placed in this dictionary.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so entries found under the list are
                // recorded one level below the caller's value: called with 0, the list and the
                // hook are walked at 1. This object is not added itself, and a list that is a
                // resource object is skipped.
                ++nHierarchyLevel;

                {
                    if ((this._fieldInterpolationPoints != null) && ((_fieldInterpolationPoints.IsResourceObject == false)))
                    {
                        ((InternalIObject)this._fieldInterpolationPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets all the child objects to this object
        /// </summary>
        /// <param name="childObjects">List with already added objects. Any object not added will be placed in this list.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is appended first, with no check for an existing entry. The list is
                // walked only when it is neither a resource nor a named object, and the hook adds
                // its objects last.
                childObjects.Add(this);

                {
                    if ((this._fieldInterpolationPoints != null) && (this._fieldInterpolationPoints.IsResourceObject == false ) && (this._fieldInterpolationPoints.IsNamedObject == false ))
                    {
                        ((InternalIObject)this._fieldInterpolationPoints).InternalGetChildSubObjects(childObjects);
                    }
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Checks if the object is referenced in this object or its hierarchy.
        /// </summary>
        /// <param name="nOid">OID of the object to find</param>
        /// <returns>true if the object is found in the hierarchy, false otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks if the object is referenced in this object or its hierarchy.
        /// </summary>
        /// <param name="nOid">OID of the object to find</param>
        /// <returns>true if the object is found in the hierarchy, false otherwise.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Uses the same order as InternalFindObject, returning true on the first match and
                // otherwise the hook's answer.
                if (this.OID_Long == nOid)
                {
                    return true;
                }

                {
                    if (this._fieldInterpolationPoints != null)
                    {
                        if (this._fieldInterpolationPoints.OID_Long == nOid)
                        {
                            return true;
                        }

                        if (((InternalIObject) this._fieldInterpolationPoints).InternalIsReferencedInHierarchy(nOid))
                        {
                            return true;
                        }
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion
    }
}
