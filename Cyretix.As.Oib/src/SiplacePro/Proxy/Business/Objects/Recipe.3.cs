/*
 * Keeps a local Recipe proxy in step with the server in both directions. LoadData copies a server
 * data record into scalar fields, child lists, single child references and Line/Setup ids,
 * creating or reusing child proxies as it goes. Reload and ReloadInitialize fetch that record over
 * the session's channel and pass it to LoadData, and Reload retries on communication errors. For
 * non-resource objects, LoadData also subscribes the change handlers at the end of the file, so
 * local edits to comments and board elements are sent to the server inside a TransactionScope.
 * Every path locks LockObject and works through SessionInstance state such as MapOids, ObjectCache
 * and IsServiceAlive.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Results;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Services;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Configuration;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Results;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.Results;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.ObjectSets;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Common;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy implementation of a <see cref="Recipe"/>.
    /// </summary>
    [Serializable]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class Recipe : ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReferableNamedObject
    {

        #region " Internal "

        /// <summary>
        /// Loads the data into current value cache
        /// </summary>
        internal void LoadData(SiplacePro.Contracts.Data.Business.Objects.Recipe data)
        {
            // The whole load runs under LockObject, so the change handlers below, which take the
            // same lock, cannot reach the server while the fields and collections are half
            // updated. Reload and ReloadInitialize call this method while already holding the
            // lock, which works because C# lock is re-entrant on the same thread.
            lock (this.LockObject)
            {
                Logger.DoLog("Loading Recipe with OID: {0}", data.OID_Long);
                // A resource object is refreshed only once. After its first successful load, later
                // calls return here before anything is touched, including the OID mapping and
                // cache registration.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    // ignore updates for typed resource objects
                    return;
                }
                // IsLoaded stays false until the last line of this method, so if any step below
                // throws, the object is left marked as not loaded.
                this.IsLoaded = false;
                // Maps negative OIDs
                if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                // A negative OID is replaced by its entry in the session's MapOids when one
                // exists. For example, if -5 maps to 1234, the record is changed to 1234 before
                // SetOid. A negative OID with no map entry is kept as it is.
                this.SetOid(data.OID_Long);
                // The shared base-class fields are loaded from the same record before this object
                // is placed in the cache.
                base.LoadData(data as SiplacePro.Contracts.Data.Business.Objects.ServerObjectBase);
                // The object is registered under the OID that may just have been remapped, not the
                // one the server originally sent.
                this.SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);
                // The integer-to-enum casts here and below do not check their values, so a number
                // the enum does not define passes through unchanged as that number.
                this._fieldConveyorLane = (ConveyorLaneType)data.ConveyorLane_Int;
                this._fieldRecipeCycleTime = data.RecipeCycleTime;
                this._fieldGenerateTraceInformation = data.GenerateTraceInformation;
                this._fieldAverageUtilization = data.AverageUtilization;
                this._fieldSplitTableModeSetting = (SplitTableMode)data.SplitTableModeSetting_Int;
                this._fieldLotSizeCountUnit = (LotSizeCountUnit)data.LotSizeCountUnit_Int;
                this._fieldSpecialHandling = (RecipeHandling)data.SpecialHandling_Int;
                this._fieldFractionNumber = data.FractionNumber;
                this._fieldFractionCount = data.FractionCount;
                this._fieldCheckIntegrityForAllConveyorLanes = data.CheckIntegrityForAllConveyorLanes;
                this._fieldBoardElement2OptimzationMode = (RecipeBoard2OptimizationMode)data.BoardElement2OptimzationMode_Int;
                this._fieldEnableProxyMode = data.EnableProxyMode;
                //// Update collections
                // m_spComments
                if (this._fieldComments == null)
                {
                    // The single false entry is passed to the dictionary proxy as its optional
                    // callback setting. It is built only when the dictionary is first created.
                    List<bool> optionalCallback = new List<bool>();
                    optionalCallback.Add(false);
                    // A resource object gets a dictionary with no association id and no event
                    // handlers, so edits to it are never routed to the server through OnComments*.
                    if (this.IsResourceObject)
                        this._fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(this.SessionInstance, this, false, optionalCallback);
                    else
                    {
                        // A non-resource object's dictionary is tied to the Recipe_m_spComments
                        // association, and add, remove and clear are wired to the handlers below,
                        // which call the server.
                        this._fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(this.SessionInstance, this, AssociationId.Recipe_m_spComments, false, optionalCallback);
                        this._fieldComments.DictionaryAdding += this.OnCommentsAdding;
                        this._fieldComments.DictionaryRemoving += this.OnCommentsRemoving;
                        this._fieldComments.DictionaryClearing += this.OnCommentsClearing;
                    }
                    // On first load, a null comments map leaves the new dictionary empty. Each
                    // entry supplies a key, and its value supplies both the record OID and the
                    // text.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (var item in data.Comments_CR_Long)
                        {
                            int localKey = item.Key;
                            long localOid = item.Value.Key;
                            string localValue = item.Value.Value;
                            // AddInternal is used instead of a public add so that filling from
                            // server data does not raise DictionaryAdding and send the same
                            // comment back to the server.
                            this._fieldComments.AddInternal(localKey, localValue, localOid);
                        }
                    }
                }
                else
                {
                    // On later loads a null map means the server has no comments, so the local
                    // dictionary is cleared. A non-null map is merged key by key.
                    if (data.Comments_CR_Long != null)
                    {
                        // The helper receives the dictionary and the incoming map and returns a
                        // list of keys. The merge below shrinks that list, and the keys left in it
                        // are removed at the end.
                        List<int> keysToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref this._fieldComments, data.Comments_CR_Long);
                        foreach (var item in data.Comments_CR_Long)
                        {
                            int localKey = item.Key;
                            long localOid = item.Value.Key;
                            string localValue = item.Value.Value;
                            // A key whose (key, OID) record already matches is left alone. Only
                            // new or changed records are rewritten.
                            if (!this._fieldComments.ContainsCollectionRecord(localKey, localOid))
                            {
                                // If the key exists but under a different OID, the old entry is
                                // removed before the new one is added. For example, local key 3
                                // with OID 10 and incoming key 3 with OID 11 fails the record
                                // check, so key 3 is removed and then re-added with OID 11.
                                if (this._fieldComments.ContainsKey(localKey))
                                {
                                    this._fieldComments.RemoveInternal(localKey);
                                    // Taking the key off the removal list is needed here. If the
                                    // helper had listed key 3, the final loop would otherwise
                                    // delete the entry that was just re-added.
                                    keysToBeRemoved.Remove(localKey);
                                }
                                this._fieldComments.AddInternal(localKey, localValue, localOid);
                            }
                        }
                        // Whatever keys are still listed have no matching incoming record and are
                        // removed locally with RemoveInternal, so no server call is made.
                        foreach (int index in keysToBeRemoved)
                        {
                            this._fieldComments.RemoveInternal(index);
                        }
                    }
                    else
                        this._fieldComments.ClearInternal();
                }
                // m_spBoardElements
                if (this._fieldBoardElements == null)
                {
                    // As with comments, a resource object's list has no association and no
                    // handlers. The two false flags are passed the same way to every ListProxy in
                    // this method.
                    if (this.IsResourceObject)
                        this._fieldBoardElements = new ListProxy<BoardElement>(this.SessionInstance, this, false, false);
                    else
                    {
                        // Add, remove, clear, swap and move on this list are routed to the
                        // OnBoardElements* handlers. Only the adding and removing handlers appear
                        // at the end of this file.
                        this._fieldBoardElements = new ListProxy<BoardElement>(this.SessionInstance, this, AssociationId.Recipe_m_spBoardElements, false, false);
                        this._fieldBoardElements.ListAdding += this.OnBoardElementsAdding;
                        this._fieldBoardElements.ListRemoving += this.OnBoardElementsRemoving;
                        this._fieldBoardElements.ListClearing += this.OnBoardElementsClearing;
                        this._fieldBoardElements.ListSwapping += this.OnBoardElementsSwapping;
                        this._fieldBoardElements.ListMoving += this.OnBoardElementsMoving;
                    }
                    if (data.BoardElements != null)
                    {
                        foreach (var item in data.BoardElements)
                        {
                            // On first fill, each element proxy is looked up or created with this
                            // list as its owner and this association, then added without raising
                            // ListAdding.
                            BoardElement instance = ObjectInstanceHelper.GetOrCreateNonserver<SiplacePro.Contracts.Data.Business.Objects.BoardElement, BoardElement>(this.SessionInstance, item, this._fieldBoardElements, AssociationId.Recipe_m_spBoardElements);
                            this._fieldBoardElements.AddInternal(instance);
                        }
                    }
                }
                else
                {
                    if (data.BoardElements != null)
                    {
                        // The helper's dictionary is keyed by position within the incoming list.
                        // Positions it contains reuse an existing proxy, which is reloaded in
                        // place.
                        Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.BoardElement, Business.Objects.BoardElement>(this._fieldBoardElements, data.BoardElements);
                        List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement> syncData = new List<BoardElement>(data.BoardElements.Count);
                        int index = 0;
                        foreach (var item in data.BoardElements)
                        {
                            BoardElement instance = null;
                            // For example, with three incoming elements and keys 0 and 2 in the
                            // dictionary, elements 0 and 2 reuse their proxies and element 1 is
                            // looked up or created. syncData keeps the incoming order.
                            if (newIndexesAndObjects.ContainsKey(index))
                            {
                                instance = newIndexesAndObjects[index];
                                instance.LoadData(item);
                            }
                            else
                                instance = ObjectInstanceHelper.GetOrCreateNonserver<SiplacePro.Contracts.Data.Business.Objects.BoardElement, BoardElement>(this.SessionInstance, item, this._fieldBoardElements, AssociationId.Recipe_m_spBoardElements);
                            syncData.Add(instance);
                            index++;
                        }
                        // SyncInternal receives the complete ordered list, so the local list ends
                        // up matching the server's order and length. A null incoming list clears
                        // it instead.
                        this._fieldBoardElements.SyncInternal(syncData);
                    }
                    else
                        this._fieldBoardElements.ClearInternal();
                }
                // m_spBoard2Elements
                if (this._fieldBoard2Elements == null)
                {
                    // Board2Elements follows the same create-or-sync steps as BoardElements, with
                    // its own association id and its own OnBoard2Elements* handlers.
                    if (this.IsResourceObject)
                        this._fieldBoard2Elements = new ListProxy<BoardElement>(this.SessionInstance, this, false, false);
                    else
                    {
                        this._fieldBoard2Elements = new ListProxy<BoardElement>(this.SessionInstance, this, AssociationId.Recipe_m_spBoard2Elements, false, false);
                        this._fieldBoard2Elements.ListAdding += this.OnBoard2ElementsAdding;
                        this._fieldBoard2Elements.ListRemoving += this.OnBoard2ElementsRemoving;
                        this._fieldBoard2Elements.ListClearing += this.OnBoard2ElementsClearing;
                        this._fieldBoard2Elements.ListSwapping += this.OnBoard2ElementsSwapping;
                        this._fieldBoard2Elements.ListMoving += this.OnBoard2ElementsMoving;
                    }
                    if (data.Board2Elements != null)
                    {
                        foreach (var item in data.Board2Elements)
                        {
                            BoardElement instance = ObjectInstanceHelper.GetOrCreateNonserver<SiplacePro.Contracts.Data.Business.Objects.BoardElement, BoardElement>(this.SessionInstance, item, this._fieldBoard2Elements, AssociationId.Recipe_m_spBoard2Elements);
                            this._fieldBoard2Elements.AddInternal(instance);
                        }
                    }
                }
                else
                {
                    if (data.Board2Elements != null)
                    {
                        // The merge is the same positional one used for BoardElements. Proxies
                        // found by the helper are reloaded, and the rest are looked up or created.
                        Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.BoardElement, Business.Objects.BoardElement>(this._fieldBoard2Elements, data.Board2Elements);
                        List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardElement> syncData = new List<BoardElement>(data.Board2Elements.Count);
                        int index = 0;
                        foreach (var item in data.Board2Elements)
                        {
                            BoardElement instance = null;
                            if (newIndexesAndObjects.ContainsKey(index))
                            {
                                instance = newIndexesAndObjects[index];
                                instance.LoadData(item);
                            }
                            else
                                instance = ObjectInstanceHelper.GetOrCreateNonserver<SiplacePro.Contracts.Data.Business.Objects.BoardElement, BoardElement>(this.SessionInstance, item, this._fieldBoard2Elements, AssociationId.Recipe_m_spBoard2Elements);
                            syncData.Add(instance);
                            index++;
                        }
                        this._fieldBoard2Elements.SyncInternal(syncData);
                    }
                    else
                        this._fieldBoard2Elements.ClearInternal();
                }
                // m_spAdditionalOperationInformation
                if (data.AdditionalOperationInformation != null)
                {
                    // The existing child is reloaded in place only when both its OID and its
                    // object type match the incoming record. Any mismatch swaps in a proxy looked
                    // up or created with this recipe as owner. A null record clears the reference.
                    if (this._fieldAdditionalOperationInformation != null && this._fieldAdditionalOperationInformation.OID_Long == data.AdditionalOperationInformation.OID_Long && (int)this._fieldAdditionalOperationInformation.ObjectType == data.AdditionalOperationInformation.ObjectType_Int)
                        this._fieldAdditionalOperationInformation.LoadData(data.AdditionalOperationInformation);
                    else
                        this._fieldAdditionalOperationInformation = ObjectInstanceHelper.GetOrCreateNonserver<SiplacePro.Contracts.Data.Business.Objects.AdditionalOperationInformation, AdditionalOperationInformation>(this.SessionInstance, data.AdditionalOperationInformation, this, AssociationId.Recipe_m_spAdditionalOperationInformation);
                }
                else
                    this._fieldAdditionalOperationInformation = null;
                // m_spWaferLevelPackageBoardElements
                if (this._fieldWaferLevelPackageBoardElements == null)
                {
                    // WaferLevelPackageBoardElements uses the same list pattern with its own
                    // element type, association and handlers.
                    if (this.IsResourceObject)
                        this._fieldWaferLevelPackageBoardElements = new ListProxy<WaferLevelPackageBoardElement>(this.SessionInstance, this, false, false);
                    else
                    {
                        this._fieldWaferLevelPackageBoardElements = new ListProxy<WaferLevelPackageBoardElement>(this.SessionInstance, this, AssociationId.Recipe_m_spWaferLevelPackageBoardElements, false, false);
                        this._fieldWaferLevelPackageBoardElements.ListAdding += this.OnWaferLevelPackageBoardElementsAdding;
                        this._fieldWaferLevelPackageBoardElements.ListRemoving += this.OnWaferLevelPackageBoardElementsRemoving;
                        this._fieldWaferLevelPackageBoardElements.ListClearing += this.OnWaferLevelPackageBoardElementsClearing;
                        this._fieldWaferLevelPackageBoardElements.ListSwapping += this.OnWaferLevelPackageBoardElementsSwapping;
                        this._fieldWaferLevelPackageBoardElements.ListMoving += this.OnWaferLevelPackageBoardElementsMoving;
                    }
                    if (data.WaferLevelPackageBoardElements != null)
                    {
                        foreach (var item in data.WaferLevelPackageBoardElements)
                        {
                            WaferLevelPackageBoardElement instance = ObjectInstanceHelper.GetOrCreateNonserver<SiplacePro.Contracts.Data.Business.Objects.WaferLevelPackageBoardElement, WaferLevelPackageBoardElement>(this.SessionInstance, item, this._fieldWaferLevelPackageBoardElements, AssociationId.Recipe_m_spWaferLevelPackageBoardElements);
                            this._fieldWaferLevelPackageBoardElements.AddInternal(instance);
                        }
                    }
                }
                else
                {
                    if (data.WaferLevelPackageBoardElements != null)
                    {
                        // The positional merge works as it does for board elements. Only the
                        // element type changes.
                        Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.WaferLevelPackageBoardElement> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.WaferLevelPackageBoardElement, Business.Objects.WaferLevelPackageBoardElement>(this._fieldWaferLevelPackageBoardElements, data.WaferLevelPackageBoardElements);
                        List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.WaferLevelPackageBoardElement> syncData = new List<WaferLevelPackageBoardElement>(data.WaferLevelPackageBoardElements.Count);
                        int index = 0;
                        foreach (var item in data.WaferLevelPackageBoardElements)
                        {
                            WaferLevelPackageBoardElement instance = null;
                            if (newIndexesAndObjects.ContainsKey(index))
                            {
                                instance = newIndexesAndObjects[index];
                                instance.LoadData(item);
                            }
                            else
                                instance = ObjectInstanceHelper.GetOrCreateNonserver<SiplacePro.Contracts.Data.Business.Objects.WaferLevelPackageBoardElement, WaferLevelPackageBoardElement>(this.SessionInstance, item, this._fieldWaferLevelPackageBoardElements, AssociationId.Recipe_m_spWaferLevelPackageBoardElements);
                            syncData.Add(instance);
                            index++;
                        }
                        this._fieldWaferLevelPackageBoardElements.SyncInternal(syncData);
                    }
                    else
                        this._fieldWaferLevelPackageBoardElements.ClearInternal();
                }
                // m_spExternalLinks
                if (this._fieldExternalLinks == null)
                {
                    if (this.IsResourceObject)
                        this._fieldExternalLinks = new ListProxy<ExternalLink>(this.SessionInstance, this, false, false);
                    else
                    {
                        // ExternalLinks is filled and merged with the same create-then-sync
                        // pattern as the other lists.
                        this._fieldExternalLinks = new ListProxy<ExternalLink>(this.SessionInstance, this, AssociationId.Recipe_m_spExternalLinks, false, false);
                        this._fieldExternalLinks.ListAdding += this.OnExternalLinksAdding;
                        this._fieldExternalLinks.ListRemoving += this.OnExternalLinksRemoving;
                        this._fieldExternalLinks.ListClearing += this.OnExternalLinksClearing;
                        this._fieldExternalLinks.ListSwapping += this.OnExternalLinksSwapping;
                        this._fieldExternalLinks.ListMoving += this.OnExternalLinksMoving;
                    }
                    if (data.ExternalLinks != null)
                    {
                        foreach (var item in data.ExternalLinks)
                        {
                            ExternalLink instance = ObjectInstanceHelper.GetOrCreateNonserver<SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this.SessionInstance, item, this._fieldExternalLinks, AssociationId.Recipe_m_spExternalLinks);
                            this._fieldExternalLinks.AddInternal(instance);
                        }
                    }
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        // Existing link proxies at matching positions are reloaded. The others are
                        // looked up or created, and SyncInternal then applies the full ordered
                        // list.
                        Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.ExternalLink, Business.Objects.ExternalLink>(this._fieldExternalLinks, data.ExternalLinks);
                        List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> syncData = new List<ExternalLink>(data.ExternalLinks.Count);
                        int index = 0;
                        foreach (var item in data.ExternalLinks)
                        {
                            ExternalLink instance = null;
                            if (newIndexesAndObjects.ContainsKey(index))
                            {
                                instance = newIndexesAndObjects[index];
                                instance.LoadData(item);
                            }
                            else
                                instance = ObjectInstanceHelper.GetOrCreateNonserver<SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this.SessionInstance, item, this._fieldExternalLinks, AssociationId.Recipe_m_spExternalLinks);
                            syncData.Add(instance);
                            index++;
                        }
                        this._fieldExternalLinks.SyncInternal(syncData);
                    }
                    else
                        this._fieldExternalLinks.ClearInternal();
                }
                // m_spPrinterBoardElement
                if (data.PrinterBoardElement != null)
                {
                    // The first printer board element is reused only if its OID and type both
                    // match. Otherwise it is replaced, or set to null when the server sends none.
                    if (this._fieldPrinterBoardElement != null && this._fieldPrinterBoardElement.OID_Long == data.PrinterBoardElement.OID_Long && (int)this._fieldPrinterBoardElement.ObjectType == data.PrinterBoardElement.ObjectType_Int)
                        this._fieldPrinterBoardElement.LoadData(data.PrinterBoardElement);
                    else
                        this._fieldPrinterBoardElement = ObjectInstanceHelper.GetOrCreateNonserver<SiplacePro.Contracts.Data.Business.Objects.PrinterBoardElement, PrinterBoardElement>(this.SessionInstance, data.PrinterBoardElement, this, AssociationId.Recipe_m_spPrinterBoardElement);
                }
                else
                    this._fieldPrinterBoardElement = null;
                // m_spPrinterBoard2Element
                if (data.PrinterBoard2Element != null)
                {
                    // The second printer element uses the same match rule under its own
                    // association id, although its proxy type is also PrinterBoardElement.
                    if (this._fieldPrinterBoard2Element != null && this._fieldPrinterBoard2Element.OID_Long == data.PrinterBoard2Element.OID_Long && (int)this._fieldPrinterBoard2Element.ObjectType == data.PrinterBoard2Element.ObjectType_Int)
                        this._fieldPrinterBoard2Element.LoadData(data.PrinterBoard2Element);
                    else
                        this._fieldPrinterBoard2Element = ObjectInstanceHelper.GetOrCreateNonserver<SiplacePro.Contracts.Data.Business.Objects.PrinterBoardElement, PrinterBoardElement>(this.SessionInstance, data.PrinterBoard2Element, this, AssociationId.Recipe_m_spPrinterBoard2Element);
                }
                else
                    this._fieldPrinterBoard2Element = null;
                // Only the Line id is refreshed here. Nulling the cached Line object just below
                // ensures it cannot remain out of step with the new id.
                this._fieldLineId.SetOID(data.Line_Long, this.SessionInstance);
                this._fieldLine = null;
                // Setup is handled the same way: the id is updated and the cached Setup object is
                // dropped.
                this._fieldSetupId.SetOID(data.Setup_Long, this.SessionInstance);
                this._fieldSetup = null;

                // The object type is set to Recipe and the completion hook receives the raw record
                // before the object is marked loaded.
                this.UpdateObjectType(Proxy.Types.ObjectType.Recipe);
                this.OnLoadDataComplete(data);
                // This is reached only when every step above has succeeded, and it is what later
                // makes resource objects skip reloads.
                this.IsLoaded = true;
            }
        }

        /// Retrieves initialize data for the object.
        internal override void ReloadInitialize()
        {
            try
            {
                lock (this.LockObject)
                {
                    // This path makes one attempt with no retry and no alive check. The record is
                    // fetched by the current OID and loaded while the lock is held.
                    SiplacePro.Contracts.Data.Business.Objects.Recipe data = this.GetChannel().LoadNi_Long(this.OID_Long);
                    this.LoadData(data);
                    // A successful fetch marks the service alive, so a later Reload goes straight
                    // to loading rather than checking the connection first.
                    this.SessionInstance.IsServiceAlive = true;
                    return;
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("Recipe.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, exception);
                // Every failure is logged and rethrown unchanged, so the caller sees the original
                // exception.
                throw;
            }
        }

        #endregion // Internal

        #region " Public "

        /// Retrieves initialize data for the object.
        public override void Reload()
        {
            // The loop never increments this counter itself. It advances only through the ref
            // parameters of the ReliableChannelHelper calls, so those calls decide when the
            // retries end.
            int retryAttemptCounter = 0;
            lock (this.LockObject)
            {
                // If MaxNumberOfRetryAttempts is zero or less, the body never runs and Reload
                // returns without loading. The same happens when the helpers push the counter to
                // the limit without throwing.
                while (retryAttemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session is marked not alive and is not initializing, this pass
                        // only runs the alive check. Loading waits for a later pass, after
                        // IsServiceAlive has become true.
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttemptCounter);
                        else
                        {
                            // While the service is considered alive, or during initialization, the
                            // record is fetched and loaded. Success sets IsServiceAlive and
                            // returns at once, ending the retry loop.
                            Contracts.Data.Business.Objects.Recipe data = this.GetChannel().LoadNi_Long(this.OID_Long);
                            this.LoadData(data);
                            this.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException communicationException)
                    {
                        // Communication and socket errors both go to the same helper with the
                        // counter passed by ref, and the loop continues unless that helper throws.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, communicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, socketException, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        // Any other exception is logged and rethrown at once, without a retry.
                        Logger.DoLog("Recipe.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Adds an item to the Comment.
        /// Synchronizes the changes with the server
        /// </summary>
        /// <param name="sender">DictionaryProxy</param>
        /// <param name="args">The property value to be added </param> 
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            // This handler is raised by the comments dictionary for non-resource recipes. The
            // transaction scope is opened before the lock is taken, and it is committed after the
            // lock is released.
            long lastId = -1;
            using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    // The key and value are cast from the event args, so a non-int key or
                    // non-string value throws InvalidCastException before any server call. The
                    // long returned by the server is handed back to whatever raised
                    // DictionaryAdding.
                    lastId = this.GetChannel().CommentsAdd2_Long(this.OID_Long, (int)args.Key, (string)args.Value);
                }
                // Commit is reached only if the server call returns normally. If the call throws,
                // the scope is disposed by using without being committed.
                transactionScope.Commit();
            }
            return lastId;
        }

        /// <summary>
        /// Removes an item from the Comment.
        /// Synchronizes the changes with the server
        /// </summary>
        /// <param name="sender">DictionaryProxy</param>
        /// <param name="args">The property value to be removed </param> 
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            // Removal identifies the comment to the server only by this recipe's OID and the int
            // key. lastId is never reassigned, so the handler always returns -1.
            long lastId = -1;
            using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    // Remove
                    this.GetChannel().CommentsRemove_Long(this.OID_Long, (int)args.Key);
                }
                transactionScope.Commit();
            }
            return lastId;
        }

        /// <summary>
        /// Clears the Comment.
        /// Synchronizes the changes with the server
        /// </summary>
        /// <param name="sender">DictionaryProxy</param>
        /// <param name="args">Empty argument </param> 
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            // Clearing sends only this recipe's OID, and like removal the handler always returns
            // -1.
            long lastId = -1;
            using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    // Clear
                    this.GetChannel().CommentsClear_Long(this.OID_Long);
                }
                transactionScope.Commit();
            }
            return lastId;
        }

        /// <summary>
        /// Adds an item to the directly owned BoardElement.
        /// Synchronizes the changes with the server
        /// </summary>
        /// <param name="sender">ListProxy</param>
        /// <param name="args">The property value to be added at index</param> 
        /// <returns>OID of the added item, -1 if no item has been saved to server</returns>
        private long OnBoardElementsAdding(object sender, ListChangeArgs args)
        {
            // lastId is not reassigned here, so this handler returns -1 after the server add.
            long lastId = -1;
            using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                // Session validation runs inside the transaction but before the lock and the
                // server call, so an item that fails it is never sent.
                this.ValidateObjectSessionInstances(args.Item);
                // The server is given the element's OID, not its position. The cast requires
                // args.Item to be a BoardElement.
                lock (this.LockObject)
                {
                    // Add
                    this.GetChannel().BoardElementsAdd_Long(this.OID_Long, ((BoardElement)args.Item).OID_Long);
                }
                transactionScope.Commit();
            }
            return lastId;
        }

        /// <summary>
        /// Removes an item from the directly owned BoardElement.
        /// Synchronizes the changes with the server
        /// </summary>
        /// <param name="sender">ListProxy</param>
        /// <param name="args">The property value to be removed at index</param> 
        /// <returns>OID of the removed item, -1 if no item has been saved to server</returns>
        private long OnBoardElementsRemoving(object sender, ListChangeArgs args)
        {
            // This handler also keeps lastId at -1 whatever the server does.
            long lastId = -1;
            using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                // The server removal call identifies the element by its index in this recipe's
                // BoardElements list, looked up from args.Item, rather than by its OID.
                lock (this.LockObject)
                {
                    // Remove
                    this.GetChannel().BoardElementsRemove_Long(this.OID_Long, this.BoardElements.IndexOf((BoardElement)args.Item));
                }
                transactionScope.Commit();
            }
            // The same TransactionScope sequence used by the other handlers applies here: server
            // call under the lock, then commit, so the return value never carries an OID.
            return lastId;
        }
#endregion // Public
    }
}
