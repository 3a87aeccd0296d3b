/*
 * Keeps a client-side mirror of a remote printer-cleaning object: two numeric start offsets, a
 * list of CleaningMode children and three optional composite children, Blue, Cyclone and
 * CycloneDuo. LoadData copies a data-contract object into these fields, and the constructors,
 * Reload and the base class each reach it by their own path. Outgoing changes come from the offset
 * setters and from the list's change events, and they travel through GetChannel to the remote
 * service inside a TransactionScope and under LockObject. Incoming server notifications create,
 * update or delete the same fields. The lookup and hierarchy methods visit the children in one
 * fixed order (list, Blue, Cyclone, CycloneDuo) and then hand off to an On... hook.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ProxyBase     = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArch     = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyObjects  = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyTypes    = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.Collections.ObjectModel;
using Cyretix.As.Oib.Common.Utilities;

using DataContractNotifications     = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using DataContractBase              = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using DataContractObjects           = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ProcessServiceObjects         = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using System.ServiceModel;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Proxy.Logging;
using proxyLogger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <remarks>
    ///  Implements the IProxy interface which gives access to the related Service contract among <see cref="ProcessServiceObjects.IPrinterCleaning" />.
    /// </remarks>
    [Serializable]
    public sealed class PrinterCleaning : ProxyBase.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {

        #region Private fields 



        /// <summary>
        /// Proxy list of CleaningMode children. It stays null until a constructor or the first
        /// LoadData builds it, and LoadData checks for null to choose between building the list
        /// from scratch and syncing the existing one. Lists created with the association id also
        /// get the five change handlers, so that list edits reach the server.
        /// </summary>
        private ProxyArch.Collections.ListProxy<CleaningMode> _fieldCleaningModes = null;

        /// <summary>
        /// Composite child taken from data.Blue. LoadData reloads it in place when OID and object
        /// type still match, replaces it otherwise and sets it to null when the contract carries
        /// none. A matching delete notification also clears it.
        /// </summary>
        private PrinterCleaningBlue _fieldBlue = null;

        /// <summary>
        /// Composite child for data.Cyclone. It follows the same reload, replace and clear rules as
        /// _fieldBlue.
        /// </summary>
        private PrinterCleaningCyclone _fieldCyclone = null;

        /// <summary>
        /// Composite child for data.CycloneDuo. It follows the same reload, replace and clear rules
        /// as _fieldBlue.
        /// </summary>
        private PrinterCleaningCycloneDuo _fieldCycloneDuo = null;

        #endregion // Private fields 


        //-----------------------------------------------------------------------
        // BINARY SERIALIZATION 
        //-----------------------------------------------------------------------
        #region Binary serialization 

        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is bound first because the cache registration below checks and uses
            // _session. If _session is still null afterwards, the cache step is skipped and only
            // the parent setup runs.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);


            // HACK: Since we have keep the proxyobjects even after hostdisconnect, re-add the proxyobject to cache
            // since innerchannel modified has been cleared which will aloso clear the parent objects
            // Note that only content proxies must be handled.
            if (_session != null && IsResourceObject == true)
            {
                // Uses the same AddStaticNonServer call that LoadData makes at its end for
                // resource objects, so lookups by OID_Long after deserialization return this
                // instance.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Runs whether or not the object was re-registered in the cache above, so every
            // deserialized instance gets its parents set.
            SetParentsAfterDeserialization();

        }
        #endregion // Binary Serialization 

        /// <summary>
        /// The 30.0 matches the DefaultValue(30) attribute on FrontStartOffset. LoadData overwrites
        /// it from data.FrontStartOffset. The setter below sends any value it is given to the
        /// server without comparing it to the declared RangeValue of -200 to 60.
        /// </summary>
        private double _fieldFrontStartOffset = 30.0;
        /// <summary>
        /// Same default and the same loading rule as the front offset, for RearStartOffset.
        /// </summary>
        private double _fieldRearStartOffset = 30.0;


        //-----------------------------------------------------------------------
        // CLIENT: EMPTY CONSTRUCTOR
        //-----------------------------------------------------------------------
        #region Constructors 

        /// <summary>
        /// *** FOR INTERNAL USE ONLY ***
        /// <para>This constructor must be used for debug and testing only. It will only work
        /// when connected to one SPI adapter in OIB. If you need to support PrinterCleaning for more than one
        /// adapter, please use PrinterCleaning(ProxyArch.Session session).</para>
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterCleaning(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterCleaning()
        {
            // The using block names this call in the logging context until construction ends,
            // including when construction ends by an exception.
            using (new Log4NetRuntimeContextScope("PrinterCleaning()"))
            {
                if (proxyLogger.IsDebugEnabled)
                {
                    proxyLogger.DoLog("Starting PrinterCleaning()");
                }

                // Only the ReliableChannelHelper calls receive retryCount, by reference. If
                // MaxNumberOfRetryAttempts is 0 or less, the loop body never runs and the object
                // is left without data.
                int retryCount = 0;
                lock (LockObject) // Ensure that only one thread executes this code at a time
                {
                    // Each failed attempt advances retryCount through the helper calls; when the limit
                    // is reached the loop ends silently and the object stays unloaded.
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // No alive check is made while the session is initializing.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // While the service is flagged dead, this pass only runs the alive
                                // check. The actual load waits for a later pass in which
                                // IsServiceAlive is true or the session is initializing.
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // Create asks the service for a new object, and LoadData fills
                                // this proxy from the contract it returns. LoadData takes
                                // LockObject again, which works because a C# lock can be
                                // re-entered by the thread that already holds it.
                                LoadData(GetChannel().Create());
                                // The service is marked alive only after a remote call has
                                // succeeded. The break is the only normal exit other than using up
                                // the retries.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cex)
                        {
                            // Communication failures are handed to the shared handler together
                            // with the session. The loop then re-tests the retry limit and either
                            // tries again or ends.
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            // Socket failures are treated exactly like communication failures.
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged at error level and rethrown with
                            // throw;, which keeps its stack trace, so construction fails.
                            proxyLogger.DoLog("PrinterCleaning(): Got exception!", proxyLogger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// *** FOR INTERNAL USE ONLY ***
        /// <para>This constructor must be used for every non-server object.</para>
        /// <para>Creates the proxy instance with the given id.</para>
        /// </summary>
        /// <param name="session">The session of the SPI adapter to which the proxy object will be connected. This parameter is used to support connection to multiple adapters.</param>
        public PrinterCleaning(ProxyArch.Objects.Session session) : base(session)
        {
            // Runs the same retry loop as the parameterless constructor, but base(session) binds
            // the explicit session first. SessionInstance, GetChannel and the cache calls inside
            // LoadData therefore all use that session, so changes to one loop should be mirrored
            // in the other.
            using (new Log4NetRuntimeContextScope("PrinterCleaning(ProxyArch.Session session)"))
            {
                if (proxyLogger.IsDebugEnabled)
                {
                    proxyLogger.DoLog("Starting PrinterCleaning()");
                }

                // The same rule applies here: a limit of 0 or less skips the load entirely.
                int retryCount = 0;
                lock (LockObject) // Ensure that only one thread executes this code at a time
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // No alive check is made while the session is initializing.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // A successful Create plus LoadData is the only path that sets
                                // IsServiceAlive and leaves the loop early.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Exceptions other than communication and socket failures are logged
                            // with this overload's name and rethrown unchanged.
                            proxyLogger.DoLog("PrinterCleaning(ProxyArch.Session session): Got exception!", proxyLogger.LogLevel.Error, ex);
                            throw;
                        }

                    }
                }
            }
        }
        #endregion // Constructors 
        //-----------------------------------------------------------------------
        // SERVERSIDE CONSTRUCTOR USED IN DictionaryReferenceHandler
        //-----------------------------------------------------------------------
        #region ServerSide Constructor for Resource Object 

        internal PrinterCleaning(DataContractObjects.PrinterCleaning data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Unlike the other constructors that take a parent, this one passes true to SetParent.
            // The order matters: the parent is set, then LoadData assigns the OID and contents,
            // and only then is the object registered in the parent's sub-object cache.
            SetParent(parent, true);

            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        /// Variant that also records an association id and passes false to SetParent. Because _aid
        /// is assigned after LoadData, anything LoadData reads from _aid still sees the previous
        /// value.
        /// </summary>
        internal PrinterCleaning(DataContractObjects.PrinterCleaning data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false);

            LoadData(data);
            _aid = aid;

            // Registration in the parent's sub-object cache comes last, after both the OID and
            // _aid are set.
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion // ServerSide Constructor for Resource Object 


        //-----------------------------------------------------------------------
        //
        // CLIENTSIDE CONSTRUCTOR CALLED FROM SESSIONMANAGER (GetProxy)
        //-----------------------------------------------------------------------
        #region ClientSide Constructor for Instance creation 

        /// <summary>
        /// *** FOR INTERNAL USE ONLY ***
        /// <para>
        /// This constructor must be used for creation of created server object from NotificationCreated .i.e When Create() is called from OIB Client UI..
        /// </para> 
        /// </summary>
        internal PrinterCleaning(ProxyArch.Interfaces.IObject parent, DataContractNotifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            // The create notification goes to the base constructor. This body then sets the parent
            // and the object type, applies any embedded update and builds an empty list with
            // handlers.
            SetParent(parent, false);

            UpdateObjectType(ProxyTypes.ObjectType.PrinterCleaning);

            // Process NotificationUpdate??? if the notificationCreate contains the object 
            if (notificationCreate.NotificationUpdate != null)
            {
                // Applying the update before the list exists does not fail on the list, because
                // ProcessUpdateNotification touches only the offsets and the three composite
                // fields and passes other packets to OnCustomProcessUpdateNotification.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Built with the association id and all five handlers, so adding, removing, clearing,
            // swapping or moving items sends the matching CleaningModes call to the server.
            // Because the field is non-null from here on, any later LoadData syncs this list
            // instead of rebuilding it.
            _fieldCleaningModes = new ProxyArch.Collections.ListProxy<CleaningMode>(SessionInstance, this, ProxyTypes.AssociationId.PrinterCleaning_m_spCleaningModes, false, false);
            _fieldCleaningModes.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnCleaningModesAdding);
            _fieldCleaningModes.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnCleaningModesRemoving);
            _fieldCleaningModes.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnCleaningModesClearing);
            _fieldCleaningModes.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnCleaningModesSwapping);
            _fieldCleaningModes.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnCleaningModesMoving);


            // IsLoaded is set directly, without LoadData. If this object is also a resource
            // object, any later LoadData call returns at once.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);

        }
        /// <summary>
        /// Builds an empty proxy that belongs to a parent under a given association id. It has the
        /// same list and handler setup as the notification constructor but has no data and no
        /// update to apply.
        /// </summary>
        internal PrinterCleaning(ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false);

            UpdateObjectType(ProxyTypes.ObjectType.PrinterCleaning);

            _fieldCleaningModes = new ProxyArch.Collections.ListProxy<CleaningMode>(SessionInstance, this, ProxyTypes.AssociationId.PrinterCleaning_m_spCleaningModes, false, false);
            _fieldCleaningModes.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnCleaningModesAdding);
            _fieldCleaningModes.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnCleaningModesRemoving);
            _fieldCleaningModes.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnCleaningModesClearing);
            _fieldCleaningModes.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnCleaningModesSwapping);
            _fieldCleaningModes.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnCleaningModesMoving);

            // _aid is stored before the cache registration below, unlike the data-taking
            // constructor, where it is set after LoadData.
            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }
        #endregion // ClientSide Constructor for Instance creation



        #region LoadDataFromBase 

        /// <summary>
        /// <para>*** FOR INTERNAL USE ONLY ***</para>
        /// <para>Converts data from Contract to matching Proxy Object</para>
        /// </summary>
        internal override void LoadDataFromBase(DataContractBase.ObjectBase data)
        {
            // The as-cast filters the input. A null argument or a contract of any other type is
            // ignored without error, and only a PrinterCleaning contract reaches LoadData.
            if (data as DataContractObjects.PrinterCleaning != null)
            {
                LoadData(data as DataContractObjects.PrinterCleaning);
            }
        }
        #endregion // LoadDataFromBase 


        #region LoadData 

        /// <summary>
        /// <para>*** FOR INTERNAL USE ONLY ***</para>
        /// <para>Converts data from Contract to matching Proxy Object</para>
        /// </summary>
        internal void LoadData(DataContractObjects.PrinterCleaning data)
        {
            // The whole load runs under LockObject, so setters, list handlers and Reload on other
            // threads, which take the same lock, never interleave with a partial load.
            lock (LockObject) // Ensure that only one thread executes this code at a time
            {
                // A resource object is loaded only once. While IsLoaded is true, further loads are
                // ignored, whereas ordinary objects are reloaded on every call. The data argument
                // must not be null, because it is dereferenced right after this check.
                if (IsLoaded == true && IsResourceObject == true)
                { return; }

                proxyLogger.DoLog("Loading PrinterCleaning with OID: {0}", data.OID_Long);

                // IsLoaded stays false until the last line of the method. If an exception is
                // thrown midway, it stays false and the object keeps whatever fields were already
                // assigned.
                IsLoaded = false;

                // Get the new oid from s/s if client creation for PlacementTable/CyclingTable/PlacementFile x
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                { data.OID_Long = SessionInstance.MapOids[data.OID_Long]; }

                // A negative OID that appears as a key in SessionInstance.MapOids is first
                // replaced by the mapped value, and the data contract itself is changed too. For
                // example, an incoming -5 with MapOids[-5] = 1234 makes both data.OID_Long and
                // this proxy's OID 1234. Non-negative or unmapped OIDs pass through unchanged.
                SetOid(data.OID_Long);

                // The base load runs after SetOid, so the base class sees the final, possibly
                // remapped OID.
                base.LoadData(data);

                // Store the object created in S/S in the local cache. Note that the Client_Id will be taken from
                // the DataContract object itself
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // The offsets are copied straight into the fields. Unlike the setters, no
                // RollbackManager entry is written and no remote call is made, so a load leaves
                // nothing to undo.
                _fieldFrontStartOffset = data.FrontStartOffset;

                _fieldRearStartOffset = data.RearStartOffset;

                // On the first load the list is still null and is created here. Its kind depends
                // on whether this object is a resource object.
                if (_fieldCleaningModes == null)
                {
                    if (IsResourceObject == true)
                    {
                        // A resource object's list has no association id and no change handlers,
                        // so edits to it are not forwarded by this class.
                        _fieldCleaningModes = new ProxyArch.Collections.ListProxy<CleaningMode>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        // Any other object's list gets the association id and the five handlers,
                        // the same setup the client-side constructors use.
                        _fieldCleaningModes = new ProxyArch.Collections.ListProxy<CleaningMode>(SessionInstance, this, ProxyTypes.AssociationId.PrinterCleaning_m_spCleaningModes, false, false);
                        _fieldCleaningModes.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnCleaningModesAdding);
                        _fieldCleaningModes.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnCleaningModesRemoving);
                        _fieldCleaningModes.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnCleaningModesClearing);
                        _fieldCleaningModes.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnCleaningModesSwapping);
                        _fieldCleaningModes.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnCleaningModesMoving);
                    }

                    // A null CleaningModes collection on the first load leaves the new list empty.
                    if (data.CleaningModes != null)
                    {
                        foreach (DataContractObjects.CleaningMode d in data.CleaningModes)
                        {
                            // Each contract item is mapped to a proxy by GetOrCreateNonserver,
                            // which is given the list as owner and the list's association id.
                            // Items are appended in contract order.
                            CleaningMode proxy = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataContractObjects.CleaningMode, CleaningMode>(SessionInstance, d, _fieldCleaningModes, ProxyTypes.AssociationId.PrinterCleaning_m_spCleaningModes);
                            _fieldCleaningModes.AddInternal(proxy);
                        }
                    }
                }
                else
                {
                    // Later loads keep the existing list object and bring its contents in line
                    // with the contract. A null contract collection clears the list.
                    if (data.CleaningModes != null)
                    {
                        // Keys are positions in data.CleaningModes. A key that is present maps to
                        // an existing proxy to reuse for that position.
                        var newIndexesAndObjects = Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<DataContractObjects.CleaningMode, CleaningMode>(_fieldCleaningModes, data.CleaningModes);

                        // The proxies are gathered in contract order and applied in one step. For
                        // example, with 3 contract items where positions 0 and 2 have existing
                        // proxies, those two are reused and reloaded, position 1 gets a proxy from
                        // GetOrCreateNonserver, and SyncInternal receives 3 entries.
                        var proxyList = new List<CleaningMode>(data.CleaningModes.Count);
                        int idx = 0;
                        foreach (DataContractObjects.CleaningMode d in data.CleaningModes)
                        {
                            CleaningMode proxy = null;

                            if (newIndexesAndObjects.ContainsKey(idx))
                            {
                                proxy = newIndexesAndObjects[idx];
                                // A reused proxy is refreshed from its contract item, so callers
                                // that already hold it see the new data without a new instance.
                                proxy.LoadData(d);
                            }
                            else
                            {
                                proxy = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataContractObjects.CleaningMode, CleaningMode>(SessionInstance, d, _fieldCleaningModes, ProxyTypes.AssociationId.PrinterCleaning_m_spCleaningModes);
                            }

                            proxyList.Add(proxy);
                            idx++;
                        }
                        // SyncInternal receives the full ordered list, so positions follow the
                        // contract even for proxies that were reused.
                        _fieldCleaningModes.SyncInternal(proxyList);
                    }
                    else
                    { _fieldCleaningModes.ClearInternal(); }
                }

                // The existing Blue is kept and reloaded only when both the OID and the object
                // type match. For example, a current OID of 10 with incoming OID 10 of the same
                // type calls LoadData. Incoming OID 11, or the same OID with another type,
                // replaces the field with the proxy from GetOrCreateNonserver.
                if (data.Blue != null)
                {
                    if (_fieldBlue != null && _fieldBlue.OID_Long == data.Blue.OID_Long && _fieldBlue.ObjectType == (ProxyTypes.ObjectType)data.Blue.ObjectType_Int)
                    {
                        _fieldBlue.LoadData(data.Blue);
                    }
                    else
                    {
                        _fieldBlue = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataContractObjects.PrinterCleaningBlue, PrinterCleaningBlue>(SessionInstance, data.Blue, this, ProxyTypes.AssociationId.PrinterCleaning_m_spBlue);
                    }
                }
                else
                { _fieldBlue = null; }

                // Same match-or-replace rule as Blue, applied to Cyclone.
                if (data.Cyclone != null)
                {
                    if (_fieldCyclone != null && _fieldCyclone.OID_Long == data.Cyclone.OID_Long && _fieldCyclone.ObjectType == (ProxyTypes.ObjectType)data.Cyclone.ObjectType_Int)
                    {
                        _fieldCyclone.LoadData(data.Cyclone);
                    }
                    else
                    {
                        _fieldCyclone = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataContractObjects.PrinterCleaningCyclone, PrinterCleaningCyclone>(SessionInstance, data.Cyclone, this, ProxyTypes.AssociationId.PrinterCleaning_m_spCyclone);
                    }
                }
                else
                { _fieldCyclone = null; }

                // Same match-or-replace rule as Blue, applied to CycloneDuo.
                if (data.CycloneDuo != null)
                {
                    if (_fieldCycloneDuo != null && _fieldCycloneDuo.OID_Long == data.CycloneDuo.OID_Long && _fieldCycloneDuo.ObjectType == (ProxyTypes.ObjectType)data.CycloneDuo.ObjectType_Int)
                    {
                        _fieldCycloneDuo.LoadData(data.CycloneDuo);
                    }
                    else
                    {
                        _fieldCycloneDuo = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataContractObjects.PrinterCleaningCycloneDuo, PrinterCleaningCycloneDuo>(SessionInstance, data.CycloneDuo, this, ProxyTypes.AssociationId.PrinterCleaning_m_spCycloneDuo);
                    }
                }
                else
                { _fieldCycloneDuo = null; }

                // The static cache entry is added only after all children are loaded, so a lookup
                // through the cache finds a complete object.
                if (IsResourceObject == true)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The object type is set and the OnLoadDataComplete hook receives the raw
                // contract. Both happen before IsLoaded becomes true.
                UpdateObjectType(ProxyTypes.ObjectType.PrinterCleaning);

                OnLoadDataComplete(data);

                IsLoaded = true;
            } // lock (LockObject)
        }
        #endregion // LoadData 

        #region Reload 

        /// <summary>
        /// Reloads this instance.
        /// </summary>
        /// <remarks>
        /// Re-fetches the object's contents from the server.
        /// </remarks>
        public override void Reload()
        {
            // Fetches fresh contents by OID_Long, ParentId_Long and ServerObjectId, using the same
            // retry loop as the constructors, and applies them through LoadData. For a resource
            // object whose IsLoaded is already true, LoadData returns at once, so the fetched data
            // is not applied.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (proxyLogger.IsDebugEnabled)
                {
                    proxyLogger.DoLog("Starting PrinterCleaning.Reload()");
                }

                // A retry limit of 0 or less means no fetch takes place.
                int retryCount = 0;
                lock (LockObject) // Ensure that only one thread executes this code at a time
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // No alive check is made while the session is initializing.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The three ids identify this object, its parent and the server
                                // object it belongs to, in the order Reload_Long takes them.
                                var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                // Leaving the loop here means both the fetch and the local load
                                // succeeded.
                                break;
                            }
                        }
                        catch (CommunicationException cex)
                        {
                            // Communication failures trigger another attempt, up to the session's
                            // retry limit.
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Unexpected exceptions are logged and rethrown, and the local fields
                            // keep whatever LoadData had already assigned.
                            proxyLogger.DoLog("PrinterCleaning.Reload(): Got exception!", proxyLogger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion // Reload 




        #region Collection Event Handlers 
        /// <summary>
        /// Forwards a local add to the server by the new item's OID. Unlike the setters there is no
        /// retry loop, so a communication failure propagates out of the list operation, Commit is
        /// skipped and the using block disposes the scope.
        /// </summary>
        private long OnCleaningModesAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCleaningModesAdding"))
            {
                // Always -1. Nothing in this handler produces an object id, and the same holds for
                // the other four handlers.
                long nCreatedObjectId = ((long)(-1));

                using (ProxyArch.Objects.TransactionScope callScoper = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    // The item is checked against this object's session before any remote call,
                    // outside the lock.
                    ValidateObjectSessionInstances(args.Item);

                    lock (LockObject) // Ensure that only one thread executes this code at a time
                    {
                        // The cast to CleaningMode throws InvalidCastException if the list raises
                        // the event with an item of another type.
                        GetChannel().CleaningModesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((CleaningMode)(args.Item)).OID_Long);
                    }
                    // Commit is reached only when the remote call returned normally.
                    callScoper.Commit();
                }

                return nCreatedObjectId;
            }
        }

        /// <summary>
        /// Tells the server which position to remove, not which OID. The position is looked up in
        /// CleaningModes at the moment the handler runs.
        /// </summary>
        private long OnCleaningModesRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCleaningModesRemoving"))
            {
                long nCreatedObjectId = ((long)(-1));

                using (ProxyArch.Objects.TransactionScope callScoper = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject) // Ensure that only one thread executes this code at a time
                    {
                        // IndexOf searches the same list this handler is attached to, so the
                        // position sent matches the local order at that moment.
                        GetChannel().CleaningModesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, CleaningModes.IndexOf(((CleaningMode)(args.Item))));
                    }
                    callScoper.Commit();
                }

                return nCreatedObjectId;
            }
        }

        /// <summary>
        /// A clear is sent as one call without per-item details, whatever the list holds.
        /// </summary>
        private long OnCleaningModesClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCleaningModesClearing"))
            {
                long nCreatedObjectId = -1;

                using (ProxyArch.Objects.TransactionScope callScoper = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject) // Ensure that only one thread executes this code at a time
                    {
                        // The call carries only the three ids that identify this object.
                        GetChannel().CleaningModesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    callScoper.Commit();
                }

                return nCreatedObjectId;
            }
        }

        /// <summary>
        /// args.Value1 and args.Value2 are forwarded unchanged and in that order, and no local
        /// check of them is made.
        /// </summary>
        private long OnCleaningModesSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCleaningModesSwapping"))
            {
                long nCreatedObjectId = -1;

                using (ProxyArch.Objects.TransactionScope callScoper = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject) // Ensure that only one thread executes this code at a time
                    {
                        // Like the other handlers, this runs under LockObject and inside the
                        // transaction scope.
                        GetChannel().CleaningModesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    callScoper.Commit();
                }

                return nCreatedObjectId;
            }
        }

        /// <summary>
        /// Forwards args.Value1 and args.Value2 unchanged and in the same order as the swap handler
        /// does.
        /// </summary>
        private long OnCleaningModesMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCleaningModesMoving"))
            {
                long nCreatedObjectId = -1;

                using (ProxyArch.Objects.TransactionScope callScoper = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject) // Ensure that only one thread executes this code at a time
                    {
                        // The transaction is committed only if the move call returns normally.
                        GetChannel().CleaningModesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    callScoper.Commit();
                }

                return nCreatedObjectId;
            }
        }

        #endregion // Collection Event Handlers 

        #region Property: CleaningModes 
        /// <summary>
        /// Returns the live list object itself, so callers edit the same instance whose events
        /// reach the server. It is null if no constructor or load has created the list.
        /// </summary>
        [ProxyArch.Attributes.Documentation("")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.CollectionType("CleaningMode", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.CleaningModeCollection_Token1)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        public ProxyArch.Collections.ListProxy<CleaningMode> CleaningModes
        {
            get
            {
                return _fieldCleaningModes;
            }
        }
        #endregion //Property: CleaningModes 
        #region Method: FrontStartOffset 
        /// <summary>
        /// <para>Setter method for the FrontStartOffset property.</para> /// <para>This is a property of type Double.</para>
        /// </summary>
        [ProxyArch.Attributes.RangeValue(-200, 60)]
        [System.ComponentModel.DefaultValue(30)]
        [ProxyArch.Attributes.Documentation("")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public double FrontStartOffset
        {
            // Returns the cached value without any server call, so it changes only through the
            // setter, LoadData, update notifications or Undo.
            get
            {
                return this._fieldFrontStartOffset;
            }

            // Sends the new value to the server first and changes the local field only after that
            // call succeeds, all inside a transaction scope and under LockObject.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double FrontStartOffset"))
                {
                    // double.Equals skips the remote call when nothing changes. Unlike ==, it
                    // treats NaN as equal to NaN, and 0.0 and -0.0 also count as equal, so writing
                    // -0.0 over 0.0 sends nothing.
                    if (this._fieldFrontStartOffset.Equals(value)) { return; }

                    using (ProxyArch.Objects.TransactionScope tx = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        // A retry limit of 0 or less sends nothing and leaves the field unchanged.
                        int retryCount = 0;
                        lock (LockObject) // Ensure that only one thread executes this code at a time
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // No alive check is made while the session is initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // While the service is flagged dead, this pass only checks
                                        // liveness, and the value is sent on a later pass.
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // The remote set comes first. If it throws, neither the
                                        // undo record nor the field below is changed.
                                        GetChannel().set_FrontStartOffset_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The old value is recorded before it is overwritten, and
                                        // Undo later swaps it back in. For example, a change from
                                        // 30 to 45 records 30.
                                        RollbackManager.Set(this._fieldFrontStartOffset, ProxyTypes.PropertyId.PrinterCleaning_FrontStartOffset, this);
                                        this._fieldFrontStartOffset = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sEx)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Unexpected exceptions leave the field unchanged and skip the
                                    // Commit below.
                                    proxyLogger.DoLog("PrinterCleaning:double FrontStartOffset: Got exception!", proxyLogger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        tx.Commit();
                    }
                }
            }
        }
        #endregion //Method FrontStartOffset 
        #region Method: RearStartOffset 
        /// <summary>
        /// <para>Setter method for the RearStartOffset property.</para> /// <para>This is a property of type Double.</para>
        /// </summary>
        [ProxyArch.Attributes.RangeValue(-200, 60)]
        [System.ComponentModel.DefaultValue(30)]
        [ProxyArch.Attributes.Documentation("")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public double RearStartOffset
        {
            // Returns the cached rear offset without contacting the server.
            get
            {
                return this._fieldRearStartOffset;
            }

            // Same flow as the FrontStartOffset setter: an equality skip, then the remote set,
            // then the undo record, then the local update, all under a transaction and LockObject.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double RearStartOffset"))
                {
                    // The same double.Equals rule applies, so NaN written over NaN and -0.0
                    // written over 0.0 send nothing.
                    if (this._fieldRearStartOffset.Equals(value)) { return; }

                    using (ProxyArch.Objects.TransactionScope tx = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject) // Ensure that only one thread executes this code at a time
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // No alive check is made while the session is initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // Sent before any local change, so a failed call leaves
                                        // both the field and the undo history unchanged.
                                        GetChannel().set_RearStartOffset_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The undo record is keyed by
                                        // PrinterCleaning_RearStartOffset, which is the case Undo
                                        // matches for this field.
                                        RollbackManager.Set(this._fieldRearStartOffset, ProxyTypes.PropertyId.PrinterCleaning_RearStartOffset, this);
                                        this._fieldRearStartOffset = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sEx)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // The exception is logged and rethrown, so the transaction is
                                    // not committed.
                                    proxyLogger.DoLog("PrinterCleaning:double RearStartOffset: Got exception!", proxyLogger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        tx.Commit();
                    }
                }
            }
        }
        #endregion //Method RearStartOffset 


        #region Property: Blue 
        /// <summary>
        /// Read-only. The value changes only through LoadData, a create or update notification, or
        /// a delete notification that clears it to null.
        /// </summary>
        [ProxyArch.Attributes.Documentation("")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
        public PrinterCleaningBlue Blue
        {
            get
            {
                return _fieldBlue;
            }
        }
        #endregion //Property: Blue 
        #region Property: Cyclone 
        /// <summary>
        /// Read-only, and maintained by the same paths as Blue.
        /// </summary>
        [ProxyArch.Attributes.Documentation("")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
        public PrinterCleaningCyclone Cyclone
        {
            get
            {
                return _fieldCyclone;
            }
        }
        #endregion //Property: Cyclone 
        #region Property: CycloneDuo 
        /// <summary>
        /// Read-only, and maintained by the same paths as Blue.
        /// </summary>
        [ProxyArch.Attributes.Documentation("")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
        public PrinterCleaningCycloneDuo CycloneDuo
        {
            get
            {
                return _fieldCycloneDuo;
            }
        }
        #endregion //Property: CycloneDuo 

        #region Query methods 

        /// <summary>
        /// <para>Notifies the server that the association of this object has changed.</para>
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the server that this object's association changed, passing _aid as its integer
            // value and using the shared retry loop.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (proxyLogger.IsDebugEnabled)
                {
                    proxyLogger.DoLog("Starting PrinterCleaning.OnUpdatedAssociation()");
                }

                // With a retry limit of 0 or less, the server is never told.
                int retryCount = 0;
                lock (LockObject) // Ensure that only one thread executes this code at a time
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // No alive check is made while the session is initializing.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The association id is sent as (int)_aid, so the server receives
                                // the enum's underlying number.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Unexpected exceptions are logged and rethrown to the caller of
                            // OnUpdatedAssociation.
                            proxyLogger.DoLog("PrinterCleaning.OnUpdatedAssociation(): Got exception!", proxyLogger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion //Query methods 
        #region Method: GetChannel 
        /// <summary>
        /// Gets connection to remote Service for handling Proxy to Service communication
        /// </summary>
        private ProcessServiceObjects.IPrinterCleaning GetChannel()
        {
            // Each call asks SessionManager for the IPrinterCleaning channel of this object's
            // session. Nothing is cached here, so every remote call in this class gets its channel
            // at call time.
            return ProxyArch.Objects.SessionManager.GetChannel<ProcessServiceObjects.IPrinterCleaning>("IPrinterCleaning", this.SessionInstance);
        }

        /// <summary>
        /// Gets connection to remote Service for handling Proxy to Service communication
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            // Gives generic callers the same channel that this class uses internally.
            return GetChannel();
        }
        #endregion //Method: GetChannel 


        #region Create Notifications 


        /// <summary>
        /// Processes internal server notification.
        /// </summary>
        /// <param name="notificationCreate">The create notification.</param>
        internal override void ProcessCreateNotification(DataContractNotifications.NotificationCreateSubObject notificationCreate)
        {
            // AID_Int is cast to AssociationId to pick the field the new object belongs to.
            switch ((ProxyTypes.AssociationId)notificationCreate.AID_Int)
            {

                case ProxyTypes.AssociationId.PrinterCleaning_m_spCleaningModes:
                    {
                        // New list members are handled by the list itself.
                        _fieldCleaningModes.ProcessCreateNotification(notificationCreate);
                        break;
                    }
                case ProxyTypes.AssociationId.PrinterCleaning_m_spBlue:
                    {
                        // A composite is created only if the field is null or holds a proxy whose
                        // OID is 0. For example, an existing Blue with OID 42 is kept and the
                        // notification is ignored.
                        if (_fieldBlue == null || _fieldBlue.OID_Long == 0)
                        {
                            _fieldBlue = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyObjects.PrinterCleaningBlue>(this.SessionInstance, notificationCreate, this);
                        }
                        break;
                    }
                case ProxyTypes.AssociationId.PrinterCleaning_m_spCyclone:
                    {
                        if (_fieldCyclone == null || _fieldCyclone.OID_Long == 0)
                        {
                            // Same create-only-if-absent-or-zero rule as Blue, applied to Cyclone.
                            _fieldCyclone = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyObjects.PrinterCleaningCyclone>(this.SessionInstance, notificationCreate, this);
                        }
                        break;
                    }
                case ProxyTypes.AssociationId.PrinterCleaning_m_spCycloneDuo:
                    {
                        if (_fieldCycloneDuo == null || _fieldCycloneDuo.OID_Long == 0)
                        {
                            // Same create-only-if-absent-or-zero rule as Blue, applied to
                            // CycloneDuo.
                            _fieldCycloneDuo = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyObjects.PrinterCleaningCycloneDuo>(this.SessionInstance, notificationCreate, this);
                        }
                        break;
                    }
                // Association ids not listed above are passed to the custom hook.
                default: { OnCustomProcessCreateNotification(notificationCreate); break; }
            }

        }
        #endregion Create Notifications 

        #region Process Delete Notifications 


        /// <summary>
        /// Processes internal server notification.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">OID of Delete Sub Object.</param>
        /// <returns>Returns true if the delete notification is handled. Return false if not.</returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The list is asked first. The first match wins and returns true, so a later field
            // with the same OID is not examined.
            if (_fieldCleaningModes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true) { return true; }

            // When the OID matches Blue, the named server parent, if any, removes the child from
            // its own bookkeeping before the field is cleared.
            if (_fieldBlue != null && _fieldBlue.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldBlue);
                }
                _fieldBlue = null;
                return true;
            }

            // Same removal steps as Blue, applied to Cyclone.
            if (_fieldCyclone != null && _fieldCyclone.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldCyclone);
                }
                _fieldCyclone = null;
                return true;
            }

            // Same removal steps as Blue, applied to CycloneDuo.
            if (_fieldCycloneDuo != null && _fieldCycloneDuo.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldCycloneDuo);
                }
                _fieldCycloneDuo = null;
                return true;
            }

            // The result depends on the hook when no field of this class matches.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);

        }
        #endregion Process Delete Notifications 
        #region Process Update Notifications 


        /// <summary>
        /// Processes internal object notification.
        /// </summary>
        /// <param name="notificationUpdate">The update notification.</param>
        internal override void ProcessUpdateNotification(DataContractNotifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order, each with its own version, so a later packet for the
            // same property is applied after an earlier one.
            foreach (DataContractNotifications.NotificationUpdatePacket notification in notificationUpdate.Packets)
            {
                int nVersion = notification.Version;
                switch ((ProxyTypes.PropertyId)notification.PropertyId_Int)
                {

                    case ProxyTypes.PropertyId.PrinterCleaning_FrontStartOffset:
                        {
                            // NewValue must be a boxed double, because unboxing a boxed int or
                            // float with (double) throws InvalidCastException.
                            this.SetVersionAndUpdate<double>(ProxyTypes.PropertyId.PrinterCleaning_FrontStartOffset, nVersion, ref _fieldFrontStartOffset, (double)notification.NewValue);
                            break;
                        }
                    case ProxyTypes.PropertyId.PrinterCleaning_RearStartOffset:
                        {
                            // The same boxed-double requirement applies to the rear offset.
                            this.SetVersionAndUpdate<double>(ProxyTypes.PropertyId.PrinterCleaning_RearStartOffset, nVersion, ref _fieldRearStartOffset, (double)notification.NewValue);
                            break;
                        }
                    case ProxyTypes.PropertyId.PrinterCleaning_Blue:
                        {
                            // The composite is cast by reference, so a null NewValue passes
                            // through the cast as null.
                            this.SetVersionAndUpdate<PrinterCleaningBlue>(ProxyTypes.PropertyId.PrinterCleaning_Blue, nVersion, ref _fieldBlue, (ProxyObjects.PrinterCleaningBlue)notification.NewValue);
                            break;
                        }
                    case ProxyTypes.PropertyId.PrinterCleaning_Cyclone:
                        {
                            this.SetVersionAndUpdate<PrinterCleaningCyclone>(ProxyTypes.PropertyId.PrinterCleaning_Cyclone, nVersion, ref _fieldCyclone, (ProxyObjects.PrinterCleaningCyclone)notification.NewValue);
                            break;
                        }
                    case ProxyTypes.PropertyId.PrinterCleaning_CycloneDuo:
                        {
                            this.SetVersionAndUpdate<PrinterCleaningCycloneDuo>(ProxyTypes.PropertyId.PrinterCleaning_CycloneDuo, nVersion, ref _fieldCycloneDuo, (ProxyObjects.PrinterCleaningCycloneDuo)notification.NewValue);
                            break;
                        }
                    // Property ids not listed are handed to the custom hook.
                    default: { OnCustomProcessUpdateNotification(notification); break; }
                }
            }

        }
        #endregion Process Update Notifications 

        #region Find Object/Child 

        /// <summary>
        /// Finds the object among itself.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>The Find Object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            // Widens the int OID to long and uses the long overload.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Finds the object among itself.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>The Find Object.</returns>
        public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            // Wraps InternalFindObject with logging. The finally block always logs the outcome, so
            // after an exception the error is logged first and then "did not find", because
            // foundObj is still null.
            ProxyArch.Interfaces.IObject foundObj = null;

            if (proxyLogger.IsDebugEnabled)
            {
                proxyLogger.DoLog("Starting PrinterCleaning[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                // The search itself is done by InternalFindObject, which visits this object, then
                // the list, Blue, Cyclone and CycloneDuo, then the hook.
                foundObj = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                proxyLogger.DoLog("PrinterCleaning.FindObject(): Got exception!", proxyLogger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObj != null)
                {
                    proxyLogger.DoLog("PrinterCleaning[{2}].FindObject({0}) found object type: {1}", nOid, foundObj.GetType().Name, OID_Long);
                }
                else
                {
                    proxyLogger.DoLog("PrinterCleaning[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return foundObj;
        }

        /// <summary>
        /// Finds the object among all children and own children.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>The Find Object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Widens the int OID to long and uses the long overload.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds the object among all children and own children.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>The Find Object.</returns>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            // Same logging wrapper as FindObject, but inside a logging context scope and around
            // the deep search.
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                ProxyArch.Interfaces.IObject foundObj = null;

                if (proxyLogger.IsDebugEnabled)
                {
                    proxyLogger.DoLog("Starting PrinterCleaning[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    foundObj = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    proxyLogger.DoLog("PrinterCleaning.FindObjectDeep(): Got exception!", proxyLogger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // Logs the outcome in both the success and the failure case.
                    if (foundObj != null)
                    {
                        proxyLogger.DoLog("PrinterCleaning[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObj.GetType().Name, OID_Long);
                    }
                    else
                    {
                        proxyLogger.DoLog("PrinterCleaning[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }

                return foundObj;
            }
        }

        /// <summary>
        /// Gets all child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> [b only include loaded].</param>
        /// <param name="nHierarchyLevel">The next hierarchy level.</param>
        /// <param name="dictServerObjects">The server objects.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyBase.ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check comes before logging and the search, so a null argument never
                // reaches the internal method.
                if (dictServerObjects == null)
                {
                    throw new System.ArgumentNullException("dictServerObjects");
                }

                if (proxyLogger.IsDebugEnabled)
                {
                    proxyLogger.DoLog("Starting PrinterCleaning[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    // Children add their server objects into the caller's dictionary, so the
                    // dictionary may already hold entries before the call.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    proxyLogger.DoLog("PrinterCleaning.GetChildServerObjects(): Got exception!", proxyLogger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The count is logged even if the search threw, and it then reflects whatever
                    // was added before the failure.
                    proxyLogger.DoLog("PrinterCleaning[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Recursively adds all child sub objects including itself.
        /// </summary>
        /// <param name="childObjects">The next hierarchy level.</param>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // Throws before anything is added to the list.
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }

            try
            {
                // The internal method adds this object first and then its children, so the list
                // grows in pre-order.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                proxyLogger.DoLog("PrinterCleaning.GetChildSubObjects(): Got exception!", proxyLogger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds a contained server object by the given oid.
        /// </summary>
        /// <param name="nServerObjectId">The server object id.</param>
        /// <returns>The Find Server Object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Widens the int id to long and uses the long overload.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds a contained server object by the given oid.
        /// </summary>
        /// <param name="nServerObjectId">The server object id.</param>
        /// <returns>The Find Server Object.</returns>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            // Wraps InternalFindServerObject and logs the found type or "did not find" in the
            // finally block.
            ProxyArch.Interfaces.IObject foundObj = null;

            if (proxyLogger.IsDebugEnabled)
            {
                proxyLogger.DoLog("Starting PrinterCleaning[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                foundObj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                proxyLogger.DoLog("PrinterCleaning.FindServerObject(): Got exception!", proxyLogger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObj != null)
                {
                    proxyLogger.DoLog("PrinterCleaning[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObj.GetType().Name, OID_Long);
                }
                else
                {
                    proxyLogger.DoLog("PrinterCleaning[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return foundObj;
        }

        /// <summary>
        /// Determines whether the given object is this object or one of its childrens.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>Returns true if the given object is this object or one of its childrens, otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID to long and uses the long overload.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Determines whether the given object is this object or one of its childrens.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>Returns true if the given object is this object or one of its childrens, otherwise false.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // Starts false, so if the search throws, the finally block logs false before the
                // exception continues.
                bool bIsReferencedInHierarchy = false;

                if (proxyLogger.IsDebugEnabled)
                {
                    proxyLogger.DoLog("Starting PrinterCleaning[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try
                {
                    // The result is true for this object's own OID, for any child's OID or for
                    // anything found deeper in a child's hierarchy.
                    bIsReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    proxyLogger.DoLog("PrinterCleaning.IsReferencedInHierarchy(): Got exception!", proxyLogger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    proxyLogger.DoLog("PrinterCleaning[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferencedInHierarchy, OID_Long);
                }

                return bIsReferencedInHierarchy;
            }
        }

        #endregion Find Object/Child 

        #region INTERNAL 

        #region Undo 


        /// <summary>
        /// Only the first UndoProperty of the operation is read, so an operation that holds several
        /// properties restores only the first one here.
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            ProxyArch.Rollback.UndoProperty undoProperty = operation[0];
            ProxyTypes.PropertyId property = undoProperty.Id;
            object valueOldOrAdded = undoProperty.Value;

            switch (property)
            {
                // Swaps the field with the recorded value without any remote call. For example, if
                // the setter moved 30 to 45 and recorded 30, Undo puts 30 back into the field and
                // keeps 45 in valueOldOrAdded.
                case ProxyTypes.PropertyId.PrinterCleaning_FrontStartOffset:
                    {
                        proxyLogger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property + "] Value ] [" + _fieldFrontStartOffset + "] Orig Value = [" + valueOldOrAdded + "].", "Undo");
                        object valueSwap = this._fieldFrontStartOffset;
                        // The recorded value must be a boxed double, or the cast throws
                        // InvalidCastException.
                        this._fieldFrontStartOffset = (double)valueOldOrAdded;
                        valueOldOrAdded = valueSwap;
                        break;
                    }
                // Same swap for the rear offset, matched by the property id that the rear setter
                // records.
                case ProxyTypes.PropertyId.PrinterCleaning_RearStartOffset:
                    {
                        proxyLogger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property + "] Value ] [" + _fieldRearStartOffset + "] Orig Value = [" + valueOldOrAdded + "].", "Undo");
                        object valueSwap = this._fieldRearStartOffset;
                        this._fieldRearStartOffset = (double)valueOldOrAdded;
                        valueOldOrAdded = valueSwap;
                        break;
                    }
                // Other property ids go to the custom undo hook.
                default: { valueOldOrAdded = OnCustomUndo(property, valueOldOrAdded); break; }

            }

        }
        #endregion Undo 

        #region Find Internal 

        /// <summary>
        /// Finds the object - INTERNAL USE ONLY.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>The Found object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            // Widens the int OID to long and uses the long overload.
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Finds the object - INTERNAL USE ONLY.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>The Found object.</returns>
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            // The search order is this object, then the list, Blue, Cyclone and CycloneDuo, then
            // the hook. The first hit returns, and each child's own OID is compared before its
            // subtree is searched.
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                ProxyArch.Interfaces.IObject iobject = null;

                if (_fieldCleaningModes != null)
                {
                    if (_fieldCleaningModes.OID_Long == nOid)
                    {
                        return _fieldCleaningModes;
                    }
                    else
                    {
                        // The child is cast with as. If it does not implement InternalIObject, the
                        // result is null, the call throws NullReferenceException, and the catch
                        // below logs and rethrows it.
                        iobject = (_fieldCleaningModes as ProxyArch.Interfaces.InternalIObject).InternalFindObject(nOid);
                        if (iobject != null)
                        {
                            return iobject;
                        }
                    }


                }
                if (_fieldBlue != null)
                {
                    if (_fieldBlue.OID_Long == nOid)
                    {
                        return _fieldBlue;
                    }
                    else
                    {
                        // Same compare-then-descend step, for Blue.
                        iobject = (_fieldBlue as ProxyArch.Interfaces.InternalIObject).InternalFindObject(nOid);
                        if (iobject != null)
                        {
                            return iobject;
                        }
                    }


                }
                if (_fieldCyclone != null)
                {
                    if (_fieldCyclone.OID_Long == nOid)
                    {
                        return _fieldCyclone;
                    }
                    else
                    {
                        // Same compare-then-descend step, for Cyclone.
                        iobject = (_fieldCyclone as ProxyArch.Interfaces.InternalIObject).InternalFindObject(nOid);
                        if (iobject != null)
                        {
                            return iobject;
                        }
                    }


                }
                if (_fieldCycloneDuo != null)
                {
                    if (_fieldCycloneDuo.OID_Long == nOid)
                    {
                        return _fieldCycloneDuo;
                    }
                    else
                    {
                        // Same compare-then-descend step, for CycloneDuo.
                        iobject = (_fieldCycloneDuo as ProxyArch.Interfaces.InternalIObject).InternalFindObject(nOid);
                        if (iobject != null)
                        {
                            return iobject;
                        }
                    }


                }
                // Returns null unless the hook finds the OID.
                iobject = OnInternalFindObject(nOid);

                return iobject;
            }
            catch (Exception ex)
            {
                proxyLogger.DoLog("PrinterCleaning.InternalFindObject(): Got exception!", proxyLogger.LogLevel.Error, ex);
                throw;
            }

        }

        /// <summary>
        /// Finds the object deep - INTERNAL USE ONLY.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>The Found object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Widens the int OID to long and uses the long overload.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds the object deep - INTERNAL USE ONLY.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>The Found object.</returns>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            // Has the same shape and order as InternalFindObject. The difference lies in what the
            // children are asked: each receives InternalFindObjectDeep instead.
            try
            {
                ProxyArch.Interfaces.IObject iobject = null;

                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldCleaningModes != null)
                {
                    if (_fieldCleaningModes.OID_Long == nOid)
                    {
                        return _fieldCleaningModes;
                    }
                    else
                    {
                        // Recurses with the deep variant, so the list searches its members by the
                        // same deep rule.
                        iobject = (_fieldCleaningModes as ProxyArch.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
                        if (iobject != null)
                        {
                            return iobject;
                        }
                    }


                }
                if (_fieldBlue != null)
                {
                    if (_fieldBlue.OID_Long == nOid)
                    {
                        return _fieldBlue;
                    }
                    else
                    {
                        iobject = (_fieldBlue as ProxyArch.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
                        if (iobject != null)
                        {
                            return iobject;
                        }
                    }


                }
                if (_fieldCyclone != null)
                {
                    if (_fieldCyclone.OID_Long == nOid)
                    {
                        return _fieldCyclone;
                    }
                    else
                    {
                        iobject = (_fieldCyclone as ProxyArch.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
                        if (iobject != null)
                        {
                            return iobject;
                        }
                    }


                }
                if (_fieldCycloneDuo != null)
                {
                    if (_fieldCycloneDuo.OID_Long == nOid)
                    {
                        return _fieldCycloneDuo;
                    }
                    else
                    {
                        iobject = (_fieldCycloneDuo as ProxyArch.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
                        if (iobject != null)
                        {
                            return iobject;
                        }
                    }


                }

                // The hook is the last resort and runs only after all four children have missed.
                iobject = OnInternalFindObjectDeep(nOid);

                return iobject;
            }
            catch (Exception ex)
            {
                proxyLogger.DoLog("PrinterCleaning.InternalFindObjectDeep(): Got exception!", proxyLogger.LogLevel.Error, ex);
                throw;
            }

        }

        /// <summary>
        /// Finds the server object - INTERNAL USE ONLY.
        /// </summary>
        /// <param name="nServerObjectId">The OID.</param>
        /// <returns>The Found object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens the int id to long and uses the long overload.
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds the server object - INTERNAL USE ONLY.
        /// </summary>
        /// <param name="nServerObjectId">The OID.</param>
        /// <returns>The Found object.</returns>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            // Unlike the other searches, no OID is compared at this level. The id is only passed
            // to each non-null child in turn and then to the hook.
            try
            {
                ProxyArch.Interfaces.IObject iobject = null;

                if (_fieldCleaningModes != null)
                {
                    iobject = (_fieldCleaningModes as ProxyArch.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);
                    if (iobject != null)
                    {
                        return iobject;
                    }
                }
                if (_fieldBlue != null)
                {
                    iobject = (_fieldBlue as ProxyArch.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);
                    if (iobject != null)
                    {
                        return iobject;
                    }
                }
                if (_fieldCyclone != null)
                {
                    iobject = (_fieldCyclone as ProxyArch.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);
                    if (iobject != null)
                    {
                        return iobject;
                    }
                }
                if (_fieldCycloneDuo != null)
                {
                    iobject = (_fieldCycloneDuo as ProxyArch.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);
                    if (iobject != null)
                    {
                        return iobject;
                    }
                }

                // Reached only when none of the four children found the server object.
                iobject = OnInternalFindServerObject(nServerObjectId);

                return iobject;
            }
            catch (Exception ex)
            {
                proxyLogger.DoLog("PrinterCleaning.InternalFindServerObject(): Got exception!", proxyLogger.LogLevel.Error, ex);
                throw;
            }

        }

        /// <summary>
        /// INTERNAL USE ONLY. Gets all child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> [b only include loaded].</param>
        /// <param name="nHierarchyLevel">The next hierarchy level.</param>
        /// <param name="dictServerObjects">The server objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyBase.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is incremented once, and all children receive the same value. For
                // example, a call with level 2 gives the list, Blue, Cyclone and CycloneDuo each
                // level 3.
                nHierarchyLevel += 1;

                // Resource children are skipped. This object adds nothing to the dictionary
                // itself, and only children and the hook can add entries.
                if ((_fieldCleaningModes != null) && (_fieldCleaningModes.IsResourceObject == false))
                {
                    (_fieldCleaningModes as ProxyArch.Interfaces.InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldBlue != null) && (_fieldBlue.IsResourceObject == false))
                {
                    (_fieldBlue as ProxyArch.Interfaces.InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldCyclone != null) && (_fieldCyclone.IsResourceObject == false))
                {
                    (_fieldCyclone as ProxyArch.Interfaces.InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldCycloneDuo != null) && (_fieldCycloneDuo.IsResourceObject == false))
                {
                    (_fieldCycloneDuo as ProxyArch.Interfaces.InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook also receives the incremented level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                proxyLogger.DoLog("PrinterCleaning.InternalGetChildServerObjects(): Got exception!", proxyLogger.LogLevel.Error, ex);
                throw;
            }

        }

        /// <summary>
        /// INTERNAL USE ONLY. Recursively adds all child sub objects including itself.
        /// </summary>
        /// <param name="childObjects">The next hierarchy level.</param>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added first, before any child, so the list is in pre-order: this
                // object, then the list's subtree, then Blue, Cyclone and CycloneDuo.
                childObjects.Add(this);

                // Children that are resource objects or named objects are skipped along with their
                // subtrees.
                if ((_fieldCleaningModes != null) && (_fieldCleaningModes.IsResourceObject == false) && (_fieldCleaningModes.IsNamedObject == false))
                {
                    (_fieldCleaningModes as ProxyArch.Interfaces.InternalIObject).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldBlue != null) && (_fieldBlue.IsResourceObject == false) && (_fieldBlue.IsNamedObject == false))
                {
                    (_fieldBlue as ProxyArch.Interfaces.InternalIObject).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldCyclone != null) && (_fieldCyclone.IsResourceObject == false) && (_fieldCyclone.IsNamedObject == false))
                {
                    (_fieldCyclone as ProxyArch.Interfaces.InternalIObject).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldCycloneDuo != null) && (_fieldCycloneDuo.IsResourceObject == false) && (_fieldCycloneDuo.IsNamedObject == false))
                {
                    (_fieldCycloneDuo as ProxyArch.Interfaces.InternalIObject).InternalGetChildSubObjects(childObjects);
                }

                // The hook can append further objects after all child subtrees.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                proxyLogger.DoLog("PrinterCleaning.InternalGetChildSubObjects(): Got exception!", proxyLogger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Determines whether the given object is this object or one of its childrens - INTERNAL USE ONLY.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>Returns true if the given object is this object or one of its childrens, otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID to long and uses the long overload.
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Determines whether the given object is this object or one of its childrens - INTERNAL USE ONLY.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>Returns true if the given object is this object or one of its childrens, otherwise false.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Checks this object's own OID, then each child's OID and hierarchy in the fixed
                // order. The first match returns true.
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldCleaningModes != null)
                {
                    // A direct OID match on the list returns true without recursing into it.
                    if (_fieldCleaningModes.OID_Long == nOid)
                    {
                        return true;
                    }
                    else if ((_fieldCleaningModes as ProxyArch.Interfaces.InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                }
                if (_fieldBlue != null)
                {
                    if (_fieldBlue.OID_Long == nOid)
                    {
                        return true;
                    }
                    else if ((_fieldBlue as ProxyArch.Interfaces.InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                }
                if (_fieldCyclone != null)
                {
                    if (_fieldCyclone.OID_Long == nOid)
                    {
                        return true;
                    }
                    else if ((_fieldCyclone as ProxyArch.Interfaces.InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                }
                if (_fieldCycloneDuo != null)
                {
                    if (_fieldCycloneDuo.OID_Long == nOid)
                    {
                        return true;
                    }
                    else if ((_fieldCycloneDuo as ProxyArch.Interfaces.InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                }

                // Returns the hook's answer when no child claims the OID.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                proxyLogger.DoLog("PrinterCleaning.InternalIsReferencedInHierarchy(): Got exception!", proxyLogger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Find Internal 

        #endregion INTERNAL 
    }
}
