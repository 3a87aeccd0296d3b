/*
 * Keeps a client-side NozzleType proxy in step with the server. LoadData copies a server data
 * object into cached fields under LockObject. It also reconciles three child objects, a comments
 * dictionary and an external-links list with what the server sent. Reload and ReloadInitialize
 * fetch fresh data through GetChannel().LoadNi and pass it to LoadData. Once the collections
 * exist, the private On… handlers forward each local collection edit to the server inside a
 * TransactionScope. The property setters write to the server first, record the old value with
 * RollbackManager, and only then change the cached field, all under SessionInstance's shared
 * service-alive and retry state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ArchitectureTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using BusinessTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class NozzleType
    {
        internal void LoadData(Data.NozzleType data)
        {
            // The whole load runs under LockObject, so another thread taking the same lock never
            // sees a half-filled object. LoadData is called recursively on child objects, but
            // those are separate instances.
            lock (LockObject)
            {
                Logger.DoLog("Loading NozzleType with OID: {0}", data.OID);
                // An already loaded resource object is never refreshed. Non-resource objects are
                // reloaded every time, even when IsLoaded is already true.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // IsLoaded stays false until the final line. If any step below throws, the object
                // is left marked as not loaded.
                IsLoaded = false;
                // A negative OID with an entry in SessionInstance.MapOids is swapped for its
                // mapped value. The swap is written back into data, so base.LoadData and the cache
                // below both see the mapped OID. A negative OID with no entry is used as is.
                if (data.OID < 0 && SessionInstance.MapOids.ContainsKey(data.OID))
                {
                    data.OID = SessionInstance.MapOids[data.OID];
                }
                SetOid(data.OID);
                base.LoadData(data);
                // The object is registered in the session cache under its final OID before the
                // fields are filled.
                SessionInstance.ObjectCache.AddNamedObject(OID, this);

                // Integer fields from the wire are cast straight to enums. A C# cast does not
                // check that the number matches a defined member, so unknown values pass through
                // unchanged.
                _fieldSort = (BusinessTypes.NozzleSort)data.Sort_Int;
                _fieldTypeRingColor = data.TypeRingColor;
                _fieldSortRingColor = data.SortRingColor;
                _fieldMaterial = (BusinessTypes.NozzleMaterial)data.Material_Int;
                _fieldConcave = data.Concave;
                _fieldConcaveDiameter = data.ConcaveDiameter;
                _fieldConcaveWidth = data.ConcaveWidth;
                _fieldFlatDiameter = data.FlatDiameter;
                _fieldVacuumCrossSection = data.VacuumCrossSection;
                _fieldMCNumber = data.MCNumber;
                _fieldMaxVacOpen = data.MaxVacOpen;
                _fieldMinVacDiff = data.MinVacDiff;
                _fieldCubicVac = data.CubicVac;
                _fieldNonCubicVac = data.NonCubicVac;
                _fieldVacTolLeaky = data.VacTolLeaky;
                _fieldVacTolDirty = data.VacTolDirty;
                _fieldSupports0201 = data.Supports0201;
                _fieldBaseTypeID = (BusinessTypes.ResourceIDs)data.BaseTypeID_Int;
                _fieldMaxDiameter = data.MaxDiameter;
                _fieldRealHeight = data.RealHeight;
                _fieldCanHandleSmallForces = data.CanHandleSmallForces;
                _fieldIsLowForce = data.IsLowForce;
                _fieldForceContactlessPickup = data.ForceContactlessPickup;
                _fieldSupports01005 = data.Supports01005;
                _fieldMass = data.Mass;
                _fieldComponentAdhesionCoefficient = data.ComponentAdhesionCoefficient;
                _fieldDpMomentOfInertia = data.DpMomentOfInertia;
                _fieldRotationSymetryAxisAngle = (BusinessTypes.RotationSymetryAxisAngle)data.RotationSymetryAxisAngle_Int;
                _fieldIdScan = data.IdScan;
                _fieldScanId = data.ScanId;
                _fieldSupports03015 = data.Supports03015;
                _fieldHasAdvancedSettings = data.HasAdvancedSettings;
                _fieldIsMechanicalGripper = data.IsMechanicalGripper;
                _fieldSoftTouch = data.SoftTouch;
                _fieldAllowedMaximumForce = data.AllowedMaximumForce;
                _fieldNominalHeight = data.NominalHeight;
                _fieldNozzleMeasureModeVacuum = (BusinessTypes.NozzleMeasureMode)data.NozzleMeasureModeVacuum_Int;
                _fieldNozzleMeasureModeHeight = (BusinessTypes.NozzleMeasureMode)data.NozzleMeasureModeHeight_Int;
                _fieldRejectPossible = data.RejectPossible;

                // The existing child is reused and refreshed in place only if both its OID and its
                // object type match the incoming data. Otherwise a proxy is fetched or created for
                // this association, replacing the reference. A null in the data drops the child.
                if (data.CrossSection != null)
                {
                    if (_fieldCrossSection != null
                        && _fieldCrossSection.OID == data.CrossSection.OID
                        && (int)_fieldCrossSection.ObjectType == data.CrossSection.ObjectType_Int)
                    {
                        _fieldCrossSection.LoadData(data.CrossSection);
                    }
                    else
                    {
                        _fieldCrossSection = ObjectInstanceHelper.GetOrCreateNonserver<Data.NozzleCrossSection, NozzleCrossSection>(
                            SessionInstance, data.CrossSection, this, ProxyTypes.AssociationId.NozzleType_m_spCrossSection, false);
                    }
                }
                else
                {
                    _fieldCrossSection = null;
                }

                // On first load the dictionary is built. Resource objects get one without an
                // association id and without change handlers, so edits to it are never forwarded
                // to the server. The single-false options list is passed to both constructors
                // unchanged.
                if (_fieldComments == null)
                {
                    List<bool> options = new List<bool>();
                    options.Add(false);
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, options);
                    }
                    else
                    {
                        _fieldComments = new DictionaryProxy<int, string>(
                            SessionInstance, this, ProxyTypes.AssociationId.NozzleType_m_spComments, false, options);
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }
                    // Each Comments_CR entry maps a dictionary key to a pair of record id (Key)
                    // and comment text (Value). AddInternal takes them in key, text, record id
                    // order. A null Comments_CR leaves the new dictionary empty.
                    if (data.Comments_CR != null)
                    {
                        foreach (KeyValuePair<int, KeyValuePair<int, string>> record in data.Comments_CR)
                        {
                            _fieldComments.AddInternal(record.Key, record.Value.Value, record.Value.Key);
                        }
                    }
                }
                else if (data.Comments_CR != null)
                {
                    // Reconciling an existing dictionary: keys listed by the helper are deleted
                    // only after every incoming record has been applied.
                    List<int> staleKeys = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR);
                    foreach (KeyValuePair<int, KeyValuePair<int, string>> record in data.Comments_CR)
                    {
                        int key = record.Key;
                        string comment = record.Value.Value;
                        int recordId = record.Value.Key;
                        // A key whose record id already matches is left untouched. For example,
                        // suppose key 1 holds record 10 and the data brings key 1 with record 15.
                        // Then ContainsCollectionRecord(1, 15) is false and ContainsKey(1) is
                        // true. The old entry is removed, 1 is struck from staleKeys, and key 1 is
                        // re-added with record 15.
                        if (!_fieldComments.ContainsCollectionRecord(key, recordId))
                        {
                            if (_fieldComments.ContainsKey(key))
                            {
                                _fieldComments.RemoveInternal(key);
                                // Without this removal the final loop could delete the entry that
                                // was just re-added under the same key.
                                staleKeys.Remove(key);
                            }
                            _fieldComments.AddInternal(key, comment, recordId);
                        }
                    }
                    foreach (int key in staleKeys)
                    {
                        _fieldComments.RemoveInternal(key);
                    }
                }
                else
                {
                    // The server sent no comments, so every local entry is dropped. ClearInternal
                    // is used, so OnCommentsClearing is not triggered.
                    _fieldComments.ClearInternal();
                }

                // Same reuse rule as for the cross section: refresh in place only when OID and
                // object type both match, otherwise fetch or create, and null clears.
                if (data.InterferingOutline != null)
                {
                    if (_fieldInterferingOutline != null
                        && _fieldInterferingOutline.OID == data.InterferingOutline.OID
                        && (int)_fieldInterferingOutline.ObjectType == data.InterferingOutline.ObjectType_Int)
                    {
                        _fieldInterferingOutline.LoadData(data.InterferingOutline);
                    }
                    else
                    {
                        _fieldInterferingOutline = ObjectInstanceHelper.GetOrCreateNonserver<Data.RotationSymetricOutline, RotationSymetricOutline>(
                            SessionInstance, data.InterferingOutline, this, ProxyTypes.AssociationId.NozzleType_m_spInterferingOutline, false);
                    }
                }
                else
                {
                    _fieldInterferingOutline = null;
                }

                // As with comments, a resource object's list has no association id and no
                // handlers. Only non-resource lists forward add, remove, clear, swap and move to
                // the server.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(
                            SessionInstance, this, ProxyTypes.AssociationId.NozzleType_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }
                    if (data.ExternalLinks != null)
                    {
                        foreach (Data.ExternalLink linkData in data.ExternalLinks)
                        {
                            // New links get the list proxy itself, cast to IObject, as their
                            // parent rather than this NozzleType.
                            ExternalLink link = ObjectInstanceHelper.GetOrCreateNonserver<Data.ExternalLink, ExternalLink>(
                                SessionInstance, linkData, (IObject)_fieldExternalLinks, ProxyTypes.AssociationId.NozzleType_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(link, -1);
                        }
                    }
                }
                else if (data.ExternalLinks != null)
                {
                    // The helper yields existing link objects keyed by their position in the
                    // incoming data. For example, with three incoming links and a map holding
                    // indexes 0 and 2, those two are reloaded in place and only index 1 is fetched
                    // or created.
                    Dictionary<int, ExternalLink> existingLinks = CollectionHelper.GetNewIndexesAndObjects<Data.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                    // The full ordered list is built first and handed to SyncInternal in one call,
                    // so the proxy list ends in the server's order.
                    List<ExternalLink> links = new List<ExternalLink>(data.ExternalLinks.Count);
                    int index = 0;
                    foreach (Data.ExternalLink linkData in data.ExternalLinks)
                    {
                        ExternalLink link;
                        if (existingLinks.ContainsKey(index))
                        {
                            link = existingLinks[index];
                            link.LoadData(linkData);
                        }
                        else
                        {
                            link = ObjectInstanceHelper.GetOrCreateNonserver<Data.ExternalLink, ExternalLink>(
                                SessionInstance, linkData, (IObject)_fieldExternalLinks, ProxyTypes.AssociationId.NozzleType_m_spExternalLinks, false);
                        }
                        links.Add(link);
                        index++;
                    }
                    _fieldExternalLinks.SyncInternal(links);
                }
                else
                {
                    // The server sent no links, so the local list is emptied without calling the
                    // server.
                    _fieldExternalLinks.ClearInternal();
                }

                // Same reuse-or-replace rule as the other child objects; null clears the
                // reference.
                if (data.AdvancedSettings != null)
                {
                    if (_fieldAdvancedSettings != null
                        && _fieldAdvancedSettings.OID == data.AdvancedSettings.OID
                        && (int)_fieldAdvancedSettings.ObjectType == data.AdvancedSettings.ObjectType_Int)
                    {
                        _fieldAdvancedSettings.LoadData(data.AdvancedSettings);
                    }
                    else
                    {
                        _fieldAdvancedSettings = ObjectInstanceHelper.GetOrCreateNonserver<Data.AdvancedNozzleSettings, AdvancedNozzleSettings>(
                            SessionInstance, data.AdvancedSettings, this, ProxyTypes.AssociationId.NozzleType_m_spAdvancedSettings, false);
                    }
                }
                else
                {
                    _fieldAdvancedSettings = null;
                }

                // The object type is set and OnLoadDataComplete runs before IsLoaded becomes true.
                // Code in that hook therefore still sees IsLoaded as false.
                UpdateObjectType(ProxyTypes.ObjectType.NozzleType);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Single attempt with no retry and no alive check. Any failure, communication errors
        /// included, is logged and rethrown.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                Data.NozzleType data = GetChannel().LoadNi(OID);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleType.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Retries up to MaxNumberOfRetryAttempts. The counter is never increased here; only the
        /// helpers that take it by ref can move it, so ending the loop depends on them. If the
        /// attempts run out, the method returns without loading and without throwing.
        /// </summary>
        public override void Reload()
        {
            int attempt = 0;
            while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // While the service is marked down, and the session is not initializing, this
                    // pass only probes the service and loads nothing. The next pass tries the
                    // load.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                    }
                    else
                    {
                        Data.NozzleType data = GetChannel().LoadNi(OID);
                        LoadData(data);
                        // A successful round trip marks the service alive again, so later calls
                        // skip the probe.
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (CommunicationException ex)
                {
                    // CommunicationException and SocketException go to the shared handler and may
                    // lead to another pass. Any other exception ends the loop at once.
                    ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("NozzleType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Forwards a dictionary add to the server and returns the server's result from
        /// CommentsAdd2. Commit is reached only if the channel call returns. If it throws, the
        /// scope is disposed without commit and the exception propagates.
        /// </summary>
        private int OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            int result;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                result = GetChannel().CommentsAdd2(OID, (int)args.Key, (string)args.Value);
                scope.Commit();
            }
            return result;
        }

        /// <summary>
        /// Forwards a key removal. The fixed return value of -1 is handed back to the dictionary
        /// proxy.
        /// </summary>
        private int OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().CommentsRemove(OID, (int)args.Key);
                scope.Commit();
            }
            return -1;
        }

        /// <summary>
        /// Clears all comments on the server for this OID. Like removal, it returns -1.
        /// </summary>
        private int OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().CommentsClear(OID);
                scope.Commit();
            }
            return -1;
        }

        private int OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // The item's session is checked before its OID is sent, so a link from another
                // session fails before any server call is made.
                ValidateObjectSessionInstances(args.Item);
                GetChannel().ExternalLinksAdd(OID, ((ExternalLink)args.Item).OID);
                scope.Commit();
            }
            return -1;
        }

        private int OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // The server receives the link's position, not its OID. That position is looked up
                // with IndexOf on ExternalLinks when the event is raised, so it reflects the
                // list's contents at that moment.
                GetChannel().ExternalLinksRemove(OID, ExternalLinks.IndexOf((ExternalLink)args.Item));
                scope.Commit();
            }
            return -1;
        }

        private int OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksClear(OID);
                scope.Commit();
            }
            return -1;
        }

        /// <summary>
        /// Value1 and Value2 are passed through unchanged as the two positions to swap.
        /// </summary>
        private int OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksSwap(OID, args.Value1, args.Value2);
                scope.Commit();
            }
            return -1;
        }

        /// <summary>
        /// Value1 and Value2 are passed through unchanged to the server's move call.
        /// </summary>
        private int OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksMove(OID, args.Value1, args.Value2);
                scope.Commit();
            }
            return -1;
        }

        [DefaultValue(BusinessTypes.NozzleSort.Undefined)]
        [Documentation("Categorizes nozzles by series (e.g., 7xx [Revolver 12 and 6], 8xx[Revolver 6], 4xx [IC], and so on).  Useful for putting nozzles into nozzle changers. Default: NS_UNDEFINED")]
        [Model(true)]
        public BusinessTypes.NozzleSort Sort
        {
            get
            {
                return _fieldSort;
            }
            set
            {
                // On a resource object the setter only logs a warning and returns. The value is
                // not changed and no exception is raised.
                if (IsResourceObject)
                {
                    Logger.DoLog("NozzleType.Sort: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // An unchanged value skips the server call, the rollback entry and the
                // transaction.
                if (_fieldSort.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    // Same retry scheme as Reload: the helpers that take attempt by ref advance
                    // it, and other exceptions are logged and rethrown.
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            }
                            else
                            {
                                // The server is written first. The rollback entry records the old
                                // cached value and the field is updated only after the call
                                // succeeds. If the call throws, the cache keeps its previous
                                // value.
                                GetChannel().set_Sort_Int(OID, (int)value);
                                RollbackManager.Set(_fieldSort, ProxyTypes.PropertyId.NozzleType_Sort, this);
                                _fieldSort = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NozzleType:ProxyBizTypes.NozzleSort Sort: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit also runs when the loop ends because attempts ran out without a
                    // successful write. In that case the field is unchanged and no rollback entry
                    // was recorded.
                    scope.Commit();
                }
            }
        }

        [Documentation("New nozzles (7xx, 9xx, and 8xx) have two color rings, which enable users to distinguish between different nozzles.  Use this property for depicting nozzle type color in SIPLACE Pro Desk. 1: Nozzle size color identifier2: Nozzle type color identifier(Each different Nozzle of a certain type (like 7xx or 8xx) has a unique color. So you can either distinguish a nozzle name by it's type color or it's measurements. The type color is the first ring near the upper end of a nozzle towards the head.)")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(ArchitectureTypes.PropertyType.Primitive)]
        public Color TypeRingColor
        {
            get
            {
                return _fieldTypeRingColor;
            }
            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog("NozzleType.TypeRingColor: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // Color.Equals compares name and known-color state as well as ARGB. A named color
                // and an identical ARGB color count as different and still cause a server write.
                if (_fieldTypeRingColor.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            }
                            else
                            {
                                // Server write, then rollback record of the old color, then cache
                                // update, in the same order as Sort.
                                GetChannel().set_TypeRingColor(OID, value);
                                RollbackManager.Set(_fieldTypeRingColor, ProxyTypes.PropertyId.NozzleType_TypeRingColor, this);
                                _fieldTypeRingColor = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NozzleType:System.Drawing.Color TypeRingColor: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // The transaction is committed after the loop whether the write succeeded or
                    // the attempts ran out.
                    scope.Commit();
                }
            }
        }

        [Documentation("New nozzles (7xx, 9xx, and 8xx) have two color rings, which enable users to distinguish between different nozzles.  Use this property for depicting nozzle size color in SIPLACE Pro Desk. Default: RGB(0,0,0) 1: Nozzle size color identifier2: Nozzle type color identifier(Each Nozzle family is of a certain type (like 7xx or 8xx) plus a certain material (72x, 73x). Both information together are assigned to a ring color. The ring color is the second ring near the point of a nozzle where the component will be taken. People from constructional department call it 'family color'.)")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(ArchitectureTypes.PropertyType.Primitive)]
        public Color SortRingColor
        {
            get
            {
                return _fieldSortRingColor;
            }
            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog("NozzleType.SortRingColor: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // Same equality rule as TypeRingColor: a different color name or known-color state
                // alone is enough to trigger a write.
                if (_fieldSortRingColor.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            }
                            else
                            {
                                // Server first, then rollback record of the previous
                                // SortRingColor, then the field. A failed call leaves the cached
                                // color untouched.
                                GetChannel().set_SortRingColor(OID, value);
                                RollbackManager.Set(_fieldSortRingColor, ProxyTypes.PropertyId.NozzleType_SortRingColor, this);
                                _fieldSortRingColor = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NozzleType:System.Drawing.Color SortRingColor: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed after the retry loop whether or not the write went through.
                    scope.Commit();
                }
            }
        }
    }
}
