/*
 * Mirrors, on the client side, a remote set of alternative component shape definitions: a
 * selection mode, a flag for whether alternatives are used, and a dictionary from component shapes
 * to alternative descriptions. Constructors and Reload fetch a data contract from the service
 * channel and pass it to LoadData, which fills the fields and reconciles the dictionary. Edits to
 * the dictionary raise Adding, Removing and Clearing events, which handlers here forward to the
 * service. Server notifications update the fields through ProcessUpdateNotification, and values
 * recorded by RollbackManager are restored through IUndo. Service calls run under LockObject in a
 * retry loop bounded by SessionInstance.MaxNumberOfRetryAttempts, often wrapped in a transaction
 * scope that commits afterwards.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.IO;
using System.Messaging;
using System.Net.NetworkInformation;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Transactions;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Log = Cyretix.As.Oib.Common.Proxy.Logging;
using DataContractArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using DataContractBizRoot = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using ServiceContractBizRoot = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyObj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>Non-server object: AlternativeComponentShapeDefinitions</summary>
    [Serializable]
    public sealed class AlternativeComponentShapeDefinitions : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
        /// <summary>
        /// Runs once the whole graph has been deserialized. At that point the object has no
        /// session, so it is first bound to the session the deserializer set up. Only then can it
        /// use that session's object cache. A resource object is registered in the static
        /// non-server cache under its OID, which is the same cache LoadData fills for resource
        /// objects. Parent links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            this.SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            // The null check covers the case where no initializing session is available, so
            // registration is skipped instead of throwing. Non-resource objects are never put in
            // the static cache here.
            if ((this._session != null) && (this.IsResourceObject))
            {
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Starts as VisionSystem, which matches the DefaultValue attribute on
        /// AlternativeSelectionMode. LoadData overwrites it with the contract's value, and the
        /// setter, update notifications and Undo change it afterwards.
        /// </summary>
        private ProxyBizTypes.AlternativeComponentShapeSelector _fieldAlternativeSelectionMode = ProxyBizTypes.AlternativeComponentShapeSelector.VisionSystem;
        /// <summary>
        /// Keys are ComponentShape server proxies and values are
        /// AlternativeComponentShapeDescription sub-objects. The field is null until LoadData or
        /// one of the notification and association constructors creates it. The find and traversal
        /// methods below check it for null for that reason, and on later loads LoadData reconciles
        /// this instance rather than replacing it.
        /// </summary>
        private ProxyArch.Collections.DictionaryProxy<ComponentShape, AlternativeComponentShapeDescription> _fieldAlternativeComponentShapes;
        /// <summary>
        /// Holds the server's flag locally. It changes only through the UseAlternatives setter,
        /// LoadData, update notifications or Undo.
        /// </summary>
        private bool _fieldUseAlternatives = false;

        #region CONSTRUCTORS

        /// <summary>Constructor for object type: AlternativeComponentShapeDefinitions</summary>        
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AlternativeComponentShapeDefinitions(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AlternativeComponentShapeDefinitions()
        {
            // Asks the service to create a new object with its own defaults and loads the returned
            // contract. No session is passed in, so SessionInstance here is whatever the
            // parameterless base constructor provides. Every call below goes through that session.
            using (new Common.Utilities.Log4NetRuntimeContextScope("AlternativeComponentShapeDefinitions()"))
            {
                if (Log.Logger.IsDebugEnabled)
                {
                    Log.Logger.DoLog("Starting AlternativeComponentShapeDefinitions()");
                }

                // retries is changed only by the ReliableChannelHelper calls, which take it by
                // ref. The loop ends on a successful break or once retries reaches
                // MaxNumberOfRetryAttempts. If the limit is reached first, no exception is thrown
                // here and LoadData has not run. For example, with a maximum of 3 and every
                // attempt spent on liveness checks, the constructor returns without any data
                // loaded.
                int retries = 0;

                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is marked not alive and the session is not
                            // initializing, the attempt goes to a liveness check instead of the
                            // create call, and the loop goes round again. While the session is
                            // initializing, the call is tried even if IsServiceAlive is false.
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ProxyObj.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                // Create returns the new object's contract, and LoadData takes the
                                // OID and fields from it. IsServiceAlive is set to true only after
                                // both calls have returned.
                                this.LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException objCommunicationException)
                        {
                            // Communication and socket errors are retryable and go to the shared
                            // handler together with the retry counter. Any other exception falls
                            // through to the last catch, where it is logged and rethrown, which
                            // ends the loop at once.
                            ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objCommunicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException objSocketException)
                        {
                            ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objSocketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Log.Logger.DoLog("AlternativeComponentShapeDefinitions(): Got exception!", Log.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>Constructor for object type: AlternativeComponentShapeDefinitions</summary>        
        public AlternativeComponentShapeDefinitions(ProxyArch.Objects.Session session)
            : base(session)
        {
            // Follows the same create-and-load path as the parameterless constructor. Here
            // SessionInstance comes from the session handed to the base constructor, so the create
            // call goes to that session's service channel.
            using (new Common.Utilities.Log4NetRuntimeContextScope("AlternativeComponentShapeDefinitions(ProxyArch.Session session)"))
            {
                if (Log.Logger.IsDebugEnabled)
                {
                    Log.Logger.DoLog("Starting AlternativeComponentShapeDefinitions()");
                }

                int retries = 0;

                // LockObject serializes this object's service calls with its loading. LoadData
                // takes the same lock again; C# locks are reentrant on the same thread, so the
                // nested lock does not block.
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ProxyObj.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                this.LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException objCommunicationException)
                        {
                            ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objCommunicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException objSocketException)
                        {
                            ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objSocketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Log.Logger.DoLog("AlternativeComponentShapeDefinitions(ProxyArch.Session session): Got exception!", Log.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps a contract already received from the service as a sub-object of parent. Both later
        /// flags to SetParent are true here, while the association-id overload passes false for the
        /// first of them. SetParent runs before LoadData, so the parent is in place when the object
        /// is loaded and cached.
        /// </summary>
        internal AlternativeComponentShapeDefinitions(DataContractBizRoot.AlternativeComponentShapeDefinitions data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {
            this.SetParent(parent, true, true);
            this.LoadData(data);

            // Registration in the parent's sub-object cache comes after LoadData, so the cached
            // instance already carries the OID taken from the contract.
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the constructor above, but it also records the association id under which the
        /// parent holds this object. OnUpdatedAssociation later sends _aid to the service.
        /// </summary>
        internal AlternativeComponentShapeDefinitions(DataContractBizRoot.AlternativeComponentShapeDefinitions data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;

            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the object from a server create notification rather than from a data contract, so
        /// the dictionary is never filled from data here. It starts empty with its change handlers
        /// wired, and any scalar values come from the update notification embedded in the create
        /// notification.
        /// </summary>
        internal AlternativeComponentShapeDefinitions(ProxyArch.Interfaces.IObject parent, DataContractArch.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ProxyTypes.ObjectType.AlternativeComponentShapeDefinitions);
            // The embedded update is optional. When it is absent, the fields keep their
            // initializers: VisionSystem for the mode and false for the flag.
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The dictionary is created after the update has been applied. It is tied to this
            // object's AlternativeComponentShapes association id, the same id
            // ProcessCreateNotification checks when it routes create notifications to the
            // dictionary.
            this._fieldAlternativeComponentShapes = new ProxyArch.Collections.DictionaryProxy<ComponentShape, AlternativeComponentShapeDescription>(SessionInstance, this, ProxyTypes.AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes, false, new List<bool>() { (bool)false});
            // These three handlers forward additions, removals and clears on the dictionary to the
            // service channel.
            this._fieldAlternativeComponentShapes.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(this.OnAlternativeComponentShapesAdding);
            this._fieldAlternativeComponentShapes.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(this.OnAlternativeComponentShapesRemoving);
            this._fieldAlternativeComponentShapes.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(this.OnAlternativeComponentShapesClearing);

            // IsLoaded is set directly because no LoadData call runs on this path.
            this.IsLoaded = true;

            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty sub-object under parent for the given association, without any data
        /// from the service. The fields keep their initializers, the dictionary starts empty with
        /// handlers wired, and the object is marked loaded at once.
        /// </summary>
        internal AlternativeComponentShapeDefinitions(ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ProxyTypes.ObjectType.AlternativeComponentShapeDefinitions);
            this._fieldAlternativeComponentShapes = new ProxyArch.Collections.DictionaryProxy<ComponentShape, AlternativeComponentShapeDescription>(SessionInstance, this, ProxyTypes.AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes, false, new List<bool>() { (bool)false });
            this._fieldAlternativeComponentShapes.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(this.OnAlternativeComponentShapesAdding);
            this._fieldAlternativeComponentShapes.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(this.OnAlternativeComponentShapesRemoving);
            this._fieldAlternativeComponentShapes.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(this.OnAlternativeComponentShapesClearing);
            this._aid = aid;

            this.IsLoaded = true;

            this.AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        /// <summary>
        /// Generic entry point used with base-class data. The as-cast yields null for a null
        /// argument and for any other contract type, so both are ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(DataContractArch.BaseClasses.ObjectBase data)
        {
            DataContractBizRoot.AlternativeComponentShapeDefinitions derivedData = data as DataContractBizRoot.AlternativeComponentShapeDefinitions;

            if (derivedData != null)
            {
                this.LoadData(derivedData);
            }
        }

        /// <summary>
        /// Copies a contract into this proxy and makes the dictionary match it. On a first load it
        /// creates and fills the dictionary. On later loads it adds, replaces and removes entries
        /// through the Internal methods of the dictionary instead of its public ones. Everything
        /// runs under LockObject.
        /// </summary>
        internal void LoadData(DataContractBizRoot.AlternativeComponentShapeDefinitions data)
        {
            lock (LockObject)
            {
                // A resource object is loaded only once. Later calls return here without changing
                // anything, so Reload has no effect on a resource object that is already loaded.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }
                // The contract's OID is logged before any negative-OID remapping below, so the
                // logged value can differ from the OID finally set.
                Log.Logger.DoLog("Loading AlternativeComponentShapeDefinitions with OID: {0}", data.OID_Long);

                // IsLoaded stays false while the fields are rewritten and is set back to true only
                // at the very end. If an exception escapes partway through, it remains false.
                this.IsLoaded = false;

                // Negative OIDs are looked up in the session's MapOids. When a mapping exists, the
                // contract's OID is replaced before SetOid, which changes data as well. For
                // example, OID -5 with MapOids[-5] = 1042 is loaded as 1042, while -5 without an
                // entry is kept as -5.
                if (data.OID_Long < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                this.SetOid(data.OID_Long);
                base.LoadData(data);

                // Registered in the newly-created non-server cache under the OID after any
                // remapping, and before the fields are filled.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

                //MODELCODE ********************************************************
                this._fieldAlternativeSelectionMode = (ProxyBizTypes.AlternativeComponentShapeSelector)data.AlternativeSelectionMode_Int;
                // The mode arrives as an int and is cast to the enum in the line above. A C# enum
                // cast accepts any int, so the stored mode is whatever number the service sent.
                this._fieldUseAlternatives = data.UseAlternatives;

                // A null dictionary means this instance has not loaded a collection yet. It is
                // created and filled with no removal pass, while the else branch reconciles an
                // existing dictionary.
                if (this._fieldAlternativeComponentShapes == null)
                {
                    // A resource object gets a dictionary with no association id and no change
                    // handlers, so this class does not forward edits made to it.
                    if (this.IsResourceObject)
                    {
                        this._fieldAlternativeComponentShapes = new ProxyArch.Collections.DictionaryProxy<ComponentShape, AlternativeComponentShapeDescription>(SessionInstance, this, false, new List<bool>() { (bool)false });
                    }
                    else
                    {
                        this._fieldAlternativeComponentShapes = new ProxyArch.Collections.DictionaryProxy<ComponentShape, AlternativeComponentShapeDescription>(SessionInstance, this, ProxyTypes.AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes, false, new List<bool>() { (bool)false });
                        this._fieldAlternativeComponentShapes.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(this.OnAlternativeComponentShapesAdding);
                        this._fieldAlternativeComponentShapes.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(this.OnAlternativeComponentShapesRemoving);
                        this._fieldAlternativeComponentShapes.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(this.OnAlternativeComponentShapesClearing);
                    }
                    // A null collection in the contract leaves the newly created dictionary empty.
                    if (data.AlternativeComponentShapes != null)
                    {
                        foreach (KeyValuePair<DataContractBizRoot.ComponentShape, DataContractBizRoot.AlternativeComponentShapeDescription> componentShapesAlternativeComponentShapesKeyValuePair in data.AlternativeComponentShapes)
                        {
                            DataContractBizRoot.ComponentShape key = componentShapesAlternativeComponentShapesKeyValuePair.Key;
                            // Each contract key is turned into the session's ComponentShape proxy
                            // through GetOrCreateServer. Each value becomes an
                            // AlternativeComponentShapeDescription obtained for this dictionary
                            // and association.
                            ComponentShape serverObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<DataContractBizRoot.ComponentShape, ComponentShape>(SessionInstance, key);
                            DataContractBizRoot.AlternativeComponentShapeDescription value = componentShapesAlternativeComponentShapesKeyValuePair.Value;
                            AlternativeComponentShapeDescription nonServerObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataContractBizRoot.AlternativeComponentShapeDescription, AlternativeComponentShapeDescription>(SessionInstance, value, this._fieldAlternativeComponentShapes, ProxyTypes.AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes, false);

                            // Entries whose key yields no proxy are skipped. Their value object
                            // has already been obtained above and is simply not added.
                            if (serverObject != null)
                            {
                                this._fieldAlternativeComponentShapes.AddInternal(serverObject, nonServerObject);
                            }
                        }
                    }
                }
                else
                {
                    // With a non-null contract collection, the existing dictionary is reconciled
                    // entry by entry instead of being rebuilt.
                    if (data.AlternativeComponentShapes != null)
                    {
                        // The list of keys to remove is taken before any entry is added or
                        // replaced in the loop below, and it is applied only after that loop has
                        // finished.
                        List<ComponentShape> chashForRemove = ProxyArch.Collections.CollectionHelper.GetItemsToBeRemoved<DataContractBizRoot.ComponentShape, DataContractBizRoot.AlternativeComponentShapeDescription, ComponentShape, AlternativeComponentShapeDescription>(ref this._fieldAlternativeComponentShapes, data.AlternativeComponentShapes);

                        foreach (KeyValuePair<DataContractBizRoot.ComponentShape, DataContractBizRoot.AlternativeComponentShapeDescription> componentShapesAlternativeComponentShapesKeyValuePair in data.AlternativeComponentShapes)
                        {
                            DataContractBizRoot.ComponentShape key = componentShapesAlternativeComponentShapesKeyValuePair.Key;
                            ComponentShape serverObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<DataContractBizRoot.ComponentShape, ComponentShape>(SessionInstance, key);
                            DataContractBizRoot.AlternativeComponentShapeDescription value = componentShapesAlternativeComponentShapesKeyValuePair.Value;
                            AlternativeComponentShapeDescription nonServerObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataContractBizRoot.AlternativeComponentShapeDescription, AlternativeComponentShapeDescription>(SessionInstance, value, this._fieldAlternativeComponentShapes, ProxyTypes.AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes, false);

                            if (serverObject != null)
                            {
                                // Each resolved key falls into one of three cases. If it is
                                // present with a different value instance, it is replaced by
                                // removing and then adding. If it is present with the same
                                // instance, it is left alone. If it is absent, it is added. For
                                // example, key S holding description D1 while the contract yields
                                // D2 gives remove S, then add S→D2; yielding D1 again changes
                                // nothing.
                                bool alreadyInCollection = this._fieldAlternativeComponentShapes.ContainsKey(serverObject);
                                if ((alreadyInCollection) && (!ReferenceEquals(nonServerObject, this._fieldAlternativeComponentShapes[serverObject])))
                                {
                                    this._fieldAlternativeComponentShapes.RemoveInternal(serverObject);
                                    this._fieldAlternativeComponentShapes.AddInternal(serverObject, nonServerObject);
                                }
                                else if (!alreadyInCollection)
                                {
                                    this._fieldAlternativeComponentShapes.AddInternal(serverObject, nonServerObject);
                                }
                            }
                        }

                        // Removals run last, after every add and replace from the contract.
                        foreach (ComponentShape chash in chashForRemove)
                        {
                            this._fieldAlternativeComponentShapes.RemoveInternal(chash);
                        }
                    }
                    else
                    {
                        // A null collection in the contract empties an existing dictionary. On a
                        // first load the same null simply leaves the new dictionary empty.
                        this._fieldAlternativeComponentShapes.ClearInternal();
                    }
                }
                //MODELCODE END ********************************************************
                if (this.IsResourceObject)
                {
                    // A resource object is also put in the static non-server cache, the same cache
                    // OnDeserialization fills.
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                // The object type is updated and the load-complete hook runs only after the fields
                // and the dictionary are set, so the hook sees the finished state.
                UpdateObjectType(ProxyTypes.ObjectType.AlternativeComponentShapeDefinitions);
                OnLoadDataComplete(data);

                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current server state by OID, parent id and server object id, and passes it
        /// through LoadData, with the same retry handling as creation. No transaction scope is
        /// opened here. Besides public callers, AddSelectionRule calls this method from inside its
        /// own lock and transaction.
        /// </summary>
        public override void Reload()
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("Reload"))
            {
                if (Log.Logger.IsDebugEnabled)
                {
                    Log.Logger.DoLog("Starting AlternativeComponentShapeDefinitions.Reload()");
                }

                int retries = 0;

                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ProxyObj.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                DataContractBizRoot.AlternativeComponentShapeDefinitions data;
                                // If the loop runs out of attempts, no data is fetched and the
                                // proxy keeps its previous state without any exception.
                                data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                this.LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException objCommunicationException)
                        {
                            ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objCommunicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException objSocketException)
                        {
                            ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objSocketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Log.Logger.DoLog("AlternativeComponentShapeDefinitions.Reload(): Got exception!", Log.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        #region CALLBACK_METHODS
        /// <summary>Callback for AlternativeComponentShapes ObjectContainer.</summary>
        private long OnAlternativeComponentShapesAdding(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            // Handles the dictionary's Adding event by sending the key's and value's OIDs to the
            // service inside a transaction scope. There is no retry loop here, so a communication
            // error propagates out of this handler. The returned -1 is a constant and does not
            // come from the service.
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnAlternativeComponentShapesAdding"))
            {
                const long nRetVal = -1;
                using (ProxyArch.Objects.TransactionScope scopeTransaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    // Key and value are checked against this object's session before anything is
                    // sent. The casts below throw InvalidCastException if the key is not a
                    // ComponentShape or the value is not an AlternativeComponentShapeDescription.
                    this.ValidateObjectSessionInstances(args.Key);
                    this.ValidateObjectSessionInstances(args.Value);

                    lock (LockObject)
                    {
                        GetChannel().AlternativeComponentShapesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((ComponentShape)args.Key).OID_Long, ((AlternativeComponentShapeDescription)args.Value).OID_Long);
                    }
                    // Commit is reached only if the channel call returned normally. An exception
                    // leaves the using block with the scope disposed and not committed.
                    scopeTransaction.Commit();
                }
                return nRetVal;
            }
        }

        /// <summary>Callback for AlternativeComponentShapes ObjectContainer.</summary>
        private long OnAlternativeComponentShapesRemoving(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            // Handles the Removing event. Only the key's OID is sent, because the entry is
            // identified by its key alone. It uses the same transaction and lock pattern and the
            // same constant -1 as the Adding handler.
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnAlternativeComponentShapesRemoving"))
            {
                const long nRetVal = -1;

                using (ProxyArch.Objects.TransactionScope scopeTransaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().AlternativeComponentShapesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, ((ComponentShape)args.Key).OID_Long);
                    }

                    scopeTransaction.Commit();
                }

                return nRetVal;
            }
        }

        /// <summary>Callback for AlternativeComponentShapes ObjectContainer.</summary>
        private long OnAlternativeComponentShapesClearing(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            // Handles the Clearing event with a single clear call that names no entries, under the
            // same transaction and lock pattern.
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnAlternativeComponentShapesClearing"))
            {
                const long nRetVal = -1;

                using (ProxyArch.Objects.TransactionScope scopeTransaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().AlternativeComponentShapesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }

                    scopeTransaction.Commit();
                }

                return nRetVal;
            }
        }


        #endregion

        #region PROPERTIES

        [ProxyArch.Attributes.Documentation("Defines how an alternative component shape is selected for this component shape.")]
        [ProxyArch.Attributes.Model(true)]
        [DefaultValue(ProxyBizTypes.AlternativeComponentShapeSelector.VisionSystem)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public ProxyBizTypes.AlternativeComponentShapeSelector AlternativeSelectionMode
        {
            get
            {
                return _fieldAlternativeSelectionMode;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.AlternativeComponentShapeSelector AlternativeSelectionMode"))
                {
                    // Assigning the value the field already holds returns at once, with no service
                    // call, no transaction and no undo record.
                    if (_fieldAlternativeSelectionMode.Equals(value) == true)
                    {
                        return;
                    }

                    // The transaction scope wraps the whole retry loop. Commit runs even when the
                    // loop ran out of attempts and the value was never sent.
                    using (ProxyArch.Objects.TransactionScope scopeTransaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ProxyObj.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        // The service call comes first, so the old value is
                                        // recorded and the field is changed only once the server
                                        // has accepted it. A failed call leaves the field and the
                                        // rollback record untouched. The enum is sent as its int
                                        // value.
                                        GetChannel().set_AlternativeSelectionMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        // RollbackManager gets the old value together with its
                                        // property id, and IUndo.Undo later restores such a value.
                                        RollbackManager.Set(_fieldAlternativeSelectionMode, ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_AlternativeSelectionMode, this);
                                        this._fieldAlternativeSelectionMode = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objCommunicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException objSocketException)
                                {
                                    ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objSocketException, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Log.Logger.DoLog("AlternativeComponentShapeDefinitions:ProxyBizTypes.AlternativeComponentShapeSelector AlternativeSelectionMode: Got exception!", Log.Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        scopeTransaction.Commit();
                    }
                }
            }
        }


        [ProxyArch.Attributes.Documentation("Contains all alternative component shapes.")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.CollectionType("ComponentShape", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.ServerObject, ProxyTypes.PropertyId.AlternativeComponentShapeCollection_Token1)]
        [ProxyArch.Attributes.CollectionType("AlternativeComponentShapeDescription", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.AlternativeComponentShapeCollection_Token2)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ProxyArch.Collections.DictionaryProxy<ComponentShape, AlternativeComponentShapeDescription> AlternativeComponentShapes
        {
            // There is no setter, so callers change the dictionary in place. For a non-resource
            // object, those changes go through the event handlers above to the service.
            get
            {
                return _fieldAlternativeComponentShapes;
            }
        }

        [ProxyArch.Attributes.Documentation("Enables/Disables the usage of alternative component shapes for the component.")]
        [ProxyArch.Attributes.Model(true)]
        [DefaultValue(false)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public bool UseAlternatives
        {
            get
            {
                return _fieldUseAlternatives;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_bool UseAlternatives"))
                {
                    // Assigning the current value is a no-op, just as in AlternativeSelectionMode.
                    if (_fieldUseAlternatives.Equals(value) == true)
                    {
                        return;
                    }

                    using (ProxyArch.Objects.TransactionScope scopeTransaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ProxyObj.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        // The flag is sent as a bool. It is recorded for undo and
                                        // assigned only after the call returns, so when every
                                        // attempt goes to liveness checks, neither the field nor
                                        // the rollback record changes.
                                        GetChannel().set_UseAlternatives_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldUseAlternatives, ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_UseAlternatives, this);
                                        this._fieldUseAlternatives = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objCommunicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException objSocketException)
                                {
                                    ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objSocketException, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Log.Logger.DoLog("AlternativeComponentShapeDefinitions:bool UseAlternatives: Got exception!", Log.Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        scopeTransaction.Commit();
                    }
                }
            }
        }

        #endregion PROPERTIES



        #region METHODS

        public bool AddAlternative(ComponentShape shapeToAdd)
        {
            // Asks the service to add shapeToAdd as an alternative and returns the service's
            // answer. Once the transaction has committed, the business-rule hook reloads, so the
            // local state follows whatever the server changed. The service result is returned
            // unchanged.
            using (new Common.Utilities.Log4NetRuntimeContextScope("AddAlternative_Long"))
            {
                try
                {
                    // A null shape is sent as a null OID instead of being rejected here, so the
                    // service decides what a null shape means.
                    System.Nullable<long> shapeToAddLong = (shapeToAdd == null) ? null : (System.Nullable<long>)shapeToAdd.OID_Long;
                    bool boolTemp = false;
                    // boolTemp keeps false unless a call succeeds. When every attempt is spent on
                    // liveness checks or error handling, the method returns false.
                    bool boolRetVal = false;

                    using (ProxyArch.Objects.TransactionScope scopeTransaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ProxyObj.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        boolTemp = GetChannel().AddAlternative_Long(OID_Long, ParentId_Long, ServerObjectId, shapeToAddLong);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objCommunicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException objSocketException)
                                {
                                    ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objSocketException, SessionInstance);
                                }
                            }
                        }
                        // The result is copied and the scope committed after the loop, whether or
                        // not a call succeeded.
                        boolRetVal = boolTemp;
                        scopeTransaction.Commit();
                    }

                    // The hook runs after the using block, so its reload happens outside the
                    // transaction and outside LockObject.
                    boolRetVal = OnAddAlternativeBusinessRuleCheck(boolRetVal, shapeToAdd);
                    return boolRetVal;
                }
                catch (Exception e)
                {
                    // Unlike the constructors, the retry loop here has no catch for other
                    // exceptions. Those leave the loop and the transaction scope and reach this
                    // outer handler, which logs and rethrows.
                    Log.Logger.DoLog("AlternativeComponentShapeDefinitions.AddAlternative(): Got exception!", Log.Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same flow as the one-argument AddAlternative, with the tag sent as its int value and the
        /// string passed as given, null included. Its business-rule hook also reloads afterwards.
        /// </summary>
        public bool AddAlternative(ComponentShape shapeToAdd, ProxyBizTypes.AlternativeSelectionKeyTag tag, string value)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("AddAlternative2_Int_Long"))
            {
                try
                {
                    System.Nullable<long> shapeToAddLong = (shapeToAdd == null) ? null : (System.Nullable<long>)shapeToAdd.OID_Long;
                    int tagInt = (int)tag;
                    string valueLocal = value;
                    bool boolTemp = false;
                    bool boolRetVal = false;

                    using (ProxyArch.Objects.TransactionScope scopeTransaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ProxyObj.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        boolTemp = GetChannel().AddAlternative2_Int_Long(OID_Long, ParentId_Long, ServerObjectId, shapeToAddLong, tagInt, valueLocal);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objCommunicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException objSocketException)
                                {
                                    ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objSocketException, SessionInstance);
                                }
                            }
                        }
                        boolRetVal = boolTemp;
                        scopeTransaction.Commit();
                    }

                    boolRetVal = OnAddAlternative2_IntBusinessRuleCheck(boolRetVal, shapeToAdd, tag, value);
                    return boolRetVal;
                }
                catch (Exception e)
                {
                    Log.Logger.DoLog("AlternativeComponentShapeDefinitions.AddAlternative2_Int(): Got exception!", Log.Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Mirrors AddAlternative for removal. The service decides the result, a null shape is sent
        /// as a null OID, and the hook reloads after the commit.
        /// </summary>
        public bool RemoveAlternative(ComponentShape shapeToRemove)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("RemoveAlternative_Long"))
            {
                try
                {
                    System.Nullable<long> shapeToRemoveLong = (shapeToRemove == null) ? null : (System.Nullable<long>)shapeToRemove.OID_Long;
                    bool boolTemp = false;
                    bool boolRetVal = false;

                    using (ProxyArch.Objects.TransactionScope scopeTransaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ProxyObj.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        boolTemp = GetChannel().RemoveAlternative_Long(OID_Long, ParentId_Long, ServerObjectId, shapeToRemoveLong);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objCommunicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException objSocketException)
                                {
                                    ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objSocketException, SessionInstance);
                                }
                            }
                        }
                        boolRetVal = boolTemp;
                        scopeTransaction.Commit();
                    }

                    boolRetVal = OnRemoveAlternativeBusinessRuleCheck(boolRetVal, shapeToRemove);
                    return boolRetVal;
                }
                catch (Exception e)
                {
                    Log.Logger.DoLog("AlternativeComponentShapeDefinitions.RemoveAlternative(): Got exception!", Log.Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        public AlternativeComponentShapeSelectionRule AddSelectionRule(ComponentShape shapeTarget, ProxyBizTypes.AlternativeSelectionKeyTag tag, string value)
        {
            // Creates a selection rule on the service and returns a proxy for it. The result is
            // null when the service returns no rule or no call succeeded. Unlike the other
            // operations, it calls Reload inside the lock and the transaction, and its
            // business-rule hook does not reload again.
            using (new Common.Utilities.Log4NetRuntimeContextScope("AddSelectionRule_Int_Long"))
            {
                try
                {
                    System.Nullable<long> shapeTargetLong = (shapeTarget == null) ? null : (System.Nullable<long>)shapeTarget.OID_Long;
                    int tagInt = (int)tag;
                    string valueLocal = value;
                    AlternativeComponentShapeSelectionRule proxyRetVal = default(AlternativeComponentShapeSelectionRule);
                    DataContractBizRoot.AlternativeComponentShapeSelectionRule tmpAlternativeComponentShapeSelectionRule = default(DataContractBizRoot.AlternativeComponentShapeSelectionRule);

                    using (ProxyArch.Objects.TransactionScope scopeTransaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ProxyObj.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        tmpAlternativeComponentShapeSelectionRule = GetChannel().AddSelectionRule_Int_Long(OID_Long, ParentId_Long, ServerObjectId, shapeTargetLong, tagInt, valueLocal);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objCommunicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException objSocketException)
                                {
                                    ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objSocketException, SessionInstance);
                                }
                            }

                            // Reload runs even when the loop ended without a successful call. It
                            // has its own retry loop and takes LockObject again.
                            Reload();

                            if (tmpAlternativeComponentShapeSelectionRule != null)
                            {
                                // The returned contract is wrapped as a non-server object whose
                                // parent is this object.
                                proxyRetVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataContractBizRoot.AlternativeComponentShapeSelectionRule, AlternativeComponentShapeSelectionRule>(SessionInstance, tmpAlternativeComponentShapeSelectionRule, this, true);
                            }
                        }
                        scopeTransaction.Commit();
                    }

                    // The hook returns proxyRetVal unchanged, null included.
                    proxyRetVal = OnAddSelectionRule_IntBusinessRuleCheck(proxyRetVal, shapeTarget, tag, value);
                    return proxyRetVal;
                }
                catch (Exception e)
                {
                    Log.Logger.DoLog("AlternativeComponentShapeDefinitions.AddSelectionRule_Int(): Got exception!", Log.Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Removes the rule for a shape and tag on the service. A null shape is sent as a null OID,
        /// and the hook reloads after the commit.
        /// </summary>
        public bool RemoveSelectionRule(ComponentShape shape, ProxyBizTypes.AlternativeSelectionKeyTag tag)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("RemoveSelectionRule_Int_Long"))
            {
                try
                {
                    System.Nullable<long> shapeLong = (shape == null) ? null : (System.Nullable<long>)shape.OID_Long;
                    int tagInt = (int)tag;
                    bool boolTemp = false;
                    bool boolRetVal = false;

                    using (ProxyArch.Objects.TransactionScope scopeTransaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ProxyObj.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        boolTemp = GetChannel().RemoveSelectionRule_Int_Long(OID_Long, ParentId_Long, ServerObjectId, shapeLong, tagInt);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException objCommunicationException)
                                {
                                    ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objCommunicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException objSocketException)
                                {
                                    ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objSocketException, SessionInstance);
                                }
                            }
                        }
                        boolRetVal = boolTemp;
                        scopeTransaction.Commit();
                    }

                    boolRetVal = OnRemoveSelectionRule_IntBusinessRuleCheck(boolRetVal, shape, tag);
                    return boolRetVal;
                }
                catch (Exception e)
                {
                    Log.Logger.DoLog("AlternativeComponentShapeDefinitions.RemoveSelectionRule_Int(): Got exception!", Log.Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        public bool CheckIfNewSelectionRuleIsUnique(ProxyBizTypes.AlternativeSelectionKeyTag tag, string value, out ComponentShape compShape)
        {
            // A read-only query with no transaction scope and no reload. The service returns
            // whether the tag and value pair is unique and, through the out parameter, a component
            // shape contract. That contract is turned into a proxy after the lock has been
            // released.
            using (new Common.Utilities.Log4NetRuntimeContextScope("CheckIfNewSelectionRuleIsUnique_Int_Long"))
            {
                try
                {
                    int tagInt = (int)tag;
                    string valueLocal = value;
                    DataContractBizRoot.ComponentShape tmpComponentShape = default(DataContractBizRoot.ComponentShape);
                    // compShape is assigned before the loop, which meets C#'s rule that an out
                    // parameter must be assigned before the method returns.
                    compShape = null;
                    bool boolTemp = false;

                    int retries = 0;

                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ProxyObj.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                }
                                else
                                {
                                    boolTemp = GetChannel().CheckIfNewSelectionRuleIsUnique_Int_Long(OID_Long, ParentId_Long, ServerObjectId, tagInt, valueLocal, out tmpComponentShape);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException objCommunicationException)
                            {
                                ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objCommunicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException objSocketException)
                            {
                                ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objSocketException, SessionInstance);
                            }
                        }
                    }
                    // Runs whether or not a call succeeded. If none did, tmpComponentShape is
                    // still at its default of null.
                    compShape = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<DataContractBizRoot.ComponentShape, ComponentShape>(SessionInstance, tmpComponentShape);
                    return boolTemp;
                }
                catch (Exception e)
                {
                    Log.Logger.DoLog("AlternativeComponentShapeDefinitions.CheckIfNewSelectionRuleIsUnique_Int(): Got exception!", Log.Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        #endregion METHODS





        #region Proxy/Server-Synchronization

        protected override void OnUpdatedAssociation()
        {
            // Tells the service that the association under which this object is held has changed,
            // sending _aid as an int. _aid is set by the constructors that take an association id.
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Log.Logger.IsDebugEnabled)
                {
                    Log.Logger.DoLog("Starting AlternativeComponentShapeDefinitions.OnUpdatedAssociation()");
                }
                int retries = 0;

                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ProxyObj.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException objCommunicationException)
                        {
                            ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objCommunicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException objSocketException)
                        {
                            ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objSocketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Log.Logger.DoLog("AlternativeComponentShapeDefinitions.OnUpdatedAssociation(): Got exception!", Log.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }

        private ServiceContractBizRoot.IAlternativeComponentShapeDefinitions GetChannel()
        {
            // The typed service channel is looked up by contract name for this object's session on
            // every call. This class keeps no channel of its own.
            return ProxyObj.SessionManager.GetChannel<ServiceContractBizRoot.IAlternativeComponentShapeDefinitions>("IAlternativeComponentShapeDefinitions", SessionInstance);
        }

        // explicit interface implementation
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            // The explicit IProxy implementation returns the same channel as GetChannel, typed as
            // object. It is reachable only through an IProxy reference.
            return GetChannel();
        }

        internal override void ProcessCreateNotification(DataContractArch.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Only notifications for the AlternativeComponentShapes association id are handled
            // here, by the dictionary. Any other id goes to the custom hook.
            if (notificationCreate.AID_Int == (int)ProxyTypes.AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes)
            {
                this._fieldAlternativeComponentShapes.ProcessCreateNotification(notificationCreate);
            }
            else
            {
                OnCustomProcessCreateNotification(notificationCreate);
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The dictionary gets the first chance at a deleted OID. The custom hook runs only if
            // the dictionary reports false.
            if (this._fieldAlternativeComponentShapes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }


        internal override void ProcessUpdateNotification(DataContractArch.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order received. SetVersionAndUpdate gets each packet's
            // version along with the new value. NewValue is cast directly, so it must hold a value
            // of a type compatible with the target field, or the cast throws.
            foreach (DataContractArch.Notifications.NotificationUpdatePacket updateNotificationPacket in notificationUpdate.Packets)
            {
                int packetVersion = updateNotificationPacket.Version;

                switch ((ProxyTypes.PropertyId)updateNotificationPacket.PropertyId_Int)
                {
                    case ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_AlternativeSelectionMode:
                        this.SetVersionAndUpdate(ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_AlternativeSelectionMode, packetVersion, ref _fieldAlternativeSelectionMode, (ProxyBizTypes.AlternativeComponentShapeSelector)updateNotificationPacket.NewValue);
                        break;

                    case ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_UseAlternatives:
                        this.SetVersionAndUpdate(ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_UseAlternatives, packetVersion, ref _fieldUseAlternatives, (bool)updateNotificationPacket.NewValue);
                        break;



                    default:
                        // Property ids not listed above go to the custom hook, so unknown packets
                        // are passed on rather than dropped.
                        OnCustomProcessUpdateNotification(updateNotificationPacket);
                        break;
                }
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            // The int overloads widen the OID to long and forward to the long version.
            return this.FindObject((long)nOid);
        }

        /// <summary>
        /// Public wrapper that logs, delegates to InternalFindObject, and logs the outcome in
        /// finally. If the search throws, objReturn is still null, so the not-found line is written
        /// before the exception is rethrown.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            ProxyArch.Interfaces.IObject objReturn = null;
            if (Log.Logger.IsDebugEnabled)
            {
                Log.Logger.DoLog("Starting AlternativeComponentShapeDefinitions[{1}]:FindObject({0})", nOid, this.OID_Long);
            }

            try
            {
                objReturn = this.InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Log.Logger.DoLog("AlternativeComponentShapeDefinitions.FindObject(): Got exception!", Log.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objReturn != null)
                {
                    Log.Logger.DoLog("AlternativeComponentShapeDefinitions[{2}].FindObject({0}) found object type: {1}", nOid, objReturn.GetType().Name, this.OID_Long);
                }
                else
                {
                    Log.Logger.DoLog("AlternativeComponentShapeDefinitions[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }

            return objReturn;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same wrapper shape as FindObject, inside a logging context scope and delegating to
        /// InternalFindObjectDeep.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                ProxyArch.Interfaces.IObject objReturn = null;
                if (Log.Logger.IsDebugEnabled)
                {
                    Log.Logger.DoLog("Starting AlternativeComponentShapeDefinitions[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
                }

                try
                {
                    objReturn = this.InternalFindObjectDeep(nOid);
                }
                catch (Exception e)
                {
                    Log.Logger.DoLog("AlternativeComponentShapeDefinitions.FindObjectDeep(): Got exception!", Log.Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    if (objReturn != null)
                    {
                        Log.Logger.DoLog("AlternativeComponentShapeDefinitions[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objReturn.GetType().Name, this.OID_Long);
                    }
                    else
                    {
                        Log.Logger.DoLog("AlternativeComponentShapeDefinitions[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                    }
                }

                return objReturn;
            }
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check comes first because the finally block reads
                // dictServerObjects.Count. The dictionary belongs to the caller and is only added
                // to, so the count in the final log includes entries that were there before.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Log.Logger.IsDebugEnabled)
                {
                    Log.Logger.DoLog("Starting AlternativeComponentShapeDefinitions[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
                }

                try
                {
                    this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception e)
                {
                    Log.Logger.DoLog("AlternativeComponentShapeDefinitions.GetChildServerObjects(): Got exception!", Log.Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Log.Logger.DoLog("AlternativeComponentShapeDefinitions[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
                }
            }
        }

        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // Rejects a null list, then lets the internal traversal append to it, starting with
            // this object.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Log.Logger.DoLog("AlternativeComponentShapeDefinitions.GetChildSubObjects(): Got exception!", Log.Logger.LogLevel.Error, e);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Same wrapper shape as FindObject, delegating to InternalFindServerObject.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            ProxyArch.Interfaces.IObject objReturn = null;
            if (Log.Logger.IsDebugEnabled)
            {
                Log.Logger.DoLog("Starting AlternativeComponentShapeDefinitions[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }

            try
            {
                objReturn = this.InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Log.Logger.DoLog("AlternativeComponentShapeDefinitions.FindServerObject(): Got exception!", Log.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objReturn != null)
                {
                    Log.Logger.DoLog("AlternativeComponentShapeDefinitions[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objReturn.GetType().Name, this.OID_Long);
                }
                else
                {
                    Log.Logger.DoLog("AlternativeComponentShapeDefinitions[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }

            return objReturn;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }

        public override bool IsReferencedInHierarchy(long nOid)
        {
            // bReturn keeps its initial false if the internal check throws, so the finally log
            // then reports false before the exception is rethrown.
            using (new Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bReturn = false;
                if (Log.Logger.IsDebugEnabled)
                {
                    Log.Logger.DoLog("Starting AlternativeComponentShapeDefinitions[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
                }

                try
                {
                    bReturn = this.InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception e)
                {
                    Log.Logger.DoLog("AlternativeComponentShapeDefinitions.IsReferencedInHierarchy(): Got exception!", Log.Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Log.Logger.DoLog("AlternativeComponentShapeDefinitions[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, this.OID_Long);
                }

                return bReturn;
            }
        }

        #endregion Proxy/Server-Synchronization






        #region Undo
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            // Only the first property of the operation is read, so each call restores one
            // property. The current and original values are logged before the swap. Fields are
            // assigned directly, so undo makes no service call and skips the setters' equality
            // check and transaction. The cast requires the stored value to fit the field's type,
            // which holds for the old values the setters pass to RollbackManager.Set.
            ProxyArch.Rollback.UndoProperty UndoProperty = operation[0];
            ProxyTypes.PropertyId propertyId = UndoProperty.Id;
            object objOriginalValue = UndoProperty.Value;

            switch (propertyId)
            {
                case ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_AlternativeSelectionMode:
                    Log.Logger.DoLog(
                        "Object [" +
                        this.ObjectTypeName +
                        "] OID [" +
                        this.OID_Long.ToString() +
                        "] PropertyId [" +
                        propertyId.ToString() +
                        "] Value ] [" +
                        this._fieldAlternativeSelectionMode.ToString() +
                        "] Orig Value = [" +
                        ((objOriginalValue!=null) ? objOriginalValue.ToString():null) +
                        "].",
                        "Undo");

                    object obj_fieldAlternativeSelectionMode = this._fieldAlternativeSelectionMode;
                    this._fieldAlternativeSelectionMode = (ProxyBizTypes.AlternativeComponentShapeSelector)objOriginalValue;
                    objOriginalValue = obj_fieldAlternativeSelectionMode;
                    break;

                case ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_UseAlternatives:
                    Log.Logger.DoLog(
                        "Object [" +
                        this.ObjectTypeName +
                        "] OID [" +
                        this.OID_Long.ToString() +
                        "] PropertyId [" +
                        propertyId.ToString() +
                        "] Value ] [" +
                        this._fieldUseAlternatives.ToString() +
                        "] Orig Value = [" +
                        ((objOriginalValue!=null) ? objOriginalValue.ToString():null) +
                        "].",
                        "Undo");

                    object obj_fieldUseAlternatives = this._fieldUseAlternatives;
                    this._fieldUseAlternatives = (bool)objOriginalValue;
                    objOriginalValue = obj_fieldUseAlternatives;
                    break;


                // Property ids not handled here go to OnCustomUndo.
                default:
                    objOriginalValue = this.OnCustomUndo(propertyId, objOriginalValue);
                    break;
            }
        }
        #endregion


        #region InternalFindAndInternalFindDeep
        #region Internal Find
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Searches in this order: this object, then the dictionary itself, then the inside of the
        /// dictionary, then the custom hook. The first match wins. For example, an nOid equal to
        /// the dictionary's OID returns the dictionary, not one of its entries.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                // children
                ProxyArch.Interfaces.IObject objReturn = null;
                if (this._fieldAlternativeComponentShapes != null)
                {
                    if (this._fieldAlternativeComponentShapes.OID_Long == nOid)
                    {
                        return this._fieldAlternativeComponentShapes;
                    }
                    objReturn = ((ProxyArch.Interfaces.InternalIObject)this._fieldAlternativeComponentShapes).InternalFindObject(nOid);
                    if (objReturn != null)
                    {
                        return objReturn;
                    }
                }
                objReturn = OnInternalFindObject(nOid);
                return objReturn;
            }
            catch (Exception e)
            {
                Log.Logger.DoLog("AlternativeComponentShapeDefinitions.InternalFindObject(): Got exception!", Log.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region Internal Find Deep
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Uses the same order as InternalFindObject but descends with InternalFindObjectDeep.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                ProxyArch.Interfaces.IObject objReturn = null;
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                if (this._fieldAlternativeComponentShapes != null)
                {
                    if (this._fieldAlternativeComponentShapes.OID_Long == nOid)
                    {
                        return this._fieldAlternativeComponentShapes;
                    }
                    objReturn = ((ProxyArch.Interfaces.InternalIObject)this._fieldAlternativeComponentShapes).InternalFindObjectDeep(nOid);
                    if (objReturn != null)
                    {
                        return objReturn;
                    }
                }
                objReturn = OnInternalFindObjectDeep(nOid);
                return objReturn;
            }
            catch (Exception e)
            {
                Log.Logger.DoLog("AlternativeComponentShapeDefinitions.InternalFindObjectDeep(): Got exception!", Log.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
        #region InternalFindServerObject

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike the OID searches, this one compares against neither this object's id nor the
        /// dictionary's. It searches only the dictionary's contents and then the custom hook.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                ProxyArch.Interfaces.IObject objReturn = null;
                if (_fieldAlternativeComponentShapes != null)
                {
                    objReturn = ((ProxyArch.Interfaces.InternalIObject)this._fieldAlternativeComponentShapes).InternalFindServerObject(nServerObjectId);
                    if (objReturn != null)
                    {
                        return objReturn;
                    }
                }
                objReturn = OnInternalFindServerObject(nServerObjectId);
                return objReturn;
            }
            catch (Exception e)
            {
                Log.Logger.DoLog("AlternativeComponentShapeDefinitions.InternalFindServerObject(): Got exception!", Log.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion InternalFindServerObject


        #region InternalGetChildServerObjects
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is a value parameter raised once before descending, so the dictionary
                // and the custom hook both receive a level one higher than the caller passed. For
                // example, a call with 0 gives them 1, and the caller's variable is not changed.
                nHierarchyLevel++;
                // A dictionary flagged as a resource object is not traversed for server objects.
                if (this._fieldAlternativeComponentShapes != null && !this._fieldAlternativeComponentShapes.IsResourceObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)this._fieldAlternativeComponentShapes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Log.Logger.DoLog("AlternativeComponentShapeDefinitions.InternalGetChildServerObjects(): Got exception!", Log.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region InternalGetChildSubObjects
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list comes out parent first.
                // The dictionary is skipped when it is a resource object or a named object.
                childObjects.Add(this);
                if (this._fieldAlternativeComponentShapes != null && !this._fieldAlternativeComponentShapes.IsResourceObject && !this._fieldAlternativeComponentShapes.IsNamedObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)this._fieldAlternativeComponentShapes).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Log.Logger.DoLog("AlternativeComponentShapeDefinitions.InternalGetChildSubObjects(): Got exception!", Log.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
        #region InternalIsReferencedInHierarchy
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks in the same order as InternalFindObject, answering true or false instead of
        /// returning the object.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // object self
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                // children
                if (this._fieldAlternativeComponentShapes != null)
                {
                    if (this._fieldAlternativeComponentShapes.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((ProxyArch.Interfaces.InternalIObject)this._fieldAlternativeComponentShapes).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Log.Logger.DoLog("AlternativeComponentShapeDefinitions.InternalIsReferencedInHierarchy(): Got exception!", Log.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
        #endregion

        //MODELCODE ********************************************************


        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AlternativeComponentShapeDefinitions(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AlternativeComponentShapeDefinitions(ProxyBizTypes.AlternativeComponentShapeSelector? objAlternativeSelectionMode, bool? bUseAlternatives)
        {
            // Creates the object on the service with initial values instead of bare defaults. Each
            // nullable argument is copied into the contract only when it has a value, so a null
            // argument leaves that contract field as a new contract sets it. SessionInstance is
            // again whatever the parameterless base constructor provides.
            using (new Common.Utilities.Log4NetRuntimeContextScope("AlternativeComponentShapeDefinitions"))
            {
                if (Log.Logger.IsDebugEnabled)
                {
                    Log.Logger.DoLog("Starting AlternativeComponentShapeDefinitions((DataContractBizTypes.AlternativeComponentShapeSelector)(int)objAlternativeSelectionMode,bUseAlternatives)");
                }
                // Unlike the plain constructors, creation here runs inside a transaction scope,
                // which commits after the loop whether or not a create succeeded.
                using (ProxyArch.Objects.TransactionScope scopeTransaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int retries = 0;

                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ProxyObj.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                }
                                else
                                {
                                    // A new contract is built on each attempt, so a retried call
                                    // sends the same values again.
                                    DataContractBizRoot.AlternativeComponentShapeDefinitions data = new DataContractBizRoot.AlternativeComponentShapeDefinitions();
                                    if (objAlternativeSelectionMode.HasValue)
                                    {
                                        data.AlternativeSelectionMode_Int = (int)objAlternativeSelectionMode.Value;
                                    }
                                    if (bUseAlternatives.HasValue)
                                    {
                                        data.UseAlternatives = bUseAlternatives.Value;
                                    }

                                    this.LoadData(GetChannel().CreateWithInitialData(data));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException objCommunicationException)
                            {
                                ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objCommunicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException objSocketException)
                            {
                                ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objSocketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Log.Logger.DoLog("AlternativeComponentShapeDefinitions(ProxyBizTypes.AlternativeComponentShapeSelector? objAlternativeSelectionMode,bool? bUseAlternatives): Got exception!", Log.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    scopeTransaction.Commit();
                }
            }
        }

        /// <summary>
        /// Session-bound form of the constructor above. The create call goes to the service of the
        /// given session.
        /// </summary>
        public AlternativeComponentShapeDefinitions(ProxyBizTypes.AlternativeComponentShapeSelector? objAlternativeSelectionMode, bool? bUseAlternatives, ProxyArch.Objects.Session session)
            : base(session)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("AlternativeComponentShapeDefinitions"))
            {
                if (Log.Logger.IsDebugEnabled)
                {
                    Log.Logger.DoLog("Starting AlternativeComponentShapeDefinitions((DataContractBizTypes.AlternativeComponentShapeSelector)(int)objAlternativeSelectionMode,bUseAlternatives)");
                }
                using (ProxyArch.Objects.TransactionScope scopeTransaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int retries = 0;

                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ProxyObj.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                }
                                else
                                {
                                    DataContractBizRoot.AlternativeComponentShapeDefinitions data = new DataContractBizRoot.AlternativeComponentShapeDefinitions();
                                    if (objAlternativeSelectionMode.HasValue)
                                    {
                                        data.AlternativeSelectionMode_Int = (int)objAlternativeSelectionMode.Value;
                                    }
                                    if (bUseAlternatives.HasValue)
                                    {
                                        data.UseAlternatives = bUseAlternatives.Value;
                                    }

                                    this.LoadData(GetChannel().CreateWithInitialData(data));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException objCommunicationException)
                            {
                                ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objCommunicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException objSocketException)
                            {
                                ProxyObj.ReliableChannelHelper.HandleCommunicationError(ref retries, (Exception)objSocketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Log.Logger.DoLog("AlternativeComponentShapeDefinitions(ProxyBizTypes.AlternativeComponentShapeSelector? objAlternativeSelectionMode,bool? bUseAlternatives, ProxyArch.Session session): Got exception!", Log.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    scopeTransaction.Commit();
                }
            }
        }


        /// <summary>
        /// The hooks for AddAlternative, both overloads, RemoveAlternative and RemoveSelectionRule
        /// each call BusinessRuleReload after their operation commits. They pass the service's
        /// result through unchanged.
        /// </summary>
        private bool OnAddAlternativeBusinessRuleCheck(bool proxyReturn, ComponentShape shapeToAdd)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        private bool OnAddAlternative2_IntBusinessRuleCheck(bool proxyReturn, ComponentShape shapeToAdd, ProxyBizTypes.AlternativeSelectionKeyTag tag, string value)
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
        /// The hook for AddSelectionRule does not reload, since that method has already called
        /// Reload itself. It returns the proxy unchanged, null included.
        /// </summary>
        private AlternativeComponentShapeSelectionRule OnAddSelectionRule_IntBusinessRuleCheck(AlternativeComponentShapeSelectionRule proxyReturn, ComponentShape shapeTarget, ProxyBizTypes.AlternativeSelectionKeyTag tag, string value)
        {
            return proxyReturn;
        }

        private bool OnRemoveSelectionRule_IntBusinessRuleCheck(bool proxyReturn, ComponentShape shape, ProxyBizTypes.AlternativeSelectionKeyTag tag)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        //MODELCODE END********************************************************
    }
}
