/*
 * Client-side proxy for a job record held by a remote service, carrying two display paths, a
 * reason bitset and two lists of board array entries. Public constructors ask the service to
 * create the record and then copy the returned contract data in through LoadData, which also
 * builds or resynchronises the two ListProxy collections. Internal constructors build the proxy
 * from contract data or notifications that have already arrived. Property setters and list change
 * handlers send each edit to the server first, under LockObject and usually inside a
 * TransactionScope, and only then change local state. Incoming notifications, undo operations and
 * the Find/Get lookups then read or rewrite the same three scalar fields and two lists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ContractData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using ContractArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using ContractService = Cyretix.As.Oib.SiplacePro.Contracts.Service;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy version of the NextManufacturedRecipeDataJob server object.
    /// </summary>
	[Serializable]
    public sealed class NextManufacturedRecipeDataJob : 
        ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, 
        ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
        
    {
        #region Fields
        /// <summary>
        /// Holds a bitset, limited by the RangeValue attribute on ReasonForRecipeSelection to 0
        /// through 7, so only the three lowest bits are used.
        /// </summary>
        private int _fieldReasonForRecipeSelection;
        /// <summary>
        /// Stays null until LoadData or one of the notification or association constructors creates
        /// it; the lookup methods below check for null before touching it.
        /// </summary>
        private ListProxy<NextManufacturedBoardArrayData> _fieldBoardArray;
        private ListProxy<NextManufacturedBoardArrayData> _fieldBoard2Array;
        /// <summary>
        /// Starts as an empty string to match the property's DefaultValue, so the setter's Equals
        /// comparison has a non-null receiver before any data has been loaded.
        /// </summary>
        private string _fieldRecipeDisplayPath = "";
        private string _fieldSetupDisplayPath = "";
        #endregion

        #region Constructors
        /// <summary>
        /// Creates the record on the server with optional initial values and loads the server's
        /// answer. It differs from the session overload below only in not passing a session to the
        /// base constructor, so SessionInstance is whatever the base class supplies by default.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedRecipeDataJob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NextManufacturedRecipeDataJob(string strRecipeDisplayPath, int? nReasonForRecipeSelection, string strSetupDisplayPath)
        {
          if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedRecipeDataJob(strRecipeDisplayPath,nReasonForRecipeSelection,strSetupDisplayPath)"); }
          // Commit is reached only when the retry loop ends without a rethrown exception; an
          // exception thrown from inside leaves the scope through Dispose without Commit.
          using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
          {
            // The for header has no increment step, so nRetry advances only through the ref
            // parameter of ForceCheckAlive or HandleCommunicationError; a successful call leaves
            // the loop through break.
            int nRetry = 0;
            lock ( LockObject )
            {
              // Retries the whole attempt, including building the contract object, until it
              // succeeds, rethrows, or nRetry reaches the session's MaxNumberOfRetryAttempts.
              for( ; nRetry < SessionInstance.MaxNumberOfRetryAttempts; )
              {
                try
                {
                  // While the service is marked dead and the session is not initializing, the
                  // server call is skipped and a liveness check is forced instead, then the loop
                  // starts the next attempt.
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) //Force CheckAlive
                  {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                    continue;
                  }
                  var contractData = new ContractData.Business.Objects.NextManufacturedRecipeDataJob();
                  // Each null argument is skipped, so the matching contract property keeps
                  // whatever value the new contract object was created with instead of being
                  // overwritten with null.
                  if (strRecipeDisplayPath != null)
                  {
                      contractData.RecipeDisplayPath = strRecipeDisplayPath;
                  }
                  if (nReasonForRecipeSelection != null)
                  {
                      contractData.ReasonForRecipeSelection = nReasonForRecipeSelection.Value;
                  }
                  if (strSetupDisplayPath != null)
                  {
                      contractData.SetupDisplayPath = strSetupDisplayPath;
                  }

                  // The server creates the object from the initial data and returns its full
                  // state, which LoadData copies into the fields and lists, including the assigned
                  // OID.
                  LoadData(GetChannel().CreateWithInitialData(contractData));
                  // A completed round trip marks the service alive again, so later calls skip the
                  // forced liveness check.
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch( CommunicationException exception )
                {
                  // Communication and socket failures are passed to the helper with the retry
                  // counter by reference, so it decides how far nRetry moves and whether the loop
                  // tries again.
                  ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                  ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                  // Any other exception is logged and rethrown unchanged, so only communication
                  // and socket errors are retried.
                  Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob(string strRecipeDisplayPath,int? nReasonForRecipeSelection,string strSetupDisplayPath): Got exception!", 
                      Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                  throw;
                }
              }
            }
            ts.Commit();
          }
        }

        /// <summary>
        /// Session-aware form of the constructor above; passing the session to the base constructor
        /// binds GetChannel and the object cache to that session rather than the default one.
        /// </summary>
        public NextManufacturedRecipeDataJob(string strRecipeDisplayPath, int? nReasonForRecipeSelection, string strSetupDisplayPath, ProxyArch.Objects.Session session)
            : base(session)
        {
          if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedRecipeDataJob(strRecipeDisplayPath,nReasonForRecipeSelection,strSetupDisplayPath)"); }
          using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
          {
            int nRetry = 0;
            lock ( LockObject )
            {
              for( ; nRetry < SessionInstance.MaxNumberOfRetryAttempts; )
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) //Force CheckAlive
                  {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                    continue;
                  }
                  var contractData = new ContractData.Business.Objects.NextManufacturedRecipeDataJob();
                  if (strRecipeDisplayPath != null)
                  {
                      contractData.RecipeDisplayPath = strRecipeDisplayPath;
                  }
                  if (nReasonForRecipeSelection != null)
                  {
                      contractData.ReasonForRecipeSelection = nReasonForRecipeSelection.Value;
                  }
                  if (strSetupDisplayPath != null)
                  {
                      contractData.SetupDisplayPath = strSetupDisplayPath;
                  }

                  LoadData(GetChannel().CreateWithInitialData(contractData));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch( CommunicationException exception )
                {
                  ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                  ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                  Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob(string strRecipeDisplayPath,int? nReasonForRecipeSelection,string strSetupDisplayPath, ProxyArch.Session session): Got exception!", 
                      Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                  throw;
                }
              }
            }
            ts.Commit();
          }
        }

        /// <summary>
        /// Runs after binary deserialization, when no live session is attached yet; the session is
        /// set first because the cache registration and SetParentsAfterDeserialization below may
        /// depend on it.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are placed in the session's static non-server cache, keyed by
            // OID_Long, which is the same registration LoadData performs at its end.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Creates an empty record on the server with no initial data. Unlike the initial-data
        /// constructors, it uses no TransactionScope, so nothing is committed or rolled back around
        /// the creation call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedRecipeDataJob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NextManufacturedRecipeDataJob()
        {
          if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedRecipeDataJob()"); }
          lock ( LockObject )
          {
            int nRetry = 0;
            for( ; nRetry < SessionInstance.MaxNumberOfRetryAttempts; )
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) //Force CheckAlive
                {
                  ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  continue;
                }
                // Create takes no arguments, so the server decides every initial value; LoadData
                // then copies them and the assigned OID into this proxy.
                LoadData(GetChannel().Create());
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch( CommunicationException exception )
              {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException exception)
              {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
              }
              catch (Exception exception)
              {
                Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob(): Got exception!", 
                    Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
              }
            }
          }
        }        

        /// <summary>
        /// Session-aware form of the parameterless constructor; it runs the same retry loop against
        /// the channel of the passed session.
        /// </summary>
        public NextManufacturedRecipeDataJob(ProxyArch.Objects.Session session)
            : base(session)
        {
          if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedRecipeDataJob()"); }
          lock ( LockObject )
          {
            int nRetry = 0;
            for( ; nRetry < SessionInstance.MaxNumberOfRetryAttempts; )
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) //Force CheckAlive
                {
                  ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  continue;
                }
                LoadData(GetChannel().Create());
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch( CommunicationException exception )
              {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException exception)
              {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
              }
              catch (Exception exception)
              {
                Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob(ProxyArch.Session session): Got exception!", 
                    Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
              }
            }
          }
        }

        /// <summary>
        /// Wraps contract data that has already been received, for example as a child of another
        /// object. The parent is set before LoadData, and the object is added to the parent's
        /// sub-object cache only after its OID is known.
        /// </summary>
        internal NextManufacturedRecipeDataJob(ContractData.Business.Objects.NextManufacturedRecipeDataJob data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {
          SetParent(parent, true, true);
          LoadData(data);
          AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the constructor above but records the association id under which the parent
        /// holds this object; OnUpdatedAssociation later sends this id to the server.
        /// </summary>
        internal NextManufacturedRecipeDataJob(ContractData.Business.Objects.NextManufacturedRecipeDataJob data, ProxyArch.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
          SetParent(parent, false, true);
          LoadData(data);
          // _aid is set after LoadData, so the association id stays unknown while LoadData runs.
          _aid = aid;
          AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification without a server round trip. The base
        /// constructor receives the notification, then any update packets it carries are applied
        /// before the lists exist, which works because the shown update cases only write the three
        /// scalar fields.
        /// </summary>
        internal NextManufacturedRecipeDataJob(ProxyArch.Interfaces.IObject parent, ContractArch.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            :base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // The object type is set here explicitly, because this path never reaches the
            // UpdateObjectType call at the end of LoadData.
            UpdateObjectType(ObjectType.NextManufacturedRecipeDataJob);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Both lists are created with their association ids and all five change handlers, so
            // later edits to either list are forwarded to the server through the Collection
            // Handlers region.
            _fieldBoardArray = new ListProxy<NextManufacturedBoardArrayData>(SessionInstance, this, AssociationId.NextManufacturedRecipeDataJob_m_spBoardArray, false, false);
            _fieldBoardArray.ListAdding += OnBoardArrayAdding;
            _fieldBoardArray.ListRemoving += OnBoardArrayRemoving;
            _fieldBoardArray.ListClearing += OnBoardArrayClearing;
            _fieldBoardArray.ListSwapping += OnBoardArraySwapping;
            _fieldBoardArray.ListMoving += OnBoardArrayMoving;
            _fieldBoard2Array = new ListProxy<NextManufacturedBoardArrayData>(SessionInstance, this, AssociationId.NextManufacturedRecipeDataJob_m_spBoard2Array, false, false);
            _fieldBoard2Array.ListAdding += OnBoard2ArrayAdding;
            _fieldBoard2Array.ListRemoving += OnBoard2ArrayRemoving;
            _fieldBoard2Array.ListClearing += OnBoard2ArrayClearing;
            _fieldBoard2Array.ListSwapping += OnBoard2ArraySwapping;
            _fieldBoard2Array.ListMoving += OnBoard2ArrayMoving;
            // IsLoaded is set directly because LoadData is never called on this path; the proxy
            // counts as loaded with whatever the notification supplied.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty, locally loaded proxy under a known association without contacting the
        /// server; the scalar fields keep their initial values and both lists start empty with
        /// handlers attached.
        /// </summary>
        internal NextManufacturedRecipeDataJob(ProxyArch.Interfaces.IObject parent, AssociationId aid,ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.NextManufacturedRecipeDataJob);
            _fieldBoardArray = new ListProxy<NextManufacturedBoardArrayData>(SessionInstance, this, AssociationId.NextManufacturedRecipeDataJob_m_spBoardArray, false, false);
            _fieldBoardArray.ListAdding += OnBoardArrayAdding;
            _fieldBoardArray.ListRemoving += OnBoardArrayRemoving;
            _fieldBoardArray.ListClearing += OnBoardArrayClearing;
            _fieldBoardArray.ListSwapping += OnBoardArraySwapping;
            _fieldBoardArray.ListMoving += OnBoardArrayMoving;
            _fieldBoard2Array = new ListProxy<NextManufacturedBoardArrayData>(SessionInstance, this, AssociationId.NextManufacturedRecipeDataJob_m_spBoard2Array, false, false);
            _fieldBoard2Array.ListAdding += OnBoard2ArrayAdding;
            _fieldBoard2Array.ListRemoving += OnBoard2ArrayRemoving;
            _fieldBoard2Array.ListClearing += OnBoard2ArrayClearing;
            _fieldBoard2Array.ListSwapping += OnBoard2ArraySwapping;
            _fieldBoard2Array.ListMoving += OnBoard2ArrayMoving;
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region LoadData

        /// <summary>
        /// Type-checked entry point used from the base class; data of any other contract type, or
        /// null, is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(ContractArch.BaseClasses.ObjectBase data)
        {
            var serverObjectData = data as ContractData.Business.Objects.NextManufacturedRecipeDataJob;
            if (serverObjectData != null)
            {
                LoadData(serverObjectData);
            }
        }

        /// <summary>
        /// Copies a contract snapshot into this proxy under LockObject. It maps a temporary OID,
        /// registers the object in the session cache, copies the scalars, then either builds the
        /// two lists on first load or reconciles them with the snapshot on later loads.
        /// Constructors and Reload use it, and child entries reload through their own LoadData.
        /// </summary>
        internal void LoadData(ContractData.Business.Objects.NextManufacturedRecipeDataJob data)
        {
            lock (LockObject)
            {
                // A resource object is loaded only once; later snapshots for it, including those
                // from Reload, return here without changing any field.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                Common.Proxy.Logging.Logger.DoLog("Loading NextManufacturedRecipeDataJob with OID: {0}", data.OID_Long);
                // IsLoaded stays false while loading, and also stays false if any step below
                // throws, because it is set back to true only at the end.
                IsLoaded = false;
                // A negative OID is replaced by its mapped value when the session knows one; for
                // example, -5 mapped to 1234 makes both the passed data and this proxy use 1234. A
                // negative OID without a mapping is kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                  data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID is set before base.LoadData and before cache registration so that both
                // see the final, possibly remapped value.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // Scalars are copied as they are, so a null path in the data replaces the initial
                // empty string with null.
                _fieldRecipeDisplayPath = data.RecipeDisplayPath;
                _fieldReasonForRecipeSelection = data.ReasonForRecipeSelection;
                _fieldSetupDisplayPath = data.SetupDisplayPath;
                // First load: the list does not exist yet, so it is built from scratch and every
                // incoming entry is appended in order.
                if (_fieldBoardArray == null)
                {
                    // Resource objects get a list with no association id and no change handlers,
                    // so local edits to it are never forwarded to the server.
                    if (IsResourceObject)
                    {
                        _fieldBoardArray = new ListProxy<NextManufacturedBoardArrayData>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldBoardArray = new ListProxy<NextManufacturedBoardArrayData>(SessionInstance, this, AssociationId.NextManufacturedRecipeDataJob_m_spBoardArray, false, false);
                        _fieldBoardArray.ListAdding += OnBoardArrayAdding;
                        _fieldBoardArray.ListRemoving += OnBoardArrayRemoving;
                        _fieldBoardArray.ListClearing += OnBoardArrayClearing;
                        _fieldBoardArray.ListSwapping += OnBoardArraySwapping;
                        _fieldBoardArray.ListMoving += OnBoardArrayMoving;
                    }
                    if (data.BoardArray != null)
                    {
                        foreach (var item in data.BoardArray)
                        {
                            // Each entry is resolved through the session, so an entry already
                            // known by its OID can be reused instead of duplicated, and it is tied
                            // to this list and association.
                            var obj = ObjectInstanceHelper.GetOrCreateNonserver<ContractData.Business.Objects.NextManufacturedBoardArrayData, NextManufacturedBoardArrayData>
                              (SessionInstance, item, _fieldBoardArray, AssociationId.NextManufacturedRecipeDataJob_m_spBoardArray, false);
                            _fieldBoardArray.AddInternal(obj);
                        }
                    }
                }
                else
                {
                    // Later load: the existing list is reconciled with the snapshot instead of
                    // being rebuilt, so entry proxies already held elsewhere can stay the same
                    // instances.
                    if (data.BoardArray != null)
                    {
                        // Maps incoming positions to existing entry proxies that match them. For
                        // example, with three incoming entries where entries 0 and 2 are already
                        // known, indexes 0 and 2 reuse and reload those proxies, and index 1 is
                        // resolved through GetOrCreateNonserver.
                        var newIndexesAndObjects = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldBoardArray, data.BoardArray);
                        var listSynced = new List<NextManufacturedBoardArrayData>(data.BoardArray.Count);
                        // nIndex0 counts incoming entries in foreach order and must match the
                        // indexes used by GetNewIndexesAndObjects, so it is incremented after
                        // every entry, whichever branch ran.
                        int nIndex0 = 0;
                        foreach (var item in data.BoardArray)
                        {
                            NextManufacturedBoardArrayData newInstance = null;
                            if (newIndexesAndObjects.ContainsKey(nIndex0))
                            {
                              newInstance = newIndexesAndObjects[nIndex0];
                              newInstance.LoadData(item);
                            }
                            else
                            {
                              newInstance = ObjectInstanceHelper.GetOrCreateNonserver<ContractData.Business.Objects.NextManufacturedBoardArrayData, NextManufacturedBoardArrayData>
                                      (SessionInstance, item, _fieldBoardArray, AssociationId.NextManufacturedRecipeDataJob_m_spBoardArray, false);
                            }

                            listSynced.Add(newInstance);
                            nIndex0++;
                        }

                        // The list contents are replaced in snapshot order, and the Internal
                        // method is used so the list's change handlers do not send the change back
                        // to the server.
                        _fieldBoardArray.SyncInternal(listSynced);
                    }
                    else
                    {
                      // A null list in a later snapshot empties the local list, whereas on first
                      // load a null list simply leaves the new list empty.
                      _fieldBoardArray.ClearInternal();
                    }
                }

                // Board2Array is built or reconciled in exactly the same way as BoardArray, using
                // its own association id and handlers.
                if (_fieldBoard2Array == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldBoard2Array = new ListProxy<NextManufacturedBoardArrayData>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldBoard2Array = new ListProxy<NextManufacturedBoardArrayData>(SessionInstance, this, AssociationId.NextManufacturedRecipeDataJob_m_spBoard2Array, false, false);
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
                            var obj = ObjectInstanceHelper.GetOrCreateNonserver<ContractData.Business.Objects.NextManufacturedBoardArrayData, NextManufacturedBoardArrayData>
                              (SessionInstance, item, _fieldBoard2Array, AssociationId.NextManufacturedRecipeDataJob_m_spBoard2Array, false);
                            _fieldBoard2Array.AddInternal(obj);
                        }
                    }
                }
                else
                {
                    if (data.Board2Array != null)
                    {
                        var newIndexesAndObjects = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldBoard2Array, data.Board2Array);
                        var listSynced = new List<NextManufacturedBoardArrayData>(data.Board2Array.Count);
                        int nIndex1 = 0;
                        foreach (var item in data.Board2Array)
                        {
                            NextManufacturedBoardArrayData newInstance = null;
                            if (newIndexesAndObjects.ContainsKey(nIndex1))
                            {
                              newInstance = newIndexesAndObjects[nIndex1];
                              newInstance.LoadData(item);
                            }
                            else
                            {
                              newInstance = ObjectInstanceHelper.GetOrCreateNonserver<ContractData.Business.Objects.NextManufacturedBoardArrayData, NextManufacturedBoardArrayData>
                                      (SessionInstance, item, _fieldBoard2Array, AssociationId.NextManufacturedRecipeDataJob_m_spBoard2Array, false);
                            }

                            listSynced.Add(newInstance);
                            nIndex1++;
                        }

                        _fieldBoard2Array.SyncInternal(listSynced);
                    }
                    else
                    {
                      _fieldBoard2Array.ClearInternal();
                    }
                }
                // Loaded resource objects are also placed in the static cache, which is the entry
                // the early return at the top of this method relies on.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // Setting the type, running the completion hook and marking the object loaded
                // happen last, so the hook sees fully populated scalars and lists.
                UpdateObjectType(ObjectType.NextManufacturedRecipeDataJob);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current server state for this OID, parent and server object and loads it
        /// through LoadData, with the same liveness check and retry handling as the constructors
        /// but no TransactionScope.
        /// </summary>
        public override void Reload()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedRecipeDataJob.Reload()"); }
            lock( LockObject )
            {
              int nRetry = 0;
              for( ; nRetry < SessionInstance.MaxNumberOfRetryAttempts; )
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) //Force CheckAlive
                  {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                    continue;
                  }
                  var contractData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                    LoadData(contractData);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
            catch( CommunicationException exception )
            {
              ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException exception)
            {
              ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
            }
            catch (Exception exception)
            {
              Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob.Reload(): Got exception!", 
                  Common.Proxy.Logging.Logger.LogLevel.Error, exception);
              throw;
            }
          }
        }
        }
        #endregion

        #region Collection Handlers

        /// <summary>
        /// Runs when an entry is added to BoardArray and sends the added entry's OID to the server
        /// inside a transaction. The returned -1 is fixed and does not depend on the server call.
        /// </summary>
        private long OnBoardArrayAdding(object sender, ListChangeArgs args)
        {
            var retVal = -1L;
            using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                // The item's session is validated before locking, so an item from a different
                // session fails before any server call is made.
                ValidateObjectSessionInstances(args.Item);
                lock ( LockObject )
                {
                    GetChannel().BoardArrayAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((NextManufacturedBoardArrayData)args.Item).OID_Long);
                }
                ts.Commit();
            }
            return retVal;
        }

        /// <summary>
        /// Sends the position of the item being removed, looked up in BoardArray at the time the
        /// handler runs, rather than its OID.
        /// </summary>
        private long OnBoardArrayRemoving(object sender, ListChangeArgs args)
        {
            var retVal = -1L;
            using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock ( LockObject )
                {
                    GetChannel().BoardArrayRemove_Long(OID_Long, ParentId_Long, ServerObjectId, BoardArray.IndexOf((NextManufacturedBoardArrayData)args.Item));
                }
                ts.Commit();
            }
            return retVal;
        }

        /// <summary>
        /// Clears the server-side list in one call. This handler, like the swap and move handlers,
        /// has no retry loop, so a communication failure propagates to the caller.
        /// </summary>
        private long OnBoardArrayClearing(object sender, ListChangeArgs args)
        {
            var retVal = -1L;
            using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock ( LockObject )
                {
                    GetChannel().BoardArrayClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                ts.Commit();
            }
            return retVal;
        }

        /// <summary>
        /// Forwards the two positions from the change arguments unchanged; the handler does not
        /// check them against the local list.
        /// </summary>
        private long OnBoardArraySwapping(object sender, ListChangeArgs args)
        {
            var retVal = -1L;
            using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock ( LockObject )
                {
                    GetChannel().BoardArraySwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
                ts.Commit();
            }
            return retVal;
        }

        /// <summary>
        /// Forwards the two values from the change arguments for a move, again without range checks
        /// in this proxy.
        /// </summary>
        private long OnBoardArrayMoving(object sender, ListChangeArgs args)
        {
            var retVal = -1L;
            using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock ( LockObject )
                {
                    GetChannel().BoardArrayMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
                ts.Commit();
            }
            return retVal;
        }
        /// <summary>
        /// The Board2Array handlers mirror the BoardArray ones one for one, calling the Board2Array
        /// service operations instead.
        /// </summary>
        private long OnBoard2ArrayAdding(object sender, ListChangeArgs args)
        {
            var retVal = -1L;
            using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                lock ( LockObject )
                {
                    GetChannel().Board2ArrayAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((NextManufacturedBoardArrayData)args.Item).OID_Long);
                }
                ts.Commit();
            }
            return retVal;
        }

        private long OnBoard2ArrayRemoving(object sender, ListChangeArgs args)
        {
            var retVal = -1L;
            using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock ( LockObject )
                {
                    GetChannel().Board2ArrayRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Board2Array.IndexOf((NextManufacturedBoardArrayData)args.Item));
                }
                ts.Commit();
            }
            return retVal;
        }

        private long OnBoard2ArrayClearing(object sender, ListChangeArgs args)
        {
            var retVal = -1L;
            using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock ( LockObject )
                {
                    GetChannel().Board2ArrayClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                ts.Commit();
            }
            return retVal;
        }

        private long OnBoard2ArraySwapping(object sender, ListChangeArgs args)
        {
            var retVal = -1L;
            using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock ( LockObject )
                {
                    GetChannel().Board2ArraySwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
                ts.Commit();
            }
            return retVal;
        }

        private long OnBoard2ArrayMoving(object sender, ListChangeArgs args)
        {
            var retVal = -1L;
            using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock ( LockObject )
                {
                    GetChannel().Board2ArrayMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
                ts.Commit();
            }
            return retVal;
        }


        #endregion
        #region Property Accessors
      #region RecipeDisplayPath
      /// <summary>
      /// The metadata attributes describe the property for tooling and the model; the getter simply
      /// returns the cached field, with no server call.
      /// </summary>
      [RangeValue(200)]
      
      [Documentation(@"Display Path of the recipe to produced next.")]
      [DefaultValue("")]
      [Model(true)] 
      [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)] 
      public string RecipeDisplayPath
      {
        get
        {
          return _fieldRecipeDisplayPath;
        }  
        // Each setter checks for a change, sends the value to the server with retries inside a
        // transaction, records the old value for rollback, and only then stores the new value
        // locally.
        set
        {
          // An unchanged value returns before any transaction, lock or server call, so writing the
          // same value again costs nothing.
          if( _fieldRecipeDisplayPath.Equals(value) )
          {
            return;
          }
          using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
          {
            int nRetry = 0;
            lock ( LockObject )
            {
              for( ; nRetry < SessionInstance.MaxNumberOfRetryAttempts; )
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) //Force CheckAlive
                  {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                    continue;
                  }            
                  // The server call comes first, so if it throws, neither the rollback record nor
                  // the local field has changed.
                  GetChannel().set_RecipeDisplayPath_Long(OID_Long,ParentId_Long,ServerObjectId,value);
                  // The old value is recorded before it is overwritten, so a rollback can restore
                  // it through the Undo method below.
                  RollbackManager.Set(_fieldRecipeDisplayPath,PropertyId.NextManufacturedRecipeDataJob_RecipeDisplayPath,this);
                  _fieldRecipeDisplayPath = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch( CommunicationException exception )
                {
                  ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                  ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                  Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob:string RecipeDisplayPath: Got exception!", 
                    Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                  throw;
                }
              }
            }
            ts.Commit();
          }
        }
      }
      #endregion // RecipeDisplayPath
      
      #region ReasonForRecipeSelection
      /// <summary>
      /// (1&lt;&lt;3)-1 is 7, so the permitted range is 0 to 7, which covers every combination of
      /// three bit flags.
      /// </summary>
      [RangeValue(0,(1<<3)-1)]
      
      [Documentation(@"Bitset of reasons for the recipe selection.")]
      [DefaultValue(0)]
      [Model(true)] 
      [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)] 
      public int ReasonForRecipeSelection
      {
        get
        {
          return _fieldReasonForRecipeSelection;
        }  
        // Uses the same change check, server-first write and rollback recording as the string
        // properties, with the value boxed into the rollback record.
        set
        {
          if( _fieldReasonForRecipeSelection.Equals(value) )
          {
            return;
          }
          using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
          {
            int nRetry = 0;
            lock ( LockObject )
            {
              for( ; nRetry < SessionInstance.MaxNumberOfRetryAttempts; )
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) //Force CheckAlive
                  {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                    continue;
                  }            
                  GetChannel().set_ReasonForRecipeSelection_Long(OID_Long,ParentId_Long,ServerObjectId,value);
                  RollbackManager.Set(_fieldReasonForRecipeSelection,PropertyId.NextManufacturedRecipeDataJob_ReasonForRecipeSelection,this);
                  _fieldReasonForRecipeSelection = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch( CommunicationException exception )
                {
                  ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                  ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                  Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob:int ReasonForRecipeSelection: Got exception!", 
                    Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                  throw;
                }
              }
            }
            ts.Commit();
          }
        }
      }
      #endregion // ReasonForRecipeSelection
      
      #region SetupDisplayPath
      /// <summary>
      /// Uses the same metadata and the same transactional setter pattern as RecipeDisplayPath,
      /// applied to the setup display path.
      /// </summary>
      [RangeValue(200)]
      
      [Documentation(@"Display Path of the setup to be produced next.")]
      [DefaultValue("")]
      [Model(true)] 
      [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)] 
      public string SetupDisplayPath
      {
        get
        {
          return _fieldSetupDisplayPath;
        }  
        set
        {
          if( _fieldSetupDisplayPath.Equals(value) )
          {
            return;
          }
          using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
          {
            int nRetry = 0;
            lock ( LockObject )
            {
              for( ; nRetry < SessionInstance.MaxNumberOfRetryAttempts; )
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) //Force CheckAlive
                  {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                    continue;
                  }            
                  GetChannel().set_SetupDisplayPath_Long(OID_Long,ParentId_Long,ServerObjectId,value);
                  RollbackManager.Set(_fieldSetupDisplayPath,PropertyId.NextManufacturedRecipeDataJob_SetupDisplayPath,this);
                  _fieldSetupDisplayPath = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch( CommunicationException exception )
                {
                  ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                  ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                  Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob:string SetupDisplayPath: Got exception!", 
                    Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                  throw;
                }
              }
            }
            ts.Commit();
          }
        }
      }
      #endregion // SetupDisplayPath
      
      #region BoardArray Collection

      /// <summary>
      /// The property has no setter: callers edit the returned ListProxy itself, and for
      /// non-resource objects its change handlers forward each edit to the server.
      /// </summary>
      [Documentation(@"Board Array that is planed to be produced.")]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      [Model(true)] 
      [CollectionType("NextManufacturedBoardArrayData",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.Object,PropertyId.NextManufacturedBoardArrayDataCollection_Token1)] 
      [PropertyStereoType(ProxyArch.Types.PropertyType.Collection)] 
      public ListProxy<NextManufacturedBoardArrayData> BoardArray
      {
        get
        {
          return _fieldBoardArray;
        }
      }
      #endregion

      #region Board2Array Collection

      /// <summary>
      /// The second list has the same element type and collection metadata as BoardArray, but its
      /// own association and handlers.
      /// </summary>
      [Documentation(@"Board Array that is planed to be produced in synchronous dual conveyor.")]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      [Model(true)] 
      [CollectionType("NextManufacturedBoardArrayData",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.Object,PropertyId.NextManufacturedBoardArrayDataCollection_Token1)] 
      [PropertyStereoType(ProxyArch.Types.PropertyType.Collection)] 
      public ListProxy<NextManufacturedBoardArrayData> Board2Array
      {
        get
        {
          return _fieldBoard2Array;
        }
      }
      #endregion
        #endregion

        #region Association update
        /// <summary>
        /// Tells the server the association id stored in _aid, cast to int, using the same liveness
        /// check and retry loop as the other server calls.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedRecipeDataJob.OnUpdatedAssociation()"); }
            lock( LockObject )
            {
              int nRetry = 0;
              for( ; nRetry < SessionInstance.MaxNumberOfRetryAttempts; )
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) //Force CheckAlive
                  {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                    continue;
                  }
                  GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
            catch( CommunicationException exception )
            {
              ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException exception)
            {
              ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, exception, SessionInstance);
            }
            catch (Exception exception)
            {
              Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob.OnUpdatedAssociation(): Got exception!", 
                  Common.Proxy.Logging.Logger.LogLevel.Error, exception);
              throw;
            }
          }
          }
        }
        #endregion

        #region Service stuff etc.

        /// <summary>
        /// Resolves the service channel by interface name for this proxy's session on every call,
        /// so each operation uses the channel the session currently provides.
        /// </summary>
        private ContractService.Business.Objects.INextManufacturedRecipeDataJob GetChannel()
        {
            return ProxyArch.Objects.SessionManager.GetChannel<ContractService.Business.Objects.INextManufacturedRecipeDataJob>("INextManufacturedRecipeDataJob", SessionInstance);
        }

        /// <summary>
        /// Returns the typed service channel through the IProxy interface.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }


        /// <summary>
        /// Routes a child-creation notification to the list whose association id it carries; any
        /// other association goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(ContractArch.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.NextManufacturedRecipeDataJob_m_spBoard2Array:
                {
                    _fieldBoard2Array.ProcessCreateNotification(notificationCreate);
                    return;
                }
                case AssociationId.NextManufacturedRecipeDataJob_m_spBoardArray:
                {
                    _fieldBoardArray.ProcessCreateNotification(notificationCreate);
                    return;
                }
            default:
                OnCustomProcessCreateNotification(notificationCreate);
                break;
            }
        }

        /// <summary>
        /// Offers a deleted OID to BoardArray first, then Board2Array, then the custom hook, and
        /// returns true as soon as one of them reports that it handled it.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldBoardArray.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            if (_fieldBoard2Array.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            else
            {
                return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
            }
        }

        /// <summary>
        /// Applies each packet in order; a later packet for the same property in the same
        /// notification is applied after earlier ones.
        /// </summary>
        internal override void ProcessUpdateNotification(ContractArch.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (ContractArch.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // Each packet's version is passed to SetVersionAndUpdate together with the field
                // by reference, so that helper decides whether the new value is written.
                int version = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.NextManufacturedRecipeDataJob_RecipeDisplayPath:
                        SetVersionAndUpdate(PropertyId.NextManufacturedRecipeDataJob_RecipeDisplayPath, version, ref _fieldRecipeDisplayPath, (string)packet.NewValue);
                        break;
                    case PropertyId.NextManufacturedRecipeDataJob_ReasonForRecipeSelection:
                        // NewValue is unboxed directly to int, so a packet for this property must
                        // carry a boxed int, or the cast throws.
                        SetVersionAndUpdate(PropertyId.NextManufacturedRecipeDataJob_ReasonForRecipeSelection, version, ref _fieldReasonForRecipeSelection, (int)packet.NewValue);
                        break;
                    case PropertyId.NextManufacturedRecipeDataJob_SetupDisplayPath:
                        SetVersionAndUpdate(PropertyId.NextManufacturedRecipeDataJob_SetupDisplayPath, version, ref _fieldSetupDisplayPath, (string)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion

        #region Public helpers

        /// <summary>
        /// Widening an int OID to long never loses information, so this overload behaves exactly
        /// like the long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Processes a FindObject call by looking whether the passed OID is the OID of the current object or one of the member Objects by calling InternalFindObject, outputting some LogMessages before and after the lookup. Use this function, if you want to do the lookup for outside the proxy code, use a function ending with "Internal..." instead, which will not output LogMessages
        /// </summary>
        /// <param name="nOid">OID/Token for which to search</param>
        /// <returns>Null or an Object with the passed Token</returns>
          public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            // The lookup happens in InternalFindObject; this wrapper only adds logging around it
            // and rethrows any exception after logging it.
            ProxyArch.Interfaces.IObject retVal = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedRecipeDataJob[{1}]:FindObject({0})", nOid, OID_Long); }
            try
            {
                retVal = InternalFindObject(nOid); //find the object from our perspective
            }
            catch (Exception exception)
            {
                Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The finally block also runs after an exception, when retVal is still null, so a
                // failed lookup logs both the error and a not-found message.
                if (retVal != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return retVal;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

      /// <summary>
      /// Processes a FindObjectDeep call by checking if we have a child object contained somewhere that has the passed Object
      /// </summary>
      /// <param name="nOid">Token/OID for which to search</param><returns>Object with passed Token/OID or null, if no object with this token/OID is found</returns>
      public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
      {
        ProxyArch.Interfaces.IObject retVal = null;
        if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedRecipeDataJob[{1}]:FindObjectDeep({0})", nOid, OID_Long); }
        try
        {
            retVal = InternalFindObjectDeep(nOid);//find the object from our perspective
          }
          catch( Exception exception )
          {
            Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
            throw;
          }
        finally
        {
          if (retVal != null)
          {
            Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
          }
          else
          {
            Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
          }
        }        
        return retVal;
      }
      
      /// <summary>
      /// Helper function for the inherited Recursive Get functions. This puts all ServerObjects that are contained in the passed sub-Object structure and are marked as "Loaded" or "LoadedInternal" (i.e. not the "Empty" shells around ResourceObjects representing ServerObjects) into the dictServerObjects dictionary, keyed with their Level and ArrayIndex and 
      /// </summary>
      /// <param name="bOnlyIncludeLoaded">If this parameter is false, we add each ServerObject encountered to the passed dictServerObjects dictionary, regardless of whether it is really loaded or just represented by its Token/OID. If this parameter is true, we only add ServerObjects as a key to the dictionary if they are not loaded, i.e. incomplete </param>
      /// <param name="nHierarchyLevel"></param>      
      /// <param name="dictServerObjects">See also the description in UpdateDictChildServerObjects</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before any logging, because the finally block below reads
            // dictServerObjects.Count.
            if (dictServerObjects == null) { throw new System.ArgumentNullException("dictServerObjects"); }
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedRecipeDataJob[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded, nHierarchyLevel, OID_Long); }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch( Exception exception )
            {
              Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
              throw;
            }
        finally
        {
          // Logs the dictionary's total size after the call, which includes entries the caller had
          // already added, not only those added here.
          Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
        }
      }
        
      /// <summary>
      /// Helper function for the inherited Recursive Get functions. Passing in the list to populate with all child subobjects, this property will call the appropriate functions and add in all member objects, as well as their member objects and so on (recursively.)
      /// </summary>
      /// <param name="childObjects">The list of IObjects (Proxy Objects) to populate. The current object is added at the start of this function, although the exact position is not guaranteed.</param>
      public override void GetChildSubObjects(List<IObject> childObjects)
      {
        // The work is delegated to InternalGetChildSubObjects; this wrapper adds the null check
        // and logs any exception before rethrowing it.
        if (childObjects == null) { throw new System.ArgumentNullException("childObjects"); }
        try
        {
          InternalGetChildSubObjects(childObjects);
        }
        catch( Exception exception )
        {
          Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
          throw;
        }
      }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

      /// <summary>
      /// Processes a FindServerObject call by looking whether the passed OID is the OID of the current object or one of the member ServerObjects by calling InternalFindServerObject, outputting some LogMessages before and after the lookup. Use this function, if you want to do the lookup for outside the proxy code, use a function ending with "Internal..." instead, which will not output LogMessages
      /// </summary>
      /// <param name="nServerObjectId">OID for which to search</param>
      /// <returns>Null or a ServerObject with the passed OID</returns>
      public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
      {
        ProxyArch.Interfaces.IObject retVal = null;
        if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedRecipeDataJob[{1}]:FindServerObject({0})", nServerObjectId, OID_Long); }
        try
        {
            retVal = InternalFindServerObject(nServerObjectId); //find the ServerObject from our perspective
        }
        catch (Exception exception)
        {
          Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
          throw;
        }
        finally
        {
          if (retVal != null)
          {
            Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID_Long);
          }
          else
          {
            Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
          }
        }
        return retVal;
      }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

      /// <summary>
      /// Processes an IsReferencedInHierarchy call by looking whether the passed OID is the OID of the current object or one of the member Objects by calling InternalIsReferencedInHierarchy, outputting some LogMessages before and after the lookup. Use this function, if you want to do the lookup for outside the proxy code, use a function ending with "Internal..." instead, which will not output LogMessages
      /// </summary>
      /// <param name="nOid">OID for which to search</param>
      /// <returns>True if an object with the passed OID is referenced in the hierarchy</returns>
      public override bool IsReferencedInHierarchy(long nOid)
      {
        // Returns false if the internal check throws, but the exception is rethrown, so callers
        // see the exception rather than the false value.
        bool retVal = false;
        if (Common.Proxy.Logging.Logger.IsDebugEnabled) { Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedRecipeDataJob[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long); }
        try
        {
            retVal = InternalIsReferencedInHierarchy(nOid); //find the ServerObject from our perspective
        }
        catch (Exception exception)
        {
          Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
          throw;
        }
        finally
        {
          Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
        }
        
        return retVal;
      }

      /// <summary>
      /// Function for Undo - this will restore the property value recorded in the passed undo operation
      /// </summary>
      void ProxyArch.Interfaces.IUndo.Undo(UndoOperation operation)
      {
        // Only the first entry of the undo operation is read; the value it recorded before the
        // change is written straight into the matching field, with no server call.
        UndoProperty undoProp0      = operation[0];
        PropertyId undoPropertyId0 = undoProp0.Id;
        object undoValue0 = undoProp0.Value;

        switch (undoPropertyId0)
        {
          case PropertyId.NextManufacturedRecipeDataJob_RecipeDisplayPath: 
             Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "]" + " PropertyId [" + undoPropertyId0 + "]" + " Value ] [" + (_fieldRecipeDisplayPath != null ? _fieldRecipeDisplayPath.ToString() : null) + "]" + " Orig Value = [" + (undoValue0 != null ? undoValue0.ToString() : null) + "].", "Undo");
             // The current value is read before the field is overwritten, so that undoValue0 then
             // holds the value that was replaced.
             string fieldRecipeDisplayPath = _fieldRecipeDisplayPath;
             _fieldRecipeDisplayPath = (string)undoValue0;
             undoValue0 = fieldRecipeDisplayPath;
              break;
          case PropertyId.NextManufacturedRecipeDataJob_ReasonForRecipeSelection: 
             Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "]" + " PropertyId [" + undoPropertyId0 + "]" + " Value ] [" + _fieldReasonForRecipeSelection + "]" + " Orig Value = [" + (undoValue0 != null ? undoValue0.ToString() : null) + "].", "Undo");
             object fieldReasonForRecipeSelection = _fieldReasonForRecipeSelection;
             // Unboxing to int throws if the recorded value is null or not a boxed int.
             _fieldReasonForRecipeSelection = (int)undoValue0;
             undoValue0 = fieldReasonForRecipeSelection;
              break;
          case PropertyId.NextManufacturedRecipeDataJob_SetupDisplayPath: 
             Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "]" + " PropertyId [" + undoPropertyId0 + "]" + " Value ] [" + (_fieldSetupDisplayPath != null ? _fieldSetupDisplayPath.ToString() : null) + "]" + " Orig Value = [" + (undoValue0 != null ? undoValue0.ToString() : null) + "].", "Undo");
             string fieldSetupDisplayPath = _fieldSetupDisplayPath;
             _fieldSetupDisplayPath = (string)undoValue0;
             undoValue0 = fieldSetupDisplayPath;
              break;
        default:
        {
          // Properties not handled in this class are passed to the custom undo hook together with
          // the recorded value.
          undoValue0 = OnCustomUndo(undoPropertyId0, undoValue0);
          break;
        }
        }

      }

        #endregion

        #region Service Provider functionality
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Gets called from FindObject and checks if the passed Oid belongs to one of our member objects or is our own Oid and returns the fitting object. This function will return valid objects for both Server- and SubObjects.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
      {
        // Search order is this object, the BoardArray proxy itself, its contents, the Board2Array
        // proxy, its contents, and finally the custom hook; the first match wins.
        try
        {
            if (OID_Long == nOid)
            {
                return this;
            }

            ProxyArch.Interfaces.IObject finding = null;
            // Each list is checked against its own OID before its contents are searched, so the
            // list proxy itself can be returned as a match.
            if (_fieldBoardArray != null)
          {
            if (_fieldBoardArray.OID_Long == nOid)
            {
                return _fieldBoardArray;
            }

            finding = ((ProxyArch.Interfaces.InternalIObject)_fieldBoardArray).InternalFindObject(nOid);
            if (finding != null)
            {
                return finding;
            }
          }
          if (_fieldBoard2Array != null)
          {
            if (_fieldBoard2Array.OID_Long == nOid)
            {
                return _fieldBoard2Array;
            }

            finding = ((ProxyArch.Interfaces.InternalIObject)_fieldBoard2Array).InternalFindObject(nOid);
            if (finding != null)
            {
                return finding;
            }
          }

          // The custom hook is asked only when neither the object nor its lists matched, and its
          // result, possibly null, is returned as it is.
          finding = OnInternalFindObject(nOid);
            return finding;
        }
        catch( Exception exception )
        {
          Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
          throw;
        }
      }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// At this Proxy(C#) Object, the findObject and findObjectDeep calls are implemented in almost the same way. The Object cache takes care of our member Objects and will store a reference to them, so we only need to search for now-unloaded Objects (i.e. invalid ResourceObject stubs) recursively.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                ProxyArch.Interfaces.IObject retObject = null;
                // Deep search follows the same order as InternalFindObject but calls each list's
                // InternalFindObjectDeep instead.
                if (OID_Long == nOid) { return this; }
                if (_fieldBoardArray != null)
                {
                    if (_fieldBoardArray.OID_Long == nOid) { return _fieldBoardArray; }
                    retObject = ((ProxyArch.Interfaces.InternalIObject)_fieldBoardArray).InternalFindObjectDeep(nOid);
                    if (retObject != null) { return retObject; }
                }
                if (_fieldBoard2Array != null)
                {
                    if (_fieldBoard2Array.OID_Long == nOid) { return _fieldBoard2Array; }
                    retObject = ((ProxyArch.Interfaces.InternalIObject)_fieldBoard2Array).InternalFindObjectDeep(nOid);
                    if (retObject != null) { return retObject; }
                }
                retObject = OnInternalFindObjectDeep(nOid);
                return retObject;
            }
            catch( Exception exception )
            {
              Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
              throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Gets called from FindServerObject and checks if the passed Oid belongs to one of our member ServerObjects or is our own Oid and returns the fitting object. This function will only find valid for for ResourceObjects.
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Unlike the other lookups, this one does not compare the object's own OID or the
                // lists' OIDs; it only asks the lists and then the custom hook.
                ProxyArch.Interfaces.IObject retObject = null;
                if (_fieldBoardArray != null)
                {
                    retObject = ((ProxyArch.Interfaces.InternalIObject)_fieldBoardArray).InternalFindServerObject(nServerObjectId);
                    if (retObject != null) { return retObject; }
                }
                if (_fieldBoard2Array != null)
                {
                    retObject = ((ProxyArch.Interfaces.InternalIObject)_fieldBoard2Array).InternalFindServerObject(nServerObjectId);
                    if (retObject != null) { return retObject; }
                }
                retObject = OnInternalFindServerObject(nServerObjectId);
                return retObject;
            }
            catch( Exception exception )
            {
              Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
              throw;
            }
        }
        
      /// <summary>
      /// This function is implemented according to the contract of the inherited InternalGetChildServerObjects function - see also the description there.
      /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before both lists are visited, so both receive the same
                // depth; a call with level 2 passes 3 to each list and to the hook.
                ++nHierarchyLevel;
                // Lists that are resource objects are skipped, so their entries are not collected
                // here.
                if (_fieldBoardArray != null && !_fieldBoardArray.IsResourceObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldBoardArray).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);                    
                }
                if (_fieldBoard2Array != null && !_fieldBoard2Array.IsResourceObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldBoard2Array).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);                    
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch( Exception exception )
            {
              Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
              throw;
            }
        }
        
      /// <summary>
      /// This function is implemented according to the contract of the inherited InternalGetChildSubObjects function - see also the description there.
      /// </summary>
      public override void InternalGetChildSubObjects(List<IObject> childObjects)
      {
        try
        {
          // This object is added before its children, so a caller's list holds each parent ahead
          // of the entries collected under it.
          childObjects.Add(this);
          // Lists that are resource objects or named objects are skipped, so their contents are
          // not added as sub-objects of this record.
          if( _fieldBoardArray != null && !_fieldBoardArray.IsResourceObject && !_fieldBoardArray.IsNamedObject)
          {
            ((ProxyArch.Interfaces.InternalIObject)_fieldBoardArray).InternalGetChildSubObjects(childObjects); 
          }
          if( _fieldBoard2Array != null && !_fieldBoard2Array.IsResourceObject && !_fieldBoard2Array.IsNamedObject)
          {
            ((ProxyArch.Interfaces.InternalIObject)_fieldBoard2Array).InternalGetChildSubObjects(childObjects); 
          }
          OnInternalGetChildSubObjects(childObjects);
        }
        catch( Exception exception )
        {
          Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
          throw;
        }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Returns true on the first match in the same order as InternalFindObject: this
                // object, each list proxy, then each list's contents, and finally the custom hook.
                if (OID_Long == nOid) { return true; }
                if (_fieldBoardArray != null)
                {
                    if (_fieldBoardArray.OID_Long == nOid) { return true; }
                    else { if (((ProxyArch.Interfaces.InternalIObject)_fieldBoardArray).InternalIsReferencedInHierarchy(nOid)) { return true; } }
                }
                if (_fieldBoard2Array != null)
                {
                    if (_fieldBoard2Array.OID_Long == nOid) { return true; }
                    else { if (((ProxyArch.Interfaces.InternalIObject)_fieldBoard2Array).InternalIsReferencedInHierarchy(nOid)) { return true; } }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch( Exception exception )
            {
              Common.Proxy.Logging.Logger.DoLog("NextManufacturedRecipeDataJob.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
              throw;
            }
        }
        #endregion
    }
}
