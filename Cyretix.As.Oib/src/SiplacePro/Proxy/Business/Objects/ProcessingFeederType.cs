/*
 * Mirrors one processing feeder type from a remote service as a client object with cached,
 * read-only properties. Each constructor except the parameterless one passes a server snapshot to
 * LoadData, when one is obtained. LoadData copies it into private fields, registers the object
 * with the session's ObjectCache and rebuilds the division list and both capability children.
 * IsCustomObject, BaseResourceObjectId, the Get methods and FitPinToHole query the service on each
 * call, while the Set methods write inside a TransactionScope and then reload. Every service call
 * shares one retry loop under LockObject, steered by the session's alive flag and retry limit.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Client proxy for a processing feeder type. Most values are cached from the last server
    /// snapshot and are read-only here. Size and offsets are written through server calls, and each
    /// such write is followed by a reload.
    /// </summary>
    [Serializable]
    public sealed class ProcessingFeederType : StaticObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IProcessingFeederType, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Starts as Processing, which is the value the Species DefaultValue attribute names, until
        /// LoadData overwrites it from Species_Int. That integer is cast straight to the enum, so a
        /// number with no named member is stored as it is.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies _fieldSpecies = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.Processing;
        /// <summary>
        /// Holds the raw bit field from the snapshot. Nothing in this class reads single bits; it
        /// only stores the integer, returns it and swaps it in Undo.
        /// </summary>
        private int _fieldSupportedProcessMaterialSubclasses;
        /// <summary>
        /// LoadData assigns a brand-new ListProxy on every call, so a reference a caller took
        /// before a reload keeps pointing at the old list and its old divisions. On an instance
        /// that has never been loaded this stays null.
        /// </summary>
        private ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FixedProcessingFeederDivision> _fieldProcessingDivisions;
        /// <summary>
        /// Has no initializer, so before the first snapshot it holds the enum's zero value.
        /// LoadData fills it from Subclass_Int by an unchecked cast.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass _fieldSubclass;
        private double _fieldOffsetTrayTeachingToolY;
        private int _fieldCode;
        /// <summary>
        /// A child object attached to this proxy. LoadData either refreshes it in place, replaces
        /// it with an instance from ObjectInstanceHelper, or sets it to null when the snapshot has
        /// none. Undo can also swap it and then re-parents the new instance.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalMeasuringCapabilities _fieldElectricalMeasuringCapabilities;
        /// <summary>
        /// These defaults of 1 apply until the first load and match the DefaultValue attributes on
        /// TrackStep and TrackCount.
        /// </summary>
        private int _fieldTrackStep = 1;
        /// <summary>
        /// Follows the same lifecycle as the electrical capabilities field: refreshed in place,
        /// replaced or cleared by LoadData, and swapped with re-parenting by Undo.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DipCapabilities _fieldDipCapabilities;
        private int _fieldTrackCount = 1;
        /// <summary>
        /// The cached hole offsets reflect only the last snapshot. GetOffsetHole1Hole2 asks the
        /// service instead, and SetOffsetHole1Hole2 brings these fields up to date through its
        /// reload.
        /// </summary>
        private double _fieldOffsetHole1Hole2X;
        private double _fieldOffsetHole1Hole2Y;
        /// <summary>
        /// The three size fields are filled only by LoadData and Undo. SetSize changes them
        /// indirectly, because its business-rule step reloads the whole object.
        /// </summary>
        private double _fieldSizeY;
        /// <summary>
        /// Cached from BaseTypeID_Int. BaseResourceObjectId, which has the same enum type, is not
        /// read from here and queries the service on every access.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs _fieldBaseTypeID;
        private double _fieldSizeZ;
        private double _fieldSizeX;
        /// <summary>
        /// The zero-point offsets are cached snapshot values. GetOffsetZeroPoint reads the live
        /// server values, and SetOffsetZeroPoint refreshes these fields through a reload.
        /// </summary>
        private double _fieldOffsetZeroPointX;
        private double _fieldOffsetZeroPointY;
        private double _fieldOffsetZeroPointZ;
        /// <summary>
        /// Stored independently of _fieldTrackStep. Neither LoadData nor Undo ties the flag to the
        /// step value.
        /// </summary>
        private bool _fieldHasTrackStep;
        /// <summary>
        /// Color is a struct, so this field is never null. Before a load it holds default(Color),
        /// which is Color.Empty.
        /// </summary>
        private System.Drawing.Color _fieldColor;
        private bool _fieldSupports0201;
        private int _fieldFeederGroup;
        /// <summary>
        /// Initialized to Feeder, the value named by the DeviceSpecies DefaultValue attribute.
        /// LoadData replaces it with the cast of DeviceSpecies_Int.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies _fieldDeviceSpecies = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies.Feeder;
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration _fieldFeederGeneration;
        private double _fieldStaticCollisionBorderZ;
        /// <summary>
        /// Starts true from its initializer and keeps that value until a snapshot or an undo
        /// operation overwrites it.
        /// </summary>
        private bool _fieldAllowSetupByOptimizer = true;
        private bool _fieldSupports01005;
        private int _fieldBlockedTracksRight;
        private bool _fieldSupports03015;
        /// <summary>
        /// Initialized to FixByOptimizer, so an instance that has never been loaded reports that
        /// value from PickupSequenceHandling.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling _fieldPickupSequenceHandling = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling.FixByOptimizer;


        /// <summary>
        /// The parameterless constructor is used for deserialization. It marks the object as loaded
        /// without contacting the server; the session is attached later, in OnDeserialization.
        /// </summary>
        public ProcessingFeederType()
        {
            // Because IsLoaded starts true here, an instance that also reports IsResourceObject
            // (for example, after deserialization) skips any later LoadData through its
            // early-return check.
            IsLoaded = true;
        }

        /// <summary>
        /// The base constructor stores the session before Load runs, which matters because Load
        /// reads SessionInstance for the lock, the retry limit and the channel. If the retry loop
        /// ends without a successful call, LoadData never runs, and the fields keep their
        /// initializer values.
        /// </summary>
        internal ProcessingFeederType(long nOid, Session session)
            : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Works like the OID constructor, except that the object is located by path. Its OID is
        /// learned only from the returned snapshot, when LoadData calls SetOid.
        /// </summary>
        internal ProcessingFeederType(string strPath, Session session)
            : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Makes no server call; the snapshot is applied directly. LoadObjects builds its proxies
        /// for freshly fetched items this way.
        /// </summary>
        internal ProcessingFeederType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType data, Session session)
            : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// The cast throws InvalidCastException if the data is not a ProcessingFeederType contract.
        /// </summary>
        internal ProcessingFeederType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
            : base(session)
        {
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType)data);
        }

        /// <summary>
        /// Returns the loaded objects keyed by OID. Objects already in the session cache are taken
        /// from there. All the others are fetched in one LoadMultiple call.
        /// </summary>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            // The capacity uses the full requested count, taken before cached hits are removed,
            // because the result can hold up to that many entries.
            var resultOfObjects = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
            // Stays null unless LoadMultiple returns. A null here after the loop means no server
            // objects are added to the result.
            Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType> remainingDataOfObjects = null;

            foreach (var oid in idsOfObjects)
            {
                // The as-cast yields null when the cache holds an object of another proxy type
                // under this OID. Such an OID is treated as missing and requested from the server.
                var knownObject = session.ObjectCache.GetServerObject(oid) as ProcessingFeederType;
                if (knownObject != null)
                {
                    // The input must not repeat an OID that is cached, because a second Add with
                    // the same key makes Dictionary.Add throw ArgumentException.
                    resultOfObjects.Add(oid, knownObject);
                }
            }
            // The cached hits are removed from the caller's list, so the caller's list is
            // modified. Afterwards it holds only the OIDs that had to be fetched from the server.
            foreach (var alreadyFoundObject in resultOfObjects)
            {
                idsOfObjects.Remove(alreadyFoundObject.Key);
            }

            // When every OID was found in the cache, no server call is made at all.
            if (idsOfObjects.Count > 0)
            {
                // The counter is local, so every call to LoadObjects starts with the full retry
                // budget of MaxNumberOfRetryAttempts.
                int iCounter = 0;
                // The retry loop is driven by iCounter, which the helper methods advance through
                // ref. If all the attempts fail on communication errors, the loop ends with
                // remainingDataOfObjects still null, and only the cached objects are returned.
                while (iCounter < session.MaxNumberOfRetryAttempts)
                {
                    // Each attempt has its own try. A caught communication error therefore returns
                    // control to the loop condition instead of leaving the method.
                    try
                    {
                        // While the service is marked dead and the session is not initializing,
                        // this pass only probes the connection and sends no request. The next pass
                        // makes the real call, once the probe has reset the alive state.
                        if (!session.IsServiceAlive && !session.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(session, ref iCounter);
                        }
                        else
                        {
                            // Only the OIDs still left in idsOfObjects are sent, in a single
                            // batched request. The reply is a dictionary keyed by OID.
                            remainingDataOfObjects = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProcessingFeederType>("IProcessingFeederType", session).LoadMultiple(idsOfObjects);
                            // The session is marked alive only after LoadMultiple has returned,
                            // and the loop is then left at once.
                            session.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, e, session); }
                    catch (SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, se, session); }
                    catch (Exception e)
                    {
                        // Any exception other than CommunicationException or SocketException is
                        // logged and rethrown without a further retry. It escapes LoadObjects, so
                        // the cache hits collected so far never reach the caller.
                        Logger.DoLog("ProcessingFeederType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                // When the call succeeds, the service is marked alive, which lets later calls skip
                // the probe.
                if (remainingDataOfObjects != null)
                {
                    // Walks the server's reply, not the requested list, so the result contains
                    // exactly the keys the server returned with non-null data.
                    foreach (var remainingDataOfObject in remainingDataOfObjects)
                    {
                        // A null entry means the server has no object for that OID. That OID is
                        // then left out of the result, so the caller gets no error for it.
                        if (remainingDataOfObject.Value != null)
                        {
                            // The data constructor runs LoadData, which also registers the new
                            // proxy with the session's ObjectCache through AddNamedObject.
                            var newObject = new ProcessingFeederType(remainingDataOfObject.Value, session);
                            resultOfObjects.Add(remainingDataOfObject.Key, newObject);
                        }
                    }
                }
            }

            // Example: for ids [5, 7, 9] with 7 cached, 7 comes from the cache and [5, 9] is sent.
            // If the server returns data for 5 and null for 9, the result holds 7 and 5, and the
            // caller's list is left as [5, 9].
            return resultOfObjects;
        }

        /// <summary>
        /// Loads by OID with the shared retry pattern. On success, LoadData does the real work and
        /// the session is marked alive.
        /// </summary>
        private void Load(long nOid)
        {
            int iCounter = 0;
            // LoadData takes LockObject again while this lock is held. A C# lock is reentrant on
            // the same thread, so the nesting does not deadlock.
            lock (LockObject)
            {
                // The limit is read from the session on every pass, so the loop follows the
                // current value of MaxNumberOfRetryAttempts.
                while (iCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCounter);
                        }
                        else
                        {
                            // An exception thrown by LoadData itself is caught by the same clauses
                            // as one from the channel call. Whether it is retried depends only on
                            // its type.
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, e, SessionInstance); }
                    catch (SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, se, SessionInstance); }
                    catch (Exception e)
                    {
                        Logger.DoLog("ProcessingFeederType.Load(long nOid): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the load by OID, this overload calls the service directly and does not probe
        /// first, even when the session is marked dead. Connection errors are still counted and
        /// retried.
        /// </summary>
        private void Load(string strPath)
        {
            // Has the same retry counting and rethrow rules as the OID overload. The only
            // difference is the missing alive-state probe.
            int iCounter = 0;
            lock (LockObject)
            {
                while (iCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The OID is not known beforehand here. LoadData reads it from the
                        // snapshot and sets it through SetOid.
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, e, SessionInstance); }
                    catch (SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, se, SessionInstance); }
                    catch (Exception e)
                    {
                        Logger.DoLog("ProcessingFeederType.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Data of any other contract type is silently ignored.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Lets code that only knows the base contract type hand over a snapshot. The as-cast
            // narrows it to this contract type before it is loaded.
            var detailedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType;
            if (detailedData != null)
            {
                LoadData(detailedData);
            }
        }

        /// <summary>
        /// Copies a server snapshot into the cached fields and rebuilds the child objects. The
        /// whole method runs under LockObject, so readers never see a half-loaded object. IsLoaded
        /// is false while the copy runs and is set to true only at the end.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType data)
        {
            lock (LockObject)
            {
                // The OID is logged before the resource-object check, so a load that is then
                // skipped still shows up in the log. A null data argument fails here with
                // NullReferenceException.
                Logger.DoLog("Loading ProcessingFeederType with OID: {0}", data.OID_Long);

                // Once a resource object is loaded, later snapshots are ignored. This means Reload
                // cannot refresh an object that SetAsResourceObject has already marked.
                if (IsLoaded && IsResourceObject)
                    return;

                // IsLoaded is cleared only after the early-return check, because that check
                // depends on the value left by the previous load.
                IsLoaded = false;

                // Map temp oids to real one. For bulk inserted objects we get an temp negative oid
                // In the first pass we insert such an object and we aware the client about the newly created object with a real oid
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // The caller's contract object is changed here: its OID_Long is overwritten
                    // with the mapped value. Example: a temporary OID of -3 mapped to 1042 becomes
                    // 1042 before SetOid runs. A negative OID without a mapping is kept as it is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // SetOid runs before base.LoadData and before the cache registration, so both see
                // the final OID.
                SetOid(data.OID_Long);



                // The base class fills the inherited state first. The typed fields below come from
                // the same snapshot.
                base.LoadData(data);

                // Every *_Int value is cast straight to its enum. A cast from int to an enum never
                // throws, so unknown numbers pass through unchanged.
                _fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)data.Species_Int;
                _fieldSupportedProcessMaterialSubclasses = data.SupportedProcessMaterialSubclasses;
                _fieldSubclass = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass)data.Subclass_Int;
                _fieldOffsetTrayTeachingToolY = data.OffsetTrayTeachingToolY;
                _fieldCode = data.Code;

                _fieldTrackStep = data.TrackStep;
                _fieldTrackCount = data.TrackCount;
                _fieldOffsetHole1Hole2X = data.OffsetHole1Hole2X;
                _fieldOffsetHole1Hole2Y = data.OffsetHole1Hole2Y;
                _fieldSizeY = data.SizeY;
                // Unlike the other enums, this one is cast to the contract-side ResourceIDs type,
                // which is the type the BaseTypeID property exposes.
                _fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)data.BaseTypeID_Int;
                _fieldSizeZ = data.SizeZ;
                _fieldSizeX = data.SizeX;
                _fieldOffsetZeroPointX = data.OffsetZeroPointX;
                _fieldOffsetZeroPointY = data.OffsetZeroPointY;
                _fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
                _fieldHasTrackStep = data.HasTrackStep;
                // Color is copied by value as a struct, so later changes to the snapshot object do
                // not affect this field.
                _fieldColor = data.Color;
                _fieldSupports0201 = data.Supports0201;
                _fieldFeederGroup = data.FeederGroup;
                _fieldDeviceSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies)data.DeviceSpecies_Int;
                _fieldFeederGeneration = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration)data.FeederGeneration_Int;
                _fieldStaticCollisionBorderZ = data.StaticCollisionBorderZ;
                _fieldAllowSetupByOptimizer = data.AllowSetupByOptimizer;
                _fieldSupports01005 = data.Supports01005;
                _fieldBlockedTracksRight = data.BlockedTracksRight;
                _fieldSupports03015 = data.Supports03015;
                _fieldPickupSequenceHandling = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling)data.PickupSequenceHandling_Int;

                // The object is registered in the session cache before the child objects are
                // built. This order lets a child lookup during construction find this parent by
                // its OID.
                SetAsResourceObject();
                // Runs on every LoadData that gets past the early return, reloads included, and
                // registers this same instance under OID_Long each time.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);


                // The division list is recreated on every load, so divisions that are missing from
                // the new snapshot disappear. If the snapshot holds a null list, the result is an
                // empty list rather than null.
                _fieldProcessingDivisions = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FixedProcessingFeederDivision>(SessionInstance, this, false, false);
                if (data.ProcessingDivisions != null)
                {
                    foreach (var item in data.ProcessingDivisions)
                    {
                        // GetOrCreateStaticNonserver receives the new list, so each division is
                        // obtained or created with that list as its container.
                        var subObject = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FixedProcessingFeederDivision, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FixedProcessingFeederDivision>(SessionInstance, item, _fieldProcessingDivisions);
                        // The value -1L is passed to AddInternal for every division, and items are
                        // added in the order the snapshot lists them.
                        _fieldProcessingDivisions.AddInternal(subObject, -1L);
                    }
                }
                if (data.ElectricalMeasuringCapabilities != null)
                {
                    // The existing capabilities instance is reused only when both its OID and its
                    // object type match the snapshot. In that case it is refreshed in place, so
                    // references held elsewhere stay valid. Otherwise a new instance is obtained.
                    if (_fieldElectricalMeasuringCapabilities != null && _fieldElectricalMeasuringCapabilities.OID_Long == data.ElectricalMeasuringCapabilities.OID_Long && (int)_fieldElectricalMeasuringCapabilities.ObjectType == data.ElectricalMeasuringCapabilities.ObjectType_Int)
                    {
                        _fieldElectricalMeasuringCapabilities.LoadData(data.ElectricalMeasuringCapabilities);
                    }
                    else
                    {
                        _fieldElectricalMeasuringCapabilities = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalMeasuringCapabilities>(SessionInstance, data.ElectricalMeasuringCapabilities, this, false);
                    }
                }
                else
                {
                    // A snapshot without capabilities only clears the reference. Unlike the Undo
                    // path, no RemoveFromSubObjectCacheAndSetParentNull call is made for the
                    // dropped instance.
                    _fieldElectricalMeasuringCapabilities = null;
                }
                if (data.DipCapabilities != null)
                {
                    // Uses the same reuse test as the electrical capabilities: both the OID and
                    // the object type must match before the instance is refreshed in place.
                    if (_fieldDipCapabilities != null && _fieldDipCapabilities.OID_Long == data.DipCapabilities.OID_Long && (int)_fieldDipCapabilities.ObjectType == data.DipCapabilities.ObjectType_Int)
                    {
                        _fieldDipCapabilities.LoadData(data.DipCapabilities);
                    }
                    else
                    {
                        _fieldDipCapabilities = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipCapabilities, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DipCapabilities>(SessionInstance, data.DipCapabilities, this, false);
                    }
                }
                else
                {
                    // Clears the dip capabilities when the snapshot has none. As above, the old
                    // instance is not detached here.
                    _fieldDipCapabilities = null;
                }




                // The object type is set after all the fields and children are filled in.
                // OnLoadDataComplete then sees a fully populated object.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProcessingFeederType);

                // This hook receives the raw snapshot while LockObject is still held and IsLoaded
                // is still false.
                OnLoadDataComplete(data);

                // Because this runs last, an exception anywhere above leaves IsLoaded false.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches this object again by its OID and reapplies the result through LoadData. The
        /// resource-object early return still applies.
        /// </summary>
        public override void Reload()
        {
            // Depends on OID_Long, so it is meaningful only after a load has set the OID. For a
            // loaded resource object, the service call is still made and IsServiceAlive is still
            // set, even though LoadData discards the snapshot.
            int iCounter = 0;
            lock (LockObject)
            {
                while (iCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCounter);
                        }
                        else
                        {
                            // The snapshot is fetched before LoadData runs. A failure in either
                            // step is handled by the catch clauses below.
                            var data = GetChannel().LoadNi_Long(OID_Long);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, e, SessionInstance); }
                    catch (SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, se, SessionInstance); }
                    catch (Exception e)
                    {
                        Logger.DoLog("ProcessingFeederType.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }


        [Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.Processing)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies Species
        {
            get
            {
                return _fieldSpecies;
            }
        }
        /// <summary>
        /// Returns the raw integer. Any bit tests are left to callers.
        /// </summary>
        [Documentation("Bit field which codes process material types, which are compatible with this device")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int SupportedProcessMaterialSubclasses
        {
            get
            {
                return _fieldSupportedProcessMaterialSubclasses;
            }
        }
        /// <summary>
        /// Returns the list built by the latest LoadData, which is null on an instance that was
        /// never loaded. Callers that keep the reference across a reload hold the previous list.
        /// </summary>
        [Documentation("Contains the processing divisions of the device")]
        [Model(true)]
        [CollectionType("FixedProcessingFeederDivision", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FixedProcessingFeederDivision> ProcessingDivisions
        {
            get
            {
                return _fieldProcessingDivisions;
            }
        }

        /// <summary>
        /// Undo can change this value locally. No service call is made, so a later LoadData that is
        /// not skipped brings back the server value.
        /// </summary>
        [Documentation("Read only. Generic category of available feeder, which is further subdivided by Species.")]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass.Undefined)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass Subclass
        {
            get
            {
                return _fieldSubclass;
            }
        }
        /// <summary>
        /// Whatever the documentation text says, the getter computes nothing. It returns the value
        /// cached from the last snapshot or set by Undo.
        /// </summary>
        [Documentation("Calculates a pickup location y value relative to feeder origin")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetTrayTeachingToolY
        {
            get
            {
                return _fieldOffsetTrayTeachingToolY;
            }
        }
        [Documentation("Read-only.  Required for backward compatibility with the Line Computer.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int Code
        {
            get
            {
                return _fieldCode;
            }
        }
        /// <summary>
        /// May be null, either because the snapshot had no capabilities or because Undo assigned
        /// null.
        /// </summary>
        [Documentation("Capabilities of the electrical measuring. (null if not possible)")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalMeasuringCapabilities ElectricalMeasuringCapabilities
        {
            get
            {
                return _fieldElectricalMeasuringCapabilities;
            }
        }
        [Documentation("Read-only.  Different feeders have different widths and, therefore, require different feeder track steps when placing a feeder on a table.  For instance, a 12mm feeder is 6-tracks wide and has a track step of '6' while a 24mm feeder is 9-tracks wide and has a track step of '3.'Used to prevent feeders from being installed on incompatible tracks.")]
        [DefaultValue(1)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int TrackStep
        {
            get
            {
                return _fieldTrackStep;
            }
        }
        /// <summary>
        /// May be null for the same two reasons as ElectricalMeasuringCapabilities: an empty
        /// snapshot entry or an undo to null.
        /// </summary>
        [Documentation("Defines the dip capabilities of a processing feeder.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DipCapabilities DipCapabilities
        {
            get
            {
                return _fieldDipCapabilities;
            }
        }
        /// <summary>
        /// The range attribute is metadata only. This class stores snapshot and undo values exactly
        /// as received, with no range check.
        /// </summary>
        [Documentation("Read only. Number of tracks that the feeder will occupy.")]
        [DefaultValue(1)]
        [RangeValue(1, 999)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int TrackCount
        {
            get
            {
                return _fieldTrackCount;
            }
        }
        /// <summary>
        /// Comes from the cache. GetOffsetHole1Hole2 can return different values until a reload
        /// brings the cache in line with the server.
        /// </summary>
        [Documentation("Read-only x values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetHole1Hole2X
        {
            get
            {
                return _fieldOffsetHole1Hole2X;
            }
        }
        [Documentation("Read-only Y values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetHole1Hole2Y
        {
            get
            {
                return _fieldOffsetHole1Hole2Y;
            }
        }
        /// <summary>
        /// Like SizeX and SizeZ, this is a cached value. GetSize asks the server directly, so the
        /// two can differ until SetSize reloads the object or Reload is called.
        /// </summary>
        [Documentation("Y dimension (e.g., width) of an object (in mm's).")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SizeY
        {
            get
            {
                return _fieldSizeY;
            }
        }
        /// <summary>
        /// Comes from the last snapshot. BaseResourceObjectId below asks the service for a value of
        /// the same enum type on every read.
        /// </summary>
        [Documentation("Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP)  or an original feeder type on which a user-defined nozzle or a user-defined feeder is based.")]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseTypeID
        {
            get
            {
                return _fieldBaseTypeID;
            }
        }
        [Documentation("Read only. Z dimensions (height) of an object.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SizeZ
        {
            get
            {
                return _fieldSizeZ;
            }
        }
        [Documentation("X dimension of an object (in mm's).")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SizeX
        {
            get
            {
                return _fieldSizeX;
            }
        }
        /// <summary>
        /// The three zero-point properties return cached values. GetOffsetZeroPoint reads the live
        /// server values instead.
        /// </summary>
        [Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetZeroPointX
        {
            get
            {
                return _fieldOffsetZeroPointX;
            }
        }
        [Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetZeroPointY
        {
            get
            {
                return _fieldOffsetZeroPointY;
            }
        }
        [Documentation("Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetZeroPointZ
        {
            get
            {
                return _fieldOffsetZeroPointZ;
            }
        }
        /// <summary>
        /// The proxy keeps this flag and TrackStep separately; neither affects the other here.
        /// </summary>
        [Documentation("Read-only.  True indicates if the feeder is assigned a track step, which is based on feeder width and assists with positioning a feeder on a table.  Default value: False.")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool HasTrackStep
        {
            get
            {
                return _fieldHasTrackStep;
            }
        }
        [Documentation("Changes an object's color in SIPLACE Pro Desk.")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.Drawing.Color Color
        {
            get
            {
                return _fieldColor;
            }
        }
        [Documentation("Returns 'True' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:   Currently, only nozzles with a length ) 16.5 mm  support 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Cameras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Supports0201
        {
            get
            {
                return _fieldSupports0201;
            }
        }
        [Documentation("Determines the group of alternative feeders")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int FeederGroup
        {
            get
            {
                return _fieldFeederGroup;
            }

        }
        /// <summary>
        /// Before any load, this reports Feeder, which comes from the field initializer.
        /// </summary>
        [Documentation("")]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies.Feeder)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies DeviceSpecies
        {
            get
            {
                return _fieldDeviceSpecies;
            }
        }
        [Documentation("Read-only.  Feeder generation")]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration.Standard)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration FeederGeneration
        {
            get
            {
                return _fieldFeederGeneration;
            }
        }
        [Documentation("Border which the feeder is standing into the machine in mm's.")]
        [RangeValue(0, 500)]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double StaticCollisionBorderZ
        {
            get
            {
                return _fieldStaticCollisionBorderZ;
            }
        }
        /// <summary>
        /// Reports true on an unloaded instance because of its initializer.
        /// </summary>
        [Documentation("Defines that the optimizer is allowed to setup a feeder automatically during a free optimization in case its needed to supply a component")]
        [DefaultValue(true)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool AllowSetupByOptimizer
        {
            get
            {
                return _fieldAllowSetupByOptimizer;
            }
        }
        [Documentation("Marks a Feeder Type as part of the 01005 advanced technology")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Supports01005
        {
            get
            {
                return _fieldSupports01005;
            }
        }
        [Documentation("Count of tracks, which are additional to the track count blocked on the right side of the feeder.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int BlockedTracksRight
        {
            get
            {
                return _fieldBlockedTracksRight;
            }
        }
        [Documentation("Marks a Feeder Type as part of the 03015 advanced technology")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Supports03015
        {
            get
            {
                return _fieldSupports03015;
            }
        }
        /// <summary>
        /// An unloaded instance reports FixByOptimizer, which comes from the field initializer.
        /// </summary>
        [Documentation("Determines how the station handles the pickup sequence given by the optimizer. (e.g. can be changed locally at station or not)")]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling.FixByOptimizer)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling PickupSequenceHandling
        {
            get
            {
                return _fieldPickupSequenceHandling;
            }
        }

        /// <summary>
        /// Not cached: every read makes a service call under LockObject. With no session, it
        /// returns false without calling the service, and it also returns false when the retries
        /// run out.
        /// </summary>
        [Model(false)]
        public bool IsCustomObject
        {
            get
            {
                bool returnValue = false;
                int iCounter = 0;

                // The session check comes before the lock and the loop, so a detached object never
                // touches the channel.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (iCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCounter);
                                }
                                else
                                {
                                    // Asks by the cached OID_Long, so the answer concerns
                                    // whichever server object that OID names at the time of the
                                    // call.
                                    returnValue = GetChannel().get_IsCustomObject_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, e, SessionInstance); }
                            catch (SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, se, SessionInstance); }
                            catch (Exception e)
                            {
                                Logger.DoLog("ProcessingFeederType:bool IsCustomObject: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return returnValue;
            }
        }
        /// <summary>
        /// Every read queries the service. It returns Undefined when there is no session or when no
        /// attempt succeeds.
        /// </summary>
        [Model(false)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseResourceObjectId
        {
            get
            {
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs returnValue = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined;
                int iCounter = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (iCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCounter);
                                }
                                else
                                {
                                    // The server integer is cast to ResourceIDs unchecked, so a
                                    // number with no named member is returned as it is.
                                    returnValue = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)GetChannel().get_BaseResourceObjectId_Int_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, e, SessionInstance); }
                            catch (SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, se, SessionInstance); }
                            catch (Exception e)
                            {
                                Logger.DoLog("ProcessingFeederType:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return returnValue;
            }
        }



        /// <summary>
        /// Asks the server for the size rather than using the cached SizeX, SizeY and SizeZ. The
        /// out values start at zero, so if all the retries fail on connection errors, the caller
        /// receives 0, 0, 0 with no exception.
        /// </summary>
        public void GetSize(out double pdX, out double pdY, out double pdZ)
        {
            // Communication errors are caught inside the loop. The outer catch logs and rethrows
            // everything else, including anything thrown by the retry helpers.
            try
            {
                // The channel writes into these locals, which are copied to the out parameters
                // only after the lock has been released.
                double nX = 0;
                double nY = 0;
                double nZ = 0;

                pdX = 0;
                pdY = 0;
                pdZ = 0;


                int iCounter = 0;
                lock (LockObject)
                {
                    while (iCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCounter);
                            }
                            else
                            {
                                // Asks by OID and ignores the cached Size fields, so the result
                                // reflects the server even when this proxy is stale.
                                GetChannel().GetSize_Long(OID_Long, out nX, out nY, out nZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, e, SessionInstance); }
                        catch (SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, se, SessionInstance); }
                    }
                }

                // Reached both after a success and after the retries run out. In the second case,
                // the locals still hold their initial zeros.
                pdX = nX;
                pdY = nY;
                pdZ = nZ;

            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingFeederType.GetSize(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// The size is written on the server inside a transaction, and the transaction is committed
        /// even if every retry failed. The business-rule step afterwards reloads the object, so the
        /// cached size fields pick up the new values.
        /// </summary>
        public void SetSize(double dX, double dY, double dZ)
        {
            try
            {
                var nX = dX;
                var nY = dY;
                var nZ = dZ;
                // The scope wraps the whole retry loop. Disposal at the end of the using block
                // follows Commit.
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    int iCounter = 0;
                    // The lock is taken inside the transaction and released before Commit, so the
                    // commit runs without holding the object lock.
                    lock (LockObject)
                    {
                        while (iCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCounter);
                                }
                                else
                                {
                                    // The values are sent exactly as given, with no client-side
                                    // range check. nX, nY and nZ are plain copies of the
                                    // arguments.
                                    GetChannel().SetSize_Long(OID_Long, nX, nY, nZ);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, e, SessionInstance); }
                            catch (SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, se, SessionInstance); }
                        }
                    }

                    // This point is also reached after the retries run out, so the commit does not
                    // prove that the write took effect.
                    transaction.Commit();
                }

                // This runs after the transaction is disposed, so the reload reads the committed
                // state.
                OnSetSizeBusinessRuleCheck(dX, dY, dZ);
            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingFeederType.SetSize(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// The arguments are not used here; the rule check consists only of a reload.
        /// </summary>
        private void OnSetSizeBusinessRuleCheck(double dX, double dY, double dZ)
        {
            // Both the arguments and any validation are unused here. The only effect is the
            // inherited reload, which refreshes every cached field, not just the size.
            BusinessRuleReload();
        }
        /// <summary>
        /// Reads the two hole offsets from the server. If every retry fails on communication
        /// errors, the result is 0, 0.
        /// </summary>
        public void GetOffsetHole1Hole2(out double pdX, out double pdY)
        {
            // Unlike the Load methods, this loop has no general catch inside it. A
            // non-communication error leaves the lock and the loop and is logged by the outer
            // catch.
            try
            {
                double nX = 0;
                double nY = 0;

                pdX = 0;
                pdY = 0;


                int iCounter = 0;
                lock (LockObject)
                {
                    while (iCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCounter);
                            }
                            else
                            {
                                // Reads by OID and bypasses the cached OffsetHole1Hole2 fields.
                                GetChannel().GetOffsetHole1Hole2_Long(OID_Long, out nX, out nY);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, e, SessionInstance); }
                        catch (SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, se, SessionInstance); }
                    }
                }

                // Copied out after the lock is released. If no attempt succeeded, the values are
                // the initial zeros.
                pdX = nX;
                pdY = nY;

            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingFeederType.GetOffsetHole1Hole2(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Follows the same order as SetSize: write inside a transaction, commit, then reload so
        /// the cached OffsetHole1Hole2 fields follow the server.
        /// </summary>
        public void SetOffsetHole1Hole2(double dX, double dY)
        {
            try
            {
                var nX = dX;
                var nY = dY;
                // A transaction scope wraps the write, the same as in SetSize. Commit is reached
                // even when no attempt succeeded.
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    int iCounter = 0;
                    lock (LockObject)
                    {
                        while (iCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCounter);
                                }
                                else
                                {
                                    // Sends both offsets in a single call, so the server receives
                                    // X and Y together.
                                    GetChannel().SetOffsetHole1Hole2_Long(OID_Long, nX, nY);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, e, SessionInstance); }
                            catch (SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, se, SessionInstance); }
                        }
                    }

                    transaction.Commit();
                }

                OnSetOffsetHole1Hole2BusinessRuleCheck(dX, dY);
            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingFeederType.SetOffsetHole1Hole2(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Ignores both values and only triggers the inherited reload, so the cached hole offsets
        /// then follow whatever the server holds.
        /// </summary>
        private void OnSetOffsetHole1Hole2BusinessRuleCheck(double dX, double dY)
        {
            BusinessRuleReload();
        }
        /// <summary>
        /// A live server read. The result is 0, 0, 0 when the retries run out without a successful
        /// call.
        /// </summary>
        public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ)
        {
            try
            {
                double nX = 0;
                double nY = 0;
                double nZ = 0;

                pdX = 0;
                pdY = 0;
                pdZ = 0;


                int iCounter = 0;
                lock (LockObject)
                {
                    while (iCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCounter);
                            }
                            else
                            {
                                // A live read by OID that ignores the cached OffsetZeroPoint
                                // fields.
                                GetChannel().GetOffsetZeroPoint_Long(OID_Long, out nX, out nY, out nZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, e, SessionInstance); }
                        catch (SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, se, SessionInstance); }
                    }
                }

                pdX = nX;
                pdY = nY;
                pdZ = nZ;

            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingFeederType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Same pattern as SetSize: write, commit, then reload the cached offsets.
        /// </summary>
        public void SetOffsetZeroPoint(double dX, double dY, double dZ)
        {
            try
            {
                var nX = dX;
                var nY = dY;
                var nZ = dZ;
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    int iCounter = 0;
                    lock (LockObject)
                    {
                        while (iCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCounter);
                                }
                                else
                                {
                                    // Sends all three zero-point offsets in a single call. The
                                    // cached fields change only through the reload that follows.
                                    GetChannel().SetOffsetZeroPoint_Long(OID_Long, nX, nY, nZ);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, e, SessionInstance); }
                            catch (SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, se, SessionInstance); }
                        }
                    }

                    transaction.Commit();
                }

                OnSetOffsetZeroPointBusinessRuleCheck(dX, dY, dZ);
            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingFeederType.SetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Like the other rule checks, this discards its arguments and only reloads the object.
        /// </summary>
        private void OnSetOffsetZeroPointBusinessRuleCheck(double dX, double dY, double dZ)
        {
            BusinessRuleReload();
        }
        /// <summary>
        /// The server decides whether a pin at the given left and right distances fits a hole, and
        /// it reports that hole's number. If the retries run out, the method returns false with
        /// FeederHoleNumber.Undefined.
        /// </summary>
        public bool FitPinToHole(double dDistLeft, double dDistRight, out Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederHoleNumber pnHole)
        {
            bool tRetVal;
            try
            {
                var nDistLeft = dDistLeft;
                var nDistRight = dDistRight;
                // nHole starts at 0. After the loop it is cast into pnHole whether or not a call
                // succeeded, so with no successful call pnHole ends up as the enum value 0.
                int nHole = 0;
                pnHole = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederHoleNumber.Undefined;
                tRetVal = false;

                var lHole = false;
                // Even this query runs inside a transaction scope and follows the setters' order:
                // call, commit, then reload.
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    int iCounter = 0;
                    lock (LockObject)
                    {
                        while (iCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCounter);
                                }
                                else
                                {
                                    // The server returns the fit result and writes the hole number
                                    // into nHole. Both stay in locals until the lock is released.
                                    lHole = GetChannel().FitPinToHole_Int_Long(OID_Long, nDistLeft, nDistRight, out nHole);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, e, SessionInstance); }
                            catch (SocketException se) { ReliableChannelHelper.HandleCommunicationError(ref iCounter, se, SessionInstance); }
                        }
                    }

                    // The integer from the server is cast directly to FeederHoleNumber. A value
                    // with no matching member still casts, and no exception is raised.
                    pnHole = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederHoleNumber)nHole;
                    tRetVal = lHole;
                    // Committed whether or not an attempt succeeded. In the failure case, tRetVal
                    // is still false.
                    transaction.Commit();
                }

                // Runs after the commit. The reload happens even for a pure query, and the server
                // result is passed through unchanged.
                tRetVal = OnFitPinToHole_IntBusinessRuleCheck(tRetVal, dDistLeft, dDistRight, ref pnHole);

                // Returns the value passed back by the rule-check hook, which the shown hook
                // leaves unchanged.
                return tRetVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingFeederType.FitPinToHole_Int(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Returns proxyReturn unchanged and does not touch pnHole. The ref parameter would let the
        /// hook change the hole number, but this version does not.
        /// </summary>
        private bool OnFitPinToHole_IntBusinessRuleCheck(bool proxyReturn, double dDistLeft, double dDistRight, ref Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederHoleNumber pnHole)
        {
            BusinessRuleReload();
            return proxyReturn;
        }
        /// <summary>
        /// This type always returns null here, meaning it has no reserve-type form.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType ToReserveType()
        {
            return null;
        }
        /// <summary>
        /// After binary deserialization, the object is attached to the session being deserialized.
        /// Only resource objects go back into the static-object cache. Parents are restored last,
        /// because the children need the session to be set first.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session comes from Session.InitializingSessionForDeserialization, so that
            // session must be set before deserialization starts.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                // Skipped when no deserialization session was set. The parent links below are
                // restored in either case.
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Runs after the session is attached, so the parent-restoring code can use it.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// A channel is fetched on every call, so each retry uses whatever channel the session
        /// currently holds.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProcessingFeederType GetChannel()
        {
            // This is the same service key that LoadObjects uses. LoadObjects calls SessionManager
            // directly because it is static and has no SessionInstance.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProcessingFeederType>("IProcessingFeederType", SessionInstance);
        }

        /// <summary>
        /// An explicit interface member. Callers that hold the object as IProxy get the current
        /// service channel, fetched anew on each call.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// This overload exists only for int OIDs and widens them to long. Every int value fits in
        /// a long, so no OID changes.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Searches this object and its direct sub-objects. The outcome is logged in the finally
        /// block, so a failed search is also recorded as "did not find".
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject returnValue = null;
            // The start message is written only when debug logging is on, while the result message
            // in finally is written on every call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
            try
            {
                returnValue = InternalFindObject(nOid);

            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingFeederType.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    // ToString and GetType run inside finally, after the search. The found
                    // object's runtime type name appears in the log.
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
            return returnValue;
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Like FindObject, but it walks the whole child tree; see InternalFindObjectDeep for the
        /// search order.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject returnValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }
            try
            {
                returnValue = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingFeederType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
            return returnValue;
        }

        /// <summary>
        /// A public wrapper that checks the argument, logs and delegates.
        /// InternalGetChildServerObjects has an empty body in this type, so the dictionary comes
        /// back unchanged.
        /// </summary>
        public override void GetChildServerObjects(
        bool bOnlyIncludeLoaded,
        int nHierarchyLevel,
        Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before logging, because the finally block reads its
            // Count.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }
            try
            {
                // Any exception from the internal call is logged here and rethrown, and the count
                // message in finally is still written.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingFeederType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The count includes entries the caller had already placed in the dictionary.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// The list comes back unchanged, because InternalGetChildSubObjects adds nothing here.
        /// Unlike the other wrappers, no start or result message is logged.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected up front. The internal method would otherwise receive null
            // and fail less clearly.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingFeederType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Matches this object first, then searches the division list and the two capability
        /// objects.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject returnValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
            try
            {
                returnValue = InternalFindServerObject(nServerObjectId);

            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingFeederType.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
            return returnValue;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// The outcome is logged on every path. If an exception is thrown, the logged value is
        /// still false.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool returnValue = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }
            try
            {
                returnValue = InternalIsReferencedInHierarchy(nOid);

            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingFeederType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Logged on every path. The value is false whenever the internal call threw before
                // assigning it.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, ToString());
            }
            return returnValue;
        }

        /// <summary>
        /// Swaps one cached property between its current value and the value stored in the undo
        /// operation. Each case writes the previous field value back into the operation, so
        /// applying the same operation again restores the state it held before the first call. Only
        /// the first property of the operation is read; any further entries are ignored.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry is read; an operation with more entries is undone only partly.
            var property = operation[0]; // Currently only one undo property is handled.
            // Value is boxed, so each case below unboxes with a cast to its field's exact type. A
            // boxed int in a double case throws InvalidCastException.
            var id = property.Id;
            var value = property.Value;


            // None of the cases calls the service. Only the cached fields change, so a later
            // LoadData that is not skipped replaces them with server values.
            switch (id)
            {
                case PropertyId.ProcessingFeederType_Species:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSpecies + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldSpecies;
                        // Example: with _fieldSpecies holding A and value holding B, the field
                        // becomes B and value becomes A. A is then written back into the
                        // operation, ready for the next call.
                        _fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_SupportedProcessMaterialSubclasses:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSupportedProcessMaterialSubclasses + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldSupportedProcessMaterialSubclasses;
                        // Unboxing null to a value type throws NullReferenceException. Only the
                        // two capability cases accept a null value.
                        _fieldSupportedProcessMaterialSubclasses = (int)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_Subclass:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSubclass + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldSubclass;
                        _fieldSubclass = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_OffsetTrayTeachingToolY:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetTrayTeachingToolY + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldOffsetTrayTeachingToolY;
                        _fieldOffsetTrayTeachingToolY = (double)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_Code:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldCode + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldCode;
                        _fieldCode = (int)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_ElectricalMeasuringCapabilities:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldElectricalMeasuringCapabilities + "] Orig Value = [" + value + "].", "Undo");
                        // The old capabilities object is detached only when it differs from the
                        // incoming one. Undoing to the same instance therefore keeps its parent
                        // link and its cache entry in place.
                        if (_fieldElectricalMeasuringCapabilities != null && _fieldElectricalMeasuringCapabilities != (ElectricalMeasuringCapabilities)value)
                        {
                            _fieldElectricalMeasuringCapabilities.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                        var oldValue = _fieldElectricalMeasuringCapabilities;
                        // A value of another type throws InvalidCastException at the first cast
                        // that evaluates it. That happens before the field changes and before the
                        // old instance is detached.
                        _fieldElectricalMeasuringCapabilities = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalMeasuringCapabilities)value;
                        // A null value is allowed and leaves the property empty. A non-null value
                        // is re-parented to this object and re-registered in the sub-object cache,
                        // so later deep searches can reach it again.
                        if (_fieldElectricalMeasuringCapabilities != null)
                        {
                            _fieldElectricalMeasuringCapabilities.SetParent(this, false, true);
                            _fieldElectricalMeasuringCapabilities.AddToServerObjectSubObjectCache(this);
                        }
                        // value now holds the previous instance, which may just have been detached
                        // above. Applying the operation again reattaches it through this same
                        // case.
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_TrackStep:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldTrackStep + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldTrackStep;
                        _fieldTrackStep = (int)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_DipCapabilities:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldDipCapabilities + "] Orig Value = [" + value + "].", "Undo");
                        // The same rules as for ElectricalMeasuringCapabilities apply here. The
                        // old instance is detached only when it is being replaced by a different
                        // object, and a null value leaves the property empty.
                        if (_fieldDipCapabilities != null && _fieldDipCapabilities != (DipCapabilities)value)
                        {
                            _fieldDipCapabilities.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                        var oldValue = _fieldDipCapabilities;
                        _fieldDipCapabilities = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DipCapabilities)value;
                        if (_fieldDipCapabilities != null)
                        {
                            // Re-parenting and cache registration happen only for a non-null
                            // value, in the same order as for the electrical capabilities.
                            _fieldDipCapabilities.SetParent(this, false, true);
                            _fieldDipCapabilities.AddToServerObjectSubObjectCache(this);
                        }
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_TrackCount:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldTrackCount + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldTrackCount;
                        _fieldTrackCount = (int)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_OffsetHole1Hole2X:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetHole1Hole2X + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldOffsetHole1Hole2X;
                        _fieldOffsetHole1Hole2X = (double)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_OffsetHole1Hole2Y:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetHole1Hole2Y + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldOffsetHole1Hole2Y;
                        _fieldOffsetHole1Hole2Y = (double)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_SizeY:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldSizeY;
                        _fieldSizeY = (double)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_BaseTypeID:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldBaseTypeID + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldBaseTypeID;
                        _fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_SizeZ:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSizeZ + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldSizeZ;
                        _fieldSizeZ = (double)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_SizeX:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldSizeX;
                        _fieldSizeX = (double)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_OffsetZeroPointX:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldOffsetZeroPointX;
                        _fieldOffsetZeroPointX = (double)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_OffsetZeroPointY:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldOffsetZeroPointY;
                        _fieldOffsetZeroPointY = (double)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_OffsetZeroPointZ:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZeroPointZ + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldOffsetZeroPointZ;
                        _fieldOffsetZeroPointZ = (double)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_HasTrackStep:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldHasTrackStep + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldHasTrackStep;
                        _fieldHasTrackStep = (bool)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_Color:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldColor + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldColor;
                        // The value must be a boxed Color. Since Color is a struct, a null value
                        // fails the unbox.
                        _fieldColor = (System.Drawing.Color)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_Supports0201:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSupports0201 + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldSupports0201;
                        _fieldSupports0201 = (bool)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_FeederGroup:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldFeederGroup + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldFeederGroup;
                        _fieldFeederGroup = (int)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_DeviceSpecies:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldDeviceSpecies + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldDeviceSpecies;
                        _fieldDeviceSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_FeederGeneration:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldFeederGeneration + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldFeederGeneration;
                        _fieldFeederGeneration = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_StaticCollisionBorderZ:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldStaticCollisionBorderZ + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldStaticCollisionBorderZ;
                        _fieldStaticCollisionBorderZ = (double)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_AllowSetupByOptimizer:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldAllowSetupByOptimizer + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldAllowSetupByOptimizer;
                        _fieldAllowSetupByOptimizer = (bool)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_Supports01005:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSupports01005 + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldSupports01005;
                        _fieldSupports01005 = (bool)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_BlockedTracksRight:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldBlockedTracksRight + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldBlockedTracksRight;
                        _fieldBlockedTracksRight = (int)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_Supports03015:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSupports03015 + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldSupports03015;
                        _fieldSupports03015 = (bool)value;
                        value = oldValue;
                    }
                    break;
                case PropertyId.ProcessingFeederType_PickupSequenceHandling:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldPickupSequenceHandling + "] Orig Value = [" + value + "].", "Undo");
                        var oldValue = _fieldPickupSequenceHandling;
                        _fieldPickupSequenceHandling = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling)value;
                        value = oldValue;
                    }
                    break;
                // Property ids not listed above are passed to OnCustomUndo. Its return value
                // becomes the value stored back into the operation, so it must return the value it
                // replaced.
                default:
                    value = OnCustomUndo(id, value);
                    break;
            }
            // Writing the swapped value back into the operation lets the same operation act as its
            // own redo. If this line were dropped, a second call would apply the stale value again
            // instead of toggling.
            property.Value = value;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Checks only this object and then the sub-object lookup; it does not descend into the
        /// child tree.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // This object's own OID is compared first, so a child with the same OID is never
                // returned for it.
                if (OID_Long == nOid)
                    return this;

                // Delegates to the inherited sub-object lookup. The division list and the
                // capability objects are not searched directly here.
                return InternalFindSubObject(nOid);

            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingFeederType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widens the int to long and so follows exactly the search order of the long overload.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// The search order is: this object, the division list itself, then its items, then the
        /// electrical capabilities, then the dip capabilities, then the hook. The first match wins,
        /// so if two children share an OID, the earlier one is returned.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject returnValue = null;
                if (OID_Long == nOid)
                    return this;

                if (_fieldProcessingDivisions != null)
                {
                    // The list's own OID is checked before its items, so a search for that OID
                    // returns the ListProxy rather than one of its divisions.
                    if (_fieldProcessingDivisions.OID_Long == nOid)
                        return _fieldProcessingDivisions;

                    // The cast to InternalIObject reaches the internal deep search of the list,
                    // which continues the search into its items.
                    returnValue = ((InternalIObject)_fieldProcessingDivisions).InternalFindObjectDeep(nOid);
                    if (returnValue != null)
                        return returnValue;
                }
                if (_fieldElectricalMeasuringCapabilities != null)
                {
                    if (_fieldElectricalMeasuringCapabilities.OID_Long == nOid)
                        return _fieldElectricalMeasuringCapabilities;

                    returnValue = ((InternalIObject)_fieldElectricalMeasuringCapabilities).InternalFindObjectDeep(nOid);
                    if (returnValue != null)
                        return returnValue;
                }
                if (_fieldDipCapabilities != null)
                {
                    if (_fieldDipCapabilities.OID_Long == nOid)
                        return _fieldDipCapabilities;

                    returnValue = ((InternalIObject)_fieldDipCapabilities).InternalFindObjectDeep(nOid);
                    if (returnValue != null)
                        return returnValue;
                }



                // Called only when nothing above matched. Its result is returned as it is, null
                // included.
                returnValue = OnInternalFindObjectDeep(nOid);
                return returnValue;

            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingFeederType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Forwards after widening the int to long, with no change of value.
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike the deep search, the child containers' own OIDs are not compared here; only their
        /// own server-object search decides.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject returnValue = null;
                if (OID_Long == nServerObjectId)
                    return this;

                if (_fieldProcessingDivisions != null)
                {
                    // Only the list's own server-object search decides here. The ListProxy's OID
                    // is not compared directly.
                    returnValue = ((InternalIObject)_fieldProcessingDivisions).InternalFindServerObject(nServerObjectId);
                    if (returnValue != null)
                        return returnValue;
                }
                if (_fieldElectricalMeasuringCapabilities != null)
                {
                    returnValue = ((InternalIObject)_fieldElectricalMeasuringCapabilities).InternalFindServerObject(nServerObjectId);
                    if (returnValue != null)
                        return returnValue;
                }
                if (_fieldDipCapabilities != null)
                {
                    returnValue = ((InternalIObject)_fieldDipCapabilities).InternalFindServerObject(nServerObjectId);
                    if (returnValue != null)
                        return returnValue;
                }



                // The hook is reached only when neither this object nor any child search matched.
                returnValue = OnInternalFindServerObject(nServerObjectId);
                return returnValue;

            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingFeederType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This type has no child server objects to report, so the dictionary is left unchanged.
        /// </summary>
        public override void InternalGetChildServerObjects(
        bool bOnlyIncludeLoaded,
        int nHierarchyLevel,
        Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// No sub-objects are added here, so the list is left unchanged.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Forwards to the long overload, which performs the actual hierarchy check.
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Returns true as soon as any level matches. The same order is used as in the deep search,
        /// and the hook is checked last.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return true;

                if (_fieldProcessingDivisions != null)
                {
                    // The list's own OID counts as referenced, in addition to the OIDs found
                    // inside it.
                    if (_fieldProcessingDivisions.OID_Long == nOid)
                        return true;

                    if (((InternalIObject)_fieldProcessingDivisions).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldElectricalMeasuringCapabilities != null)
                {
                    if (_fieldElectricalMeasuringCapabilities.OID_Long == nOid)
                        return true;

                    if (((InternalIObject)_fieldElectricalMeasuringCapabilities).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldDipCapabilities != null)
                {
                    if (_fieldDipCapabilities.OID_Long == nOid)
                        return true;

                    if (((InternalIObject)_fieldDipCapabilities).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                // Gets the last word when no built-in level matched. A false from the hook means
                // the OID is not referenced anywhere in this hierarchy.
                return OnInternalIsReferencedInHierarchy(nOid);

            }
            catch (Exception e)
            {
                Logger.DoLog("ProcessingFeederType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
    }
}
