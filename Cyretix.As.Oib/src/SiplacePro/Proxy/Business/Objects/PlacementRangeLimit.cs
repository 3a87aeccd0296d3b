/*
 * Client-side proxy for a placement range limit whose authoritative copy lives on the server
 * behind a per-session service channel. It keeps the two edge offsets in local fields, and it
 * forwards creation, reload, property writes and the computed read-only values to that channel.
 * Every remote call follows one pattern. It takes LockObject and loops while retryCount is below
 * the session's retry limit, probing liveness first when the service is marked down. On success it
 * sets IsServiceAlive and leaves the loop. Communication and socket errors go to
 * ReliableChannelHelper, and any other exception is logged and rethrown. Writes to the two stored
 * offsets are recorded with RollbackManager inside a TransactionScope and reverted through
 * IUndo.Undo, server notifications update the same fields, and the hierarchy queries match this
 * object's own OID before delegating to the base class hooks.
 */
using System;
using System.ServiceModel;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyIntf = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyAttr = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyId = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyDictionary = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using ProxyAdapter = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using PlacementRangeLimitVboData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementRangeLimit;
using ObjectBaseVboData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{

    /// <summary>
    ///  Representing an PlacementRangeLimit.
    /// </summary>
    
    [Serializable]    
    public sealed class PlacementRangeLimit : ProxyBase.NonServerObjectBase, IDeserializationCallback, ProxyIntf.IProxy, ProxyIntf.IUndo
    {

        //Fields
        private double _fieldLeadingEdgeOffset;
        /// <summary>
        /// This field and the leading-edge field above are the only locally stored state of the
        /// object. They are written by LoadData, by the property setters after a successful server
        /// call, by ProcessUpdateNotification and by Undo. The public getters read them without a
        /// server round trip, and as plain doubles they are included when the object is serialized.
        /// </summary>
        private double _fieldTrailingEdgeOffset;

        /// <summary>
        ///  Use this constructor to create an PlacementRangeLimit. The object is stored in the memory of the cyretix_as_server process.
        ///  This constructor only works when connecting to one SPI adapter. Please use PlacementRangeLimit(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        /// <param name="dLeadingEdgeOffset">[Optional] The offset of the leading edge relative to the station origin</param>
        /// <param name="dTrailingEdgeOffset">[Optional] The offset of the trailing edge relative to the station origin</param>

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementRangeLimit(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementRangeLimit(double? dLeadingEdgeOffset,double? dTrailingEdgeOffset)
        {
            // No session is passed on to a base constructor here, so the implicit base() call
            // decides what SessionInstance is; everything after this point matches the
            // session-taking overload below.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PlacementRangeLimit(dLeadingEdgeOffset,dTrailingEdgeOffset)");
            }
            
            // The scope is opened before the lock is taken and committed only after the lock has
            // been released, so the create call and all of its retries belong to one scope.
            using (ProxyObject.TransactionScope scope = new ProxyObject.TransactionScope(this.SessionInstance))
            {
                // It starts at zero for every construction and is never incremented by this
                // constructor's own code.
                int retryCount = 0;

                // LockObject stays held through the whole loop, including blocking server calls,
                // so any other code that locks the same object waits until creation succeeds,
                // fails or runs out of attempts.
                lock (LockObject)
                {
                    // retryCount goes to the helpers by ref so that they can advance it. The loop stops
                    // once retryCount reaches MaxNumberOfRetryAttempts. If every attempt fails, the
                    // constructor falls through, commits the scope and returns an object that
                    // never loaded data.
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The probe runs only when the session already considers the service
                            // down and is not initializing; while the session initializes, the
                            // create call is attempted directly even if the flag says the service
                            // is not alive.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ProxyObject.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                // This skips the server call and goes back to the loop condition,
                                // so a failed alive check uses up an attempt through retryCount rather
                                // than reaching the create call.
                                continue;
                            }

                            // A fresh data object is filled only with the offsets the caller
                            // supplied. A null argument leaves that property as the new data
                            // object holds it, so (1.5, null) sends LeadingEdgeOffset 1.5 and an
                            // untouched TrailingEdgeOffset.
                            PlacementRangeLimitVboData dataPlacementRangeLimit = new PlacementRangeLimitVboData();
                            if (dLeadingEdgeOffset != null)
                            {
                                // The cast unwraps the nullable and cannot fail here because of
                                // the null check just above it.
                                dataPlacementRangeLimit.LeadingEdgeOffset = (double)dLeadingEdgeOffset;
                            }
                            if (dTrailingEdgeOffset != null)
                            {
                                dataPlacementRangeLimit.TrailingEdgeOffset = (double)dTrailingEdgeOffset;
                            }
                            // Initial values go in the same request as the creation. The server's
                            // reply, not the arguments, is what LoadData copies into the OID, the
                            // offset fields and the session's object cache.
                            this.LoadData(this.GetChannel().CreateWithInitialData(dataPlacementRangeLimit));
                            // Success here marks the shared session as alive, which lets later
                            // calls by any proxy on this session skip the liveness probe.
                            this.SessionInstance.IsServiceAlive = true;
                            // break leaves only the while loop; execution continues after the lock
                            // block at scope.Commit.
                            break;
                        }
                        catch (CommunicationException exc)
                        {
                            // The handler runs inside this catch block, which the later catch
                            // clauses do not cover, so any exception it throws leaves the
                            // constructor immediately instead of being logged by the general
                            // handler below.
                            ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                        }
                        catch (SocketException exc)
                        {
                            ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            // Any exception other than a communication or socket error ends the
                            // attempts at once. It is logged at Error level with its stack and
                            // then rethrown unchanged.
                            Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit(double? dLeadingEdgeOffset,double? dTrailingEdgeOffset): Got exception!",
                                                Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
                // Commit is reached only if no exception escaped the loop; after a rethrow, the
                // using block disposes the scope without Commit ever having run.
                scope.Commit();
            }
        }

        /// <summary>
        ///  Use this constructor to create an PlacementRangeLimit. The object is stored in the memory of the cyretix_as_server process.
        /// </summary>
        /// <param name="dLeadingEdgeOffset">[Optional] The offset of the leading edge relative to the station origin</param>
        /// <param name="dTrailingEdgeOffset">[Optional] The offset of the trailing edge relative to the station origin</param>
        /// <param name="session">The session instance to which the object belongs to.</param>

        public PlacementRangeLimit(double? dLeadingEdgeOffset,double? dTrailingEdgeOffset, ProxyObject.Session session)
            : base(session)
        {
            // This overload follows the same sequence as the obsolete overload above, except that
            // the caller's session goes to the base constructor and is SessionInstance from the
            // start.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PlacementRangeLimit(dLeadingEdgeOffset,dTrailingEdgeOffset)");
            }
            
            using (ProxyObject.TransactionScope scope = new ProxyObject.TransactionScope(this.SessionInstance))
            {
                int retryCount = 0;

                lock (LockObject)
                {
                    // The loop ends through break on success, through a rethrow on an unexpected
                    // exception, or through this condition; if MaxNumberOfRetryAttempts is zero or
                    // less, no create call is made at all.
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                // continue skips the create call for this pass, and the next
                                // iteration rechecks both the retry limit and the liveness flag.
                                ProxyObject.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }

                            // The data object is rebuilt on every attempt, so a retry after a
                            // communication error sends the same caller-supplied values again.
                            PlacementRangeLimitVboData dataPlacementRangeLimit = new PlacementRangeLimitVboData();
                            if (dLeadingEdgeOffset != null)
                            {
                                dataPlacementRangeLimit.LeadingEdgeOffset = (double)dLeadingEdgeOffset;
                            }
                            if (dTrailingEdgeOffset != null)
                            {
                                dataPlacementRangeLimit.TrailingEdgeOffset = (double)dTrailingEdgeOffset;
                            }
                            // If LoadData itself throws, the exception passes through the same
                            // catch clauses as a failing channel call, because both run inside
                            // this try block.
                            this.LoadData(this.GetChannel().CreateWithInitialData(dataPlacementRangeLimit));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exc)
                        {
                            ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                        }
                        catch (SocketException exc)
                        {
                            ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit(double? dLeadingEdgeOffset,double? dTrailingEdgeOffset, ProxyArch.Session session): Got exception!",
                                                Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
                // The commit rule is the same as in the obsolete overload: it runs only if the
                // loop ended without an exception.
                scope.Commit();
            }
        }



        //Implementing interface method 'IDeserializationCallback.OnDeserialization'
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session is set before the cache step, which checks _session for null and skips
            // registration entirely if it is still null after this call.
            this.SetSessionInstance(ProxyObject.Session.InitializingSessionForDeserialization);
            

            //Add ObjectOid to object cache

                if (this._session != null)
                { 
                    // Only resource objects are registered again here, in the static non-server
                    // part of the cache under OID_Long; other deserialized instances get no cache
                    // entry from this method.
                    if(IsResourceObject)
                    {
                       this._session.ObjectCache.AddStaticNonServer(OID_Long,this);
                    }
                }

            // Parent links are restored last, after the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }		

        /// <summary>
        ///  Use this constructor to create an PlacementRangeLimit. The object is stored in the memory of the cyretix_as_server process.
        /// This constructor only works when connecting to one SPI adapter. Please use PlacementRangeLimit(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementRangeLimit(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementRangeLimit()
        {
            // Unlike the value-taking constructors, this one opens no TransactionScope, and it
            // asks the server for a default object through Create instead of sending initial data.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PlacementRangeLimit()");
            }
            int retryCount = 0;
            
            lock (LockObject)
            {
                // The same loop exits are possible as in the other constructors; if every attempt
                // fails, the object is left without an OID or loaded values from the server.
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is marked down outside initialization, each pass only
                        // probes liveness and makes no Create call.
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ProxyObject.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;
                        }

                        // The offsets copied into the fields are whatever defaults the server used
                        // for the new object.
                        this.LoadData(this.GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        // return leaves the constructor directly, taking the place of the break
                        // plus Commit used by the value-taking constructors, since no scope is
                        // open here.
                        return;
                    }
                    catch (CommunicationException exc)
                    {
                        ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                    }
                    catch (SocketException exc)
                    {
                        ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit(): Got exception!",
                                            Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        ///  Use this constructor to create an PlacementRangeLimit. The object is stored in the memory of the cyretix_as_server process.
        /// </summary>
        /// <param name="session">The session instance to which the object belongs to.</param>

        public PlacementRangeLimit(ProxyObject.Session session)
            : base(session)
        {
            // This is the session-bound counterpart of the parameterless constructor. The given
            // session becomes SessionInstance, and creation runs without a transaction scope just
            // as in the obsolete version.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PlacementRangeLimit()");
            }
            int retryCount = 0;
            
            lock (LockObject)
            {
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ProxyObject.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;
                        }

                        // Each attempt fetches the channel anew through GetChannel before calling
                        // Create.
                        this.LoadData(this.GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException exc)
                    {
                        ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                    }
                    catch (SocketException exc)
                    {
                        ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit(ProxyArch.Session session): Got exception!",
                                            Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// This builds a proxy from data already in hand, so no channel call is made. The parent is
        /// set first, LoadData then sets the OID and offsets, and registration in the parent's
        /// sub-object cache comes last, once the OID is known.
        /// </summary>
        internal PlacementRangeLimit(PlacementRangeLimitVboData data, ProxyIntf.IObject parent, ProxyObject.Session session)
            : base(session)
        {
            // Among the four internal constructors, only this one passes true as the first
            // SetParent argument.
            SetParent(parent, true, true);
            this.LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This works like the constructor above but also stores an association id. The id is
        /// assigned after LoadData and before the sub-object cache registration, so it is in place
        /// by the time the parent's cache receives the object.
        /// </summary>
        internal PlacementRangeLimit(PlacementRangeLimitVboData data, ProxyIntf.IObject parent, Proxy.Types.AssociationId aid, ProxyObject.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This builds a proxy from a creation notification instead of full data. The base class
        /// receives the notification and the object type is set explicitly. Only values carried in
        /// a nested update notification reach the offset fields, so without one both offsets stay
        /// 0.0.
        /// </summary>
        internal PlacementRangeLimit(ProxyIntf.IObject parent, ProxyAdapter.NotificationCreateSubObject notificationCreate, ProxyObject.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyId.ObjectType.PlacementRangeLimit);
            // The nested update is optional, and when it is absent no property packet is applied.
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // IsLoaded is set although LoadData never ran here. For a resource object, a later
            // LoadData call returns early and keeps these notification-supplied values.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This creates an association entry with no data at all: both offsets stay 0.0, yet the
        /// object is marked loaded and registered with its parent.
        /// </summary>
        internal PlacementRangeLimit(ProxyIntf.IObject parent, ProxyId.AssociationId aid, ProxyObject.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyId.ObjectType.PlacementRangeLimit);
            _aid = aid;
                      
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        ///  (Internal)
        /// </summary>

        internal override void LoadDataFromBase(ObjectBaseVboData data)
        {
            // This is the type-checked entry point used from the base class. Data of any other
            // type, or null, makes the as-cast yield null, and the call then does nothing.
            PlacementRangeLimitVboData dataPlacementRangeLimit = data as PlacementRangeLimitVboData;
            if (dataPlacementRangeLimit != null)
            {
                this.LoadData(dataPlacementRangeLimit);
            }
        }

        /// <summary>
        ///  (Internal)
        /// </summary>

        internal void LoadData(PlacementRangeLimitVboData data)
        {
            // The constructors and Reload already hold LockObject when they call this. Taking it
            // again does not block, because the C# lock statement is re-entrant on the owning
            // thread.
            lock (LockObject)
            {
                // Resource objects are loaded only once. A second LoadData call, including the one
                // from Reload, returns here and keeps the current offsets, while non-resource
                // objects are reloaded every time.
                if (IsLoaded && (IsResourceObject))
                {
                    return;
                }

                // This runs on every load regardless of IsDebugEnabled, unlike the guarded start
                // messages elsewhere.
                Common.Proxy.Logging.Logger.DoLog("Loading PlacementRangeLimit with OID: {0}", data.OID_Long);

                // IsLoaded stays false until the last step, so if any step below throws, the
                // object remains marked as not loaded.
                IsLoaded = false;

                // For a negative OID that has an entry in MapOids, such as -7 mapped to 4021, both
                // the passed-in data object and this proxy take 4021. The caller's data is changed
                // in place, while non-negative OIDs and unmapped negative ones are used unchanged.
                if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }

                // SetOid receives the possibly remapped value, so the object caches below are
                // keyed by the final OID.
                this.SetOid(data.OID_Long);

                // The base part of the data is loaded only after SetOid has applied the final OID.
                base.LoadData(data);

                // Every loaded object is registered as newly created under its OID, and resource
                // objects are additionally placed in the static cache a few lines below.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // The offsets are copied straight from the data with no range or consistency check
                // between leading and trailing edge.
                _fieldLeadingEdgeOffset = data.LeadingEdgeOffset;
                _fieldTrailingEdgeOffset = data.TrailingEdgeOffset;

                  //Add ObjectOid to object cache
                  if (IsResourceObject)
                  {
                       this.SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                  }

                // The object type is set on every load, not only in the notification and
                // association constructors.
                UpdateObjectType(ProxyId.ObjectType.PlacementRangeLimit);

                // The completion hook runs while the lock is held and IsLoaded is still false, and
                // IsLoaded turns true only after the hook returns.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        ///  Reload from SiplaceServer
        /// </summary>
        public override void Reload()
        {
            // Reload fetches the server's current data by OID, parent id and server object id and
            // passes it to LoadData. For a resource object that is already loaded, LoadData
            // returns early, so the local offsets are not refreshed.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PlacementRangeLimit.Reload()");
            }
            // If every attempt ends in a communication or socket error, Reload returns normally
            // and the local values stay as they were.
            int retryCount = 0;
            
            lock (LockObject)
            {
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ProxyObject.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;
                        }

                        // This requests fresh data from the server and goes through the retry loop
                        // like any other remote call.
                        PlacementRangeLimitVboData data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exc)
                    {
                        ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                    }
                    catch (SocketException exc)
                    {
                        ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit.Reload(): Got exception!",
                                            Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }


        #region Properties

        ///<summary>
        ///<para>The offset of the leading edge relative to the station origin</para>
        ///</summary>
        ///
        [System.ComponentModel.DefaultValue(0)]
        [ProxyAttr.Documentation("The offset of the leading edge relative to the station origin")]
        [ProxyAttr.Model(true)]
        [ProxyAttr.PropertyStereoType(ProxyType.PropertyType.Primitive)]
        public double LeadingEdgeOffset
        {
            get
            {
                // The getter returns the cached value with no server call. That value reflects the
                // last load, successful assignment, update notification or undo.
                return _fieldLeadingEdgeOffset;
            }
            set
            {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Assigning
                // either of these over itself, or -0.0 over 0.0, therefore makes no server call
                // and records nothing for rollback.
                if (_fieldLeadingEdgeOffset.Equals(value))
                {
                    return;
                }


                // Each effective assignment opens its own TransactionScope around the server call
                // and the rollback record.
                using (ProxyObject.TransactionScope scope = new ProxyObject.TransactionScope(this.SessionInstance))
                {
                    int retryCount = 0;

                    lock (LockObject)
                    {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ProxyObject.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    continue;
                                }

                                // The server is updated first. The old value is recorded and the
                                // field changed only after this call returns, so if it throws,
                                // both the field and the rollback log keep their previous state.
                                GetChannel().set_LeadingEdgeOffset_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // RollbackManager stores the value from before the change under
                                // this property id, and Undo later receives it. For example,
                                // changing 2.0 to 3.5 records 2.0.
                                RollbackManager.Set(_fieldLeadingEdgeOffset, ProxyId.PropertyId.PlacementRangeLimit_LeadingEdgeOffset, this);
                                _fieldLeadingEdgeOffset = value;

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException exc)
                            {
                                ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            }
                            catch (SocketException exc)
                            {
                                ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit:double LeadingEdgeOffset: Got exception!",
                                                    Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }

                    // When the attempts run out, Commit still runs here, but the server, the field
                    // and the rollback log all keep their previous state.
                    scope.Commit();
                }
            }
        }
        ///<summary>
        ///<para>The offset of the trailing edge relative to the station origin</para>
        ///</summary>
        ///
        [System.ComponentModel.DefaultValue(0)]
        [ProxyAttr.Documentation("The offset of the trailing edge relative to the station origin")]
        [ProxyAttr.Model(true)]
        [ProxyAttr.PropertyStereoType(ProxyType.PropertyType.Primitive)]
        public double TrailingEdgeOffset
        {
            get
            {
                return _fieldTrailingEdgeOffset;
            }
            set
            {
                // The equality shortcut works the same way as in LeadingEdgeOffset, including the
                // NaN and signed-zero behaviour of double.Equals.
                if (_fieldTrailingEdgeOffset.Equals(value))
                {
                    return;
                }


                using (ProxyObject.TransactionScope scope = new ProxyObject.TransactionScope(this.SessionInstance))
                {
                    int retryCount = 0;

                    lock (LockObject)
                    {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ProxyObject.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    continue;
                                }

                                // The write order matches LeadingEdgeOffset: server call first,
                                // then the rollback record of the old value, then the field.
                                GetChannel().set_TrailingEdgeOffset_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The old trailing value is recorded under its own property id,
                                // which Undo's switch matches to restore this field.
                                RollbackManager.Set(_fieldTrailingEdgeOffset, ProxyId.PropertyId.PlacementRangeLimit_TrailingEdgeOffset, this);
                                _fieldTrailingEdgeOffset = value;

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException exc)
                            {
                                ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            }
                            catch (SocketException exc)
                            {
                                ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit:double TrailingEdgeOffset: Got exception!",
                                                    Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }

                    // Commit is reached whenever no exception escaped, whether or not an attempt
                    // succeeded.
                    scope.Commit();
                }
            }
        }

        ///<summary>
        ///<para>The offset of the leading edge relative to the placement origin</para>
        ///</summary>
        ///
        [ProxyAttr.Documentation("The offset of the leading edge relative to the placement origin")]
        [ProxyAttr.Model(false)]
        public double LeadingEdgeOffsetPlacementOrigin
        {
            get
            {
                // This value has no local copy, so every read is a server round trip under
                // LockObject. The result is 0.0 when there is no session or no attempt succeeded,
                // so 0.0 alone does not show what the server holds.
                double ret = 0.0;
                int retryCount = 0;
                
                // Without a session the getter makes no server call and returns the initial 0.0.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ProxyObject.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    continue;
                                }

                                // The value is read by OID, parent id and server object id and is
                                // not stored in a field.
                                ret = GetChannel().get_LeadingEdgeOffsetPlacementOrigin_Long(OID_Long, ParentId_Long, ServerObjectId);

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException exc)
                            {
                                ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            }
                            catch (SocketException exc)
                            {
                                ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit:double LeadingEdgeOffsetPlacementOrigin: Got exception!",
                                                    Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }

                return ret;
            }
            set
            {
                // Unlike LeadingEdgeOffset, this setter has no equality shortcut, records nothing
                // with RollbackManager and changes no local field, and Undo's switch has no case
                // for this property. The stored offsets change only through a later load, update
                // notification or undo.
                using (ProxyObject.TransactionScope scope = new ProxyObject.TransactionScope(this.SessionInstance))
                {
                    int retryCount = 0;

                    lock (LockObject)
                    {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ProxyObject.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    continue;
                                }

                                // Every assignment, even of the value already on the server, makes
                                // a server call.
                                GetChannel().set_LeadingEdgeOffsetPlacementOrigin_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException exc)
                            {
                                ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            }
                            catch (SocketException exc)
                            {
                                ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit:double LeadingEdgeOffsetPlacementOrigin: Got exception!",
                                                    Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }

                    // Commit follows the same rule as in the other setters: it runs unless an
                    // exception escaped the loop.
                    scope.Commit();
                }
            }
        }
        ///<summary>
        ///<para>The offset of the trailing edge relative to the placement origin</para>
        ///</summary>
        ///
        [ProxyAttr.Documentation("The offset of the trailing edge relative to the placement origin")]
        [ProxyAttr.Model(false)]
        public double TrailingEdgeOffsetPlacementOrigin
        {
            get
            {
                // This getter follows the same pattern as LeadingEdgeOffsetPlacementOrigin: it
                // makes a server read on every access and returns 0.0 when there is no session or
                // every attempt failed.
                double ret = 0.0;
                int retryCount = 0;
                
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ProxyObject.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    continue;
                                }

                                // The result is only returned and never stored on the object.
                                ret = GetChannel().get_TrailingEdgeOffsetPlacementOrigin_Long(OID_Long, ParentId_Long, ServerObjectId);

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException exc)
                            {
                                ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            }
                            catch (SocketException exc)
                            {
                                ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit:double TrailingEdgeOffsetPlacementOrigin: Got exception!",
                                                    Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }

                return ret;
            }
            set
            {
                // Like the other placement-origin setter, this one writes only to the server and
                // leaves no rollback record or local change behind.
                using (ProxyObject.TransactionScope scope = new ProxyObject.TransactionScope(this.SessionInstance))
                {
                    int retryCount = 0;

                    lock (LockObject)
                    {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ProxyObject.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    continue;
                                }

                                // No equality check comes first, so assigning an unchanged value
                                // still makes a server call.
                                GetChannel().set_TrailingEdgeOffsetPlacementOrigin_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException exc)
                            {
                                ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            }
                            catch (SocketException exc)
                            {
                                ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit:double TrailingEdgeOffsetPlacementOrigin: Got exception!",
                                                    Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
            }
        }

        ///<summary>
        ///<para>LeadingEdge suggestions of all available leading edge limits</para>
        ///</summary>
        ///
        [ProxyAttr.Model(false)]
        public ArrayList LeadingEdgeSuggestions
        {
            get
            {
                // The server's untyped ArrayList is returned as received. It is null when there is
                // no session or no attempt succeeded, so callers must check for null before
                // enumerating.
                ArrayList ret = null;
                int retryCount = 0;
                
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ProxyObject.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    continue;
                                }

                                // The list is requested from the server on every access and is not
                                // stored on this object.
                                ret = GetChannel().get_LeadingEdgeSuggestions_Long(OID_Long, ParentId_Long, ServerObjectId);

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException exc)
                            {
                                ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            }
                            catch (SocketException exc)
                            {
                                ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit:System.Collections.ArrayList LeadingEdgeSuggestions: Got exception!",
                                                    Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }

                return ret;
            }
        }
        ///<summary>
        ///<para>TrailingEdge suggestions of all available trailing edge limits</para>
        ///</summary>
        ///
        [ProxyAttr.Model(false)]
        public ArrayList TrailingEdgeSuggestions
        {
            get
            {
                // The null-on-failure rule of LeadingEdgeSuggestions applies here as well: null
                // comes back when there is no session or when every attempt failed.
                ArrayList ret = null;
                int retryCount = 0;
                
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ProxyObject.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    continue;
                                }

                                // The list is fetched on every access in the same way as the
                                // leading-edge list.
                                ret = GetChannel().get_TrailingEdgeSuggestions_Long(OID_Long, ParentId_Long, ServerObjectId);

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException exc)
                            {
                                ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            }
                            catch (SocketException exc)
                            {
                                ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit:System.Collections.ArrayList TrailingEdgeSuggestions: Got exception!",
                                                    Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }

                return ret;
            }
        }


        #endregion



        #region Methods

        /// <summary>
        ///  The change of the associationId is reflected in the Dependingcomponents of the server object and therefore has to be applied whenever 
        ///  an object is added to a different association.
        /// </summary>
        override protected void OnUpdatedAssociation()
        {
            // This tells the server the object's current association id using the same lock and
            // retry pattern, and it sends nothing when the session has given up after its retry
            // limit.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PlacementRangeLimit.OnUpdatedAssociation()");
            }
            int retryCount = 0;

            lock (LockObject)
            {
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ProxyObject.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;
                        }

                        // _aid is sent as an int through the cast. It holds whatever was last
                        // assigned to it, for example by the association-taking internal
                        // constructors.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)this._aid);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exc)
                    {
                        ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                    }
                    catch (SocketException exc)
                    {
                        ProxyObject.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit.OnUpdatedAssociation(): Got exception!",
                                            Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// The channel is looked up by interface name and session on every call instead of being
        /// kept in a field, so each retry attempt goes through the session manager again.
        /// </summary>
        private IPlacementRangeLimit GetChannel()
        {
            return ProxyObject.SessionManager.GetChannel<IPlacementRangeLimit>("IPlacementRangeLimit", this.SessionInstance);
        }

        /// <summary>
        /// This is an explicit IProxy implementation, so only callers holding the object as IProxy
        /// get the raw service channel for its session.
        /// </summary>
        object ProxyIntf.IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Sub-object creation notifications are handed straight to the custom hook, since this
        /// class handles none of them itself.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // auto generated: start
            int nAssociationId = notificationCreate.AID_Int;
            /* auto generated: end */

            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Sub-object deletion is left entirely to the custom hook, and its boolean result is
        /// passed through unchanged.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Packets are applied in order. The two stored offsets go through SetVersionAndUpdate with
        /// each packet's version, and any other property id goes to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(ProxyAdapter.NotificationUpdate notificationUpdate)
        {
            foreach (ProxyAdapter.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nNewVersionInt = packet.Version;

                switch ((ProxyId.PropertyId)packet.PropertyId_Int)
                {
                    
                    case ProxyId.PropertyId.PlacementRangeLimit_LeadingEdgeOffset:
                            // The unboxing cast requires NewValue to be a boxed double. A boxed
                            // int or float throws InvalidCastException, null throws
                            // NullReferenceException, and either one stops the remaining packets
                            // from being applied.
                            SetVersionAndUpdate<double>(ProxyId.PropertyId.PlacementRangeLimit_LeadingEdgeOffset, nNewVersionInt, ref _fieldLeadingEdgeOffset, (double)packet.NewValue);
                            break;
                    case ProxyId.PropertyId.PlacementRangeLimit_TrailingEdgeOffset:
                            // The trailing offset packet follows the same rule:
                            // SetVersionAndUpdate receives the field by ref together with the
                            // packet's version.
                            SetVersionAndUpdate<double>(ProxyId.PropertyId.PlacementRangeLimit_TrailingEdgeOffset, nNewVersionInt, ref _fieldTrailingEdgeOffset, (double)packet.NewValue);
                            break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

		#region IObject Members

        /// <summary>
        /// Use FindObject to find an instance of an object 
        /// </summary>
        /// <param name="nOid">[Mandatory] Provides the OID to find the specified object.</param>
        /// <returns>Instance of this type of object which was found. If no object was found NULL will be returned.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyIntf.IObject FindObject(int nOid)
        {
            // The int overloads only widen to long, which is lossless, and all the real work
            // happens in the long overloads.
            return this.FindObject((long)nOid);
        }

        /// <summary>
        /// Use FindObject to find an instance of an object 
        /// </summary>
        /// <param name="nOid">[Mandatory] Provides the OID to find the specified object.</param>
        /// <returns>Instance of this type of object which was found. If no object was found NULL will be returned.</returns>
        public override ProxyIntf.IObject FindObject(long nOid)
        {
            // This delegates to InternalFindObject, which matches this object's own OID before
            // asking the hook. The finally block logs the outcome on every call regardless of the
            // debug flag, and after an exception ret is still null, so "did not find" is logged
            // before the exception propagates.
            ProxyIntf.IObject ret = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PlacementRangeLimit[{1}]:FindObject({0})" , nOid, OID_Long);
            }
            try
            {

                ret = InternalFindObject(nOid);

                return ret;

            }
            catch (Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit.FindObject(): Got exception!",
                                    Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (ret != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// FindObjectDeep supports all instances of objects which are read-only including sub objects without the use of an associations.
        /// </summary>
        /// <param name="nOid">[Mandatory] Provides the OID to find the specified object.</param>
        /// <returns>Instance of this type of object which was found. If no object was found NULL will be returned.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyIntf.IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// FindObjectDeep supports all instances of objects which are read-only including sub objects without the use of an associations.
        /// </summary>
        /// <param name="nOid">[Mandatory] Provides the OID to find the specified object.</param>
        /// <returns>Instance of this type of object which was found. If no object was found NULL will be returned.</returns>
        public override ProxyIntf.IObject FindObjectDeep(long nOid)
        {
            // This has the same wrapper shape as FindObject, delegating to InternalFindObjectDeep
            // and logging the outcome in finally even when an exception passes through.
            ProxyIntf.IObject ret = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PlacementRangeLimit[{1}]:FindObjectDeep({0})" , nOid, OID_Long);
            }
            try
            {

                ret = InternalFindObjectDeep(nOid);

                return ret;

            }
            catch (Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit.FindObjectDeep(): Got exception!",
                                    Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (ret != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// (Internal)
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">[Mandatory] Only return object which are already loaded.</param>
        /// <param name="nHierarchyLevel">[Mandatory] Declares the depth in the hierarchy used for debug outputs to identify the call depth</param>
        /// <param name="dictServerObjects">[Mandatory] List of ServerObjects. The list gets the first ServerObject as Parameter. This List is filling by the called method</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded,int nHierarchyLevel,  Dictionary<ProxyBase.ServerObjectBase,int> dictServerObjects)
        {
            // The null check comes before the try block because the finally clause reads
            // dictServerObjects.Count, which would otherwise throw NullReferenceException while
            // another exception is still propagating.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PlacementRangeLimit[{2}]:GetChildServerObjects({0},{1})" , bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {

                InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);

            }
            catch (Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit.GetChildServerObjects(): Got exception!",
                                    Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // The logged count is the dictionary's total size, so it includes any entries the
                // caller added beforehand, not only those added during this call.
                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit[{2}]:GetChildServerObjects({0},{1}) returning {3} objects." , bOnlyIncludeLoaded, nHierarchyLevel, OID_Long,dictServerObjects.Count);
            }
        }

        /// <summary>
        ///  Gets the sub objects of this object
        /// </summary>
        /// <param name="childObjects">[Mandatory] Provides a list of sub objects</param>
        public override void GetChildSubObjects(List<ProxyIntf.IObject> childObjects)
        {
            // The check is made here because InternalGetChildSubObjects calls Add on the list
            // without testing it for null.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);

            }
            catch (Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit.GetChildSubObjects(): Got exception!",
                                    Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }


       /// <summary>
        ///  (Internal)
        /// </summary>
        /// <param name="nServerObjectId">[Mandatory] Provides the ServerObjectId to find the specified ServerObject.</param>
        /// <returns>Instance of this type of object which was found. If no object was found NULL will be returned.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyIntf.IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        ///  (Internal)
        /// </summary>
        /// <param name="nServerObjectId">[Mandatory] Provides the ServerObjectId to find the specified ServerObject.</param>
        /// <returns>Instance of this type of object which was found. If no object was found NULL will be returned.</returns>
        public override ProxyIntf.IObject FindServerObject(long nServerObjectId)
        {
            // This delegates to InternalFindServerObject, which has no self-match step, so a
            // non-null result can only come from the hook.
            ProxyIntf.IObject ret = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PlacementRangeLimit[{1}]:FindServerObject({0})" , nServerObjectId, OID_Long);
            }
            try
            {

                ret = InternalFindServerObject(nServerObjectId);

                return ret;

            }
            catch (Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit.FindServerObject(): Got exception!",
                                    Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (ret != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        /// <summary>
        /// Is used to verify if an object that needs to be deleted is referenced by any object in the hierarchy structure
        /// </summary>
        /// <param name="nOid">[Mandatory] Provides the OID to find the specified object.</param>
        /// <returns>if the object is referenced returns true, else it return false</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Is used to verify if an object that needs to be deleted is referenced by any object in the hierarchy structure
        /// </summary>
        /// <param name="nOid">[Mandatory] Provides the OID to find the specified object.</param>
        /// <returns>if the object is referenced returns true, else it return false</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // ret starts as false, so if InternalIsReferencedInHierarchy throws, the finally
            // clause logs false before the exception propagates.
            bool ret = false;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PlacementRangeLimit[{1}]:IsReferencedInHierarchy({0})" , nOid, OID_Long);
            }
            try
            {

                ret = InternalIsReferencedInHierarchy(nOid);

                return ret;

            }
            catch (Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit.IsReferencedInHierarchy(): Got exception!",
                                    Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, OID_Long);
            }
        }

        #endregion

        #region IUndo Members

        /// <summary>
        /// Undo reverts one recorded change of a stored offset. Only the first UndoProperty of the
        /// operation is read, and its Value is the old value that a setter stored through
        /// RollbackManager.Set. The matching field gets that value back without any server call, so
        /// after 2.0 was changed to 3.5 the field returns to 2.0.
        /// </summary>
        void ProxyIntf.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            // get the item to restore
            ProxyArch.Rollback.UndoProperty item = operation[0];

            // get the current item from the object
            ProxyId.PropertyId id = item.Id;
            // The value arrives boxed and the cases below unbox it to double, so a recorded value
            // of any other type, or null, throws.
            object current = item.Value;

            switch (id)
            {
                
                case ProxyId.PropertyId.PlacementRangeLimit_LeadingEdgeOffset:
                
                    // The log line shows the current field value before the swap and the value
                    // being restored, and it is tagged with the category "Undo".
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldLeadingEdgeOffset.ToString() + "] Orig Value = [" + ((current!=null)?current.ToString():null) + "].", "Undo");
                    
                        object oldLeadingEdgeOffset = _fieldLeadingEdgeOffset;
                        _fieldLeadingEdgeOffset = ((double)current);
                        current = oldLeadingEdgeOffset;
                    break;
                case ProxyId.PropertyId.PlacementRangeLimit_TrailingEdgeOffset:
                
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldTrailingEdgeOffset.ToString() + "] Orig Value = [" + ((current!=null)?current.ToString():null) + "].", "Undo");
                    
                        object oldTrailingEdgeOffset = _fieldTrailingEdgeOffset;
                        // Only the local trailing offset changes; the server copy is not touched
                        // by this method.
                        _fieldTrailingEdgeOffset = ((double)current);
                        current = oldTrailingEdgeOffset;
                    break;
                default:
                    // Property ids this class does not store are passed to OnCustomUndo together
                    // with the recorded value.
                    current = OnCustomUndo(id, current);
                    break;
            }
        }
		#endregion

        /// <summary>
        ///  (Internal)
        /// </summary>
        /// <param name="nOid">[Mandatory] Provides the OID to find the specified object.</param>
        /// <returns>Instance of this type of object which was found. If no object was found NULL will be returned.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyIntf.IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        ///  (Internal)
        /// </summary>
        /// <param name="nOid">[Mandatory] Provides the OID to find the specified object.</param>
        /// <returns>Instance of this type of object which was found. If no object was found NULL will be returned.</returns>
        public override ProxyIntf.IObject InternalFindObject(long nOid)
        {
            // The method returns this when the OID matches and otherwise lets the hook search
            // further. The self-match is tested first, so the hook never replaces a match on this
            // object.
            try
            {

                // auto generated: start
                if (OID_Long == nOid)
                {
                    return this;
                }

                /* auto generated: end */

                return OnInternalFindObject(nOid);

            }
            catch (Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit.InternalFindObject(): Got exception!",
                                    Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        ///  (Internal)
        /// </summary>
        /// <param name="nOid">[Mandatory] Provides the OID to find the specified object.</param>
        /// <returns>Instance of this type of object which was found. If no object was found NULL will be returned.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyIntf.IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        ///  (Internal)
        /// </summary>
        /// <param name="nOid">[Mandatory] Provides the OID to find the specified object.</param>
        /// <returns>Instance of this type of object which was found. If no object was found NULL will be returned.</returns>
        public override ProxyIntf.IObject InternalFindObjectDeep(long nOid)
        {
            // Deep search uses the same order as InternalFindObject: a self-match first, then the
            // deep hook.
            try
            {

                // auto generated: start
                if (OID_Long == nOid)
                {
                    return this;
                }

                /* auto generated: end */

                return OnInternalFindObjectDeep(nOid);

            }
            catch (Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit.InternalFindObjectDeep(): Got exception!",
                                    Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        ///  (Internal)
        /// </summary>
        /// <param name="nServerObjectId">[Mandatory] Provides the ServerObjectId to find the specified ServerObject.</param>
        /// <returns>Instance of this type of object which was found. If no object was found NULL will be returned.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyIntf.IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        ///  (Internal)
        /// </summary>
        /// <param name="nServerObjectId">[Mandatory] Provides the ServerObjectId to find the specified ServerObject.</param>
        /// <returns>Instance of this type of object which was found. If no object was found NULL will be returned.</returns>
        public override ProxyIntf.IObject InternalFindServerObject(long nServerObjectId)
        {
            // Unlike InternalFindObject, this method has no self-match step, and the result comes
            // from the hook alone.
            try
            {

                return OnInternalFindServerObject(nServerObjectId);

            }
            catch (Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit.InternalFindServerObject(): Got exception!",
                                    Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
        
        /// <summary>
        /// (Internal)
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">[Mandatory] Only return object which are already loaded.</param>
        /// <param name="nHierarchyLevel">[Mandatory] Declares the depth in the hierarchy used for debug outputs to identify the call depth</param>
        /// <param name="dictServerObjects">[Mandatory] List of ServerObjects. The list gets the first ServerObject as Parameter. This List is 
        /// filling by the called method</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyBase.ServerObjectBase,int> dictServerObjects )
        {
            try
            {
            
                // The level is raised before the hook so that children report one level deeper,
                // for example a call with 2 hands 3 to the hook. The caller's own variable is
                // unaffected because the int is passed by value.
                nHierarchyLevel++; // for calling the childrens

                // This object does not add itself to the dictionary here; only the hook can add
                // entries.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

            }
            catch (Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit.InternalGetChildServerObjects(): Got exception!",
                                    Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// (Internal)
        /// </summary>
        /// <param name="childObjects">The list of child objects.</param>
        public override void InternalGetChildSubObjects(List<ProxyIntf.IObject> childObjects)
        {
            try
            {
                // This object is appended before the hook runs, so it comes before its own
                // sub-objects in the list. The list is only appended to and never cleared.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);

            }
            catch (Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit.InternalGetChildSubObjects(): Got exception!",
                                    Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// (Internal)
        /// </summary>
        /// <param name="nOid">[Mandatory] Provides the OID to find the specified object.</param>
        /// <returns>if the object is referenced returns true, else it return false</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// (Internal)
        /// </summary>
        /// <param name="nOid">[Mandatory] Provides the OID to find the specified object.</param>
        /// <returns>if the object is referenced returns true, else it return false</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            // An OID equal to this object's own counts as referenced, so asking about the object
            // itself returns true without consulting the hook.
            try
            {
                // auto generated: start
                if (OID_Long == nOid)
                {
                    return true;
                }
                /* auto generated: end */

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog("PlacementRangeLimit.InternalIsReferencedInHierarchy(): Got exception!",
                                    Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        #endregion

    }

}    
