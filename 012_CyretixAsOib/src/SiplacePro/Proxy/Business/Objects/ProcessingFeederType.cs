/*
 * Client-side object for one processing feeder type whose data lives behind a remote service
 * contract reached through SessionManager.GetChannel. Loading by OID, by path or from data, Reload
 * and LoadDataFromBase all go through LoadData. LoadData copies a contract object into private
 * fields under a lock, registers the instance in the session's object cache, and builds or reuses
 * its division list and two capability sub-objects. Most properties then return those cached
 * fields, while IsCustomObject, BaseResourceObjectId and the Get, Set and FitPinToHole methods
 * call the service on every use inside a retry loop driven by the session's retry limit and
 * liveness flag. Writes run inside a TransactionScope and call a post-invoke hook after commit.
 * Undo swaps recorded values with current ones, and the Find and IsReferenced methods search this
 * instance, its divisions and its capabilities in a set order.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Drawing;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using NamedObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase;
using ProcessingFeederTypeData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType;
using FixedProcessingFeederDivisionData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FixedProcessingFeederDivision;
using ElectricalMeasuringCapabilitiesData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities;
using DipCapabilitiesData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipCapabilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Sealed, serializable client object for one processing feeder type. Its state comes from a
    /// ProcessingFeederTypeData contract object through LoadData, and values owned by the service
    /// are fetched again only through Load, Reload or the live-query members.
    /// IDeserializationCallback lets a deserialized instance re-attach to a session and cache, and
    /// IUndo lets recorded property changes be swapped back and forth.
    /// </summary>
    [Serializable]
    public sealed class ProcessingFeederType : StaticObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IProcessingFeederType, IFeederType, IRestrictionObjectBase, Architecture.Interfaces.IObject, IDeserializationCallback, IProxy, IUndo

    {
        #region Fields

        /// <summary>
        /// Bit field copied verbatim from the contract data; no individual bits are interpreted
        /// anywhere in this class, and the property hands out the raw int.
        /// </summary>
        private int _fieldSupportedProcessMaterialSubclasses;
        /// <summary>
        /// Stays null on an instance built by the parameterless constructor. Every LoadData
        /// replaces it with a fresh list, even when the incoming data has no divisions, so after
        /// any load it is non-null.
        /// </summary>
        private ListProxy<FixedProcessingFeederDivision> _fieldProcessingDivisions;
        private FeederSubclass _fieldSubclass;
        private double _fieldOffsetTrayTeachingToolY;
        private int _fieldCode;
        /// <summary>
        /// Owned sub-object. LoadData reloads it in place when OID and object type match, replaces
        /// it otherwise, and sets it to null when the data carries none; Undo detaches the old
        /// instance and re-parents the new one.
        /// </summary>
        private ElectricalMeasuringCapabilities _fieldElectricalMeasuringCapabilities;
        /// <summary>
        /// Handled exactly like the electrical-measuring sub-object: reused, replaced or cleared by
        /// LoadData, and detached or reattached by Undo.
        /// </summary>
        private DipCapabilities _fieldDipCapabilities;
        private double _fieldOffsetHole1Hole2X;
        private double _fieldOffsetHole1Hole2Y;
        private double _fieldSizeY;
        /// <summary>
        /// Cached at load time from the contract's integer; BaseResourceObjectId, by contrast, asks
        /// the service on every read and does not touch this field.
        /// </summary>
        private ResourceIDs _fieldBaseTypeID;
        private double _fieldSizeZ;
        private double _fieldSizeX;
        private double _fieldOffsetZeroPointX;
        private double _fieldOffsetZeroPointY;
        private double _fieldOffsetZeroPointZ;
        /// <summary>
        /// Copied from the data independently of _fieldTrackStep; nothing in this class keeps the
        /// flag and the step value consistent with each other.
        /// </summary>
        private bool _fieldHasTrackStep;
        /// <summary>
        /// Color is a struct, so until LoadData runs this holds default(Color), which is
        /// Color.Empty.
        /// </summary>
        private Color _fieldColor;
        private bool _fieldSupports0201;
        private int _fieldFeederGroup;
        private FeederGeneration _fieldFeederGeneration;
        private double _fieldStaticCollisionBorderZ;
        private bool _fieldSupports01005;
        private int _fieldBlockedTracksRight;
        private bool _fieldSupports03015;
        /// <summary>
        /// The initializers on this and the next five fields give a disconnected instance the
        /// values that the DefaultValue attributes on the matching properties state; LoadData and
        /// Undo overwrite them.
        /// </summary>
        private FeederSpecies _fieldSpecies = FeederSpecies.Processing;
        /// <summary>
        /// Track step and track count both start at 1, which is also the lower end of the range
        /// declared on TrackCount.
        /// </summary>
        private int _fieldTrackStep = 1;
        private int _fieldTrackCount = 1;
        private DeviceSpecies _fieldDeviceSpecies = DeviceSpecies.Feeder;
        private bool _fieldAllowSetupByOptimizer = true;
        private PickupSequenceHandling _fieldPickupSequenceHandling = PickupSequenceHandling.FixByOptimizer;
        #endregion //Fields

        #region Business Rule Checks

        /// <summary>
        /// Post-invoke hook for SetSize, called only after the transaction scope has committed and
        /// closed; its one step is BusinessRuleReload.
        /// </summary>
        private void OnSetSizeBusinessRuleCheck(
            double dX,
            double dY,
            double dZ)
        {
            //business rule post invoke
            BusinessRuleReload();
        }

        /// <summary>
        /// Post-invoke hook for SetOffsetHole1Hole2, called after commit; its one step is
        /// BusinessRuleReload.
        /// </summary>
        private void OnSetOffsetHole1Hole2BusinessRuleCheck(
            double dX,
            double dY)
        {
            //business rule post invoke
            BusinessRuleReload();
        }

        /// <summary>
        /// Post-invoke hook for SetOffsetZeroPoint, called after commit; its one step is
        /// BusinessRuleReload.
        /// </summary>
        private void OnSetOffsetZeroPointBusinessRuleCheck(
            double dX,
            double dY,
            double dZ)
        {
            //business rule post invoke
            BusinessRuleReload();
        }

        /// <summary>
        /// Post-invoke hook for FitPinToHole. Whatever this method returns, and whatever it leaves
        /// in the by-ref pnHole, is what FitPinToHole hands to its caller. Here BusinessRuleReload
        /// runs and both the result and the hole pass through unchanged.
        /// </summary>
        private bool OnFitPinToHole_IntBusinessRuleCheck(
            bool proxyReturn,
            double dDistLeft,
            double dDistRight,
            ref FeederHoleNumber pnHole)
        {
            //business rule post invoke
            BusinessRuleReload();
            return proxyReturn;
        }




        #endregion //Business Rule Checks

        #region Miscellaneous
        /// <summary>
        /// Returns null in every case for this type, so any caller reaching this member through
        /// IFeederType or a related interface must handle a null reserve type.
        /// </summary>
        public IReserveType ToReserveType()
        {
            return null;
        }



        /// <summary>
        /// Runs after the object graph has been deserialized. The session is set first because the
        /// cache registration and the parent fix-up below both work against it. Only resource
        /// objects go into the session's static-object cache, keyed by the long OID. If the session
        /// field is still null, the cache step is skipped but parents are still restored.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(
            object sender)
        {
            // IDeserializationCallback passes no session, so the instance takes the session that
            // Session exposes for deserialization.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && this.IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Runs after cache registration, whether or not the instance was added to the cache.
            SetParentsAfterDeserialization();
        }
        #endregion //Miscellaneous

        #region Constructors
        /// <summary>
        /// Creates a disconnected instance of ProcessingFeederType
        /// </summary>
        public ProcessingFeederType()
        {
            // A disconnected instance is marked loaded at once and keeps the field-initializer
            // defaults. No service call is made and no division list is created, so
            // ProcessingDivisions reads null.
            this.IsLoaded = true;
        }
        /// <summary>
        /// The base constructor binds the session first, which Load needs for the channel, the
        /// retry limit and the liveness flag.
        /// </summary>
        internal ProcessingFeederType(long nOid, Session session) : base(session)
        {
            // Fetches by OID through the retry loop and then copies the result via LoadData.
            this.Load(nOid);
        }

        /// <summary>
        /// Loads by path through LoadNi; unlike the OID load, this path does not consult
        /// IsServiceAlive before calling.
        /// </summary>
        internal ProcessingFeederType(string strPath, Session session) : base(session)
        {
            this.Load(strPath);
        }

        /// <summary>
        /// Builds from contract data already in hand, so no service call is made.
        /// </summary>
        internal ProcessingFeederType(ProcessingFeederTypeData data, Session session) : base(session)
        {
            this.LoadData(data);
        }

        /// <summary>
        /// The direct cast throws InvalidCastException when data is a NamedObjectBase of another
        /// contract type; LoadDataFromBase, by contrast, ignores non-matching data without an
        /// error.
        /// </summary>
        internal ProcessingFeederType(NamedObjectBaseData data, Session session) : base(session)
        {
            this.LoadData((ProcessingFeederTypeData)data);
        }

        /// <summary>
        /// Fetches contract data by OID under the session's retry loop. When the service is marked
        /// not alive and the session is not initializing, a pass runs ForceCheckAlive; otherwise it
        /// loads, marks the service alive and exits. Communication and socket errors go to
        /// HandleCommunicationError with the same counter, and any other exception is logged and
        /// rethrown. If the counter reaches MaxNumberOfRetryAttempts first, the method returns with
        /// nothing loaded.
        /// </summary>
        private void Load(long nOid)
        {
            int nRetryCount = 0;
            // The limit is read on every pass. With MaxNumberOfRetryAttempts of 3, the body runs
            // while the counter is 0, 1 or 2; with a limit of 0 or less, the body never runs.
            while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // The counter is passed by ref, so the liveness check draws on the same
                        // attempt budget as the loads.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    }
                    else
                    {
                        // LoadData runs before IsServiceAlive is set, so an exception inside
                        // LoadData leaves the flag as it was.
                        LoadData(GetChannel().LoadNi_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException comEx)
                {
                    // A transport error is handed over together with the counter, and the loop
                    // tries again on the next pass if the limit still allows it.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Catch order matters: the two transport exception types are caught first and
                    // retried, while anything else is logged and ends the load by rethrowing with
                    // the original stack trace.
                    Logger.DoLog("ProcessingFeederType.Load(long nOid): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same retry structure as the OID load, but with no liveness branch: every pass calls
        /// LoadNi directly, and a transport error goes to HandleCommunicationError before the next
        /// pass.
        /// </summary>
        private void Load(string strPath)
        {
            int nRetryCount = 0;
            while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // A successful fetch is copied in before the service is marked alive and the
                    // loop exits.
                    LoadData(GetChannel().LoadNi(strPath));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException comEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comEx, SessionInstance);
                    continue;
                }
                catch (System.Net.Sockets.SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockEx, SessionInstance);
                    continue;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ProcessingFeederType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Non-throwing entry point for generic base data. The as-cast yields null for any other
        /// contract type, and in that case nothing is loaded and no error is raised.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBaseData data)
        {
            ProcessingFeederTypeData derivedData = data as ProcessingFeederTypeData;
            if (derivedData != null)
            {
                LoadData(derivedData);
            }
        }

        /// <summary>
        /// Copies one contract object into this instance under LockObject, so loads of the same
        /// instance run one at a time. Order: map a temporary OID, set the OID, load base data,
        /// copy every scalar field, mark as resource object and cache, rebuild divisions, sync both
        /// sub-objects, set the object type, run OnLoadDataComplete, then set IsLoaded. IsLoaded is
        /// false during the copy and stays false if a step throws.
        /// </summary>
        internal void LoadData(ProcessingFeederTypeData data)
        {
            lock (this.LockObject)
            {
                // data must not be null: its OID is read here, before any other use, and a null
                // argument throws NullReferenceException.
                Logger.DoLog("Loading ProcessingFeederType with OID: {0}", data.OID_Long);
                // An instance that is already loaded and is a resource object ignores the new data
                // entirely. This also applies to data passed in by Reload and LoadDataFromBase, so
                // fetched values are not applied to such an instance.
                if (this.IsLoaded && this.IsResourceObject)
                    return;
                this.IsLoaded = false;
                // repeal mapping of the oid. This may happen in cs income data which will be sent back to set operations
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID is set before base.LoadData and before the cache registration below,
                // which keys on OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // The enum casts from the contract's integers do no range check, so an integer
                // with no named member is stored as a bare numeric enum value; the same holds for
                // every enum field below.
                this._fieldSpecies = (FeederSpecies) data.Species_Int;
                this._fieldSupportedProcessMaterialSubclasses = data.SupportedProcessMaterialSubclasses;
                this._fieldSubclass = (FeederSubclass) data.Subclass_Int;
                this._fieldOffsetTrayTeachingToolY = data.OffsetTrayTeachingToolY;
                this._fieldCode = data.Code;
                this._fieldTrackStep = data.TrackStep;
                this._fieldTrackCount = data.TrackCount;
                this._fieldOffsetHole1Hole2X = data.OffsetHole1Hole2X;
                this._fieldOffsetHole1Hole2Y = data.OffsetHole1Hole2Y;
                this._fieldSizeY = data.SizeY;
                this._fieldBaseTypeID = (ResourceIDs) data.BaseTypeID_Int;
                this._fieldSizeZ = data.SizeZ;
                this._fieldSizeX = data.SizeX;
                this._fieldOffsetZeroPointX = data.OffsetZeroPointX;
                this._fieldOffsetZeroPointY = data.OffsetZeroPointY;
                this._fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
                this._fieldHasTrackStep = data.HasTrackStep;
                this._fieldColor = data.Color;
                this._fieldSupports0201 = data.Supports0201;
                this._fieldFeederGroup = data.FeederGroup;
                this._fieldDeviceSpecies = (DeviceSpecies) data.DeviceSpecies_Int;
                this._fieldFeederGeneration = (FeederGeneration) data.FeederGeneration_Int;
                this._fieldStaticCollisionBorderZ = data.StaticCollisionBorderZ;
                this._fieldAllowSetupByOptimizer = data.AllowSetupByOptimizer;
                this._fieldSupports01005 = data.Supports01005;
                this._fieldBlockedTracksRight = data.BlockedTracksRight;
                this._fieldSupports03015 = data.Supports03015;
                this._fieldPickupSequenceHandling = (PickupSequenceHandling) data.PickupSequenceHandling_Int;

                // Marked as a resource object before being registered in the session's
                // named-object cache under its OID.
                SetAsResourceObject();

                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                // A new list replaces any previous one on every load, so divisions are rebuilt
                // from the data rather than merged. A null division array leaves this new list
                // empty, not null.
                _fieldProcessingDivisions = new ListProxy<FixedProcessingFeederDivision>(SessionInstance, this, false, false);
                if (data.ProcessingDivisions != null)
                {
                    foreach (FixedProcessingFeederDivisionData subData in data.ProcessingDivisions)
                    {

                        // Each division instance comes from GetOrCreateStaticNonserver with the
                        // new list as its owner. AddInternal then appends it with -1L as the
                        // second argument, so the list follows the order of the data.
                        FixedProcessingFeederDivision instObj = ObjectInstanceHelper.GetOrCreateStaticNonserver<FixedProcessingFeederDivisionData, FixedProcessingFeederDivision>(SessionInstance, subData, _fieldProcessingDivisions);
                        _fieldProcessingDivisions.AddInternal(instObj, -1L);
                    }
                }

                // Reuse rule: the existing sub-object is reloaded in place only when both its OID
                // and its object type equal the incoming ones. Any difference, or no existing
                // object, goes through GetOrCreateNonserver with this instance as parent.
                // Reloading in place keeps every existing reference to that sub-object pointing at
                // the current values.
                if (data.ElectricalMeasuringCapabilities != null)
                {
                    if (_fieldElectricalMeasuringCapabilities != null &&
                        _fieldElectricalMeasuringCapabilities.OID_Long == data.ElectricalMeasuringCapabilities.OID_Long &&
                        _fieldElectricalMeasuringCapabilities.ObjectType == (ObjectType)data.ElectricalMeasuringCapabilities.ObjectType_Int)
                    {
                        //just reload with values
                        _fieldElectricalMeasuringCapabilities.LoadData(data.ElectricalMeasuringCapabilities);
                    }
                    else
                    {
                        //instantiate new sub object
                        _fieldElectricalMeasuringCapabilities = ObjectInstanceHelper.GetOrCreateNonserver<ElectricalMeasuringCapabilitiesData, ElectricalMeasuringCapabilities>(SessionInstance, data.ElectricalMeasuringCapabilities, this, false);
                    }
                }
                else
                {
                    // No capabilities in the data clears the field, so the property reads null
                    // afterwards.
                    _fieldElectricalMeasuringCapabilities = null;
                }

                // Same reuse-or-replace rule as for the electrical-measuring capabilities.
                if (data.DipCapabilities != null)
                {
                    if (_fieldDipCapabilities != null &&
                        _fieldDipCapabilities.OID_Long == data.DipCapabilities.OID_Long &&
                        _fieldDipCapabilities.ObjectType == (ObjectType)data.DipCapabilities.ObjectType_Int)
                    {
                        //just reload with values
                        _fieldDipCapabilities.LoadData(data.DipCapabilities);
                    }
                    else
                    {
                        //instantiate new sub object
                        _fieldDipCapabilities = ObjectInstanceHelper.GetOrCreateNonserver<DipCapabilitiesData, DipCapabilities>(SessionInstance, data.DipCapabilities, this, false);
                    }
                }
                else
                {
                    // No dip capabilities in the data clears the field.
                    _fieldDipCapabilities = null;
                }

                // The object type is set explicitly once all fields and sub-objects are in place.
                UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProcessingFeederType);
                // OnLoadDataComplete sees a fully populated instance while IsLoaded is still
                // false; IsLoaded turns true only after it returns.
                OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches this instance's data again by its current OID, with the same retry loop as the
        /// OID load, and passes it through LoadData. The early-return rule there decides whether
        /// the fetched values are applied.
        /// </summary>
        public override void Reload()
        {
            int nRetryCount = 0;
            while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    }
                    else
                    {
                        // Uses OID_Long as set by the last load, which may already be the mapped
                        // value of an earlier temporary negative OID.
                        ProcessingFeederTypeData objData = GetChannel().LoadNi_Long(this.OID_Long);
                        LoadData(objData);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException comEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Only non-transport exceptions reach here; they are logged and rethrown,
                    // which ends the reload.
                    Logger.DoLog("ProcessingFeederType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion //Constructors

        #region Properties

        /// <summary>
        /// Categorization of feeder types that subdivides SubClass.
        /// </summary>
        [DefaultValue(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.Processing)]
        [Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public FeederSpecies Species
        {
            // This getter and every plain getter down to PickupSequenceHandling return the value
            // cached by LoadData, Undo or the field initializer, with no service call. The
            // Documentation, DefaultValue and RangeValue attributes are metadata and are not
            // checked by any getter.
            get { return _fieldSpecies; }
        }

        /// <summary>
        /// Bit field which codes process material types, which are compatible with this device
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Bit field which codes process material types, which are compatible with this device")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int SupportedProcessMaterialSubclasses
        {
            // Callers must test the bits themselves; the int is returned as stored.
            get { return _fieldSupportedProcessMaterialSubclasses; }
        }

        /// <summary>
        /// Contains the processing divisions of the device
        /// </summary>
        [Documentation("Contains the processing divisions of the device")]
        [Model(true),TypeConverterAttribute((typeof(ExpandableObjectConverter))), CollectionType("FixedProcessingFeederDivision", CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<FixedProcessingFeederDivision> ProcessingDivisions
        {
            // Null on a disconnected instance until LoadData has run; after any load it is a list,
            // possibly empty.
            get { return _fieldProcessingDivisions; }
        }

        /// <summary>
        /// Read only. Generic category of available feeder, which is further subdivided by Species.
        /// </summary>
        [DefaultValue(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass.Undefined)]
        [Documentation("Read only. Generic category of available feeder, which is further subdivided by Species.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public FeederSubclass Subclass
        {
            // Cast from the data's integer at load time without a range check, like Species.
            get { return _fieldSubclass; }
        }

        /// <summary>
        /// Calculates a pickup location y value relative to feeder origin
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Calculates a pickup location y value relative to feeder origin")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetTrayTeachingToolY
        {
            get { return _fieldOffsetTrayTeachingToolY; }
        }

        /// <summary>
        /// Read-only.  Required for backward compatibility with the Line Computer.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read-only.  Required for backward compatibility with the Line Computer.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Code
        {
            // Plain int copied from the data; Undo can swap it back to an earlier recorded value.
            get { return _fieldCode; }
        }

        /// <summary>
        /// Capabilities of the electrical measuring. (null if not possible)
        /// </summary>
        [Documentation("Capabilities of the electrical measuring. (null if not possible)")]
        [Model(true), TypeConverterAttribute((typeof(ExpandableObjectConverter)))]
        [PropertyStereoType(PropertyType.Aggregate)]
        public ElectricalMeasuringCapabilities ElectricalMeasuringCapabilities
        {
            // Null either when the loaded data had no capabilities or when nothing has been loaded
            // yet.
            get { return _fieldElectricalMeasuringCapabilities; }
        }

        /// <summary>
        /// Read-only.  Different feeders have different widths and, therefore, require different feeder track steps when placing a feeder on a table.  For instance, a 12mm feeder is 6-tracks wide and has a track step of '6' while a 24mm feeder is 9-tracks wide and has a track step of '3.'Used to prevent feeders from being installed on incompatible tracks.
        /// </summary>
        [DefaultValue(1)]
        [Documentation("Read-only.  Different feeders have different widths and, therefore, require different feeder track steps when placing a feeder on a table.  For instance, a 12mm feeder is 6-tracks wide and has a track step of '6' while a 24mm feeder is 9-tracks wide and has a track step of '3.'Used to prevent feeders from being installed on incompatible tracks.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int TrackStep
        {
            // Returned as stored; no check against TrackCount or HasTrackStep is made here.
            get { return _fieldTrackStep; }
        }

        /// <summary>
        /// Defines the dip capabilities of a processing feeder.
        /// </summary>
        [Documentation("Defines the dip capabilities of a processing feeder.")]
        [Model(true), TypeConverterAttribute((typeof(ExpandableObjectConverter)))]
        [PropertyStereoType(PropertyType.Aggregate)]
        public DipCapabilities DipCapabilities
        {
            get { return _fieldDipCapabilities; }
        }

        /// <summary>
        /// Read only. Number of tracks that the feeder will occupy.
        /// </summary>
        [RangeValue(1, 999)]
        [DefaultValue(1)]
        [Documentation("Read only. Number of tracks that the feeder will occupy.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int TrackCount
        {
            // The 1 to 999 range is declared only as metadata; the getter returns whatever
            // LoadData or Undo stored, including values outside it.
            get { return _fieldTrackCount; }
        }

        /// <summary>
        /// Read-only x values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read-only x values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetHole1Hole2X
        {
            // Cached copy; GetOffsetHole1Hole2 asks the service instead and does not refresh this
            // field.
            get { return _fieldOffsetHole1Hole2X; }
        }

        /// <summary>
        /// Read-only Y values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read-only Y values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetHole1Hole2Y
        {
            // Cached copy; the live read through GetOffsetHole1Hole2 does not update it.
            get { return _fieldOffsetHole1Hole2Y; }
        }

        /// <summary>
        /// Y dimension (e.g., width) of an object (in mm's).
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Y dimension (e.g., width) of an object (in mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeY
        {
            // Cached at load time; GetSize returns the service's current value and leaves this
            // field untouched.
            get { return _fieldSizeY; }
        }

        /// <summary>
        /// Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP)  or an original feeder type on which a user-defined nozzle or a user-defined feeder is based.
        /// </summary>
        [DefaultValue(ResourceIDs.Undefined)]
        [Documentation("Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP)  or an original feeder type on which a user-defined nozzle or a user-defined feeder is based.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ResourceIDs BaseTypeID
        {
            // Load-time value cast from an integer; BaseResourceObjectId gets its value from the
            // service instead.
            get { return _fieldBaseTypeID; }
        }

        /// <summary>
        /// Read only. Z dimensions (height) of an object.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read only. Z dimensions (height) of an object.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeZ
        {
            // Cached copy of the height; compare GetSize for the live value.
            get { return _fieldSizeZ; }
        }

        /// <summary>
        /// X dimension of an object (in mm's).
        /// </summary>
        [DefaultValue(0)]
        [Documentation("X dimension of an object (in mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeX
        {
            // Cached copy; SetSize writes to the service and does not assign this field itself.
            get { return _fieldSizeX; }
        }

        /// <summary>
        /// Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointX
        {
            // Cached copy; GetOffsetZeroPoint reads the live value.
            get { return _fieldOffsetZeroPointX; }
        }

        /// <summary>
        /// Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointY
        {
            // Cached copy; SetOffsetZeroPoint does not assign it directly.
            get { return _fieldOffsetZeroPointY; }
        }

        /// <summary>
        /// Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointZ
        {
            // Cached copy of the Z offset; the live value comes from GetOffsetZeroPoint.
            get { return _fieldOffsetZeroPointZ; }
        }

        /// <summary>
        /// Read-only.  True indicates if the feeder is assigned a track step, which is based on feeder width and assists with positioning a feeder on a table.  Default value: False.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Read-only.  True indicates if the feeder is assigned a track step, which is based on feeder width and assists with positioning a feeder on a table.  Default value: False.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool HasTrackStep
        {
            // Copied from the data independently of TrackStep.
            get { return _fieldHasTrackStep; }
        }

        /// <summary>
        /// Changes an object's color in SIPLACE Pro Desk.
        /// </summary>
        [Documentation("Changes an object's color in SIPLACE Pro Desk.")]

        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Color Color
        {
            // Returns default(Color) until loaded, since the field is a struct with no
            // initializer.
            get { return _fieldColor; }
        }

        /// <summary>
        /// Returns 'True' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:   Currently, only nozzles with a length ) 16.5 mm  support 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Cameras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Returns 'True' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:   Currently, only nozzles with a length ) 16.5 mm  support 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Cameras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Supports0201
        {
            // One of three separate technology flags, each copied from its own field in the data.
            get { return _fieldSupports0201; }
        }

        /// <summary>
        /// Determines the group of alternative feeders
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Determines the group of alternative feeders")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int FeederGroup
        {
            // Plain int group identifier copied from the data.
            get { return _fieldFeederGroup; }
        }

        [DefaultValue(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies.Feeder)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public DeviceSpecies DeviceSpecies
        {
            // Starts as DeviceSpecies.Feeder for a disconnected instance; LoadData overwrites it
            // from the data's integer.
            get { return _fieldDeviceSpecies; }
        }


        /// <summary>
        /// Read-only.  Feeder generation
        /// </summary>
        [DefaultValue(FeederGeneration.Standard)]
        [Documentation("Read-only.  Feeder generation")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public FeederGeneration FeederGeneration
        {
            // Cast from the data's integer without a range check.
            get { return _fieldFeederGeneration; }
        }

        /// <summary>
        /// Border which the feeder is standing into the machine in mm's.
        /// </summary>
        [RangeValue(0, 500)]
        [DefaultValue(0)]
        [Documentation("Border which the feeder is standing into the machine in mm's.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double StaticCollisionBorderZ
        {
            // The 0 to 500 range is metadata only and is not enforced here.
            get { return _fieldStaticCollisionBorderZ; }
        }

        /// <summary>
        /// Defines that the optimizer is allowed to setup a feeder automatically during a free optimization in case its needed to supply a component
        /// </summary>
        [DefaultValue(true)]
        [Documentation("Defines that the optimizer is allowed to setup a feeder automatically during a free optimization in case its needed to supply a component")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool AllowSetupByOptimizer
        {
            // True on a disconnected instance, from the field initializer.
            get { return _fieldAllowSetupByOptimizer; }
        }

        /// <summary>
        /// Marks a Feeder Type as part of the 01005 advanced technology
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Marks a Feeder Type as part of the 01005 advanced technology")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Supports01005
        {
            // Independent of Supports0201 and Supports03015; each flag comes from its own data
            // field.
            get { return _fieldSupports01005; }
        }

        /// <summary>
        /// Count of tracks, which are additional to the track count blocked on the right side of the feeder.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Count of tracks, which are additional to the track count blocked on the right side of the feeder.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int BlockedTracksRight
        {
            // Stored as given; this class does not combine it with TrackCount.
            get { return _fieldBlockedTracksRight; }
        }

        /// <summary>
        /// Marks a Feeder Type as part of the 03015 advanced technology
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Marks a Feeder Type as part of the 03015 advanced technology")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Supports03015
        {
            // Copied from its own data field like the other two technology flags.
            get { return _fieldSupports03015; }
        }

        /// <summary>
        /// Determines how the station handles the pickup sequence given by the optimizer. (e.g. can be changed locally at station or not)
        /// </summary>
        [DefaultValue(PickupSequenceHandling.FixByOptimizer)]
        [Documentation("Determines how the station handles the pickup sequence given by the optimizer. (e.g. can be changed locally at station or not)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public PickupSequenceHandling PickupSequenceHandling
        {
            // Cast from the data's integer at load time; the initializer supplies the value for a
            // disconnected instance.
            get { return _fieldPickupSequenceHandling; }
        }

        [Model(false)]
        public bool IsCustomObject
        {
            // Not cached: each read is a service round trip under the retry loop, keyed by
            // OID_Long. If the loop runs out of attempts without a successful call, the getter
            // returns false, which looks the same as a real false from the service. Other
            // exceptions are logged and rethrown.
            get
            {
                bool nReturn = false;
                int nRetryCount = 0;
                while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        }
                        else
                        {
                            // The service's answer is returned as is; nothing is stored on the
                            // instance.
                            nReturn = GetChannel().get_IsCustomObject_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProcessingFeederType:bool IsCustomObject: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return nReturn;
            }
        }

        [Model(false)]
        public ResourceIDs BaseResourceObjectId
        {
            // Also a live read on every access, separate from the cached BaseTypeID. The service
            // returns an int that is cast to ResourceIDs without a range check, and
            // ResourceIDs.Undefined comes back when the loop ends without a successful call.
            get
            {
                ResourceIDs nReturn = ResourceIDs.Undefined;
                int nRetryCount = 0;
                while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        }
                        else
                        {
                            // Only this assignment changes nReturn, so the default survives unless
                            // a call succeeds.
                            nReturn = (ResourceIDs)(GetChannel().get_BaseResourceObjectId_Int_Long(OID_Long)); 
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProcessingFeederType:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return nReturn;
            }
        }

        #endregion //Properties


        #region Methods

        /// <summary>
        /// Reads the size from the service rather than from the cached SizeX, SizeY and SizeZ, and
        /// does not update those fields. The out parameters are zeroed first, so all three are
        /// assigned on every normal return and come back as 0, 0, 0 if no attempt succeeds. Only
        /// transport errors are retried; anything else from the loop reaches the outer catch, is
        /// logged and rethrown.
        /// </summary>
        public void GetSize(
            out double pdX,
            out double pdY,
            out double pdZ)
        {
            try
            {
                double nReturn = 0;
                double nReturn1 = 0;
                double nReturn2 = 0;
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                int nRetryCount = 0;
                while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        }
                        else
                        {
                            // The channel fills three locals; they reach the out parameters only
                            // after the loop has finished.
                            GetChannel().GetSize_Long(OID_Long, out nReturn, out nReturn1, out nReturn2);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockEx, SessionInstance);
                    }
                }
                // Copied after the loop, so callers see either all three service values or the
                // zero defaults.
                pdX = nReturn;
                pdY = nReturn1;
                pdZ = nReturn2;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeederType.GetSize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Writes all three dimensions to the service inside a TransactionScope bound to the
        /// session. The copies in the locals are sent to the service, and the original arguments go
        /// to the post-invoke hook. Commit runs once the retry loop has ended, and the hook runs
        /// only after the using block has closed. The cached Size fields are not assigned here.
        /// </summary>
        public void SetSize(
            double dX,
            double dY,
            double dZ)
        {
            try
            {
                double nwdX = dX;
                double nwdY = dY;
                double nwdZ = dZ;
                using (TransactionScope txScope = new TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Same liveness branch as the reads, so a service marked dead is
                            // checked before any write is attempted.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                GetChannel().SetSize_Long(OID_Long, nwdX, nwdY, nwdZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockEx, SessionInstance);
                        }
                    }
                    // Reached only if no exception escaped the loop. An escaping exception leaves
                    // the using block without Commit having been called, and the hook is skipped.
                    txScope.Commit();
                }
                // Runs outside the transaction scope, after it has been disposed.
                OnSetSizeBusinessRuleCheck(
                    dX,
                    dY,
                    dZ);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeederType.SetSize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Live read of the hole offsets, with the same pattern as GetSize: out values zeroed
        /// first, fetched into locals, copied after the loop, and the cached offset fields left
        /// unchanged.
        /// </summary>
        public void GetOffsetHole1Hole2(
            out double pdX,
            out double pdY)
        {
            try
            {
                double nReturn = 0;
                double nReturn1 = 0;
                pdX = 0;
                pdY = 0;
                int nRetryCount = 0;
                while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        }
                        else
                        {
                            GetChannel().GetOffsetHole1Hole2_Long(OID_Long, out nReturn, out nReturn1);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockEx, SessionInstance);
                    }
                }
                // Both values come from the same successful call, or both stay 0.
                pdX = nReturn;
                pdY = nReturn1;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeederType.GetOffsetHole1Hole2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Two-value counterpart of SetSize: the offsets are written to the service inside a
        /// transaction, and the post-invoke hook runs after the scope closes.
        /// </summary>
        public void SetOffsetHole1Hole2(
            double dX,
            double dY)
        {
            try
            {
                double nwdX = dX;
                double nwdY = dY;
                using (TransactionScope txScope = new TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                GetChannel().SetOffsetHole1Hole2_Long(OID_Long, nwdX, nwdY);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockEx, SessionInstance);
                        }
                    }
                    // Not reached if a non-transport exception escapes the loop; the outer catch
                    // then logs and rethrows.
                    txScope.Commit();
                }
                OnSetOffsetHole1Hole2BusinessRuleCheck(
                    dX,
                    dY);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeederType.SetOffsetHole1Hole2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Live read of the zero-point offsets, with the same pattern as GetSize; it returns 0, 0,
        /// 0 if no attempt succeeds.
        /// </summary>
        public void GetOffsetZeroPoint(
            out double pdX,
            out double pdY,
            out double pdZ)
        {
            try
            {
                double nReturn = 0;
                double nReturn1 = 0;
                double nReturn2 = 0;
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                int nRetryCount = 0;
                while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        }
                        else
                        {
                            GetChannel().GetOffsetZeroPoint_Long(OID_Long, out nReturn, out nReturn1, out nReturn2);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockEx, SessionInstance);
                    }
                }
                pdX = nReturn;
                pdY = nReturn1;
                pdZ = nReturn2;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeederType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Writes the zero-point offsets inside a transaction, in the same sequence as SetSize:
        /// copies sent, commit after the loop, then the hook with the original arguments.
        /// </summary>
        public void SetOffsetZeroPoint(
            double dX,
            double dY,
            double dZ)
        {
            try
            {
                double nwdX = dX;
                double nwdY = dY;
                double nwdZ = dZ;
                using (TransactionScope txScope = new TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                GetChannel().SetOffsetZeroPoint_Long(OID_Long, nwdX, nwdY, nwdZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockEx, SessionInstance);
                        }
                    }
                    txScope.Commit();
                }
                OnSetOffsetZeroPointBusinessRuleCheck(
                    dX,
                    dY,
                    dZ);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeederType.SetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Asks the service which feeder hole fits the given left and right distances, inside a
        /// transaction like the setters. The service answers with a bool and an int hole number.
        /// After the loop the int is cast to FeederHoleNumber without a range check, and the result
        /// and hole pass through the post-invoke hook, whose return value is what the caller
        /// receives.
        /// </summary>
        public bool FitPinToHole(
            double dDistLeft,
            double dDistRight,
            out FeederHoleNumber pnHole)
        {
            try
            {
                double nwdDistLeft = dDistLeft;
                double nwdDistRight = dDistRight;
                int nwpnHole = 0;
                // pnHole is an out parameter and must be assigned before any return; the cast
                // after the loop overwrites this initial value.
                pnHole = FeederHoleNumber.Undefined;
                bool nReturn = false;
                bool pReturn = false;
                using (TransactionScope txScope = new TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                // The service call takes the copied distances and returns the hole
                                // as a plain int through its own out parameter.
                                pReturn = GetChannel().FitPinToHole_Int_Long(OID_Long,
                                                                             nwdDistLeft,
                                                                             nwdDistRight,
                                                                             out nwpnHole);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, comEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockEx, SessionInstance);
                        }
                    }
                    // Casts whatever nwpnHole holds when the loop ends. Example: a service reply
                    // of true with hole 2 gives nReturn true and pnHole (FeederHoleNumber)2 before
                    // the hook runs.
                    pnHole = (FeederHoleNumber) nwpnHole;
                    nReturn = pReturn;
                    txScope.Commit();
                }
                // The hook receives the original distances rather than the copies that were sent;
                // with the current hook, the result and hole come back unchanged.
                nReturn = OnFitPinToHole_IntBusinessRuleCheck(
                    nReturn,
                    dDistLeft,
                    dDistRight, ref pnHole);
                return nReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeederType.FitPinToHole_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Fetches the service channel from SessionManager on every call, keyed by the contract
        /// name and this instance's session. Each pass of every retry loop in this class calls it
        /// again, so no channel object is held across attempts.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProcessingFeederType GetChannel()
        {
           return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProcessingFeederType>("IProcessingFeederType", SessionInstance);
        }

        #region IProxy methods
        object IProxy.GetProxy()
        {
            // Hands out the same kind of channel the instance uses for its own calls, fetched
            // fresh from SessionManager.
            return this.GetChannel();
        }

        #endregion //IProxy methods

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(
            int nOid)
        {
            // Widening int to long loses nothing, so this and the other int overloads behave
            // exactly like their long counterparts.
            return FindObject((long) nOid);
        }

        #region IObject methods
        /// <summary>
        /// Logging wrapper around InternalFindObject. The start message is written only when debug
        /// logging is on, but the finally block logs the outcome on every call. Because nReturn is
        /// still null when InternalFindObject throws, that path logs a not-found message before the
        /// exception is rethrown.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Architecture.Interfaces.IObject nReturn = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})",nOid,this);
            }
            try
            {
                nReturn = InternalFindObject(nOid);
            }
            catch(Exception ex)
            {
                // Logs and rethrows with throw;, which keeps the original stack trace.
                Logger.DoLog("ProcessingFeederType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if(nReturn != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, nReturn.GetType().Name, this);
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this);
                }
            }
            return nReturn;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObjectDeep(
            int nOid)
        {
            return FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Same logging wrapper around InternalFindObjectDeep, with the same finally-block
        /// behaviour on success, on a miss and on an exception.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Architecture.Interfaces.IObject nReturn = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})",nOid,this);
            }
            try
            {
                nReturn = InternalFindObjectDeep(nOid);
            }
            catch(Exception ex)
            {
                Logger.DoLog("ProcessingFeederType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if(nReturn != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, nReturn.GetType().Name, this);
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this);
                }
            }
            return nReturn;
        }

        /// <summary>
        /// dictServerObjects is checked before any logging, so a null argument throws
        /// ArgumentNullException without a start message. The finally block logs the dictionary's
        /// count afterwards. This type's InternalGetChildServerObjects adds nothing, so that count
        /// equals the number of entries the caller passed in.
        /// </summary>
        public override void GetChildServerObjects(
            bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if(dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded,nHierarchyLevel,this);
            }
            try
            {
                InternalGetChildServerObjects(
                    bOnlyIncludeLoaded,
                    nHierarchyLevel,
                    dictServerObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog("ProcessingFeederType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Runs even when the internal call throws, logging the count as it stands at that
                // moment.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Null check first, then InternalGetChildSubObjects, which for this type leaves the list
        /// as it was.
        /// </summary>
        public override void GetChildSubObjects(
            List<Architecture.Interfaces.IObject> childObjects)
        {
            if(childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog("ProcessingFeederType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindServerObject(
            int nServerObjectId)
        {
            return FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject, following the same pattern as
        /// FindObject.
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Architecture.Interfaces.IObject nReturn = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})",nServerObjectId,this);
            }
            try
            {
                nReturn = InternalFindServerObject(nServerObjectId);
            }
            catch(Exception ex)
            {
                Logger.DoLog("ProcessingFeederType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if(nReturn != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, nReturn.GetType().Name, this);
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this);
                }
            }
            return nReturn;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(
            int nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Logging wrapper whose finally block logs the result. That result is false both for a
        /// real miss and when InternalIsReferencedInHierarchy throws, because nReturn keeps its
        /// initial value in that case.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool nReturn = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})",nOid,this);
            }
            try
            {
                nReturn = InternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex)
            {
                Logger.DoLog("ProcessingFeederType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, nReturn, this);
            }
            return nReturn;
        }
        #endregion //IObject methods

        #region IUndo methods
        /// <summary>
        /// Applies only the first property entry of the operation; later entries are not read here.
        /// Each case swaps: the field takes the recorded value, and the value it held is written
        /// back into the same UndoProperty, so running the same operation again redoes the change.
        /// Example: TrackStep is 6 and the recorded value is 3; after Undo the field is 3 and the
        /// entry holds 6, and a second call restores 6.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object undoValue = undoProperty.Value;
            switch (propertyId)
            {
                  case PropertyId.ProcessingFeederType_Species:
                    // The log line shows the current value and the recorded value before the swap.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSpecies + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempSpecies = this._fieldSpecies;
                    this._fieldSpecies = (FeederSpecies)undoValue;
                    undoValue = tempSpecies;
                    break;

                    case PropertyId.ProcessingFeederType_SupportedProcessMaterialSubclasses:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSupportedProcessMaterialSubclasses + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempSupportedProcessMaterialSubclasses = this._fieldSupportedProcessMaterialSubclasses;
                    // These casts unbox, so the recorded value must be boxed as exactly the
                    // field's type. A boxed long in an int case, or a boxed float in a double
                    // case, throws InvalidCastException.
                    this._fieldSupportedProcessMaterialSubclasses = (int)undoValue;
                    undoValue = tempSupportedProcessMaterialSubclasses;
                    break;

                    case PropertyId.ProcessingFeederType_Subclass:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSubclass + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempSubclass = this._fieldSubclass;
                    this._fieldSubclass = (FeederSubclass)undoValue;
                    undoValue = tempSubclass;
                    break;

                    case PropertyId.ProcessingFeederType_OffsetTrayTeachingToolY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetTrayTeachingToolY + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempOffsetTrayTeachingToolY = this._fieldOffsetTrayTeachingToolY;
                    this._fieldOffsetTrayTeachingToolY = (double)undoValue;
                    undoValue = tempOffsetTrayTeachingToolY;
                    break;

                    case PropertyId.ProcessingFeederType_Code:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCode + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempCode = this._fieldCode;
                    this._fieldCode = (int)undoValue;
                    undoValue = tempCode;
                    break;

                    case PropertyId.ProcessingFeederType_ElectricalMeasuringCapabilities:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldElectricalMeasuringCapabilities + "] Orig Value = [" + undoValue + "].", "Undo");
                    // The current object is detached from the sub-object cache, with its parent
                    // cleared, only when it differs from the recorded object, so swapping in the
                    // same instance does not detach it. A non-null incoming object is then
                    // re-parented to this instance and added to the server object's sub-object
                    // cache. A null recorded value simply clears the field.
                    if (this._fieldElectricalMeasuringCapabilities != null && this._fieldElectricalMeasuringCapabilities != (ElectricalMeasuringCapabilities)undoValue)
                    {
                        this._fieldElectricalMeasuringCapabilities.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    ElectricalMeasuringCapabilities tempElectricalMeasuringCapabilities = this._fieldElectricalMeasuringCapabilities;
                    this._fieldElectricalMeasuringCapabilities = (ElectricalMeasuringCapabilities)undoValue;
                    if(this._fieldElectricalMeasuringCapabilities != null)
                    {
                        // Re-parenting happens before the cache add, and both steps are skipped
                        // for a null value.
                        this._fieldElectricalMeasuringCapabilities.SetParent(this, false, true);
                        this._fieldElectricalMeasuringCapabilities.AddToServerObjectSubObjectCache(this);
                    }
                    // The object that was current before the swap, possibly null, becomes the
                    // entry's value for the next Undo.
                    undoValue = tempElectricalMeasuringCapabilities;
                    break;

                    case PropertyId.ProcessingFeederType_TrackStep:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldTrackStep + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempTrackStep = this._fieldTrackStep;
                    this._fieldTrackStep = (int)undoValue;
                    undoValue = tempTrackStep;
                    break;

                    case PropertyId.ProcessingFeederType_DipCapabilities:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldDipCapabilities + "] Orig Value = [" + undoValue + "].", "Undo");
                    // Same detach, swap and reattach sequence as the electrical-measuring case.
                    if (this._fieldDipCapabilities != null && this._fieldDipCapabilities != (DipCapabilities)undoValue)
                    {
                        this._fieldDipCapabilities.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    DipCapabilities tempDipCapabilities = this._fieldDipCapabilities;
                    this._fieldDipCapabilities = (DipCapabilities)undoValue;
                    if(this._fieldDipCapabilities != null)
                    {
                        this._fieldDipCapabilities.SetParent(this, false, true);
                        this._fieldDipCapabilities.AddToServerObjectSubObjectCache(this);
                    }
                    undoValue = tempDipCapabilities;
                    break;

                    case PropertyId.ProcessingFeederType_TrackCount:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldTrackCount + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempTrackCount = this._fieldTrackCount;
                    this._fieldTrackCount = (int)undoValue;
                    undoValue = tempTrackCount;
                    break;

                    case PropertyId.ProcessingFeederType_OffsetHole1Hole2X:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetHole1Hole2X + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempOffsetHole1Hole2X = this._fieldOffsetHole1Hole2X;
                    this._fieldOffsetHole1Hole2X = (double)undoValue;
                    undoValue = tempOffsetHole1Hole2X;
                    break;

                    case PropertyId.ProcessingFeederType_OffsetHole1Hole2Y:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetHole1Hole2Y + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempOffsetHole1Hole2Y = this._fieldOffsetHole1Hole2Y;
                    this._fieldOffsetHole1Hole2Y = (double)undoValue;
                    undoValue = tempOffsetHole1Hole2Y;
                    break;

                    case PropertyId.ProcessingFeederType_SizeY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSizeY + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempSizeY = this._fieldSizeY;
                    this._fieldSizeY = (double)undoValue;
                    undoValue = tempSizeY;
                    break;

                    case PropertyId.ProcessingFeederType_BaseTypeID:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldBaseTypeID + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempBaseTypeID = this._fieldBaseTypeID;
                    this._fieldBaseTypeID = (ResourceIDs)undoValue;
                    undoValue = tempBaseTypeID;
                    break;

                    case PropertyId.ProcessingFeederType_SizeZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSizeZ + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempSizeZ = this._fieldSizeZ;
                    this._fieldSizeZ = (double)undoValue;
                    undoValue = tempSizeZ;
                    break;

                    case PropertyId.ProcessingFeederType_SizeX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSizeX + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempSizeX = this._fieldSizeX;
                    this._fieldSizeX = (double)undoValue;
                    undoValue = tempSizeX;
                    break;

                    case PropertyId.ProcessingFeederType_OffsetZeroPointX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetZeroPointX + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempOffsetZeroPointX = this._fieldOffsetZeroPointX;
                    this._fieldOffsetZeroPointX = (double)undoValue;
                    undoValue = tempOffsetZeroPointX;
                    break;

                    case PropertyId.ProcessingFeederType_OffsetZeroPointY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetZeroPointY + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempOffsetZeroPointY = this._fieldOffsetZeroPointY;
                    this._fieldOffsetZeroPointY = (double)undoValue;
                    undoValue = tempOffsetZeroPointY;
                    break;

                    case PropertyId.ProcessingFeederType_OffsetZeroPointZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetZeroPointZ + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempOffsetZeroPointZ = this._fieldOffsetZeroPointZ;
                    this._fieldOffsetZeroPointZ = (double)undoValue;
                    undoValue = tempOffsetZeroPointZ;
                    break;

                    case PropertyId.ProcessingFeederType_HasTrackStep:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldHasTrackStep + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempHasTrackStep = this._fieldHasTrackStep;
                    this._fieldHasTrackStep = (bool)undoValue;
                    undoValue = tempHasTrackStep;
                    break;

                    case PropertyId.ProcessingFeederType_Color:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldColor + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempColor = this._fieldColor;
                    // Color is a struct, so the unbox needs a boxed Color; a null recorded value
                    // throws here.
                    this._fieldColor = (Color)undoValue;
                    undoValue = tempColor;
                    break;

                    case PropertyId.ProcessingFeederType_Supports0201:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSupports0201 + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempSupports0201 = this._fieldSupports0201;
                    this._fieldSupports0201 = (bool)undoValue;
                    undoValue = tempSupports0201;
                    break;

                    case PropertyId.ProcessingFeederType_FeederGroup:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldFeederGroup + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempFeederGroup = this._fieldFeederGroup;
                    this._fieldFeederGroup = (int)undoValue;
                    undoValue = tempFeederGroup;
                    break;

                    case PropertyId.ProcessingFeederType_DeviceSpecies:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldDeviceSpecies + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempDeviceSpecies = this._fieldDeviceSpecies;
                    this._fieldDeviceSpecies = (DeviceSpecies)undoValue;
                    undoValue = tempDeviceSpecies;
                    break;

                    case PropertyId.ProcessingFeederType_FeederGeneration:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldFeederGeneration + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempFeederGeneration = this._fieldFeederGeneration;
                    this._fieldFeederGeneration = (FeederGeneration)undoValue;
                    undoValue = tempFeederGeneration;
                    break;

                    case PropertyId.ProcessingFeederType_StaticCollisionBorderZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldStaticCollisionBorderZ + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempStaticCollisionBorderZ = this._fieldStaticCollisionBorderZ;
                    this._fieldStaticCollisionBorderZ = (double)undoValue;
                    undoValue = tempStaticCollisionBorderZ;
                    break;

                    case PropertyId.ProcessingFeederType_AllowSetupByOptimizer:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldAllowSetupByOptimizer + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempAllowSetupByOptimizer = this._fieldAllowSetupByOptimizer;
                    this._fieldAllowSetupByOptimizer = (bool)undoValue;
                    undoValue = tempAllowSetupByOptimizer;
                    break;

                    case PropertyId.ProcessingFeederType_Supports01005:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSupports01005 + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempSupports01005 = this._fieldSupports01005;
                    this._fieldSupports01005 = (bool)undoValue;
                    undoValue = tempSupports01005;
                    break;

                    case PropertyId.ProcessingFeederType_BlockedTracksRight:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldBlockedTracksRight + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempBlockedTracksRight = this._fieldBlockedTracksRight;
                    this._fieldBlockedTracksRight = (int)undoValue;
                    undoValue = tempBlockedTracksRight;
                    break;

                    case PropertyId.ProcessingFeederType_Supports03015:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSupports03015 + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempSupports03015 = this._fieldSupports03015;
                    this._fieldSupports03015 = (bool)undoValue;
                    undoValue = tempSupports03015;
                    break;

                    case PropertyId.ProcessingFeederType_PickupSequenceHandling:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldPickupSequenceHandling + "] Orig Value = [" + undoValue + "].", "Undo");
                    object tempPickupSequenceHandling = this._fieldPickupSequenceHandling;
                    this._fieldPickupSequenceHandling = (PickupSequenceHandling)undoValue;
                    undoValue = tempPickupSequenceHandling;
                    break;

                // Property IDs without a case here, ProcessingDivisions among them, go to
                // OnCustomUndo, whose return value becomes the entry's new value.
                default:
                    undoValue = OnCustomUndo(propertyId, undoValue);
                    break;

            }
            // Writing the previous value back is what makes the operation reversible; without it,
            // the entry would still hold the value just applied.
            undoProperty.Value = undoValue;
        }
        #endregion //IUndo methods

        #region Internal Methods

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Checks this instance's own OID and then defers to InternalFindSubObject. It does not
        /// walk the division list or the capabilities itself; that walk is what
        /// InternalFindObjectDeep adds.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                if(OID_Long == nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch(Exception ex)
            {
                Logger.DoLog("ProcessingFeederType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Depth-first search in a set order: this instance, then the division list (its own OID,
        /// then a deep search inside it), then the electrical capabilities, then the dip
        /// capabilities, and last the OnInternalFindObjectDeep hook. The first match wins, so when
        /// two objects share an OID, the earlier one in this order is returned.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                Architecture.Interfaces.IObject nReturn = null;
                if(OID_Long == nOid)
                {
                    return this;
                }
                if(_fieldProcessingDivisions != null)
                {
                    if(_fieldProcessingDivisions.OID_Long == nOid)
                    {
                        return _fieldProcessingDivisions;
                    }
                    // The cast to InternalIObject reaches the internal search method; it throws
                    // InvalidCastException if the child does not implement that interface.
                    nReturn = ((InternalIObject) _fieldProcessingDivisions).InternalFindObjectDeep(nOid);
                    if(nReturn != null)
                    {
                        return nReturn;
                    }
                }
                if(_fieldElectricalMeasuringCapabilities != null)
                {
                    if(_fieldElectricalMeasuringCapabilities.OID_Long == nOid)
                    {
                        return _fieldElectricalMeasuringCapabilities;
                    }
                    nReturn = ((InternalIObject) _fieldElectricalMeasuringCapabilities).InternalFindObjectDeep(nOid);
                    if(nReturn != null)
                    {
                        return nReturn;
                    }
                }
                if(_fieldDipCapabilities != null)
                {
                    if(_fieldDipCapabilities.OID_Long == nOid)
                    {
                        return _fieldDipCapabilities;
                    }
                    nReturn = ((InternalIObject) _fieldDipCapabilities).InternalFindObjectDeep(nOid);
                    if(nReturn != null)
                    {
                        return nReturn;
                    }
                }
                // The hook is consulted only after the self check and all three child branches
                // have missed.
                nReturn = OnInternalFindObjectDeep(nOid);
                return nReturn;
            }
            catch(Exception ex)
            {
                Logger.DoLog("ProcessingFeederType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindServerObject(
            int nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Same order as the deep search, but children are not matched on their own OID here. Each
        /// child's InternalFindServerObject decides whether it or something below it matches, and
        /// the hook runs last.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                Architecture.Interfaces.IObject nReturn = null;
                if(OID_Long == nServerObjectId)
                {
                    return this;
                }
                if(_fieldProcessingDivisions != null)
                {
                    nReturn =
                        ((InternalIObject) _fieldProcessingDivisions).InternalFindServerObject(nServerObjectId);
                    if(nReturn != null)
                    {
                        return nReturn;
                    }
                }
                if(_fieldElectricalMeasuringCapabilities != null)
                {
                    nReturn =
                        ((InternalIObject) _fieldElectricalMeasuringCapabilities).InternalFindServerObject(
                            nServerObjectId);
                    if(nReturn != null)
                    {
                        return nReturn;
                    }
                }
                if(_fieldDipCapabilities != null)
                {
                    nReturn =
                        ((InternalIObject) _fieldDipCapabilities).InternalFindServerObject(nServerObjectId);
                    if(nReturn != null)
                    {
                        return nReturn;
                    }
                }
                nReturn = OnInternalFindServerObject(nServerObjectId);
                return nReturn;
            }
            catch(Exception ex)
            {
                Logger.DoLog("ProcessingFeederType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Empty: this type adds no child server objects to the dictionary, whatever the flags or
        /// level.
        /// </summary>
        public override void InternalGetChildServerObjects(
            bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// Empty: no sub-objects are appended to the list.
        /// </summary>
        public override void InternalGetChildSubObjects(
            List<Architecture.Interfaces.IObject> childObjects)
        {
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(
            int nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Boolean counterpart of InternalFindObjectDeep with the same search order. It returns
        /// true as soon as this instance, the division list, a capabilities object or anything
        /// below one of them carries the OID; otherwise the OnInternalIsReferencedInHierarchy hook
        /// decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if(OID_Long == nOid)
                {
                    return true;
                }
                if(_fieldProcessingDivisions != null)
                {
                    if(_fieldProcessingDivisions.OID_Long == nOid)
                    {
                        return true;
                    }
                    if(((InternalIObject) _fieldProcessingDivisions).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if(_fieldElectricalMeasuringCapabilities != null)
                {
                    if(_fieldElectricalMeasuringCapabilities.OID_Long == nOid)
                    {
                        return true;
                    }
                    if(((InternalIObject) _fieldElectricalMeasuringCapabilities).InternalIsReferencedInHierarchy(
                        nOid))
                    {
                        return true;
                    }
                }
                if(_fieldDipCapabilities != null)
                {
                    if(_fieldDipCapabilities.OID_Long == nOid)
                    {
                        return true;
                    }
                    if(((InternalIObject) _fieldDipCapabilities).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // Reached only when none of the three child branches matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex)
            {
                Logger.DoLog("ProcessingFeederType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion //Internal Methods
        #endregion //Methods
    }
}
