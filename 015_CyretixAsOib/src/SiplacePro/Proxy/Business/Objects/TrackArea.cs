/*
 * Client-side proxy for one track area held by a remote service. It keeps local copies of the
 * area's start and end track, loaded and blocked flags, track width and length, species and
 * attached feeder, and forwards changes and queries to the channel that GetChannel gets from
 * SessionManager. Every remote call has the same shape: take LockObject, loop while the retry
 * counter is below the session's MaxNumberOfRetryAttempts, hand a down service or a communication
 * or socket error to ReliableChannelHelper, and mark the session alive after a success. Property
 * setters call the service first, then record the prior value with RollbackManager and update the
 * field inside a TransactionScope, and IUndo.Undo swaps a recorded value back. LoadData, the
 * create, update and delete notification handlers and deserialization fill or adjust the same
 * fields without calling the service. The Find, IsReferenced and GetChild methods walk down
 * through the single feeder before deferring to the On hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Usings....

    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Proxy;
    using BusinessObjArch = Contracts.Data.Architecture;
    using BusinessObj = Contracts.Data.Business.Objects;
    using BusinessSvcArch = Contracts.Service.Architecture;
    using BusinessSvc = Contracts.Service.Business.Objects;
    using Validation;
    using DefaultValueAttribute = System.ComponentModel.DefaultValueAttribute;
    using PropertyId = Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId;
    using Cyretix.As.Oib.Common.Utilities.Storage;
    using Cyretix.As.Oib.Common.Configuration;
    using Cyretix.As.Oib.Common.Utilities.User;
    using Cyretix.As.Oib.Common.Utilities.Threading;

    #endregion //using...

    /// <summary>
    /// Track area.<br/>Read-only.  A track area is used to configure feeders and magazine loaders.<br/>The track area technology is helpful in setting up long trays, other carriers, 
    /// and tape feeders.Instead of defining several hundred feeder positions for these applications, the axis movement is limited by defining a track for
    /// the carrier.
    /// </summary>
    /// <include file='DocComments.xml' path='Inheritdoc/General//*'/>
    /// <include file='DocComments.xml' path='MemberGroups/MP/Member[@name="IProxy"]/*'/>
    /// <include file='DocComments.xml' path='MemberGroups/MP/Member[@name="ProxyImplementationNotes"]/*'/>
    [Serializable]
    public sealed class TrackArea : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Local copies of the service's values. LoadData writes them from a data contract,
        /// ProcessUpdateNotification changes one per packet, a setter changes one only after the
        /// service accepted the new value, and IUndo.Undo puts a recorded value back. The getters
        /// only read these fields and make no service call.
        /// </summary>
        int _fieldStartTrack;
        int _fieldEndTrack;
        /// <summary>
        /// The track area's own Loaded property, separate from the base class's IsLoaded flag that
        /// LoadData lowers and raises around a load.
        /// </summary>
        bool _fieldLoaded;
        double _fieldTrackWidth;
        double _fieldTrackLength;
        /// <summary>
        /// Species has only a getter. This field is written by LoadData, cast from Species_Int, and
        /// by TrackArea_Species update packets; no member here sends it to the service.
        /// </summary>
        FeederSpecies _fieldSpecies;
        bool _fieldBlocked;
        /// <summary>
        /// The one sub-object this class links to. LoadData and ProcessCreateNotification fill it
        /// with a LinearFeeder, MatrixTrayFeeder, TapeFeeder, TrayFeeder or ProcessingFeeder chosen
        /// by the incoming type code. The Feeder setter and Undo re-parent whatever instance they
        /// place here. The hierarchy searches descend through this field before calling the On
        /// hooks.
        /// </summary>
        IFeeder _fieldFeeder;

        //================================================================
        // Constructors
        //================================================================
        /// <summary>
        /// Constructor for a new object. 
        /// </summary>
        /// This constructor works only with a connection to only one SPI adapter. For a
        /// connection to more than one adapter, please use the constructor TrackArea(Session session), and assign it to the
        /// default session.
        /// <include file='DocComments.xml' path='Inheritdoc/General//*'/>
        /// <param name="bLoaded">Returns 'True' if a feeder is loaded on a track area.<br/>Default: False.</param>
        /// <include file='DocComments.xml' path='MemberGroups/MP/Member[@name="ProxySessionInitialization"]/*'/>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrackArea(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrackArea(
            int? nStartTrack,
            int? nEndTrack,
            bool? bLoaded,
            IFeeder objFeeder,
            double? dTrackWidth,
            double? dTrackLength,
            bool? bBlocked
            )
        {
            // Everything logged during construction runs inside this context scope; the using
            // disposes it on both the normal and the throw path.
            using (new Log4NetRuntimeContextScope("TrackArea"))
            {
                // The IsDebugEnabled guard skips the start message unless debug logging is on. The
                // message text lists parameter names, not their values.
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting TrackArea(nStartTrack,nEndTrack,bLoaded,objFeeder==null?0:objFeeder.OID,dTrackWidth,dTrackLength,bBlocked)");
                }

                // Creation runs inside a TransactionScope on the session. Commit is reached only
                // when the retry loop ends without an exception escaping. A rethrown exception
                // leaves through the using, so the scope is disposed without Commit.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    // Retry counter shared with ReliableChannelHelper by ref. The success path
                    // never changes it, so only the helper calls can move it toward
                    // MaxNumberOfRetryAttempts and end the loop without a result.
                    int nRetryAttempts = 0;

                    // LockObject serializes this call with the other locked members of this
                    // object. LoadData takes the same lock again from inside; a C# lock is
                    // re-entrant on the same thread, so that nested call does not deadlock.
                    lock (LockObject)
                    {
                        // The loop ends by break after the service call and LoadData succeed, by a
                        // rethrow from the general catch, or when the counter reaches the
                        // session's limit.
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // A call is attempted when the session reports the service alive
                                // or is still initializing. Otherwise the check is handed to
                                // ReliableChannelHelper and the loop starts over.
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    // If the service is reporting as being down, force an active connection check
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    // continue goes back to the while test, so a counter changed
                                    // by ForceCheckAlive is tested again before the next attempt.
                                    continue;
                                }

                                // Setup the incoming initial condition data
                                var initialData = new BusinessObj.TrackArea();
                                // Each nullable argument is copied into the contract only when it
                                // has a value, so a null leaves that member as a new
                                // BusinessObj.TrackArea holds it. Example: nStartTrack = 3,
                                // nEndTrack = 7 and the rest null sends StartTrack 3 and EndTrack
                                // 7 and leaves every other member untouched.
                                if (nStartTrack != null)
                                {
                                    initialData.StartTrack = nStartTrack.Value;
                                }
                                if (nEndTrack != null)
                                {
                                    initialData.EndTrack = nEndTrack.Value;
                                }
                                if (bLoaded != null)
                                {
                                    initialData.Loaded = bLoaded.Value;
                                }
                                if (objFeeder != null)
                                {
                                    // Only the feeder's OID_Long goes to the service, wrapped in a
                                    // fresh contract IFeeder. The feeder instance this object ends
                                    // up holding is resolved by LoadData from the reply.
                                    initialData.Feeder = new Contracts.Data.Business.Interfaces.IFeeder { OID_Long = objFeeder.OID_Long };
                                }
                                if (dTrackWidth != null)
                                {
                                    initialData.TrackWidth = dTrackWidth.Value;
                                }
                                if (dTrackLength != null)
                                {
                                    initialData.TrackLength = dTrackLength.Value;
                                }
                                if (bBlocked != null)
                                {
                                    initialData.Blocked = bBlocked.Value;
                                }

                                // Call the service passing the initial condition data
                                var data = GetChannel().CreateWithInitialData(initialData);
                                // LoadData replaces the local fields with the service's reply. The
                                // reply supplies the OID and the full set of values, including
                                // those the arguments left unset.
                                LoadData(data);
                                // A successful round trip marks the service alive on the session,
                                // so later calls through this session pass the liveness test
                                // without a forced check.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException exce)
                            {
                                // If communication error, force check for keep alive
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exce)
                            {
                                // If communication error, force check for keep alive
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, SessionInstance);
                            }
                            catch (Exception exce)
                            {
                                // Any other exception is logged and rethrown at once, with no
                                // further attempts, and the TransactionScope is then disposed
                                // without Commit.
                                Logger.DoLog("TrackArea(int? nStartTrack,int? nEndTrack,bool? bLoaded,ProxyBizi.IFeeder objFeeder,double? dTrackWidth,double? dTrackLength,bool? bBlocked): Got exception!", Logger.LogLevel.Error, exce);
                                throw;
                            }
                        }
                    }

                    // Reached after the loop ends, either by success or by the counter reaching
                    // the limit.
                    scope.Commit();
                }
            }
        }
        #region New constructors.
        /// <summary>
        /// Constructor for a new object. 
        /// </summary>
        /// <param name="bLoaded">Returns 'True' if a feeder is loaded on a track area.<br/>Default: False.</param>
        /// <param name="session">The reference to the ProxyArch.Session Object <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/></param>
        /// <include file='DocComments.xml' path='MemberGroups/MP/Member[@name="ProxySessionInitialization"]/*'/>
        /// <include file='DocComments.xml' path='Inheritdoc/General//*'/>
        public TrackArea(
            int? nStartTrack,
            int? nEndTrack,
            bool? bLoaded,
            IFeeder objFeeder,
            double? dTrackWidth,
            double? dTrackLength,
            bool? bBlocked,
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session):base(session)
        {
            // Same creation flow as the obsolete overload, but base(session) binds the object to
            // the given session first. SessionInstance, the retry limit, the liveness flags and
            // the channel lookup all use that session.
            using (new Log4NetRuntimeContextScope("TrackArea"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting TrackArea(nStartTrack,nEndTrack,bLoaded,objFeeder==null?0:objFeeder.OID,dTrackWidth,dTrackLength,bBlocked)");
                }

                // As in the other overload, the transaction is committed only if no exception
                // leaves the loop.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempts = 0;

                    lock (LockObject)
                    {
                        // Attempts continue while nRetryAttempts, passed by ref to the helpers,
                        // stays below the given session's MaxNumberOfRetryAttempts.
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    // If the service is reporting as being down, force an active connection check
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    continue;
                                }

                                // Setup the incoming initial condition data
                                var initialData = new BusinessObj.TrackArea();
                                // The contract is rebuilt on every pass of the loop, so a retry
                                // sends the same values again.
                                if (nStartTrack != null)
                                {
                                    initialData.StartTrack = nStartTrack.Value;
                                }
                                if (nEndTrack != null)
                                {
                                    initialData.EndTrack = nEndTrack.Value;
                                }
                                if (bLoaded != null)
                                {
                                    initialData.Loaded = bLoaded.Value;
                                }
                                if (objFeeder != null)
                                {
                                    // The feeder is referenced by its OID_Long alone, inside a new
                                    // contract IFeeder.
                                    initialData.Feeder = new Contracts.Data.Business.Interfaces.IFeeder { OID_Long = objFeeder.OID_Long };
                                }
                                if (dTrackWidth != null)
                                {
                                    initialData.TrackWidth = dTrackWidth.Value;
                                }
                                if (dTrackLength != null)
                                {
                                    initialData.TrackLength = dTrackLength.Value;
                                }
                                if (bBlocked != null)
                                {
                                    initialData.Blocked = bBlocked.Value;
                                }

                                // Call the service passing the initial condition data
                                var data = GetChannel().CreateWithInitialData(initialData);
                                // The returned contract, not the arguments, becomes the object's
                                // state.
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException exce)
                            {
                                // If communication error, force check for keep alive
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exce)
                            {
                                // If communication error, force check for keep alive
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, SessionInstance);
                            }
                            catch (Exception exce)
                            {
                                // Logged with this overload's signature text, then rethrown
                                // without a retry.
                                Logger.DoLog("TrackArea(int? nStartTrack,int? nEndTrack,bool? bLoaded,ProxyBizi.IFeeder objFeeder,double? dTrackWidth,double? dTrackLength,bool? bBlocked, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exce);
                                throw;
                            }
                        }
                    }

                    // Commits whatever the loop completed.
                    scope.Commit();
                }
            }
        }
        #endregion //New constructors

        /// <summary>
        /// Constructor for a new object with default values.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrackArea(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrackArea()
        {
            // Creates a track area with the service's defaults through Create(). Unlike the
            // overloads that take initial values, no TransactionScope surrounds this call.
            using (new Log4NetRuntimeContextScope("TrackArea()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting TrackArea()");
                }

                int nRetryAttempts = 0;

                lock (LockObject)
                {
                    // Retries under the same rules as the other constructors, against the session
                    // that the parameterless base constructor provides.
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                // If the service is reporting as being down, force an active connection check
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }

                            // Create takes no input, so every field ends up with what the service
                            // returns for a new track area.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exce)
                        {
                            // If communication error, force check for keep alive
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exce)
                        {
                            // If communication error, force check for keep alive
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, SessionInstance);
                        }
                        catch (Exception exce)
                        {
                            // Errors other than communication or socket errors are logged and
                            // rethrown immediately.
                            Logger.DoLog("TrackArea(): Got exception!", Logger.LogLevel.Error, exce);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructor for a new object with default values in the given session.
        /// </summary>
        /// <param name="session">The reference to the ProxyArch.Session Object <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/></param>
        public TrackArea(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Same as the parameterless constructor, but bound to the given session through
            // base(session) before any service call.
            using (new Log4NetRuntimeContextScope("TrackArea(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    // The debug text matches the parameterless constructor's, so only the context
                    // scope name tells the two apart in logs.
                    Logger.DoLog("Starting TrackArea()");
                }

                int nRetryAttempts = 0;

                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                // If the service is reporting as being down, force an active connection check
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }

                            // The service's default data goes through LoadData, which sets the OID
                            // and then registers the object in the session's cache of newly
                            // created non-server objects.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exce)
                        {
                            // If communication error, force check for keep alive
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exce)
                        {
                            // If communication error, force check for keep alive
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, SessionInstance);
                        }
                        catch (Exception exce)
                        {
                            Logger.DoLog("TrackArea(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exce);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the proxy from data already at hand, so no service call is made. The parent is
        /// linked first, then LoadData fills the fields, then the object is added to the sub-object
        /// cache through that parent.
        /// </summary>
        internal TrackArea(BusinessObj.TrackArea data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            // Runs after LoadData, so the registered object already carries the OID taken from
            // data.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the constructor above, but SetParent gets false as its first flag and the
        /// association id is kept.
        /// </summary>
        internal TrackArea(BusinessObj.TrackArea data, IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is the value that OnUpdatedAssociation later sends to the service as an int.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Built from a create notification rather than a data contract. base(session,
        /// notificationCreate) receives the notification, the object type is set to TrackArea, and
        /// the nested update, if any, is applied packet by packet.
        /// </summary>
        internal TrackArea(IObject parent, BusinessObjArch.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TrackArea);
            // A create notification can come without an update part; then the fields keep their C#
            // defaults of zero, false and null.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is set even when no values came with the notification. For a resource
            // object this also makes later LoadData calls return early.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a placeholder with no data. The parent, object type and association id are set
        /// and the object is marked loaded, so every field holds its C# default until an update
        /// notification or a later load changes it.
        /// </summary>
        internal TrackArea(IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TrackArea);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        //================================================================
        // Data loading
        //================================================================
        internal override void LoadDataFromBase(BusinessObjArch.BaseClasses.ObjectBase data)
        {
            // Only a BusinessObj.TrackArea is loaded. Any other ObjectBase subtype makes the
            // as-cast yield null, and the call does nothing.
            var trackAreaData = data as BusinessObj.TrackArea;
            if (trackAreaData != null)
            {
                LoadData(trackAreaData);
            }
        }

        internal void LoadData(BusinessObj.TrackArea data)
        {
            // The whole load runs under LockObject, so a setter, Reload or another LoadData on
            // this object cannot interleave with the field updates.
            lock (LockObject)
            {
                // A resource object that is already loaded keeps its state. The call returns
                // before logging, OID mapping or caching, so reloading such an object leaves its
                // fields as they are.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading TrackArea with OID: {0}", data.OID_Long);

                // IsLoaded stays false while the fields are replaced and is set back to true only
                // at the end. If anything in between throws, the object is left marked as not
                // loaded.
                IsLoaded = false;

                // A negative OID that the session has mapped is swapped for its mapped value, and
                // the incoming contract is changed in place. Example: data.OID_Long = -5 with
                // MapOids[-5] = 1200 gives 1200 to both the contract and this object; -5 with no
                // entry stays -5.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // SetOid runs before base.LoadData and before the cache registration, so both see
                // the final OID.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registered by OID_Long in the session's cache of newly created non-server
                // objects. This happens on every load that gets past the early return.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                _fieldStartTrack = data.StartTrack;
                _fieldEndTrack = data.EndTrack;
                _fieldLoaded = data.Loaded;
                _fieldTrackWidth = data.TrackWidth;
                _fieldTrackLength = data.TrackLength;
                // Species_Int is cast straight to FeederSpecies. A C# enum cast does not check its
                // input, so an integer with no named member still becomes that enum value.
                _fieldSpecies = (FeederSpecies)data.Species_Int;
                _fieldBlocked = data.Blocked;

                // The feeder is resolved by its ObjectType_Int code. The five checks are separate
                // ifs, but each tests a different code, so at most one runs. A code not among them
                // leaves _fieldFeeder as it was.
                if (data.Feeder != null)
                {
                    if (data.Feeder.ObjectType_Int == 128) // LinearFeeder
                    {
                        // If the current feeder has the same OID, that instance is reloaded in
                        // place, so references held elsewhere stay valid. Otherwise the helper
                        // supplies an instance for the new data.
                        if (_fieldFeeder != null && _fieldFeeder.OID_Long == data.Feeder.OID_Long)
                        {
                            ((LinearFeeder)_fieldFeeder).LoadData((BusinessObj.LinearFeeder)data.Feeder);
                        }
                        else
                        {
                            // GetOrCreateBaseInterface gets the session, the feeder contract cast
                            // to its concrete type and this track area as parent. Its result
                            // replaces the previous feeder reference.
                            _fieldFeeder = ObjectInstanceHelper.GetOrCreateBaseInterface<BusinessObj.LinearFeeder, LinearFeeder>(SessionInstance, (BusinessObj.LinearFeeder)data.Feeder, this);
                        }
                    }
                    // Same reuse-or-create rule for the code labelled MatrixTrayFeeder, with the
                    // contract cast to BusinessObj.MatrixTrayFeeder.
                    if (data.Feeder.ObjectType_Int == 127) // MatrixTrayFeeder
                    {
                        if (_fieldFeeder != null && _fieldFeeder.OID_Long == data.Feeder.OID_Long)
                        {
                            ((MatrixTrayFeeder)_fieldFeeder).LoadData((BusinessObj.MatrixTrayFeeder)data.Feeder);
                        }
                        else
                        {
                            _fieldFeeder = ObjectInstanceHelper.GetOrCreateBaseInterface<BusinessObj.MatrixTrayFeeder, MatrixTrayFeeder>(SessionInstance, (BusinessObj.MatrixTrayFeeder)data.Feeder, this);
                        }
                    }
                    // Same rule for the code labelled TapeFeeder, reusing a TapeFeeder instance
                    // when the OID matches.
                    if (data.Feeder.ObjectType_Int == 220) // TapeFeeder
                    {
                        if (_fieldFeeder != null && _fieldFeeder.OID_Long == data.Feeder.OID_Long)
                        {
                            ((TapeFeeder)_fieldFeeder).LoadData((BusinessObj.TapeFeeder)data.Feeder);
                        }
                        else
                        {
                            _fieldFeeder = ObjectInstanceHelper.GetOrCreateBaseInterface<BusinessObj.TapeFeeder, TapeFeeder>(SessionInstance, (BusinessObj.TapeFeeder)data.Feeder, this);
                        }
                    }
                    // Same rule for the code labelled TrayFeeder.
                    if (data.Feeder.ObjectType_Int == 219) // TrayFeeder
                    {
                        if (_fieldFeeder != null && _fieldFeeder.OID_Long == data.Feeder.OID_Long)
                        {
                            ((TrayFeeder)_fieldFeeder).LoadData((BusinessObj.TrayFeeder)data.Feeder);
                        }
                        else
                        {
                            _fieldFeeder = ObjectInstanceHelper.GetOrCreateBaseInterface<BusinessObj.TrayFeeder, TrayFeeder>(SessionInstance, (BusinessObj.TrayFeeder)data.Feeder, this);
                        }
                    }
                    // Same rule for the code labelled ProcessingFeeder.
                    if (data.Feeder.ObjectType_Int == 376) // ProcessingFeeder
                    {
                        if (_fieldFeeder != null && _fieldFeeder.OID_Long == data.Feeder.OID_Long)
                        {
                            ((ProcessingFeeder)_fieldFeeder).LoadData((BusinessObj.ProcessingFeeder)data.Feeder);
                        }
                        else
                        {
                            _fieldFeeder = ObjectInstanceHelper.GetOrCreateBaseInterface<BusinessObj.ProcessingFeeder, ProcessingFeeder>(SessionInstance, (BusinessObj.ProcessingFeeder)data.Feeder, this);
                        }
                    }
                }
                else
                {
                    // A contract without a feeder clears the local link.
                    _fieldFeeder = null;
                }

                // Resource objects are also kept in the session's static non-server cache.
                // OnDeserialization repeats this registration after deserialization.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The object type is set to TrackArea on every completed load, whatever
                // base.LoadData did with the contract.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TrackArea);
                // OnLoadDataComplete gets the contract before IsLoaded turns true, so code in that
                // hook still sees the object as loading.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads the object data from the service.
        /// </summary>
        public override void Reload()
        {
            // Fetches the current state by OID, parent id and server object id and hands it to
            // LoadData. No TransactionScope is used. A loaded resource object ignores the reply
            // because of LoadData's early return.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting TrackArea.Reload()");
                }

                int nRetryAttempts = 0;

                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                // If the service is reporting as being down, force an active connection check
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }

                            // The reply goes straight to LoadData inside the try. An exception
                            // from LoadData is not a communication error, so the general catch
                            // logs and rethrows it.
                            var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exce)
                        {
                            // If communication error, force check for keep alive
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exce)
                        {
                            // If communication error, force check for keep alive
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, SessionInstance);
                        }
                        catch (Exception exce)
                        {
                            Logger.DoLog("TrackArea.Reload(): Got exception!", Logger.LogLevel.Error, exce);
                            throw;
                        }
                    }
                }
            }
        }

        //================================================================
        // Methods
        //================================================================

        /// <summary>
        /// Set method to set both Start Track and End Track.<br/> Sets the lRange of tracks occupied by a multiple track feeder.
        /// </summary>
        /// <visibility>Private</visibility>
        /// <param name="lStartTrack">Range begins at this track (good: from 1)</param>
        /// <param name="lEndTrack">Range ends including this track</param>
        /// <include file='DocComments.xml' path='Inheritdoc/General//*'/>
        public void SetTracks(int lStartTrack,int lEndTrack)
        {
            // Sends a start and an end track to the service in one call. This method does not
            // write the cached StartTrack and EndTrack fields and makes no RollbackManager entry.
            // The business-rule hook runs after the commit.
            using (new Log4NetRuntimeContextScope("SetTracks_Long"))
            {
                try
                {
                    // Both values pass through unchanged; the casts are int to int.
                    int pStartTrack = (int)lStartTrack;
                    int pEndTrack = (int)lEndTrack;

                    // Only communication and socket errors are caught inside the loop. Any other
                    // exception leaves the loop, skips Commit and reaches the outer catch, which
                    // logs and rethrows it.
                    using (var scope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                    {
                        int nRetryAttempts = 0;

                        lock (this.LockObject)
                        {
                            while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing))
                                    {
                                        // If the service is reporting as being down, force an active connection check
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // Start and end track go to the service as given. No range
                                    // check is made on this side, so a range such as 5 to 3 is
                                    // left for the service to judge.
                                    this.GetChannel().SetTracks_Long(this.OID_Long ,this.ParentId_Long ,this.ServerObjectId, pStartTrack, pEndTrack );

                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exce)
                                {
                                    // If communication error, force check for keep alive
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exce)
                                {
                                    // If communication error, force check for keep alive
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                                }
                            }
                        }
                        scope.Commit();
                    }
                    // Runs only after Commit and only if no exception escaped.
                    // OnSetTracksBusinessRuleCheck calls BusinessRuleReload.
                    OnSetTracksBusinessRuleCheck( lStartTrack , lEndTrack  );
                    return;
                }
                catch (Exception exce)
                {
                    // Logs and rethrows errors from the transaction, from the service and from the
                    // business-rule hook alike.
                    Logger.DoLog("TrackArea.SetTracks(): Got exception!", Logger.LogLevel.Error, exce);
                    throw;
                }
            }
        }
        /// <summary>
        /// Count the number of track used by the Feeder.
        /// </summary>
        ///<returns> Number of Tracks.</returns>
        /// <include file='DocComments.xml' path='Inheritdoc/General//*'/>
        public Int32 CountTracks()
        {
            // Asks the service how many tracks the feeder uses. Nothing is cached and no
            // transaction is opened.
            using (new Log4NetRuntimeContextScope("CountTracks_Long"))
            {
                try
                {
                    // Stays 0 unless a call succeeds, so a 0 result can also mean that the loop
                    // ended without an answer.
                    int returnValue = 0;

                    int nRetryAttempts = 0;

                    lock (this.LockObject)
                    {
                        while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing))
                                {
                                    // If the service is reporting as being down, force an active connection check
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                    continue;
                                }

                                // The count comes from the service each time and is not stored.
                                returnValue = this.GetChannel().CountTracks_Long(this.OID_Long ,this.ParentId_Long ,this.ServerObjectId );

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException exce)
                            {
                                // If communication error, force check for keep alive
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exce)
                            {
                                // If communication error, force check for keep alive
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                            }
                        }
                    }
                    // Returned outside the lock, after the loop has ended.
                    return returnValue;
                }
                catch (Exception exce)
                {
                    Logger.DoLog("TrackArea.CountTracks(): Got exception!", Logger.LogLevel.Error, exce);
                    throw;
                }
            }
        }
        /// <summary>
        /// Checks whether a given range of consecutive tracks is free.<br/> Test whether the specified track range is free
        /// </summary>
        /// <visibility>Private</visibility>
        /// <param name="lStartTrack">Range begins at this track (good: from 1).</param>
        /// <param name="lEndTrack">Range ends including this track.</param>
        /// <returns>true if the track range is free; false otherwise</returns>
        /// <include file='DocComments.xml' path='Inheritdoc/General//*'/>
        public Boolean Fit(int lStartTrack,int lEndTrack)
        {
            // Asks the service whether the tracks from lStartTrack through lEndTrack, end included
            // according to the parameter docs, are free. The answer is not cached and no
            // transaction is opened.
            using (new Log4NetRuntimeContextScope("Fit_Long"))
            {
                try
                {
                    int pStartTrack = (int)lStartTrack;
                    int pEndTrack = (int)lEndTrack;
                    // Starts false, so if the loop ends without an answer the range is reported as
                    // not free.
                    bool pfFree = false;

                    int nRetryAttempts = 0;

                    lock (this.LockObject)
                    {
                        while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing))
                                {
                                    // If the service is reporting as being down, force an active connection check
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                    continue;
                                }

                                // The channel receives the object ids and the range exactly as
                                // passed in.
                                pfFree = this.GetChannel().Fit_Long(this.OID_Long ,this.ParentId_Long ,this.ServerObjectId , pStartTrack, pEndTrack );

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException exce)
                            {
                                // If communication error, force check for keep alive
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exce)
                            {
                                // If communication error, force check for keep alive
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                            }
                        }
                    }
                    return pfFree;
                }
                catch (Exception exce)
                {
                    Logger.DoLog("TrackArea.Fit(): Got exception!", Logger.LogLevel.Error, exce);
                    throw;
                }
            }
        }
        /// <summary>
        /// Gets the dimensions of an individual track in this track area.
        /// </summary>
        /// <param name="pdWidth">Returns the dimension Y of an individual track in current track area.</param>
        /// <param name="pdLength">Returns the dimension X of an individual track in this track area.</param>
        /// <include file='DocComments.xml' path='Inheritdoc/General//*'/>
        public void GetTrackSize(out double pdWidth,out double pdLength)
        {
            // Reads the size of one track from the service, not from the cached TrackWidth and
            // TrackLength fields, and leaves those fields unchanged.
            using (new Log4NetRuntimeContextScope("GetTrackSize_Long"))
            {
                try
                {
                    // The channel fills these locals through its own out parameters. They are
                    // copied to the caller only after the loop, so a loop that ends without a
                    // successful call yields 0.0 for both.
                    double pWidth = 0.0;
                    double pLength = 0.0;
                    // C# requires out parameters to be assigned before a normal return. Assigning
                    // them here covers every path, and the values are replaced at the end.
                    pdWidth = 0.0;
                    pdLength = 0.0;

                    int nRetryAttempts = 0;

                    lock (this.LockObject)
                    {
                        while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing))
                                {
                                    // If the service is reporting as being down, force an active connection check
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                    continue;
                                }

                                // The channel's out parameters receive width first, then length.
                                this.GetChannel().GetTrackSize_Long(this.OID_Long ,this.ParentId_Long ,this.ServerObjectId , out pWidth, out pLength );

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException exce)
                            {
                                // If communication error, force check for keep alive
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exce)
                            {
                                // If communication error, force check for keep alive
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                            }
                        }
                    }
                    // Copied in the same order as the channel returned them.
                    pdWidth = (double)pWidth;
                    pdLength = (double)pLength;
                    return;
                }
                catch (Exception exce)
                {
                    Logger.DoLog("TrackArea.GetTrackSize(): Got exception!", Logger.LogLevel.Error, exce);
                    throw;
                }
            }
        }
        /// <summary>
        /// Set the TrackSize. 
        /// </summary>
        /// <visibility>Private</visibility>
        /// <param name="dWidth">The dimension Y of an individual track in current track area.</param>
        /// <param name="dLength">The dimension X of an individual track in this track area.</param>
        /// <include file='DocComments.xml' path='Inheritdoc/General//*'/>
        public void SetTrackSize(double dWidth,double dLength)
        {
            // Sends a track width and length in one committed call. Like SetTracks, it leaves the
            // cached TrackWidth and TrackLength untouched and records no rollback value, then runs
            // the business-rule hook.
            using (new Log4NetRuntimeContextScope("SetTrackSize_Long"))
            {
                try
                {
                    double pWidth = (double)dWidth;
                    double pLength = (double)dLength;

                    using (var scope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                    {
                        int nRetryAttempts = 0;

                        lock (this.LockObject)
                        {
                            while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing))
                                    {
                                        // If the service is reporting as being down, force an active connection check
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // Both values go to the service in a single request, so they
                                    // are applied together or not at all on this side.
                                    this.GetChannel().SetTrackSize_Long(this.OID_Long ,this.ParentId_Long ,this.ServerObjectId, pWidth, pLength );

                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exce)
                                {
                                    // If communication error, force check for keep alive
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exce)
                                {
                                    // If communication error, force check for keep alive
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                                }
                            }
                        }
                        scope.Commit();
                    }
                    // Runs only after Commit, when no exception escaped.
                    OnSetTrackSizeBusinessRuleCheck( dWidth , dLength  );
                    return;
                }
                catch (Exception exce)
                {
                    Logger.DoLog("TrackArea.SetTrackSize(): Got exception!", Logger.LogLevel.Error, exce);
                    throw;
                }
            }
        }

        //================================================================
        // Business rule checks
        //================================================================
        private void OnSetTracksBusinessRuleCheck(int lStartTrack, int lEndTrack)
        {
            // Invoked after a committed SetTracks; it delegates to BusinessRuleReload.
            BusinessRuleReload();
        }

        private void OnSetTrackSizeBusinessRuleCheck(double dWidth, double dLength)
        {
            // Invoked after a committed SetTrackSize; it delegates to BusinessRuleReload.
            BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetFeeder()
        {
            // Invoked after the Feeder setter commits; it delegates to BusinessRuleReload.
            BusinessRuleReload();
        }

        /// <summary>
        /// Runs after the runtime has deserialized this object. It binds the object to the session
        /// set aside for deserialization, registers a resource object in that session's static
        /// cache again, and then restores parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Skipped when no session is set after the call above, or when the object is not a
            // resource object.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored last, after the session and cache steps.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Override of NonServerObjectBase.HandleUpdatedAssociation and called by the base class whenever the assoication has been changed.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the service that this object's association changed and sends the id held in
            // _aid as an int. No transaction scope or rollback entry is involved.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting TrackArea.OnUpdatedAssociation()");
                }

                int nRetryAttempts = 0;

                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing ))
                            {
                                // If the service is reporting as being down, force an active connection check
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }

                            // _aid is set by the constructors that take an AssociationId; other
                            // instances send whatever the base holds.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exce)
                        {
                            // If communication error, force check for keep alive
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exce)
                        {
                            // If communication error, force check for keep alive
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, SessionInstance);
                        }
                        catch (Exception exce)
                        {
                            Logger.DoLog("TrackArea.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exce);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves a connected channel to the service.
        /// </summary>
        /// <returns>The connected channel.</returns>
        /// <visibility>Private</visibility>
        /// <include file='DocComments.xml' path='Inheritdoc/General//*'/>
        BusinessSvc.ITrackArea GetChannel()
        {
            // Get the connected channel from the session manager
            return SessionManager.GetChannel<BusinessSvc.ITrackArea>("ITrackArea", SessionInstance);
        }

        /// <summary>
        /// Gives IProxy callers the raw service channel for this session, without the locking and
        /// retries the other members add.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }


        //================================================================
        // Create- and update-notification handling
        //================================================================
        internal override void ProcessCreateNotification(BusinessObjArch.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // AID_Int 279 => Feeder

            if (notificationCreate.AID_Int == 279)
            {
                // The five type checks match those in LoadData, but a feeder is created only when
                // none is set or the current one has OID 0. A feeder that already has an OID is
                // kept. Example: a TapeFeeder create notification while _fieldFeeder has OID 42
                // changes nothing.
                if(notificationCreate.ObjectType_Int ==128) // LinearFeeder
                {
                    if(_fieldFeeder == null  || _fieldFeeder.OID_Long == 0)
                    {
                       // The helper gets the session, the notification and this track area as
                       // parent.
                       _fieldFeeder = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LinearFeeder>(SessionInstance, notificationCreate, this);
                    }
                }
                if(notificationCreate.ObjectType_Int ==127) // MatrixTrayFeeder
                {
                    if(_fieldFeeder == null  || _fieldFeeder.OID_Long == 0)
                    {
                       _fieldFeeder = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<MatrixTrayFeeder>(SessionInstance, notificationCreate, this);
                    }
                }
                if(notificationCreate.ObjectType_Int ==220) // TapeFeeder
                {
                    if(_fieldFeeder == null  || _fieldFeeder.OID_Long == 0)
                    {
                       _fieldFeeder = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<TapeFeeder>(SessionInstance, notificationCreate, this);
                    }
                }
                if(notificationCreate.ObjectType_Int ==219) // TrayFeeder
                {
                    if(_fieldFeeder == null  || _fieldFeeder.OID_Long == 0)
                    {
                       _fieldFeeder = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<TrayFeeder>(SessionInstance, notificationCreate, this);
                    }
                }
                if(notificationCreate.ObjectType_Int ==376) // ProcessingFeeder
                {
                    if(_fieldFeeder == null  || _fieldFeeder.OID_Long == 0)
                    {
                       _fieldFeeder = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProcessingFeeder>(SessionInstance, notificationCreate, this);
                    }
                }
            }
            else
            {
                // Create notifications for any other association are left to the custom hook.
                OnCustomProcessCreateNotification(notificationCreate);
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // A delete of the current feeder detaches it from the named server parent, when there
            // is one, clears the link and returns true.
            if (_fieldFeeder != null &&_fieldFeeder.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldFeeder);
                }
                _fieldFeeder = null;
                return true;
            }

            // Any other OID goes to the custom hook, whose result tells the caller whether the
            // delete was handled here.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        // NOTE - this routine doesn't go out to the server... it processes an incoming update notification
        //      from the server.
        internal override void ProcessUpdateNotification(BusinessObjArch.Notifications.NotificationUpdate notificationUpdate)
        {
            // Each packet carries one property id, a version and a new value. Packets are applied
            // in order, so two packets for the same property leave whichever value
            // SetVersionAndUpdate accepted last.
            foreach (var packet in notificationUpdate.Packets)
            {
                int version = packet.Version;

                // The unboxing casts below need NewValue to hold a value of the field's type, for
                // example a boxed int for StartTrack.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.TrackArea_StartTrack:
                        // SetVersionAndUpdate receives the property id, the packet version and the
                        // new value, and gets the field by ref, so it can write the field
                        // directly.
                        SetVersionAndUpdate(PropertyId.TrackArea_StartTrack, version, ref _fieldStartTrack, (int)packet.NewValue);
                        break;
                    case PropertyId.TrackArea_EndTrack:
                        SetVersionAndUpdate(PropertyId.TrackArea_EndTrack, version, ref _fieldEndTrack, (int)packet.NewValue);
                        break;
                    case PropertyId.TrackArea_Loaded:
                        SetVersionAndUpdate(PropertyId.TrackArea_Loaded, version, ref _fieldLoaded, (bool)packet.NewValue);
                        break;
                    case PropertyId.TrackArea_TrackWidth:
                        SetVersionAndUpdate(PropertyId.TrackArea_TrackWidth, version, ref _fieldTrackWidth, (double)packet.NewValue);
                        break;
                    case PropertyId.TrackArea_TrackLength:
                        SetVersionAndUpdate(PropertyId.TrackArea_TrackLength, version, ref _fieldTrackLength, (double)packet.NewValue);
                        break;
                    case PropertyId.TrackArea_Species:
                        // Species has no setter, so these packets and LoadData are where its value
                        // comes from.
                        SetVersionAndUpdate(PropertyId.TrackArea_Species, version, ref _fieldSpecies, (FeederSpecies)packet.NewValue);
                        break;
                    case PropertyId.TrackArea_Blocked:
                        SetVersionAndUpdate(PropertyId.TrackArea_Blocked, version, ref _fieldBlocked, (bool)packet.NewValue);
                        break;
                    case PropertyId.TrackArea_Feeder:
                        // The feeder arrives as a long OID, not as an object.
                        // SetVersionAndUpdateInterface gets that OID and the field by ref.
                        SetVersionAndUpdateInterface(PropertyId.TrackArea_Feeder, version, ref _fieldFeeder, (long)packet.NewValue);
                        break;
                    default:
                        // Property ids not listed here go to the custom hook.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }


        //================================================================
        // Property getters and setters
        //================================================================
        #region Properties ...
        /// <summary>
        /// Where first track feeder will begin (0 for empty).
        /// </summary>
        [Model(true)]
        [Documentation("Where first track feeder will begin (0 for empty).")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int StartTrack
        {
            // Returns the cached value without a service call.
            get
            {
                return _fieldStartTrack;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int StartTrack"))
                {
                    // Setting the current value returns at once, with no service call, no rollback
                    // record and no transaction.
                    if (this._fieldStartTrack.Equals(value)) return;
                    // The scope is committed only after the loop; a rethrown exception disposes it
                    // uncommitted.
                    using (var scope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                    {
                        int nRetryAttempts = 0;

                        lock (this.LockObject)
                        {
                            while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                // Order matters: service first, then the rollback record of the
                                // old value, then the field. Example: StartTrack 3 set to 5 calls
                                // the service with 5, records 3 and stores 5; IUndo.Undo later
                                // restores 3.
                                try
                                {
                                    if (!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing ))
                                    {
                                        // If the service is reporting as being down, force an active connection check
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // Call service
                                    this.GetChannel().set_StartTrack_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, (int)value);

                                    // Store original value
                                    RollbackManager.Set((object)this._fieldStartTrack, PropertyId.TrackArea_StartTrack, this);

                                    // Update value
                                    this._fieldStartTrack = value;

                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exce)
                                {
                                    // If communication error, force check for keep alive
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exce)
                                {
                                    // If communication error, force check for keep alive
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                                }
                                catch (Exception exce)
                                {
                                    // Other errors end the retries. If the service call was what
                                    // threw, neither the rollback record nor the field has
                                    // changed.
                                    Logger.DoLog("TrackArea:int StartTrack: Got exception!", Logger.LogLevel.Error, exce);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Last track feeder will occupy (Returns '0' if empty).
        /// </summary>
        [Model(true)]
        [Documentation("Last track feeder will occupy (Returns '0' if empty).")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int EndTrack
        {
            get
            {
                return _fieldEndTrack;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int EndTrack"))
                {
                    // EndTrack is written independently of StartTrack. Nothing here keeps it at or
                    // above StartTrack; SetTracks is the member that sends both in one call.
                    if (this._fieldEndTrack.Equals(value)) return;
                    using (var scope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                    {
                        int nRetryAttempts = 0;

                        lock (this.LockObject)
                        {
                            while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing ))
                                    {
                                        // If the service is reporting as being down, force an active connection check
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // Call service
                                    this.GetChannel().set_EndTrack_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, (int)value);

                                    // Store original value
                                    RollbackManager.Set((object)this._fieldEndTrack, PropertyId.TrackArea_EndTrack, this);

                                    // Update value
                                    this._fieldEndTrack = value;

                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exce)
                                {
                                    // If communication error, force check for keep alive
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exce)
                                {
                                    // If communication error, force check for keep alive
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                                }
                                catch (Exception exce)
                                {
                                    // Logged under this property's name and rethrown, leaving the
                                    // scope uncommitted.
                                    Logger.DoLog("TrackArea:int EndTrack: Got exception!", Logger.LogLevel.Error, exce);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns 'True' if a feeder is loaded on a track area.<br/>Default: False.
        /// </summary>
        [Model(true)]
        [Documentation("Returns 'True' if a feeder is loaded on a track area. Default: False")]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Loaded
        {
            get
            {
                return _fieldLoaded;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool Loaded"))
                {
                    // Loaded is sent as given. Whether it agrees with the presence of a feeder is
                    // not checked here.
                    if (this._fieldLoaded.Equals(value)) return;
                    using (var scope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                    {
                        int nRetryAttempts = 0;

                        lock (this.LockObject)
                        {
                            while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing ))
                                    {
                                        // If the service is reporting as being down, force an active connection check
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // Call service
                                    this.GetChannel().set_Loaded_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, (bool)value);

                                    // Store original value
                                    RollbackManager.Set((object)this._fieldLoaded, PropertyId.TrackArea_Loaded, this);

                                    // Update value
                                    this._fieldLoaded = value;

                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exce)
                                {
                                    // If communication error, force check for keep alive
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exce)
                                {
                                    // If communication error, force check for keep alive
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                                }
                                catch (Exception exce)
                                {
                                    Logger.DoLog("TrackArea:bool Loaded: Got exception!", Logger.LogLevel.Error, exce);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// The dimension Y of an individual track in current track area.
        /// </summary>
        [Model(true)]
        [Documentation("The dimension Y of an individual track in current track area.")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double TrackWidth
        {
            get
            {
                return _fieldTrackWidth;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double TrackWidth"))
                {
                    // double.Equals compares exact values and treats NaN as equal to NaN. Setting
                    // 2.5 over 2.5, or NaN over NaN, skips the service; 2.5 over 2.5000001 sends
                    // it.
                    if (this._fieldTrackWidth.Equals(value)) return;
                    using (var scope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                    {
                        int nRetryAttempts = 0;

                        lock (this.LockObject)
                        {
                            while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing ))
                                    {
                                        // If the service is reporting as being down, force an active connection check
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // Call service
                                    this.GetChannel().set_TrackWidth_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, (double)value);

                                    // Store original value
                                    RollbackManager.Set((object)this._fieldTrackWidth, PropertyId.TrackArea_TrackWidth, this);

                                    // Update value
                                    this._fieldTrackWidth = value;

                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exce)
                                {
                                    // If communication error, force check for keep alive
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exce)
                                {
                                    // If communication error, force check for keep alive
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                                }
                                catch (Exception exce)
                                {
                                    Logger.DoLog("TrackArea:double TrackWidth: Got exception!", Logger.LogLevel.Error, exce);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// The dimension X of an individual track in this track area.
        /// </summary>
        [Model(true)]
        [Documentation("The dimension X of an individual track in this track area.")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double TrackLength
        {
            get
            {
                return _fieldTrackLength;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double TrackLength"))
                {
                    // Changes TrackLength alone. SetTrackSize sends width and length together and
                    // does not update this cached field.
                    if (this._fieldTrackLength.Equals(value)) return;
                    using (var scope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                    {
                        int nRetryAttempts = 0;

                        lock (this.LockObject)
                        {
                            while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing ))
                                    {
                                        // If the service is reporting as being down, force an active connection check
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // After the service accepts the new length, the old one is
                                    // recorded for rollback and then the field is replaced.
                                    this.GetChannel().set_TrackLength_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, (double)value);

                                    // Store original value
                                    RollbackManager.Set((object)this._fieldTrackLength, PropertyId.TrackArea_TrackLength, this);

                                    // Update value
                                    this._fieldTrackLength = value;

                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exce)
                                {
                                    // If communication error, force check for keep alive
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exce)
                                {
                                    // If communication error, force check for keep alive
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                                }
                                catch (Exception exce)
                                {
                                    Logger.DoLog("TrackArea:double TrackLength: Got exception!", Logger.LogLevel.Error, exce);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only.  Categorization of feeder types that subdivides SubClass.
        /// </summary>
        [Model(true)]
        [Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
        [DefaultValue(FeederSpecies.Undefined)]
        [PropertyStereoType(PropertyType.Primitive)]
        public FeederSpecies Species
        {
            get
            {
                return _fieldSpecies;
            }
        }
        
        /// <summary>
        /// Specify if the track area is blocked, which means no feeder can be setup.
        /// </summary>
        [Model(true)]
        [Documentation("Specify if the track area is blocked, which means no feeder can be setup.")]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Blocked
        {
            get
            {
                return _fieldBlocked;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool Blocked"))
                {
                    // An equal value returns early; otherwise the change goes through the service
                    // with the same rollback recording as the other setters.
                    if (this._fieldBlocked.Equals(value)) return;
                    using (var scope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                    {
                        int nRetryAttempts = 0;

                        lock (this.LockObject)
                        {
                            while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing ))
                                    {
                                        // If the service is reporting as being down, force an active connection check
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // Blocked is passed to the service as given.
                                    this.GetChannel().set_Blocked_Long(this.OID_Long,this.ParentId_Long,this.ServerObjectId, (bool)value);

                                    // Store original value
                                    RollbackManager.Set((object)this._fieldBlocked, PropertyId.TrackArea_Blocked, this);

                                    // Update value
                                    this._fieldBlocked = value;

                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exce)
                                {
                                    // If communication error, force check for keep alive
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exce)
                                {
                                    // If communication error, force check for keep alive
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                                }
                                catch (Exception exce)
                                {
                                    Logger.DoLog("TrackArea:bool Blocked: Got exception!", Logger.LogLevel.Error, exce);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Link to the IFeeder interface, which enables users to access all feeders.
        /// </summary>
        [Model(true)]
        [Documentation("Link to the IFeeder interface, which enables users to access all feeders.")]
        [PropertyStereoType(PropertyType.Union)]
        public IFeeder Feeder
        {
            get
            {
                return _fieldFeeder;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizi.IFeeder Feeder"))
                {
                    // The early return needs a current feeder that Equals the new value. Assigning
                    // null while no feeder is set still goes to the service.
                    if (_fieldFeeder != null && _fieldFeeder.Equals(value)) return;

                    // The new feeder's session is checked against this object's session before any
                    // transaction or service call starts.
                    ValidateObjectSessionInstances(value);

                    using (var scope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                    {
                        int nRetryAttempts = 0;

                        lock (this.LockObject)
                        {
                            while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing ))
                                    {
                                        // If the service is reporting as being down, force an active connection check
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // Remove the current value from the cache
                                    if (this._fieldFeeder != null && this._fieldFeeder != value)
                                    {
                                       ((ObjectBase)this._fieldFeeder).RemoveFromSubObjectCacheAndSetParentNull();
                                    }

                                    // A non-null feeder is sent by OID. After the service accepts
                                    // it, the old reference is recorded for rollback, and the new
                                    // feeder becomes a child of this track area and is added to
                                    // the sub-object cache.
                                    if (value != null)
                                    {
                                        GetChannel().set_Feeder_Long(OID_Long, ParentId_Long, ServerObjectId, (Int64?)value.OID_Long);

                                        // Store original value
                                        RollbackManager.Set(_fieldFeeder, PropertyId.TrackArea_Feeder, this);

                                        _fieldFeeder = value;
                                        ((ObjectBase)_fieldFeeder).SetParent((IObject)this, false, true);
                                        ((ObjectBase)_fieldFeeder).AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // Clearing sends a null OID and records the old feeder, so
                                        // Undo can reattach it.
                                        GetChannel().set_Feeder_Long(OID_Long, ParentId_Long, ServerObjectId, null);

                                        // Store original value
                                        RollbackManager.Set(_fieldFeeder, PropertyId.TrackArea_Feeder, this);

                                        _fieldFeeder = null;
                                    }

                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exce)
                                {
                                    // If communication error, force check for keep alive
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exce)
                                {
                                    // If communication error, force check for keep alive
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exce, this.SessionInstance);
                                }
                                catch (Exception exce)
                                {
                                    Logger.DoLog("TrackArea:ProxyBizi.IFeeder Feeder: Got exception!", Logger.LogLevel.Error, exce);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    // Runs after Commit, and only when no exception escaped.
                    OnBusinessRuleCheckSetFeeder();
                }
            }
        }
        #endregion

        /// <summary>
        /// Rollback support.  Old value in p.Value is updated with current value...new Old value is returned in p.Value.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is read.
            var currentUndoProperty = operation[0];// There is only one Operation for everytime we need to undo
            PropertyId nPropertyId = currentUndoProperty.Id;
            // oldValue holds what RollbackManager recorded. Each case logs the current and
            // recorded values, puts the recorded value into the field and keeps the displaced
            // value in oldValue.
            Object oldValue = currentUndoProperty.Value;
            
            switch (nPropertyId)
            {
                case PropertyId.TrackArea_StartTrack:
                    Logger.DoLog( "Object ["+ObjectTypeName+"]"+" OID ["+OID_Long.ToString()+"]"+" PropertyId ["+nPropertyId.ToString()+"]"+" Value ] ["+_fieldStartTrack.ToString()+"] Orig Value = [" + (oldValue != null? oldValue.ToString(): null) + "].", "Undo");
                    Object currentStartTrack = _fieldStartTrack;
                    // The unboxing cast needs the recorded object to be a boxed int, which the
                    // StartTrack setter supplies by passing (object)_fieldStartTrack.
                    _fieldStartTrack = (int)oldValue;
                    oldValue = currentStartTrack;
                    break;

                case PropertyId.TrackArea_EndTrack:
                    Logger.DoLog( "Object ["+ObjectTypeName+"]"+" OID ["+OID_Long.ToString()+"]"+" PropertyId ["+nPropertyId.ToString()+"]"+" Value ] ["+_fieldEndTrack.ToString()+"] Orig Value = [" + (oldValue != null? oldValue.ToString(): null) + "].", "Undo");
                    Object currentEndTrack = _fieldEndTrack;
                    _fieldEndTrack = (int)oldValue;
                    oldValue = currentEndTrack;
                    break;

                case PropertyId.TrackArea_Loaded:
                    Logger.DoLog( "Object ["+ObjectTypeName+"]"+" OID ["+OID_Long.ToString()+"]"+" PropertyId ["+nPropertyId.ToString()+"]"+" Value ] ["+_fieldLoaded.ToString()+"] Orig Value = [" + (oldValue != null? oldValue.ToString(): null) + "].", "Undo");
                    Object currentLoaded = _fieldLoaded;
                    _fieldLoaded = (bool)oldValue;
                    oldValue = currentLoaded;
                    break;

                case PropertyId.TrackArea_TrackWidth:
                    Logger.DoLog( "Object ["+ObjectTypeName+"]"+" OID ["+OID_Long.ToString()+"]"+" PropertyId ["+nPropertyId.ToString()+"]"+" Value ] ["+_fieldTrackWidth.ToString()+"] Orig Value = [" + (oldValue != null? oldValue.ToString(): null) + "].", "Undo");
                    Object currentTrackWidth = _fieldTrackWidth;
                    _fieldTrackWidth = (double)oldValue;
                    oldValue = currentTrackWidth;
                    break;

                case PropertyId.TrackArea_TrackLength:
                    Logger.DoLog( "Object ["+ObjectTypeName+"]"+" OID ["+OID_Long.ToString()+"]"+" PropertyId ["+nPropertyId.ToString()+"]"+" Value ] ["+_fieldTrackLength.ToString()+"] Orig Value = [" + (oldValue != null? oldValue.ToString(): null) + "].", "Undo");
                    Object currentTrackLength = _fieldTrackLength;
                    _fieldTrackLength = (double)oldValue;
                    oldValue = currentTrackLength;
                    break;

                case PropertyId.TrackArea_Blocked:
                    Logger.DoLog( "Object ["+ObjectTypeName+"]"+" OID ["+OID_Long.ToString()+"]"+" PropertyId ["+nPropertyId.ToString()+"]"+" Value ] ["+_fieldBlocked.ToString()+"] Orig Value = [" + (oldValue != null? oldValue.ToString(): null) + "].", "Undo");
                    Object currentBlocked = _fieldBlocked;
                    _fieldBlocked = (bool)oldValue;
                    oldValue = currentBlocked;
                    break;

                case PropertyId.TrackArea_Feeder:
                    Logger.DoLog( "Object ["+ObjectTypeName+"]"+" OID ["+OID_Long.ToString()+"]"+" PropertyId ["+nPropertyId.ToString()+"]"+" Value ] ["+(_fieldFeeder?.ToString())+"] Orig Value = [" + (oldValue != null? oldValue.ToString(): null) + "].", "Undo");
                    // The current feeder is detached unless it is the same instance being
                    // restored. A restored non-null feeder is re-parented and re-cached the same
                    // way the Feeder setter does it. Example: Feeder changed from A to B and then
                    // undone: B is detached and A becomes the child again.
                    if (_fieldFeeder != null && _fieldFeeder != (IFeeder)oldValue)
                    {
                        ((ObjectBase)_fieldFeeder).RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    Object currentFeeder = _fieldFeeder;
                    _fieldFeeder = (IFeeder)oldValue;
                    if (_fieldFeeder != null)
                    {
                        ((ObjectBase)_fieldFeeder).SetParent((IObject)this, false, true);
                        ((ObjectBase)_fieldFeeder).AddToServerObjectSubObjectCache(this);
                    }
                    oldValue = currentFeeder;
                    break;

                default:
                    // Other property ids, including Species, which no setter here records, go to
                    // the custom undo hook.
                    oldValue = OnCustomUndo(nPropertyId, oldValue);
                    break;
            }
        }

        /// <summary>
        /// Searches the hierarchy for an object with the given Oid.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens the value to long and forwards it; every int OID maps to the
            // same long value.
            return FindObject((long) nOid);
        }
        /// <summary>
        /// Searches the hierarchy for an object with the given Oid.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override IObject FindObject(long nOid)
        {
            // The finally block logs the outcome on every exit. When InternalFindObject throws,
            // retObj is still null, so "did not find" is logged before the exception continues.
            IObject retObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackArea[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                // The search itself is done by InternalFindObject; this method only adds logging.
                retObj = InternalFindObject(nOid);
                return retObj;
            }
            catch (Exception exce)
            {
                Logger.DoLog("TrackArea.FindObject(): Got exception!", Logger.LogLevel.Error, exce);
                throw;
            }
            finally
            {
                if (retObj != null)
                {
                    Logger.DoLog("TrackArea[{2}].FindObject({0}) found object type: {1}", nOid, retObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("TrackArea[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Do a deep search for an object in the hiearchy (The found object can be a ResourceObject, NamedObject, or a SubObject).
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long) nOid);
        }
        /// <summary>
        /// Do a deep search for an object in the hiearchy (The found object can be a ResourceObject, NamedObject, or a SubObject).
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override IObject FindObjectDeep(long nOid)
        {
            // Same wrapper as FindObject, but around InternalFindObjectDeep and inside a runtime
            // context scope.
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject retObj = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting TrackArea[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    // The finally block below logs the outcome here as well, including a throw.
                    retObj = InternalFindObjectDeep(nOid);
                    return retObj;
                }
                catch (Exception exce)
                {
                    Logger.DoLog("TrackArea.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exce);
                    throw;
                }
                finally
                {
                    if (retObj != null)
                    {
                        Logger.DoLog("TrackArea[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retObj.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("TrackArea[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
            }
        }
        
        /// <summary>
        /// Do a deep search for an object in the hiearchy
        /// </summary>
        /// <param name="nOID"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long) nOid);
        }
        /// <summary>
        /// Do a deep search for an object in the hiearchy
        /// </summary>
        /// <param name="nOID"></param>
        /// <returns></returns>
        public override IObject InternalFindObject(long nOid)
        {
            // Search order: this object, then the feeder itself, then the feeder's own search,
            // then OnInternalFindObject. The first non-null result is returned.
            try
            {

                // Method call to implement search in hierarchy.
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject nRetObj = null;


                // Without a feeder, the search goes straight to the hook.
                if (_fieldFeeder != null)
                {
                  if(_fieldFeeder.OID_Long == nOid)
                  {
                      return _fieldFeeder;
                  }
                  else
                  {
                      // The search continues below the feeder, so objects under the feeder are
                      // found through this track area too.
                      nRetObj = ((InternalIObject)_fieldFeeder).InternalFindObject(nOid);
                      if (nRetObj != null)
                      {
                          return nRetObj;
                      }
                  }
                }

                // The hook's answer, null included, is the final result.
                nRetObj = OnInternalFindObject(nOid);

                return nRetObj;


            }
            catch (Exception exce)
            {
                Logger.DoLog("TrackArea.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exce);
                throw;
            }
        }

        /// <summary>
        /// Do a deep search for an object in the hiearchy (The found object can be a ResourceObject, NamedObject, or a SubObject).
        /// </summary>
        /// <param name="nOID"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }
        /// <summary>
        /// Do a deep search for an object in the hiearchy (The found object can be a ResourceObject, NamedObject, or a SubObject).
        /// </summary>
        /// <param name="nOID"></param>
        /// <returns></returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            // Same order as InternalFindObject, but the feeder is asked through
            // InternalFindObjectDeep and the last step is OnInternalFindObjectDeep.
            try
            {
                IObject nRetObj = null;

                // Method call to implement search in hierarchy.
                if (OID_Long == nOid)
                {
                    return this;
                }


                if (_fieldFeeder != null)
                {
                  if(_fieldFeeder.OID_Long == nOid)
                  {
                      return _fieldFeeder;
                  }
                  else
                  {
                      // A hit below the feeder ends the search before the hook is asked.
                      nRetObj = ((InternalIObject)_fieldFeeder).InternalFindObjectDeep(  nOid);
                      if (nRetObj != null)
                      {
                          return nRetObj;
                      }
                  }
                }

                nRetObj = OnInternalFindObjectDeep(nOid);
                return nRetObj;


            }
            catch (Exception exce)
            {
                Logger.DoLog("TrackArea.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exce);
                throw;
            }
        }

        /// <summary>
        /// Recursive method which searches the Server Objects.  Server Objects are Top Level Resource Objects and its SubObjects. (Does not include Named or Database Objects)
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }
        /// <summary>
        /// Recursive method which searches the Server Objects.  Server Objects are Top Level Resource Objects and its SubObjects. (Does not include Named or Database Objects)
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            // Unlike the OID searches, this object's own id is not compared. Only the feeder's
            // search and then OnInternalFindServerObject are asked.
            try
            {
                IObject nRetObj = null;
                if (_fieldFeeder != null)
            {
                // The feeder search is asked first; the hook runs only if it returns null.
                nRetObj = ((InternalIObject)_fieldFeeder).InternalFindServerObject( nServerObjectId);
                if (nRetObj != null)
                {
                    return nRetObj;
                }
            }
            nRetObj = OnInternalFindServerObject(nServerObjectId);
            return nRetObj;
            }
            catch (Exception exce)
            {
                Logger.DoLog("TrackArea.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exce);
                throw;
            }

        }

        /// <summary>
        /// This method is used by the Framework to get all children.  Children are resource or sub objects that exist within another resource object.
        ///   The Framework uses this method to generically iterate through objects for tree displays, reporting, and some client code. 
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">true to only include objects loaded..see LoadFromDatabase of the ProxyBizi. objects; false to return all children.</param>
        /// <param name="nHierarchyLevel">The current level...to be used when recursing.  Initial call should always be 0.</param>
        /// <param name="dictServerObjects">A Dictionary of ServerObjects which will eventually be returned by this method.  The initial call cshould always pass in an initialized dictionary.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // Checked before logging so that the finally block, which reads
                // dictServerObjects.Count, does not meet null.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting TrackArea[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    // Entries are added by the internal method and the hooks it reaches; the count
                    // in the final log reflects them.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception exce)
                {
                    Logger.DoLog("TrackArea.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exce);
                    throw;
                }
                finally
                {
                    // Logs the dictionary size on both normal and exceptional exit.
                    Logger.DoLog("TrackArea[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }
        /// <summary>
        /// This method is used by the Framework to get all children.  Children are resource or sub objects that exist within another resource object.
        ///   The Framework uses this method to generically iterate through objects for tree displays, reporting, and some client code. 
        ///   This object should be a Top Level Resource Object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">true to only include objects loaded..see LoadFromDatabase of the ProxyBizi. objects; false to return all children.</param>
        /// <param name="nHierarchyLevel">The current level...to be used when recursing.  Initial call should always be 0.</param>
        /// <param name="dictServerObjects">A Dictionary of ServerObjects which will eventually be returned by this method.  The initial call cshould always pass in an initialized dictionary.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level goes up before descending. Example: a first call with 0 passes 1 to
                // both the feeder and the hook. This object is not added to the dictionary here.
                nHierarchyLevel++;//Children are at a higher level
                // A feeder that is a resource object is not descended into; the On hook still
                // runs.
                if (_fieldFeeder != null && !_fieldFeeder.IsResourceObject)
                {
                    ((InternalIObject)_fieldFeeder).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exce)
            {
                Logger.DoLog("TrackArea.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exce);
                throw;
            }
        }

        /// <summary>
        /// Collects this object and its sub objects into the given list.
        /// </summary>
        /// <param name="childObjects">The list receiving the sub objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Null is rejected here, because InternalGetChildSubObjects adds to the list without
            // checking it.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exce)
            {
                Logger.DoLog("TrackArea.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exce);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object goes in first, then whatever the feeder's own method adds, unless
                // the feeder is a resource or named object, then whatever the hook adds.
                // Duplicates are not filtered.
                childObjects.Add(this);
                if (_fieldFeeder != null && !_fieldFeeder.IsResourceObject && !_fieldFeeder.IsNamedObject)
                {
                    ((InternalIObject)_fieldFeeder).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exce)
            {
                Logger.DoLog("TrackArea.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exce);
                throw;
            }
        }

        /// <summary>
        /// Supports IProxyBase interface. Searches the entire hierarchy and returns the ServerObject
        /// </summary>
            /// <param name="nServerObjectId">Id of the ServerObject to find.  The Object must be derived from ServerObjectBase.</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long) nServerObjectId);
        }
        /// <summary>
        /// Supports IProxyBase interface. Searches the entire hierarchy and returns the ServerObject
        /// </summary>
            /// <param name="nServerObjectId">Id of the ServerObject to find.  The Object must be derived from ServerObjectBase.</param>
        /// <returns></returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Same logging wrapper as FindObject, around InternalFindServerObject, with the
            // runtime type name in its messages.
            IObject retObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {0}[{1}]:FindServerObject({2})", this.GetType().Name, OID_Long, nServerObjectId);
            }

            try
            {
                // The finally block below logs the outcome, including when this call throws.
                retObj = InternalFindServerObject(nServerObjectId);
                return retObj;
            }
            catch (Exception exce)
            {
                Logger.DoLog("TrackArea.FindServerObject(): Got exception!", Logger.LogLevel.Error, exce);
                throw;
            }
            finally
            {
                if (retObj != null)
                {
                    Logger.DoLog("{2}[{3}].FindServerObject({0}) found object type: {1}", nServerObjectId, retObj.GetType().Name, this.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("{1}[{2}].FindServerObject({0}) did not find Object", nServerObjectId, this.GetType().Name, OID_Long);
                }
            }
        }

        /// <summary>
        /// Returns true if the Oid exists within the current hierarchy.  False if otherwise.
        /// </summary>
        /// <param name="nOid">Actually, this should be of type OID (not yet implemented)</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }
        /// <summary>
        /// Returns true if the Oid exists within the current hierarchy.  False if otherwise.
        /// </summary>
        /// <param name="nOid">Actually, this should be of type OID (not yet implemented)</param>
        /// <returns></returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // Starts false, so the finally log has a value even when the search throws.
                var retObj = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {0}[{1}]:IsReferencedInHierarchy({2})", this.GetType().Name, OID_Long, nOid);
                }

                try
                {
                    retObj = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception exce)
                {
                    Logger.DoLog("TrackArea.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exce);
                    throw;
                }
                finally
                {
                    Logger.DoLog("{2}[{3}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retObj, this.GetType().Name, OID_Long);
                }

                // Returned after the finally block has logged it.
                return retObj;
            }
        }

        /// <summary>
        /// Do a deep search for an object in the hiearchy
        /// </summary>
        /// <param name="nOID"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }
        /// <summary>
        /// Do a deep search for an object in the hiearchy
        /// </summary>
        /// <param name="nOID"></param>
        /// <returns></returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            // Same order as InternalFindObject, answering true at the first match: this object,
            // the feeder, the feeder's hierarchy, then the hook.
            try
            {
                // Method call to implement search in hierarchy.
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldFeeder != null)
                {
                  if(_fieldFeeder.OID_Long == nOid)
                  {
                      return true;
                  }
                  else
                  {
                      if (((InternalIObject)_fieldFeeder).InternalIsReferencedInHierarchy(nOid))
                      {
                          return true;
                      }
                  }
                }

                return OnInternalIsReferencedInHierarchy(nOid);

            }
            catch (Exception exce)
            {
                Logger.DoLog("TrackArea.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exce);
                throw;
            }
        }
    }
}
