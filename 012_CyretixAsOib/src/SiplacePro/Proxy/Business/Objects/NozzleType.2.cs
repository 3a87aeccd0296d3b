/*
 * Keeps a client-side nozzle type in step with a remote service. LoadData copies a service data
 * contract into local fields under a lock. It updates child objects in place when they match and
 * otherwise gets or creates them, and it reconciles the comments dictionary and the external links
 * list. Reload and ReloadInitialize fetch the contract by OID over the channel and pass it to
 * LoadData. The collection change handlers and the property setters send each local edit to the
 * service inside a TransactionScope, and a setter changes its field only after the remote call
 * succeeds. Resource objects are read-only: their setters return early and their collections get
 * no change handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Resources;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Proxy.Excel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.MetaModel.Architecture.Attributes;
using Cyretix.As.Oib.MetaModel.Architecture.Interfaces;
using Cyretix.As.Oib.MetaModel.Architecture.Types;
using Cyretix.As.Oib.MetaModel.Interfaces;
using Cyretix.As.Oib.SiplacePro.Common.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.TypeConverters;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Editors;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Resources;
using Cyretix.As.Oib.SiplacePro.Proxy.Rci;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.SiplacePro.Common.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Common.Architecture.Objects;
using Cyretix.As.Oib.MetaModel.Architecture.TypeConverters;
using Cyretix.As.Oib.SiplacePro.Common.Architecture.Attributes;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Messaging;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Messaging.MessageArgs;
using Cyretix.As.Oib.SiplacePro.Proxy.Main;
using NozzleTypeContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType;
using NozzleCrossSectionContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCrossSection;
using RotationSymetricOutlineContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricOutline;
using ExternalLinkContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink;
using NozzleContaminationScanContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleContaminationScan;
using AdvancedNozzleSettingsContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdvancedNozzleSettings;


/// <summary>
/// This namespace contains business objects and other definitions.
/// </summary>
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class NozzleType : ServerObjectBase, ICustomizableResourceObject
    {
        #region Object instantiation

        /// <summary>
        /// Initializes an instance of the object.
        /// </summary>
        /// <param name="data">Initialization data.</param>
        internal void LoadData(NozzleTypeContract data)
        {
            // The lock serializes concurrent loads, so the field assignments and the collection
            // reconciliation below never interleave for the same object.
            lock (LockObject)
            {
                Logger.DoLog("Loading NozzleType with OID: {0}", data.OID_Long);

                // We already loaded all data and object is named. Needs no update
                if (IsLoaded && IsResourceObject)
                    return;

                // IsLoaded stays false while fields are half-updated and becomes true only at the
                // end, so an exception anywhere below leaves the object marked not loaded.
                IsLoaded = false;

                //Temp bugfix replace OIDs
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                // The OID is set from the possibly remapped value. For example, a contract
                // carrying -5 with MapOids[-5] = 1234 makes this object, and its cache entry, use
                // 1234.
                SetOid(data.OID_Long);

                // The base load runs after SetOid, and the cache registration after both, so the
                // object is registered under its final OID.
                base.LoadData(data);
                // Registering under OID_Long lets later lookups by this OID resolve to this same
                // instance.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                // Enum fields are cast straight from the contract's integers with no range check,
                // so an undefined integer is kept as a raw enum value. The same applies to the
                // material, base type ID, measure modes and symmetry axis angle below.
                _fieldSort = (NozzleSort)data.Sort_Int;
                _fieldTypeRingColor = data.TypeRingColor;
                _fieldSortRingColor = data.SortRingColor;
                _fieldMaterial = (NozzleMaterial)data.Material_Int;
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
                _fieldBaseTypeID = (ResourceIDs)data.BaseTypeID_Int;
                _fieldMaxDiameter = data.MaxDiameter;
                _fieldRealHeight = data.RealHeight;
                _fieldCanHandleSmallForces = data.CanHandleSmallForces;
                _fieldIsLowForce = data.IsLowForce;
                _fieldNozzleMeasureModeHeight = (NozzleMeasureMode)data.NozzleMeasureModeHeight_Int;
                _fieldForceContactlessPickup = data.ForceContactlessPickup;
                _fieldSupports01005 = data.Supports01005;
                _fieldMass = data.Mass;
                _fieldComponentAdhesionCoefficient = data.ComponentAdhesionCoefficient;
                _fieldDpMomentOfInertia = data.DpMomentOfInertia;
                _fieldRotationSymetryAxisAngle = (RotationSymetryAxisAngle)data.RotationSymetryAxisAngle_Int;
                _fieldIdScan = data.IdScan;
                _fieldScanId = data.ScanId;
                _fieldSupports03015 = data.Supports03015;
                _fieldHasAdvancedSettings = data.HasAdvancedSettings;
                _fieldSoftTouch = data.SoftTouch;
                _fieldAllowedMaximumForce = data.AllowedMaximumForce;
                _fieldHighForceNozzleInterfaceClamping = data.HighForceNozzleInterfaceClamping;
                _fieldNominalHeight = data.NominalHeight;
                _fieldNozzleMeasureModeVacuum = (NozzleMeasureMode)data.NozzleMeasureModeVacuum_Int;
                _fieldRejectPossible = data.RejectPossible;
                _fieldIsMechanicalGripper = data.IsMechanicalGripper;

                // Single child objects follow one pattern. An existing child with the same OID and
                // object type is reloaded in place, so references callers already hold stay valid.
                // Otherwise the helper gets or creates one, owned by this object under the
                // association id. A null child in the contract clears the field.
                if (data.CrossSection != null)
                {
                    // Both the OID and the integer object type must match. An object with the same
                    // OID but a different type is replaced rather than reloaded.
                    if ((_fieldCrossSection != null) && (_fieldCrossSection.OID_Long == data.CrossSection.OID_Long) && ((int)_fieldCrossSection.ObjectType == data.CrossSection.ObjectType_Int))
                    {
                        _fieldCrossSection.LoadData(data.CrossSection);
                    }
                    else
                    {
                        _fieldCrossSection = ObjectInstanceHelper.GetOrCreateNonserver<NozzleCrossSectionContract, NozzleCrossSection>(SessionInstance, data.CrossSection, this, AssociationId.NozzleType_m_spCrossSection);
                    }
                }
                else
                {
                    _fieldCrossSection = null;
                }

                // The dictionary proxy is built only on the first load. Later loads reconcile the
                // existing proxy so its identity and its event subscriptions are kept.
                if (_fieldComments == null)
                {
                    List<bool> useDefault = new List<bool>();
                    useDefault.Add(false);

                    // Resource objects get a proxy without an association id and without handlers,
                    // so edits to their comments are not sent to the service.
                    if (this.IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<Int32, String>(SessionInstance, this, false, useDefault);
                    }
                    else
                    {
                        _fieldComments = new DictionaryProxy<Int32, String>(SessionInstance, this, AssociationId.NozzleType_m_spComments, false, useDefault);
                        // These handlers send each add, remove or clear to the service as it
                        // happens.
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }

                    // Each contract entry maps a comment key to a pair of collection record id and
                    // comment text.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
                        {
                            int key = kvp.Key;
                            string value = kvp.Value.Value;
                            long crId = kvp.Value.Key;

                            // On first load every contract entry is added together with its record
                            // id.
                            _fieldComments.AddInternal(key, value, crId);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {

                        // The helper supplies the candidate keys for removal. The loop below takes
                        // keys out of this list, and the final loop removes whatever remains.
                        List<int> toBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);

                        //Add missing key value records
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
                        {
                            int key = kvp.Key;
                            string value = kvp.Value.Value;
                            long crId = kvp.Value.Key;

                            // An entry whose key and record id both match is left untouched. For
                            // example, local {1: (10, "a")} against contract {1: (10, "a")} does
                            // nothing, while contract {1: (11, "b")} removes key 1 and re-adds it
                            // as "b" with record id 11.
                            if (!_fieldComments.ContainsCollectionRecord(key, crId))
                            {
                                if (_fieldComments.ContainsKey(key))
                                {
                                    _fieldComments.RemoveInternal(key);
                                   // The re-added key is taken off the removal list. Without this,
                                   // the last loop would delete the entry that was just added.
                                   toBeRemoved.Remove(key);
                                }
                                _fieldComments.AddInternal(key, value, crId);
                            }
                        }

                        //Remove additional key value records
                        foreach (int key in toBeRemoved)
                        {
                            // These are keys present locally that the reconciliation marked as
                            // absent from the contract.
                            _fieldComments.RemoveInternal(key);
                        }

                    }
                    else
                    {
                        // A contract with no comments empties the local dictionary.
                        _fieldComments.ClearInternal();
                    }
                }
                // The interfering outline uses the same rule: reload when OID and type match,
                // otherwise get or create, and null clears.
                if (data.InterferingOutline != null)
                {
                    if ((_fieldInterferingOutline != null) && (_fieldInterferingOutline.OID_Long == data.InterferingOutline.OID_Long) && ((int)_fieldInterferingOutline.ObjectType == data.InterferingOutline.ObjectType_Int))
                    {
                        _fieldInterferingOutline.LoadData(data.InterferingOutline);
                    }
                    else
                    {
                        _fieldInterferingOutline = ObjectInstanceHelper.GetOrCreateNonserver<RotationSymetricOutlineContract, RotationSymetricOutline>(SessionInstance, data.InterferingOutline, this, AssociationId.NozzleType_m_spInterferingOutline);
                    }
                }
                else
                {
                    _fieldInterferingOutline = null;
                }
                // The external links list proxy is also created once and reconciled on later
                // loads.
                if (_fieldExternalLinks == null)
                {
                    if (this.IsResourceObject)
                    {
                        // A resource object's list has no association id and no handlers, so its
                        // changes stay local.
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.NozzleType_m_spExternalLinks, false, false);
                        // The five handlers send each add, remove, clear, swap and move to the
                        // service.
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }

                    if (data.ExternalLinks != null)
                    {
                        foreach (ExternalLinkContract item in data.ExternalLinks)
                        {
                            // Each link's owner is the list proxy rather than this object, unlike
                            // the single child associations above.
                            ExternalLink newObject = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkContract, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.NozzleType_m_spExternalLinks);
                            _fieldExternalLinks.AddInternal(newObject, -1);
                        }
                    }
                }
                else if (data.ExternalLinks != null)
                {
                    // The helper maps positions in the incoming contract list to existing link
                    // objects that can be reused. The counter below walks those same positions.
                    Dictionary<long, ExternalLink> dictionary = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                    List<ExternalLink> newValues = new List<ExternalLink>(data.ExternalLinks.Count);
                    int index = 0;
                    foreach (ExternalLinkContract item in data.ExternalLinks)
                    {
                        ExternalLink result = null;
                        // A position with an existing object reloads that object in place, and
                        // other positions get or create a new one. For example, with contract [A,
                        // B] and A already known at position 0, A is reloaded and B is created.
                        if (dictionary.ContainsKey(index))
                        {
                            result = dictionary[index];
                            result.LoadData(item);
                        }
                        else
                        {
                            result = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkContract, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.NozzleType_m_spExternalLinks);
                        }
                        newValues.Add(result);
                        index++;
                    }
                    // The list is brought in line with newValues, which hold the contract's order.
                    _fieldExternalLinks.SyncInternal(newValues);
                }
                else
                {
                    // A null link list in the contract clears the local list.
                    _fieldExternalLinks.ClearInternal();
                }
                // The contamination scan child follows the same reuse-or-create rule.
                if (data.NozzleContaminationScan != null)
                {
                    if ((_fieldNozzleContaminationScan != null) && (_fieldNozzleContaminationScan.OID_Long == data.NozzleContaminationScan.OID_Long) && ((int)_fieldNozzleContaminationScan.ObjectType == data.NozzleContaminationScan.ObjectType_Int))
                    {
                        _fieldNozzleContaminationScan.LoadData(data.NozzleContaminationScan);
                    }
                    else
                    {
                        _fieldNozzleContaminationScan = ObjectInstanceHelper.GetOrCreateNonserver<NozzleContaminationScanContract, NozzleContaminationScan>(SessionInstance, data.NozzleContaminationScan, this, AssociationId.NozzleType_m_spNozzleContaminationScan);
                    }
                }
                else
                {
                    _fieldNozzleContaminationScan = null;
                }

                // The advanced settings child follows the same rule: reload on an OID and type
                // match, otherwise get or create, and null clears.
                if (data.AdvancedSettings != null)
                {
                    if ((_fieldAdvancedSettings != null) && (_fieldAdvancedSettings.OID_Long == data.AdvancedSettings.OID_Long) && ((int)_fieldAdvancedSettings.ObjectType == data.AdvancedSettings.ObjectType_Int))
                    {
                        _fieldAdvancedSettings.LoadData(data.AdvancedSettings);
                    }
                    else
                    {
                        _fieldAdvancedSettings = ObjectInstanceHelper.GetOrCreateNonserver<AdvancedNozzleSettingsContract, AdvancedNozzleSettings>(SessionInstance, data.AdvancedSettings, this, AssociationId.NozzleType_m_spAdvancedSettings);
                    }
                }
                else
                {
                    _fieldAdvancedSettings = null;
                }

                // The object type is set after all children are loaded.
                UpdateObjectType(ObjectType.NozzleType);

                // The completion hook receives the raw contract after every field and child has
                // been updated.
                OnLoadDataComplete(data);

                // This is reached only when every step above succeeded.
                IsLoaded = true;
            }
        }

        #endregion

        #region "Inherited methods"

        /// <summary>
        /// Reload this object's data.
        /// </summary>
        internal override void ReloadInitialize()
        {
            // Makes a single attempt with no retry loop. Any exception is logged and rethrown, and
            // the service is marked alive only after a successful load.
            try
            {
                // The full contract is fetched by this object's OID and applied through LoadData,
                // under the same lock and rules as any other load.
                NozzleTypeContract data = GetChannel().LoadNi_Long(OID_Long);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleType.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Reload this object's data.
        /// </summary>
        public override void Reload()
        {
            // Retries are counted in a local variable that the channel helpers advance by
            // reference. The loop ends on a successful load with break, when the counter reaches
            // MaxNumberOfRetryAttempts, or when a helper or a non-communication exception throws.
            int retryAttempts = 0;
            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // While the service is marked down and the session is not initializing, the
                    // pass checks liveness instead of loading, and that check can use up attempts.
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                    else
                    {
                        // A successful fetch and load marks the service alive and leaves the loop.
                        NozzleTypeContract data = GetChannel().LoadNi_Long(OID_Long);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException exception)
                {
                    // Communication and socket failures go to the helper, which receives the
                    // counter, and then the loop tries again.
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
                }
                catch (SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
                }
                catch (Exception e)
                {
                    // Any other exception is logged and rethrown at once, without a retry.
                    Logger.DoLog("NozzleType.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        #endregion

        #region attribute based virtual methods

        /// <summary>
        /// Sends the new comment's key and text to the service in a committed transaction. It
        /// returns the id the service assigns, which the dictionary proxy can associate with the
        /// new record.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            long newComVId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                newComVId = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                scope.Commit();
            }

            return newComVId;
        }

        /// <summary>
        /// Removes the comment by key on the service. No record id comes back, so -1 is returned.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            long newComVId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                scope.Commit();
            }
            return newComVId;
        }

        /// <summary>
        /// Clears all comments of this OID on the service and returns -1.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            long newComVId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().CommentsClear_Long(OID_Long);
                scope.Commit();
            }
            return newComVId;
        }

        /// <summary>
        /// Checks the item against this session before sending the link's OID to the service. The
        /// return value is always -1.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            long newExLVId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                scope.Commit();
            }
            return newExLVId;
        }

        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            long newExLVId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // The service is given the item's current position in ExternalLinks, so the item
                // must still be in the list when this runs. IndexOf yields -1 otherwise.
                GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                scope.Commit();
            }
            return newExLVId;
        }

        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            long newExLVId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Clears the whole link list for this OID on the service and returns -1.
                GetChannel().ExternalLinksClear_Long(OID_Long);
                scope.Commit();
            }
            return newExLVId;
        }

        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            long newExLVId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Value1 and Value2 carry the two positions to swap, passed to the service
                // unchanged.
                GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                scope.Commit();
            }
            return newExLVId;
        }

        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            long newExLVId = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Value1 and Value2 carry the move's positions, passed unchanged to the service.
                GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                scope.Commit();
            }
            return newExLVId;
        }

        #endregion
        #region properties

        /// <summary>
        /// The field starts at Undefined, matching the DefaultValue attribute, until LoadData sets
        /// it.
        /// </summary>
        private NozzleSort _fieldSort = NozzleSort.Undefined;
        /// <summary>
        /// Gets or sets the value of "Sort".
        /// </summary>
        [Documentation("Categorizes nozzles by series (e.g., 7xx [Revolver 12 and 6], 8xx[Revolver 6], 4xx [IC], and so on).  Useful for putting nozzles into nozzle changers. Default: NS_UNDEFINED")]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(NozzleSort.Undefined)]
        [Model(true)]
        public NozzleSort Sort
        {
            get
            {
                return _fieldSort;
            }
            set
            {
                // Resource objects are read-only. The setter logs a warning and returns without
                // error and without changing anything.
                if (IsResourceObject)
                {
                    Logger.DoLog("NozzleType.Sort: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }

                // An unchanged value makes no service call and adds no rollback entry.
                if (_fieldSort.Equals(value))
                    return;

                // The transaction scope wraps the whole retry loop and is committed after the loop
                // ends, whether it ended by a successful set or by running out of attempts.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            else
                            {
                                // The order matters: the service is updated first, then the old
                                // value is recorded for rollback, then the field changes. If the
                                // remote call throws, the field and the rollback record stay as
                                // they were.
                                GetChannel().set_Sort_Int_Long(OID_Long, (int)value);
                                RollbackManager.Set(_fieldSort, PropertyId.NozzleType_Sort, this);
                                _fieldSort = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            // Communication and socket errors are handed to the helper with the
                            // counter, and the set is tried again.
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any other exception is logged and rethrown, so the scope is left
                            // without Commit.
                            Logger.DoLog("NozzleType:ProxyBizTypes.NozzleSort Sort: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Color.Empty is the starting value until loaded, while the DefaultValue attribute
        /// declares null.
        /// </summary>
        private Color _fieldTypeRingColor = Color.Empty;
        /// <summary>
        /// Gets or sets the value of "TypeRingColor".
        /// </summary>
        [Documentation("New nozzles (7xx, 9xx, and 8xx) have two color rings, which enable users to distinguish between different nozzles.  Use this property for depicting nozzle type color in SIPLACE Pro Desk. 1: Nozzle size color identifier" +
            "2: Nozzle type color identifier(Each different Nozzle of a certain type (like 7xx or 8xx) has a unique color. So you can either distinguish a nozzle name by it's type color or it's measurements. The type color is the first ring near" +
            " the upper end of a nozzle towards the head.)")]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(null)]
        [Model(true)]
        public Color TypeRingColor
        {
            get
            {
                return _fieldTypeRingColor;
            }
            set
            {
                // The same read-only rule applies: on a resource object the setter logs and
                // returns.
                if (IsResourceObject)
                {
                    Logger.DoLog("NozzleType.TypeRingColor: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }

                // Color equality in System.Drawing also compares how a color was created. A named
                // color and an unnamed color with the same ARGB value are unequal, so the call
                // goes to the service even though the shade is the same.
                if (_fieldTypeRingColor.Equals(value))
                    return;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            else
                            {
                                // The color is passed to the service as is, unlike Sort, which is
                                // sent as its integer value.
                                GetChannel().set_TypeRingColor_Long(OID_Long, value);
                                RollbackManager.Set(_fieldTypeRingColor, PropertyId.NozzleType_TypeRingColor, this);
                                _fieldTypeRingColor = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("NozzleType:System.Drawing.Color TypeRingColor: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // The commit comes after the loop, as in the Sort setter, and is skipped only
                    // when an exception escapes the loop.
                    scope.Commit();
                }
            }
        }
        #endregion
    }

}
