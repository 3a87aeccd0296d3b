/*
 * Keeps a client-side proxy of a CAD wizard format object in step with its copy on a server
 * reached through a channel. Load (by path) and Reload (by OID) fetch a snapshot under the
 * object's lock, retry through ReliableChannelHelper on communication and socket errors, and pass
 * the result to LoadData. LoadData copies the scalar values and reconciles the Comments,
 * ExternalLinks, IllegalChars and SystemIllegalChars collection proxies against the snapshot. For
 * objects that are not resource objects, LoadData also subscribes the collection proxies' change
 * events to the handlers in this file, and each handler sends one channel call inside a
 * TransactionScope and commits it. Server calls and state changes run under LockObject, which the
 * load paths take again on the same thread.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    public sealed partial class CadWizardFormat : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// private method to access the server
        /// </summary>
        private void Load(string strPath) {
            // Retry counter shared with ReliableChannelHelper. Both helper calls receive it by
            // ref, and this method never increments it, so only the helpers move it toward
            // MaxNumberOfRetryAttempts.
            int SPI_LocalRetries = 0;

            // The whole retry loop, including reconnect attempts, holds LockObject, so other calls
            // on this object that take the same lock wait until the load succeeds or gives up.
            // LoadData takes the same lock again, which a C# lock allows on the same thread.
            lock (this.LockObject) {
                // When the counter reaches MaxNumberOfRetryAttempts, the loop ends and the method
                // returns with nothing loaded, unless a helper threw first. With a maximum of
                // zero, the server is never called.
                while (SPI_LocalRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        // Check if Service is alive (Connected)
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            // Try to reconnect
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref SPI_LocalRetries);
                        }
                        else {
                            // The server looks the object up by path. LoadData then copies the
                            // returned snapshot into this proxy and registers it in the session's
                            // object cache under its OID.
                            this.LoadData(this.GetChannel().LoadNi(strPath));
                            // A call that returned shows the link works, so the session is marked
                            // alive again for later calls that test IsServiceAlive.
                            this.SessionInstance.IsServiceAlive = true;
                            // Success is the only path that leaves the loop early. Every other
                            // pass either retries or ends in an exception.
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exception) {
                        // Communication failures go to the helper along with the counter. The
                        // helper may advance the counter or throw, and the loop then tries again
                        // under the same lock.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref SPI_LocalRetries, exception, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception) {
                        // Socket failures get the same treatment as communication failures.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref SPI_LocalRetries, exception, this.SessionInstance);
                    }
                    catch (System.Exception exception) {
                        // Any other exception is logged and rethrown unchanged, so it ends the
                        // loop on the first occurrence with no retry.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat.Load(string strPath): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Entry point used through the base class. A snapshot of any other type, or null, fails
        /// the 'as' cast and is ignored, leaving this proxy as it was.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            var data1 = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadWizardFormat;
            if (data1 != null) {
                this.LoadData(data1);
            }
        }

        /// <summary>
        /// Copies a server snapshot into this proxy and reconciles its collections against it,
        /// holding LockObject for the whole update. Load, Reload and ReloadInitialize all end here.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadWizardFormat data) {
            lock (this.LockObject) {
                // Logs the OID as received, which is before any mapping of a negative OID below.
                Logger.DoLog("Loading CadWizardFormat with OID: {0}", data.OID_Long);
                // A resource object that is already loaded is never refreshed. For ordinary
                // objects, each call overwrites the state.
                if (this.IsLoaded && this.IsResourceObject) {
                    return;
                }
                // IsLoaded stays false until the last step, so an exception part-way through
                // leaves the object marked as not loaded, with some fields already overwritten.
                this.IsLoaded = false;
                // A negative OID that has an entry in the session's MapOids is replaced by the
                // mapped value. For example, an incoming -3 with an entry -3 -> 812 becomes 812
                // before SetOid and caching. This writes into data itself, so the caller's
                // snapshot also carries 812 afterwards. A negative OID with no entry is kept as it
                // is.
                if ((data.OID_Long < 0) && this.SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                this.SetOid(data.OID_Long);
                base.LoadData(data);
                // Registers this instance in the object cache under the final OID, so later
                // lookups of that OID reach this proxy.
                this.SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);

                // Scalar values are copied field by field with no validation. Whatever the
                // snapshot holds, including null strings, becomes the local value.
                this._fieldBottomOffsetX = data.BottomOffsetX;
                this._fieldBottomOffsetY = data.BottomOffsetY;
                this._fieldUnitType = data.UnitType;
                this._fieldUnitMultiplier = data.UnitMultiplier;
                this._fieldCreateComponent = data.CreateComponent;
                this._fieldCreatePackageForm = data.CreatePackageForm;
                this._fieldLegalChars = data.LegalChars;
                this._fieldCommentLine = data.CommentLine;
                this._fieldRadix = data.Radix;
                this._fieldRefDesPos = data.RefDesPos;
                this._fieldComponentPos = data.ComponentPos;
                this._fieldPackageFormPos = data.PackageFormPos;
                this._fieldXPosition = data.XPosition;
                this._fieldYPosition = data.YPosition;
                this._fieldAnglePosition = data.AnglePosition;
                this._fieldSidePos = data.SidePos;
                this._fieldCommentPos = data.CommentPos;
                this._fieldTopName = data.TopName;
                this._fieldBottomName = data.BottomName;
                // The integer from the snapshot is cast to RotationDirection. A C# enum cast does
                // not check the range, so a number with no named member is kept as that raw value.
                this._fieldTopRotateDirection = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection)(data.TopRotateDirection_Int));
                this._fieldBottomRotateDirection = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection)(data.BottomRotateDirection_Int));
                this._fieldTopAngleOffset = data.TopAngleOffset;
                this._fieldBottomAngleOffset = data.BottomAngleOffset;
                this._fieldTopSideOrient = data.TopSideOrient;
                this._fieldBottomSideOrient = data.BottomSideOrient;
                this._fieldTCDAO = data.TCDAO;
                this._fieldFieldDelimiter = data.FieldDelimiter;
                this._fieldComponentFolder = data.ComponentFolder;
                this._fieldPackageFormFolder = data.PackageFormFolder;
                this._fieldComponentReadFolder = data.ComponentReadFolder;
                this._fieldComponentShapeReadFolder = data.ComponentShapeReadFolder;
                this._fieldCADShape = data.CADShape;
                this._fieldCADDescription = data.CADDescription;
                this._fieldComponentDescription = data.ComponentDescription;
                this._fieldCADShapePos = data.CADShapePos;
                this._fieldCADDescriptionPos = data.CADDescriptionPos;
                this._fieldComponentDescriptionPos = data.ComponentDescriptionPos;
                this._fieldLevelPos = data.LevelPos;
                this._fieldOmitPos = data.OmitPos;
                this._fieldExlusivePos = data.ExlusivePos;
                this._fieldBarcode1Pos = data.Barcode1Pos;
                this._fieldBarcode2Pos = data.Barcode2Pos;
                this._fieldBarcode3Pos = data.Barcode3Pos;
                this._fieldBarcode4Pos = data.Barcode4Pos;
                this._fieldBarcode5Pos = data.Barcode5Pos;
                this._fieldBarcode6Pos = data.Barcode6Pos;
                this._fieldTransparentPos = data.TransparentPos;
                this._fieldMappingDataPos = data.MappingDataPos;
                this._fieldTopOffsetX = data.TopOffsetX;
                this._fieldTopOffsetY = data.TopOffsetY;
                this._fieldMatchComponentsRecursively = data.MatchComponentsRecursively;
                this._fieldMatchComponentShapesRecursively = data.MatchComponentShapesRecursively;
                // On first load, the Comments dictionary proxy is created. It is then kept across
                // reloads, so its event handlers are subscribed only once.
                if ((this._fieldComments == null)) {
                    // A one-element list holding false is passed to the proxy constructor, the
                    // same for both kinds of object.
                    System.Collections.Generic.List<bool> list = new System.Collections.Generic.List<bool>();
                    list.Add(false);
                    // Resource objects get a proxy with no association id and no handlers, so
                    // edits to it are not sent to the server by this class.
                    if (this.IsResourceObject) {
                        this._fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(this.SessionInstance, this, false, list);
                    }
                    else {
                        this._fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadWizardFormat_m_spComments, false, list);
                        // For ordinary objects, adding, removing and clearing entries are routed
                        // to the handlers below, which send the matching channel call.
                        this._fieldComments.DictionaryAdding += this.OnCommentsAdding;
                        this._fieldComments.DictionaryRemoving += this.OnCommentsRemoving;
                        this._fieldComments.DictionaryClearing += this.OnCommentsClearing;
                    }
                    if ((data.Comments_CR_Long != null)) {
                        // Each incoming entry maps a key to a pair of record OID and text.
                        // AddInternal stores all three, which lets later reloads compare entries
                        // by key and OID.
                        foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<long, string>> entry in data.Comments_CR_Long) {
                            int key = entry.Key;
                            string name = entry.Value.Value;
                            long oid = entry.Value.Key;
                            this._fieldComments.AddInternal(key, name, oid);
                        }
                    }
                }
                else {
                    if ((data.Comments_CR_Long != null)) {
                        // On reload, the helper returns the keys it judges should be dropped,
                        // based on the current proxy and the incoming data.
                        System.Collections.Generic.List<int> ItemsToBeRemoved = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref this._fieldComments, data.Comments_CR_Long);
                        foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<long, string>> entry in data.Comments_CR_Long) {
                            int key = entry.Key;
                            string name = entry.Value.Value;
                            long oid = entry.Value.Key;
                            // An entry already present with the same key and record OID is left
                            // untouched. Otherwise, any entry under that key is replaced.
                            if (!this._fieldComments.ContainsCollectionRecord(key, oid)) {
                                if (this._fieldComments.ContainsKey(key)) {
                                    this._fieldComments.RemoveInternal(key);
                                    // The key comes off the removal list because it is re-added
                                    // just below, and without this step the final loop would
                                    // delete the fresh entry. Example: local key 2 with OID 20 and
                                    // incoming key 2 with OID 25. Key 2 is removed, re-added with
                                    // OID 25, and must not be removed again.
                                    ItemsToBeRemoved.Remove(key);
                                }
                                this._fieldComments.AddInternal(key, name, oid);
                            }
                        }
                        // Keys still on the list had no counterpart in the snapshot and are
                        // dropped.
                        foreach (int key in ItemsToBeRemoved) {
                            this._fieldComments.RemoveInternal(key);
                        }
                    }
                    else {
                        // A null collection in the snapshot empties the local proxy rather than
                        // leaving it as it was.
                        this._fieldComments.ClearInternal();
                    }
                }
                // ExternalLinks holds ExternalLink proxy objects rather than simple values, and
                // its order follows the snapshot.
                if ((this._fieldExternalLinks == null)) {
                    if (this.IsResourceObject) {
                        // A resource object's list has no association id and no handlers, as with
                        // the dictionaries.
                        this._fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(this.SessionInstance, this, false, false);
                    }
                    else {
                        // For ordinary objects, list edits, including swaps and moves, reach the
                        // server through the five handlers subscribed here.
                        this._fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadWizardFormat_m_spExternalLinks, false, false);
                        this._fieldExternalLinks.ListAdding += this.OnExternalLinksAdding;
                        this._fieldExternalLinks.ListRemoving += this.OnExternalLinksRemoving;
                        this._fieldExternalLinks.ListClearing += this.OnExternalLinksClearing;
                        this._fieldExternalLinks.ListSwapping += this.OnExternalLinksSwapping;
                        this._fieldExternalLinks.ListMoving += this.OnExternalLinksMoving;
                    }
                    if ((data.ExternalLinks != null)) {
                        foreach (var item in data.ExternalLinks) {
                            // Each snapshot item is turned into an ExternalLink proxy, obtained or
                            // created by the helper with this list as its owner, then appended
                            // with -1L as its record OID.
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink server = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(this.SessionInstance, item, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadWizardFormat_m_spExternalLinks, false);
                            this._fieldExternalLinks.AddInternal(server, -1L);
                        }
                    }
                }
                else {
                    if ((data.ExternalLinks != null)) {
                        // The helper maps zero-based positions in the incoming list to existing
                        // proxies that can be reused. The loop below counts positions the same
                        // way.
                        System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> matchedObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(this._fieldExternalLinks, data.ExternalLinks);
                        System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> newList = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(data.ExternalLinks.Count);
                        int i = 0;
                        foreach (var item in data.ExternalLinks) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink server = null;
                            // The int position is widened to long for the lookup in the
                            // dictionary.
                            if (matchedObjects.ContainsKey(i)) {
                                server = matchedObjects[i];
                                // A matched proxy is refreshed from the item at its new position
                                // instead of being replaced, so references to that instance held
                                // elsewhere see the new data.
                                server.LoadData(item);
                            }
                            else {
                                server = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(this.SessionInstance, item, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadWizardFormat_m_spExternalLinks, false);
                            }
                            // newList follows the snapshot's order exactly. For example, three
                            // items where only position 1 matched give [created, reused, created].
                            newList.Add(server);
                            i = (i + 1);
                        }
                        // SyncInternal brings the proxy's contents in line with newList in one
                        // step.
                        this._fieldExternalLinks.SyncInternal(newList);
                    }
                    else {
                        // A null list in the snapshot empties the local list.
                        this._fieldExternalLinks.ClearInternal();
                    }
                }
                // IllegalChars is reconciled the same way as Comments, but with string keys and
                // its own association id and handlers.
                if ((this._fieldIllegalChars == null)) {
                    System.Collections.Generic.List<bool> list = new System.Collections.Generic.List<bool>();
                    list.Add(false);
                    if (this.IsResourceObject) {
                        this._fieldIllegalChars = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, string>(this.SessionInstance, this, false, list);
                    }
                    else {
                        this._fieldIllegalChars = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, string>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadWizardFormat_m_spIllegalChars, false, list);
                        this._fieldIllegalChars.DictionaryAdding += this.OnIllegalCharsAdding;
                        this._fieldIllegalChars.DictionaryRemoving += this.OnIllegalCharsRemoving;
                        this._fieldIllegalChars.DictionaryClearing += this.OnIllegalCharsClearing;
                    }
                    // On first load, every incoming entry is added along with its record OID.
                    if ((data.IllegalChars_CR_Long != null)) {
                        foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<long, string>> entry in data.IllegalChars_CR_Long) {
                            string key = entry.Key;
                            string name = entry.Value.Value;
                            long oid = entry.Value.Key;
                            this._fieldIllegalChars.AddInternal(key, name, oid);
                        }
                    }
                }
                else {
                    if ((data.IllegalChars_CR_Long != null)) {
                        // Keys returned here are removed at the end unless the loop below re-adds
                        // them.
                        System.Collections.Generic.List<string> ItemsToBeRemoved = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple<string, string, string, string>(ref this._fieldIllegalChars, data.IllegalChars_CR_Long);
                        foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<long, string>> entry in data.IllegalChars_CR_Long) {
                            string key = entry.Key;
                            string name = entry.Value.Value;
                            long oid = entry.Value.Key;
                            // An entry whose key and record OID already match is kept.
                            if (!this._fieldIllegalChars.ContainsCollectionRecord(key, oid)) {
                                if (this._fieldIllegalChars.ContainsKey(key)) {
                                    this._fieldIllegalChars.RemoveInternal(key);
                                    // The key is re-added next, so it is taken off the removal
                                    // list to keep the final loop from deleting it.
                                    ItemsToBeRemoved.Remove(key);
                                }
                                this._fieldIllegalChars.AddInternal(key, name, oid);
                            }
                        }
                        foreach (string key in ItemsToBeRemoved) {
                            this._fieldIllegalChars.RemoveInternal(key);
                        }
                    }
                    else {
                        // A null dictionary in the snapshot clears the local one.
                        this._fieldIllegalChars.ClearInternal();
                    }
                }
                // SystemIllegalChars repeats the same reconciliation with its own association id
                // and handlers.
                if ((this._fieldSystemIllegalChars == null)) {
                    System.Collections.Generic.List<bool> list = new System.Collections.Generic.List<bool>();
                    list.Add(false);
                    if (this.IsResourceObject) {
                        this._fieldSystemIllegalChars = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, string>(this.SessionInstance, this, false, list);
                    }
                    else {
                        this._fieldSystemIllegalChars = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, string>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadWizardFormat_m_spSystemIllegalChars, false, list);
                        this._fieldSystemIllegalChars.DictionaryAdding += this.OnSystemIllegalCharsAdding;
                        this._fieldSystemIllegalChars.DictionaryRemoving += this.OnSystemIllegalCharsRemoving;
                        this._fieldSystemIllegalChars.DictionaryClearing += this.OnSystemIllegalCharsClearing;
                    }
                    if ((data.SystemIllegalChars_CR_Long != null)) {
                        foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<long, string>> entry in data.SystemIllegalChars_CR_Long) {
                            string key = entry.Key;
                            string name = entry.Value.Value;
                            long oid = entry.Value.Key;
                            this._fieldSystemIllegalChars.AddInternal(key, name, oid);
                        }
                    }
                }
                else {
                    if ((data.SystemIllegalChars_CR_Long != null)) {
                        // Same removal-list scheme as for IllegalChars.
                        System.Collections.Generic.List<string> ItemsToBeRemoved = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple<string, string, string, string>(ref this._fieldSystemIllegalChars, data.SystemIllegalChars_CR_Long);
                        foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<long, string>> entry in data.SystemIllegalChars_CR_Long) {
                            string key = entry.Key;
                            string name = entry.Value.Value;
                            long oid = entry.Value.Key;
                            if (!this._fieldSystemIllegalChars.ContainsCollectionRecord(key, oid)) {
                                if (this._fieldSystemIllegalChars.ContainsKey(key)) {
                                    this._fieldSystemIllegalChars.RemoveInternal(key);
                                    // Keeps the re-added key safe from the final removal loop.
                                    ItemsToBeRemoved.Remove(key);
                                }
                                this._fieldSystemIllegalChars.AddInternal(key, name, oid);
                            }
                        }
                        foreach (string key in ItemsToBeRemoved) {
                            this._fieldSystemIllegalChars.RemoveInternal(key);
                        }
                    }
                    else {
                        // A null dictionary in the snapshot clears the local one.
                        this._fieldSystemIllegalChars.ClearInternal();
                    }
                }
                // Only the id of the mapping rules object is stored. The cached reference is then
                // cleared so that no object resolved for the previous id is kept.
                this._fieldMappingRulesId.SetOID(data.MappingRules_Long, this.SessionInstance);
                this._fieldMappingRules = null;
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.CadWizardFormat);
                // Called once every field and collection is in place and before IsLoaded turns
                // true, so it sees the fully loaded state.
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        
        /// <override/>
        internal override void ReloadInitialize() {
            // A single attempt by OID. Unlike Reload, there is no liveness check and no retry, and
            // any exception, including communication errors, is logged and rethrown.
            try {
                lock (this.LockObject) {
                    // Fetches by the current OID and loads inside the same lock that LoadData
                    // takes again.
                    var data = this.GetChannel().LoadNi_Long(this.OID_Long);
                    this.LoadData(data);
                    this.SessionInstance.IsServiceAlive = true;
                }
            }
            catch (System.Exception ex) {
                Logger.DoLog("CadWizardFormat.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <override/>
        public override void Reload() {
            // Same retry scheme as Load, but it fetches by this object's OID and runs inside a
            // logging context scope named Reload.
            using (var scope = new Log4NetRuntimeContextScope("Reload")) {
                int SPI_LocalRetries = 0;
                lock (this.LockObject) {
                    while (SPI_LocalRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            // Check if Service is alive (Connected)
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                // Try to reconnect
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref SPI_LocalRetries);
                            }
                            else {
                                // LoadNi_Long looks the object up by its current OID. LoadData may
                                // then replace that OID if the snapshot carries a negative OID
                                // found in MapOids.
                                var data = this.GetChannel().LoadNi_Long(this.OID_Long);
                                this.LoadData(data);
                                this.SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref SPI_LocalRetries, exception, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref SPI_LocalRetries, exception, this.SessionInstance);
                        }
                        catch (System.Exception exception) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Handles the collection changing
        /// </summary>
        /// <returns>
        ///    OID of changed object or OID of transmitted notification or -1
        /// </returns>
        private long OnCommentsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
            // Sends a new comment entry to the server inside a transaction and returns the OID the
            // server gives back to the proxy that raised the event.
            using (var scope = new Log4NetRuntimeContextScope("OnCommentsAdding")) {
                long returnedOid = -1;
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    lock (this.LockObject) {
                        // The key and value are cast to int and string. An entry of other types
                        // throws before the server is called.
                        returnedOid = this.GetChannel().CommentsAdd2_Long(this.OID_Long, ((int)(args.Key)), ((string)(args.Value)));
                    }
                    // Commit is reached only if the server call returned. On an exception, the
                    // scope is disposed without commit.
                    transaction.Commit();
                }
                return returnedOid;
            }
        }
        
        /// <summary>
        /// Handles the collection changing
        /// </summary>
        /// <returns>
        ///    OID of changed object or OID of transmitted notification or -1
        /// </returns>
        private long OnCommentsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
            using (var scope = new Log4NetRuntimeContextScope("OnCommentsRemoving")) {
                long returnedOid = -1;
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    lock (this.LockObject) {
                        // The server removes by key. No OID comes back, so the handler returns -1.
                        this.GetChannel().CommentsRemove_Long(this.OID_Long, ((int)(args.Key)));
                    }
                    transaction.Commit();
                }
                return returnedOid;
            }
        }
        
        /// <summary>
        /// Handles the collection clearing
        /// </summary>
        /// <returns>
        ///    OID of changed object or OID of transmitted notification or -1
        /// </returns>
        private long OnCommentsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
            using (var scope = new Log4NetRuntimeContextScope("OnCommentsClearing")) {
                long returnedOid = -1;
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    lock (this.LockObject) {
                        // The server clears all comments of this object. The handler returns -1.
                        this.GetChannel().CommentsClear_Long(this.OID_Long);
                    }
                    transaction.Commit();
                }
                return returnedOid;
            }
        }
        
        /// <summary>
        /// Handles the collection changing
        /// </summary>
        /// <returns>
        ///    OID of changed object or OID of transmitted notification or -1
        /// </returns>
        private long OnExternalLinksAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            using (var scope = new Log4NetRuntimeContextScope("OnExternalLinksAdding")) {
                long returnedOid = -1;
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    // The added item is checked against this object's session before anything is
                    // sent.
                    this.ValidateObjectSessionInstances(args.Item);
                    lock (this.LockObject) {
                        // Only the added item's OID is sent, wrapped as a nullable long. The cast
                        // throws if the item is not an ExternalLink.
                        this.GetChannel().ExternalLinksAdd_Long(this.OID_Long, new System.Nullable<long>(((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink)(args.Item)).OID_Long));
                    }
                    transaction.Commit();
                }
                return returnedOid;
            }
        }
        
        /// <summary>
        /// Handles the collection changing
        /// </summary>
        /// <returns>
        ///    OID of changed object or OID of transmitted notification or -1
        /// </returns>
        private long OnExternalLinksRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            using (var scope = new Log4NetRuntimeContextScope("OnExternalLinksRemoving")) {
                long returnedOid = -1;
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    lock (this.LockObject) {
                        // The server removes by position rather than OID. The index comes from the
                        // ExternalLinks property at the moment this handler runs.
                        this.GetChannel().ExternalLinksRemove_Long(this.OID_Long, this.ExternalLinks.IndexOf(((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink)(args.Item))));
                    }
                    transaction.Commit();
                }
                return returnedOid;
            }
        }
        
        /// <summary>
        /// Handles the collection clearing
        /// </summary>
        /// <returns>
        ///    OID of changed object or OID of transmitted notification or -1
        /// </returns>
        private long OnExternalLinksClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            using (var scope = new Log4NetRuntimeContextScope("OnExternalLinksClearing")) {
                long returnedOid = -1;
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    lock (this.LockObject) {
                        // Clears every external link of this object on the server. The handler
                        // returns -1.
                        this.GetChannel().ExternalLinksClear_Long(this.OID_Long);
                    }
                    transaction.Commit();
                }
                return returnedOid;
            }
        }
        
        /// <summary>
        /// Handles the collection changing
        /// </summary>
        /// <returns>
        ///    OID of changed object or OID of transmitted notification or -1
        /// </returns>
        private long OnExternalLinksSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            using (var scope = new Log4NetRuntimeContextScope("OnExternalLinksSwapping")) {
                long returnedOid = -1;
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    lock (this.LockObject) {
                        // Value1 and Value2 from the change args are forwarded unchanged to the
                        // server's swap call.
                        this.GetChannel().ExternalLinksSwap_Long(this.OID_Long, args.Value1, args.Value2);
                    }
                    transaction.Commit();
                }
                return returnedOid;
            }
        }
        
        /// <summary>
        /// Handles the collection changing
        /// </summary>
        /// <returns>
        ///    OID of changed object or OID of transmitted notification or -1
        /// </returns>
        private long OnExternalLinksMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            using (var scope = new Log4NetRuntimeContextScope("OnExternalLinksMoving")) {
                long returnedOid = -1;
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    lock (this.LockObject) {
                        // Value1 and Value2 are forwarded unchanged to the server's move call. The
                        // handler returns -1.
                        this.GetChannel().ExternalLinksMove_Long(this.OID_Long, args.Value1, args.Value2);
                    }
                    transaction.Commit();
                }
                return returnedOid;
            }
        }
        
        /// <summary>
        /// Handles the collection changing
        /// </summary>
        /// <returns>
        ///    OID of changed object or OID of transmitted notification or -1
        /// </returns>
        private long OnIllegalCharsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
            using (var scope = new Log4NetRuntimeContextScope("OnIllegalCharsAdding")) {
                long returnedOid = -1;
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    lock (this.LockObject) {
                        // Both key and value are cast to string. The OID from the server's add
                        // call is returned to the raising proxy.
                        returnedOid = this.GetChannel().IllegalCharsAdd2_Long(this.OID_Long, ((string)(args.Key)), ((string)(args.Value)));
                    }
                    transaction.Commit();
                }
                return returnedOid;
            }
        }
        
        /// <summary>
        /// Handles the collection changing
        /// </summary>
        /// <returns>
        ///    OID of changed object or OID of transmitted notification or -1
        /// </returns>
        private long OnIllegalCharsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
            using (var scope = new Log4NetRuntimeContextScope("OnIllegalCharsRemoving")) {
                long returnedOid = -1;
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    lock (this.LockObject) {
                        // The server removes by string key. The handler returns -1.
                        this.GetChannel().IllegalCharsRemove_Long(this.OID_Long, ((string)(args.Key)));
                    }
                    transaction.Commit();
                }
                return returnedOid;
            }
        }
        
        /// <summary>
        /// Handles the collection clearing
        /// </summary>
        /// <returns>
        ///    OID of changed object or OID of transmitted notification or -1
        /// </returns>
        private long OnIllegalCharsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
            using (var scope = new Log4NetRuntimeContextScope("OnIllegalCharsClearing")) {
                long returnedOid = -1;
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    lock (this.LockObject) {
                        // Clears every illegal-character entry of this object on the server. The
                        // handler returns -1.
                        this.GetChannel().IllegalCharsClear_Long(this.OID_Long);
                    }
                    transaction.Commit();
                }
                return returnedOid;
            }
        }
        
        /// <summary>
        /// Handles the collection changing
        /// </summary>
        /// <returns>
        ///    OID of changed object or OID of transmitted notification or -1
        /// </returns>
        private long OnSystemIllegalCharsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
            using (var scope = new Log4NetRuntimeContextScope("OnSystemIllegalCharsAdding")) {
                long returnedOid = -1;
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    lock (this.LockObject) {
                        // Same as the IllegalChars add, against the system list. The server's OID
                        // is returned after commit.
                        returnedOid = this.GetChannel().SystemIllegalCharsAdd2_Long(this.OID_Long, ((string)(args.Key)), ((string)(args.Value)));
                    }
                    transaction.Commit();
                }
                return returnedOid;
            }
        }
    }
}
