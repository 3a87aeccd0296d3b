/*
 * Mirrors one server-side processing feeder division inside a client session: it keeps a Fixed
 * flag and four optional parameter sub-objects, and forwards creation, reloads and property writes
 * to a remote service channel looked up per session. Each remote call in the file runs under the
 * object's lock inside a retry loop that first checks whether the session's service is alive,
 * passes communication and socket errors to a shared helper, and logs and rethrows anything else.
 * Setters send the write to the server first, then record the previous value with the rollback
 * manager so IUndo.Undo can swap it back. Server data contracts enter through LoadData, while
 * create, delete and update notifications patch the cached fields in place. Search and
 * hierarchy-walk methods visit the object, then its four sub-objects in a fixed order, then
 * overridable hooks.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable proxy whose five fields are the client-side copy of server state. They change
    /// only through LoadData, the notification handlers, the setters after a successful server
    /// call, and Undo. IDeserializationCallback re-attaches the object to a session after
    /// deserialization, IProxy hands out the raw channel, and IUndo reverses writes that the
    /// setters recorded with RollbackManager.
    /// </summary>
    [Serializable]
    public sealed class ProcessingFeederDivision : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {

        #region Fields

        /// <summary>
        /// Starts as true so an instance that has not yet loaded server data reports Fixed as true,
        /// matching the DefaultValue(true) on the property; LoadData overwrites it with data.Fixed.
        /// </summary>
        private bool _fieldFixed = true;
        /// <summary>
        /// May be null. When the setter or Undo assigns a non-null instance, it is parented to this
        /// object and added to the server object's sub-object cache; LoadData instead obtains it
        /// through ObjectInstanceHelper with the DipFlux association id.
        /// </summary>
        private DipFluxDivision _fieldDipFluxDivisionParameters;
        /// <summary>
        /// Same lifecycle as the DipFlux field, searched second in every Internal* hierarchy
        /// method.
        /// </summary>
        private GlueDivision _fieldGlueDivisionParameters;
        /// <summary>
        /// Fed from the RejectConveyorParameters contract member and exposed as
        /// RejectConveyorParameters; unlike DipFlux and Glue it cannot be passed to the
        /// initial-data constructors and is set afterwards through the property.
        /// </summary>
        private RejectFeederDivision _fieldRejectConveyorParameters;
        /// <summary>
        /// Searched last among the four sub-objects; like RejectConveyor it is not part of the
        /// initial-data constructors.
        /// </summary>
        private GenericProcessingDivision _fieldGenericDivision;
        #endregion
        #region Constructors

        /// <summary>
        /// Constructor, used to create a ProcessingFeederDivision.
        /// </summary>
        /// <param name="bFixed">
        /// When true [default], the settings of the division are not changed by setup optimization.
        /// </param>
        /// <param name="objDipFluxDivisionParameters">
        /// Contains DipFlux specific parameters. Can be null.
        /// </param>
        /// <param name="objGlueDivisionParameters">
        /// Contains Glue specific parameters. Can be null.
        /// </param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessingFeederDivision(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProcessingFeederDivision(Nullable<bool> bFixed
                                        ,DipFluxDivision objDipFluxDivisionParameters
                                        ,GlueDivision objGlueDivisionParameters
                                        )
        {
            // The debug log text is a literal string, so the argument expressions inside it are
            // written as text rather than evaluated.
            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog(@"Starting ProcessingFeederDivision(bFixed,objDipFluxDivisionParameters==null?0:objDipFluxDivisionParameters.OID,objGlueDivisionParameters==null?0:objGlueDivisionParameters.OID)");
            }

            // The TransactionScope encloses the whole retry loop. Commit is reached once the loop
            // ends, by break after a successful create or by the attempt counter reaching the
            // retry limit; an exception rethrown from the last catch leaves the using block before
            // Commit.
            using ( TransactionScope scope = new TransactionScope(this.SessionInstance) )
            {
                // numAttempts is changed only through the ref parameters of ForceCheckAlive and
                // HandleCommunicationError, so those helpers decide how many passes the loop makes
                // before MaxNumberOfRetryAttempts stops it.
                int numAttempts = 0;
                // The lock is held for the entire loop, including LoadData of the server reply, so
                // other locked members of this instance cannot interleave with construction.
                lock ( LockObject )
                {
                    while ( numAttempts < SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
                        // When the session marks its service as not alive and is not initializing,
                        // this pass makes no create call; ForceCheckAlive probes the connection
                        // with the counter by reference and the loop re-evaluates both flags on
                        // the next pass.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numAttempts);
                        }
                        else
                        {
                            // Builds the initial-data contract sent to the server. A null bFixed
                            // leaves data.Fixed at the contract type's own default instead of
                            // forcing a value.
                            Contracts.Data.Business.Objects.ProcessingFeederDivision data = new Contracts.Data.Business.Objects.ProcessingFeederDivision();
                            if (bFixed != null)
                                data.Fixed = (bool)bFixed;
                            // The referenced DipFlux and Glue objects travel as new contracts
                            // carrying just OID_Long, so the server identifies them by id and none
                            // of their other property values are sent.
                            if( objDipFluxDivisionParameters != null )
                                data.DipFluxDivisionParameters = new Contracts.Data.Business.Objects.DipFluxDivision{ OID_Long = objDipFluxDivisionParameters.OID_Long};
                            if( objGlueDivisionParameters != null )
                                data.GlueDivisionParameters = new Contracts.Data.Business.Objects.GlueDivision{ OID_Long = objGlueDivisionParameters.OID_Long};
                            // The server's reply, not the local arguments, is loaded into this
                            // instance, so OID, Fixed and the sub-object fields reflect what the
                            // server actually created.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            // Setting IsServiceAlive after the round trip records that the channel
                            // worked, which lets the next remote call skip the ForceCheckAlive
                            // branch.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch ( System.ServiceModel.CommunicationException commException )
                    {
                        // Communication and socket failures do not leave the loop; the helper
                        // receives the counter by reference and the loop tries again while
                        // numAttempts stays below the limit.
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, commException, SessionInstance);
                    }
                    catch ( System.Net.Sockets.SocketException sockException )
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, sockException, SessionInstance);
                    }
                    catch ( Exception ex )
                    {
                        // Any other exception is logged at error level and rethrown unchanged, so
                        // construction fails and the transaction is not committed.
                        Logger.DoLog(@"ProcessingFeederDivision(bool? bFixed,ProxyBiz.DipFluxDivision objDipFluxDivisionParameters,ProxyBiz.GlueDivision objGlueDivisionParameters): Got exception!",Logger.LogLevel.Error,ex);
                        throw;
                    }
                }
                }
                // Commit runs after the loop, whether it ended by break or by exhausting the
                // attempt counter.
                scope.Commit();
            }
        }
        /// <summary>
        /// Same creation path as the overload above, but the base receives the supplied session, so
        /// SessionInstance, the retry limit, the channel lookup and the transaction all come from
        /// that session.
        /// </summary>
        public ProcessingFeederDivision(Nullable<bool> bFixed
                                        ,DipFluxDivision objDipFluxDivisionParameters
                                        ,GlueDivision objGlueDivisionParameters, Session session)
            : base(session)
        {
            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog(@"Starting ProcessingFeederDivision(bFixed,objDipFluxDivisionParameters==null?0:objDipFluxDivisionParameters.OID,objGlueDivisionParameters==null?0:objGlueDivisionParameters.OID)");
            }

            // The transaction is opened on the session just passed to the base constructor, so it
            // belongs to the same session the channel will be taken from.
            using ( TransactionScope scope = new TransactionScope(this.SessionInstance) )
            {
                int numAttempts = 0;
                lock ( LockObject )
                {
                    // The loop bound is read from the supplied session's MaxNumberOfRetryAttempts
                    // on every pass; with a limit of 3 and three communication failures that each
                    // advance the counter, no object is created and the loop ends.
                    while ( numAttempts < SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numAttempts);
                        }
                        else
                        {
                            // Identical contract construction to the session-less overload: Fixed
                            // only when bFixed has a value, sub-objects only as OID references.
                            Contracts.Data.Business.Objects.ProcessingFeederDivision data = new Contracts.Data.Business.Objects.ProcessingFeederDivision();
                            if (bFixed != null)
                                data.Fixed = (bool)bFixed;
                            if( objDipFluxDivisionParameters != null )
                                data.DipFluxDivisionParameters = new Contracts.Data.Business.Objects.DipFluxDivision{ OID_Long = objDipFluxDivisionParameters.OID_Long};
                            if( objGlueDivisionParameters != null )
                                data.GlueDivisionParameters = new Contracts.Data.Business.Objects.GlueDivision{ OID_Long = objGlueDivisionParameters.OID_Long};
                            // LoadData maps a negative OID from the reply through the session's
                            // MapOids before the instance takes it, so the newly created object
                            // may end up with a different id than the contract first carried.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch ( System.ServiceModel.CommunicationException commException )
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, commException, SessionInstance);
                    }
                    catch ( System.Net.Sockets.SocketException sockException )
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, sockException, SessionInstance);
                    }
                    catch ( Exception ex )
                    {
                        // The logged signature names the session parameter so failures from this
                        // overload can be told apart from the session-less one in the log.
                        Logger.DoLog(@"ProcessingFeederDivision(bool? bFixed,ProxyBiz.DipFluxDivision objDipFluxDivisionParameters,ProxyBiz.GlueDivision objGlueDivisionParameters, ProxyArch.Session session): Got exception!",Logger.LogLevel.Error,ex);
                        throw;
                    }
                }
                }
                // Reached once the loop stops, as in the other initial-data constructor.
                scope.Commit();
            }
        }
        #endregion


        #region IDeserializationCallback Members

        /// <summary>
        /// Invoked by the runtime after the whole object graph has been deserialized. The session
        /// is replaced first because the cache registration below reads _session, and parent links
        /// are restored last, after the object is in the cache.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Every deserialized instance is attached to
            // Session.InitializingSessionForDeserialization rather than to a session carried in
            // the serialized data.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null)
            {
                // Only resource objects are placed in the static non-server cache, keyed by
                // OID_Long, so later lookups by that OID return this instance.
                if (IsResourceObject)
                {
                    _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
            }
            // Restores parent references between this object and its sub-objects after their own
            // deserialization.
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor, used to create a ProcessingFeederDivision.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessingFeederDivision(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProcessingFeederDivision()
        {
            // Asks the server for a default instance through Create() and loads the reply. Unlike
            // the initial-data constructors, no TransactionScope surrounds the call, and success
            // leaves the constructor with return instead of break.
            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog(@"Starting ProcessingFeederDivision()");
            }

            // The same attempt counter pattern as the other constructors: the counter is advanced
            // only through the ref helpers.
            int numAttempts = 0;
            lock ( LockObject )
            {
                while ( numAttempts < SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numAttempts);
                        }
                        else
                        {
                            // Create() takes no arguments, so Fixed and every sub-object come
                            // entirely from the server's defaults in the returned contract.
                            LoadData(GetChannel().Create());
                            this.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch ( System.ServiceModel.CommunicationException commException )
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, commException, SessionInstance);
                    }
                    catch ( System.Net.Sockets.SocketException sockException )
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, sockException, SessionInstance);
                    }
                    catch ( Exception ex )
                    {
                        Logger.DoLog(@"ProcessingFeederDivision(): Got exception!",Logger.LogLevel.Error,ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Session-bound form of the parameterless constructor; the channel and retry limit come
        /// from the supplied session.
        /// </summary>
        public ProcessingFeederDivision(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting ProcessingFeederDivision()");
            }

            int numAttempts = 0;
            lock ( LockObject )
            {
                while ( numAttempts < SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numAttempts);
                        }
                        else
                        {
                            // Returning here skips the rest of the loop; the object is fully
                            // loaded from the server reply at this point.
                            LoadData(GetChannel().Create());
                            this.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch ( System.ServiceModel.CommunicationException commException )
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, commException, SessionInstance);
                    }
                    catch ( System.Net.Sockets.SocketException sockException )
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, sockException, SessionInstance);
                    }
                    catch ( Exception ex )
                    {
                        // Logged as the session overload, then rethrown so the caller sees the
                        // original exception.
                        Logger.DoLog(@"ProcessingFeederDivision(ProxyArch.Session session): Got exception!",Logger.LogLevel.Error,ex);
                        throw;
                    }
                }
            }
        }
        #endregion

        #region Internal Constructors

        //internal constructors

        /// <summary>
        /// Internal constructor for returning an instance from a server response.
        /// 
        /// </summary>
        /// <param name="data">
        /// 
        /// The data contract from which to load the object instance.
        /// 
        /// </param>
        internal ProcessingFeederDivision(Contracts.Data.Business.Objects.ProcessingFeederDivision data, IObject parent,
                                          Session session)
            : base(session)
        {

            // Builds an instance from a contract returned by the server. The parent link is set
            // before loading, and the object is added to the parent's server-object sub-object
            // cache after loading, once its OID is known. This overload passes true as SetParent's
            // second argument where the other internal constructors pass false.
            this.SetParent(parent, true, true);
            this.LoadData(data);
            // Registration uses the OID set during LoadData, so it must come after the load.
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor for returning an instance from a server response which acquires
        /// the supplied association id.
        /// 
        /// </summary>
        /// <param name="data">
        /// 
        /// The data contract from which to load the object instance.
        /// 
        /// </param>
        internal ProcessingFeederDivision(Contracts.Data.Business.Objects.ProcessingFeederDivision data, IObject parent, Proxy.Types.AssociationId aid,
                                          Session session)
            : base(session)
        {
            // Used when the server response describes this object as filling a particular
            // association on its parent.
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // The association id is stored after LoadData; OnUpdatedAssociation later sends it to
            // the server as an int.
            this._aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor for returning an instance from an OnCreate notification.
        /// 
        /// </summary>
        internal ProcessingFeederDivision(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate,
                                          Session session)
            : base(session, notificationCreate)
        {

            // Builds an instance from a create notification; the base constructor receives the
            // notification, and the object type is set here explicitly because no data contract is
            // loaded.
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Proxy.Types.ObjectType.ProcessingFeederDivision);
            // A create notification may carry an embedded update; its packets are applied through
            // ProcessUpdateNotification, so Fixed and the sub-object fields can be filled without
            // a data contract.
            if( notificationCreate.NotificationUpdate != null)
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            // Marked loaded even though no full contract was read, so for a resource object a
            // later LoadData call returns at its early exit.
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor for returning an instance which acquires
        /// the supplied association id.
        /// 
        /// </summary>
        internal ProcessingFeederDivision(IObject parent, Proxy.Types.AssociationId aid
                                          ,Session session)
            : base(session)
        {

            // Creates a placeholder with no server data: only parent, type and association id are
            // set.
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Proxy.Types.ObjectType.ProcessingFeederDivision);
            this._aid = aid;
            // Marked loaded immediately; fields keep their initial values (Fixed true, sub-objects
            // null) until a notification or LoadData changes them.
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion
        #region LoadData

        /// <summary>
        /// 
        /// Loads an IData object into this proxy instance.
        /// 
        /// </summary>
        /// <param name="data">
        /// 
        /// The data contract to load into the proxy instance.
        /// 
        /// </param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Base-typed entry point for loading. A contract of another derived type makes the
            // as-cast yield null and the call is ignored without error.
            Contracts.Data.Business.Objects.ProcessingFeederDivision dataDerived = data as Contracts.Data.Business.Objects.ProcessingFeederDivision;
            if ( dataDerived != null )
            {
                this.LoadData(dataDerived);
            }
        }
        /// <summary>
        /// This internal method loads data from a data contract and
        ///  will construct any contained composition objects.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.ProcessingFeederDivision data)
        {
            // The whole load runs under the instance lock so readers using the same lock do not
            // see a half-updated set of fields.
            lock ( LockObject )
            {
                // A resource object that has already been loaded is not reloaded; the method
                // returns before logging or touching any field.
                if ( IsLoaded && IsResourceObject )
                    return;

                Logger.DoLog(@"Loading ProcessingFeederDivision with OID: {0}", data.OID_Long);
                // IsLoaded stays false for the duration of the load and is set to true only on the
                // last line, so an exception part way through leaves the instance marked unloaded.
                this.IsLoaded = false;

                // Negative OIDs are looked up in the session's MapOids. Example: a contract with
                // OID -3 and a map entry -3 → 5012 is rewritten to 5012 on the contract object
                // itself, and this instance takes 5012; a negative OID with no entry is kept as
                // is.
                if ( data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long) )
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before base.LoadData and the cache registration so both see the
                // mapped value.
                this.SetOid(data.OID_Long);

                // Base-class fields are loaded before this class's own fields.
                base.LoadData(data);

                // Registered in the newly-created non-server cache under the final OID, before the
                // sub-objects are loaded.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

                // Fixed is copied straight from the contract; the contract value wins over any
                // local value.
                _fieldFixed = data.Fixed;
                // Reuse rule for each sub-object: if the current field holds an instance with the
                // same OID and the same object type as the contract, that instance is reloaded in
                // place so references held elsewhere stay valid; otherwise a new or cached
                // instance is fetched with the matching association id. Example: current OID 77
                // and contract OID 77 of the same type reloads in place; contract OID 78 swaps in
                // another instance.
                if( data.DipFluxDivisionParameters != null )
                {
                    if( null != _fieldDipFluxDivisionParameters && _fieldDipFluxDivisionParameters.OID_Long == data.DipFluxDivisionParameters.OID_Long && (int)_fieldDipFluxDivisionParameters.ObjectType == data.DipFluxDivisionParameters.ObjectType_Int)
                    {
                        _fieldDipFluxDivisionParameters.LoadData(data.DipFluxDivisionParameters);
                    }
                    else
                    {
                        // The association id passed here is the one ProcessCreateNotification
                        // switches on for the same field.
                        _fieldDipFluxDivisionParameters = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.DipFluxDivision, DipFluxDivision>(SessionInstance, data.DipFluxDivisionParameters, this, Proxy.Types.AssociationId.ProcessingFeederDivision_m_spDipFluxDivisionParameters, false);
                    }
                }
                else
                {
                    // A missing contract member clears the field by dropping the reference; no
                    // detach call is made on the previous instance here.
                    _fieldDipFluxDivisionParameters = null;
                }
                // Same reuse-or-fetch rule for the glue parameters.
                if( data.GlueDivisionParameters != null )
                {
                    if( null != _fieldGlueDivisionParameters && _fieldGlueDivisionParameters.OID_Long == data.GlueDivisionParameters.OID_Long && (int)_fieldGlueDivisionParameters.ObjectType == data.GlueDivisionParameters.ObjectType_Int)
                    {
                        _fieldGlueDivisionParameters.LoadData(data.GlueDivisionParameters);
                    }
                    else
                    {
                        _fieldGlueDivisionParameters = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.GlueDivision, GlueDivision>(SessionInstance, data.GlueDivisionParameters, this, Proxy.Types.AssociationId.ProcessingFeederDivision_m_spGlueDivisionParameters, false);
                    }
                }
                else
                {
                    _fieldGlueDivisionParameters = null;
                }
                // The contract member and field name RejectConveyorParameters while the instance
                // type is RejectFeederDivision; the association id follows the member name.
                if( data.RejectConveyorParameters != null )
                {
                    if( null != _fieldRejectConveyorParameters && _fieldRejectConveyorParameters.OID_Long == data.RejectConveyorParameters.OID_Long && (int)_fieldRejectConveyorParameters.ObjectType == data.RejectConveyorParameters.ObjectType_Int)
                    {
                        _fieldRejectConveyorParameters.LoadData(data.RejectConveyorParameters);
                    }
                    else
                    {
                        _fieldRejectConveyorParameters = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.RejectFeederDivision, RejectFeederDivision>(SessionInstance, data.RejectConveyorParameters, this, Proxy.Types.AssociationId.ProcessingFeederDivision_m_spRejectConveyorParameters, false);
                    }
                }
                else
                {
                    _fieldRejectConveyorParameters = null;
                }
                // Same rule for the generic division, using the GenericProcessingDivision
                // association id.
                if( data.GenericDivision != null )
                {
                    if( null != _fieldGenericDivision && _fieldGenericDivision.OID_Long == data.GenericDivision.OID_Long && (int)_fieldGenericDivision.ObjectType == data.GenericDivision.ObjectType_Int)
                    {
                        _fieldGenericDivision.LoadData(data.GenericDivision);
                    }
                    else
                    {
                        _fieldGenericDivision = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.GenericProcessingDivision, GenericProcessingDivision>(SessionInstance, data.GenericDivision, this, Proxy.Types.AssociationId.ProcessingFeederDivision_m_spGenericDivision, false);
                    }
                }
                else
                {
                    _fieldGenericDivision = null;
                }

                // Resource objects are additionally added to the static cache once their
                // sub-objects are in place.
                if (this.IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }

                // The type is set, then the OnLoadDataComplete hook sees the contract, and only
                // after the hook returns is the instance marked loaded.
                UpdateObjectType(Proxy.Types.ObjectType.ProcessingFeederDivision);
                OnLoadDataComplete(data);
                // Set last so that IsLoaded true implies every field above has been assigned from
                // this contract.
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// This method tries to reload the properties of the underlying server instance.
        /// </summary>
        public override void Reload()
          {
            // Fetches the current server state of this instance and runs it through LoadData. For
            // a resource object that is already loaded, LoadData returns early, so the remote call
            // is made but the fields stay unchanged.
            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog(@"Starting ProcessingFeederDivision.Reload()");
            }

            int numAttempts = 0;
            lock ( LockObject )
            {
                while ( numAttempts < SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numAttempts);
                        }
                        else
                        {
                            // The server locates the instance by its own OID, its parent id and
                            // the id of the server object that owns it; all three must be current
                            // for the reload to address the right object.
                            Contracts.Data.Business.Objects.ProcessingFeederDivision data = GetChannel().Reload_Long(OID_Long
                                                                                                ,ParentId_Long
                                                                                                ,ServerObjectId
                                                                                                );

                            // LoadData takes the same lock again on this thread; C# lock is
                            // re-entrant, so this does not block.
                            LoadData(data);
                            this.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch ( System.ServiceModel.CommunicationException commException )
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, commException, SessionInstance);
                    }
                    catch ( System.Net.Sockets.SocketException sockException )
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, sockException, SessionInstance);
                    }
                    catch ( Exception ex )
                    {
                        Logger.DoLog(@"ProcessingFeederDivision.Reload(): Got exception!",Logger.LogLevel.Error,ex);
                        throw;
                    }
                }
            }
        }
        #endregion LoadData

        #region Public Properties

        /// <summary>
        /// Setting the same value as the cached one returns before any transaction or server call.
        /// A different value is written to the server first; only after that call succeeds is the
        /// old value recorded for rollback and the field updated.
        /// </summary>
        [DefaultValue(true)]
        [Proxy.Architecture.Attributes.Documentation(@"Determine if the settings of the division can be changed by a run of a setup optimization.")]
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Fixed
        {
            get
            {
                return this._fieldFixed;
            }
            set
            {
                // Comparison is against the cached field, so a value changed on the server but not
                // yet delivered by notification can make this shortcut skip a write.
                if (_fieldFixed.Equals(value))
                    return;

                // The transaction scope surrounds the loop and is committed after it, as in the
                // initial-data constructors.
                using ( TransactionScope scope = new TransactionScope(this.SessionInstance) )
                {
                    int numAttempts = 0;
                    lock ( LockObject )
                    {
                        while ( numAttempts < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numAttempts);
                            }
                            else
                            {
                                // The write goes to the server before any local change, so if this
                                // call throws, neither the rollback record nor the field is
                                // touched.
                                GetChannel().set_Fixed_Long(OID_Long
                                                      ,ParentId_Long
                                                      ,ServerObjectId
                                                      ,value
                                                      );
                                // RollbackManager receives the old value together with the
                                // property id and this object; IUndo.Undo later gets it back as
                                // UndoProperty.Value and swaps it in.
                                RollbackManager.Set( _fieldFixed, PropertyId.ProcessingFeederDivision_Fixed, this );
                                _fieldFixed = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch ( System.ServiceModel.CommunicationException commException )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numAttempts, commException, SessionInstance);
                        }
                        catch ( System.Net.Sockets.SocketException sockException )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numAttempts, sockException, SessionInstance);
                        }
                        catch ( Exception ex )
                        {
                            Logger.DoLog(@"ProcessingFeederDivision:bool Fixed: Got exception!",Logger.LogLevel.Error,ex);
                            throw;
                        }
                    }

                    }

                    scope.Commit();
                }
            }
        }


        /// <summary>
        /// Setting a new instance tells the server the new sub-object's OID, records the old
        /// reference for rollback, then parents the new one to this object and caches it. Setting
        /// null sends null to the server and clears the field.
        /// </summary>
        [Proxy.Architecture.Attributes.Documentation(@"Contains DipFlux specific parameters. Can be null.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Aggregate)]
        public DipFluxDivision DipFluxDivisionParameters
        {
            get
            {
                return this._fieldDipFluxDivisionParameters;
            }
            set
            {
                // The early exit applies only when a current instance exists and Equals the new
                // value; assigning null while the field is already null still goes through the
                // transaction and a server call.
                if(null != _fieldDipFluxDivisionParameters && _fieldDipFluxDivisionParameters.Equals(value))
                    return;

                // Runs before the transaction opens, so an exception from it leaves no transaction
                // behind and nothing changed.
                ValidateObjectSessionInstances(value);

                // The write, the rollback record and the cache updates below all happen inside
                // this one transaction scope.
                using ( TransactionScope scope = new TransactionScope(this.SessionInstance) )
                {
                    int numAttempts = 0;
                    lock ( LockObject )
                    {
                        while ( numAttempts < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numAttempts);
                            }
                            else
                            {
                                // The previous sub-object is detached from the cache and from this
                                // parent before the server call is made, when the new value
                                // differs from it.
                                if(null != _fieldDipFluxDivisionParameters && _fieldDipFluxDivisionParameters != value)
                                {
                                    // remove it from the session's object cache and set its parent to null
                                    _fieldDipFluxDivisionParameters.RemoveFromSubObjectCacheAndSetParentNull();
                                }
                                // A non-null value is identified to the server by its OID alone;
                                // the server does not receive the object's property values through
                                // this call.
                                if( value != null )
                                {
                                    GetChannel().set_DipFluxDivisionParameters_Long(OID_Long
                                                                           ,ParentId_Long
                                                                           ,ServerObjectId
                                                                           ,value.OID_Long
                                                                           );
                                    // The old reference, possibly null, is recorded before the
                                    // field changes so Undo can restore the exact previous
                                    // instance.
                                    RollbackManager.Set( _fieldDipFluxDivisionParameters, PropertyId.ProcessingFeederDivision_DipFluxDivisionParameters, this );
                                    _fieldDipFluxDivisionParameters = value;
                                    // After assignment the new sub-object is parented to this
                                    // object and added to the sub-object cache of its server
                                    // object, which this parent now determines.
                                    _fieldDipFluxDivisionParameters.SetParent(this, false, true);
                                    _fieldDipFluxDivisionParameters.AddToServerObjectSubObjectCache(this); //this will be the new server object since we got a new parent
                                }
                                else
                                {
                                    // Clearing sends a null OID so the server removes the
                                    // association as well.
                                    GetChannel().set_DipFluxDivisionParameters_Long(OID_Long
                                                                           ,ParentId_Long
                                                                           ,ServerObjectId
                                                                           ,null
                                                                           );
                                    RollbackManager.Set( _fieldDipFluxDivisionParameters, PropertyId.ProcessingFeederDivision_DipFluxDivisionParameters, this);
                                    _fieldDipFluxDivisionParameters = null;
                                }

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch ( System.ServiceModel.CommunicationException commException )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numAttempts, commException, SessionInstance);
                        }
                        catch ( System.Net.Sockets.SocketException sockException )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numAttempts, sockException, SessionInstance);
                        }
                        catch ( Exception ex )
                        {
                            Logger.DoLog(@"ProcessingFeederDivision:ProxyBiz.DipFluxDivision DipFluxDivisionParameters: Got exception!",Logger.LogLevel.Error,ex);
                            throw;
                        }
                    }

                    }

                    scope.Commit();
                }
            }
        }


        /// <summary>
        /// Same write sequence as DipFluxDivisionParameters: detach the old instance if it differs,
        /// send the new OID or null to the server, record the old reference for rollback, then
        /// assign and re-parent.
        /// </summary>
        [Proxy.Architecture.Attributes.Documentation(@"Contains Glue specific parameters. Can be null.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Aggregate)]
        public GlueDivision GlueDivisionParameters
        {
            get
            {
                return this._fieldGlueDivisionParameters;
            }
            set
            {
                // As with DipFlux, the shortcut needs a non-null current value that Equals the new
                // one.
                if(null != _fieldGlueDivisionParameters && _fieldGlueDivisionParameters.Equals(value))
                    return;

                ValidateObjectSessionInstances(value);

                using ( TransactionScope scope = new TransactionScope(this.SessionInstance) )
                {
                    int numAttempts = 0;
                    lock ( LockObject )
                    {
                        while ( numAttempts < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numAttempts);
                            }
                            else
                            {
                                // Detaching happens inside the retry loop, before the server call
                                // for the glue association.
                                if(null != _fieldGlueDivisionParameters && _fieldGlueDivisionParameters != value)
                                {
                                    // remove it from the session's object cache and set its parent to null
                                    _fieldGlueDivisionParameters.RemoveFromSubObjectCacheAndSetParentNull();
                                }
                                if( value != null )
                                {
                                    // The new instance's OID_Long is what the server stores; the
                                    // instance must therefore already exist with an OID in the
                                    // same session, which ValidateObjectSessionInstances is called
                                    // on beforehand.
                                    GetChannel().set_GlueDivisionParameters_Long(OID_Long
                                                                           ,ParentId_Long
                                                                           ,ServerObjectId
                                                                           ,value.OID_Long
                                                                           );
                                    RollbackManager.Set( _fieldGlueDivisionParameters, PropertyId.ProcessingFeederDivision_GlueDivisionParameters, this );
                                    _fieldGlueDivisionParameters = value;
                                    _fieldGlueDivisionParameters.SetParent(this, false, true);
                                    _fieldGlueDivisionParameters.AddToServerObjectSubObjectCache(this); //this will be the new server object since we got a new parent
                                }
                                else
                                {
                                    GetChannel().set_GlueDivisionParameters_Long(OID_Long
                                                                           ,ParentId_Long
                                                                           ,ServerObjectId
                                                                           ,null
                                                                           );
                                    RollbackManager.Set( _fieldGlueDivisionParameters, PropertyId.ProcessingFeederDivision_GlueDivisionParameters, this);
                                    _fieldGlueDivisionParameters = null;
                                }

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch ( System.ServiceModel.CommunicationException commException )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numAttempts, commException, SessionInstance);
                        }
                        catch ( System.Net.Sockets.SocketException sockException )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numAttempts, sockException, SessionInstance);
                        }
                        catch ( Exception ex )
                        {
                            Logger.DoLog(@"ProcessingFeederDivision:ProxyBiz.GlueDivision GlueDivisionParameters: Got exception!",Logger.LogLevel.Error,ex);
                            throw;
                        }
                    }

                    }

                    scope.Commit();
                }
            }
        }


        /// <summary>
        /// Write path for the reject conveyor parameters, mirroring the other aggregate setters;
        /// the rollback entry uses the RejectConveyorParameters property id.
        /// </summary>
        [Proxy.Architecture.Attributes.Documentation(@"Parameters of a reject conveyor.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Aggregate)]
        public RejectFeederDivision RejectConveyorParameters
        {
            get
            {
                return this._fieldRejectConveyorParameters;
            }
            set
            {
                // A current value that Equals the new one ends the setter with no server traffic.
                if(null != _fieldRejectConveyorParameters && _fieldRejectConveyorParameters.Equals(value))
                    return;

                ValidateObjectSessionInstances(value);

                using ( TransactionScope scope = new TransactionScope(this.SessionInstance) )
                {
                    int numAttempts = 0;
                    lock ( LockObject )
                    {
                        while ( numAttempts < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numAttempts);
                            }
                            else
                            {
                                // The old reject parameters object loses its parent and cache
                                // entry when replaced by a different instance.
                                if(null != _fieldRejectConveyorParameters && _fieldRejectConveyorParameters != value)
                                {
                                    // remove it from the session's object cache and set its parent to null
                                    _fieldRejectConveyorParameters.RemoveFromSubObjectCacheAndSetParentNull();
                                }
                                if( value != null )
                                {
                                    // Server write for the association, then the rollback record,
                                    // then the local assignment, in that order.
                                    GetChannel().set_RejectConveyorParameters_Long(OID_Long
                                                                           ,ParentId_Long
                                                                           ,ServerObjectId
                                                                           ,value.OID_Long
                                                                           );
                                    RollbackManager.Set( _fieldRejectConveyorParameters, PropertyId.ProcessingFeederDivision_RejectConveyorParameters, this );
                                    _fieldRejectConveyorParameters = value;
                                    _fieldRejectConveyorParameters.SetParent(this, false, true);
                                    _fieldRejectConveyorParameters.AddToServerObjectSubObjectCache(this); //this will be the new server object since we got a new parent
                                }
                                else
                                {
                                    GetChannel().set_RejectConveyorParameters_Long(OID_Long
                                                                           ,ParentId_Long
                                                                           ,ServerObjectId
                                                                           ,null
                                                                           );
                                    RollbackManager.Set( _fieldRejectConveyorParameters, PropertyId.ProcessingFeederDivision_RejectConveyorParameters, this);
                                    _fieldRejectConveyorParameters = null;
                                }

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch ( System.ServiceModel.CommunicationException commException )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numAttempts, commException, SessionInstance);
                        }
                        catch ( System.Net.Sockets.SocketException sockException )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numAttempts, sockException, SessionInstance);
                        }
                        catch ( Exception ex )
                        {
                            Logger.DoLog(@"ProcessingFeederDivision:ProxyBiz.RejectFeederDivision RejectConveyorParameters: Got exception!",Logger.LogLevel.Error,ex);
                            throw;
                        }
                    }

                    }

                    scope.Commit();
                }
            }
        }


        /// <summary>
        /// Write path for the generic processing division, mirroring the other aggregate setters
        /// with the GenericDivision property id.
        /// </summary>
        [Proxy.Architecture.Attributes.Documentation(@"Contains the attributes of a generic processing feeder division.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Aggregate)]
        public GenericProcessingDivision GenericDivision
        {
            get
            {
                return this._fieldGenericDivision;
            }
            set
            {
                // Assigning null when the field is already null is not short-circuited here, so
                // the server still receives a null write.
                if(null != _fieldGenericDivision && _fieldGenericDivision.Equals(value))
                    return;

                ValidateObjectSessionInstances(value);

                using ( TransactionScope scope = new TransactionScope(this.SessionInstance) )
                {
                    int numAttempts = 0;
                    lock ( LockObject )
                    {
                        while ( numAttempts < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numAttempts);
                            }
                            else
                            {
                                // The outgoing instance is detached before the server write for
                                // the generic association.
                                if(null != _fieldGenericDivision && _fieldGenericDivision != value)
                                {
                                    // remove it from the session's object cache and set its parent to null
                                    _fieldGenericDivision.RemoveFromSubObjectCacheAndSetParentNull();
                                }
                                if( value != null )
                                {
                                    // The OID of the new generic division is sent; its own
                                    // properties remain on its own proxy.
                                    GetChannel().set_GenericDivision_Long(OID_Long
                                                                           ,ParentId_Long
                                                                           ,ServerObjectId
                                                                           ,value.OID_Long
                                                                           );
                                    RollbackManager.Set( _fieldGenericDivision, PropertyId.ProcessingFeederDivision_GenericDivision, this );
                                    _fieldGenericDivision = value;
                                    _fieldGenericDivision.SetParent(this, false, true);
                                    _fieldGenericDivision.AddToServerObjectSubObjectCache(this); //this will be the new server object since we got a new parent
                                }
                                else
                                {
                                    GetChannel().set_GenericDivision_Long(OID_Long
                                                                           ,ParentId_Long
                                                                           ,ServerObjectId
                                                                           ,null
                                                                           );
                                    RollbackManager.Set( _fieldGenericDivision, PropertyId.ProcessingFeederDivision_GenericDivision, this);
                                    _fieldGenericDivision = null;
                                }

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch ( System.ServiceModel.CommunicationException commException )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numAttempts, commException, SessionInstance);
                        }
                        catch ( System.Net.Sockets.SocketException sockException )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numAttempts, sockException, SessionInstance);
                        }
                        catch ( Exception ex )
                        {
                            Logger.DoLog(@"ProcessingFeederDivision:ProxyBiz.GenericProcessingDivision GenericDivision: Got exception!",Logger.LogLevel.Error,ex);
                            throw;
                        }
                    }

                    }

                    scope.Commit();
                }
            }
        }


        /// <summary>
        /// Not backed by a field: every read asks the server for the parent feeder and wraps the
        /// returned contract as a proxy. It returns null when there is no session, when the retry
        /// loop ends without a reply, or when the server returns no contract.
        /// </summary>
        [Proxy.Architecture.Attributes.Model(false)]
        public ProcessingFeeder ParentProcessingFeeder
        {
            get
            {
                ProcessingFeeder retVal = null;
                Contracts.Data.Business.Objects.ProcessingFeeder dataContract = null;
                int numAttempts = 0;
                // With no session no remote call is attempted and the result stays null.
                if ( SessionInstance != null )
                {
                    lock ( LockObject )
                    {
                        while ( numAttempts < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numAttempts);
                            }
                            else
                            {
                                // The parent is looked up on the server using this object's OID,
                                // parent id and server object id.
                                dataContract = GetChannel().get_ParentProcessingFeederNi_Long(OID_Long
                                                                                   , ParentId_Long
                                                                                   , ServerObjectId
                                                                                   );
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch ( System.ServiceModel.CommunicationException commException )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numAttempts, commException, SessionInstance);
                        }
                        catch ( System.Net.Sockets.SocketException sockException )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numAttempts, sockException, SessionInstance);
                        }
                        catch ( Exception ex )
                        {
                            Logger.DoLog(@"ProcessingFeederDivision:ProxyBiz.ProcessingFeeder ParentProcessingFeeder: Got exception!",Logger.LogLevel.Error,ex);
                            throw;
                        }
                    }

                    }
                }

                // The contract is turned into a proxy outside the lock, through the session's
                // non-server object helper with this object passed in.
                if(dataContract != null)
                {
                    retVal = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ProcessingFeeder, ProcessingFeeder>(SessionInstance, dataContract, this, true);
                }
                return retVal;
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Tells the server that the association of this object has changed, sending the stored
        /// _aid as an int. Uses the same liveness check, retry and rethrow pattern as the other
        /// remote calls, and returns as soon as one call succeeds.
        /// </summary>
        protected override void OnUpdatedAssociation()
    {
            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog(@"Starting ProcessingFeederDivision.OnUpdatedAssociation()");
            }

            int numAttempts = 0;
            lock ( LockObject )
            {
                while ( numAttempts < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numAttempts);
                            }
                            else
                            {
                                // _aid is the value set by the internal constructors that take an
                                // AssociationId.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId
                                                          ,ParentId_Long
                                                          ,ServerObjectId
                                                          ,(int) this._aid
                                                          );
                                this.SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch ( System.ServiceModel.CommunicationException commException )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numAttempts, commException, SessionInstance);
                        }
                        catch ( System.Net.Sockets.SocketException sockException )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numAttempts, sockException, SessionInstance);
                        }
                        catch ( Exception ex )
                        {
                            Logger.DoLog(@"ProcessingFeederDivision.OnUpdatedAssociation(): Got exception!",Logger.LogLevel.Error,ex);
                            throw;
                        }
                    }
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Looks up the channel by the interface name and the current session on every call; no
        /// channel is cached in this object, so each remote operation gets whatever the session
        /// manager returns at that moment.
        /// </summary>
        private Contracts.Service.Business.Objects.IProcessingFeederDivision GetChannel()
        {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IProcessingFeederDivision>("IProcessingFeederDivision"
                                                              ,this.SessionInstance);
        }

        #endregion
        #region IProxy Members

        /// <summary>
        /// Exposes the raw service channel for this session through the IProxy interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// This method processes any NotificationCreateSubObject objects. It
        /// has a default implementation and it can be overridden to handle any custom
        /// processing.
        /// </summary>
        /// <param name="notificationCreate">
        /// The notification create instance from the server.
        /// </param>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
       {
            // The notification's AID_Int is cast to AssociationId to pick which sub-object field
            // the newly created server object belongs to; ids not listed go to
            // OnCustomProcessCreateNotification.
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId) notificationCreate.AID_Int;
            switch (aid)
            {
                    case AssociationId.ProcessingFeederDivision_m_spDipFluxDivisionParameters:
                    // The field is filled only when it is empty or holds an instance whose OID is
                    // 0; an existing instance with a real OID is kept and the notification changes
                    // nothing for it.
                    if( _fieldDipFluxDivisionParameters == null || _fieldDipFluxDivisionParameters.OID_Long == 0)
                    {
                        _fieldDipFluxDivisionParameters = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<DipFluxDivision>(SessionInstance, notificationCreate, this);
                    }
                    break;
                    case AssociationId.ProcessingFeederDivision_m_spGlueDivisionParameters:
                    if( _fieldGlueDivisionParameters == null || _fieldGlueDivisionParameters.OID_Long == 0)
                    {
                        _fieldGlueDivisionParameters = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<GlueDivision>(SessionInstance, notificationCreate, this);
                    }
                    break;
                    case AssociationId.ProcessingFeederDivision_m_spRejectConveyorParameters:
                    if( _fieldRejectConveyorParameters == null || _fieldRejectConveyorParameters.OID_Long == 0)
                    {
                        _fieldRejectConveyorParameters = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<RejectFeederDivision>(SessionInstance, notificationCreate, this);
                    }
                    break;
                    case AssociationId.ProcessingFeederDivision_m_spGenericDivision:
                    if( _fieldGenericDivision == null || _fieldGenericDivision.OID_Long == 0)
                    {
                        _fieldGenericDivision = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<GenericProcessingDivision>(SessionInstance, notificationCreate, this);
                    }
                    break;
                // Association ids outside the four sub-objects are passed to the overridable hook
                // unchanged.
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// This method processes any NotificationDeleteSubObject objects. It
        /// has a default implementation and it can be overrridden to handle any custom
        /// processing.
        ///  </summary>
        /// <param name="nDeleteSubObjectOid">
        /// The oid of the object that was deleted from the server.
        /// </param>
        /// <result>retVal</result>
        /// <returns>true if the deletion was processed, false otherwise.</returns>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
       {
            // Fields are checked in the fixed order DipFlux, Glue, RejectConveyor, Generic; the
            // first one whose OID matches is cleared and the method returns true, so at most one
            // field is cleared per call.
            if ( null != _fieldDipFluxDivisionParameters && _fieldDipFluxDivisionParameters.OID_Long  == nDeleteSubObjectOid)
            {
                // When a named server parent exists, the deleted sub-object is removed from it
                // before the field is cleared; without one only the field is cleared.
                if( ServerParentNamed != null )
                    ServerParentNamed.RemoveSubObject(_fieldDipFluxDivisionParameters);
                _fieldDipFluxDivisionParameters = null;
                return true;
            }
            if ( null != _fieldGlueDivisionParameters && _fieldGlueDivisionParameters.OID_Long  == nDeleteSubObjectOid)
            {
                if( ServerParentNamed != null )
                    ServerParentNamed.RemoveSubObject(_fieldGlueDivisionParameters);
                _fieldGlueDivisionParameters = null;
                return true;
            }
            if ( null != _fieldRejectConveyorParameters && _fieldRejectConveyorParameters.OID_Long  == nDeleteSubObjectOid)
            {
                if( ServerParentNamed != null )
                    ServerParentNamed.RemoveSubObject(_fieldRejectConveyorParameters);
                _fieldRejectConveyorParameters = null;
                return true;
            }
            if ( null != _fieldGenericDivision && _fieldGenericDivision.OID_Long  == nDeleteSubObjectOid)
            {
                if( ServerParentNamed != null )
                    ServerParentNamed.RemoveSubObject(_fieldGenericDivision);
                _fieldGenericDivision = null;
                return true;
            }
            // No field matched the OID, so the overridable hook decides whether the deletion was
            // handled.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }


        /// <summary>
        /// This method should be used to process NotificationUpdate objects.
        /// It has a default implementation which updates appropriate members
        /// and raises events.
        /// </summary>
        /// <param name="notificationUpdate">
        /// The NotificationUpdate instance from the server.
        /// </param>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
       {
            // Each packet carries one property id, a version and a new value; packets are applied
            // in the order they appear in the notification.
            foreach(Contracts.Data.Architecture.Notifications.NotificationUpdatePacket pack in notificationUpdate.Packets )
            {
                // The packet version is passed to SetVersionAndUpdate with the property id and the
                // field by reference, which applies the new value to that field.
                int rid = pack.Version;

                PropertyId propertyId = (PropertyId) pack.PropertyId_Int;
                switch ( propertyId )
                {
                    case Proxy.Types.PropertyId.ProcessingFeederDivision_Fixed:
                        // NewValue is unboxed with a cast, so for Fixed it must hold a bool and
                        // for the sub-objects an instance of the field's type; a value of another
                        // type makes the cast throw InvalidCastException.
                        SetVersionAndUpdate(PropertyId.ProcessingFeederDivision_Fixed, rid, ref _fieldFixed, (bool)pack.NewValue);
                        break;
                    case Proxy.Types.PropertyId.ProcessingFeederDivision_DipFluxDivisionParameters:
                        SetVersionAndUpdate(PropertyId.ProcessingFeederDivision_DipFluxDivisionParameters, rid, ref _fieldDipFluxDivisionParameters, (DipFluxDivision)pack.NewValue);
                        break;
                    case Proxy.Types.PropertyId.ProcessingFeederDivision_GlueDivisionParameters:
                        SetVersionAndUpdate(PropertyId.ProcessingFeederDivision_GlueDivisionParameters, rid, ref _fieldGlueDivisionParameters, (GlueDivision)pack.NewValue);
                        break;
                    case Proxy.Types.PropertyId.ProcessingFeederDivision_RejectConveyorParameters:
                        SetVersionAndUpdate(PropertyId.ProcessingFeederDivision_RejectConveyorParameters, rid, ref _fieldRejectConveyorParameters, (RejectFeederDivision)pack.NewValue);
                        break;
                    case Proxy.Types.PropertyId.ProcessingFeederDivision_GenericDivision:
                        SetVersionAndUpdate(PropertyId.ProcessingFeederDivision_GenericDivision, rid, ref _fieldGenericDivision, (GenericProcessingDivision)pack.NewValue);
                        break;
                    // Property ids not handled by this class go to the overridable hook packet by
                    // packet.
                    default:
                        OnCustomProcessUpdateNotification(pack);
                        break;
                }
            }

        }
        #endregion

        #region Inherited Methods
        
        /// <summary>
        /// This method searches the entire hierarchy to find an object
        /// with matching OID.
        /// </summary>
        /// <param name="nOid">
        /// Must convert to long.
        /// </param>
        /// <returns>
        /// 
        /// Returns the object with that OID or null if not found.
        /// 
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int OID is widened to Int64 without loss and forwarded to the long overload.
            return FindObject((Int64)nOid);
        }
        /// <summary>
        /// Thin logging wrapper around InternalFindObject: the search itself starts at this object
        /// and descends through the sub-objects.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject obj = null;

            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog(@"Starting ProcessingFeederDivision[{1}]:FindObject({0})", nOid, OID_Long);
            }

            // An exception from the search is logged and rethrown; the finally block still runs
            // and, since obj is still null then, logs that nothing was found.
            try
            {
                obj = InternalFindObject(nOid);
            }
            catch ( Exception ex )
            {
                Logger.DoLog(@"ProcessingFeederDivision.FindObject(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
            finally
            {
                // Result logging happens for both outcomes, naming the found object's runtime type
                // when there is one.
                if ( obj != null )
                    Logger.DoLog(@"ProcessingFeederDivision[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
                else
                    Logger.DoLog(@"ProcessingFeederDivision[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }

            return obj;
        }


        /// <summary>
        /// This method searches the entire hierarchy, and also non-server
        ///  objects to find an object
        /// with matching OID.
        /// </summary>
        /// <param name="nOid">
        /// 
        /// The OID of the object to find.
        /// </param>
        /// <returns>
        /// 
        /// Returns the object with that OID or null if not found.
        /// 
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {

            // Widened to Int64 and forwarded.
            return FindObjectDeep((Int64)nOid);
        }
        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, with the same finally-logging behaviour
        /// as FindObject.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            IObject obj = null;

            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog(@"Starting ProcessingFeederDivision[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                obj = InternalFindObjectDeep(nOid);
            }
            catch ( Exception ex )
            {
                Logger.DoLog(@"ProcessingFeederDivision.FindObjectDeep(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
            finally
            {
                if ( obj != null )
                    Logger.DoLog(@"ProcessingFeederDivision[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
                else
                    Logger.DoLog(@"ProcessingFeederDivision[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }

            return obj;
        }

        /// <summary>
        /// Collects child server objects into the caller's dictionary through
        /// InternalGetChildServerObjects, with argument checking and logging around it.
        /// </summary>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded
                                                   ,Int32 nHierarchyLevel
                                                   ,Dictionary<ServerObjectBase, Int32> dictServerObjects
                                                   )
        {
            // A null dictionary is rejected before logging or walking, so the finally block below
            // can read Count safely.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog(@"Starting ProcessingFeederDivision[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch ( Exception ex )
            {
                Logger.DoLog(@"ProcessingFeederDivision.GetChildServerObjects(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
            finally
            {
                // Logs the dictionary size after the walk, which includes entries the caller put
                // there before this call.
                Logger.DoLog(@"ProcessingFeederDivision[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Wrapper for InternalGetChildSubObjects with a null check and error logging but no debug
        /// start log.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            
            // The internal walk does not check the list, so this check is what guards against a
            // null argument.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch ( Exception ex )
            {
                Logger.DoLog(@"ProcessingFeederDivision.GetChildSubObjects(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }

        /// <summary>
        /// This method searches the hierarchy to find an object
        /// with matching Server Object Id.
        /// </summary>
        /// <param name="nServerObjectId">
        /// 
        /// The Server Object Id of the object to find.
        /// 
        /// </param>
        /// <result>
        /// 
        /// Returns the object with that Server Object Id or null if not found.
        /// 
        /// </result>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widened to Int64 and forwarded.
            return FindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Logging wrapper around InternalFindServerObject; the match is on server object id, not
        /// OID.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject obj = null;

            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog(@"Starting ProcessingFeederDivision[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                obj = InternalFindServerObject(nServerObjectId);
            }
            catch ( Exception ex )
            {
                Logger.DoLog(@"ProcessingFeederDivision.FindServerObject(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
            finally
            {
                if ( obj != null )
                    Logger.DoLog(@"ProcessingFeederDivision[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
                else
                    Logger.DoLog(@"ProcessingFeederDivision[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }

            return obj;
        }


        /// <summary>
        /// 
        /// This method determines if the given object is referenced in
        /// the hierarchy of this object.  This method can be used to determine
        /// if a non-server object is in use in the hierarchy.
        /// 
        /// </summary>
        /// <param name="nOid">
        /// 
        /// The OID of the object to find.
        /// 
        /// </param>
        /// <returns>
        /// 
        /// Returns true if the object is referenced in the hierarchy, false otherwise.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(int nOid)
        {
            // Widened to Int64 and forwarded.
            return IsReferencedInHierarchy((Int64)nOid);
        }
        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy; the result is logged in the
        /// finally block, as false if the search throws.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            Boolean bExists = false;
            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog(@"Starting ProcessingFeederDivision[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                bExists = InternalIsReferencedInHierarchy(nOid);
            }
            catch ( Exception ex )
            {
                Logger.DoLog(@"ProcessingFeederDivision.IsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
            finally
            {
                // bExists is logged even when an exception is being rethrown, in which case it
                // still holds false.
                Logger.DoLog(@"ProcessingFeederDivision[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bExists, OID_Long);
            }

            return bExists;
        }

        #endregion
        #region IUndo Members

        /// <summary>
        /// Reverses one recorded property write purely on local state, with no server call. Only
        /// the first entry of the operation is read; its property id selects the field and its
        /// Value is the value saved by the setter. Unknown property ids go to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
         {
            // The UndoProperty carries the PropertyId passed to RollbackManager.Set and the old
            // field value recorded there.
            UndoProperty undo = operation[0];
            Proxy.Types.PropertyId propId = undo.Id;
            object oldValue = undo.Value;

            switch ( propId )
            {
                case Proxy.Types.PropertyId.ProcessingFeederDivision_Fixed:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId +
                                   "] Value ] [" + this._fieldFixed + "] Orig Value = [" + 
                                   oldValue + "]." , "Undo");
                              // Swaps the current Fixed value out and the recorded one in; the
                              // recorded value must be a boxed bool for the cast to succeed.
                              object valueFixed = _fieldFixed;
_fieldFixed = (bool)oldValue;
                    oldValue = valueFixed;
                    break;
                case Proxy.Types.PropertyId.ProcessingFeederDivision_DipFluxDivisionParameters:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId +
                                   "] Value ] [" + this._fieldDipFluxDivisionParameters?.ToString() + "] Orig Value = [" + 
                                   oldValue + "]." , "Undo");
                              // Sub-object undo mirrors the setter in reverse. Example: a setter
                              // replaced A with B and recorded A; here B is detached, A is put
                              // back in the field, and A is re-parented and re-cached. If A was
                              // null, B is detached and the field becomes null.
                              if( _fieldDipFluxDivisionParameters != null && _fieldDipFluxDivisionParameters != (DipFluxDivision)oldValue)
                        {
                            _fieldDipFluxDivisionParameters.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                        DipFluxDivision valueDipFluxDivisionParameters = _fieldDipFluxDivisionParameters;
                        // The recorded value is cast back to the field's type; a null record
                        // restores an empty field.
                        _fieldDipFluxDivisionParameters = (DipFluxDivision)oldValue;
                        // A restored instance is parented to this object again and added to the
                        // server object's sub-object cache, as the setter does for new values.
                        if( _fieldDipFluxDivisionParameters != null )
                        {
                            _fieldDipFluxDivisionParameters.SetParent(this, false, true);
                            _fieldDipFluxDivisionParameters.AddToServerObjectSubObjectCache(this);
                        }
                        oldValue = valueDipFluxDivisionParameters;
                    break;
                case Proxy.Types.PropertyId.ProcessingFeederDivision_GlueDivisionParameters:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId +
                                   "] Value ] [" + this._fieldGlueDivisionParameters?.ToString() + "] Orig Value = [" + 
                                   oldValue + "]." , "Undo");
                              if( _fieldGlueDivisionParameters != null && _fieldGlueDivisionParameters != (GlueDivision)oldValue)
                        {
                            _fieldGlueDivisionParameters.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                        GlueDivision valueGlueDivisionParameters = _fieldGlueDivisionParameters;
                        _fieldGlueDivisionParameters = (GlueDivision)oldValue;
                        if( _fieldGlueDivisionParameters != null )
                        {
                            _fieldGlueDivisionParameters.SetParent(this, false, true);
                            _fieldGlueDivisionParameters.AddToServerObjectSubObjectCache(this);
                        }
                        oldValue = valueGlueDivisionParameters;
                    break;
                case Proxy.Types.PropertyId.ProcessingFeederDivision_RejectConveyorParameters:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId +
                                   "] Value ] [" + this._fieldRejectConveyorParameters?.ToString() + "] Orig Value = [" + 
                                   oldValue + "]." , "Undo");
                              if( _fieldRejectConveyorParameters != null && _fieldRejectConveyorParameters != (RejectFeederDivision)oldValue)
                        {
                            _fieldRejectConveyorParameters.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                        RejectFeederDivision valueRejectFeederDivision = _fieldRejectConveyorParameters;
                        _fieldRejectConveyorParameters = (RejectFeederDivision)oldValue;
                        if( _fieldRejectConveyorParameters != null )
                        {
                            _fieldRejectConveyorParameters.SetParent(this, false, true);
                            _fieldRejectConveyorParameters.AddToServerObjectSubObjectCache(this);
                        }
                        oldValue = valueRejectFeederDivision;
                    break;
                case Proxy.Types.PropertyId.ProcessingFeederDivision_GenericDivision:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId +
                                   "] Value ] [" + this._fieldGenericDivision?.ToString() + "] Orig Value = [" + 
                                   oldValue + "]." , "Undo");
                              if( _fieldGenericDivision != null && _fieldGenericDivision != (GenericProcessingDivision)oldValue)
                        {
                            _fieldGenericDivision.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                        GenericProcessingDivision valueGenericProcessingDivision = _fieldGenericDivision;
                        _fieldGenericDivision = (GenericProcessingDivision)oldValue;
                        if( _fieldGenericDivision != null )
                        {
                            _fieldGenericDivision.SetParent(this, false, true);
                            _fieldGenericDivision.AddToServerObjectSubObjectCache(this);
                        }
                        oldValue = valueGenericProcessingDivision;
                    break;
                // Property ids defined by other code are handed to the overridable hook with their
                // recorded value.
                default:
                    oldValue = OnCustomUndo(propId,oldValue);
                    break;
            }
        }

        #endregion
        #region Extended Find Functions

        /// <summary>
        /// 
        /// This non-recursive function compares the passed OID to this hierarchy context
        /// to determine if an object exists.
        /// 
        /// </summary>
        /// <param name="nOid">
        /// 
        /// The OID of the object to find.
        /// 
        /// </param>
        /// <returns>
        /// 
        /// Returns the object with that OID or null if not found in this object hierarchy.
        /// 
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((Int64)nOid);
        }
        /// <summary>
        /// Searches this object and its sub-objects for an OID. The order is: this object, then for
        /// each non-null sub-object in field order its own OID followed by a search inside it, and
        /// finally the OnInternalFindObject hook. The first hit is returned.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(Int64 nOid)
       {
            try
            {
                // A match on this object's own OID ends the search before any sub-object is
                // visited.
                if (OID_Long == nOid)
                {
                    return (this);
                }
                Architecture.Interfaces.IObject obj = null;
                // A sub-object's own OID is compared before descending into it, so it wins over
                // any deeper object with the same OID.
                if (null != _fieldDipFluxDivisionParameters)
                {
                    if (_fieldDipFluxDivisionParameters.OID_Long == nOid)
                    {
                        return (_fieldDipFluxDivisionParameters);
                    }
                    // The cast to InternalIObject reaches the internal search of the sub-object; a
                    // null result moves on to the next field.
                    obj = ((Architecture.Interfaces.InternalIObject)_fieldDipFluxDivisionParameters).InternalFindObject(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                }
                if (null != _fieldGlueDivisionParameters)
                {
                    if (_fieldGlueDivisionParameters.OID_Long == nOid)
                    {
                        return (_fieldGlueDivisionParameters);
                    }
                    obj = ((Architecture.Interfaces.InternalIObject)_fieldGlueDivisionParameters).InternalFindObject(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                }
                if (null != _fieldRejectConveyorParameters)
                {
                    if (_fieldRejectConveyorParameters.OID_Long == nOid)
                    {
                        return (_fieldRejectConveyorParameters);
                    }
                    obj = ((Architecture.Interfaces.InternalIObject)_fieldRejectConveyorParameters).InternalFindObject(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                }
                if (null != _fieldGenericDivision)
                {
                    if (_fieldGenericDivision.OID_Long == nOid)
                    {
                        return (_fieldGenericDivision);
                    }
                    obj = ((Architecture.Interfaces.InternalIObject)_fieldGenericDivision).InternalFindObject(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                }
                //call the on custom subobject find before finding named subobjects
                obj = OnInternalFindObject(nOid);
                return obj;
            }
            catch ( Exception ex )
            {
                Logger.DoLog(@"ProcessingFeederDivision.InternalFindObject(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }


        /// <summary>
        /// 
        /// This recursive function tries to find a sub-object from all contained
        /// objects including named one (other than ServerParentNamed).
        /// 
        /// </summary>
        /// <param name="nOid">
        /// 
        /// The OID of the object to find.
        /// 
        /// </param>
        /// <returns>
        /// 
        /// Returns the object with that OID or null if not found.
        /// 
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }
        /// <summary>
        /// Deep variant of the OID search: same order and matching, but descends through each
        /// sub-object's InternalFindObjectDeep and ends with the OnInternalFindObjectDeep hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                IObject obj = null;
                if (OID_Long == nOid)
                {
                    return (this);
                }
                if (null != _fieldDipFluxDivisionParameters)
                {
                    if (_fieldDipFluxDivisionParameters.OID_Long == nOid)
                    {
                        return (_fieldDipFluxDivisionParameters);
                    }
                    // Recursion uses the deep search of the sub-object so the whole reachable
                    // hierarchy below it is covered.
                    obj = ((Architecture.Interfaces.InternalIObject)_fieldDipFluxDivisionParameters).InternalFindObjectDeep(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                }
                if (null != _fieldGlueDivisionParameters)
                {
                    if (_fieldGlueDivisionParameters.OID_Long == nOid)
                    {
                        return (_fieldGlueDivisionParameters);
                    }
                    obj = ((Architecture.Interfaces.InternalIObject)_fieldGlueDivisionParameters).InternalFindObjectDeep(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                }
                if (null != _fieldRejectConveyorParameters)
                {
                    if (_fieldRejectConveyorParameters.OID_Long == nOid)
                    {
                        return (_fieldRejectConveyorParameters);
                    }
                    obj = ((Architecture.Interfaces.InternalIObject)_fieldRejectConveyorParameters).InternalFindObjectDeep(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                }
                if (null != _fieldGenericDivision)
                {
                    if (_fieldGenericDivision.OID_Long == nOid)
                    {
                        return (_fieldGenericDivision);
                    }
                    obj = ((Architecture.Interfaces.InternalIObject)_fieldGenericDivision).InternalFindObjectDeep(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                }
                //call the on custom subobject find before finding named subobjects
                obj = OnInternalFindObjectDeep(nOid);
                return obj;
            }
            catch ( Exception ex )
            {
                Logger.DoLog(@"ProcessingFeederDivision.InternalFindObjectDeep(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }



        /// <summary>
        /// 
        /// This recursive function tries to find a server object from all contained
        /// objects including named one (other than ServerParentNamed).  A match occurs
        /// when the current objects ServerObjectId is equal to the specified id.
        /// 
        /// </summary>
        /// <param name="nServerObjectId">
        /// 
        /// The OID of the server object to find. This number corresponds to
        /// the CurrentObjectId member of this object.
        /// 
        /// </param>
        /// <result>retVal</result>
        /// <returns>
        /// 
        /// Returns the server object with upstream serverObjectId or null if not found.
        /// 
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Searches for a server object id. Unlike the OID searches, this object's own id is not
        /// compared; the search goes straight into the non-null sub-objects in field order and then
        /// to the OnInternalFindServerObject hook.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                IObject obj = null;
                // Each sub-object is asked to search itself and below; the first non-null result
                // ends the search.
                if (null != _fieldDipFluxDivisionParameters)
                {
                    obj = ((Architecture.Interfaces.InternalIObject)_fieldDipFluxDivisionParameters).InternalFindServerObject(nServerObjectId);
                    if (obj != null)
                    {
                        return obj;
                    }
                }
                if (null != _fieldGlueDivisionParameters)
                {
                    obj = ((Architecture.Interfaces.InternalIObject)_fieldGlueDivisionParameters).InternalFindServerObject(nServerObjectId);
                    if (obj != null)
                    {
                        return obj;
                    }
                }
                if (null != _fieldRejectConveyorParameters)
                {
                    obj = ((Architecture.Interfaces.InternalIObject)_fieldRejectConveyorParameters).InternalFindServerObject(nServerObjectId);
                    if (obj != null)
                    {
                        return obj;
                    }
                }
                if (null != _fieldGenericDivision)
                {
                    obj = ((Architecture.Interfaces.InternalIObject)_fieldGenericDivision).InternalFindServerObject(nServerObjectId);
                    if (obj != null)
                    {
                        return obj;
                    }
                }
                //call the on custom subobject find before finding named subobjects
                obj = OnInternalFindServerObject(nServerObjectId);
                return obj;
            }
            catch ( Exception ex )
            {
                Logger.DoLog(@"ProcessingFeederDivision.InternalFindServerObject(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }
        #endregion
        #region Internal Hierarchy Methods

        /// <summary>
        /// This recursive method allows retrieving all child server objects (non-subobject)
        /// from an object instance and putting them into the dictionary.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">
        /// When true, the method doesn't instantiate sub-objects that aren't loaded. When
        /// false, it does.
        /// </param>
        /// <param name="nHierarchyLevel">
        /// The current hierarchy level. This number is used to track how deep we are in the
        /// hierarchy.
        /// </param>
        /// <param name="dictServerObjects">
        /// The dictionary which to add child server objects to.
        /// </param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded
                                                   ,Int32 nHierarchyLevel
                                                   ,Dictionary<ServerObjectBase, Int32> dictServerObjects
                                                   )
        {
            // Adds server objects found below this object to the dictionary, recursing into
            // non-resource sub-objects and then the OnInternalGetChildServerObjects hook. This
            // object itself is not added here.
            try
            {
                // The level is raised once before visiting children, so every sub-object receives
                // the same deeper level. Example: called with level 2, all four sub-objects and
                // the hook receive 3.
                ++nHierarchyLevel;
                // Resource sub-objects are skipped, so nothing below them is collected.
                if ( null !=  _fieldDipFluxDivisionParameters && !_fieldDipFluxDivisionParameters.IsResourceObject )
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldDipFluxDivisionParameters).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ( null !=  _fieldGlueDivisionParameters && !_fieldGlueDivisionParameters.IsResourceObject )
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldGlueDivisionParameters).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ( null !=  _fieldRejectConveyorParameters && !_fieldRejectConveyorParameters.IsResourceObject )
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldRejectConveyorParameters).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ( null !=  _fieldGenericDivision && !_fieldGenericDivision.IsResourceObject )
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldGenericDivision).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch ( Exception ex )
            {
                Logger.DoLog(@"ProcessingFeederDivision.InternalGetChildServerObjects(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }

        /// <summary>
        /// Builds a pre-order list of sub-objects: this object first, then the eligible sub-objects
        /// in field order, then whatever the hook adds.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Adding this object before its children means a caller that starts at the top
                // sees parents before the objects they contain.
                childObjects.Add(this);
                
                // Named and resource sub-objects are not descended into, so neither they nor
                // anything below them is added by this walk.
                if ( null != _fieldDipFluxDivisionParameters 
                     && !(
                          _fieldDipFluxDivisionParameters.IsNamedObject
                          || _fieldDipFluxDivisionParameters.IsResourceObject
                          )
                   )
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldDipFluxDivisionParameters).InternalGetChildSubObjects(childObjects);
                }
                if ( null != _fieldGlueDivisionParameters 
                     && !(
                          _fieldGlueDivisionParameters.IsNamedObject
                          || _fieldGlueDivisionParameters.IsResourceObject
                          )
                   )
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldGlueDivisionParameters).InternalGetChildSubObjects(childObjects);
                }
                if ( null != _fieldRejectConveyorParameters 
                     && !(
                          _fieldRejectConveyorParameters.IsNamedObject
                          || _fieldRejectConveyorParameters.IsResourceObject
                          )
                   )
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldRejectConveyorParameters).InternalGetChildSubObjects(childObjects);
                }
                if ( null != _fieldGenericDivision 
                     && !(
                          _fieldGenericDivision.IsNamedObject
                          || _fieldGenericDivision.IsResourceObject
                          )
                   )
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldGenericDivision).InternalGetChildSubObjects(childObjects);
                }
                // The hook runs last, after the four built-in sub-objects have been walked.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch ( Exception ex )
            {
                Logger.DoLog(@"ProcessingFeederDivision.InternalGetChildSubObjects(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }


        /// <summary>
        /// This is a recursive method that searches for an object by specified OID.
        /// </summary>
        /// <param name="nOid">
        /// The OID of the object to search for.
        /// </param>
        /// <result>retVal</result>
        /// <returns>Returns true if the OID is being utilized somewhere in the hierarchy. False if nothing is found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }
        /// <summary>
        /// Boolean counterpart of InternalFindObject: true as soon as this object, a sub-object's
        /// own OID, or anything inside a sub-object matches, in the same order; otherwise the
        /// hook's answer is returned.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                // A match on this object itself answers true without looking at sub-objects.
                if (OID_Long == nOid)
                {
                    return (true);
                }
                // For each non-null sub-object its own OID is tested first, then its internal
                // hierarchy; the first true ends the search.
                if (null != _fieldDipFluxDivisionParameters)
                {
                    if (_fieldDipFluxDivisionParameters.OID_Long == nOid)
                    {
                        return (true);
                    }
                    if (((Architecture.Interfaces.InternalIObject)_fieldDipFluxDivisionParameters).InternalIsReferencedInHierarchy(nOid))
                    {
                        return (true);
                    }
                }
                if (null != _fieldGlueDivisionParameters)
                {
                    if (_fieldGlueDivisionParameters.OID_Long == nOid)
                    {
                        return (true);
                    }
                    if (((Architecture.Interfaces.InternalIObject)_fieldGlueDivisionParameters).InternalIsReferencedInHierarchy(nOid))
                    {
                        return (true);
                    }
                }
                if (null != _fieldRejectConveyorParameters)
                {
                    if (_fieldRejectConveyorParameters.OID_Long == nOid)
                    {
                        return (true);
                    }
                    if (((Architecture.Interfaces.InternalIObject)_fieldRejectConveyorParameters).InternalIsReferencedInHierarchy(nOid))
                    {
                        return (true);
                    }
                }
                if (null != _fieldGenericDivision)
                {
                    if (_fieldGenericDivision.OID_Long == nOid)
                    {
                        return (true);
                    }
                    if (((Architecture.Interfaces.InternalIObject)_fieldGenericDivision).InternalIsReferencedInHierarchy(nOid))
                    {
                        return (true);
                    }
                }
                //call the on custom subobject find before finding named subobjects
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch ( Exception ex )
            {
                Logger.DoLog(@"ProcessingFeederDivision.InternalIsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }

        #endregion

    }
}
