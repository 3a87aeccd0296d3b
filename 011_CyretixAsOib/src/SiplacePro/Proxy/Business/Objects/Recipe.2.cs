/*
 * Keeps a client-side Recipe proxy in step with the server's Recipe data contract. Load by OID or
 * path, Reload and ReloadInitialize fetch a contract object over the channel and pass it to
 * LoadData. LoadData holds the object's lock while it copies scalar fields, resets reference ids
 * and merges the comments dictionary and four child lists into their existing proxies rather than
 * rebuilding them. The retrying loaders share one pattern: while the session reports the service
 * down they ask ReliableChannelHelper to check it, communication and socket failures go to the
 * same helper with the retry counter, and any other exception is logged and rethrown. For
 * non-resource recipes LoadData subscribes change events on the collections, so later local edits
 * are forwarded by handlers such as OnCommentsAdding, each wrapping one server call in a committed
 * TransactionScope.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Queries;
using Cyretix.As.Oib.SiplacePro.Contracts.OperationResult;
using Cyretix.As.Oib.SiplacePro.Contracts.Services.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Services.ErrorReporting;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Builders;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.OperationResult;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Services;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Recipe represents a placement program. 
    /// </summary>
    public sealed partial class Recipe : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, IReferableNamedObject
    {
        /// <summary>
        /// Fetches the recipe with the given OID and loads it, retrying on communication and socket
        /// errors. The loop leaves normally only after a successful load or once retry reaches
        /// SessionInstance.MaxNumberOfRetryAttempts; both helper calls take retry by reference and
        /// so can move the counter.
        /// </summary>
        private void Load(int nOid)
        {
            int retry = 0;

            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // While the service is marked down and the session isn't initializing, no load
                    // is attempted: ForceCheckAlive is called and the loop restarts, so the check
                    // repeats until the flag changes or retry reaches the limit.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                        continue;
                    }

                    // LoadNi returns the contract object and LoadData copies it in before the
                    // service is marked alive, so a LoadData failure other than a communication or
                    // socket error falls to the generic catch and is not retried.
                    this.LoadData(GetChannel().LoadNi(nOid));
                    // A completed round trip shows the service is reachable, so the shared session
                    // flag is set back to true for other callers of the same session.
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException commEx)
                {
                    // Communication errors count as retryable: the helper receives the counter by
                    // reference and the loop goes round again.
                    ReliableChannelHelper.HandleCommunicationError(ref retry, commEx, this.SessionInstance);
                }
                catch (SocketException socEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, socEx, this.SessionInstance);
                }
                catch (Exception ex)
                {
                    // Any other exception ends the loop; it is logged and rethrown with a bare
                    // throw, which keeps the original stack trace.
                    Logger.DoLog("Recipe.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same retry flow as the OID overload, but the server looks the recipe up by its path
        /// string.
        /// </summary>
        private void Load(string strPath)
        {
            int retry = 0;

            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                        continue;
                    }

                    this.LoadData(GetChannel().LoadNi(strPath));
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException commEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, commEx, this.SessionInstance);
                }
                catch (SocketException socEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, socEx, this.SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Recipe.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Entry point for generic base-class loading: the contract object is cast to the Recipe
        /// contract, and an object of another type, or null, is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe wcfData =
                data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe;

            if (null != wcfData)
            {
                this.LoadData(wcfData);
            }
        }

        /// <summary>
        /// Copies a Recipe contract object into this proxy. All steps run under LockObject, so two
        /// loads of the same proxy can't interleave; the Monitor is released in finally, also on
        /// the early return and on exceptions. Collections are merged in place, so existing child
        /// proxies and their subscribed handlers survive a reload.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe data)
        {
            // The lock object is read once into a local, so Enter and Exit are guaranteed to work
            // on the same instance.
            object lockObj = LockObject;

            System.Threading.Monitor.Enter(lockObj);

            try
            {
                // data is dereferenced here, so a null argument throws before any state changes,
                // and the lock is still released by finally.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading Recipe with OID: {0}", data.OID);

                // An already loaded resource object is never overwritten; the method returns and
                // keeps its current data.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // Cleared first, so that if any step below throws, the proxy stays marked as not
                // loaded instead of half-filled but flagged complete.
                IsLoaded = false;


                // Negative OIDs are looked up in the session's MapOids and replaced when an entry
                // exists, writing into the contract object itself: with MapOids[-3] = 120,
                // data.OID -3 becomes 120 before SetOid and the cache use it. Non-negative OIDs,
                // and negative ones without an entry, pass through unchanged.
                if (data.OID < 0)
                {
                    if (this.SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = this.SessionInstance.MapOids[data.OID];
                    }
                }

                // set the OID for this object
                this.SetOid(data.OID);


                // load the base class
                base.LoadData(data);


                // if this is a named object, add it to the cache of named objects
                this.SessionInstance.ObjectCache.AddNamedObject(this.OID, this);

                // copy all actual data fields from data object to proxy
                _fieldConveyorLane = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType)data.ConveyorLane_Int;
                _fieldRecipeCycleTime = data.RecipeCycleTime;
                _fieldGenerateTraceInformation = data.GenerateTraceInformation;
                _fieldAverageUtilization = data.AverageUtilization;
                // Like the conveyor lane above, integer values from the contract are cast straight
                // to the proxy enums; a C# enum cast does not check that the number is a defined
                // member.
                _fieldSplitTableModeSetting = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SplitTableMode)data.SplitTableModeSetting_Int;
                _fieldLotSizeCountUnit = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit)data.LotSizeCountUnit_Int;
                _fieldSpecialHandling = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeHandling)data.SpecialHandling_Int;
                _fieldFractionNumber = data.FractionNumber;
                _fieldFractionCount = data.FractionCount;
                _fieldCheckIntegrityForAllConveyorLanes = data.CheckIntegrityForAllConveyorLanes;
                _fieldBoardElement2OptimzationMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeBoard2OptimizationMode)data.BoardElement2OptimzationMode_Int;
                _fieldEnableProxyMode = data.EnableProxyMode;

                // copy all derived proxy reference data fields
                _fieldSetupId.SetOID(data.Setup, SessionInstance);
                // The resolved Setup object is dropped whenever its id is reset, so an object from
                // an earlier load can't remain next to a new id.
                _fieldSetup = null;


                // copy collections
                if (null == _fieldComments)
                {
                    // First load of comments: a new DictionaryProxy is created and filled directly
                    // from the contract data.
                    List<bool> list = new List<bool>();

                    list.Add(false);    // add one entry for m_soDictionaryObserver

                    // Resource objects get a dictionary with no association id and no change
                    // handlers, so this class does not forward edits of their comments to the
                    // server.
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, System.String>(SessionInstance, this, false, list);
                    }
                    else
                    {
                        // Non-resource recipes bind the dictionary to the Recipe_m_spComments
                        // association and subscribe the add, remove and clear handlers defined
                        // further down.
                        _fieldComments = new DictionaryProxy<int, System.String>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Recipe_m_spComments, false, list);
                        _fieldComments.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnCommentsClearing);
                    }
                    // Each contract entry is keyed by the dictionary key, and its value pairs a
                    // collection record id with the comment text; AddInternal receives them as
                    // key, text, record id.
                    if (null != data.Comments_CR)
                    {
                        foreach (KeyValuePair<int, KeyValuePair<int, System.String>> pair in data.Comments_CR)
                        {
                            _fieldComments.AddInternal(pair.Key, pair.Value.Value, pair.Value.Key);
                        }
                    }
                }
                else
                {
                    if (null != data.Comments_CR)
                    {
                        // Reload of existing comments: the helper supplies the keys it marks for
                        // removal; keys replaced in the loop below are taken out of this list, so
                        // only the leftovers are removed at the end.
                        List<int> localObjectKeys = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR);

                        foreach (KeyValuePair<int, KeyValuePair<int, System.String>> pair in data.Comments_CR)
                        {
                            int key = pair.Key;

                            // An entry already held with the same key and the same collection
                            // record is left untouched. Otherwise any local entry under that key
                            // is removed and dropped from the removal list, so it isn't removed
                            // twice, and the server's entry is added. E.g. local key 5 with record
                            // 40 and server key 5 with record 41: key 5 is removed, then added
                            // again with record 41.
                            if (!_fieldComments.ContainsCollectionRecord(key, pair.Value.Key))
                            {
                                // key exists but for other collectionRecord
                                if (_fieldComments.ContainsKey(key))
                                {
                                    _fieldComments.RemoveInternal(key);
                                    localObjectKeys.Remove(key);
                                }
                                // Add real
                                _fieldComments.AddInternal(key, pair.Value.Value, pair.Value.Key);
                            }

                        }

                        // Keys still in the list had no server entry replacing them above and are
                        // deleted from the proxy.
                        foreach (int key in localObjectKeys)
                        {
                            _fieldComments.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // A null comment set from the server empties the local dictionary instead
                        // of leaving old entries behind.
                        _fieldComments.ClearInternal();
                    }
                }

                // Board elements follow the same create-or-merge pattern as comments but as an
                // ordered list; resource objects again get a list without association id or
                // handlers.
                if (null == _fieldBoardElements)
                {
                    if (IsResourceObject)
                    {
                        _fieldBoardElements = new ListProxy<BoardElement>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldBoardElements = new ListProxy<BoardElement>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Recipe_m_spBoardElements, false, false);
                        // Besides add, remove and clear, lists also forward swap and move
                        // operations to their own handlers.
                        _fieldBoardElements.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnBoardElementsAdding);
                        _fieldBoardElements.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnBoardElementsRemoving);
                        _fieldBoardElements.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnBoardElementsClearing);
                        _fieldBoardElements.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnBoardElementsSwapping);
                        _fieldBoardElements.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnBoardElementsMoving);
                    }
                    if (null != data.BoardElements)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement arrayItem in data.BoardElements)
                        {
                            // GetOrCreateNonserver yields a proxy for the contract item, tied to
                            // this list and association; items are appended in server order.
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement newObject = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement>(SessionInstance, arrayItem, _fieldBoardElements, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Recipe_m_spBoardElements, false);
                            _fieldBoardElements.AddInternal(newObject, -1);
                        }
                    }
                }
                else
                {
                    if (null != data.BoardElements)
                    {
                        // Merging into an existing list: the helper maps positions in the server
                        // list to proxies it matched in the current local list.
                        Dictionary<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement> newCollIndexEntries =
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.
                            GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement,
                                                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement>(_fieldBoardElements, data.BoardElements);
                        // Capacity equals the server count, since exactly one proxy is added per
                        // server item.
                        List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement> localList = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement>(data.BoardElements.Count);

                        // i is the position in the server list and matches the index keys of
                        // newCollIndexEntries.
                        int i = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement arrayItem in data.BoardElements)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement localObj = null;

                            // A matched proxy is reused and refreshed from the contract item,
                            // keeping its identity for anyone holding a reference; other positions
                            // get a proxy from GetOrCreateNonserver. E.g. three server items with
                            // matches at 0 and 2: items 0 and 2 are reused, item 1 comes from the
                            // helper.
                            if (newCollIndexEntries.ContainsKey(i))
                            {
                                localObj = newCollIndexEntries[i];
                                localObj.LoadData(arrayItem);
                            }
                            else
                            {
                                localObj = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement>(SessionInstance, arrayItem, _fieldBoardElements, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Recipe_m_spBoardElements, false);
                            }
                            localList.Add(localObj);
                            i++;
                        }
                        // The rebuilt list, in server order, is handed to SyncInternal to bring
                        // the live list into line with it.
                        _fieldBoardElements.SyncInternal(localList);
                    }
                    else
                    {
                        // A null list from the server clears the local list.
                        _fieldBoardElements.ClearInternal();
                    }
                }

                // Board2Elements repeats the BoardElements logic with its own association id and
                // handlers; when changing one of these list blocks, keep the others alike.
                if (null == _fieldBoard2Elements)
                {
                    if (IsResourceObject)
                    {
                        _fieldBoard2Elements = new ListProxy<BoardElement>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldBoard2Elements = new ListProxy<BoardElement>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Recipe_m_spBoard2Elements, false, false);
                        _fieldBoard2Elements.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnBoard2ElementsAdding);
                        _fieldBoard2Elements.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnBoard2ElementsRemoving);
                        _fieldBoard2Elements.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnBoard2ElementsClearing);
                        _fieldBoard2Elements.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnBoard2ElementsSwapping);
                        _fieldBoard2Elements.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnBoard2ElementsMoving);
                    }
                    if (null != data.Board2Elements)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement arrayItem in data.Board2Elements)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement newObject = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement>(SessionInstance, arrayItem, _fieldBoard2Elements, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Recipe_m_spBoard2Elements, false);
                            _fieldBoard2Elements.AddInternal(newObject, -1);
                        }
                    }
                }
                else
                {
                    if (null != data.Board2Elements)
                    {
                        Dictionary<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement> newCollIndexEntries =
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.
                            GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement,
                                                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement>(_fieldBoard2Elements, data.Board2Elements);
                        List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement> localList = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement>(data.Board2Elements.Count);

                        int i = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement arrayItem in data.Board2Elements)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement localObj = null;

                            if (newCollIndexEntries.ContainsKey(i))
                            {
                                localObj = newCollIndexEntries[i];
                                localObj.LoadData(arrayItem);
                            }
                            else
                            {
                                localObj = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement>(SessionInstance, arrayItem, _fieldBoard2Elements, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Recipe_m_spBoard2Elements, false);
                            }
                            localList.Add(localObj);
                            i++;
                        }
                        _fieldBoard2Elements.SyncInternal(localList);
                    }
                    else
                    {
                        _fieldBoard2Elements.ClearInternal();
                    }
                }

                // The single child object is reused only when both its OID and its object type
                // match the incoming one; otherwise a proxy is obtained from GetOrCreateNonserver
                // with this recipe as owner.
                if (null != data.AdditionalOperationInformation)
                {
                    if (null != _fieldAdditionalOperationInformation && _fieldAdditionalOperationInformation.OID == data.AdditionalOperationInformation.OID && (int)(_fieldAdditionalOperationInformation.ObjectType) == data.AdditionalOperationInformation.ObjectType_Int)
                    {
                        _fieldAdditionalOperationInformation.LoadData(data.AdditionalOperationInformation);
                    }
                    else
                    {
                        _fieldAdditionalOperationInformation = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdditionalOperationInformation, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AdditionalOperationInformation>(SessionInstance, data.AdditionalOperationInformation, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Recipe_m_spAdditionalOperationInformation, false);
                    }
                }
                else
                {
                    // A null child from the server drops the local reference.
                    _fieldAdditionalOperationInformation = null;
                }

                // Wafer-level package board elements use the same list pattern, typed to their own
                // proxy class and association.
                if (null == _fieldWaferLevelPackageBoardElements)
                {
                    if (IsResourceObject)
                    {
                        _fieldWaferLevelPackageBoardElements = new ListProxy<WaferLevelPackageBoardElement>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldWaferLevelPackageBoardElements = new ListProxy<WaferLevelPackageBoardElement>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Recipe_m_spWaferLevelPackageBoardElements, false, false);
                        _fieldWaferLevelPackageBoardElements.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnWaferLevelPackageBoardElementsAdding);
                        _fieldWaferLevelPackageBoardElements.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnWaferLevelPackageBoardElementsRemoving);
                        _fieldWaferLevelPackageBoardElements.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnWaferLevelPackageBoardElementsClearing);
                        _fieldWaferLevelPackageBoardElements.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnWaferLevelPackageBoardElementsSwapping);
                        _fieldWaferLevelPackageBoardElements.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnWaferLevelPackageBoardElementsMoving);
                    }
                    if (null != data.WaferLevelPackageBoardElements)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.WaferLevelPackageBoardElement arrayItem in data.WaferLevelPackageBoardElements)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.WaferLevelPackageBoardElement newObject = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.WaferLevelPackageBoardElement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.WaferLevelPackageBoardElement>(SessionInstance, arrayItem, _fieldWaferLevelPackageBoardElements, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Recipe_m_spWaferLevelPackageBoardElements, false);
                            _fieldWaferLevelPackageBoardElements.AddInternal(newObject, -1);
                        }
                    }
                }
                else
                {
                    if (null != data.WaferLevelPackageBoardElements)
                    {
                        Dictionary<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.WaferLevelPackageBoardElement> newCollIndexEntries =
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.
                            GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.WaferLevelPackageBoardElement,
                                                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.WaferLevelPackageBoardElement>(_fieldWaferLevelPackageBoardElements, data.WaferLevelPackageBoardElements);
                        List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.WaferLevelPackageBoardElement> localList = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.WaferLevelPackageBoardElement>(data.WaferLevelPackageBoardElements.Count);

                        int i = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.WaferLevelPackageBoardElement arrayItem in data.WaferLevelPackageBoardElements)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.WaferLevelPackageBoardElement localObj = null;

                            if (newCollIndexEntries.ContainsKey(i))
                            {
                                localObj = newCollIndexEntries[i];
                                localObj.LoadData(arrayItem);
                            }
                            else
                            {
                                localObj = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.WaferLevelPackageBoardElement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.WaferLevelPackageBoardElement>(SessionInstance, arrayItem, _fieldWaferLevelPackageBoardElements, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Recipe_m_spWaferLevelPackageBoardElements, false);
                            }
                            localList.Add(localObj);
                            i++;
                        }
                        _fieldWaferLevelPackageBoardElements.SyncInternal(localList);
                    }
                    else
                    {
                        _fieldWaferLevelPackageBoardElements.ClearInternal();
                    }
                }

                // External links use the same list pattern again, with the
                // Recipe_m_spExternalLinks association.
                if (null == _fieldExternalLinks)
                {
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Recipe_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksMoving);
                    }
                    if (null != data.ExternalLinks)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink arrayItem in data.ExternalLinks)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink newObject = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, arrayItem, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Recipe_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(newObject, -1);
                        }
                    }
                }
                else
                {
                    if (null != data.ExternalLinks)
                    {
                        Dictionary<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> newCollIndexEntries =
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.
                            GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink,
                                                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                        List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> localList = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(data.ExternalLinks.Count);

                        int i = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink arrayItem in data.ExternalLinks)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink localObj = null;

                            if (newCollIndexEntries.ContainsKey(i))
                            {
                                localObj = newCollIndexEntries[i];
                                localObj.LoadData(arrayItem);
                            }
                            else
                            {
                                localObj = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, arrayItem, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Recipe_m_spExternalLinks, false);
                            }
                            localList.Add(localObj);
                            i++;
                        }
                        _fieldExternalLinks.SyncInternal(localList);
                    }
                    else
                    {
                        _fieldExternalLinks.ClearInternal();
                    }
                }

                // Printer setup is handled like Setup: the id is reset from the contract and the
                // cached object dropped.
                _fieldPrinterSetupId.SetOID(data.PrinterSetup, SessionInstance);
                _fieldPrinterSetup = null;

                // update this object's ObjectType property
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Recipe);

                // trigger virtual method for additional data initialization if needed
                OnLoadDataComplete(data);

                // Set only after every step above completed, including OnLoadDataComplete.
                IsLoaded = true;

            }
            finally
            {
                System.Threading.Monitor.Exit(lockObj);
            }
        }

        /// <summary>
        /// Reload used while service communication is already being handled; it calls LoadNi once
        /// with the current OID and does not loop, so any failure propagates after logging.
        /// </summary>
        internal override void ReloadInitialize()
        {
            // normal reliable channel handling isn't applicable as we are already in server communication handling

            try
            {
                // load the data from server and call LoadData again for that object
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe data = GetChannel().LoadNi(OID);
                this.LoadData(data);

                // as this is just a load retry after service is alive again, just update the flag
                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception ex)
            {
                // Every exception, communication errors included, is logged and rethrown to the
                // calling code.
                Logger.DoLog("Recipe.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }


        }

        /// <summary>
        /// Retrieves the object instance from the server again, overriding any modifications in the proxy that were not applied to the server before.
        /// </summary>
        public override void Reload()
        {
            // Same retry flow as Load, keyed by this proxy's current OID. Because LoadData merges,
            // local values not yet on the server are replaced by server values, while child
            // proxies that match are kept. For an already loaded resource object LoadData returns
            // early, so that object stays as it is.
            int retry = 0;

            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                        continue;
                    }

                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe wcfData = GetChannel().LoadNi(OID);

                    this.LoadData(wcfData);

                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException commEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, commEx, this.SessionInstance);
                }
                catch (SocketException socEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, socEx, this.SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Recipe.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Runs when a comment is added locally: CommentsAdd2 is called inside a TransactionScope
        /// that is committed only after the call returns, and the server's returned key is passed
        /// back to the dictionary proxy. If the call throws, the scope is disposed without Commit.
        /// </summary>
        private int OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            int newKey = -1;

            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                newKey = GetChannel().CommentsAdd2(this.OID, (int)args.Key, (System.String)args.Value);

                scope.Commit();
            }
            return newKey;
        }

        /// <summary>
        /// Removes the comment with the given key on the server; a removal yields no new key, so -1
        /// is returned.
        /// </summary>
        private int OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            int newKey = -1;

            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().CommentsRemove(this.OID, (int)args.Key);

                scope.Commit();
            }
            return newKey;
        }

        /// <summary>
        /// Clears all comments of this recipe on the server in one call and returns -1.
        /// </summary>
        private int OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            int newKey = -1;

            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().CommentsClear(this.OID);

                scope.Commit();
            }
            return newKey;
        }

        /// <summary>
        /// ValidateObjectSessionInstances is called on the item before the add is sent; the server
        /// then receives only the recipe OID and the board element OID, and -1 is returned.
        /// args.Item must be a BoardElement proxy, or the cast throws inside the scope and nothing
        /// is committed.
        /// </summary>
        private int OnBoardElementsAdding(object sender, ListChangeArgs args)
        {
            int newKey = -1;

            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);

                GetChannel().BoardElementsAdd(this.OID, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement)args.Item).OID);

                scope.Commit();
            }
            return newKey;
        }
    }
}
