/*
 * Loads a Recipe proxy's state from a server data object, reloads that data through the service
 * channel, and sends local Comments edits back to the server. LoadData runs under LockObject. It
 * resolves the OID, registers the recipe in the session object cache and copies the scalar fields.
 * It then reconciles each collection and single reference with the incoming data, reusing existing
 * child instances where it can. ReloadInitialize and Reload fetch a fresh data object with
 * LoadNi_Long and pass it to LoadData; only Reload retries after communication or socket errors.
 * The three Comments handlers are attached only to recipes that are not resource objects, and each
 * makes one channel call inside a committed TransactionScope.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject
    {
        #region Private Methods

        /// <summary>
        /// Expects a non-null data object, because data.OID_Long is read before any check. On a
        /// first load it builds the collection proxies and fills them. On a later load it changes
        /// them in place, so child instances the caller already holds stay valid wherever the
        /// incoming data still matches them.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.Recipe data)
        {
            lock (LockObject)
            {
                Common.Proxy.Logging.Logger.DoLog("Loading Recipe with OID: {0}", data.OID_Long);
                // Check to see if already loaded
                if (IsLoaded && IsResourceObject)
                    return;

                // IsLoaded is cleared before any work and set again only as the last step. If any
                // step below throws, the recipe stays marked as not loaded.
                IsLoaded = false;

                // A negative OID that has an entry in SessionInstance.MapOids is replaced by the
                // mapped value. The data object itself is changed, so the caller sees the new
                // value. For example, -5 mapped to 1200 is stored and cached as 1200. A negative
                // OID with no entry is kept as it is.
                if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before base.LoadData and before the cache registration, so the
                // cache key is the resolved OID and not the incoming one.
                SetOid(data.OID_Long);
                base.LoadData(data);

                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                // The enum casts do not validate their input: an integer with no matching named
                // member is stored unchanged as that enum value.
                _fieldConveyorLane = (ConveyorLaneType) data.ConveyorLane_Int;
                _fieldRecipeCycleTime = data.RecipeCycleTime;
                _fieldGenerateTraceInformation = data.GenerateTraceInformation;
                _fieldAverageUtilization = data.AverageUtilization;
                _fieldSplitTableModeSetting = (SplitTableMode) data.SplitTableModeSetting_Int;
                _fieldLotSizeCountUnit = (LotSizeCountUnit) data.LotSizeCountUnit_Int;
                _fieldSpecialHandling = (RecipeHandling) data.SpecialHandling_Int;
                _fieldFractionNumber = data.FractionNumber;
                _fieldFractionCount = data.FractionCount;
                _fieldCheckIntegrityForAllConveyorLanes = data.CheckIntegrityForAllConveyorLanes;
                _fieldBoardElement2OptimzationMode = (RecipeBoard2OptimizationMode) data.BoardElement2OptimzationMode_Int;
                _fieldEnableProxyMode = data.EnableProxyMode;

                // The Comments dictionary is created only on the first load. A resource object
                // gets a proxy with no association id and no handlers, so its edits never reach
                // the three channel handlers at the end of this file.
                if (_fieldComments == null)
                {
                    List<bool> _xparams_Comments = new List<bool>();
                    _xparams_Comments.Add(false);
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, _xparams_Comments);
                    }
                    else
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.Recipe_m_spComments, false, _xparams_Comments);
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }
                    if (data.Comments_CR_Long != null)
                    {
                        // Each incoming entry maps an int key to a pair of a long record id and
                        // the comment text. The text is stored under the key together with that
                        // record id.
                        foreach (KeyValuePair< int, KeyValuePair< long, string > > _kvp_Comments in data.Comments_CR_Long)
                        {
                            int _key_Comments = _kvp_Comments.Key;
                            KeyValuePair < long, string > _value_Comments = _kvp_Comments.Value;
                            string _xparam_Comments = _value_Comments.Value; _value_Comments = _kvp_Comments.Value;
                            long _xparam1_Comments = _value_Comments.Key;
                            string _value1_Comments = _xparam_Comments;
                            _fieldComments.AddInternal(_key_Comments, _value1_Comments, _xparam1_Comments);
                        }
                    }
                }
                else
                {
                    // On a later load, null incoming comments empty the existing dictionary. On a
                    // first load, null simply leaves the new dictionary empty.
                    if (data.Comments_CR_Long != null)
                    {
                        // Every key in this list is removed by the final loop. A key that is
                        // re-added below is taken out of the list first, so the entry that was
                        // just added is not deleted.
                        List<int> _toRemove_Comments = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

                        foreach (KeyValuePair< int, KeyValuePair< long, string > > _kvp_Comments in data.Comments_CR_Long)
                        {
                            int _key_Comments = _kvp_Comments.Key;
                            KeyValuePair < long, string > _value_Comments = _kvp_Comments.Value;
                            string _xparam_Comments = _value_Comments.Value; _value_Comments = _kvp_Comments.Value;
                            long _xparam1_Comments = _value_Comments.Key;
                            string _value1_Comments = _xparam_Comments;
                            // Only an entry whose key and record id pair is not already present is
                            // changed. For example, if key 3 is held with record 10 and arrives
                            // with record 11, the old entry is removed and 3/11 is added. If it
                            // arrives with record 10 again, nothing happens.
                            if (!_fieldComments.ContainsCollectionRecord(_key_Comments, _xparam1_Comments))
                            {
                                if (_fieldComments.ContainsKey(_key_Comments))
                                {
                                    _fieldComments.RemoveInternal(_key_Comments);
                                    // If this key were left in the list, the cleanup loop below
                                    // would remove the entry that the next line adds. List.Remove
                                    // does nothing when the key is not in the list.
                                    _toRemove_Comments.Remove(_key_Comments);
                                }
                                _fieldComments.AddInternal(_key_Comments, _value1_Comments, _xparam1_Comments);
                            }
                        }

                        // This runs after all additions, so it removes only the keys that the
                        // incoming data did not bring back.
                        foreach (int _xlocal_Comments in _toRemove_Comments)
                        {
                            _fieldComments.RemoveInternal(_xlocal_Comments);
                        }
                    }
                    else
                        _fieldComments.ClearInternal();
                }
                // On the first load the BoardElements list is created. A non-resource recipe
                // subscribes all five list-change handlers, so later user edits go to those
                // handlers, while the internal calls made here are not routed through them.
                if (_fieldBoardElements == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldBoardElements = new ListProxy<BoardElement>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldBoardElements = new ListProxy<BoardElement>(SessionInstance, this, AssociationId.Recipe_m_spBoardElements, false, false);
                        _fieldBoardElements.ListAdding += OnBoardElementsAdding;
                        _fieldBoardElements.ListRemoving += OnBoardElementsRemoving;
                        _fieldBoardElements.ListClearing += OnBoardElementsClearing;
                        _fieldBoardElements.ListSwapping += OnBoardElementsSwapping;
                        _fieldBoardElements.ListMoving += OnBoardElementsMoving;
                    }
                    if (data.BoardElements != null)
                    {
                        foreach (Contracts.Data.Business.Objects.BoardElement _element_BoardElements in data.BoardElements)
                        {
                            // Each child is looked up or created with the list as its owner and
                            // the BoardElements association. It is appended with record id -1, so
                            // the incoming order is kept.
                            BoardElement _instance_BoardElements = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.BoardElement, BoardElement>(SessionInstance, _element_BoardElements, _fieldBoardElements, AssociationId.Recipe_m_spBoardElements, false);
                            _fieldBoardElements.AddInternal(_instance_BoardElements, -1L);
                        }
                    }
                }
                else
                {
                    if (data.BoardElements != null)
                    {
                        // The result maps positions in the incoming list to existing instances
                        // that can be reused, because it is looked up below by the running index.
                        // For example, with three incoming elements and found keys 0 and 2, those
                        // two instances are refreshed in place and the element at position 1 is
                        // created.
                        Dictionary<long, BoardElement> _foundElements_BoardElements 
                            = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.BoardElement, BoardElement>(_fieldBoardElements, data.BoardElements);
                        List<BoardElement> _resultList_BoardElements = new List<BoardElement>(data.BoardElements.Count);
                        int _index_BoardElements = 0;
                        foreach (Contracts.Data.Business.Objects.BoardElement _element_BoardElements in data.BoardElements)
                        {
                            BoardElement _instance_BoardElements = null;
                            if (_foundElements_BoardElements.ContainsKey(_index_BoardElements))
                            {
                                _instance_BoardElements = _foundElements_BoardElements[_index_BoardElements];
                                _instance_BoardElements.LoadData(_element_BoardElements);
                            }
                            else
                            {
                                _instance_BoardElements = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.BoardElement, BoardElement>(SessionInstance, _element_BoardElements, _fieldBoardElements, AssociationId.Recipe_m_spBoardElements, false);
                            }
                            _resultList_BoardElements.Add(_instance_BoardElements);
                            _index_BoardElements++;
                        }

                        // The full result list, in incoming order, replaces the list contents in
                        // one step, so the final order follows the server data.
                        _fieldBoardElements.SyncInternal(_resultList_BoardElements);
                    }
                    else
                        _fieldBoardElements.ClearInternal();
                }
                // Board2Elements follows the same create-or-reconcile pattern as BoardElements,
                // with its own association id and handlers, so the two lists never share instances
                // through the reconcile map.
                if (_fieldBoard2Elements == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldBoard2Elements = new ListProxy<BoardElement>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldBoard2Elements = new ListProxy<BoardElement>(SessionInstance, this, AssociationId.Recipe_m_spBoard2Elements, false, false);
                        _fieldBoard2Elements.ListAdding += OnBoard2ElementsAdding;
                        _fieldBoard2Elements.ListRemoving += OnBoard2ElementsRemoving;
                        _fieldBoard2Elements.ListClearing += OnBoard2ElementsClearing;
                        _fieldBoard2Elements.ListSwapping += OnBoard2ElementsSwapping;
                        _fieldBoard2Elements.ListMoving += OnBoard2ElementsMoving;
                    }
                    if (data.Board2Elements != null)
                    {
                        foreach (Contracts.Data.Business.Objects.BoardElement _element_Board2Elements in data.Board2Elements)
                        {
                            BoardElement _instance_Board2Elements = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.BoardElement, BoardElement>(SessionInstance, _element_Board2Elements, _fieldBoard2Elements, AssociationId.Recipe_m_spBoard2Elements, false);
                            _fieldBoard2Elements.AddInternal(_instance_Board2Elements, -1L);
                        }
                    }
                }
                else
                {
                    if (data.Board2Elements != null)
                    {
                        Dictionary<long, BoardElement> _foundElements_Board2Elements 
                            = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.BoardElement, BoardElement>(_fieldBoard2Elements, data.Board2Elements);
                        List<BoardElement> _resultList_Board2Elements = new List<BoardElement>(data.Board2Elements.Count);
                        int _index_Board2Elements = 0;
                        foreach (Contracts.Data.Business.Objects.BoardElement _element_Board2Elements in data.Board2Elements)
                        {
                            BoardElement _instance_Board2Elements = null;
                            if (_foundElements_Board2Elements.ContainsKey(_index_Board2Elements))
                            {
                                _instance_Board2Elements = _foundElements_Board2Elements[_index_Board2Elements];
                                _instance_Board2Elements.LoadData(_element_Board2Elements);
                            }
                            else
                            {
                                _instance_Board2Elements = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.BoardElement, BoardElement>(SessionInstance, _element_Board2Elements, _fieldBoard2Elements, AssociationId.Recipe_m_spBoard2Elements, false);
                            }
                            _resultList_Board2Elements.Add(_instance_Board2Elements);
                            _index_Board2Elements++;
                        }

                        _fieldBoard2Elements.SyncInternal(_resultList_Board2Elements);
                    }
                    else
                        _fieldBoard2Elements.ClearInternal();
                }

                // An existing reference is refreshed in place only when both the OID and the
                // object type match the incoming data. Any mismatch creates or resolves a
                // different instance, and null incoming data clears the reference.
                if (data.AdditionalOperationInformation != null)
                {
                    if ((_fieldAdditionalOperationInformation != null) && (_fieldAdditionalOperationInformation.OID_Long == data.AdditionalOperationInformation.OID_Long) && ((int)_fieldAdditionalOperationInformation.ObjectType == data.AdditionalOperationInformation.ObjectType_Int))
                    {
                        _fieldAdditionalOperationInformation.LoadData(data.AdditionalOperationInformation);
                    }
                    else
                    {
                        _fieldAdditionalOperationInformation = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.AdditionalOperationInformation, AdditionalOperationInformation>(SessionInstance, data.AdditionalOperationInformation, this, AssociationId.Recipe_m_spAdditionalOperationInformation, false);
                    }
                }
                else 
                { 
                    _fieldAdditionalOperationInformation = null; 
                }

                // WaferLevelPackageBoardElements uses the same two-phase pattern: it is built and
                // filled on the first load, and matched by index and synced on later loads.
                if (_fieldWaferLevelPackageBoardElements == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldWaferLevelPackageBoardElements = new ListProxy<WaferLevelPackageBoardElement>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldWaferLevelPackageBoardElements = new ListProxy<WaferLevelPackageBoardElement>(SessionInstance, this, AssociationId.Recipe_m_spWaferLevelPackageBoardElements, false, false);
                        _fieldWaferLevelPackageBoardElements.ListAdding += OnWaferLevelPackageBoardElementsAdding;
                        _fieldWaferLevelPackageBoardElements.ListRemoving += OnWaferLevelPackageBoardElementsRemoving;
                        _fieldWaferLevelPackageBoardElements.ListClearing += OnWaferLevelPackageBoardElementsClearing;
                        _fieldWaferLevelPackageBoardElements.ListSwapping += OnWaferLevelPackageBoardElementsSwapping;
                        _fieldWaferLevelPackageBoardElements.ListMoving += OnWaferLevelPackageBoardElementsMoving;
                    }
                    if (data.WaferLevelPackageBoardElements != null)
                    {
                        foreach (Contracts.Data.Business.Objects.WaferLevelPackageBoardElement _element_WaferLevelPackageBoardElements in data.WaferLevelPackageBoardElements)
                        {
                            WaferLevelPackageBoardElement _instance_WaferLevelPackageBoardElements = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.WaferLevelPackageBoardElement, WaferLevelPackageBoardElement>(SessionInstance, _element_WaferLevelPackageBoardElements, _fieldWaferLevelPackageBoardElements, AssociationId.Recipe_m_spWaferLevelPackageBoardElements, false);
                            _fieldWaferLevelPackageBoardElements.AddInternal(_instance_WaferLevelPackageBoardElements, -1L);
                        }
                    }
                }
                else
                {
                    if (data.WaferLevelPackageBoardElements != null)
                    {
                        Dictionary<long, WaferLevelPackageBoardElement> _foundElements_WaferLevelPackageBoardElements 
                            = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.WaferLevelPackageBoardElement, WaferLevelPackageBoardElement>(_fieldWaferLevelPackageBoardElements, data.WaferLevelPackageBoardElements);
                        List<WaferLevelPackageBoardElement> _resultList_WaferLevelPackageBoardElements = new List<WaferLevelPackageBoardElement>(data.WaferLevelPackageBoardElements.Count);
                        int _index_WaferLevelPackageBoardElements = 0;
                        foreach (Contracts.Data.Business.Objects.WaferLevelPackageBoardElement _element_WaferLevelPackageBoardElements in data.WaferLevelPackageBoardElements)
                        {
                            WaferLevelPackageBoardElement _instance_WaferLevelPackageBoardElements = null;
                            if (_foundElements_WaferLevelPackageBoardElements.ContainsKey(_index_WaferLevelPackageBoardElements))
                            {
                                _instance_WaferLevelPackageBoardElements = _foundElements_WaferLevelPackageBoardElements[_index_WaferLevelPackageBoardElements];
                                _instance_WaferLevelPackageBoardElements.LoadData(_element_WaferLevelPackageBoardElements);
                            }
                            else
                            {
                                _instance_WaferLevelPackageBoardElements = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.WaferLevelPackageBoardElement, WaferLevelPackageBoardElement>(SessionInstance, _element_WaferLevelPackageBoardElements, _fieldWaferLevelPackageBoardElements, AssociationId.Recipe_m_spWaferLevelPackageBoardElements, false);
                            }
                            _resultList_WaferLevelPackageBoardElements.Add(_instance_WaferLevelPackageBoardElements);
                            _index_WaferLevelPackageBoardElements++;
                        }

                        _fieldWaferLevelPackageBoardElements.SyncInternal(_resultList_WaferLevelPackageBoardElements);
                    }
                    else
                        _fieldWaferLevelPackageBoardElements.ClearInternal();
                }
                // ExternalLinks is reconciled the same way as the board element lists above, with
                // its own association id.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.Recipe_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }
                    if (data.ExternalLinks != null)
                    {
                        foreach (Contracts.Data.Business.Objects.ExternalLink _element_ExternalLinks in data.ExternalLinks)
                        {
                            ExternalLink _instance_ExternalLinks = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, _element_ExternalLinks, _fieldExternalLinks, AssociationId.Recipe_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(_instance_ExternalLinks, -1L);
                        }
                    }
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        Dictionary<long, ExternalLink> _foundElements_ExternalLinks 
                            = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                        List<ExternalLink> _resultList_ExternalLinks = new List<ExternalLink>(data.ExternalLinks.Count);
                        int _index_ExternalLinks = 0;
                        foreach (Contracts.Data.Business.Objects.ExternalLink _element_ExternalLinks in data.ExternalLinks)
                        {
                            ExternalLink _instance_ExternalLinks = null;
                            if (_foundElements_ExternalLinks.ContainsKey(_index_ExternalLinks))
                            {
                                _instance_ExternalLinks = _foundElements_ExternalLinks[_index_ExternalLinks];
                                _instance_ExternalLinks.LoadData(_element_ExternalLinks);
                            }
                            else
                            {
                                _instance_ExternalLinks = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, _element_ExternalLinks, _fieldExternalLinks, AssociationId.Recipe_m_spExternalLinks, false);
                            }
                            _resultList_ExternalLinks.Add(_instance_ExternalLinks);
                            _index_ExternalLinks++;
                        }

                        _fieldExternalLinks.SyncInternal(_resultList_ExternalLinks);
                    }
                    else
                        _fieldExternalLinks.ClearInternal();
                }

                // The printer board element uses the same rule as the additional operation
                // information: it is reused only on an OID and type match, and cleared when the
                // incoming data is null.
                if (data.PrinterBoardElement != null)
                {
                    if ((_fieldPrinterBoardElement != null) && (_fieldPrinterBoardElement.OID_Long == data.PrinterBoardElement.OID_Long) && ((int)_fieldPrinterBoardElement.ObjectType == data.PrinterBoardElement.ObjectType_Int))
                    {
                        _fieldPrinterBoardElement.LoadData(data.PrinterBoardElement);
                    }
                    else
                    {
                        _fieldPrinterBoardElement = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PrinterBoardElement, PrinterBoardElement>(SessionInstance, data.PrinterBoardElement, this, AssociationId.Recipe_m_spPrinterBoardElement, false);
                    }
                }
                else 
                { 
                    _fieldPrinterBoardElement = null; 
                }

                // The second printer board element is a separate reference with its own
                // association id, even though it has the same data type as the first.
                if (data.PrinterBoard2Element != null)
                {
                    if ((_fieldPrinterBoard2Element != null) && (_fieldPrinterBoard2Element.OID_Long == data.PrinterBoard2Element.OID_Long) && ((int)_fieldPrinterBoard2Element.ObjectType == data.PrinterBoard2Element.ObjectType_Int))
                    {
                        _fieldPrinterBoard2Element.LoadData(data.PrinterBoard2Element);
                    }
                    else
                    {
                        _fieldPrinterBoard2Element = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PrinterBoardElement, PrinterBoardElement>(SessionInstance, data.PrinterBoard2Element, this, AssociationId.Recipe_m_spPrinterBoard2Element, false);
                    }
                }
                else 
                { 
                    _fieldPrinterBoard2Element = null; 
                }

            
                // Line and Setup are kept only as ids. The cached objects are discarded so that no
                // object resolved from the old id remains next to the new id.
                _fieldLineId.SetOID(data.Line_Long, SessionInstance);
                _fieldLine = null;
           
                _fieldSetupId.SetOID(data.Setup_Long, SessionInstance);
                _fieldSetup = null;
                

                // OnLoadDataComplete runs while IsLoaded is still false, so anything it triggers
                // still sees the recipe as not loaded.
                UpdateObjectType(Proxy.Types.ObjectType.Recipe);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Makes a single attempt with no retry loop. Any exception, including a communication
        /// error, is logged and rethrown to the caller.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    // LoadData takes LockObject again. C# locks can be re-entered by the same
                    // thread, so this nested lock does not deadlock.
                    Contracts.Data.Business.Objects.Recipe dataObject = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(dataObject);
                    // The service is marked alive only after the data has loaded without error.
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("Recipe.ReloadInitialize(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Retries the fetch and load until it succeeds, until a non-communication error occurs, or
        /// until retryCount reaches MaxNumberOfRetryAttempts. If that maximum is zero or less, the
        /// loop never runs: nothing is loaded and no error is raised.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                // The counter is changed only by the helper methods that receive it by ref.
                // Whether this loop ends after repeated failures therefore depends on how those
                // helpers update it.
                int retryCount = 0;
                // Set the lock to guard multiple reload operation against same object.
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the service is not known to be alive and the session is not
                            // initializing, no fetch is attempted. The alive check runs instead,
                            // and the loop starts again with the updated counter.
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            Contracts.Data.Business.Objects.Recipe dataObject = GetChannel().LoadNi_Long(OID_Long);

                            LoadData(dataObject);
                            
                            SessionInstance.IsServiceAlive = true;
                            // The break ends the loop after the first successful load, so later
                            // attempts are not made.
                            break;
                        }
                        catch (CommunicationException exception1)
                        {
                            // Communication and socket failures are passed to the shared handler
                            // with the counter, and the loop then tries again. Every other
                            // exception type is logged and rethrown, which ends the reload at
                            // once.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception1, SessionInstance);
                        }
                        catch (SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("Recipe.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
		/// <summary>
		/// Sends one comment addition to the server and returns the long produced by
		/// CommentsAdd2_Long to the dictionary proxy that raised the event. The key and value are
		/// unboxed and cast with hard casts, so a key that is not a boxed int or a value that is
		/// not a string throws InvalidCastException.
		/// </summary>
		private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
			{
				long resultOID = -1;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// The channel call is made under LockObject so that it does not overlap a
					// running LoadData or Reload on this recipe. If the call throws, Commit is
					// skipped and the scope is disposed without being committed.
					lock (LockObject)
						resultOID = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
					scope.Commit();
				}
				return resultOID;
			}
		}

		/// <summary>
		/// Sends the removal of one key to the server. The return value is always -1, because no id
		/// comes back from the remove call.
		/// </summary>
		private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
			{
				long resultOID = -1;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
						GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
					scope.Commit();
				}

				return resultOID;
			}
		}

		/// <summary>
		/// Clears all comments on the server. The event arguments are not used, and the return
		/// value is always -1.
		/// </summary>
		private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
			{
				long resultOID = -1;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// As in the other handlers, Commit is reached only if the channel call returns
					// without throwing.
					lock (LockObject)
						GetChannel().CommentsClear_Long(OID_Long);
					scope.Commit();
				}
				return resultOID;
			}
		}

        #endregion Private Methods
    }
}
