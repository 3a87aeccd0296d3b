/*
 * Client-side proxy that mirrors a server-held set of alternative component shape definitions: two
 * scalar settings (a selection mode and an on/off flag) plus a dictionary that maps each
 * ComponentShape to an AlternativeComponentShapeDescription. State arrives as a data contract
 * through a constructor or Reload, and LoadData copies it in; later loads merge into the existing
 * dictionary instead of rebuilding it. Server notifications then patch the scalar fields, or hand
 * create and delete events to the dictionary. Writes go the other way: property setters,
 * dictionary change events and the business methods call the service channel returned by
 * GetChannel, and the add and remove methods reload afterwards so the local copy matches the
 * server. Most server calls run inside the same retry loop, which is driven by the session's alive
 * flag and retry counter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects

{

/// <summary>
/// Class type for AlternativeComponentShapeDefinitions.
/// </summary>
[System.SerializableAttribute()]
public sealed class AlternativeComponentShapeDefinitions : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
{
    // -----------------------------------------------------------------------
    // Fields
    // -----------------------------------------------------------------------
    
    /// <summary>
    /// Holds the value of a primitive type property.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.AlternativeComponentShapeSelector _fieldAlternativeSelectionMode = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.AlternativeComponentShapeSelector.VisionSystem;
    /// <summary>
    /// Holds the value of a primitive type property.
    /// </summary>
    private bool _fieldUseAlternatives = false;
    /// <summary>
    /// Keys are server-side ComponentShape objects and values are description sub-objects. The
    /// field stays null until LoadData or one of the notification or subscription constructors
    /// creates it, which is why the lookup and traversal methods below check it for null. Once
    /// created, later loads reuse and merge this instance rather than replacing it.
    /// </summary>
    private DictionaryProxy<ComponentShape, AlternativeComponentShapeDescription> _fieldAlternativeComponentShapes;
#pragma warning disable 169
    /// <summary>
    /// Runs after binary deserialization of the object graph. The object is first bound to the
    /// session used for deserialization, before anything touches its cache. A resource object is
    /// then registered again in the static non-server cache under its OID. Parent links are
    /// restored last, once the session is in place.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
        SetSessionInstance(Session.InitializingSessionForDeserialization);
        if (_session != null && this.IsResourceObject)
        {
            _session.ObjectCache.AddStaticNonServer(OID, this);
        }
        
        SetParentsAfterDeserialization();
    }
#pragma warning restore
 
    // -----------------------------------------------------------------------
    // Constructors
    // -----------------------------------------------------------------------

    /// <summary>
    /// Initializes a new instance of the <see cref="AlternativeComponentShapeDefinitions"/> class that belongs to the <see cref="Session.InitialSessionInstance"/> instance.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AlternativeComponentShapeDefinitions(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public AlternativeComponentShapeDefinitions()
    {
        if (Logger.IsDebugEnabled) Logger.DoLog("Starting AlternativeComponentShapeDefinitions()");
        
        // Shared retry pattern. On each pass, if the session marks the service as not alive and is
        // not initializing, ReliableChannelHelper probes the service; otherwise the real call is
        // made. Both the probe and the communication-error handler receive the counter by
        // reference. The loop ends either by break after a successful call or once the counter
        // reaches MaxNumberOfRetryAttempts. If it ends at the limit, no data has been loaded and
        // the loop itself raises no exception.
        int retryAttempts = 0;
        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
            try
            {
                // CheckAlive has recovered set IsServiceAlive to false
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                else
                {
                    // Create asks the service for a new, empty definitions object, and LoadData
                    // copies the returned contract in, which sets the OID and builds the
                    // dictionary. The service is marked alive only after both steps succeed.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
            }
            catch (System.ServiceModel.CommunicationException commException)
            {
                // Transport failures are not rethrown here. The helper decides whether another
                // pass follows by what it does to the counter passed through the ref parameter.
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, this.SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
            }
            catch (System.Exception exception)
            {
                // Any other exception ends construction right after logging, including one thrown
                // inside LoadData.
                Logger.DoLog("AlternativeComponentShapeDefinitions(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
    }
    
    /// <summary>
    /// Initializes a new instance of the <see cref="AlternativeComponentShapeDefinitions"/> class that belongs to the <paramref name="session"/> instance.
    /// </summary>
    public AlternativeComponentShapeDefinitions(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session)
    {
        if (Logger.IsDebugEnabled) Logger.DoLog("Starting AlternativeComponentShapeDefinitions()");
        
        int retryAttempts = 0;
        // Same loop as the parameterless constructor, but here SessionInstance is the session
        // handed to the base constructor, so this form can be used with several adapters at once.
        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
            try
            {
                // CheckAlive has recovered set IsServiceAlive to false
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                else
                {
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
            }
            catch (System.ServiceModel.CommunicationException commException)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, this.SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
            }
            catch (System.Exception exception)
            {
                Logger.DoLog("AlternativeComponentShapeDefinitions(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="AlternativeComponentShapeDefinitions"/> class that belongs to the <paramref name="session"/> instance.
    /// </summary>
    internal AlternativeComponentShapeDefinitions(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
   	:base(session)
    {
        // Owned child built from data that arrived with the parent's payload. The parent link is
        // set before LoadData, so the load runs with the parent known. Registration in the
        // parent's server-object sub-object cache comes last, after LoadData has set the OID.
        SetParent(parent, true, true);
        LoadData(data);
        AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AlternativeComponentShapeDefinitions"/> class that is NOT owned by the <paramref name="parent"/> instance.
    /// </summary>
    internal AlternativeComponentShapeDefinitions(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
   	:base(session)
    {
        // Same as the owning constructor, except the second SetParent argument is false, so the
        // parent does not own this instance. The association id is kept in _aid, which
        // OnUpdatedAssociation later sends to the service.
        SetParent(parent, false, true);
        LoadData(data);
        _aid = aid;
        AddToServerObjectSubObjectCache(parent);
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="AlternativeComponentShapeDefinitions"/> class that is owned by the <paramref name="parent"/> instance using a <paramref name="notificationCreate"/> notification.
    /// In this case, the object is CREATED and therefore it is not yet loaded.
    /// </summary>
    internal AlternativeComponentShapeDefinitions(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session, notificationCreate)
    {
        // Built from a creation notification, which the base constructor also receives. The object
        // type is stamped explicitly here, because LoadData, which normally does that, is not run
        // on this path.
        SetParent(parent, false, true);
        UpdateObjectType(ObjectType.AlternativeComponentShapeDefinitions);

        // If the creation notification comes with an update notification, use that to init the object.
        if (notificationCreate.NotificationUpdate != null)
        {
            // An accompanying update notification is applied first. At this point the dictionary
            // is still null, and the two scalar cases handled in ProcessUpdateNotification do not
            // touch it.
            ProcessUpdateNotification(notificationCreate.NotificationUpdate);
        }
        // A one-element list holding false is handed to the DictionaryProxy, as at every place in
        // this class that creates the dictionary.
        List<bool> initializedParameters = new List<bool>();
        initializedParameters.Add(false);
        _fieldAlternativeComponentShapes = new DictionaryProxy<ComponentShape, AlternativeComponentShapeDescription>(SessionInstance, this, AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes, false, initializedParameters);
        // The three handlers forward local dictionary changes to the service. They are attached
        // exactly as in the non-resource branch of LoadData, so a dictionary created from a
        // notification behaves like one created by a load.
        _fieldAlternativeComponentShapes.DictionaryAdding += new DictionaryChangeEvent(OnAlternativeComponentShapesAdding);
        _fieldAlternativeComponentShapes.DictionaryRemoving += new DictionaryChangeEvent(OnAlternativeComponentShapesRemoving);
        _fieldAlternativeComponentShapes.DictionaryClearing += new DictionaryChangeEvent(OnAlternativeComponentShapesClearing);
        // The object counts as loaded without any data contract. Its scalar fields hold either
        // their defaults (VisionSystem and false) or values taken from the accompanying update
        // notification.
        IsLoaded = true;
        AddToServerObjectSubObjectCache(parent);
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="AlternativeComponentShapeDefinitions"/> class that is NOT owned by the <paramref name="parent"/> instance (subscribed)
    /// and using an empty data container (<see cref="AlternativeComponentShapeDefinitions"/>).
    /// </summary>
    internal AlternativeComponentShapeDefinitions(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session)
    {
        // Subscription form with no data: like the notification constructor, but with no update to
        // apply. Both scalar fields keep their defaults and the dictionary starts empty.
        SetParent(parent, false, true);
        UpdateObjectType(ObjectType.AlternativeComponentShapeDefinitions);
        List<bool> initializedParameters = new List<bool>();
        initializedParameters.Add(false);
        _fieldAlternativeComponentShapes = new DictionaryProxy<ComponentShape, AlternativeComponentShapeDescription>(SessionInstance, this, AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes, false, initializedParameters);
        _fieldAlternativeComponentShapes.DictionaryAdding += new DictionaryChangeEvent(OnAlternativeComponentShapesAdding);
        _fieldAlternativeComponentShapes.DictionaryRemoving += new DictionaryChangeEvent(OnAlternativeComponentShapesRemoving);
        _fieldAlternativeComponentShapes.DictionaryClearing += new DictionaryChangeEvent(OnAlternativeComponentShapesClearing);
        // Stored for OnUpdatedAssociation, which casts it to int for the service.
        _aid = aid;
        IsLoaded = true;
        AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Entry point for base-class code that holds a contract typed only as ObjectBase. If the
    /// contract is of another type, the as-cast yields null and the call does nothing, without
    /// raising an error.
    /// </summary>
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions alternativecomponentshapedefinitionsData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions;
        if (alternativecomponentshapedefinitionsData != null)
        {
            LoadData(alternativecomponentshapedefinitionsData);
        }
    }    

    /// <summary>
    /// Copies a data contract into this proxy. Callers are the constructors that receive or fetch a
    /// contract, Reload, and LoadDataFromBase. The lock serialises concurrent loads. IsLoaded is
    /// false for the whole load and becomes true again only at the very end, so an exception
    /// partway through leaves it false.
    /// </summary>
    internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions data)
    {
        lock (LockObject)
        {
            // Don't care about resource strings
            if (this.IsLoaded && this.IsResourceObject) return;

            // Logged on every load regardless of the debug setting. Because of the early return
            // just above, an already loaded resource object is never loaded again.
            Logger.DoLog("Loading AlternativeComponentShapeDefinitions with OID: {0}", data.OID);
            IsLoaded = false;

            #region Handling mapping of temporary objects. -------------------

            // A negative OID marks an object the server has not yet confirmed. If the session
            // holds a mapping for it, the contract is rewritten in place to the real id before
            // SetOid, so the proxy and the caches use the final value. For example, a contract
            // arriving with OID -5 and a MapOids entry from -5 to 1200 is loaded as 1200. An
            // unmapped negative id is kept as it is.
            if (data.OID < 0)
            {
                if (SessionInstance.MapOids.ContainsKey(data.OID))
                {
                    // Replace the data.OID with the mapped 
                    // value since we got something back from create.
                    data.OID = SessionInstance.MapOids[data.OID];
                }
            }

            #endregion -------------------------------------------------------

            // Updates the OID
            SetOid(data.OID);

            // Base state is loaded after the OID is settled, so the base class sees the mapped id.
            base.LoadData(data);

            // The object is registered as newly created under its final OID before the fields and
            // the dictionary are filled in.
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
            // The mode travels as an int in the contract and is cast straight to the enum. An int
            // with no matching enum member is stored unchanged as that number.
            _fieldAlternativeSelectionMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.AlternativeComponentShapeSelector)data.AlternativeSelectionMode_Int;
            _fieldUseAlternatives = data.UseAlternatives;
            // First load: build the dictionary and fill it. Later loads take the else branch and
            // merge instead, so the existing DictionaryProxy instance and its handlers survive a
            // Reload.
            if (_fieldAlternativeComponentShapes == null)
            {
                List<bool> initializedParameters = new List<bool>();
                initializedParameters.Add(false);
                // A resource object gets a dictionary with no association id and no change
                // handlers. Local edits to it therefore never reach the service through this
                // class's handlers.
                if (IsResourceObject)
                {
                    _fieldAlternativeComponentShapes = new DictionaryProxy<ComponentShape, AlternativeComponentShapeDescription>(SessionInstance, this, false, initializedParameters);
                }
                else
                {
                    _fieldAlternativeComponentShapes = new DictionaryProxy<ComponentShape, AlternativeComponentShapeDescription>(SessionInstance, this, AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes, false, initializedParameters);
                    _fieldAlternativeComponentShapes.DictionaryAdding += new DictionaryChangeEvent(OnAlternativeComponentShapesAdding);
                    _fieldAlternativeComponentShapes.DictionaryRemoving += new DictionaryChangeEvent(OnAlternativeComponentShapesRemoving);
                    _fieldAlternativeComponentShapes.DictionaryClearing += new DictionaryChangeEvent(OnAlternativeComponentShapesClearing);
                }
                // A null collection in the contract leaves the new dictionary empty.
                if (data.AlternativeComponentShapes != null)
                {
                    foreach (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription> _DictionaryPair in data.AlternativeComponentShapes)
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape _Key = _DictionaryPair.Key;
                        // Each key is a server object looked up or created in the session. Each
                        // value is a non-server sub-object created with the dictionary as its
                        // owner, under the dictionary's association id.
                        ComponentShape _KeyServerObject = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(SessionInstance, _Key);
                        
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription _Value = _DictionaryPair.Value;
                        AlternativeComponentShapeDescription _ValueObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription, AlternativeComponentShapeDescription>(SessionInstance, _Value, _fieldAlternativeComponentShapes, AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes, false);
                        _fieldAlternativeComponentShapes.AddInternal(_KeyServerObject, _ValueObject, -1);
                    }
                }
            }
            else
            {
                if (data.AlternativeComponentShapes != null)
                {
                    // Merge on reload. The helper receives the dictionary by reference together
                    // with the incoming pairs and returns a list of keys, which are removed only
                    // after every incoming key has been handled. Example: if local keys are {A,
                    // B}, the incoming keys are {B, C} and the helper reports A, then C is added,
                    // B is left alone, and A is removed.
                    System.Collections.Generic.List<ComponentShape> _ToRemove = CollectionHelper.GetItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription, ComponentShape, AlternativeComponentShapeDescription>(ref _fieldAlternativeComponentShapes, data.AlternativeComponentShapes);

                    foreach (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription> _DictionaryPair in data.AlternativeComponentShapes)
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape _Key = _DictionaryPair.Key;
                        ComponentShape _KeyServerObject = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(SessionInstance, _Key);

                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription _Value = _DictionaryPair.Value;
                        AlternativeComponentShapeDescription _ValueObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription, AlternativeComponentShapeDescription>(SessionInstance, _Value, _fieldAlternativeComponentShapes, AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes, false);

                        // Only keys missing locally are added. For a key already present, the
                        // existing value object stays in place, and the freshly resolved
                        // _ValueObject is not stored in the dictionary.
                        if (!_fieldAlternativeComponentShapes.ContainsKey(_KeyServerObject))
                        {
                            // Add works on the fields, so call it.
                            _fieldAlternativeComponentShapes.AddInternal(_KeyServerObject, _ValueObject, -1);
                        }
                    }
                    // Removal runs after the add loop. A key that is both reported for removal and
                    // present in the incoming data therefore ends up removed.
                    foreach (ComponentShape _ckey in _ToRemove)
                    {
                        _fieldAlternativeComponentShapes.RemoveInternal(_ckey);
                    }
                    _ToRemove.Clear();
                }
                else
                {
                    // On reload, a null collection means no entries at all, so the local
                    // dictionary is emptied.
                    _fieldAlternativeComponentShapes.ClearInternal();
                }
            }

            // Resource objects also go into the static cache, matching the registration done after
            // deserialization.
            if (IsResourceObject)
            {
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
            }

            // OnLoadDataComplete sees the fully built object. IsLoaded flips back to true only
            // after it, so a failure in that hook leaves the object marked as not loaded.
            UpdateObjectType(ObjectType.AlternativeComponentShapeDefinitions);
            OnLoadDataComplete(data);
            IsLoaded = true;
        }
    }

    /// <summary>
    /// Reloads the object and all its children.
    /// </summary>
    public override void Reload()
    {
        if (Logger.IsDebugEnabled) Logger.DoLog("Starting AlternativeComponentShapeDefinitions.Reload()");
        
        int retryAttempts = 0;
        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
            try
            {
                // CheckAlive has recovered set IsServiceAlive to false
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                else
                {
                    // The service returns a fresh contract for this object, identified by OID,
                    // parent id and server object id.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions spAlternativeComponent = GetChannel().Reload(OID, ParentId, ServerObjectId);
                    // LoadData merges the contract into the existing state, keeping the same
                    // dictionary instance.
                    LoadData(spAlternativeComponent);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
            }
            catch (System.ServiceModel.CommunicationException commException)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, this.SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
            }
            catch (System.Exception exception)
            {
                Logger.DoLog("AlternativeComponentShapeDefinitions.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
    }
    /// <summary>
    /// Called when "AlternativeComponentShapes" collection is Adding.
    /// </summary>
    private int OnAlternativeComponentShapesAdding(object sender, DictionaryChangeArgs args)
    {
        // Adding handler. It validates the key and the value against this session, then sends the
        // pair to the service by their OIDs inside a transaction scope. The casts assume a
        // ComponentShape key and an AlternativeComponentShapeDescription value; other types throw
        // InvalidCastException before the service call is made. There is a single attempt with no
        // retry loop, and the handler always returns -1.
        int returnValue = -1;
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
            // Both the key and the value are checked against this object's session before anything
            // is sent.
            ValidateObjectSessionInstances(args.Key);
            ValidateObjectSessionInstances(args.Value);
            GetChannel().AlternativeComponentShapesAdd(this.OID, this.ParentId, this.ServerObjectId, ((ComponentShape)args.Key).OID, ((AlternativeComponentShapeDescription)args.Value).OID);
            transactionScope.Commit();
        }
        return returnValue;
    }

    /// <summary>
    /// Removing handler. Only the key's OID is sent, and unlike the adding handler no session
    /// validation runs. An exception from the service leaves the scope without reaching Commit and
    /// propagates to the caller.
    /// </summary>
    private int OnAlternativeComponentShapesRemoving(object sender, DictionaryChangeArgs args)
    {
        int returnValue = -1;
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
            // In case we remove the collection no validation is needed.
            GetChannel().AlternativeComponentShapesRemove(this.OID, this.ParentId, this.ServerObjectId,((ComponentShape)args.Key).OID);
            // Commit is reached only if the service call returned without throwing.
            transactionScope.Commit();
        }
        return returnValue;
    }

    /// <summary>
    /// Clearing handler. It makes a single call carrying only this object's identifiers, with no
    /// key or value, and again returns -1.
    /// </summary>
    private int OnAlternativeComponentShapesClearing(object sender, DictionaryChangeArgs args)
    {
        int returnValue = -1;
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
            // in case ww clear the collection no validation is needed

            GetChannel().AlternativeComponentShapesClear(this.OID, this.ParentId, this.ServerObjectId);
            transactionScope.Commit();
        }
        return returnValue;
    }

    #region Fully implemented (by the code generator)
    /// <summary>
    /// Defines how an alternative component shape is selected for this component shape.
    /// </summary>
    /// <value>
    /// <para>
    /// Type: Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.AlternativeComponentShapeSelector
    /// </para>
    /// </value>
    /// <exception cref="System.ServiceModel.FaultException{Cyretix.As.Oib.SiplacePro.Proxy.Types.SerializedException}">Thrown when a business rule is being violated.</exception>
    /// <exception cref="System.ServiceModel.FaultException{Cyretix.As.Oib.SiplacePro.Proxy.Types.SerializedException}">Thrown when a database error is encountered.</exception>
    /// <exception cref="System.ServiceModel.FaultException{Cyretix.As.Oib.SiplacePro.Proxy.Types.SerializedException}">Thrown when a not categorized error occurs.</exception>
    /// <exception cref="System.ArgumentException">Thrown when the object is not completely loaded (IsLoaded flag)</exception>
    [global::System.ComponentModel.DefaultValueAttribute(typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.AlternativeComponentShapeSelector), "VisionSystem")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute(@"Defines how an alternative component shape is selected for this component shape.")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.AlternativeComponentShapeSelector AlternativeSelectionMode
    {
        get
        {
            return _fieldAlternativeSelectionMode;
        }
        set
        {
            // Setting the current value does nothing: no transaction, no service call and no
            // rollback entry.
            if (_fieldAlternativeSelectionMode.Equals(value)) return;

            // Order inside the loop matters. The service is updated first, then the old value is
            // recorded with the RollbackManager, and only then does the field change. If the
            // service call throws, neither the rollback entry nor the field is touched. If the
            // loop ends at the retry limit, the field keeps its old value and Commit still runs.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                int retryAttempts = 0;
                while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // CheckAlive has recovered set IsServiceAlive to false
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        else
                        {
                            // The enum is sent as its int value, the same form that LoadData reads
                            // from AlternativeSelectionMode_Int.
                            GetChannel().set_AlternativeSelectionMode_Int(OID, ParentId, ServerObjectId, (int)value);
                            // The value recorded is the one from before the change. IUndo.Undo
                            // later swaps it back under the same PropertyId.
                            RollbackManager.Set(_fieldAlternativeSelectionMode, PropertyId.AlternativeComponentShapeDefinitions_AlternativeSelectionMode, this);
                            // The field changes only after the service accepted the value, so the
                            // getter never returns a value the service call threw on.
                            _fieldAlternativeSelectionMode = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                    }
                    catch (System.Exception exception)
                    {
                        Logger.DoLog("AlternativeComponentShapeDefinitions:ProxyBizTypes.AlternativeComponentShapeSelector AlternativeSelectionMode: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                // Commit runs once, after the loop, whether the loop ended by break or by reaching
                // the retry limit.
                transactionScope.Commit();
            }
        }
    }
    #endregion
    #region Fully implemented (by the code generator)
    /// <summary>
    /// Defines whether to select a component shape based on its alternative component shapes.
    /// </summary>
    /// <value>
    /// <para>
    /// Type: System.Boolean
    /// </para>
    /// </value>
    /// <exception cref="System.ServiceModel.FaultException{Cyretix.As.Oib.SiplacePro.Proxy.Types.SerializedException}">Thrown when a business rule is being violated.</exception>
    /// <exception cref="System.ServiceModel.FaultException{Cyretix.As.Oib.SiplacePro.Proxy.Types.SerializedException}">Thrown when a database error is encountered.</exception>
    /// <exception cref="System.ServiceModel.FaultException{Cyretix.As.Oib.SiplacePro.Proxy.Types.SerializedException}">Thrown when a not categorized error occurs.</exception>
    /// <exception cref="System.ArgumentException">Thrown when the object is not completely loaded (IsLoaded flag)</exception>
    [global::System.ComponentModel.DefaultValueAttribute(typeof(bool), "false")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute(@"Enables/Disables the usage of alternative component shapes for the component.")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
    public bool UseAlternatives
    {
        get
        {
            return _fieldUseAlternatives;
        }
        set
        {
            // Same pattern as AlternativeSelectionMode: an unchanged value returns at once, and
            // the flag is sent as a bool without conversion.
            if (_fieldUseAlternatives.Equals(value)) return;

            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                int retryAttempts = 0;
                while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // CheckAlive has recovered set IsServiceAlive to false
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        else
                        {
                            GetChannel().set_UseAlternatives(OID, ParentId, ServerObjectId, value);
                            // The rollback entry holds the previous flag. For example, switching
                            // from false to true records false, which Undo restores.
                            RollbackManager.Set(_fieldUseAlternatives, PropertyId.AlternativeComponentShapeDefinitions_UseAlternatives, this);
                            _fieldUseAlternatives = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                    }
                    catch (System.Exception exception)
                    {
                        Logger.DoLog("AlternativeComponentShapeDefinitions:bool UseAlternatives: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }
    }
    #endregion
#region Component Shape (specific) Business Logic

        /// <summary>
        /// Contains all alternative component shapes.
        /// </summary>
        /// <value>
        /// <para>
        /// The type of this collection is <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy{ComponentShape,AlternativeComponentShapeDescription}"/>.
        /// </para>
        /// </value>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute(@"Contains all alternative component shapes.")]
        [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [ModelAttribute(true)]
        [CollectionTypeAttribute("ComponentShape", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.ServerObject)]
        [CollectionTypeAttribute("AlternativeComponentShapeDescription", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<ComponentShape, AlternativeComponentShapeDescription> AlternativeComponentShapes
        {
                get { return _fieldAlternativeComponentShapes; }
        }

        /// <summary>
        /// Adds an alternative component shape or returns true in case this 
        /// alternative components shape is alredy known to this AlternativeComponent-
        /// ShapeDefinition. 
        /// <para>
        /// If the alternative component shape is unknown the business logic tries to create 
        /// a new AlternativeComponentShapeDescription and the desired AlternativeComponent-
        /// Shape container. 
        /// </para>
        /// </summary>
        /// <param name="shapeToAdd">Alternative ComponentShape to add.</param>
        /// <returns>True on success.</returns>
        public bool AddAlternative(ComponentShape shapeToAdd)
        {
            try
            {
                // A null shape is not rejected here; it is passed to the service as a null OID.
                System.Nullable<int> _shapeToAdd = null;
           
                if (shapeToAdd != null) _shapeToAdd =  shapeToAdd.OID;
           
                bool _methodReturnValue = false;
                // _invokeResult stays false unless the service call completes, so running out of
                // retries yields false.
                bool _invokeResult = false;
                using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // CheckAlive has recovered set IsServiceAlive to false
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            else
                            {
                                // The server performs the add itself. This method does not touch
                                // the local dictionary; the local state catches up only through
                                // the BusinessRuleReload call that follows.
                                _invokeResult = GetChannel().AddAlternative(OID, ParentId, ServerObjectId, _shapeToAdd);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                        }
                    }
                    _methodReturnValue = _invokeResult;
                    _transactionScope.Commit();
                    
                }
                // This runs after the transaction scope has closed. The rule-check hook calls
                // BusinessRuleReload and then returns the service's bool unchanged.
                _methodReturnValue = OnAddAlternativeBusinessRuleCheck(_methodReturnValue, shapeToAdd);
                return _methodReturnValue;
            }
            
            catch (System.Exception exception)
            {
                // Exceptions other than the two transport types escape the retry loop and leave
                // the transaction scope without Commit. They are logged here and then rethrown.
                Logger.DoLog("AlternativeComponentShapeDefinitions.AddAlternative(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            
            
        }
        /// <summary>
        /// Adds an alternative component shape with a given selection rule to the alternative component
        /// Shape definitions. 
        /// <para>
        /// If the alternative component shape is unknown the business logic tries to create 
        /// a new AlternativeComponentShapeDescription and the desired AlternativeComponent-
        /// Shape container. 
        /// </para>
        /// </summary>
        /// <param name="shapeToAdd">Alternative ComponentShape to add.</param>
        /// <param name="tag">SelectionKeyTag to define a selection attribute. </param>
        /// <param name="value">Value for the attribute. This is only meaningfull if the tag is Any.</param>
        /// <returns>True on success</returns>
        public bool AddAlternative(ComponentShape shapeToAdd, AlternativeSelectionKeyTag tag, string value)
        {
            try
            {
                System.Nullable<int> _shapeToAdd = null;
                if (shapeToAdd != null) _shapeToAdd = shapeToAdd.OID;
                // The tag enum is sent as its int. The value string is forwarded as given, even
                // when the tag does not use it.
                int _tag = (int)tag;
                string _value =  value;
                
                bool _methodReturnValue = false;
                bool _invokeResult = false;
                using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // CheckAlive has recovered set IsServiceAlive to false
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            else
                            {
                                // This second service overload carries the selection tag and value
                                // along with the shape OID.
                                _invokeResult = GetChannel().AddAlternative2_Int(OID, ParentId, ServerObjectId, _shapeToAdd, _tag, _value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                        }
                    }
                    _methodReturnValue = _invokeResult;
                    _transactionScope.Commit();
                    
                }
                // Same post-step as the single-argument overload: BusinessRuleReload runs, and the
                // bool is returned as is.
                _methodReturnValue = OnAddAlternative2_IntBusinessRuleCheck(_methodReturnValue, shapeToAdd, tag, value);
                return _methodReturnValue;
            }
            
            catch (System.Exception exception)
            {
                Logger.DoLog("AlternativeComponentShapeDefinitions.AddAlternative2_Int(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            
            
        }
        /// <summary>
        /// Removes a definition for an alternative component shape. 
        /// <para>
        /// In case not egdges remaining the business logic removes the 
        /// AlternativeComponentShapeDescription from its container as well. 
        /// In case the AlternativeComponentShapeDescription is the last one
        /// for a given AlternativComponentShape the AlternativeComponentShape
        /// container is removed as well.
        /// </para>
        /// </summary>
        /// <param name="shapeToRemove">AlternativeComponentShape to remove.</param>
        /// <returns></returns>
        public bool RemoveAlternative(ComponentShape shapeToRemove)
        {
            try
            {
                System.Nullable<int> _shapeToRemove = null;
                if (shapeToRemove != null) _shapeToRemove = shapeToRemove.OID;
                
                bool _methodReturnValue = false;
                bool _invokeResult = false;
                using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // CheckAlive has recovered set IsServiceAlive to false
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            else
                            {
                                // The service removes the definition for the shape and reports the
                                // outcome as a bool. The result is also false if the retries run
                                // out.
                                _invokeResult = GetChannel().RemoveAlternative(OID, ParentId, ServerObjectId, _shapeToRemove);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                        }
                    }
                    _methodReturnValue = _invokeResult;
                    _transactionScope.Commit();
                    
                }
                // The reload hook runs here too, since the removal can change descriptions and
                // containers on the server side.
                _methodReturnValue = OnRemoveAlternativeBusinessRuleCheck(_methodReturnValue, shapeToRemove);
                return _methodReturnValue;
            }
            
            catch (System.Exception exception)
            {
                Logger.DoLog("AlternativeComponentShapeDefinitions.RemoveAlternative(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            
            
        }
        /// <summary>
        /// Adds a selection rule to the alternative component shape definitions object.
        /// The new rule uses the attribute values from the alternative component shape
        /// description, which is available for the given component shape. 
        /// </summary>
        /// <param name="tag">Attribute key for the selection rule.</param>
        /// <param name="shapeTarget">The target component shape for which 
        /// a selection rule should be added. </param>
        /// <param name="value">Attribute value for the selction rule if the selection key tag
        /// is Any or Label. In case the tag is ManufacturerCode or ServiceCode the value is not
        /// used. The additional parameter is mandatory to avoid unnecessary plausi errors on back
        /// end side.</param>
        /// <returns></returns>
        public AlternativeComponentShapeSelectionRule AddSelectionRule(ComponentShape shapeTarget,AlternativeSelectionKeyTag tag, string value)
        {
            try
            {
                // A null shapeTarget becomes a null OID for the service, as in the add and remove
                // methods.
                System.Nullable<int> _shapeTarget = null;
                if (shapeTarget != null) _shapeTarget = shapeTarget.OID;
                int _tag = (int)tag;
                string _value =  value;
                
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule _invokeResult = null;
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeSelectionRule _methodReturnValue = null;
                
                using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // CheckAlive has recovered set IsServiceAlive to false
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            else
                            {
                                // The service returns the new rule as a data contract, or null.
                                // The proxy object is built from it only after the reload that
                                // follows.
                                _invokeResult = GetChannel().AddSelectionRule_Int(OID, ParentId, ServerObjectId, _shapeTarget, _tag, _value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                        }
                    }
                    
                    // Selection rules and their alternative component shape objects are
                    // not delivered by the ordinary collection callback, so everything is reloaded.
                    Reload();
                    
                    #region Marshalling Input Parameters
                    // The rule is wrapped only after Reload, so it is created against a freshly
                    // loaded parent, with this object as that parent. A null result from the
                    // service makes the method return null.
                    _methodReturnValue = null;
                    if ((_invokeResult != null) )
                    {
                        _methodReturnValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule, AlternativeComponentShapeSelectionRule>(SessionInstance, _invokeResult, this, true);
                    }
                    #endregion
                    _transactionScope.Commit();
                    
                }
                // Unlike the other hooks, this one does no reload, because the object was already
                // reloaded inside the transaction above.
                _methodReturnValue = OnAddSelectionRule_IntBusinessRuleCheck(_methodReturnValue, shapeTarget, tag, value);
                return _methodReturnValue;
            }
            
            catch (System.Exception exception)
            {
                Logger.DoLog("AlternativeComponentShapeDefinitions.AddSelectionRule_Int(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            
            
        }
        /// <summary>
        /// Removes the selection rule for a given alternative component shape.
        /// All alternative component shapes and description objects are still
        /// available after this action.                 
        /// </summary>
        /// <param name="tag">Tag defining the attribute in the rule that should be removed</param>
        /// <param name="shape">The target component shape for which this selection rule should be removed.</param>
        /// <returns>True on success and false if the removal could not be done.</returns>
        public bool RemoveSelectionRule(ComponentShape shape, AlternativeSelectionKeyTag tag)
        {
            try
            {
                System.Nullable<int> _shape = null;
                if (shape != null) _shape = shape.OID;
                // Only the shape OID and the tag's int value are sent; no value string is needed
                // to identify the rule to remove.
                int _tag = (int)tag;
                
                bool _methodReturnValue = false;
                bool _invokeResult = false;
                using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // CheckAlive has recovered set IsServiceAlive to false
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            else
                            {
                                _invokeResult = GetChannel().RemoveSelectionRule_Int(OID, ParentId, ServerObjectId, _shape, _tag);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                        }
                    }
                    _methodReturnValue = _invokeResult;
                    _transactionScope.Commit();
                    
                }
                // The reload hook runs after the scope closes, so the local state catches up with
                // the removed rule.
                _methodReturnValue = OnRemoveSelectionRule_IntBusinessRuleCheck(_methodReturnValue, shape, tag);
                return _methodReturnValue;
            }
            
            catch (System.Exception exception)
            {
                Logger.DoLog("AlternativeComponentShapeDefinitions.RemoveSelectionRule_Int(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }            
        }
        /// <summary>
        /// Validates if the proposed selection rule for the given selection key and 
        /// tag value is uniqe to this MTC. If so the business logic returns true. In
        /// case the combination of selection key tag and value is already in use the 
        /// business logic returns false and the componentshape that already uses this
        /// combination.
        /// </summary>
        /// <param name="tag">Selection rule tag for validation</param>
        /// <param name="value">Selection rule vale for validatio</param>
        /// <param name="compShape">Component shape object that uses the same combination.</param>
        /// <returns>True if the selection rule is unique, else false.</returns>
        public bool CheckIfNewSelectionRuleIsUnique(AlternativeSelectionKeyTag tag, string value, out ComponentShape compShape)
        {
            try
            {
                int _tag = (int)tag;
                string _value =  value;
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape _compShapeData = null;
                // The out parameter is assigned before any call, so it has a value on every path
                // that returns normally.
                compShape = null;
    
                bool _methodReturnValue = false;
                bool _invokeResult = false;
                using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // CheckAlive has recovered set IsServiceAlive to false
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            else
                            {
                                // The service fills _compShapeData with the shape that already
                                // uses this tag and value, when there is one.
                                _invokeResult = GetChannel().CheckIfNewSelectionRuleIsUnique_Int(OID, ParentId, ServerObjectId, _tag, _value, out _compShapeData);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                        }
                    }
                    // The returned contract is turned into a session ComponentShape through
                    // GetOrCreateServer. This step also runs when the loop ended without a
                    // successful call, in which case _compShapeData is still null.
                    compShape = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(SessionInstance, _compShapeData);
                    _methodReturnValue = _invokeResult;
                    _transactionScope.Commit();
                    
                }
                // No reload hook follows this call, unlike the add and remove methods.
                return _methodReturnValue;
            }
            
            catch (System.Exception exception)
            {
                Logger.DoLog("AlternativeComponentShapeDefinitions.CheckIfNewSelectionRuleIsUnique_Int(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
	#endregion Component Shape (specific) Business Logic
    #region PROXY IMPLEMENTATION

    /// <summary>
    /// Tells the service that this object's association has changed, sending the stored _aid as an
    /// int. The call uses the same retry loop as the constructors.
    /// </summary>
    protected override void OnUpdatedAssociation()
    {
        if (Logger.IsDebugEnabled) Logger.DoLog("Starting AlternativeComponentShapeDefinitions.OnUpdatedAssociation()");
        
        int retryAttempts = 0;
        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
            try
            {
                // CheckAlive has recovered set IsServiceAlive to false
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                else
                {
                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
            }
            catch (System.ServiceModel.CommunicationException commException)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, this.SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
            }
            catch (System.Exception exception)
            {
                Logger.DoLog("AlternativeComponentShapeDefinitions.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
    }

    /// <remarks>
    /// This method should be in the IProxy interface, but since it is the only use for the interface
    /// that exists, it's better to just have it here and save one demand call to the Session.InitialSessionInstance instance later.
    /// </remarks>
    private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAlternativeComponentShapeDefinitions GetChannel()
    {
        // The channel is resolved from the SessionManager on every call, keyed by the contract
        // interface name and this object's session, so each object talks to the adapter of its own
        // session.
        return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAlternativeComponentShapeDefinitions>("IAlternativeComponentShapeDefinitions", this.SessionInstance);
    }

    object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
    {
        // Exposes the same channel to code that sees this object only as IProxy.
        return GetChannel();
    }

    internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
    {
        // The notification's association id picks the target. The one dictionary association is
        // handed to the dictionary; every other id goes to the custom hook.
        AssociationId associationId = (AssociationId)notificationCreate.AID_Int;
        switch (associationId)
        {
            case AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes:
                _fieldAlternativeComponentShapes.ProcessCreateNotification(notificationCreate);
                break;

            default:
                OnCustomProcessCreateNotification(notificationCreate);
                return;
        }
    }

    internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
    {
        // The dictionary gets the first chance to claim the deleted OID. Only when it returns
        // false is the custom hook asked.
        if (_fieldAlternativeComponentShapes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
        
        return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        
    }

    internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {
        // A single Notification is composed of many Packets (See Notification object).
        
        // For each property that has changed we get a packet
        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
        {
            // Each packet carries its own version. SetVersionAndUpdate receives it together with
            // the field by reference, so that helper decides whether the new value is applied.
            int proxyVersion = packet.Version;

            // Only the two scalar properties are handled directly here; any other property id is
            // left to OnCustomProcessUpdateNotification.
            switch (packet.PropertyId_Int)
            {
            		case (int)PropertyId.AlternativeComponentShapeDefinitions_AlternativeSelectionMode:
		            // NewValue arrives as object and is unboxed to the enum here, and to bool in
		            // the next case.
		            SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.AlternativeComponentShapeSelector>(PropertyId.AlternativeComponentShapeDefinitions_AlternativeSelectionMode, proxyVersion, ref _fieldAlternativeSelectionMode, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.AlternativeComponentShapeSelector)packet.NewValue);
				break;
            		case (int)PropertyId.AlternativeComponentShapeDefinitions_UseAlternatives:
		            SetVersionAndUpdate<System.Boolean>(PropertyId.AlternativeComponentShapeDefinitions_UseAlternatives, proxyVersion, ref _fieldUseAlternatives, (System.Boolean)packet.NewValue);
				break;
            default:
                // Unrecognised packets go to the custom hook one at a time, and the loop moves on
                // to the next packet.
                OnCustomProcessUpdateNotification(packet);
                break;
            }
        }
    }

    /// <summary>
    /// Public wrapper around InternalFindObject that only adds logging. The start message depends
    /// on the debug setting, but the found or not-found message in finally is written on every
    /// call. When an exception occurs, the not-found message follows the error log.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
    {
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundChild = null;

        if (Logger.IsDebugEnabled) 
            Logger.DoLog("Starting AlternativeComponentShapeDefinitions[{1}]:FindObject({0})", nOid, OID);
        
        try
        {
            foundChild = InternalFindObject(nOid);
        }
        catch (Exception exception)
        { 
            Logger.DoLog("AlternativeComponentShapeDefinitions.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
        }
        finally
        {
            if (foundChild != null)
            {
                Logger.DoLog("AlternativeComponentShapeDefinitions[{2}].FindObject({0}) found object type: {1}", nOid, foundChild.GetType().Name, OID);
            }
            else
            {
                Logger.DoLog("AlternativeComponentShapeDefinitions[{1}].FindObject({0}) did not find Object", nOid, OID);
            }
        }

        return foundChild;
    }

    /// <summary>
    /// Same wrapper pattern as FindObject, delegating to InternalFindObjectDeep.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
    {
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundChild = null;

        if (Logger.IsDebugEnabled) 
            Logger.DoLog("Starting AlternativeComponentShapeDefinitions[{1}]:FindObjectDeep({0})", nOid, OID);
        
        try
        {
            foundChild = InternalFindObjectDeep(nOid);
        }
        catch (Exception exception)
        { 
            Logger.DoLog("AlternativeComponentShapeDefinitions.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
        }
        finally
        {
            if (foundChild != null)
            {
                Logger.DoLog("AlternativeComponentShapeDefinitions[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundChild.GetType().Name, OID);
            }
            else
            {
                Logger.DoLog("AlternativeComponentShapeDefinitions[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
            }
        }

        return foundChild;
    }

    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
        // A null dictionary is rejected before any logging. The finally log reports
        // dictServerObjects.Count, which also counts entries the caller had already put in the
        // dictionary.
        if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
        if (Logger.IsDebugEnabled) 
            Logger.DoLog("Starting AlternativeComponentShapeDefinitions[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
        
        try
        {
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (Exception exception)
        { 
            Logger.DoLog("AlternativeComponentShapeDefinitions.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
        }
        finally
        {
            Logger.DoLog("AlternativeComponentShapeDefinitions[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
        }
        
    }

    public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
    {
        // A null list is rejected up front. Unlike the other wrappers, this one writes no start or
        // result log.
        if (childObjects == null) throw new ArgumentNullException("childObjects");
        
        try
        {
            InternalGetChildSubObjects(childObjects);
        }
        catch (Exception exception)
        { 
            Logger.DoLog("AlternativeComponentShapeDefinitions.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
        }
    }

    /// <summary>
    /// Wrapper around InternalFindServerObject, with the same logging scheme as FindObject.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
    {
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundChild = null;

        if (Logger.IsDebugEnabled) 
            Logger.DoLog("Starting AlternativeComponentShapeDefinitions[{1}]:FindServerObject({0})", nServerObjectId, OID);
        
        try
        {
            foundChild = InternalFindServerObject(nServerObjectId);
        }
        catch (Exception exception)
        { 
            Logger.DoLog("AlternativeComponentShapeDefinitions.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
        }
        finally
        {
            if (foundChild != null)
            {
                Logger.DoLog("AlternativeComponentShapeDefinitions[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundChild.GetType().Name, OID);
            }
            else
            {
                Logger.DoLog("AlternativeComponentShapeDefinitions[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
            }
        }

        return foundChild;
    }

    /// <summary>
    /// Wrapper around InternalIsReferencedInHierarchy. The returned bool is logged in finally on
    /// every call, and is logged as false when an exception occurred.
    /// </summary>
    public override bool IsReferencedInHierarchy(int nOid)
    {
        bool isReferencedInHierarchy = false;

        if (Logger.IsDebugEnabled) 
            Logger.DoLog("Starting AlternativeComponentShapeDefinitions[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
        
        try
        {
            isReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
        }
        catch (Exception exception)
        { 
            Logger.DoLog("AlternativeComponentShapeDefinitions.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
        }
        finally
        {
            Logger.DoLog("AlternativeComponentShapeDefinitions[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferencedInHierarchy, OID);
        }        

        return isReferencedInHierarchy;
    }
    #region IUndo Members

    /// <summary>
    /// Undo swaps the current field with the recorded value, without any service call. For example,
    /// after UseAlternatives went from false to true, the entry holds false, and Undo sets the
    /// field back to false.
    /// </summary>
    void IUndo.Undo(UndoOperation operation)
    {
        // Only the first property of the operation is read, so an operation must hold at least one
        // entry.
        UndoProperty undoProperty = operation[0];
        PropertyId propertyId = undoProperty.Id;
        object propertyValue = undoProperty.Value;
        switch (propertyId)
        {
            			case PropertyId.AlternativeComponentShapeDefinitions_AlternativeSelectionMode:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAlternativeSelectionMode + "] Orig Value = [" + propertyValue + "].", "Undo");
				object AlternativeSelectionModeTempObjectAlternativeComponentShapeDefinitions = _fieldAlternativeSelectionMode;
				_fieldAlternativeSelectionMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.AlternativeComponentShapeSelector)propertyValue;
				propertyValue = AlternativeSelectionModeTempObjectAlternativeComponentShapeDefinitions;
				break;
			            			case PropertyId.AlternativeComponentShapeDefinitions_UseAlternatives:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUseAlternatives.ToString() + "] Orig Value = [" + propertyValue + "].", "Undo");
				object UseAlternativesTempObjectAlternativeComponentShapeDefinitions = _fieldUseAlternatives;
				_fieldUseAlternatives = (System.Boolean)propertyValue;
				propertyValue = UseAlternativesTempObjectAlternativeComponentShapeDefinitions;
				break;
	    // Property ids not owned by this class are passed to OnCustomUndo.
	    default:
                propertyValue = OnCustomUndo(propertyId, propertyValue);
                break;
        }
    }

    #endregion

    /// <summary>
    /// Search order: this object by OID, then the dictionary's contents, then the dictionary itself
    /// by its own OID, and finally the OnInternalFindObject hook. The first match wins, and null
    /// means nothing was found.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
    {
        try
        {
            if (OID == nOid)
            {
                return this;
            }

            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundChild = null;

            if (_fieldAlternativeComponentShapes != null)
            {
                foundChild = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAlternativeComponentShapes).InternalFindObject(nOid);
                if (foundChild != null)
                {
                    return foundChild;
                }
                else if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldAlternativeComponentShapes).OID == nOid)
                {
                    return _fieldAlternativeComponentShapes;
                }
            }
                        
            // If neither this object nor the dictionary matches, or the dictionary is null, the
            // hook's result is returned as is, possibly null.
            foundChild = OnInternalFindObject(nOid);
            return foundChild;
        }
        catch (System.Exception exception)
        {
            Logger.DoLog("AlternativeComponentShapeDefinitions.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
        }
    }

    /// <summary>
    /// Same search order as InternalFindObject, but using the deep search on the dictionary.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
    {
        try
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundChild = null;

            if (OID == nOid)
            {
                return this;
            }

            if (_fieldAlternativeComponentShapes != null)
            {
                foundChild = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAlternativeComponentShapes).InternalFindObjectDeep(nOid);
                if (foundChild != null)
                {
                    return foundChild;
                }
                else if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldAlternativeComponentShapes).OID == nOid)
                {
                    return _fieldAlternativeComponentShapes;
                }
            }
                        
            foundChild = OnInternalFindObjectDeep(nOid);
            return foundChild;
        }
        catch (System.Exception exception)
        {
            Logger.DoLog("AlternativeComponentShapeDefinitions.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
        }
    }

    /// <summary>
    /// Unlike InternalFindObject, this does not check this object's own id. Only the dictionary
    /// contents and then the hook are searched by server object id.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
    {
        try
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundChild = null;

            if (_fieldAlternativeComponentShapes != null)
            {
                foundChild = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAlternativeComponentShapes).InternalFindServerObject(nServerObjectId);
                if (foundChild != null)
                {
                    return foundChild;
                }
            }
                        
            foundChild = OnInternalFindServerObject(nServerObjectId);
            return foundChild;
        }
        catch (System.Exception exception)
        {
            Logger.DoLog("AlternativeComponentShapeDefinitions.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
        }
    }

    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
        try
        {
            // The level is incremented once before descending, so children are reported one level
            // below this object. The increment stays local, because the int is passed by value.
            // Example: if this is called with 2, both the dictionary and the hook receive 3.
            nHierarchyLevel++;
            // A resource dictionary is skipped entirely.
            if (_fieldAlternativeComponentShapes != null && !((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldAlternativeComponentShapes).IsResourceObject)
            {
                ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAlternativeComponentShapes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
                        
            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (System.Exception exception)
        {
            Logger.DoLog("AlternativeComponentShapeDefinitions.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
        }
    }

    public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
    {
        try
        {
            // This object is added first, then the dictionary's subtree unless the dictionary is a
            // resource or named object, then whatever the hook adds. The list therefore lists a
            // parent before its children.
            childObjects.Add(this);
            if (_fieldAlternativeComponentShapes != null && !((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldAlternativeComponentShapes).IsResourceObject && !((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldAlternativeComponentShapes).IsNamedObject)
            {
                ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAlternativeComponentShapes).InternalGetChildSubObjects(childObjects);
            }
                        
            OnInternalGetChildSubObjects(childObjects);
        }
        catch (System.Exception exception)
        {
            Logger.DoLog("AlternativeComponentShapeDefinitions.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
        }
    }

    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
        try
        {
            if (OID == nOid)
            {
                return true;
            }

            // Returns true if the OID is found anywhere inside the dictionary or equals the
            // dictionary's own OID; otherwise the hook decides.
            if (_fieldAlternativeComponentShapes != null) { if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAlternativeComponentShapes).InternalIsReferencedInHierarchy(nOid)) { return true; } else if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldAlternativeComponentShapes).OID == nOid) { return true; } }
            
            return OnInternalIsReferencedInHierarchy(nOid);        
        }
        catch (System.Exception exception)
        {
            Logger.DoLog("AlternativeComponentShapeDefinitions.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
        }
    }
    #endregion PROXY IMPLEMENTATION

    #region CONSTRUCTORS
        /// <summary>
    /// Initializes a new instance of the <see cref="AlternativeComponentShapeDefinitions"/> class that belongs to the <see cref="Session.InitialSessionInstance"/> instance.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AlternativeComponentShapeDefinitions(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public AlternativeComponentShapeDefinitions(System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.AlternativeComponentShapeSelector> objAlternativeSelectionMode, System.Nullable<bool> bUseAlternatives)
    {
        // Creation constructor with initial values. Only parameters that have a value are copied
        // into a fresh contract, so a null argument leaves that field at the contract's own
        // default. The server creates the object from the contract, and LoadData copies the result
        // back. Unlike the parameterless constructor, the whole loop runs inside a transaction
        // scope that is committed after the loop.
        if (Logger.IsDebugEnabled) Logger.DoLog("Starting AlternativeComponentShapeDefinitions((DataContractBizTypes.AlternativeComponentShapeSelector)(int)objAlternativeSelectionMode,bUseAlternatives)");
        using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
        {
        
            int retryAttempts = 0;
            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // CheckAlive has recovered set IsServiceAlive to false
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                    else
                    {
                    	   
        				// The contract is rebuilt on each pass of the loop, so a retry sends the
        				// same initial values again.
        				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions _initialCreationData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions();
        				
        				if (objAlternativeSelectionMode.HasValue)
                            _initialCreationData.AlternativeSelectionMode_Int = (int)objAlternativeSelectionMode.Value;
                        				if (bUseAlternatives.HasValue)
                            _initialCreationData.UseAlternatives = bUseAlternatives.Value;
                        
        				// The enum goes into the int field of the contract, the same field that
        				// LoadData casts back to the enum.
        				LoadData(GetChannel().CreateWithInitialData(_initialCreationData));	
                        
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException commException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                }
                catch (System.Exception exception)
                {
                    Logger.DoLog("AlternativeComponentShapeDefinitions(ProxyBizTypes.AlternativeComponentShapeSelector? objAlternativeSelectionMode,bool? bUseAlternatives): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
            _transactionScope.Commit();
        }
    }
    
    /// <summary>
    /// Initializes a new instance of the <see cref="AlternativeComponentShapeDefinitions"/> class that belongs to the <paramref name="session"/> instance.
    /// </summary>
    public AlternativeComponentShapeDefinitions(System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.AlternativeComponentShapeSelector> objAlternativeSelectionMode, System.Nullable<bool> bUseAlternatives, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session)
    {
        // Session-aware counterpart of the constructor above. The logic is identical, except that
        // SessionInstance is the given session.
        if (Logger.IsDebugEnabled) Logger.DoLog("Starting AlternativeComponentShapeDefinitions((DataContractBizTypes.AlternativeComponentShapeSelector)(int)objAlternativeSelectionMode,bUseAlternatives)");
        using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
        {
        
            int retryAttempts = 0;
            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // CheckAlive has recovered set IsServiceAlive to false
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                    else
                    {
                    	   
        				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions _initialCreationData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions();
        				
        				if (objAlternativeSelectionMode.HasValue)
                            _initialCreationData.AlternativeSelectionMode_Int = (int)objAlternativeSelectionMode.Value;
                        				if (bUseAlternatives.HasValue)
                            _initialCreationData.UseAlternatives = bUseAlternatives.Value;
                        
        				LoadData(GetChannel().CreateWithInitialData(_initialCreationData));	
                        
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException commException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                }
                catch (System.Exception exception)
                {
                    Logger.DoLog("AlternativeComponentShapeDefinitions(ProxyBizTypes.AlternativeComponentShapeSelector? objAlternativeSelectionMode,bool? bUseAlternatives, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
            _transactionScope.Commit();
        }
    }
    #endregion Component Shape (specific) constructors
    
    #region Component Shape (specific) BusinessRuleCheck
    /// <summary>
    /// Post-call hooks for the business methods. Each hook here calls BusinessRuleReload so local
    /// state catches up with the server, then returns the service's result unchanged.
    /// </summary>
    private bool OnAddAlternativeBusinessRuleCheck(bool proxyReturn, ComponentShape shapeToAdd)
    {
        BusinessRuleReload();
        return proxyReturn;
    }
    
    private bool OnAddAlternative2_IntBusinessRuleCheck(bool proxyReturn, ComponentShape shapeToAdd, AlternativeSelectionKeyTag tag, string value)
    {
        BusinessRuleReload();
        return proxyReturn;
    }
    
    private bool OnRemoveAlternativeBusinessRuleCheck(bool proxyReturn, ComponentShape shapeToRemove)
    {
        BusinessRuleReload();
        return proxyReturn;
    }
    
    /// <summary>
    /// The selection rule hook is the only one without BusinessRuleReload, since AddSelectionRule
    /// already calls Reload inside its transaction.
    /// </summary>
    private AlternativeComponentShapeSelectionRule OnAddSelectionRule_IntBusinessRuleCheck(AlternativeComponentShapeSelectionRule proxyReturn, ComponentShape shapeTarget, AlternativeSelectionKeyTag tag, string value)
    {
        return proxyReturn;
    }
    
    private bool OnRemoveSelectionRule_IntBusinessRuleCheck(bool proxyReturn, ComponentShape shape, AlternativeSelectionKeyTag tag)
    {
        BusinessRuleReload();
        return proxyReturn;
    }
    #endregion
}
}
