/*
 * Proxies one FidShapeDiamond object held by a remote service, keeping its eleven property values
 * in private fields that mirror the server copy. Public constructors ask the service to create the
 * object, retrying through ReliableChannelHelper, while internal constructors build it from a data
 * contract, a create notification or an association id supplied by other proxy code. Every data
 * contract, whether from a constructor or from Reload, is applied by LoadData under a lock. Each
 * setter calls the service first and only then records the old value with RollbackManager and
 * updates its field. Update notifications and IUndo.Undo write the same fields directly without
 * calling the service, and the find and child-listing methods check this object itself before
 * handing off to On... hooks.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DataContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ServiceContracts = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using System.Collections.Generic;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// This class represents the FidShapeDiamond server object
    /// </summary>
    [Serializable]
    public sealed class FidShapeDiamond : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields

        /// <summary>
        /// Open, Color, OffsetX and OffsetY have no initializer, so until data arrives they hold
        /// false, default(Color) and 0.0, which for the offsets agrees with their DefaultValue(0)
        /// attributes.
        /// </summary>
        private bool _fieldOpen;
        private System.Drawing.Color _fieldColor;
        private double _fieldOffsetX;
        private double _fieldOffsetY;
        /// <summary>
        /// These initializers match the DefaultValue attributes on the properties below (true, 0.3,
        /// 1.6, 0.2, 0.05, 0.1, 0.01). They are what a getter returns when the object was built
        /// from a notification or an association id and no packet or LoadData has overwritten them.
        /// </summary>
        private bool _fieldFeatureIsBright = true;
        private double _fieldWidth = 0.3;
        private double _fieldLength = 1.6;
        private double _fieldSizeTolX = 0.2;
        private double _fieldSizeTolY = 0.05;
        private double _fieldThickness = 0.1;
        private double _fieldThicknessTol = 0.01;

        #endregion

        #region Constructors

        #pragma warning disable 612,618

        /// <summary>
        /// Non-parameterised constructor which encapsulates all the logic to create a new server object.
        /// <para/>
        /// <para><b>NOTE: This constructor only works when connecting to one SPI adapter. Please use FidShapeDiamond(ProxyArch.Session session) if you are connecting to more than one adapter.</b></para>
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeDiamond(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeDiamond()
        {
            // This constructor uses the base class's parameterless constructor, so SessionInstance
            // is whatever session that base constructor selects rather than one passed in.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeDiamond()");
            
            // The retry counter is only advanced through the ref argument of the
            // ReliableChannelHelper calls; the success branch leaves the loop with break. If the
            // service is believed down, one pass only runs the alive check, and the next pass
            // tries the create again.
            int nRetryCount=0;
            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
            { 
                try{ 
                    // When the session is marked not alive and is not initializing, this pass does
                    // no create call and just lets ForceCheckAlive probe the service and update
                    // nRetryCount.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    else
                    { 
                        // Create returns the new object's data contract, and LoadData copies its
                        // OID and every property into this instance and registers it in the object
                        // cache.
                        LoadData(GetChannel().Create());
                        // Marking the session alive after a successful call lets later calls on
                        // this session skip the ForceCheckAlive branch.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    // Communication and socket failures are treated as transient: the helper
                    // handles the counter and the loop tries again while nRetryCount stays below
                    // MaxNumberOfRetryAttempts.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                }
                #pragma warning disable 168
                catch (Exception ex)
                // Log then re-throw the exception
                {
                    // Any exception other than the two transport types ends the retry loop at
                    // once, leaving the object without loaded data.
                    Logger.DoLog("FidShapeDiamond(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                #pragma warning restore 168
            }
        }


        /// <summary>
        /// Constructor which encapsulates all the logic to create a new server object in the given session.
        /// <para/>
        /// </summary>
        public FidShapeDiamond(ProxyArch.Session session) : base(session)
        {
            // Same create sequence as the parameterless constructor, but the session is given
            // explicitly through base(session), so the channel and retry limits come from that
            // session.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeDiamond()");
            
            int nRetryCount=0;
            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
            { 
                try{ 
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    else
                    { 
                        // GetChannel resolves the service channel from the session given to
                        // base(session), so Create runs against that adapter.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                }
                #pragma warning disable 168
                catch (Exception ex)
                // Log then re-throw the exception
                {
                    Logger.DoLog("FidShapeDiamond(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                #pragma warning restore 168
            }
        }

        #pragma warning restore 612,618

        /// <summary>
        /// This constructor can be called by client to create a new object of CYRETIX type FidShapeDiamond with initial data.
        /// </summary>

        #pragma warning disable 612,618
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeDiamond(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeDiamond(bool? bFeatureIsBright, double? dWidth, double? dLength, double? dSizeTolX, double? dSizeTolY, bool? bOpen, double? dThickness, double? dThicknessTol, System.Drawing.Color? objColor, double? dOffsetX, double? dOffsetY)
        {

            // The eleven nullable arguments let a caller choose which properties to send; a null
            // argument is simply not written to the contract.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeDiamond(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY)");

            // The whole create, including every retry, runs inside one TransactionScope on the
            // session. Commit is only reached after the loop ends; if an exception is rethrown,
            // Commit is skipped and the using block disposes the scope.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {    
                    
                int nRetryCount=0;
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                { 
                    try{ 
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        else
                        { 
                        #region Wrapper to Data Contract To Server

                        // DECLARE OBJECT DATA CONTRACT 
                        DataContracts.FidShapeDiamond objFidShapeDiamond = new DataContracts.FidShapeDiamond(); 
 
                        // Each HasValue test copies a supplied value onto the contract. For
                        // example, passing dWidth = 0.5 and null everywhere else sends a contract
                        // whose Width is 0.5 while every other property keeps whatever the new
                        // DataContracts.FidShapeDiamond holds.
                        if (bFeatureIsBright.HasValue) objFidShapeDiamond.FeatureIsBright = bFeatureIsBright.Value;
        
                        if (dWidth.HasValue) objFidShapeDiamond.Width = dWidth.Value;
        
                        if (dLength.HasValue) objFidShapeDiamond.Length = dLength.Value;
        
                        if (dSizeTolX.HasValue) objFidShapeDiamond.SizeTolX = dSizeTolX.Value;
        
                        if (dSizeTolY.HasValue) objFidShapeDiamond.SizeTolY = dSizeTolY.Value;
        
                        if (bOpen.HasValue) objFidShapeDiamond.Open = bOpen.Value;
        
                        if (dThickness.HasValue) objFidShapeDiamond.Thickness = dThickness.Value;
        
                        if (dThicknessTol.HasValue) objFidShapeDiamond.ThicknessTol = dThicknessTol.Value;
        
                        // Color is a nullable struct here, so objColor.Value copies the Color
                        // itself; a null objColor leaves the contract's Color untouched.
                        if (objColor.HasValue) objFidShapeDiamond.Color = objColor.Value;
        
                        if (dOffsetX.HasValue) objFidShapeDiamond.OffsetX = dOffsetX.Value;
        
                        if (dOffsetY.HasValue) objFidShapeDiamond.OffsetY = dOffsetY.Value;

                        // CALL SERVICE 
                        LoadData(GetChannel().CreateWithInitialData(objFidShapeDiamond));
                        #endregion
                        // The contract is rebuilt on every pass of the loop, so a retry after a
                        // transport error sends the same argument values again.
                        SessionInstance.IsServiceAlive = true;
                        break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    #pragma warning disable 168
                    catch (Exception ex)
                    // Log then re-throw the exception
                    {
                        Logger.DoLog("FidShapeDiamond(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY): Got exception!", Logger.LogLevel.Error, ex);

                        throw;
                    }
                    #pragma warning restore 168
                }
                // Commit runs once, after the retry loop, covering the server-side create; it is
                // not inside the loop.
                ts.Commit();
            }
        }
        #pragma warning restore 612,618

        /// <summary>
        /// This constructor can be called by client to create a new object of CYRETIX type FidShapeDiamond with initial data.
        /// </summary>
        public FidShapeDiamond(bool? bFeatureIsBright, double? dWidth, double? dLength, double? dSizeTolX, double? dSizeTolY, bool? bOpen, double? dThickness, double? dThicknessTol, System.Drawing.Color? objColor, double? dOffsetX, double? dOffsetY, ProxyArch.Session session) : base(session)
        {

            // Counterpart of the constructor above that takes the session explicitly; the argument
            // handling and transaction flow are the same, only the session source and the error
            // log text differ.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeDiamond(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY)");

            // The scope is opened on the session passed to base(session), so the create is grouped
            // with that adapter's other transactional work.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {    
                    
                int nRetryCount=0;
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                { 
                    try{ 
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        else
                        { 
                        #region Wrapper to Data Contract To Server

                        // DECLARE OBJECT DATA CONTRACT 
                        DataContracts.FidShapeDiamond objFidShapeDiamond = new DataContracts.FidShapeDiamond(); 
 
                        // Only arguments with a value are copied onto the contract; the server
                        // receives defaults from the contract object for the rest.
                        if (bFeatureIsBright.HasValue) objFidShapeDiamond.FeatureIsBright = bFeatureIsBright.Value;
        
                        if (dWidth.HasValue) objFidShapeDiamond.Width = dWidth.Value;
        
                        if (dLength.HasValue) objFidShapeDiamond.Length = dLength.Value;
        
                        if (dSizeTolX.HasValue) objFidShapeDiamond.SizeTolX = dSizeTolX.Value;
        
                        if (dSizeTolY.HasValue) objFidShapeDiamond.SizeTolY = dSizeTolY.Value;
        
                        if (bOpen.HasValue) objFidShapeDiamond.Open = bOpen.Value;
        
                        if (dThickness.HasValue) objFidShapeDiamond.Thickness = dThickness.Value;
        
                        if (dThicknessTol.HasValue) objFidShapeDiamond.ThicknessTol = dThicknessTol.Value;
        
                        if (objColor.HasValue) objFidShapeDiamond.Color = objColor.Value;
        
                        if (dOffsetX.HasValue) objFidShapeDiamond.OffsetX = dOffsetX.Value;
        
                        if (dOffsetY.HasValue) objFidShapeDiamond.OffsetY = dOffsetY.Value;

                        // CALL SERVICE 
                        LoadData(GetChannel().CreateWithInitialData(objFidShapeDiamond));
                        #endregion
                        // Reached only after CreateWithInitialData returned and LoadData finished,
                        // so the object already has its server OID when the session is marked
                        // alive.
                        SessionInstance.IsServiceAlive = true;
                        break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    #pragma warning disable 168
                    catch (Exception ex)
                    // Log then re-throw the exception
                    {
                        Logger.DoLog("FidShapeDiamond(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);

                        throw;
                    }
                    #pragma warning restore 168
                }
                // If the loop ends because nRetryCount reached the limit rather than by break,
                // control still reaches Commit, since no exception is thrown by the loop itself.
                ts.Commit();
            }
        }

        /// <summary>
        /// This constructor can be called by the Factory from CreateWithInitialData()
        /// </summary>
        internal FidShapeDiamond(DataContracts.FidShapeDiamond data, IObject parent, ProxyArch.Session session) : base(session)
        {
            // Unlike the other internal constructors, this one passes true as the second SetParent
            // argument; parent must be set before LoadData so the data load and cache registration
            // see it.
            SetParent(parent, true, true);
            // LoadData takes the OID from the contract, mapping a temporary negative OID when the
            // session knows its server OID.
            LoadData(data);

            // Registration in the parent's sub-object cache happens last, after the OID is known
            // from LoadData.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor can be called by the Factory from BatchCreate() with a provided AID
        /// </summary>
        internal FidShapeDiamond(DataContracts.FidShapeDiamond data, IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
        {
            // Batch-created objects pass false as the second SetParent argument, unlike the
            // CreateWithInitialData path above.
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is assigned after LoadData, so it is the caller's aid that
            // remains on the object; OnUpdatedAssociation later sends this value to the service.
            _aid = aid;

            // As in the other internal constructors, the parent cache registration is the final
            // step, once OID and aid are both set.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor which is called by client via server
        /// </summary>
        internal FidShapeDiamond (IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate)
        {
            // The base constructor receives the create notification itself, so any OID it carries
            // is handled there; this body only sets parent, type and properties.
            SetParent(parent, false, true);
            // No data contract is loaded on this path, so the object type is set explicitly here
            // instead of through LoadData.
            UpdateObjectType(ObjectType.FidShapeDiamond);            

            // Update all properties known via notification packets - ignore the rest
            if (notificationCreate.NotificationUpdate != null)
            {
                // Only properties present as packets in NotificationUpdate are changed. For
                // example, a notification carrying only a Width packet of 0.8 leaves Length at its
                // initializer 1.6 and Open at false.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is set true even though no full data contract was read, so later LoadData
            // calls on a resource object will return early.
            IsLoaded = true;

            // The parent cache registration happens after the notification values are applied.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor used by client to get access to a FidShapeDiamond instance.
        /// </summary>
        internal FidShapeDiamond (IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
        {
            // Used when only an association id is known: no service call and no property data, so
            // every field keeps its initializer value.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.FidShapeDiamond);            

            // _aid is the only identifying value set here; the OID stays whatever the base
            // constructor left.
            _aid = aid;
            // Marking the object loaded without data means getters return the initializer
            // defaults, e.g. Width 0.3 and Length 1.6.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Runs after binary deserialization has restored the fields. The object is attached to the
        /// session flagged for deserialization before any cache or parent work, because that work
        /// reads SessionInstance and _session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session must be in place first: the cache registration below uses _session, and
            // SetParentsAfterDeserialization comes after it.
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);

            // Only update the objectcache if this object is a resource object. Reason: objects only retrieved from server should not go in the cache.
            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);

            // Parent links are rebuilt last, once the session is set and, for resource objects,
            // the cache entry exists.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Entry point for base-class code that holds the data only as the general ObjectBase
        /// contract.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The as cast yields null for any contract of another type, and for null input.
            DataContracts.FidShapeDiamond fidShapeDiamondData = data as DataContracts.FidShapeDiamond;

            // A null or foreign contract is ignored silently: no exception and no change to this
            // object.
            if (fidShapeDiamondData != null)
            {
                LoadData(fidShapeDiamondData);
            }
        }

        /// <summary>
        /// Applies a contract to this object under LockObject, so concurrent loads of the same
        /// instance cannot interleave field writes. Every data contract from the constructors and
        /// Reload goes through here.
        /// </summary>
        internal void LoadData(DataContracts.FidShapeDiamond data)
        {
            lock (LockObject)
            {
                // A resource object is loaded once; a second LoadData returns before touching OID,
                // cache or fields, so data fetched later, including by Reload, does not replace
                // its values.
                if (this.IsLoaded && this.IsResourceObject)
                    return;
                Logger.DoLog("Loading FidShapeDiamond with OID: {0}", data.OID_Long);

                // IsLoaded stays false while fields are written; if any step below throws, the
                // object is left marked as not loaded.
                this.IsLoaded = false;

                // Map a temporary OID to its server OID
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Example: a contract arriving with OID_Long = -5 while MapOids maps -5 to
                    // 1042 is rewritten to 1042 before SetOid. The contract object passed in is
                    // modified in place. A negative OID with no map entry is kept as it is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID must be set before base.LoadData and the cache calls, because both use
                // OID_Long as their key.
                SetOid(data.OID_Long);

                // The base class loads its shared contract data before this class copies its own
                // properties.
                base.LoadData(data);


                // Every load registers the object as newly created under its current OID,
                // including loads that come from Reload.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                #region Load Property Values

                // Load all properties
                _fieldFeatureIsBright = data.FeatureIsBright;
                // The fields are overwritten straight from the contract, with no equality check,
                // rollback entry or service call, unlike the property setters.
                _fieldWidth = data.Width;
                _fieldLength = data.Length;
                _fieldSizeTolX = data.SizeTolX;
                _fieldSizeTolY = data.SizeTolY;
                _fieldOpen = data.Open;
                _fieldThickness = data.Thickness;
                _fieldThicknessTol = data.ThicknessTol;
                _fieldColor = data.Color;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;

        
                #endregion
                // Resource objects also go into the static non-server cache, and only after their
                // property values are in place.
                if (this.IsResourceObject) SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                // Setting the object type here covers every constructor that loads a contract, so
                // those constructors need not set it themselves.
                UpdateObjectType(ObjectType.FidShapeDiamond);
                // The completion hook runs while the lock is still held and before IsLoaded turns
                // true, so it sees fully written fields.
                OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        #endregion

        #region Reload support

        /// <summary>
        /// This function discards the local changes and gets a new _data object from the server.
        /// </summary>
        public override void Reload()
        {
            // Fetches a fresh contract for this OID from the service and applies it through
            // LoadData, dropping local field values. Unlike the setters, it does not open a
            // TransactionScope.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeDiamond.Reload()");
            
            int nRetryCount=0;
            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
            { 
                try{ 
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    else
                    { 
                        // The service call identifies the object by its own OID, its parent id and
                        // ServerObjectId, which are all set up by the constructors.
                        DataContracts.FidShapeDiamond data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId); 

                        // LoadData is skipped internally for a resource object that is already
                        // loaded, so for such objects the fetched contract changes no field.
                        LoadData(data); 
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                }
                #pragma warning disable 168
                catch (Exception ex)
                {
                    Logger.DoLog("FidShapeDiamond.Reload(): Got exception!", Logger.LogLevel.Error, ex);

                    // Throw the exception to notify the caller
                    throw;
                }
                #pragma warning restore 168
            }
        }
        #endregion
        #region Properties

        /// <summary>
        /// Each setter below follows one pattern: skip when unchanged, send the value to the
        /// service inside a TransactionScope with retries, then record the old value for rollback
        /// and store the new one locally.
        /// </summary>
        [DefaultValue(true)]
        [Documentation("Specifies if lead is brighter than background (contrast)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool FeatureIsBright
        {
            set 
            {
                // bool.Equals gives the same result as ==, so reassigning the current value
                // returns here without a service call, a rollback entry or a transaction.
                if (_fieldFeatureIsBright.Equals(value))
                {
                    return;
                }
            
                // The scope wraps the retry loop; Commit is only reached when the loop ends
                // without a rethrown exception.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {                
                    int nRetryCount=0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    { 
                        try{ 
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            else
                            { 
                            #region Wrapper to Data Contract To Server

                            // The service call comes first: if it throws, the rollback entry and
                            // the field below are never written, so the local value still matches
                            // what the server last accepted.
                            GetChannel().set_FeatureIsBright_Long(OID_Long, ParentId_Long, ServerObjectId, value); 

                            #endregion
                            // The value recorded is the old one, read before the field is
                            // overwritten; IUndo.Undo switches on this same PropertyId to put it
                            // back.
                            RollbackManager.Set(_fieldFeatureIsBright, PropertyId.FidShapeDiamond_FeatureIsBright, this); 
                            // Field assignment is the last local step, after both the server call
                            // and the rollback entry succeeded.
                            _fieldFeatureIsBright = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        #pragma warning disable 168
                        catch (Exception ex)
                        {
                            // Non-transport failures are logged with the property name and
                            // rethrown, skipping Commit for this change.
                            Logger.DoLog("FidShapeDiamond:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, ex);

                            // Throw the exception to notify the caller
                            throw;
                        }
                        #pragma warning restore 168
                    }      
                    ts.Commit();

                }
            }
            get 
            {
                // Getters only read the local field; they never contact the service, so they
                // return the last value loaded, set, undone or received by notification.
                return _fieldFeatureIsBright;
            }
        }

        /// <summary>
        /// RangeValue(0,300) describes the allowed span, but this setter itself does not compare
        /// value against it; whatever value is given is sent to the service.
        /// </summary>
        [RangeValue(0,300)]
        [DefaultValue(0.3)]
        [Documentation("Width")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Width
        {
            set 
            {
                // double.Equals treats two NaN values as equal, unlike ==. On a fresh object Width
                // is 0.3, so setting Width = 0.3 returns here and no service call is made.
                if (_fieldWidth.Equals(value))
                {
                    return;
                }
            
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {                
                    int nRetryCount=0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    { 
                        try{ 
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            else
                            { 
                            #region Wrapper to Data Contract To Server

                            // The (Double) cast on a double is an identity conversion; the value
                            // goes to the service unchanged.
                            GetChannel().set_Width_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value); 

                            #endregion
                            // Rollback is recorded only after set_Width_Long returned, so a failed
                            // server call leaves no entry to undo.
                            RollbackManager.Set(_fieldWidth, PropertyId.FidShapeDiamond_Width, this); 
                            _fieldWidth = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        #pragma warning disable 168
                        catch (Exception ex)
                        {
                            Logger.DoLog("FidShapeDiamond:double Width: Got exception!", Logger.LogLevel.Error, ex);

                            // Throw the exception to notify the caller
                            throw;
                        }
                        #pragma warning restore 168
                    }      
                    ts.Commit();

                }
            }
            get 
            {
                return _fieldWidth;
            }
        }

        /// <summary>
        /// Length defaults to 1.6 both in the attribute and in the field initializer, and
        /// RangeValue(0,300) is declared but not checked in this setter.
        /// </summary>
        [RangeValue(0,300)]
        [DefaultValue(1.6)]
        [Documentation("Length")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Length
        {
            set 
            {
                // Example: a freshly created object holding 1.6 ignores Length = 1.6 but sends
                // Length = 2.0 to the service.
                if (_fieldLength.Equals(value))
                {
                    return;
                }
            
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {                
                    int nRetryCount=0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    { 
                        try{ 
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            else
                            { 
                            #region Wrapper to Data Contract To Server

                            GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value); 

                            #endregion
                            // The recorded old value is whatever Length held before this call,
                            // e.g. 1.6 when changing a fresh object to 2.0.
                            RollbackManager.Set(_fieldLength, PropertyId.FidShapeDiamond_Length, this); 
                            _fieldLength = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        #pragma warning disable 168
                        catch (Exception ex)
                        {
                            Logger.DoLog("FidShapeDiamond:double Length: Got exception!", Logger.LogLevel.Error, ex);

                            // Throw the exception to notify the caller
                            throw;
                        }
                        #pragma warning restore 168
                    }      
                    ts.Commit();

                }
            }
            get 
            {
                return _fieldLength;
            }
        }

        /// <summary>
        /// SizeTolX uses a narrower declared range, 0 to 100, than Width and Length, and defaults
        /// to 0.2.
        /// </summary>
        [RangeValue(0,100)]
        [DefaultValue(0.2)]
        [Documentation("SizeTolX")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeTolX
        {
            set 
            {
                // double.Equals compares exact values, so 0.2 and a computed 0.1 + 0.1 + 0.0
                // compare as equal, but 0.1 + 0.2 is not equal to 0.3 and would be sent.
                if (_fieldSizeTolX.Equals(value))
                {
                    return;
                }
            
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {                
                    int nRetryCount=0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    { 
                        try{ 
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            else
                            { 
                            #region Wrapper to Data Contract To Server

                            GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value); 

                            #endregion
                            // The old SizeTolX is recorded after the service accepted the new one,
                            // matching the order used by every setter in this class.
                            RollbackManager.Set(_fieldSizeTolX, PropertyId.FidShapeDiamond_SizeTolX, this); 
                            _fieldSizeTolX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        #pragma warning disable 168
                        catch (Exception ex)
                        {
                            Logger.DoLog("FidShapeDiamond:double SizeTolX: Got exception!", Logger.LogLevel.Error, ex);

                            // Throw the exception to notify the caller
                            throw;
                        }
                        #pragma warning restore 168
                    }      
                    ts.Commit();

                }
            }
            get 
            {
                return _fieldSizeTolX;
            }
        }

        /// <summary>
        /// SizeTolY defaults to 0.05, a quarter of SizeTolX's default, and shares the 0 to 100
        /// declared range.
        /// </summary>
        [RangeValue(0,100)]
        [DefaultValue(0.05)]
        [Documentation("SizeTolY")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeTolY
        {
            set 
            {
                // A repeated assignment of the same tolerance returns early and leaves no trace in
                // the rollback history.
                if (_fieldSizeTolY.Equals(value))
                {
                    return;
                }
            
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {                
                    int nRetryCount=0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    { 
                        try{ 
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            else
                            { 
                            #region Wrapper to Data Contract To Server

                            GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value); 

                            #endregion
                            RollbackManager.Set(_fieldSizeTolY, PropertyId.FidShapeDiamond_SizeTolY, this); 
                            _fieldSizeTolY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        #pragma warning disable 168
                        catch (Exception ex)
                        {
                            Logger.DoLog("FidShapeDiamond:double SizeTolY: Got exception!", Logger.LogLevel.Error, ex);

                            // Throw the exception to notify the caller
                            throw;
                        }
                        #pragma warning restore 168
                    }      
                    ts.Commit();

                }
            }
            get 
            {
                return _fieldSizeTolY;
            }
        }

        /// <summary>
        /// Open has no RangeValue; its DefaultValue(false) matches the uninitialised field value.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Open or closed")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Open
        {
            set 
            {
                // Toggling Open from false to true makes one service call; setting false again on
                // a fresh object makes none.
                if (_fieldOpen.Equals(value))
                {
                    return;
                }
            
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {                
                    int nRetryCount=0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    { 
                        try{ 
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            else
                            { 
                            #region Wrapper to Data Contract To Server

                            GetChannel().set_Open_Long(OID_Long, ParentId_Long, ServerObjectId, value); 

                            #endregion
                            // The boolean is boxed into the rollback record; IUndo.Undo later
                            // unboxes it with a Boolean cast.
                            RollbackManager.Set(_fieldOpen, PropertyId.FidShapeDiamond_Open, this); 
                            _fieldOpen = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        #pragma warning disable 168
                        catch (Exception ex)
                        {
                            Logger.DoLog("FidShapeDiamond:bool Open: Got exception!", Logger.LogLevel.Error, ex);

                            // Throw the exception to notify the caller
                            throw;
                        }
                        #pragma warning restore 168
                    }      
                    ts.Commit();

                }
            }
            get 
            {
                return _fieldOpen;
            }
        }

        /// <summary>
        /// Thickness defaults to 0.1 and, like the tolerances, declares a 0 to 100 range that this
        /// setter does not enforce.
        /// </summary>
        [RangeValue(0,100)]
        [DefaultValue(0.1)]
        [Documentation("Thickness of the feature if open")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Thickness
        {
            set 
            {
                // The check compares against the local field, not the server, so if the server
                // value changed without a notification reaching this object, an equal local value
                // still skips the call.
                if (_fieldThickness.Equals(value))
                {
                    return;
                }
            
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {                
                    int nRetryCount=0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    { 
                        try{ 
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            else
                            { 
                            #region Wrapper to Data Contract To Server

                            GetChannel().set_Thickness_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value); 

                            #endregion
                            RollbackManager.Set(_fieldThickness, PropertyId.FidShapeDiamond_Thickness, this); 
                            _fieldThickness = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        #pragma warning disable 168
                        catch (Exception ex)
                        {
                            Logger.DoLog("FidShapeDiamond:double Thickness: Got exception!", Logger.LogLevel.Error, ex);

                            // Throw the exception to notify the caller
                            throw;
                        }
                        #pragma warning restore 168
                    }      
                    ts.Commit();

                }
            }
            get 
            {
                return _fieldThickness;
            }
        }

        /// <summary>
        /// ThicknessTol defaults to 0.01, one tenth of Thickness's default.
        /// </summary>
        [RangeValue(0,100)]
        [DefaultValue(0.01)]
        [Documentation("Thickness tolerance")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ThicknessTol
        {
            set 
            {
                // Returning before the TransactionScope is created means no transaction is opened
                // for an unchanged value.
                if (_fieldThicknessTol.Equals(value))
                {
                    return;
                }
            
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {                
                    int nRetryCount=0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    { 
                        try{ 
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            else
                            { 
                            #region Wrapper to Data Contract To Server

                            GetChannel().set_ThicknessTol_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value); 

                            #endregion
                            RollbackManager.Set(_fieldThicknessTol, PropertyId.FidShapeDiamond_ThicknessTol, this); 
                            _fieldThicknessTol = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        #pragma warning disable 168
                        catch (Exception ex)
                        {
                            Logger.DoLog("FidShapeDiamond:double ThicknessTol: Got exception!", Logger.LogLevel.Error, ex);

                            // Throw the exception to notify the caller
                            throw;
                        }
                        #pragma warning restore 168
                    }      
                    ts.Commit();

                }
            }
            get 
            {
                return _fieldThicknessTol;
            }
        }

        /// <summary>
        /// Color is a struct, so the DefaultValue(null) attribute does not match the field's actual
        /// starting value, which is default(Color).
        /// </summary>
        [Documentation("Changes an object's color")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public System.Drawing.Color Color
        {
            set 
            {
                // Color.Equals compares more than the ARGB value: Color.Red and
                // Color.FromArgb(255, 0, 0) are not equal, so switching between them still calls
                // the service.
                if (_fieldColor.Equals(value))
                {
                    return;
                }
            
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {                
                    int nRetryCount=0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    { 
                        try{ 
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            else
                            { 
                            #region Wrapper to Data Contract To Server

                            // The Color is passed without a cast, unlike the double properties;
                            // the channel method takes System.Drawing.Color directly.
                            GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value); 

                            #endregion
                            // The old Color is boxed into the rollback record and unboxed with a
                            // System.Drawing.Color cast in IUndo.Undo.
                            RollbackManager.Set(_fieldColor, PropertyId.FidShapeDiamond_Color, this); 
                            _fieldColor = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        #pragma warning disable 168
                        catch (Exception ex)
                        {
                            Logger.DoLog("FidShapeDiamond:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);

                            // Throw the exception to notify the caller
                            throw;
                        }
                        #pragma warning restore 168
                    }      
                    ts.Commit();

                }
            }
            get 
            {
                return _fieldColor;
            }
        }

        /// <summary>
        /// OffsetX is the only kind of value here whose declared range allows negatives, -100 to
        /// 100; its default 0 equals the unset field.
        /// </summary>
        [RangeValue(-100,100)]
        [DefaultValue(0)]
        [Documentation("OffsetX")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetX
        {
            set 
            {
                // On a fresh object OffsetX is 0.0, and 0.0.Equals(-0.0) is true, so setting -0.0
                // returns without a service call.
                if (_fieldOffsetX.Equals(value))
                {
                    return;
                }
            
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {                
                    int nRetryCount=0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    { 
                        try{ 
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            else
                            { 
                            #region Wrapper to Data Contract To Server

                            // The offset goes to the service as given; no clamping to the declared
                            // -100 to 100 range happens here.
                            GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value); 

                            #endregion
                            RollbackManager.Set(_fieldOffsetX, PropertyId.FidShapeDiamond_OffsetX, this); 
                            _fieldOffsetX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        #pragma warning disable 168
                        catch (Exception ex)
                        {
                            Logger.DoLog("FidShapeDiamond:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);

                            // Throw the exception to notify the caller
                            throw;
                        }
                        #pragma warning restore 168
                    }      
                    ts.Commit();

                }
            }
            get 
            {
                return _fieldOffsetX;
            }
        }

        /// <summary>
        /// OffsetY mirrors OffsetX: range -100 to 100, default 0, same setter sequence.
        /// </summary>
        [RangeValue(-100,100)]
        [DefaultValue(0)]
        [Documentation("OffsetY")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetY
        {
            set 
            {
                // Example: setting OffsetY from 0 to -2.5 makes one service call, records 0 for
                // rollback, then stores -2.5.
                if (_fieldOffsetY.Equals(value))
                {
                    return;
                }
            
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {                
                    int nRetryCount=0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    { 
                        try{ 
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            else
                            { 
                            #region Wrapper to Data Contract To Server

                            GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, (Double)value); 

                            #endregion
                            RollbackManager.Set(_fieldOffsetY, PropertyId.FidShapeDiamond_OffsetY, this); 
                            _fieldOffsetY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        #pragma warning disable 168
                        catch (Exception ex)
                        {
                            Logger.DoLog("FidShapeDiamond:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);

                            // Throw the exception to notify the caller
                            throw;
                        }
                        #pragma warning restore 168
                    }      
                    ts.Commit();

                }
            }
            get 
            {
                return _fieldOffsetY;
            }
        }

        #endregion

        #region Other methods

        /// <summary>
        /// Tells the service that this object's association id changed, using the same retry loop
        /// as the setters but without a TransactionScope or any local field change.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)Logger.DoLog("Starting FidShapeDiamond.OnUpdatedAssociation()");
            
            int nRetryCount=0;
            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
            { 
                try{ 
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    else
                    { 
                        // The association id is sent as its Int32 value through an explicit cast
                        // of _aid.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                }
                #pragma warning disable 168
                catch (Exception ex)
                {
                    Logger.DoLog("FidShapeDiamond.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);

                    // Throw the exception to notify the caller
                    throw;
                }
                #pragma warning restore 168
            }
        }
        #endregion
        #region Get/Set Channel

        /// <summary>
        /// Every service call in this class goes through here, so all of them use the channel
        /// registered under "IFidShapeDiamond" for the current SessionInstance.
        /// </summary>
        private ServiceContracts.IFidShapeDiamond GetChannel()
        {
            // The channel is looked up on each call rather than stored, so a setter always uses
            // the channel tied to whatever SessionInstance holds at that moment.
            return SessionManager.GetChannel<ServiceContracts.IFidShapeDiamond>("IFidShapeDiamond",SessionInstance);
        }

        /// <summary>
        /// Exposes the same typed channel through the untyped IProxy interface, for callers that
        /// hold the object only as IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region ProcessNotifications

        /// <summary>
        /// This function executes the logic to process and send notifications.
        /// </summary>
        /// <param name="notificationCreate">Object containing the data to populate the object to create.</param>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // This class keeps no create logic of its own; the whole notification goes to the
            // custom hook.
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// This function executes the logic to process and send notifications.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The OID of the subobject to delete.</param>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            // The result of the custom hook is returned unchanged, so it alone decides whether a
            // sub-object was deleted.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// This function executes the logic to process and send notifications.
        /// </summary>
        /// <param name="notificationUpdate">Object containing the data to populate the object to update.</param>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Each packet changes at most one property; a notification with several packets
            // applies them in list order, so a later packet for the same property wins.
            foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket np in notificationUpdate.Packets)
            {
                // The packet version is read once and passed to SetVersionAndUpdate together with
                // the property id and the field reference.
                int nVersion = np.Version;
            
                // The integer id is cast to this assembly's PropertyId enum; ids with no case
                // below, including those of other types, fall to the default branch.
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) np.PropertyId_Int)
                {
                    case PropertyId.FidShapeDiamond_FeatureIsBright:
                        // NewValue is unboxed with a Boolean cast, which throws
                        // InvalidCastException if the packet holds any other boxed type.
                        SetVersionAndUpdate(PropertyId.FidShapeDiamond_FeatureIsBright, nVersion, ref _fieldFeatureIsBright, (Boolean) np.NewValue);
                        break;
                    case PropertyId.FidShapeDiamond_Width:
                        // The Double unbox requires the packet to hold a boxed double; a boxed int
                        // or float would throw here rather than convert.
                        SetVersionAndUpdate(PropertyId.FidShapeDiamond_Width, nVersion, ref _fieldWidth, (Double) np.NewValue);
                        break;
                    case PropertyId.FidShapeDiamond_Length:
                        SetVersionAndUpdate(PropertyId.FidShapeDiamond_Length, nVersion, ref _fieldLength, (Double) np.NewValue);
                        break;
                    case PropertyId.FidShapeDiamond_SizeTolX:
                        SetVersionAndUpdate(PropertyId.FidShapeDiamond_SizeTolX, nVersion, ref _fieldSizeTolX, (Double) np.NewValue);
                        break;
                    case PropertyId.FidShapeDiamond_SizeTolY:
                        SetVersionAndUpdate(PropertyId.FidShapeDiamond_SizeTolY, nVersion, ref _fieldSizeTolY, (Double) np.NewValue);
                        break;
                    case PropertyId.FidShapeDiamond_Open:
                        SetVersionAndUpdate(PropertyId.FidShapeDiamond_Open, nVersion, ref _fieldOpen, (Boolean) np.NewValue);
                        break;
                    case PropertyId.FidShapeDiamond_Thickness:
                        SetVersionAndUpdate(PropertyId.FidShapeDiamond_Thickness, nVersion, ref _fieldThickness, (Double) np.NewValue);
                        break;
                    case PropertyId.FidShapeDiamond_ThicknessTol:
                        SetVersionAndUpdate(PropertyId.FidShapeDiamond_ThicknessTol, nVersion, ref _fieldThicknessTol, (Double) np.NewValue);
                        break;
                    case PropertyId.FidShapeDiamond_Color:
                        // Color arrives in the packet's ColorValue, not NewValue, and is assigned
                        // straight to the field without going through SetVersionAndUpdate.
                        _fieldColor = np.ColorValue;
                        break;
                    case PropertyId.FidShapeDiamond_OffsetX:
                        SetVersionAndUpdate(PropertyId.FidShapeDiamond_OffsetX, nVersion, ref _fieldOffsetX, (Double) np.NewValue);
                        break;
                    case PropertyId.FidShapeDiamond_OffsetY:
                        SetVersionAndUpdate(PropertyId.FidShapeDiamond_OffsetY, nVersion, ref _fieldOffsetY, (Double) np.NewValue);
                        break;

                    default:
                    {
                        // Property ids this class does not handle are passed one packet at a time
                        // to the custom hook, and processing continues with the next packet.
                        OnCustomProcessUpdateNotification(np);
                        break;
                    }
                }
            }     

        }

        #endregion

        #region Methods from ObjectBase

        /// <summary>
        /// Finds a top level object with a given Oid. Return null if not found.
        /// </summary>
        /// <param name="nOid">Oid of the object to find.</param>
        /// <returns>Found object or null.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int id is widened to long, which keeps every int value exactly, including
            // negative ones such as -1.
            return FindObject((long) nOid);
        }
        
        /// <summary>
        /// Finds a top level object with a given Oid. Return null if not found.
        /// </summary>
        /// <param name="nOid">Oid of the object to find.</param>
        /// <returns>Found object or null.</returns>
        public override IObject FindObject(long nOid)
        {
            // Call internal find.
            // If not the object we are looking for, check each child object.
            IObject objFound = null;

            // Only the starting message depends on IsDebugEnabled; the result message in the
            // finally block below is logged on every call.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeDiamond[{1}]:FindObject({0})", nOid, OID_Long);
            
            try
            { 
                // InternalFindObject first compares this object's own OID and only then asks
                // OnInternalFindObject.
                objFound = InternalFindObject(nOid);
            }
            
            #pragma warning disable 168
            catch (Exception ex) 
            {
                Logger.DoLog("FidShapeDiamond.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            #pragma warning restore 168
            finally
            {
                // The finally block also runs when InternalFindObject throws; objFound is then
                // still null, so a "did not find" line is logged after the error.
                if (objFound != null) Logger.DoLog("FidShapeDiamond[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
                else Logger.DoLog("FidShapeDiamond[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
            
            return objFound;

        }

        /// <summary>
        /// Finds an object with a given Oid. Return null if not found.
        /// </summary>
        /// <param name="nOid">Oid of the object to find.</param>
        /// <returns>Found object or null.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widens to long and uses the deep search below; results are the same as calling the
            // long overload directly.
            return FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Finds an object with a given Oid. Return null if not found.
        /// </summary>
        /// <param name="nOid">Oid of the object to find.</param>
        /// <returns>Found object or null.</returns>
        public override IObject FindObjectDeep(long nOid)
        {

            // Call internal find.
            // If not the object we are looking for, check each child object.
            IObject objFound = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeDiamond[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            
            try
            { 
                // InternalFindObjectDeep matches this object's own OID first, then delegates to
                // OnInternalFindObjectDeep.
                objFound = InternalFindObjectDeep(nOid);
            }
            
            #pragma warning disable 168
            catch (Exception ex) 
            {
                Logger.DoLog("FidShapeDiamond.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            #pragma warning restore 168
            finally
            {
                if (objFound != null) Logger.DoLog("FidShapeDiamond[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
                else Logger.DoLog("FidShapeDiamond[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }
            
            return objFound;

        }

        /// <summary>
        /// Collects server objects below this one into dictServerObjects, keyed by object with its
        /// hierarchy level as the value. The dictionary is filled in place, not returned.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check runs first, so the finally block below can safely read
            // dictServerObjects.Count.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeDiamond[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            
            try
            { 
                // The level passed on is incremented inside InternalGetChildServerObjects, so a
                // call with nHierarchyLevel 0 hands 1 to the hook.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

        return;
            }
            
            #pragma warning disable 168
            catch (Exception ex) 
            {
                Logger.DoLog("FidShapeDiamond.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            #pragma warning restore 168
            finally
            {
                
                // The count logged is the dictionary's total size, including entries it held
                // before this call.
                Logger.DoLog("FidShapeDiamond[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }

        }

        /// <summary>
        /// Appends this object and its sub-objects to the caller's list; the list is not cleared
        /// first.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            { 
                // After this call the list ends with this object followed by anything
                // OnInternalGetChildSubObjects added.
                InternalGetChildSubObjects(childObjects);
            }
            
            #pragma warning disable 168
            catch (Exception ex) 
            {
                Logger.DoLog("FidShapeDiamond.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            #pragma warning restore 168
        }

        /// <summary>
        /// Finds an object with a given server id. Return null if not found.
        /// </summary>
        /// <param name="nServerObjectId">Server id of the object to find.</param>
        /// <returns>Object which has the server id that corresponds to the nServerObjectId param.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // The int server id widens to long exactly before the long overload runs.
            return FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Finds an object with a given server id. Return null if not found.
        /// </summary>
        /// <param name="nServerObjectId">Server id of the object to find.</param>
        /// <returns>Object which has the server id that corresponds to the nServerObjectId param.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objFound = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeDiamond[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            
            try
            { 
                // Unlike the OID searches, the server-id search does not compare this object's own
                // id; the hook decides alone.
                objFound = InternalFindServerObject(nServerObjectId);
            }
            
            #pragma warning disable 168
            catch (Exception ex) 
            {
                Logger.DoLog("FidShapeDiamond.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            #pragma warning restore 168
            finally
            {
                if (objFound != null) Logger.DoLog("FidShapeDiamond[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, OID_Long);
                else Logger.DoLog("FidShapeDiamond[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
            
            return objFound;

        }

        /// <summary>
        /// Find if an object of the nOid is referenced anywhere in this object's hierarchy.
        /// </summary>
        /// <param name="nOid">The object OID to search for.</param>
        /// <returns>Returns true if the object OID is found in the object hierarchy; else false.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID to long; the result is the same as the long overload's.
            return IsReferencedInHierarchy((long) nOid);
        }
        
        /// <summary>
        /// Find if an object of the nOid is referenced anywhere in this object's hierarchy.
        /// </summary>
        /// <param name="nOid">The object OID to search for.</param>
        /// <returns>Returns true if the object OID is found in the object hierarchy; else false.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bFound = false;
        
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeDiamond[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            
            try
            { 
                // InternalIsReferencedInHierarchy returns true at once when nOid is this object's
                // own OID.
                bFound = InternalIsReferencedInHierarchy(nOid);
            }
            
            #pragma warning disable 168
            catch (Exception ex) 
            {
                Logger.DoLog("FidShapeDiamond.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            #pragma warning restore 168
            finally
            {
                
                // bFound is logged in the finally block on every call; when the search throws, the
                // log shows false before the exception propagates.
                Logger.DoLog("FidShapeDiamond[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, OID_Long);
            }
            
            return bFound;
        }
    
        #region IUndo Members

        /// <summary>
        /// Restores one property from a rollback record by writing the local field only; no service
        /// call is made and no new rollback entry is recorded.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first UndoProperty in the operation is read; any further entries in the
            // same operation are not handled here.
            UndoProperty up = operation[0];
            PropertyId nPropertyId = up.Id;
            object objectValue = up.Value;

            switch (nPropertyId)
            {
            // Each case logs the current and recorded values, then replaces the field with the
            // recorded value. For example, after Width was set from 0.3 to 0.5, this path puts 0.3
            // back into the field.
            case PropertyId.FidShapeDiamond_FeatureIsBright:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldFeatureIsBright + "] Orig Value = [" + objectValue + "].", "Undo");
                object objfeatureIsBright = (object)_fieldFeatureIsBright;
                // The unbox must match the type that RollbackManager.Set boxed for this id; a
                // Boolean property recorded as anything else would throw InvalidCastException.
                _fieldFeatureIsBright = (Boolean) objectValue;
                objectValue = objfeatureIsBright;
                break;
            case PropertyId.FidShapeDiamond_Width:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldWidth + "] Orig Value = [" + objectValue + "].", "Undo");
                object objwidth = (object)_fieldWidth;
                _fieldWidth = (Double) objectValue;
                objectValue = objwidth;
                break;
            case PropertyId.FidShapeDiamond_Length:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldLength + "] Orig Value = [" + objectValue + "].", "Undo");
                object objlength = (object)_fieldLength;
                _fieldLength = (Double) objectValue;
                objectValue = objlength;
                break;
            case PropertyId.FidShapeDiamond_SizeTolX:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldSizeTolX + "] Orig Value = [" + objectValue + "].", "Undo");
                object objsizeTolX = (object)_fieldSizeTolX;
                _fieldSizeTolX = (Double) objectValue;
                objectValue = objsizeTolX;
                break;
            case PropertyId.FidShapeDiamond_SizeTolY:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldSizeTolY + "] Orig Value = [" + objectValue + "].", "Undo");
                object objsizeTolY = (object)_fieldSizeTolY;
                _fieldSizeTolY = (Double) objectValue;
                objectValue = objsizeTolY;
                break;
            case PropertyId.FidShapeDiamond_Open:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldOpen + "] Orig Value = [" + objectValue + "].", "Undo");
                object objopen = (object)_fieldOpen;
                _fieldOpen = (Boolean) objectValue;
                objectValue = objopen;
                break;
            case PropertyId.FidShapeDiamond_Thickness:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldThickness + "] Orig Value = [" + objectValue + "].", "Undo");
                object objthickness = (object)_fieldThickness;
                _fieldThickness = (Double) objectValue;
                objectValue = objthickness;
                break;
            case PropertyId.FidShapeDiamond_ThicknessTol:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldThicknessTol + "] Orig Value = [" + objectValue + "].", "Undo");
                object objthicknessTol = (object)_fieldThicknessTol;
                _fieldThicknessTol = (Double) objectValue;
                objectValue = objthicknessTol;
                break;
            case PropertyId.FidShapeDiamond_Color:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + objectValue + "].", "Undo");
                object objcolor = (object)_fieldColor;
                // The Color is unboxed back into the struct, so Undo restores its full state,
                // including its name, not only its ARGB value.
                _fieldColor = (System.Drawing.Color) objectValue;
                objectValue = objcolor;
                break;
            case PropertyId.FidShapeDiamond_OffsetX:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + objectValue + "].", "Undo");
                object objoffsetX = (object)_fieldOffsetX;
                _fieldOffsetX = (Double) objectValue;
                objectValue = objoffsetX;
                break;
            case PropertyId.FidShapeDiamond_OffsetY:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + objectValue + "].", "Undo");
                object objoffsetY = (object)_fieldOffsetY;
                _fieldOffsetY = (Double) objectValue;
                objectValue = objoffsetY;
                break;

                default:
                    // Property ids not listed go to the custom undo hook together with the
                    // recorded value.
                    objectValue = OnCustomUndo(nPropertyId, objectValue);
                    break;

            }
        }
        #endregion

        /// <summary>
        /// Finds an object with a given OID as a parameter. The object may be a sub-object or a child-object of this object. Return null if not found.
        /// </summary>
        /// <param name="nOid">The OID of the object to search for.</param>
        /// <returns>The object found or null.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // The cast to long is lossless, so this returns exactly what the long overload does.
            return InternalFindObject((long) nOid);
        }
        
        /// <summary>
        /// Finds an object with a given OID as a parameter. The object may be a sub-object or a child-object of this object. Return null if not found.
        /// </summary>
        /// <param name="nOid">The OID of the object to search for.</param>
        /// <returns>The object found or null.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // A match on this object's own OID returns at once, before any child search
                // through the hook.
                if (OID_Long == nOid) return (this as IObject);

                // When the OID is not this object's, the hook's result, possibly null, is returned
                // unchanged.
                return OnInternalFindObject(nOid);

            }
            #pragma warning disable 168
            catch (Exception ex) 
            {
                Logger.DoLog("FidShapeDiamond.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            #pragma warning restore 168

        }

        /// <summary>
        /// Finds an object with a given OID as a parameter. The object may be a sub-object or a child-object of this object. Return null if not found.
        /// </summary>
        /// <param name="nOid">The OID of the object to search for.</param>
        /// <returns>The object found or null.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }
        
        /// <summary>
        /// Finds an object with a given OID as a parameter. The object may be a sub-object or a child-object of this object. Return null if not found.
        /// </summary>
        /// <param name="nOid">The OID of the object to search for.</param>
        /// <returns>The object found or null.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // As in InternalFindObject, this object's own OID is checked before the deep
                // search is delegated.
                if (OID_Long == nOid) return (this as IObject);

                return OnInternalFindObjectDeep(nOid);

            }
            #pragma warning disable 168
            catch (Exception ex) 
            {
                Logger.DoLog("FidShapeDiamond.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            #pragma warning restore 168

        }

        /// <summary>
        /// Finds an object for the given server id. Return null if not found.
        /// </summary>
        /// <param name="nServerObjectId">The server ID to search for.</param>
        /// <returns>The object found or null.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens to long without loss; the long overload does the search.
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Finds an object for the given server id. Return null if not found.
        /// </summary>
        /// <param name="nServerObjectId">The server ID to search for.</param>
        /// <returns>The object found or null.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // The whole server-id search is left to the hook; no comparison against this
                // object happens here.
                return (OnInternalFindServerObject(nServerObjectId));
            }
            
            #pragma warning disable 168
            catch (Exception ex) 
            {
                Logger.DoLog("FidShapeDiamond.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            #pragma warning restore 168
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // nHierarchyLevel is a by-value int, so incrementing it changes only what the hook
                // receives, not the caller's variable.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            
            #pragma warning disable 168
            catch (Exception ex) 
            {
                Logger.DoLog("FidShapeDiamond.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            #pragma warning restore 168

        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // The object adds itself before the hook runs, so its entry comes before any
                // sub-objects in the list.
                childObjects.Add((IObject) this);

                OnInternalGetChildSubObjects(childObjects);
            }
            
            #pragma warning disable 168
            catch (Exception ex) 
            {
                Logger.DoLog("FidShapeDiamond.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            #pragma warning restore 168
        }

        /// <summary>
        /// Find if an object of the nOid is referenced anywhere in this object's hierarchy.
        /// </summary>
        /// <param name="nOid">The object OID to search for.</param>
        /// <returns>Returns true if the object OID is found in the object hierarchy; else false.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID to long without loss before the check.
            return InternalIsReferencedInHierarchy((long) nOid);
        }
        
        /// <summary>
        /// Find if an object of the nOid is referenced anywhere in this object's hierarchy.
        /// </summary>
        /// <param name="nOid">The object OID to search for.</param>
        /// <returns>Returns true if the object OID is found in the object hierarchy; else false.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // An OID equal to this object's own counts as referenced; otherwise the hook
                // decides.
                if (OID_Long == nOid) return (true);

                return OnInternalIsReferencedInHierarchy(nOid);
            }

            #pragma warning disable 168
            catch (Exception ex) 
            {
                Logger.DoLog("FidShapeDiamond.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            #pragma warning restore 168
        }

        #endregion
    }
}
