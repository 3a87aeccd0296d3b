/*
 * Client-side proxy for a rotation-symmetric outline that holds an ordered list of interpolation
 * points and forwards each query and list change to a remote service channel. Data comes in
 * through LoadData, from a service Create or Reload call, from a parent's contract data, or from a
 * create notification, and LoadData builds or resynchronises the point list. Non-resource
 * instances attach handlers to that list, so each add, remove, clear, swap or move becomes a
 * service call inside a transaction. Constructors, Reload and the length and radius queries share
 * one liveness check and retry loop under LockObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Enumerations;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <remarks>
    /// !!! This is a read only object. Call methods on the parent object to set new values. !!!
    /// </remarks>
    [Serializable()]
    public sealed class RotationSymetricOutline : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        #region Fields
        /// <summary>
        /// Stays null until a constructor or LoadData creates it. Resource outlines get a list with
        /// no association id and no change handlers; the others get one wired to the On...ing
        /// handlers below. The hierarchy search methods test it for null, while the notification
        /// handlers use it directly.
        /// </summary>
        private ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RotationSymetricInterpolationPoint> _fieldInterpolationPoints;
        #endregion

        #region IDeserializationCallback
        /// <summary>
        /// Runs after the serializer has rebuilt the object graph; no service call is made here.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session has to be attached first, because the next check reads _session and the
            // cache belongs to that session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored last, once this object is already in the cache.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Construction and Destruction
        /// <summary>
        /// <overloaded>Initializes a new instance of the RotationSymetricOutline class.</overloaded>
        /// </summary>
        /// <returns>A new instance of the RotationSymetricOutline object</returns>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use RotationSymetricOutline(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public RotationSymetricOutline()
        {
            using (new Log4NetRuntimeContextScope("RotationSymetricOutline()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting RotationSymetricOutline()");
                }
                // The loop body never increments retry itself. ForceCheckAlive and
                // HandleCommunicationError receive it by ref and advance it toward
                // MaxNumberOfRetryAttempts, so the loop ends through them, through a successful
                // return or through a rethrown exception.
                int retry = 0;
                // LockObject is held for the whole retry loop, including the remote Create call,
                // so other locked members of this instance wait until construction finishes.
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the service is flagged dead and the session is not
                            // initializing, no call is made and the helper checks liveness
                            // instead; during initialization the call is attempted even if the
                            // service is flagged dead.
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                // Create asks the service for new outline data, and LoadData fills
                                // this proxy, including its OID and point list, before the service
                                // is marked alive.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Anything other than a communication or socket error is not retried;
                            // it is logged and rethrown to the caller.
                            Logger.DoLog("RotationSymetricOutline(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// <overloaded>Initializes a new instance of the RotationSymetricOutline class.</overloaded>
        /// </summary>
        /// <param name="session">The state and origin of the SiplacePro adapter.</param>
        /// <returns>A new instance of the RotationSymetricOutline object</returns>
        public RotationSymetricOutline(ProxyArch.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("RotationSymetricOutline(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting RotationSymetricOutline(ProxyArch.Session session)");
                }
                // Same retry sequence as the parameterless constructor, but against the session
                // handed to the base constructor rather than the one the parameterless base
                // constructor uses.
                int retry = 0;
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("RotationSymetricOutline(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a proxy for an outline that already exists inside a parent's data, without
        /// calling the service.
        /// </summary>
        internal RotationSymetricOutline(Contracts.Data.Business.Objects.RotationSymetricOutline data,
                            IObject parent, ProxyArch.Objects.Session session)
                : base(session)
        {
            // The parent is set before LoadData. Registration in the parent's sub-object cache
            // comes after LoadData, which is where SetOid assigns the OID.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, but it also records the association id under which the
        /// parent holds this outline.
        /// </summary>
        internal RotationSymetricOutline(Contracts.Data.Business.Objects.RotationSymetricOutline data, IObject parent, 
                                         AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // OnUpdatedAssociation later sends this value to the service.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create-subobject notification; the object counts as loaded
        /// without contacting the service.
        /// </summary>
        internal RotationSymetricOutline(
                                            IObject parent,
                                            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate,
                                            ProxyArch.Objects.Session session
                                        )
                : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.RotationSymetricOutline);
            if (notificationCreate.NotificationUpdate != null)
            {
                // Update packets are applied before the list exists. This is possible because
                // ProcessUpdateNotification in this class only forwards packets to the custom hook
                // and never touches the list.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The list starts empty and, unlike in LoadData, is always wired to the change
            // handlers, whatever IsResourceObject says.
            _fieldInterpolationPoints = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RotationSymetricInterpolationPoint>(SessionInstance, this, AssociationId.RotationSymetricOutline_m_spInterpolationPoints, false, false);
            _fieldInterpolationPoints.ListAdding += OnInterpolationPointsAdding;
            _fieldInterpolationPoints.ListRemoving += OnInterpolationPointsRemoving;
            _fieldInterpolationPoints.ListClearing += OnInterpolationPointsClearing;
            _fieldInterpolationPoints.ListSwapping += OnInterpolationPointsSwapping;
            _fieldInterpolationPoints.ListMoving += OnInterpolationPointsMoving;

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty outline held by a parent under the given association id. The list
        /// always gets the change handlers, and the object is flagged as loaded with no points and
        /// no service call.
        /// </summary>
        internal RotationSymetricOutline(IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.RotationSymetricOutline);
            _fieldInterpolationPoints = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RotationSymetricInterpolationPoint>(SessionInstance, this, AssociationId.RotationSymetricOutline_m_spInterpolationPoints, false, false);
            _fieldInterpolationPoints.ListAdding += OnInterpolationPointsAdding;
            _fieldInterpolationPoints.ListRemoving += OnInterpolationPointsRemoving;
            _fieldInterpolationPoints.ListClearing += OnInterpolationPointsClearing;
            _fieldInterpolationPoints.ListSwapping += OnInterpolationPointsSwapping;
            _fieldInterpolationPoints.ListMoving += OnInterpolationPointsMoving;
            // The association id is stored before the object is registered with the parent.
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Entry point used through the base type. Data of any other contract type is ignored
        /// without error, so nothing is loaded and IsLoaded keeps its current value.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var thisData = data as Contracts.Data.Business.Objects.RotationSymetricOutline;
            if (thisData != null)
            {
                LoadData(thisData);
            }
        }
        #endregion

        #region Protected/Internal Methods
#pragma warning disable 1591
        /// <summary>
        /// Copies contract data into this proxy under LockObject. The point list is built on the
        /// first load and resynchronised in place on later loads.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.RotationSymetricOutline data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading RotationSymetricOutline with OID: {0}", data.OID_Long);
                // A resource outline that is already loaded is left untouched, so a second
                // LoadData or a Reload on it changes nothing.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // IsLoaded stays false until the last step, so if any step below throws, the
                // object remains flagged as not loaded.
                IsLoaded = false;
                //Only resource objects have negative OIDs
                if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // SetOid runs before the base load and the cache call, so both see the possibly
                // remapped OID.
                SetOid(data.OID_Long);

                base.LoadData(data);

                // The cache key is the OID after remapping, so it matches OID_Long.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                #region InterpolationPoints
                if (_fieldInterpolationPoints == null)
                {
                    // Resource outlines get a list without an association id and without change
                    // handlers, so editing their points locally triggers none of the service calls
                    // below.
                    if (IsResourceObject == true)
	                {
		                _fieldInterpolationPoints = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RotationSymetricInterpolationPoint>(SessionInstance, this, false, false);
	                }
	                else
	                {
		                // For all other outlines, each list change the ListProxy raises runs one
		                // of the handlers further down, and each of those handlers calls the
		                // service.
		                _fieldInterpolationPoints = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RotationSymetricInterpolationPoint>(SessionInstance, this, AssociationId.RotationSymetricOutline_m_spInterpolationPoints, false, false);
		                _fieldInterpolationPoints.ListAdding += OnInterpolationPointsAdding;
		                _fieldInterpolationPoints.ListRemoving += OnInterpolationPointsRemoving;
		                _fieldInterpolationPoints.ListClearing += OnInterpolationPointsClearing;
		                _fieldInterpolationPoints.ListSwapping += OnInterpolationPointsSwapping;
		                _fieldInterpolationPoints.ListMoving += OnInterpolationPointsMoving;
                    }
                    // If the data has no point collection, the new list stays empty.
                    if (data.InterpolationPoints != null)
                    {
                        foreach (var item in data.InterpolationPoints)
                        {
                            // Each contract point is resolved to its proxy through the session,
                            // and points are appended in the order received.
                            var newObj = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RotationSymetricInterpolationPoint>(SessionInstance, item, _fieldInterpolationPoints, AssociationId.RotationSymetricOutline_m_spInterpolationPoints, false);
                            _fieldInterpolationPoints.AddInternal(newObj);
                        }
                    }
                }
                else
                {
                    // On a later load, the existing list is updated in place rather than replaced,
                    // so the handlers attached when it was created stay attached.
                    if (data.InterpolationPoints != null)
                    {
                        // Maps positions in the incoming data to proxies already in the list. For
                        // example, with three incoming points and keys 0 and 2 in the result,
                        // positions 0 and 2 reuse and reload those proxies, and position 1 goes
                        // through GetOrCreateNonserver.
                        var newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RotationSymetricInterpolationPoint>(_fieldInterpolationPoints, data.InterpolationPoints);
                        var objectList = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RotationSymetricInterpolationPoint>(data.InterpolationPoints.Count);
                        // n is the position in the incoming data and is matched against the
                        // dictionary keys.
                        int n = 0;
                        foreach (var item in data.InterpolationPoints)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RotationSymetricInterpolationPoint updatedObj = null;
                            if (newIndexesAndObjects.ContainsKey(n))
                            {
                                updatedObj = newIndexesAndObjects[n];
                                // A reused proxy is refreshed from the contract point at the same
                                // position.
                                updatedObj.LoadData(item);
                            }
                            else
                            {
                                // Positions with no reusable proxy get one from the session,
                                // created there if needed.
                                updatedObj = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RotationSymetricInterpolationPoint>(SessionInstance, item, _fieldInterpolationPoints, AssociationId.RotationSymetricOutline_m_spInterpolationPoints, false);
                            }
                            objectList.Add(updatedObj);
                            n++;
                        }
                        // objectList holds exactly one proxy per incoming point, in data order,
                        // and SyncInternal makes the list match it.
                        _fieldInterpolationPoints.SyncInternal(objectList);
                    }
                    else
                    {
                        // Data without a point collection empties the existing list.
                        _fieldInterpolationPoints.ClearInternal();
                    }
                }
                #endregion

                // Resource outlines are stored in the static cache under OID_Long, in addition to
                // the newly-created cache entry made above.
                if (IsResourceObject == true)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ObjectType.RotationSymetricOutline);
                // OnLoadDataComplete runs before IsLoaded turns true, so it still sees the object
                // flagged as not loaded.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

#pragma warning restore 1591
        #endregion

        #region Public Methods
        ///<summary>
        /// Reloads the instance with data from the service or file.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting RotationSymetricOutline.Reload()");
                }
                // Same retry pattern and lock as the constructors.
                int retry = 0;
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                // The service is addressed by this object's OID, its parent id and
                                // its server object id. The returned data goes through LoadData,
                                // which does nothing for a resource outline that is already
                                // loaded.
                                Contracts.Data.Business.Objects.RotationSymetricOutline d = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(d);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("RotationSymetricOutline.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion
 
        #region Private/Protected
/// <summary>
/// Runs when the list raises ListAdding. The handlers make a single attempt without the retry loop,
/// so a communication error goes straight to whoever changed the list.
/// </summary>
private long OnInterpolationPointsAdding(object sender, ListChangeArgs args)
{
    using (new Log4NetRuntimeContextScope("OnInterpolationPointsAdding"))
    {
      // ret is never assigned after this line, so the handler returns -1.
      long ret = -1;       using (TransactionScope ts = new TransactionScope(SessionInstance))
      {      ValidateObjectSessionInstances(args.Item);

      lock (LockObject)
      {
        // args.Item is cast to the point proxy, so an item of another type throws
        // InvalidCastException. The service is given the point's OID to append.
        GetChannel().InterpolationPointsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((RotationSymetricInterpolationPoint)(((IObject)(args.Item)))).OID_Long);
      }
    // Commit runs only after the service call returns. An exception skips it, and the transaction
    // scope is disposed through the using block.
    ts.Commit();
  }
      return ret;
    }
}

/// <summary>
/// Runs on ListRemoving. Unlike adding, it sends the point's position rather than its OID, and it
/// does not check that the item belongs to this session.
/// </summary>
private long OnInterpolationPointsRemoving(object sender, ListChangeArgs args)
{
    using (new Log4NetRuntimeContextScope("OnInterpolationPointsRemoving"))
    {
      long ret = -1;       using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
      lock (LockObject)
      {
        // The position comes from IndexOf on the list as it stands when the event fires.
        GetChannel().InterpolationPointsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, this.InterpolationPoints.IndexOf((RotationSymetricInterpolationPoint)(((IObject)(args.Item)))));
      }
    ts.Commit();
  }
      return ret;
    }
}

/// <summary>
/// Runs on ListClearing. The service clears all points of this outline in one call with no per-item
/// arguments, under the same lock and transaction as the other handlers.
/// </summary>
private long OnInterpolationPointsClearing(object sender, ListChangeArgs args)
{
    using (new Log4NetRuntimeContextScope("OnInterpolationPointsClearing"))
    {
      long ret = -1;       using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
      lock (LockObject)
      {
        GetChannel().InterpolationPointsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
      }
    ts.Commit();
  }
      return ret;
    }
}

/// <summary>
/// Runs on ListSwapping. Value1 and Value2 are forwarded unchanged as the two positions, and no
/// range check is made here.
/// </summary>
private long OnInterpolationPointsSwapping(object sender, ListChangeArgs args)
{
    using (new Log4NetRuntimeContextScope("OnInterpolationPointsSwapping"))
    {
      long ret = -1;       using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
      lock (LockObject)
      {
        GetChannel().InterpolationPointsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
      }
    ts.Commit();
  }
      return ret;
    }
}

/// <summary>
/// Runs on ListMoving. Value1 and Value2 are forwarded unchanged in the same order, and no range
/// check is made here.
/// </summary>
private long OnInterpolationPointsMoving(object sender, ListChangeArgs args)
{
    using (new Log4NetRuntimeContextScope("OnInterpolationPointsMoving"))
    {
      long ret = -1;       using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
      lock (LockObject)
      {
        GetChannel().InterpolationPointsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
      }
    ts.Commit();
  }
      return ret;
    }
}

/// <summary>
/// Collection containing the interpolation points.
/// Here is the assumption that these vaues are ordered ascending by length.
/// </summary>
[Documentation(@"Collection containing the interpolation points.Here is the assumption that these vaues are ordered ascending by length.")]
[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
[ProxyArch.Attributes.Model(true)]
[PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
[ProxyArch.Attributes.CollectionType("RotationSymetricInterpolationPoint",ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key,1, ObjectStereotype.Object, PropertyId.RotationSymetricInterpolationPointCollection_Token1)]

public  ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RotationSymetricInterpolationPoint> InterpolationPoints
{
    // Returns the field itself, so changes made through it reach the service for non-resource
    // outlines. It is null until a constructor or LoadData has created the list.
    get
    {
      return _fieldInterpolationPoints;
    }
}


/// <summary>
/// Asks the service for the outline's minimum length, using the same liveness check and retry loop
/// as the constructors. A successful call breaks out of the loop and returns the value; if the loop
/// ends without a successful call, the initial 0 is returned.
/// </summary>
public double GetMinLength()
{

      using (new Log4NetRuntimeContextScope("GetMinLength_Long"))
      {
        // Unlike the constructors, other exceptions are not caught inside the loop. The outer
        // catch logs and rethrows them, along with anything the retry helpers throw.
        try
        {

            var ret = (double)0;
      int retry = 0;
      lock (LockObject)
      {
        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {

            /* check service liveness */
            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
            }
            else
            {

      ret = GetChannel().GetMinLength_Long(OID_Long, ParentId_Long, ServerObjectId);
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException ce)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException se)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
          }
        }
      }
            // The value from the service, or 0 if no attempt succeeded.
            return (double)ret;
        }
        catch(Exception ex)
        {
          Logger.DoLog("RotationSymetricOutline.GetMinLength(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

/// <summary>
/// Mirror of GetMinLength for the maximum length, with the same retry loop and the same 0 result
/// when no attempt succeeds.
/// </summary>
public double GetMaxLength()
{

      using (new Log4NetRuntimeContextScope("GetMaxLength_Long"))
      {
        try
        {

            var ret = (double)0;
      int retry = 0;
      lock (LockObject)
      {
        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {

            /* check service liveness */
            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
            }
            else
            {

      ret = GetChannel().GetMaxLength_Long(OID_Long, ParentId_Long, ServerObjectId);
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException ce)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException se)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
          }
        }
      }
            return (double)ret;
        }
        catch(Exception ex)
        {
          Logger.DoLog("RotationSymetricOutline.GetMaxLength(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

/// <summary>
/// Returns the radius the service computes for dLength; nothing is computed locally. The retry
/// handling and the 0 fallback match GetMinLength.
/// </summary>
public double GetRadius(double dLength)
{

      using (new Log4NetRuntimeContextScope("GetRadius_Long"))
      {
        try
        {

            // The cast copy leaves the value unchanged.
            var _dLength = (double)dLength;
            var ret = (double)0;
      int retry = 0;
      lock (LockObject)
      {
        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {

            /* check service liveness */
            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
            }
            else
            {

      ret = GetChannel().GetRadius_Long(OID_Long, ParentId_Long, ServerObjectId, _dLength);
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException ce)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException se)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
          }
        }
      }
            return (double)ret;
        }
        catch(Exception ex)
        {
          Logger.DoLog("RotationSymetricOutline.GetRadius(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

/// <summary>
/// Forwards both length and angle to the service and returns its result. Nothing here converts or
/// checks either value, and the retry handling and the 0 fallback match GetMinLength.
/// </summary>
public double GetOutlineRadius(double dLength, double dAngle)
{

      using (new Log4NetRuntimeContextScope("GetOutlineRadius_Long"))
      {
        try
        {

            var _dLength = (double)dLength;
            var _dAngle = (double)dAngle;
            var ret = (double)0;
      int retry = 0;
      lock (LockObject)
      {
        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {

            /* check service liveness */
            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
            }
            else
            {

      ret = GetChannel().GetOutlineRadius_Long(OID_Long, ParentId_Long, ServerObjectId, _dLength, _dAngle);
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException ce)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException se)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
          }
        }
      }
            return (double)ret;
        }
        catch(Exception ex)
        {
          Logger.DoLog("RotationSymetricOutline.GetOutlineRadius(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

#pragma warning disable 1591


        #region Overrides

        /// <summary>
        /// Reports _aid, cast to int, to the service using the constructor retry pattern.
        /// Communication errors are retried; other exceptions are logged and rethrown.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting RotationSymetricOutline.OnUpdatedAssociation()");
            }
                int retry = 0;
            lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                // Returning right after a successful call ends the loop without
                                // touching retry again.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("RotationSymetricOutline.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // while
                }
            }


        }
        #endregion

        /// <summary>
        /// Each call fetches the channel for this instance's session from SessionManager by
        /// contract name, so every service call in this class goes through the session's channel.
        /// </summary>
        Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IRotationSymetricOutline GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IRotationSymetricOutline>("IRotationSymetricOutline", SessionInstance);
        }

        /// <summary>
        /// Exposes the same service channel through IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #pragma warning restore 1591
        #endregion

        #region Internal helpers

        /// <summary>
        /// Routes a create notification by its association id: 456 goes to the interpolation-point
        /// list, and any other value goes to the custom hook. The list must already exist, because
        /// it is used without a null check.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch (notificationCreate.AID_Int)
            {
                case 456:
                    _fieldInterpolationPoints.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// The list gets the first chance to handle the deletion; the custom hook is consulted only
        /// when the list reports false.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldInterpolationPoints.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true)
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Each packet is passed to the custom hook, and none is applied to the point list here.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (var packet in notificationUpdate.Packets)
            {
                var version = packet.Version;
                var propId = packet.PropertyId_Int;
                OnCustomProcessUpdateNotification(packet);
            }
        }

        #endregion

        #region IObject Members

        /// <summary>Tries to find the object with the given OID in an object hierarchy. If not found tries find the object in one level down the hierarchy.</summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>Returns the child object or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject
        (
            int nOid
        )
        {
            // The int overload widens to long and delegates, so every int OID reaches the long
            // overload unchanged.
            return FindObject((long)nOid);
        }
        /// <summary>Tries to find the object with the given OID in an object hierarchy. If not found tries find the object in one level down the hierarchy.</summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>Returns the child object or null.</returns>
        public override IObject FindObject(long nOid)
        {
            // Delegates to InternalFindObject. The finally block logs on every exit, and after an
            // exception childObject is still null, so the not-found message is written.
            IObject childObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting RotationSymetricOutline[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                childObject = InternalFindObject(nOid);
                return childObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (childObject != null)
                {
                    Logger.DoLog("RotationSymetricOutline[{2}].FindObject({0}) found object type: {1}", nOid, childObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("RotationSymetricOutline[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>Tries to find the object with the given OID deep in an object hierarchy.</summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>Returns the child object or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep
        (
            int nOid
        )
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>Tries to find the object with the given OID deep in an object hierarchy.</summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>Returns the child object or null.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            // Same wrapper as FindObject, around InternalFindObjectDeep and inside a log context
            // scope.
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject childObject = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting RotationSymetricOutline[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try
                {
                    childObject = InternalFindObjectDeep(nOid);
                    return childObject;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("RotationSymetricOutline.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (childObject != null)
                    {
                        Logger.DoLog("RotationSymetricOutline[{2}].FindObjectDeep({0}) found object type: {1}", nOid, childObject.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("RotationSymetricOutline[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the childs server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only server objectsShouldInclude that are loaded</param>
        /// <param name="nHierarchyLevel">Hierarchy level.</param>
        /// <param name="dictServerObjects">The found childs.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                         Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check sits before the try, so the finally block, which reads
                // dictServerObjects.Count, never sees a null dictionary.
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
                    // The count includes any entries the caller put in the dictionary before this
                    // call, not just those added here.
                    Logger.DoLog("RotationSymetricOutline[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Unlike the other wrappers, it writes no start or result log. The null check matters
        /// because InternalGetChildSubObjects adds to the list directly.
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
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Preforms a search of the childs by the given server object ID.
        /// </summary>
        /// <param name="nServerObjectId">Server object id to search for.</param>
        /// <returns>IObject that represents a searched instance.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Preforms a search of the childs by the given server object ID.
        /// </summary>
        /// <param name="nServerObjectId">Server object id to search for.</param>
        /// <returns>IObject that represents a searched instance.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Wrapper around InternalFindServerObject, with logging that mirrors FindObject.
            IObject childObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting RotationSymetricOutline[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                childObject = InternalFindServerObject(nServerObjectId);
                return childObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (childObject != null)
                {
                    Logger.DoLog("RotationSymetricOutline[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, childObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("RotationSymetricOutline[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy
        (
            int nOid
        )
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// Checks if a sub object with the given oid is referenced anywhere in the hierarchy of this object.
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Wraps InternalIsReferencedInHierarchy. The finally block logs the result, which is
            // still false if an exception occurred.
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy")) 
            {
                bool isReferenced = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting RotationSymetricOutline[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {
                    isReferenced = InternalIsReferencedInHierarchy(nOid);
                    return isReferenced;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("RotationSymetricOutline.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("RotationSymetricOutline[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, OID_Long);
                }
            }
        }


        #endregion

        #region IUndo Members

        /// <summary>
        /// Only the first entry of the undo operation is used.
        /// </summary>
        void IUndo.Undo
        (
            UndoOperation operation
        )
        {
            // Indexing position 0 assumes the operation has at least one entry.
            var undoProp = operation[0];
            var id = undoProp.Id;
            var val = undoProp.Value;
            val = OnCustomUndo(id, val);
            undoProp.Value = val;
        }
        #endregion

        #region Internal IObject Members
        
        /// <summary>
        /// Preforms internal search of the object by OID excluding server objects.
        /// </summary>
        /// <param name="nOid">OID to search for.</param>
        /// <returns>IObject that is a result of search.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject
        (
            int nOid
        )
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Preforms internal search of the object by OID excluding server objects.
        /// </summary>
        /// <param name="nOid">OID to search for.</param>
        /// <returns>IObject that is a result of search.</returns>
        public override IObject InternalFindObject
        (
            long nOid
        )
        {
            // Search order is this outline, then the list object itself, which has its own OID,
            // then the list's contents, then the custom hook. For example, an nOid equal to the
            // list's OID returns the ListProxy, not a point.
            IObject childObject;
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                IObject object2 = null;
                    if (_fieldInterpolationPoints!=null)
                    {
                        if (_fieldInterpolationPoints.OID_Long == nOid)
                        {
                            return _fieldInterpolationPoints;

                        }
                        object2 = ((InternalIObject)_fieldInterpolationPoints).InternalFindObject(nOid);
                        if (object2 != null)
                        {
                            return object2;
                        }
                    }
                // custum code here
                object2 = OnInternalFindObject(nOid);
                // The hook's result, possibly null, becomes the return value.
                childObject = object2;
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            return childObject;
        }

        /// <summary>
        /// Preforms internal deep search of the object by OID.
        /// </summary>
        /// <param name="nOid">OID to search for.</param>
        /// <returns>IObject that is a result of search.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep
        (
            int nOid
        )
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Preforms internal deep search of the object by OID.
        /// </summary>
        /// <param name="nOid">OID to search for.</param>
        /// <returns>IObject that is a result of search.</returns>
        public override IObject InternalFindObjectDeep
        (
            long nOid
        )
        {
            // Same order as InternalFindObject, but it descends with the list's deep search and
            // returns the hook's result directly.
            try
            {
                IObject tempObject = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                    if (_fieldInterpolationPoints!=null)
                    {
                        if (_fieldInterpolationPoints.OID_Long == nOid)
                        {
                            return _fieldInterpolationPoints;

                        }
                        tempObject = ((InternalIObject)_fieldInterpolationPoints).InternalFindObjectDeep(nOid);
                        if (tempObject != null)
                        {
                            return tempObject;                            
                        }
                    }
                // custum code here
                tempObject = OnInternalFindObjectDeep(nOid);
                return tempObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Preforms internal deep search of the object by searches by the given server object ID.
        /// </summary>
        /// <param name="nServerObjectId">OID to search for.</param>
        /// <returns>IObject that is a result of search.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject
        (
            int nServerObjectId
        )
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Preforms internal deep search of the object by searches by the given server object ID.
        /// </summary>
        /// <param name="nServerObjectId">OID to search for.</param>
        /// <returns>IObject that is a result of search.</returns>
        public override IObject InternalFindServerObject
        (
            long nServerObjectId
        )
        {
            // Unlike the OID searches, it never matches this outline or the list itself; only the
            // list's contents and then the custom hook are searched.
            try
            {
                IObject tempObject = null;
                    if (_fieldInterpolationPoints!=null)
                    {
                        tempObject = ((InternalIObject)_fieldInterpolationPoints).InternalFindServerObject(nServerObjectId);
                        if (tempObject != null)
                        {
                            return tempObject;                            
                        }
                    }
                // custum code here
                tempObject = OnInternalFindServerObject(nServerObjectId);
                return tempObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, 
                         Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so children are reported one level below
                // the caller; called with 2, the list and the hook receive 3. The parameter is
                // passed by value, so the caller's variable is unchanged.
                nHierarchyLevel++;
                    // A list marked as a resource object is not descended into, but the custom
                    // hook still runs.
                    if (_fieldInterpolationPoints != null && _fieldInterpolationPoints.IsResourceObject == false)
                    {

        ((InternalIObject)_fieldInterpolationPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This outline is added first, so the result begins with it, followed by what the
                // list adds and then what the hook adds.
                childObjects.Add(this);
                    // Lists that are resource or named objects contribute nothing.
                    if (_fieldInterpolationPoints!=null && _fieldInterpolationPoints.IsResourceObject == false && _fieldInterpolationPoints.IsNamedObject == false)
                    {
                        ((InternalIObject)_fieldInterpolationPoints).InternalGetChildSubObjects(childObjects);
                    }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RotationSymetricOutline.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy
        (
            int nOid
        )
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// Checks if a sub object with the given oid is referenced anywhere in the hierarchy of this object.
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            // Returns true on the first match, in the same order as InternalFindObject: this
            // outline, the list's own OID, anything inside the list, and finally the custom hook.
            try
            {
                // Am I what I am looking for?
                if (OID_Long == nOid)
                {
                    return true;
                }
                bool found = false;
                    if (_fieldInterpolationPoints!=null)
                    {
                        // is it an object managed by a property of this object?
                        if (_fieldInterpolationPoints.OID_Long == nOid)
                        {
                            return true;
                        }
                        found = ((InternalIObject)_fieldInterpolationPoints).InternalIsReferencedInHierarchy(nOid);
                        if (found == true)
                        {
                            return true;
                        }
                    }
                // Custom code here
                found = OnInternalIsReferencedInHierarchy(nOid);
                return found;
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
