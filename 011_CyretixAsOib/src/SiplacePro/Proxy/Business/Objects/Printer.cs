/*
 * Keeps a local copy of one printer record that lives on a remote object server, and keeps it in
 * step with the server through a WCF channel typed `IPrinter`. An instance is filled in one of two
 * ways: from a contract object, or by loading or creating the record on the server. `LoadData`
 * copies the scalar fields, builds or reconciles the Comments and ExternalLinks collection
 * proxies, and records the PrinterType OID in a coupler. Each property write runs inside a
 * TransactionScope and a retry loop, sends the value to the server first, then records the old
 * value with RollbackManager so that `IUndo.Undo` can swap it back. Collection proxy events,
 * server notifications and the find and hierarchy methods all route through the same fields.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;

    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

    using ContractArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using ContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using SrvContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business;

    /// <summary>
    /// Sealed and serializable proxy class. The lock object, OID, session, IsLoaded and
    /// IsResourceObject members come from ServerObjectBase. The printer-specific state lives in the
    /// private fields at the end of the class and is written only by LoadData, the property
    /// setters, update notifications, Undo and the lazy Type resolution.
    /// </summary>
    [ProxyArch.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [Serializable]
    sealed public class Printer : ProxyArch.BaseClasses.ServerObjectBase, ProxyBiz.Interfaces.IDownloadableDevice, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
        #region Internal Constructors

        /// <summary>
        /// Loads an existing printer by server OID. `base(session)` runs before Load, and that
        /// order matters because Load reads SessionInstance for the retry limit, the liveness flags
        /// and the channel.
        /// </summary>
        internal Printer(int nOid,  ProxyArch.Objects.Session session) : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Loads an existing printer that the server looks up by a path string. Apart from the
        /// server call used, it follows the same retry path as the OID constructor.
        /// </summary>
        internal Printer(string strPath, ProxyArch.Objects.Session session) : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Builds the proxy from contract data the caller already holds, with no server round trip.
        /// LoadData fills the fields and registers the object in the session cache under the data's
        /// OID.
        /// </summary>
        internal Printer(ContractBiz.Printer data, ProxyArch.Objects.Session session) : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when the data is not a Printer contract,
        /// before anything is loaded. LoadDataFromBase instead ignores a mismatched type.
        /// </summary>
        internal Printer(ContractArch.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session) : base(session)
        {
            LoadData((ContractBiz.Printer)data);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Fetches the printer by OID and applies it with LoadData. Communication and socket
        /// failures are retried up to the session's limit. Any other exception is logged and
        /// rethrown on the first pass.
        /// </summary>
        private void Load(int nOid)
        {
            // The counter is declared outside the loop because it is passed by ref to
            // ForceCheckAlive and HandleCommunicationError. Those helpers can change it, so the
            // actual number of passes depends on them as well as on MaxNumberOfRetryAttempts.
            int i = 0;

            for (; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    // When the session has marked the service as not alive and is not
                    // initializing, no server call is made on this pass. ForceCheckAlive probes
                    // the service and may adjust the counter, and `continue` then starts the next
                    // pass.
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }

                    // LoadNi returns the contract object for the OID, and LoadData applies it
                    // under the object's lock.
                    LoadData(GetChannel().LoadNi(nOid));
                    
                    // A successful round trip marks the service alive again, so later calls on
                    // this session skip the liveness probe.
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException exCommuncication)
                {
                    // The failure is handed to HandleCommunicationError together with the counter,
                    // and the loop then tries again. SocketException does not derive from
                    // CommunicationException, which is why each type needs its own catch.
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exSocketException)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Every exception that is neither a communication nor a socket failure is
                    // logged at error level and rethrown unchanged, with no retry.
                    Logger.DoLog("Printer.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same retry structure as the OID overload, but the server resolves the printer from a
        /// path string.
        /// </summary>
        private void Load(string strPath)
        {
            int i = 0;

            for (; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }

                    // The path goes to the server unchanged. The OID the object ends up with comes
                    // from the returned data inside LoadData.
                    LoadData(GetChannel().LoadNi(strPath));
                    
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException exCommuncication)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exSocketException)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Printer.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// The `as` cast returns null for anything that is not a Printer contract, so such input,
        /// or null, leaves the object exactly as it was, without an exception.
        /// </summary>
        internal override void LoadDataFromBase(ContractArch.BaseClasses.ObjectBase data)
        {
            ContractBiz.Printer objCast = data as ContractBiz.Printer;
            
            if (objCast != null)
            {
                LoadData(objCast);
            }
        }

        private void OnPutIPAddressStringBusinessRuleCheck(string newVal)
        {
        }

        /// <summary>
        /// Asks SessionManager for the channel on every call, keyed by the contract name and this
        /// object's session. Nothing is cached here, so each server call uses whatever channel the
        /// manager supplies at that moment.
        /// </summary>
        private SrvContractBiz.Objects.IPrinter GetChannel()
        { 
            return ProxyArch.Objects.SessionManager.GetChannel<SrvContractBiz.Objects.IPrinter>("IPrinter", SessionInstance); 
        }

        /// <summary>
        /// Explicit IProxy implementation. It hands out the same `IPrinter` channel that this class
        /// uses internally.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Copies a contract object into this proxy. It maps a temporary OID, registers the object
        /// in the session cache, copies the scalars, creates the collection proxies on first load
        /// or reconciles them on later loads, and points the Type coupler at the new type OID.
        /// </summary>
        internal void LoadData(ContractBiz.Printer data)
        {
            // The whole load runs under LockObject, so two loads of the same proxy cannot
            // interleave their field and collection updates.
            lock (LockObject)
            {
                Logger.DoLog("Loading Printer with OID: {0}", data.OID);

                // A resource object that is already loaded is never refreshed. Later calls return
                // here, leaving fields, collections and cache registration untouched, even when
                // Reload fetched fresh data.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // IsLoaded stays false until the final step. If any step below throws, the object
                // remains marked as not loaded.
                IsLoaded = false;

				// A negative OID is swapped for its mapped value when MapOids has an entry. For
				// example, data.OID -7 with MapOids[-7] = 4210 becomes 4210. A negative OID
				// without an entry is kept as it is.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

                // The OID is set before base.LoadData and before the cache registration, so both
                // see the final, possibly mapped, OID.
                SetOid(data.OID);
                
                base.LoadData(data);

                // The proxy is registered in the session's object cache under its OID on every
                // load that gets past the resource check.
                SessionInstance.ObjectCache.AddNamedObject(OID, this);

                // Scalars are assigned straight to the fields. No server call is made and no
                // rollback entry is recorded, unlike in the property setters.
                _fieldIPName = data.IPName;
                _fieldIPAddress = data.IPAddress;
                _fieldPrinterRecipeDownload = data.PrinterRecipeDownload;
                _fieldRecipeDownload = data.RecipeDownload;
                _fieldSoftwareVersion = data.SoftwareVersion;
                // A null proxy means this is the first load, so the Comments dictionary proxy is
                // created here. Later loads take the reconcile branch below.
                if (null == _fieldComments)
                {
                    // A list holding a single `false` entry is passed to the dictionary proxy
                    // constructor in both the resource and the non-resource case.
                    List<bool> invalidKeyIndicators = new List<bool>();
                    invalidKeyIndicators.Add(false);
                    // Resource printers get a dictionary proxy with no association id and no event
                    // handlers, so edits to it trigger none of the OnComments server calls.
                    if (IsResourceObject)
                    {
                        _fieldComments = new ProxyArch.Collections.DictionaryProxy<int, string>(SessionInstance, this, false, invalidKeyIndicators);
                    }
                    else
                    {
                        // Non-resource printers tie the dictionary to the comments association.
                        // Adding, removing and clearing then raise events that reach
                        // OnCommentsAdding, OnCommentsRemoving and OnCommentsClearing, which write
                        // to the server.
                        _fieldComments = new ProxyArch.Collections.DictionaryProxy<int, string>(SessionInstance, this, ProxyTypes.AssociationId.Printer_m_spComments, false, invalidKeyIndicators);
                        _fieldComments.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsClearing);
                    }
                    
                    // When the data carries no comments, the new dictionary proxy simply stays
                    // empty.
                    if (data.Comments_CR != null)
                    {
                        // In each entry, the outer key is the dictionary key. The inner pair holds
                        // a record key and the comment text, and AddInternal receives them as
                        // (key, text, record key).
                        foreach (KeyValuePair<int, KeyValuePair<int, string>> item in data.Comments_CR)
                        {
                            int key1 = item.Key;
                            int key2 = key1;
                            string value = item.Value.Value;
                            int key3 = item.Value.Key;
                            string value2 = value;
                            _fieldComments.AddInternal(key2, value2, key3);
                        }
                    }
                }
                else
                {
                    // On later loads the existing dictionary proxy is kept and brought in line
                    // with the incoming entries, instead of being rebuilt.
                    if (data.Comments_CR != null)
                    {
                        // The helper returns the keys that are to be removed once the incoming
                        // entries have been merged. The proxy is passed by ref.
                        List<int> itemsToBeRemoved = ProxyArch.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR);
                        
                        foreach (KeyValuePair<int, KeyValuePair<int, string>> item2 in data.Comments_CR)
                        {
                            int key1 = item2.Key;
                            int key = key1;
                            string value = item2.Value.Value;
                            int key2 = item2.Value.Key;
                            string value3 = value;
                            // An entry whose key and record key are both already present is left
                            // untouched, so an unchanged comment causes no remove and add.
                            if (!_fieldComments.ContainsCollectionRecord(key, key2))
                            {
                                // When the key exists with a different record key, the old entry
                                // is removed, and the key is also dropped from the removal list.
                                // Otherwise the final loop would delete the entry just re-added.
                                // For example, with stored 3→(r5,"x"), incoming 3→(r9,"y") and key
                                // 3 listed, key 3 is removed and unlisted, then 3→(r9,"y") is
                                // added and survives.
                                if (_fieldComments.ContainsKey(key))
                                {
                                    _fieldComments.RemoveInternal(key);
                                    itemsToBeRemoved.Remove(key);
                                }

                                _fieldComments.AddInternal(key, value3, key2);
                            }
                        }

                        // Keys still on the removal list after the merge are deleted locally with
                        // RemoveInternal.
                        foreach (int iD in itemsToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(iD);
                        }

                    }
                    else
                    {
                        // Incoming data with a null comment collection empties the existing
                        // dictionary proxy.
                        _fieldComments.ClearInternal();
                    }
                }
                // A null list proxy means this is the first load, so the ExternalLinks list proxy
                // is created here, following the same resource and non-resource split as Comments.
                if (null == _fieldExternalLinks)
                {
                    if (IsResourceObject)
                    {
                        // Resource printers get a list proxy with no association id and no change
                        // handlers.
                        _fieldExternalLinks = new ProxyArch.Collections.ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        // Non-resource printers wire all five list events (add, remove, clear,
                        // swap, move) to the OnExternalLinks handlers, which mirror each change on
                        // the server.
                        _fieldExternalLinks = new ProxyArch.Collections.ListProxy<ExternalLink>(SessionInstance, this, ProxyTypes.AssociationId.Printer_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksMoving);
                    }

                    if (data.ExternalLinks != null)
                    {
                        foreach (ContractBiz.ExternalLink item3 in data.ExternalLinks)
                        {
                            // GetOrCreateNonserver returns the ExternalLink proxy for this data
                            // item, owned by this list under the links association. Items are
                            // added in the order of data.ExternalLinks.
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink itemProxy = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ContractBiz.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, item3, _fieldExternalLinks, ProxyTypes.AssociationId.Printer_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(itemProxy, -1);
                        }
                    }

                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        // The helper maps positions in the incoming list to existing link proxies
                        // that can be reused, so the same proxy instances survive a reload.
                        Dictionary<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> newIndexesAndObjectProxies = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects<ContractBiz.ExternalLink,
Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                        List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> tempList = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(data.ExternalLinks.Count);
                        // The counter tracks the position in data.ExternalLinks, so it matches the
                        // position keys returned by the helper.
                        int i = 0;
                        
                        foreach (ContractBiz.ExternalLink itemData in data.ExternalLinks)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink itemProxy = null;
                            // A reused proxy is refreshed in place with the incoming item's data,
                            // so references held elsewhere stay valid.
                            if (newIndexesAndObjectProxies.ContainsKey(i))
                            {
                                itemProxy = newIndexesAndObjectProxies[i];
                                itemProxy.LoadData(itemData);
                            }
                            else
                            {
                                // Positions without a reusable proxy get one from
                                // GetOrCreateNonserver, exactly as on first load.
                                itemProxy = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ContractBiz.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, itemData, _fieldExternalLinks, ProxyTypes.AssociationId.Printer_m_spExternalLinks, false);
                            }
                            tempList.Add(itemProxy);
                            i++;
                        }
                        // SyncInternal receives the full list of proxies in incoming order and
                        // brings the list proxy into line with it.
                        _fieldExternalLinks.SyncInternal(tempList);
                    }
                    else
                    {
                        // Incoming data with a null link collection empties the existing list
                        // proxy.
                        _fieldExternalLinks.ClearInternal();
                    }

                }
                // The coupler takes the type OID from the data, and the cached PrinterType proxy
                // is cleared. The Type getter then resolves the type again from the coupler
                // instead of returning a proxy left over from an earlier load.
                _fieldTypeId.SetOID(data.Type, SessionInstance);
                _fieldType = null;

                UpdateObjectType(ProxyTypes.ObjectType.Printer);

                // The hook receives the raw contract data after every field and collection is set,
                // but while IsLoaded is still false.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// A single attempt to reload by the current OID, with no liveness check and no retry loop.
        /// Every exception, including communication failures, is logged and rethrown.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                ContractBiz.Printer data = GetChannel().LoadNi(OID);

                LoadData(data);

                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Printer.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Reloads this object.
        /// </summary>
        public override void Reload()
        {
            // Fetches the current OID from the server with the same retry handling as Load.
            // Because the collection proxies already exist, LoadData takes its reconcile branches.
            // A loaded resource printer still makes the server call, but LoadData discards the
            // result.
            int i = 0;

            for (; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }

                    ContractBiz.Printer data = GetChannel().LoadNi(OID);
                    
                    LoadData(data);
                    
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException exCommuncication)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exSocketException)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Printer.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Runs when a comment is added through the Comments proxy. It sends the key and text to
        /// the server in its own TransactionScope and returns the id that CommentsAdd2 reports. A
        /// key that is not an int, or a value that is not a string, throws InvalidCastException
        /// from the casts.
        /// </summary>
        private int OnCommentsAdding(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;

            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                oid = GetChannel().CommentsAdd2(OID, (int)args.Key, (string)args.Value);
                
                scope.Commit();
            }

            return oid;
        }

        /// <summary>
        /// Sends the removal of one key to the server in its own committed scope. It always returns
        /// -1.
        /// </summary>
        private int OnCommentsRemoving(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;

            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().CommentsRemove(OID, (int)args.Key);
                
                scope.Commit();
            }

            return oid;
        }

        /// <summary>
        /// Asks the server to clear every comment of this printer. It always returns -1.
        /// </summary>
        private int OnCommentsClearing(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;

            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().CommentsClear(OID);
                
                scope.Commit();
            }

            return oid;
        }

        /// <summary>
        /// Checks that the added link belongs to this object's session before sending the link's
        /// OID to the server. It always returns -1.
        /// </summary>
        private int OnExternalLinksAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            int oid = -1;

            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);

                GetChannel().ExternalLinksAdd(OID, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink)args.Item).OID);
                
                scope.Commit();
            }

            return oid;
        }

        /// <summary>
        /// The server receives the item's position, read from ExternalLinks at the moment the event
        /// fires, so the item must still be in the list when the Removing event is raised.
        /// </summary>
        private int OnExternalLinksRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            int oid = -1;

            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksRemove(OID, ExternalLinks.IndexOf((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink)args.Item));
                
                scope.Commit();
            }

            return oid;
        }

        /// <summary>
        /// Asks the server to clear every external link of this printer, inside its own committed
        /// scope.
        /// </summary>
        private int OnExternalLinksClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            int oid = -1;

            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksClear(OID);
                
                scope.Commit();
            }

            return oid;
        }

        /// <summary>
        /// Value1 and Value2 are cast to int and passed as the two positions to swap. Any other
        /// type throws InvalidCastException.
        /// </summary>
        private int OnExternalLinksSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            int oid = -1;

            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksSwap(OID, (int)args.Value1, (int)args.Value2);
                
                scope.Commit();
            }

            return oid;
        }

        /// <summary>
        /// Value1 and Value2 are cast to int and passed to ExternalLinksMove, in the same order as
        /// the event arguments.
        /// </summary>
        private int OnExternalLinksMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            int oid = -1;

            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksMove(OID, (int)args.Value1, (int)args.Value2);
                
                scope.Commit();
            }

            return oid;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Loads a new Printer object.
        /// </summary>
        /// <param name="resourceId">Default values to be initialized into object using Printer... as a template.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Printer(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session)" +
            " if you are connecting to more than one adapter.")]
        public Printer(Types.ResourceIDs resourceId)
        {
            // Creates a new printer on the server from a resource template. Because no session
            // argument is given, the constructor chains to the parameterless base constructor and
            // uses whatever SessionInstance that sets up.
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // With no folder given, the new object is placed in the session's
                        // temporary folder for printers.
                        int folderOID = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.Printer).OID;

                        LoadData(GetChannel().CreateFromFolder_Int((int)resourceId, folderOID));
                        
                        SessionInstance.IsServiceAlive = true;
                        // `break` rather than `return` lets control reach `scope.Commit()` after
                        // the loop, so the creation is committed.
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exCommuncication)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocketException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Loads a new Printer object.Folder to reside this new Printer object.
        /// </summary>
        /// <param name="resourceId">Default values to be initialized into object using Printer... as a template.</param>
        /// <param name="folder">Folder in which to create this object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session)" +
            " if you are connecting to more than one adapter.")]
        public Printer(Types.ResourceIDs resourceId, Folder folder)
        {
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // `folder.OID` is read inside the try. A null folder therefore raises
                        // NullReferenceException, which the generic catch logs and rethrows
                        // without retrying.
                        LoadData(GetChannel().CreateFromFolder_Int((int)resourceId, folder.OID));
                        
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exCommuncication)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocketException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Loads a new Printer object.
        /// </summary>
        /// <param name="resourceId">Default values to be initialized into object using Printer... as a template.</param>
        /// <param name="strName">User-Defined Name of object.</param>
        /// <param name="strUserText">User-Defined Integer value associated with object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Printer(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session)" +
            " if you are connecting to more than one adapter.")]
        public Printer(Types.ResourceIDs resourceId, string strName, string strUserText)
        {
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        int folderOID = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.Printer).OID;

                        // Creates the printer in the temporary folder with a caller-supplied name
                        // and user text. Both strings go to the server unchanged.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Int((int)resourceId, folderOID, strName, strUserText));
                        
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exCommuncication)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocketException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Loads a new Printer object.Folder to reside this new Printer object.
        /// </summary>
        /// <param name="resourceId">Default values to be initialized into object using Printer... as a template.</param>
        /// <param name="folder">Folder in which to create this object.</param>
        /// <param name="strName">User-Defined Name of object.</param>
        /// <param name="strUserText">User-Defined Integer value associated with object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)" +
            " if you are connecting to more than one adapter.")]
        public Printer(Types.ResourceIDs resourceId, Folder folder, string strName, string strUserText)
        {
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // Same as the name and user-text overload, but the object goes into the
                        // given folder instead of the temporary one.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Int((int)resourceId, folder.OID, strName, strUserText));
                        
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exCommuncication)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocketException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Loads a new Printer object.Folder to reside this new Printer object.
        /// </summary>
        /// <param name="resourceId">Default values to be initialized into object using Printer... as a template.</param>
        /// <param name="folder">Folder in which to create this object.</param>
        /// <param name="strName">User-Defined Name of object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session)" +
            " if you are connecting to more than one adapter.")]
        public Printer(Types.ResourceIDs resourceId, Folder folder, string strName)
        {
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // Creates the printer in the given folder with only a name. It uses the
                        // server's CreateFromFolderWithName_Int call.
                        LoadData(GetChannel().CreateFromFolderWithName_Int((int)resourceId, folder.OID, strName));
                        
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exCommuncication)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocketException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Loads a new Printer object.
        /// </summary>
        /// <param name="resourceId">Default values to be initialized into object using Printer... as a template.</param>
        /// <param name="session">
        /// Connection context in the system through which access to the object server
        /// will be achieved.
        /// </param>
        public Printer(Types.ResourceIDs resourceId,  ProxyArch.Objects.Session session) : base(session)
        {
            // Session-aware version of the template constructor. `base(session)` attaches the
            // given session before SessionInstance is read for the scope, the retry limit and the
            // temporary folder.
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // The temporary folder is looked up again on every pass that reaches this
                        // point, so a retry asks for it again.
                        int folderOID = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.Printer).OID;

                        LoadData(GetChannel().CreateFromFolder_Int((int)resourceId, folderOID));
                        
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exCommuncication)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocketException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Loads a new Printer object.Folder to reside this new Printer object.
        /// </summary>
        /// <param name="resourceId">Default values to be initialized into object using Printer... as a template.</param>
        /// <param name="folder">Folder in which to create this object.</param>
        /// <param name="session">
        /// Connection context in the system through which access to the object server
        /// will be achieved.
        /// </param>
        public Printer(Types.ResourceIDs resourceId, Folder folder,  ProxyArch.Objects.Session session) : base(session)
        {
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // Session-aware creation in an explicit folder. A null folder fails as it
                        // does in the obsolete overload.
                        LoadData(GetChannel().CreateFromFolder_Int((int)resourceId, folder.OID));
                        
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exCommuncication)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocketException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Loads a new Printer object.
        /// </summary>
        /// <param name="resourceId">Default values to be initialized into object using Printer... as a template.</param>
        /// <param name="strName">User-Defined Name of object.</param>
        /// <param name="strUserText">User-Defined Integer value associated with object.</param>
        /// <param name="session">
        /// Connection context in the system through which access to the object server
        /// will be achieved.
        /// </param>
        public Printer(Types.ResourceIDs resourceId, string strName, string strUserText,  ProxyArch.Objects.Session session) : base(session)
        {
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        int folderOID = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.Printer).OID;

                        // Session-aware creation in the temporary folder with name and user text.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Int((int)resourceId, folderOID, strName, strUserText));
                        
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exCommuncication)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocketException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Loads a new Printer object.Folder to reside this new Printer object.
        /// </summary>
        /// <param name="resourceId">Default values to be initialized into object using Printer... as a template.</param>
        /// <param name="folder">Folder in which to create this object.</param>
        /// <param name="strName">User-Defined Name of object.</param>
        /// <param name="strUserText">User-Defined Integer value associated with object.</param>
        /// <param name="session">
        /// Connection context in the system through which access to the object server
        /// will be achieved.
        /// </param>
        public Printer(Types.ResourceIDs resourceId, Folder folder, string strName, string strUserText,  ProxyArch.Objects.Session session) : base(session)
        {
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // Session-aware creation in an explicit folder with name and user text.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Int((int)resourceId, folder.OID, strName, strUserText));
                        
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exCommuncication)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocketException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Loads a new Printer object.Folder to reside this new Printer object.
        /// </summary>
        /// <param name="resourceId">Default values to be initialized into object using Printer... as a template.</param>
        /// <param name="folder">Folder in which to create this object.</param>
        /// <param name="strName">User-Defined Name of object.</param>
        /// <param name="session">
        /// Connection context in the system through which access to the object server
        /// will be achieved.
        /// </param>
        public Printer(Types.ResourceIDs resourceId, Folder folder, string strName,  ProxyArch.Objects.Session session) : base(session)
        {
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // Session-aware creation in an explicit folder with a name only.
                        LoadData(GetChannel().CreateFromFolderWithName_Int((int)resourceId, folder.OID, strName));
                        
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exCommuncication)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocketException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Printer computer or 'Host' name.
        /// </summary>
        /// <remarks>ReadWrite</remarks>
        [ProxyArch.Attributes.RangeValue(50)]
        [System.ComponentModel.DefaultValue("")]
        [ProxyArch.Attributes.Documentation("Printer computer or 'Host' name.")]
        [ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public string IPName
        {
            get
            {
                return _fieldIPName;
            }
            set
            {
                // An unchanged value returns before any transaction or server call, so setting the
                // same host name again costs nothing.
                if (_fieldIPName.Equals(value))
                    return;

                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            // The server is updated first. If the call throws, no rollback entry
                            // is recorded and the local field keeps its old value.
                            GetChannel().set_IPName(OID, value);
                            
                            // RollbackManager is given the old value under this property id.
                            // IUndo.Undo later swaps it back into the field.
                            RollbackManager.Set(_fieldIPName, ProxyTypes.PropertyId.Printer_IPName, this);
                            
                            // The local field changes only after the server call succeeded and the
                            // old value is recorded.
                            _fieldIPName = value;
                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exCommuncication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocketException)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Printer:string IPName: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // The scope commits after the loop, both on a successful `break` and when the
                    // loop runs out of passes.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a
        /// printer computer's IP address.
        /// </summary>
        /// <remarks>ReadWrite</remarks>
        [System.ComponentModel.DefaultValue(0)]
        [ProxyArch.Attributes.Documentation("For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a printer computer's IP address.")]
        [ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public int IPAddress
        {
            get
            {
                return _fieldIPAddress;
            }
            set
            {
                // An equal integer address skips the server call entirely.
                if (_fieldIPAddress.Equals(value))
                    return;

                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            // Sends the integer form of the address. Like the other setters, it
                            // writes to the server before recording the rollback entry and
                            // updating the field.
                            GetChannel().set_IPAddress(OID, value);
                            
                            RollbackManager.Set(_fieldIPAddress, ProxyTypes.PropertyId.Printer_IPAddress, this);
                            
                            _fieldIPAddress = value;
                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exCommuncication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocketException)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Printer:int IPAddress: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Comments
        /// </summary>
        /// <remarks>ReadOnly</remarks>
        [ProxyArch.Attributes.Documentation("Comments")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.CollectionType("int", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Int)]
        [ProxyArch.Attributes.CollectionType("string", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.String)]
        [ProxyArch.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public ProxyArch.Collections.DictionaryProxy<int, string> Comments
        {
            get
            {
                // Returns the dictionary proxy that LoadData created. It is null until the first
                // LoadData, and the same instance is kept across reloads.
                return _fieldComments;
            }
        }

        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        /// <remarks>ReadOnly</remarks>
        [ProxyArch.Attributes.Documentation("Collection which contains references to external documents.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.CollectionType("ExternalLink", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.Object)]
        [ProxyArch.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> ExternalLinks
        {
            get
            {
                // Returns the list proxy created by LoadData. Reloads keep this instance and sync
                // its contents instead of replacing it.
                return _fieldExternalLinks;
            }
        }

        /// <summary>
        /// True in case a recipe is downloaded to the printer. False in case the user handles the programming of the
        /// printer directly at the device.
        /// </summary>
        /// <remarks>ReadWrite</remarks>
        [System.ComponentModel.DefaultValue(true)]
        [ProxyArch.Attributes.Documentation("True in case a recipe is downloaded to the printer. False in case the user handles the programming of the printer directly at" +
            " the device.")]
        [ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public bool PrinterRecipeDownload
        {
            get
            {
                return _fieldPrinterRecipeDownload;
            }
            set
            {
                // No server call happens when the flag already has the requested value.
                if (_fieldPrinterRecipeDownload.Equals(value))
                    return;

                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            // The server is written first, then the old flag is recorded for undo,
                            // then the field is updated.
                            GetChannel().set_PrinterRecipeDownload(OID, value);
                            
                            RollbackManager.Set(_fieldPrinterRecipeDownload, ProxyTypes.PropertyId.Printer_PrinterRecipeDownload, this);
                            
                            _fieldPrinterRecipeDownload = value;
                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exCommuncication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocketException)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Printer:bool PrinterRecipeDownload: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// True in case a recipe is downloaded to the printer. False in case the user handles the programming of the
        /// printer directly at the device.
        /// </summary>
        /// <remarks>ReadOnly</remarks>
        [System.ComponentModel.DefaultValue(true)]
        [ProxyArch.Attributes.Documentation("True in case a recipe is downloaded to the printer. False in case the user handles the programming of the printer directly at the device.")]
        [ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public bool RecipeDownload
        {
            get
            {
                // There is no setter. The field changes only through LoadData and
                // Printer_RecipeDownload update notifications, and Undo has no case for it.
                return _fieldRecipeDownload;
            }
        }

        /// <summary>
        /// Specify the IP Address string
        /// </summary>
        /// <remarks>ReadWrite</remarks>
        [ProxyArch.Attributes.RangeValue(15)]
        [System.ComponentModel.DefaultValue("255.255.255.255")]
        [ProxyArch.Attributes.Documentation("Specify the IP Address string")]
        [ProxyArch.Attributes.Model(false)]
        public string IPAddressString
        {
            get
            {
                // Nothing is cached. Each read makes a server call without a TransactionScope. The
                // null starting value is replaced only by a successful call.
                string retVal_ = null;
                
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        retVal_ = GetChannel().get_IPAddressString(OID);
                        
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exCommuncication)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocketException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Printer:string IPAddressString: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                
                return retVal_;
            }
            set
            {
                // Unlike the other setters, this one has no equality check, records no rollback
                // entry and touches no local field, so the cached IPAddress value is not changed
                // here.
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            GetChannel().set_IPAddressString(OID, value);
                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exCommuncication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocketException)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Printer:string IPAddressString: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Returns a string Array of the available Software Versions for this Printer (Type)
        /// </summary>
        /// <remarks>ReadOnly</remarks>
        [ProxyArch.Attributes.Documentation("Returns a string Array of the available Software Versions for this Printer (Type)")]
        [ProxyArch.Attributes.Model(false)]
        public System.Collections.ArrayList SoftwareVersions
        {
			get 
			{ 
                // The ArrayList is fetched from the server on every read, outside any
                // TransactionScope, and is not stored in the proxy.
                ArrayList retVal_ = null;
                
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        retVal_ = GetChannel().get_SoftwareVersions(OID);
                        
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exCommuncication)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocketException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Printer:System.Collections.ArrayList SoftwareVersions: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                
                return retVal_;
            }
        }

        /// <summary>
        /// Software version which is installed on the printer.
        /// </summary>
        /// <remarks>ReadWrite</remarks>
        [ProxyArch.Attributes.RangeValue(50)]
        [System.ComponentModel.DefaultValue("")]
        [ProxyArch.Attributes.Documentation("Software version which is installed on the printer.")]
        [ProxyArch.Attributes.Model(true)]
		public string SoftwareVersion
        {
            get
            {
                return _fieldSoftwareVersion;
            }
            set
            {
                // An unchanged software version string returns immediately.
                if (_fieldSoftwareVersion.Equals(value))
                    return;

                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            // Server first, then the undo record with the old version, then the
                            // local field, in the same order as the other primitive setters.
                            GetChannel().set_SoftwareVersion(OID, value);
                            
                            RollbackManager.Set(_fieldSoftwareVersion, ProxyTypes.PropertyId.Printer_SoftwareVersion, this);
                            
                            _fieldSoftwareVersion = value;
                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exCommuncication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocketException)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Printer:string SoftwareVersion: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Coupler containing the current (live) PrinterType object
        /// </summary>
        /// <remarks>ReadWrite</remarks>
        [ProxyArch.Attributes.Documentation("Coupler containing the current (live) PrinterType object")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyArch.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [System.ComponentModel.DefaultValue(null)]
        [ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Coupler)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterType Type
        {
            get
            {
                try
                {
                    // Resolves the PrinterType lazily. When no proxy is cached and the coupler
                    // holds a loaded OID, the proxy is fetched or created from the coupler and
                    // cached until the next LoadData or undo changes it.
                    if (null == _fieldType)
                    {
                        if (_fieldTypeId.IsLoaded)
                        {
                            _fieldType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterType>(SessionInstance, _fieldTypeId);
                        }
                    }
                    // Returns null when the coupler has no loaded OID.
                    return _fieldType; 
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Printer:ProxyBiz.PrinterType Type: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set
            {
                // Returns early when the value equals the cached type, or when both the coupler
                // and the new value are empty.
                if ((null != _fieldType && _fieldType.Equals(value)) || (!_fieldTypeId.IsLoaded && value == null))
                    return;

                // The new type must belong to the same session as this printer before anything is
                // sent to the server.
                ValidateObjectSessionInstances(value);


                // This reads the Type getter, which may resolve the type from the coupler. Once a
                // type is set or resolvable, any different value throws ArgumentException before
                // any server call.
                if (Type != null)
                {
                    throw new ArgumentException("Attempting to re-initialize object type [Printer] error. This type of object can only be initialized once."); 
                }
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // For a non-null type, the server gets the type's OID, the coupler is
                            // pointed at it, the previous cached proxy is recorded for undo, and
                            // the new proxy is cached.
                            if (value != null)
                            {
                                GetChannel().set_TypeRef(OID, value.OID);
                                _fieldTypeId.SetOID(value.OID, SessionInstance);
                                RollbackManager.Set(_fieldType, ProxyTypes.PropertyId.Printer_TypeRef, this);
                                _fieldType = value;
                            }
                            else
                            {
                                // For null, the server type is cleared and the coupler OID is set
                                // to 0, so the getter no longer resolves a type.
                                GetChannel().set_Type(OID, null);
                                _fieldTypeId.SetOID(0, SessionInstance);
                                RollbackManager.Set(_fieldType, ProxyTypes.PropertyId.Printer_TypeRef, this);
                                _fieldType = null;
                            }
                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exCommuncication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocketException)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Printer:ProxyBiz.PrinterType Type: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }
        #endregion
        
        #region Public Methods

        /// <summary>
        /// Returns the IP address of a computer as a formatted string.  For example, calling this member on a printer that contains
        /// an IP address of 2130706433 will format that value as 127.0.0.1.
        /// </summary>
        public string GetIPAddressString()
        {
            try
            {
                // Asks the server for the formatted address inside a TransactionScope and its
                // retry loop. The result is copied out after the loop and before Commit.
                string retVal_ = null;
                string txRetVal_ = null;

                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            txRetVal_ = GetChannel().GetIPAddressString(OID);
                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exCommuncication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocketException)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                        }
                    }
                    
                    // The value from the last successful call is taken. It is still null if no
                    // pass reached the server.
                    retVal_ = txRetVal_;
                    scope.Commit();
                }

                return retVal_;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Printer.GetIPAddressString(): Got exception!", Logger.LogLevel.Error, ex);
                // The inner loop catches only communication and socket failures. Every other
                // exception reaches this outer catch, which logs it and rethrows.
                throw;
            }
        }

        /// <summary>
        /// Sets a formatted string as the IP address to be associated with this printer.  For example, calling this
        /// member passing the value 127.0.0.1 would set the value of this printer to 2130706433.
        /// </summary>
        public void PutIPAddressString(string newVal)
        {
            try
            {
                // The string is passed to the server unchanged. The local IPAddress field is not
                // updated by this method.
                string txNewVal_ = newVal;
                
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            GetChannel().PutIPAddressString(OID, txNewVal_);
                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exCommuncication)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exCommuncication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocketException)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, exSocketException, SessionInstance);
                        }
                    }

                    scope.Commit();
                }
                // The rule-check hook runs after the transaction has committed, and only if no
                // exception escaped the retry loop.
                OnPutIPAddressStringBusinessRuleCheck(newVal);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Printer.PutIPAddressString(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion


        #region Private Members

        /// <summary>
        /// The starting values match the DefaultValue attributes on the properties: empty host
        /// name, address 0, both download flags true, empty software version.
        /// </summary>
        private string _fieldIPName = "";
        private int _fieldIPAddress = 0;
        /// <summary>
        /// Both collection proxies stay null until the first LoadData creates them. The find and
        /// hierarchy methods test for null before using them.
        /// </summary>
        private ProxyArch.Collections.DictionaryProxy<int, string> _fieldComments;
        private ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>
            _fieldExternalLinks;
        private bool _fieldPrinterRecipeDownload = true;
        private bool _fieldRecipeDownload = true;
        private string _fieldSoftwareVersion = "";
        /// <summary>
        /// Cached PrinterType proxy. It may be null even when a type is assigned, because the
        /// getter fills it lazily from `_fieldTypeId`.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterType _fieldType;
        /// <summary>
        /// Holds the OID of the assigned PrinterType. It is readonly, so only its contents change:
        /// through SetOID in LoadData, in the Type setter and in Undo.
        /// </summary>
        private readonly ProxyArch.Objects.Coupler _fieldTypeId = new ProxyArch.Objects.Coupler();

        #endregion
        #region Internal Methods

        /// <summary>
        /// Processes a Create Notification for an object that has this object as its parent.
        /// </summary>
        internal override void ProcessCreateNotification(ContractArch.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Routes a sub-object creation notice by association id. Comment and link notices go
            // to their collection proxies, and every other id goes to
            // OnCustomProcessCreateNotification.
            switch ((ProxyTypes.AssociationId)notificationCreate.AID_Int)
            {
                case ProxyTypes.AssociationId.Printer_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case ProxyTypes.AssociationId.Printer_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Processes a Delete SubObject Notification for an object that has this object as its parent.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // Offers the deleted OID to Comments, then to ExternalLinks, then to the custom hook,
            // stopping at the first that reports it handled.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Processes a Update Notification for this object.
        /// </summary>
        internal override void ProcessUpdateNotification(ContractArch.Notifications.NotificationUpdate notificationUpdate)
        {
            // Every packet in the notification is applied in turn, each with its own version
            // number.
            foreach(ContractArch.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                
                switch ((ProxyTypes.PropertyId)packet.PropertyId_Int)
                {
                    case ProxyTypes.PropertyId.Printer_IPName:
                        // SetVersionAndUpdate receives the field by ref together with the packet's
                        // version and value. A NewValue of the wrong runtime type throws
                        // InvalidCastException from the cast.
                        SetVersionAndUpdate(ProxyTypes.PropertyId.Printer_IPName, nVersion, ref _fieldIPName, (string)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.Printer_IPAddress:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.Printer_IPAddress, nVersion, ref _fieldIPAddress, (int)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.Printer_PrinterRecipeDownload:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.Printer_PrinterRecipeDownload, nVersion, ref _fieldPrinterRecipeDownload, (bool)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.Printer_RecipeDownload:
                        // RecipeDownload has no setter, but it can still change here when the
                        // server reports an update.
                        SetVersionAndUpdate(ProxyTypes.PropertyId.Printer_RecipeDownload, nVersion, ref _fieldRecipeDownload, (bool)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.Printer_SoftwareVersion:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.Printer_SoftwareVersion, nVersion, ref _fieldSoftwareVersion, (string)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.Printer_TypeRef:
                        // The type reference is updated through both the cached proxy and the
                        // coupler, using the OID carried in the packet as an int.
                        SetVersionAndUpdateReference(ProxyTypes.PropertyId.Printer_TypeRef, nVersion, ref _fieldType, _fieldTypeId, (int)packet.NewValue);
                        break;
                    default:
                        // Property ids not handled above go to OnCustomProcessUpdateNotification.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// Called during deserialization to set up parents and sessions after deserialization.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // After deserialization, the session is taken from
            // Session.InitializingSessionForDeserialization.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            if (_session != null)
            {
                 // Only resource objects are re-registered, as static objects in the session cache
                 // under their OID. Other printers are not added to the cache here.
                 if (IsResourceObject)
                  {
                      _session.ObjectCache.AddStaticObject(OID, this);
                  }
            }

            // Parent links are restored last, after the session and cache registration are in
            // place.
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Finding implementing IObject
        /// <summary>
        /// Finds the top level object with [nOid]. This method will not perform a deep search of this object's children.
        /// </summary>
        /// <param name="nOid">Returns the object with this OID.</param>
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            ProxyArch.Interfaces.IObject retObj = null;

            // The "Starting" entry is written only when debug logging is on. The result is logged
            // in `finally` in every case.
            if (Logger.IsDebugEnabled)
            { 
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                retObj = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Printer.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // When InternalFindObject throws, retObj is still null here, so the finally block
                // logs "did not find" before the exception propagates.
                if (retObj != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retObj.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }

            return retObj;
        }

        /// <summary>
        /// Finds the top level object with [nOid]. Perform a deep search of this object's children.
        /// </summary>
        /// <param name="nOid">Returns the object with this OID.</param>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            ProxyArch.Interfaces.IObject retObj = null;

            if (Logger.IsDebugEnabled)
            { 
                // Wraps InternalFindObjectDeep with the same start, error and result logging as
                // FindObject.
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }

            try
            {
                retObj = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Printer.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retObj != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retObj.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }

            return retObj;
        }

        /// <summary>
        /// Gets the child objects that have an _OID greater than 0 from the entire hierarchy. 
        ///
        /// This method performs a deep search of all the child objects of this level inserting 
        /// each child object into the dictionary regardless of wether or not the
        /// </summary>
        /// <param name="nHierarchyLevel">[out] Used to track the depth in the child hierarchy this method has gone. Each deeper level increments this value by 1.<param>
        /// <param name="bOnlyIncludeLoaded">If this value is true then only insert those objects that have already been resolved and not proxies. If this value is false, then all of the objects (including proxies) will be included.<param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary throws ArgumentNullException before any logging. This matters
            // because the finally block below reads its Count.
            if (dictServerObjects == null)
                throw new System.ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Printer.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs the dictionary's total count, which includes any entries the caller put in
                // before the call, not only those added here.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(System.Collections.Generic.List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // A null list is rejected up front. The search itself is done by
            // InternalGetChildSubObjects.
            if (childObjects == null)
                throw new System.ArgumentNullException("childObjects");
            
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Printer.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject. Found and not-found results are logged
        /// in `finally`.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            ProxyArch.Interfaces.IObject retObj = null;

            if (Logger.IsDebugEnabled)
            { 
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                retObj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Printer.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retObj != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retObj.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }

            return retObj;
        }

        /// <summary>
        /// Indicates if the provided OID is referenced in the hierarchy of an object.
        /// </summary>
        /// <param name="nOid">the OID to look for</param>
        /// <returns>true if the OID is referenced in the hierarchy of the objects</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool retValue = false;

            if (Logger.IsDebugEnabled)
            { 
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }

            try
            {
                retValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Printer.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The result is logged even when an exception is being rethrown, in which case it
                // shows false.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retValue, ToString());
            }

            return retValue;
        }
        #endregion

        #region Undo
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is handled. Its id selects which field
            // to restore.
            ProxyArch.Rollback.UndoProperty property = operation[0];
            ProxyTypes.PropertyId id = property.Id;
            object value = property.Value;

            switch (id)
            {
                // Each case swaps the field with the stored value. The field takes the recorded
                // value, and the property keeps the value it replaced, so applying the same
                // operation again swaps them back. No server call is made.
                case ProxyTypes.PropertyId.Printer_IPName:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldIPName + "] Orig Value = [" + value + "].", "Undo");
                    object a = _fieldIPName;
                    _fieldIPName = (string)value;
                    value = a;
                    break;
                case ProxyTypes.PropertyId.Printer_IPAddress:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldIPAddress + "] Orig Value = [" + value + "].", "Undo");
                    object b = _fieldIPAddress;
                    // The cast to int requires the recorded value to be a boxed int. Any other
                    // type throws InvalidCastException.
                    _fieldIPAddress = (int)value;
                    value = b;
                    break;
                case ProxyTypes.PropertyId.Printer_PrinterRecipeDownload:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldPrinterRecipeDownload + "] Orig Value = [" + value + "].", "Undo");
                    object c = _fieldPrinterRecipeDownload;
                    _fieldPrinterRecipeDownload = (bool)value;
                    value = c;
                    break;
                case ProxyTypes.PropertyId.Printer_SoftwareVersion:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSoftwareVersion + "] Orig Value = [" + value + "].", "Undo");
                    object d = _fieldSoftwareVersion;
                    _fieldSoftwareVersion = (string)value;
                    value = d;
                    break;
                // Restoring the type also repoints the coupler, using the type's OID, or 0 when
                // the restored value is null. This keeps the lazy Type getter consistent with the
                // cached proxy.
                case ProxyTypes.PropertyId.Printer_TypeRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldType + "] Orig Value = [" + value + "].", "Undo");
                    object e = _fieldType;
                    _fieldType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterType)value;
                    if (_fieldType != null)
                    {
                        _fieldTypeId.SetOID(_fieldType.OID, SessionInstance);
                    }
                    else
                    {
                        _fieldTypeId.SetOID(0, SessionInstance);
                    }

                    value = e;
                    break;
                default:
                    // Properties without a case here, RecipeDownload among them, are handed to
                    // OnCustomUndo. Its result becomes the value kept on the property.
                    value = OnCustomUndo(id, value);
                    break;
            }

            // The swapped-out value is written back into the UndoProperty, completing the
            // exchange.
            property.Value = value;
        }
        #endregion

        #region Find Methods

        /// <summary>
        /// Searches this object and all of its children and 
        /// returns the object where it's OID is the same as the OID passed in.
        /// </summary>
        /// <param name="nOid">OID of the object to search for</param>
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                // The printer's own OID is checked first. Otherwise the search moves to
                // InternalFindSubObject.
                if (OID == nOid)
                {
                    return this;
                }
                // Search subobjects
                return InternalFindSubObject(nOid);
            }
            catch(Exception ex)
            {
                Logger.DoLog("Printer.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches deep into this object and all of its children and 
        /// returns the object where it's OID is the same as the OID passed in.
        /// </summary>
        /// <param name="nOid">OID of the object to search for</param>

        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                ProxyArch.Interfaces.IObject retVal = null;

                if (OID == nOid)
                {
                    return this;
                }
                
                // Within each collection, its contents are searched before the collection proxy's
                // own OID is compared.
                if (_fieldComments != null)
                {
                    retVal = _fieldComments.InternalFindObjectDeep(nOid);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                    if (_fieldComments.OID == nOid)
                    {
                        return _fieldComments;
                    }
                }
                
                if (_fieldExternalLinks != null)
                {
                    retVal = _fieldExternalLinks.InternalFindObjectDeep(nOid);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                    if (_fieldExternalLinks.OID == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                }
                
                // The type is resolved from the coupler if it is not cached yet, so a deep search
                // can create the PrinterType proxy as a side effect.
                if (_fieldType == null && _fieldTypeId.IsLoaded)
                {
                    _fieldType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterType>(SessionInstance, _fieldTypeId);
                }
                
                if (_fieldType != null)
                {
                    retVal = _fieldType.InternalFindObjectDeep(nOid);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                    // The type's own OID is compared only after its subtree has been searched.
                    if (_fieldType.OID == nOid)
                    {
                        return _fieldType;
                    }
                }
                // When neither the printer nor its collections or type match, the result comes
                // from the OnInternalFindObjectDeep hook, which may be null.
                retVal = OnInternalFindObjectDeep(nOid);
                return retVal;
            }
            catch(Exception ex)
            {
                Logger.DoLog("Printer.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                ProxyArch.Interfaces.IObject retVal = null;

                if (OID == nServerObjectId)
                {
                    return this;
                }
                
                
                // The collections are searched before the type, and the first non-null match wins.
                if (null != _fieldComments)
                {
                    retVal = _fieldComments.InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }
                
                if (null != _fieldExternalLinks)
                {
                    retVal = _fieldExternalLinks.InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }
                
                // For the type, only the coupler's OID is compared. The PrinterType subtree is not
                // searched, and the proxy is resolved only on a match.
                if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
                {
                    if (null == _fieldType)
                    {
                        _fieldType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterType>(SessionInstance, _fieldTypeId);   
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
                    return _fieldType;
                }
                // OIDs matched by nothing above are passed to OnInternalFindServerObject.
                retVal = OnInternalFindServerObject(nServerObjectId);
                return retVal;
            }
            catch(Exception ex)
            {
                Logger.DoLog("Printer.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region GetChildServerObjects

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is a value parameter, so the increment reaches only the calls made
                // from here. The caller's copy is unchanged.
                nHierarchyLevel++;
                // Resource collections are skipped, and the coupled PrinterType is not visited
                // when server objects are gathered.
                if (null != _fieldComments && false == _fieldComments.IsResourceObject)
                {
                    _fieldComments.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                if (null != _fieldExternalLinks && false == _fieldExternalLinks.IsResourceObject)
                {
                    _fieldExternalLinks.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog("Printer.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region GetChildSubObjects

        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {

                // Only collections that are neither resource nor named objects add their
                // sub-objects to the list.
                if (_fieldComments != null && false == _fieldComments.IsResourceObject && false == _fieldComments.IsNamedObject)
                {
                    _fieldComments.InternalGetChildSubObjects(childObjects);
                }
                
                if (_fieldExternalLinks != null && false == _fieldExternalLinks.IsResourceObject && false == _fieldExternalLinks.IsNamedObject)
                {
                    _fieldExternalLinks.InternalGetChildSubObjects(childObjects);
                }
                
                OnInternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog("Printer.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalIsReferencedInHierarchy

        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // Matches on the printer itself, then on each collection's subtree and OID, then
                // on the type.
                if (OID == nOid)
                {
                    return true;
                }
                
                if (_fieldComments != null)
                {
                    if (_fieldComments.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldComments.OID == nOid)
                    {
                        return true;
                    }
                }
                
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldExternalLinks.OID == nOid)
                    {
                        return true;
                    }
                }
                
                // Unlike InternalFindObjectDeep, this uses the type only if it is already cached.
                // It never resolves the coupler, so an unresolved type is not checked.
                if (_fieldType != null)
                {
                    if (_fieldType.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldType.OID == nOid)
                    {
                        return true;
                    }
                }
                // When nothing here matches, OnInternalIsReferencedInHierarchy decides the result.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex)
            {
                Logger.DoLog("Printer.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}
