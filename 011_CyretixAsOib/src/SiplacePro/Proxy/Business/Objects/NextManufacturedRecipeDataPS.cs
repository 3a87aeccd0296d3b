/*
 * Client-side proxy for a recipe-selection record that lives on a remote service: four scalar
 * values (two display paths, a schedule element ID and a reason bitset) plus two ordered lists of
 * board-array items. Public constructors ask the service to create the object and fill this proxy
 * through LoadData. Internal constructors build it from service data, from a create notification,
 * or as an empty association member under a parent. Each scalar setter, and each change to a list
 * that has handlers attached, is sent over the channel from GetChannel inside a TransactionScope;
 * setters also record the old value with RollbackManager so IUndo.Undo can restore it locally.
 * Incoming notifications update fields and lists, and the find methods walk this object, then
 * BoardArray, then Board2Array, then a custom hook.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using NextManufacturedRecipeDataPSData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataPS;
using NextManufacturedBoardArrayDataData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedBoardArrayData;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
#region class definition
    /// <summary>
    /// Marked Serializable with an IDeserializationCallback, so after a binary graph is rebuilt the
    /// object can re-attach to a session and its parents. IUndo supplies the Undo method that
    /// reverses property values the setters recorded with RollbackManager.
    /// </summary>
    [Serializable]
    public sealed class NextManufacturedRecipeDataPS : NonServerObjectBase, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        #region native fields

        /// <summary>
        /// Ordered list proxy for the first board array. It stays null until LoadData or one of the
        /// sub-object constructors creates it. On non-resource objects it carries handlers that
        /// forward each add, remove, clear, swap and move to the service.
        /// </summary>
        private ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData> _fieldBoardArray;
        /// <summary>
        /// Second list with the same item type and the same handler wiring, but bound to its own
        /// association id, so changes to it go to the Board2Array service calls rather than the
        /// BoardArray ones.
        /// </summary>
        private ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData> _fieldBoard2Array;
        /// <summary>
        /// Scalar fields start as empty strings and zero, matching the DefaultValue attributes on
        /// their properties, so a setter called before any load compares against a non-null value.
        /// </summary>
        private string _fieldRecipeDisplayPath = "";
        private string _fieldProductionScheduleElementID = "";
        /// <summary>
        /// Holds the reason bitset. The property's RangeValue(0, 7) spans every combination of
        /// three flag bits; for example 5 is binary 101, the first and third bits set.
        /// </summary>
        private int _fieldReasonForRecipeSelection = 0;
        private string _fieldSetupDisplayPath = "";
        #endregion

        #region constructor & de-constructor

        /// <summary>
        /// Asks the service to create a new object with the given initial values and loads the
        /// reply. This overload relies on the base class's default session rather than an explicit
        /// one. Null arguments are left out of the request, so those fields keep whatever value the
        /// data contract object starts with.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedRecipeDataPS(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public NextManufacturedRecipeDataPS(System.String strRecipeDisplayPath, System.String strProductionScheduleElementID, System.Nullable<System.Int32> nReasonForRecipeSelection, System.String strSetupDisplayPath)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS(strRecipeDisplayPath,strProductionScheduleElementID,nReasonForRecipeSelection,strSetupDisplayPath)");
            }

            // The whole create runs in one TransactionScope. If an exception escapes the loop, the
            // using block disposes the scope without Commit having been called.
            using (var scope = new TransactionScope(SessionInstance))
            {
                // Retry loop with no increment in its header: the count changes only through the
                // ref parameter passed to ForceCheckAlive and HandleCommunicationError. It ends by
                // break after a successful service call, when those helpers bring the count up to
                // MaxNumberOfRetryAttempts, or when any other exception is rethrown. If
                // MaxNumberOfRetryAttempts is zero the body never runs and nothing is loaded.
                for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // While the session is marked dead and is not initializing, no service
                        // call is made; the helper checks the connection and can advance the count
                        // instead. During initialization the call is attempted even if the service
                        // is not yet marked alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        }
                        else
                        {
                            // Build the transfer object, copying each argument only when it is
                            // supplied. For example, null for strSetupDisplayPath and 3 for
                            // nReasonForRecipeSelection send ReasonForRecipeSelection = 3 and
                            // leave SetupDisplayPath as the contract object initializes it.
                            var data = new NextManufacturedRecipeDataPSData();
                            if (strRecipeDisplayPath != null)
                            {
                                data.RecipeDisplayPath = strRecipeDisplayPath;
                            }
                            if (strProductionScheduleElementID != null)
                            {
                                data.ProductionScheduleElementID = strProductionScheduleElementID;
                            }
                            if (nReasonForRecipeSelection.HasValue)
                            {
                                data.ReasonForRecipeSelection = (int) nReasonForRecipeSelection;
                            }
                            if (strSetupDisplayPath != null)
                            {
                                data.SetupDisplayPath = strSetupDisplayPath;
                            }
                            // The service returns the created object's data; LoadData uses it to
                            // set the OID, register the object in the session cache and fill
                            // fields and lists.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            // A successful round trip marks the session alive again, so later
                            // calls skip the ForceCheckAlive branch.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        // Communication and socket failures are treated as retryable: the helper
                        // gets the retry count by reference and the loop comes round again.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other failure is logged and rethrown unchanged, ending the loop and
                        // leaving the scope uncommitted.
                        Logger.DoLog("NextManufacturedRecipeDataPS(string strRecipeDisplayPath,string strProductionScheduleElementID,int? nReasonForRecipeSelection,string strSetupDisplayPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                // Commit runs once the loop ends, including when it ends because the retry count
                // reached the maximum.
                scope.Commit();
            }
        }

        /// <summary>
        /// Same create sequence as the obsolete overload, but bound to the given session through
        /// the base constructor, so GetChannel, the retry settings and the transaction all use that
        /// session.
        /// </summary>
        public NextManufacturedRecipeDataPS(System.String strRecipeDisplayPath, System.String strProductionScheduleElementID, System.Nullable<System.Int32> nReasonForRecipeSelection, System.String strSetupDisplayPath, Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS(strRecipeDisplayPath,strProductionScheduleElementID,nReasonForRecipeSelection,strSetupDisplayPath)");
            }

            using (var scope = new TransactionScope(SessionInstance))
            {
                for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        }
                        else
                        {
                            var data = new NextManufacturedRecipeDataPSData();
                            if (strRecipeDisplayPath != null)
                            {
                                data.RecipeDisplayPath = strRecipeDisplayPath;
                            }
                            if (strProductionScheduleElementID != null)
                            {
                                data.ProductionScheduleElementID = strProductionScheduleElementID;
                            }
                            if (nReasonForRecipeSelection.HasValue)
                            {
                                data.ReasonForRecipeSelection = (int) nReasonForRecipeSelection;
                            }
                            if (strSetupDisplayPath != null)
                            {
                                data.SetupDisplayPath = strSetupDisplayPath;
                            }
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("NextManufacturedRecipeDataPS(string strRecipeDisplayPath,string strProductionScheduleElementID,int? nReasonForRecipeSelection,string strSetupDisplayPath, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // Attach the session set up for deserialization first; the cache registration and
            // parent fix-up below both read it.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects go into the session's static non-server cache, the same cache
            // LoadData fills for them.
            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID, this);

            // Parent links are restored last, after the session and cache entry are in place.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Asks the service to create an object with default values through Create and loads the
        /// reply. Unlike the initial-data constructors, this one has no TransactionScope around the
        /// call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedRecipeDataPS(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public NextManufacturedRecipeDataPS()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS()");
            }

            for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    }
                    else
                    {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("NextManufacturedRecipeDataPS(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Session-bound variant of the default create; retry handling is the same as in the
        /// constructors above.
        /// </summary>
        public NextManufacturedRecipeDataPS(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS()");
            }

            for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    }
                    else
                    {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("NextManufacturedRecipeDataPS(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Wraps data that already exists on the service under a parent. The parent is set before
        /// LoadData runs, and afterwards the object is added to the parent's server-object
        /// sub-object cache.
        /// </summary>
        internal NextManufacturedRecipeDataPS(NextManufacturedRecipeDataPSData data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Variant that also records the association id under which the parent holds this object;
        /// _aid is set after LoadData and is what OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal NextManufacturedRecipeDataPS(NextManufacturedRecipeDataPSData data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the object from a create notification sent by the service. Scalar values come
        /// from the embedded update notification, if there is one; the lists are created empty with
        /// handlers attached, and the object is marked loaded without calling LoadData.
        /// </summary>
        internal NextManufacturedRecipeDataPS(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.NextManufacturedRecipeDataPS);
            // The update handling in this class touches only the scalar fields, so running it
            // before the lists are created is enough for them.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Each list is tied to its association id and gets one handler per change kind, so
            // later edits made through BoardArray reach the service.
            _fieldBoardArray = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData>(SessionInstance, this, AssociationId.NextManufacturedRecipeDataPS_m_spBoardArray, false, false);
            _fieldBoardArray.ListAdding += OnBoardArrayAdding;
            _fieldBoardArray.ListRemoving += OnBoardArrayRemoving;
            _fieldBoardArray.ListClearing += OnBoardArrayClearing;
            _fieldBoardArray.ListSwapping += OnBoardArraySwapping;
            _fieldBoardArray.ListMoving += OnBoardArrayMoving;
            _fieldBoard2Array = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData>(SessionInstance, this, AssociationId.NextManufacturedRecipeDataPS_m_spBoard2Array, false, false);
            _fieldBoard2Array.ListAdding += OnBoard2ArrayAdding;
            _fieldBoard2Array.ListRemoving += OnBoard2ArrayRemoving;
            _fieldBoard2Array.ListClearing += OnBoard2ArrayClearing;
            _fieldBoard2Array.ListSwapping += OnBoard2ArraySwapping;
            _fieldBoard2Array.ListMoving += OnBoard2ArrayMoving;
            // Marked loaded here because no LoadData call follows; list items can be added
            // afterwards through ProcessCreateNotification.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty association member under a parent with no data from the service: the
        /// type is set, both lists are created with handlers, the association id is stored, and
        /// IsLoaded is set directly.
        /// </summary>
        internal NextManufacturedRecipeDataPS(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.NextManufacturedRecipeDataPS);
            _fieldBoardArray = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData>(SessionInstance, this, AssociationId.NextManufacturedRecipeDataPS_m_spBoardArray, false, false);
            _fieldBoardArray.ListAdding += OnBoardArrayAdding;
            _fieldBoardArray.ListRemoving += OnBoardArrayRemoving;
            _fieldBoardArray.ListClearing += OnBoardArrayClearing;
            _fieldBoardArray.ListSwapping += OnBoardArraySwapping;
            _fieldBoardArray.ListMoving += OnBoardArrayMoving;
            _fieldBoard2Array = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData>(SessionInstance, this, AssociationId.NextManufacturedRecipeDataPS_m_spBoard2Array, false, false);
            _fieldBoard2Array.ListAdding += OnBoard2ArrayAdding;
            _fieldBoard2Array.ListRemoving += OnBoard2ArrayRemoving;
            _fieldBoard2Array.ListClearing += OnBoard2ArrayClearing;
            _fieldBoard2Array.ListSwapping += OnBoard2ArraySwapping;
            _fieldBoard2Array.ListMoving += OnBoard2ArrayMoving;

            _aid = aid;

            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point from the base class. Data of any other contract type is ignored silently
        /// because the as-cast yields null.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var baseData = data as NextManufacturedRecipeDataPSData;
            if (baseData != null)
                LoadData(baseData);
        }

        /// <summary>
        /// Copies service data into this proxy under LockObject. The OID is resolved and set, base
        /// data loaded and the object registered as newly created before fields and lists are
        /// filled. IsLoaded stays false until every step, including OnLoadDataComplete, has run.
        /// </summary>
        internal void LoadData(NextManufacturedRecipeDataPSData data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never loaded again, so Reload and
                // later data leave it unchanged.
                if (IsLoaded && IsResourceObject)
                    return;

                Logger.DoLog(@"Loading NextManufacturedRecipeDataPS with OID: {0}", data.OID);

                IsLoaded = false;

                // A negative OID with an entry in the session's MapOids is replaced by the mapped
                // value: data.OID = -3 with MapOids[-3] = 120 gives SetOid(120), and the object is
                // cached under 120. A negative OID without an entry is kept as it is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                SetOid(data.OID);


                base.LoadData(data);
                // Registered in the newly-created cache under the resolved OID, before the lists
                // are filled.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // Scalar fields are overwritten directly here, with no rollback record and no
                // service call.
                _fieldRecipeDisplayPath = data.RecipeDisplayPath;
                _fieldProductionScheduleElementID = data.ProductionScheduleElementID;
                _fieldReasonForRecipeSelection = data.ReasonForRecipeSelection;
                _fieldSetupDisplayPath = data.SetupDisplayPath;
                // First load: create the list. Resource objects get a list with no association id
                // and no handlers, so changes to it are not forwarded to the service; other
                // objects get the full wiring.
                if (_fieldBoardArray == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldBoardArray = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldBoardArray = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData>(SessionInstance, this, AssociationId.NextManufacturedRecipeDataPS_m_spBoardArray, false, false);
                        _fieldBoardArray.ListAdding += OnBoardArrayAdding;
                        _fieldBoardArray.ListRemoving += OnBoardArrayRemoving;
                        _fieldBoardArray.ListClearing += OnBoardArrayClearing;
                        _fieldBoardArray.ListSwapping += OnBoardArraySwapping;
                        _fieldBoardArray.ListMoving += OnBoardArrayMoving;
                    }
                    // Items are gotten or created through GetOrCreateNonserver with this list and
                    // its association id, then appended with AddInternal. A null array leaves the
                    // new list empty.
                    if (data.BoardArray != null)
                    {
                        foreach (var item in data.BoardArray)
                        {
                            var newItem = ObjectInstanceHelper.GetOrCreateNonserver<NextManufacturedBoardArrayDataData, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData>(SessionInstance, item, _fieldBoardArray, AssociationId.NextManufacturedRecipeDataPS_m_spBoardArray, false);
                            _fieldBoardArray.AddInternal(newItem);
                        }
                    }
                }
                else
                {
                    if (data.BoardArray != null)
                    {
                        // Reload of an existing list. GetNewIndexesAndObjects yields a map from
                        // position in the incoming array to an existing proxy item; mapped items
                        // are reloaded in place and the rest are gotten or created. With three
                        // incoming items and a map holding keys 0 and 2, items 0 and 2 are reused
                        // and reloaded, item 1 comes from GetOrCreateNonserver, and SyncInternal
                        // receives all three in incoming order.
                        var dictNewObjects = CollectionHelper.GetNewIndexesAndObjects(_fieldBoardArray, data.BoardArray);
                        var listNew = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData>(data.BoardArray.Count);
                        var nIndex = 0;
                        foreach (var item in data.BoardArray)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData existingItem = null;
                            if (dictNewObjects.ContainsKey(nIndex))
                            {
                                existingItem = dictNewObjects[nIndex];
                                existingItem.LoadData(item);
                            }
                            else
                            {
                                existingItem = ObjectInstanceHelper.GetOrCreateNonserver<NextManufacturedBoardArrayDataData, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData>(SessionInstance, item, _fieldBoardArray, AssociationId.NextManufacturedRecipeDataPS_m_spBoardArray, false);
                            }
                            listNew.Add(existingItem);
                            ++nIndex;
                        }
                        _fieldBoardArray.SyncInternal(listNew);
                    }
                    else
                    {
                        // A null array on reload empties the existing list, whereas on first load
                        // it only leaves the new list empty.
                        _fieldBoardArray.ClearInternal();
                    }
                }
                // The second list follows the same first-load and reload rules as BoardArray, with
                // its own association id and handlers.
                if (_fieldBoard2Array == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldBoard2Array = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldBoard2Array = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData>(SessionInstance, this, AssociationId.NextManufacturedRecipeDataPS_m_spBoard2Array, false, false);
                        _fieldBoard2Array.ListAdding += OnBoard2ArrayAdding;
                        _fieldBoard2Array.ListRemoving += OnBoard2ArrayRemoving;
                        _fieldBoard2Array.ListClearing += OnBoard2ArrayClearing;
                        _fieldBoard2Array.ListSwapping += OnBoard2ArraySwapping;
                        _fieldBoard2Array.ListMoving += OnBoard2ArrayMoving;
                    }
                    if (data.Board2Array != null)
                    {
                        foreach (var item in data.Board2Array)
                        {
                            var newItem = ObjectInstanceHelper.GetOrCreateNonserver<NextManufacturedBoardArrayDataData, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData>(SessionInstance, item, _fieldBoard2Array, AssociationId.NextManufacturedRecipeDataPS_m_spBoard2Array, false);
                            _fieldBoard2Array.AddInternal(newItem);
                        }
                    }
                }
                else
                {
                    if (data.Board2Array != null)
                    {
                        var dictNewObjects = CollectionHelper.GetNewIndexesAndObjects(_fieldBoard2Array, data.Board2Array);
                        var listNew = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData>(data.Board2Array.Count);
                        var nIndex = 0;
                        foreach (var item in data.Board2Array)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData existingItem = null;
                            if (dictNewObjects.ContainsKey(nIndex))
                            {
                                existingItem = dictNewObjects[nIndex];
                                existingItem.LoadData(item);
                            }
                            else
                            {
                                existingItem = ObjectInstanceHelper.GetOrCreateNonserver<NextManufacturedBoardArrayDataData, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData>(SessionInstance, item, _fieldBoard2Array, AssociationId.NextManufacturedRecipeDataPS_m_spBoard2Array, false);
                            }
                            listNew.Add(existingItem);
                            ++nIndex;
                        }
                        _fieldBoard2Array.SyncInternal(listNew);
                    }
                    else
                    {
                        _fieldBoard2Array.ClearInternal();
                    }
                }

                // Resource objects are also kept in the static non-server cache, the same cache
                // OnDeserialization fills.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                // The type is set and the completion hook runs before IsLoaded flips back to true.
                UpdateObjectType(ObjectType.NextManufacturedRecipeDataPS);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        #endregion

        #region Proxy member functions

        /// <summary>
        /// Fetches current data from the service by OID, ParentId and ServerObjectId and feeds it
        /// through LoadData, with the same retry loop as the constructors but no TransactionScope.
        /// A loaded resource object is left unchanged because LoadData returns early for it.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS.Reload()");
            }

            for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    }
                    else
                    {
                        var data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("NextManufacturedRecipeDataPS.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Each list handler sends its change to the service inside its own TransactionScope,
        /// without a retry loop. Every handler returns -1. An exception from the channel leaves the
        /// scope uncommitted and propagates to the caller.
        /// </summary>
        private int OnBoardArrayAdding(object sender, ListChangeArgs args)
        {
            var ret = -1;
            using (var scope = new TransactionScope(SessionInstance))
            {
                // The added item is checked against this object's session before it is sent.
                // Adding sends the item's OID, not a position.
                ValidateObjectSessionInstances(args.Item);
                GetChannel().BoardArrayAdd(OID, ParentId, ServerObjectId, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData)args.Item).OID);
                scope.Commit();
            }
            return ret;
        }

        private int OnBoardArrayRemoving(object sender, ListChangeArgs args)
        {
            var ret = -1;
            using (var scope = new TransactionScope(SessionInstance))
            {
                // Removal sends a position, looked up with IndexOf in the current BoardArray, so
                // the value reflects where the item sits when this handler runs; an item that is
                // not in the list gives -1.
                GetChannel().BoardArrayRemove(OID, ParentId, ServerObjectId, BoardArray.IndexOf((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData)args.Item));
                scope.Commit();
            }
            return ret;
        }

        /// <summary>
        /// Clear sends only this object's identifiers and no item data.
        /// </summary>
        private int OnBoardArrayClearing(object sender, ListChangeArgs args)
        {
            var ret = -1;
            using (var scope = new TransactionScope(SessionInstance))
            {
                GetChannel().BoardArrayClear(OID, ParentId, ServerObjectId);
                scope.Commit();
            }
            return ret;
        }

        /// <summary>
        /// Value1 and Value2 from the event args are passed through unchanged as the two positions
        /// to swap.
        /// </summary>
        private int OnBoardArraySwapping(object sender, ListChangeArgs args)
        {
            var ret = -1;
            using (var scope = new TransactionScope(SessionInstance))
            {
                GetChannel().BoardArraySwap(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
                scope.Commit();
            }
            return ret;
        }

        /// <summary>
        /// Move also passes Value1 and Value2 through unchanged; their meaning is fixed by the list
        /// that raises the event.
        /// </summary>
        private int OnBoardArrayMoving(object sender, ListChangeArgs args)
        {
            var ret = -1;
            using (var scope = new TransactionScope(SessionInstance))
            {
                GetChannel().BoardArrayMove(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
                scope.Commit();
            }
            return ret;
        }

        /// <summary>
        /// The Board2Array handlers mirror the BoardArray ones but call the Board2Array service
        /// operations.
        /// </summary>
        private int OnBoard2ArrayAdding(object sender, ListChangeArgs args)
        {
            var ret = -1;
            using (var scope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                GetChannel().Board2ArrayAdd(OID, ParentId, ServerObjectId, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData)args.Item).OID);
                scope.Commit();
            }
            return ret;
        }

        private int OnBoard2ArrayRemoving(object sender, ListChangeArgs args)
        {
            var ret = -1;
            using (var scope = new TransactionScope(SessionInstance))
            {
                // The index is taken from Board2Array, the list this handler is wired to, so the
                // position matches that list.
                GetChannel().Board2ArrayRemove(OID, ParentId, ServerObjectId, Board2Array.IndexOf((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData)args.Item));
                scope.Commit();
            }
            return ret;
        }

        private int OnBoard2ArrayClearing(object sender, ListChangeArgs args)
        {
            var ret = -1;
            using (var scope = new TransactionScope(SessionInstance))
            {
                GetChannel().Board2ArrayClear(OID, ParentId, ServerObjectId);
                scope.Commit();
            }
            return ret;
        }

        private int OnBoard2ArraySwapping(object sender, ListChangeArgs args)
        {
            var ret = -1;
            using (var scope = new TransactionScope(SessionInstance))
            {
                GetChannel().Board2ArraySwap(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
                scope.Commit();
            }
            return ret;
        }

        private int OnBoard2ArrayMoving(object sender, ListChangeArgs args)
        {
            var ret = -1;
            using (var scope = new TransactionScope(SessionInstance))
            {
                GetChannel().Board2ArrayMove(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
                scope.Commit();
            }
            return ret;
        }


        #endregion

        [RangeValue(200)]
        [DefaultValue("")]
        [Documentation("Display Path of the recipe to produced next.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public String RecipeDisplayPath
        {
            get { return _fieldRecipeDisplayPath; }
            set
            {
                // Setting the current value returns at once, with no service call and no rollback
                // record. Equals is called on the field, so strings compare by content.
                if (_fieldRecipeDisplayPath.Equals(value))
                {
                    return;
                }
                // The setter uses the same scope and retry loop as the initial-data constructors.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                // Order matters: the service is updated first, then
                                // RollbackManager records the old value, then the field changes.
                                // If the service call throws, neither the rollback record nor the
                                // field changes.
                                GetChannel().set_RecipeDisplayPath(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldRecipeDisplayPath, PropertyId.NextManufacturedRecipeDataPS_RecipeDisplayPath, this);
                                _fieldRecipeDisplayPath = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NextManufacturedRecipeDataPS:string RecipeDisplayPath: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        [RangeValue(200)]
        [DefaultValue("")]
        [Documentation("Production Schedule element ID that conatins the recipe to be produced next.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public String ProductionScheduleElementID
        {
            get { return _fieldProductionScheduleElementID; }
            set
            {
                if (_fieldProductionScheduleElementID.Equals(value))
                {
                    return;
                }
                using (var scope = new TransactionScope(SessionInstance))
                {
                    for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                GetChannel().set_ProductionScheduleElementID(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldProductionScheduleElementID, PropertyId.NextManufacturedRecipeDataPS_ProductionScheduleElementID, this);
                                _fieldProductionScheduleElementID = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NextManufacturedRecipeDataPS:string ProductionScheduleElementID: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// RangeValue(0, 7) covers a three-bit set, while the setter sends any int it is given to
        /// the service without checking that range.
        /// </summary>
        [RangeValue(0, 7)]
        [DefaultValue(0)]
        [Documentation("Bitset of reasons for the recipe selection.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int ReasonForRecipeSelection
        {
            get { return _fieldReasonForRecipeSelection; }
            set
            {
                if (_fieldReasonForRecipeSelection.Equals(value))
                {
                    return;
                }
                using (var scope = new TransactionScope(SessionInstance))
                {
                    for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                GetChannel().set_ReasonForRecipeSelection(OID, ParentId, ServerObjectId, value);
                                // The old int is recorded before the field changes, so Undo can
                                // swap it back.
                                RollbackManager.Set(_fieldReasonForRecipeSelection, PropertyId.NextManufacturedRecipeDataPS_ReasonForRecipeSelection, this);
                                _fieldReasonForRecipeSelection = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NextManufacturedRecipeDataPS:int ReasonForRecipeSelection: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        [RangeValue(200)]
        [DefaultValue("")]
        [Documentation("Display Path of the setup to be produced next.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public String SetupDisplayPath
        {
            get { return _fieldSetupDisplayPath; }
            set
            {
                if (_fieldSetupDisplayPath.Equals(value))
                {
                    return;
                }
                using (var scope = new TransactionScope(SessionInstance))
                {
                    for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                GetChannel().set_SetupDisplayPath(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldSetupDisplayPath, PropertyId.NextManufacturedRecipeDataPS_SetupDisplayPath, this);
                                _fieldSetupDisplayPath = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NextManufacturedRecipeDataPS:string SetupDisplayPath: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Returns the live list proxy. On a non-resource object, changes made through it raise the
        /// handlers above and reach the service. It is null only if no constructor or load has
        /// created it yet.
        /// </summary>
        [Documentation("Board Array that is planed to be produced.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("NextManufacturedBoardArrayData", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData> BoardArray
        {
            get { return _fieldBoardArray; }
        }

        /// <summary>
        /// Second board list; the same access rules apply as for BoardArray.
        /// </summary>
        [Documentation("Board Array that is planed to be produced in synchronous dual conveyor.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("NextManufacturedBoardArrayData", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedBoardArrayData> Board2Array
        {
            get { return _fieldBoard2Array; }
        }

        /// <summary>
        /// Tells the service that the association holding this object has changed, sending the
        /// stored _aid as an int. It uses the standard retry loop and no TransactionScope.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS.OnUpdatedAssociation()");
            }

            for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    }
                    else
                    {
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("NextManufacturedRecipeDataPS.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// The channel is looked up from SessionManager by interface name for this object's session
        /// on each call, so every service call goes through the session the object is bound to.
        /// </summary>
        private INextManufacturedRecipeDataPS GetChannel()
        {
            return SessionManager.GetChannel<INextManufacturedRecipeDataPS>("INextManufacturedRecipeDataPS", SessionInstance);
        }

        /// <summary>
        /// Exposes that same channel through IProxy for callers that need the raw service
        /// interface.
        /// </summary>
        Object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Routes a create notification to the list whose association id it carries. Ids that match
        /// neither list go to OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.NextManufacturedRecipeDataPS_m_spBoardArray:
                    {
                        _fieldBoardArray.ProcessCreateNotification(notificationCreate);
                    }
                    break;
                case AssociationId.NextManufacturedRecipeDataPS_m_spBoard2Array:
                    {
                        _fieldBoard2Array.ProcessCreateNotification(notificationCreate);
                    }
                    break;
                default:
                    {
                        OnCustomProcessCreateNotification(notificationCreate);
                    }
                    break;
            }
        }

        /// <summary>
        /// Offers the deleted OID to BoardArray first, then Board2Array, stopping at the first list
        /// that reports it handled it. If neither does, the custom hook decides the result.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            if (_fieldBoardArray.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldBoard2Array.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in order, handing SetVersionAndUpdate the packet version together
        /// with the new value for the matching field. Unknown property ids go to
        /// OnCustomProcessUpdateNotification. NewValue is cast to the field type, so for example
        /// (int)packet.NewValue throws if the boxed value is not an int.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (var packet in notificationUpdate.Packets)
            {
                var nVersion = packet.Version;

                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.NextManufacturedRecipeDataPS_RecipeDisplayPath:
                        SetVersionAndUpdate(PropertyId.NextManufacturedRecipeDataPS_RecipeDisplayPath, nVersion, ref _fieldRecipeDisplayPath, (String)packet.NewValue);
                        break;
                    case PropertyId.NextManufacturedRecipeDataPS_ProductionScheduleElementID:
                        SetVersionAndUpdate(PropertyId.NextManufacturedRecipeDataPS_ProductionScheduleElementID, nVersion, ref _fieldProductionScheduleElementID, (String)packet.NewValue);
                        break;
                    case PropertyId.NextManufacturedRecipeDataPS_ReasonForRecipeSelection:
                        SetVersionAndUpdate(PropertyId.NextManufacturedRecipeDataPS_ReasonForRecipeSelection, nVersion, ref _fieldReasonForRecipeSelection, (int)packet.NewValue);
                        break;
                    case PropertyId.NextManufacturedRecipeDataPS_SetupDisplayPath:
                        SetVersionAndUpdate(PropertyId.NextManufacturedRecipeDataPS_SetupDisplayPath, nVersion, ref _fieldSetupDisplayPath, (String)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #region find functions

        /// <summary>
        /// The public find wrappers log at entry when debug is on, delegate to the matching
        /// Internal method, log and rethrow errors, and log the outcome in finally. On an exception
        /// the finally still runs with a null result, so a not-found line follows the error line.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectRet = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS[{1}]:FindObject({0})", nOid, OID);
            }

            try
            {
                objectRet = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedRecipeDataPS.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectRet != null)
                {
                    Logger.DoLog("NextManufacturedRecipeDataPS[{2}].FindObject({0}) found object type: {1}", nOid, objectRet.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("NextManufacturedRecipeDataPS[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return objectRet;
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectRet = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try
            {
                objectRet = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedRecipeDataPS.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectRet != null)
                {
                    Logger.DoLog("NextManufacturedRecipeDataPS[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectRet.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("NextManufacturedRecipeDataPS[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return objectRet;
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before any logging or traversal, so a null dictionary fails
            // with ArgumentNullException and nothing is added.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedRecipeDataPS.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The logged count is the dictionary's total size, which includes any entries the
                // caller put in before this call.
                Logger.DoLog("NextManufacturedRecipeDataPS[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// No entry log here, unlike the other wrappers; the argument check and error handling are
        /// the same.
        /// </summary>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedRecipeDataPS.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches by server object id rather than OID. The result comes only from the lists or
        /// the custom hook and never from this object itself, as InternalFindServerObject shows.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectRet = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                objectRet = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedRecipeDataPS.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectRet != null)
                {
                    Logger.DoLog("NextManufacturedRecipeDataPS[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectRet.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("NextManufacturedRecipeDataPS[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }

            return objectRet;
        }

        /// <summary>
        /// Returns true when nOid is this object, either list, something referenced inside them, or
        /// is confirmed by the custom hook. The result is logged in finally.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bRetValue = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
                bRetValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedRecipeDataPS.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("NextManufacturedRecipeDataPS[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetValue, OID);
            }

            return bRetValue;
        }

        #endregion


        /// <summary>
        /// Reverses one recorded property change locally, with no service call. Only the first
        /// entry of the operation is read, and its recorded value replaces the field. For example,
        /// undoing a SetupDisplayPath change from "A" to "B" sets the field back to "A".
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            var prop = operation[0];
            var id = prop.Id;
            var value = prop.Value;
            switch (id)
            {
                case PropertyId.NextManufacturedRecipeDataPS_RecipeDisplayPath:
                    {
                        // Logs the object, property, current value and recorded original before
                        // the swap.
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldRecipeDisplayPath + "] Orig Value = [" + value + "].", "Undo");
                        var v = (String)_fieldRecipeDisplayPath;
                        _fieldRecipeDisplayPath = (String)value;
                        value = v;
                    }
                    break;
                case PropertyId.NextManufacturedRecipeDataPS_ProductionScheduleElementID:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldProductionScheduleElementID + "] Orig Value = [" + value + "].", "Undo");
                        var v = (String)_fieldProductionScheduleElementID;
                        _fieldProductionScheduleElementID = (String)value;
                        value = v;
                    }
                    break;
                case PropertyId.NextManufacturedRecipeDataPS_ReasonForRecipeSelection:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldReasonForRecipeSelection + "] Orig Value = [" + value + "].", "Undo");
                        var v = (int)_fieldReasonForRecipeSelection;
                        _fieldReasonForRecipeSelection = (int)value;
                        value = v;
                    }
                    break;
                case PropertyId.NextManufacturedRecipeDataPS_SetupDisplayPath:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSetupDisplayPath + "] Orig Value = [" + value + "].", "Undo");
                        var v = (String)_fieldSetupDisplayPath;
                        _fieldSetupDisplayPath = (String)value;
                        value = v;
                    }
                    break;
                // Property ids not handled here go to OnCustomUndo.
                default:
                    value = OnCustomUndo(id, value);
                    break;

            }
        }

        #region IInternalObject interface


        /// <summary>
        /// Search order: this object, then items inside BoardArray, then the BoardArray list
        /// itself, then the same for Board2Array, then OnInternalFindObject. The first match is
        /// returned.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }


                IObject retObject = null;
                if (_fieldBoardArray != null)
                {
                    retObject = ((InternalIObject)_fieldBoardArray).InternalFindObject(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                    // The list proxy has an OID of its own and can itself be the target of a
                    // lookup.
                    if (((IObject)_fieldBoardArray).OID == nOid)
                    {
                        return _fieldBoardArray;
                    }
                }
                if (_fieldBoard2Array != null)
                {
                    retObject = ((InternalIObject)_fieldBoard2Array).InternalFindObject(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                    if (((IObject)_fieldBoard2Array).OID == nOid)
                    {
                        return _fieldBoard2Array;
                    }
                }


                // When neither list matches, the hook's result, which may be null, is the answer.
                retObject = OnInternalFindObject(nOid);
                return retObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedRecipeDataPS.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Same order as InternalFindObject, but the lists are asked through
        /// InternalFindObjectDeep.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject retObject = null;

                if (OID == nOid)
                {
                    return this;
                }

                if (_fieldBoardArray != null)
                {
                    retObject = ((InternalIObject)_fieldBoardArray).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                    if (((IObject)_fieldBoardArray).OID == nOid)
                    {
                        return _fieldBoardArray;
                    }
                }
                if (_fieldBoard2Array != null)
                {
                    retObject = ((InternalIObject)_fieldBoard2Array).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                    if (((IObject)_fieldBoard2Array).OID == nOid)
                    {
                        return _fieldBoard2Array;
                    }
                }

                retObject = OnInternalFindObjectDeep(nOid);
                return retObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedRecipeDataPS.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This object itself is not compared against nServerObjectId; only the two lists and then
        /// OnInternalFindServerObject are asked, in that order.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject retObject = null;

                if (_fieldBoardArray != null)
                {
                    retObject = ((InternalIObject)_fieldBoardArray).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }
                if (_fieldBoard2Array != null)
                {
                    retObject = ((InternalIObject)_fieldBoard2Array).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }

                retObject = OnInternalFindServerObject(nServerObjectId);
                return retObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedRecipeDataPS.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Collects server objects below this one into dictServerObjects, skipping any list that is
        /// a resource object.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // nHierarchyLevel is passed by value, so the increment only affects what the lists
                // and the hook receive: called with 2, both lists and
                // OnInternalGetChildServerObjects get 3.
                nHierarchyLevel++;

                if (_fieldBoardArray != null && !((IObject)_fieldBoardArray).IsResourceObject)
                    ((InternalIObject)_fieldBoardArray).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                if (_fieldBoard2Array != null && !((IObject)_fieldBoard2Array).IsResourceObject)
                    ((InternalIObject)_fieldBoard2Array).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedRecipeDataPS.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds this object first, then the sub-objects of each list that is neither a resource nor
        /// a named object, then whatever OnInternalGetChildSubObjects adds, so this object comes
        /// before anything the lists contribute.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);

                if (_fieldBoardArray != null && !((IObject)_fieldBoardArray).IsResourceObject && !((IObject)_fieldBoardArray).IsNamedObject)
                    ((InternalIObject)_fieldBoardArray).InternalGetChildSubObjects(childObjects);
                if (_fieldBoard2Array != null && !((IObject)_fieldBoard2Array).IsResourceObject && !((IObject)_fieldBoard2Array).IsNamedObject)
                    ((InternalIObject)_fieldBoard2Array).InternalGetChildSubObjects(childObjects);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedRecipeDataPS.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// True if nOid is this object, is referenced inside either list, is one of the lists' own
        /// OIDs, or is confirmed by OnInternalIsReferencedInHierarchy; the checks stop at the first
        /// hit.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }


                if (_fieldBoardArray != null)
                {
                    if (((InternalIObject)_fieldBoardArray).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((IObject)_fieldBoardArray).OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldBoard2Array != null)
                {
                    if (((InternalIObject)_fieldBoard2Array).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((IObject)_fieldBoard2Array).OID == nOid)
                    {
                        return true;
                    }
                }


                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedRecipeDataPS.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

    }
#endregion
}
