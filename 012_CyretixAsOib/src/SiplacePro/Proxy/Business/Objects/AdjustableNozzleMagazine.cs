using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using PropertyId=Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId;
using AssociationId=Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable()]
    public sealed class AdjustableNozzleMagazine : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        private DictionaryProxy<ReceptacleNC, NozzleLocation> _fieldNozzles;
        private bool _fieldFixed;
        private NozzleMagazineType _fieldType;
        private readonly Coupler _fieldTypeId = new Coupler();

        #region Methods exposed by this class.
        /// <summary>
        /// This constructor initializes a new instance of the AdjustableNozzleMagazine class.
        /// Not intended for use by client code, since the server object will not recieve all
        /// the input data which it expects. Client code should instead use one of the Create
        /// methods of the appropriate CollectionType.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The constructor creates a server object for a no-output type (or transient type).
        /// It is not intended for public access, since the server object will not receive all
        /// the input data which it expects. Client code should instead use one of the Create
        /// methods of the appropriate CollectionType
        /// </para>
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdjustableNozzleMagazine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AdjustableNozzleMagazine(NozzleMagazineType objType, Nullable<bool> bFixed)
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AdjustableNozzleMagazine(objType==null?0:objType.OID,bFixed)");

            // The create call runs inside a TransactionScope on the session, so it is committed
            // together with any nested work it starts.
            using (var ts = new TransactionScope(SessionInstance))
            {
                // The counter is not advanced in the for header; ForceCheckAlive and
                // HandleCommunicationError take i by ref and decide how far it moves. If they move
                // it past MaxNumberOfRetryAttempts, the loop ends without LoadData having run.
                for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // Check for Vcp service
                        // Added check for IsInitializing to enable PurePlacementMachine working correctly in Offline Mode
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        var objData = new Contracts.Data.Business.Objects.AdjustableNozzleMagazine();

                        if (objType != null)
                            objData.Type_Long = objType.OID_Long;

                        if (bFixed.HasValue)
                            objData.Fixed = bFixed.Value;

                        // LoadData runs inside the retry loop, so an exception thrown while
                        // loading the returned data is handled the same way as a failure of the
                        // service call itself.
                        LoadData(GetChannel().CreateWithInitialData(objData));

                        // A single successful call marks the session alive again, which lets later
                        // calls skip the liveness check.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("AdjustableNozzleMagazine(ProxyBiz.NozzleMagazineType objType,bool? bFixed): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Commit is reached even when every retry failed, since exhausting the loop is not
                // treated as an error here.
                ts.Commit();
            }
        }

        /// <summary>
        /// This constructor initializes a new instance of the AdjustableNozzleMagazine class.
        /// Not intended for use by client code, since the server object will not recieve all
        /// the input data which it expects. Client code should instead use one of the Create
        /// methods of the appropriate CollectionType.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The constructor creates a server object for a no-output type (or transient type).
        /// It is not intended for public access, since the server object will not receive all
        /// the input data which it expects. Client code should instead use one of the Create
        /// methods of the appropriate CollectionType
        /// </para>
        /// </remarks>
        /// <param name="session">
        /// The session connection to be used when calling the service proxies. 
        /// This is only required when the client is connected to more than one SPI adapter.
        /// </param>
        public AdjustableNozzleMagazine(NozzleMagazineType objType, Nullable<bool> bFixed, Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AdjustableNozzleMagazine(objType==null?0:objType.OID,bFixed)" );

            // Same sequence as the obsolete constructor, but it runs on the session passed to the
            // base constructor instead of the default session.
            using (var ts = new TransactionScope(SessionInstance))
            {
                for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // Check for Vcp service
                        // Added check for IsInitializing to enable PurePlacementMachine working correctly in Offline Mode
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        var objData = new Contracts.Data.Business.Objects.AdjustableNozzleMagazine();

                        if (objType != null)
                            objData.Type_Long = objType.OID_Long;

                        if (bFixed.HasValue)
                            objData.Fixed = bFixed.Value;

                        LoadData(GetChannel().CreateWithInitialData(objData));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("AdjustableNozzleMagazine(ProxyBiz.NozzleMagazineType objType,bool? bFixed, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Called when a client is replacing one nozzle with another
        /// </summary>
        /// <param name="receptacleNC"></param>
        /// <param name="nozzleType"></param>
        private void OnPutNozzleTypeBusinessRuleCheck(ReceptacleNC receptacleNC, NozzleType nozzleType)
        {
            BusinessRuleReload();
        }

        private bool OnCanSwapBusinessRuleCheck(bool proxyReturn, AdjustableNozzleMagazine magazine)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        private bool OnSwapMagazinesBusinessRuleCheck(bool proxyReturn, AdjustableNozzleMagazine magazine)
        {
            BusinessRuleReload();
            return proxyReturn;
        }


        private void OnBusinessRuleCheckSetMagazineType()
        {
            BusinessRuleReload();
        }
        private void OnBusinessRuleCheckSetAssignedNozzleToMagazine()
        {
            BusinessRuleReload();
        }
        private void OnBusinessRuleCheckSetType()
        {
            BusinessRuleReload();
        }


        /// <summary>
        /// Asks the service to swap this magazine with the given one; a null magazine is passed as
        /// a null OID and is left to the server to handle.
        /// </summary>
        public bool SwapMagazines(AdjustableNozzleMagazine magazine)
        {
            try
            {
                // The OID is read before the transaction starts, so the magazine's OID is fetched
                // only once, not on every retry.
                var magazine_Long = magazine == null ? (Nullable<long>)null : magazine.OID_Long;
                bool bRet=false;
                bool tempBRet=false;
                using (var ts = new TransactionScope(SessionInstance))
                {
                    for (int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }
                            tempBRet=GetChannel().SwapMagazines_Long(OID_Long, ParentId_Long, ServerObjectId, magazine_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
                        catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
                    }
                    // If every retry fails, tempBRet keeps its initial false and the method
                    // reports that no swap happened instead of throwing.
                    bRet=tempBRet;
                    ts.Commit();
                }
                // The rule check runs after Commit and outside the transaction; it reloads
                // business rules and passes the service's result through unchanged.
                bRet=OnSwapMagazinesBusinessRuleCheck(bRet, magazine);
                return bRet;
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdjustableNozzleMagazine.SwapMagazines(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region Business Methods
        /// <summary>
        /// Places a nozzle type on a receptacle through the service. Either argument may be null
        /// and is sent as a null OID. No local state changes here; the new state reaches this proxy
        /// only through notifications or a reload.
        /// </summary>
        public void PutNozzleType(ReceptacleNC receptacleNC, NozzleType nozzleType)
        {
            try
            {
                var OID_Long_receptacleNC = receptacleNC == null ? (Nullable<long>)null : receptacleNC.OID_Long;
                var OID_Long_nozzleType = nozzleType == null ? (Nullable<long>)null : nozzleType.OID_Long;
                using (var ts = new TransactionScope(SessionInstance))
                {
                    for (int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }
                            GetChannel().PutNozzleType_Long(OID_Long, ParentId_Long, ServerObjectId, OID_Long_receptacleNC, OID_Long_nozzleType);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
                        catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
                    }
                    ts.Commit();
                }


                // The business-rule reload runs only after the transaction commits, so it sees the
                // committed change.
                OnPutNozzleTypeBusinessRuleCheck(receptacleNC, nozzleType);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdjustableNozzleMagazine.PutNozzleType(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        /// <summary>
        /// Queries the service for whether a swap with the given magazine is allowed. If the
        /// retries run out, the result is false.
        /// </summary>
        public bool CanSwap(AdjustableNozzleMagazine magazine)
        {
            try
            {
                var magazine_Long = magazine == null ? (Nullable<long>)null : magazine.OID_Long;
                bool bRet=false;
                bool tempBRet=false;
                using (var ts = new TransactionScope(SessionInstance))
                {
                    for (int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }
                            tempBRet=GetChannel().CanSwap_Long(OID_Long, ParentId_Long, ServerObjectId, magazine_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
                        catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance); }
                    }
                    bRet=tempBRet;
                    ts.Commit();
                }
                bRet=OnCanSwapBusinessRuleCheck(bRet, magazine);
                return bRet;
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdjustableNozzleMagazine.CanSwap(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        #endregion

        /// <summary>
        /// Tells the service that this object's association changed, passing _aid. ServerObjectId
        /// is sent in both the first and the third argument slot here.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AdjustableNozzleMagazine.OnUpdatedAssociation()" );

            // This call runs without a TransactionScope, unlike the property setters.
            for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    // Check for Vcp service
                    // Added check for IsInitializing to enable PurePlacementMachine working correctly in Offline Mode
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }

                    GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("AdjustableNozzleMagazine.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Resolves a channel from the session on each call, so every retry iteration asks
        /// SessionManager for a channel again.
        /// </summary>
        private IAdjustableNozzleMagazine GetChannel()
        {
            return SessionManager.GetChannel<IAdjustableNozzleMagazine>("IAdjustableNozzleMagazine", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #region Notifications

        /// <summary>
        /// Create notifications for the nozzle association go to the nozzle dictionary; all other
        /// associations go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId) notificationCreate.AID_Int;
            if (aid == AssociationId.AdjustableNozzleMagazine_m_spNozzles)
            {
                _fieldNozzles.ProcessCreateNotification(notificationCreate);
                return;
            }

            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// A deletion is offered to the nozzle dictionary first; the custom hook runs only if the
        /// dictionary did not claim the object.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Contained within a collection of this object?
            if (_fieldNozzles.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Processes the update notification for this object by forwarding the notifictaion
        /// to SessionINstance.
        /// This override is for performance reasons.
        /// </summary>
        /// <param name="notificationUpdate">The notification update object</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order, each with its own version, so a later packet for the
            // same property overrides an earlier one in the same notification.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;                              
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.AdjustableNozzleMagazine_Fixed:
                        // The value is unboxed directly as bool, so a packet whose NewValue is not
                        // a boxed bool throws InvalidCastException.
                        SetVersionAndUpdate(PropertyId.AdjustableNozzleMagazine_Fixed, version, ref _fieldFixed, (bool)packet.NewValue);
                        break;
                    case PropertyId.AdjustableNozzleMagazine_TypeRef:
                        // The type reference arrives as an OID; SetVersionAndUpdateReference
                        // receives the coupler together with the cached field so both stay in
                        // step.
                        SetVersionAndUpdateReference(PropertyId.AdjustableNozzleMagazine_TypeRef, version, ref _fieldType, _fieldTypeId, (long)packet.NewValue);
                        break;
                    default:
                        // Properties without a backing field here, such as MagazineTray and
                        // MagazineType, are handed to the custom hook.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Tries to find the object with the given OID in this hierarchical structure.
        /// </summary>
        /// <param name="nOid">Oid to find</param>
        /// <returns>The object reference if object was found, null otherwise</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens to long without loss and forwards; it exists only for
            // callers of the obsolete signature.
            return FindObject((long) nOid);
        }
        /// <summary>
        /// Tries to find the object with the given OID in this hierarchical structure.
        /// </summary>
        /// <param name="nOid">Oid to find</param>
        /// <returns>The object reference if object was found, null otherwise</returns>
        public override IObject FindObject(long nOid)
        {
            // objFound starts as null so the finally block can log "did not find" even when
            // InternalFindObject throws.
            IObject objFound = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AdjustableNozzleMagazine[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
                objFound = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdjustableNozzleMagazine.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This logs at default level on every call, not only when debug logging is
                // enabled, unlike the "Starting" entry.
                if (objFound != null) Logger.DoLog("AdjustableNozzleMagazine[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
                else Logger.DoLog("AdjustableNozzleMagazine[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }

            return objFound;
        }

        /// <summary>
        /// Searches for the given oid in the object structure and all children recursively
        /// regardless of whether they are contained in a collection or not.
        /// </summary>
        /// <remarks>
        /// There are slight differences between FindObject and FindObjectDeep. 
        /// There are sub-objects that are not contained in collections, but
        /// rather as simple object references. FindObject prevents recursive
        /// searching from happening in these kinds of objects.
        /// </remarks>
        /// <param name="nOid">The oid to search for</param>
        /// <returns>null if such an object cannot be found, or the object reference</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long) nOid);
        }
        /// <summary>
        /// Searches for the given oid in the object structure and all children recursively
        /// regardless of whether they are contained in a collection or not.
        /// </summary>
        /// <remarks>
        /// There are slight differences between FindObject and FindObjectDeep. 
        /// There are sub-objects that are not contained in collections, but
        /// rather as simple object references. FindObject prevents recursive
        /// searching from happening in these kinds of objects.
        /// </remarks>
        /// <param name="nOid">The oid to search for</param>
        /// <returns>null if such an object cannot be found, or the object reference</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject objFound = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AdjustableNozzleMagazine[{1}]:FindObjectDeep({0})", nOid, OID_Long);

            try
            {
                objFound = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdjustableNozzleMagazine.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objFound != null) Logger.DoLog("AdjustableNozzleMagazine[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
                else Logger.DoLog("AdjustableNozzleMagazine[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }

            return objFound;
        }

        /// <summary>
        /// Get the child server objects of this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">
        /// Specify true if you only wish to include those child
        /// objects which are currently loaded on this object.
        /// False will include all server objects contained by 
        /// this object, causing loading if required.
        /// </param>
        /// <param name="nHierarchyLevel">
        /// The nHierarchyLevel is used to control at which level we
        /// stopped searching for every found object.
        /// This is for performance reasons since searching the object
        /// tree for active server objects can take a very long time.
        /// Traverses collections of server objects contained by this
        /// object to determine if the collection should return true.
        /// </param>
        /// <param name="dictServerObjects">
        /// Dictionary use to store ServerObjectBase objects which are children
        /// of this object.
        /// </param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded
                                                  ,int nHierarchyLevel
                                                  ,Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try block, so a null dictionary throws without the
            // finally block that reads dictServerObjects.Count.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AdjustableNozzleMagazine[{2}]:GetChildServerObjects({0},{1})"
                            , bOnlyIncludeLoaded
                            , nHierarchyLevel
                            , OID_Long);

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdjustableNozzleMagazine.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count is that of the whole dictionary, which includes entries the caller
                // added before this call, not only children found here.
                Logger.DoLog("AdjustableNozzleMagazine[{2}]:GetChildServerObjects({0},{1}) returning {3} objects."
                            , bOnlyIncludeLoaded
                            , nHierarchyLevel
                            , OID_Long
                            , dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Returns a list of all objects that are composites of this object.
        /// This includes the object itself, as well as all contained objects
        /// that have the CompositionAggregation flag set on the association.
        /// </summary>
        /// <param name="childObjects">The List of found objects to add the objects to</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdjustableNozzleMagazine.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches for an object using its ServerObjectId.
        /// </summary>
        /// <param name="nServerObjectId">
        /// ServerObjectId to search for.
        /// </param>
        /// <returns>
        /// IObject if a server object with the specified ServerObjectId
        /// is found among the child objects. 
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long) nServerObjectId);
        }
        /// <summary>
        /// Searches for an object using its ServerObjectId.
        /// </summary>
        /// <param name="nServerObjectId">
        /// ServerObjectId to search for.
        /// </param>
        /// <returns>
        /// IObject if a server object with the specified ServerObjectId
        /// is found among the child objects. 
        /// </returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objFound = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AdjustableNozzleMagazine[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                objFound = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdjustableNozzleMagazine.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objFound != null) Logger.DoLog("AdjustableNozzleMagazine[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, OID_Long);
                else Logger.DoLog("AdjustableNozzleMagazine[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }

            return objFound;
        }

        /// <summary>
        /// Checks whether the given object is directly referenced by 
        /// this object, or an object hierarchically below this object.
        /// </summary>
        /// <param name="nOid">The oid of the object to find</param>
        /// <returns>true if this object references the requested object, false otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }
        /// <summary>
        /// Checks whether the given object is directly referenced by 
        /// this object, or an object hierarchically below this object.
        /// </summary>
        /// <param name="nOid">The oid of the object to find</param>
        /// <returns>true if this object references the requested object, false otherwise.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            var bResult = false;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AdjustableNozzleMagazine[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

            try
            {
                bResult = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdjustableNozzleMagazine.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("AdjustableNozzleMagazine[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID_Long);
            }

            return bResult;
        }

        /// <summary>
        /// Swaps the current value with the stored original and reads only the first UndoProperty
        /// of the operation. The old current value ends in objOriginalValue, but since that is a
        /// local variable it is not handed back to the operation.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty argument;
            PropertyId id;
            object objOriginalValue;
            argument = operation[0];
            id = argument.Id;
            objOriginalValue = argument.Value;
            switch (id)
            {
                case PropertyId.AdjustableNozzleMagazine_Fixed:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldFixed + "] Orig Value = [" + objOriginalValue + "].", "Undo");
                    
                    object objTempValue = _fieldFixed;
                    // The direct cast assumes the undo entry stores a boxed bool, as written by
                    // the Fixed setter's RollbackManager.Set.
                    _fieldFixed = (bool)objOriginalValue;
                    objOriginalValue = objTempValue;
            
                    break;
                }
                case PropertyId.AdjustableNozzleMagazine_TypeRef:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldType + "] Orig Value = [" + objOriginalValue + "].", "Undo");
                    
                    NozzleMagazineType objTempValue = _fieldType;
                    _fieldType = (NozzleMagazineType)objOriginalValue;
                    // The coupler must be reset together with the field; a null type is written as
                    // OID 0, the same encoding the Type setter uses for "no type".
                    if (_fieldType != null)
                        _fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
                    else
                        _fieldTypeId.SetOID(0, SessionInstance);
                    objOriginalValue = objTempValue;
            
                    break;
                }
                default:
    	        {
                    // Properties that are not backed by fields here are undone through the plugin
                    // hook, which returns the value to swap back.
                    objOriginalValue = OnCustomUndo(id, objOriginalValue);
    	            break;
    	        }
            }
        }

        /// <summary>
        /// Tries to find the object with the given OID in this hierarchical structure.
        /// </summary>
        /// <param name="nOid">Oid to find</param>
        /// <returns>The object reference if object was found, null otherwise</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long) nOid);                
        }
        /// <summary>
        /// Tries to find the object with the given OID in this hierarchical structure.
        /// </summary>
        /// <param name="nOid">Oid to find</param>
        /// <returns>The object reference if object was found, null otherwise</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Only this object and the nozzle dictionary are searched here. The Type reference
                // is searched only by InternalFindObjectDeep.
                if (OID_Long == nOid) 
                    return this;

                IObject foundObject = null;

                if (_fieldNozzles != null)
                {
                    // The dictionary proxy has an OID of its own and can itself be the match,
                    // before its entries are searched.
                    if (_fieldNozzles.OID_Long == nOid) 
                        return _fieldNozzles;
                    foundObject = ((InternalIObject)_fieldNozzles).InternalFindObject(nOid);
                    if (foundObject != null) 
                        return foundObject;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdjustableNozzleMagazine.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches for the given oid in the object structure and all children recursively
        /// regardless of whether they are contained in a collection or not.
        /// </summary>
        /// <remarks>
        /// There are slight differences between FindObject and FindObjectDeep. 
        /// There are sub-objects that are not contained in collections, but
        /// rather as simple object references. FindObject prevents recursive
        /// searching from happening in these kinds of objects.
        /// </remarks>
        /// <param name="nOid">The oid to search for</param>
        /// <returns>null if such an object cannot be found, or the object reference</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }
        /// <summary>
        /// Searches for the given oid in the object structure and all children recursively
        /// regardless of whether they are contained in a collection or not.
        /// </summary>
        /// <remarks>
        /// There are slight differences between FindObject and FindObjectDeep. 
        /// There are sub-objects that are not contained in collections, but
        /// rather as simple object references. FindObject prevents recursive
        /// searching from happening in these kinds of objects.
        /// </remarks>
        /// <param name="nOid">The oid to search for</param>
        /// <returns>null if such an object cannot be found, or the object reference</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject objFound = null;

                if (OID_Long == nOid) 
                    return this;

                if (_fieldNozzles != null)
                {
                    if (_fieldNozzles.OID_Long == nOid) 
                        return _fieldNozzles;
                    objFound = ((InternalIObject)_fieldNozzles).InternalFindObjectDeep(nOid);
                    if (objFound != null) return objFound;
                }
                // The deep search resolves the coupler into a NozzleMagazineType object when it is
                // still unresolved, so a search can load the type object as a side effect.
                if (_fieldType == null && _fieldTypeId.IsLoaded) _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleMagazineType>(SessionInstance, _fieldTypeId);
                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid) 
                        return _fieldType;
                    objFound = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
                    if (objFound != null) return objFound;
                }


                // Allow plugin to do any custom Finds
                objFound=OnInternalFindObjectDeep(nOid);
                return objFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdjustableNozzleMagazine.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches for an object using its ServerObjectId.
        /// </summary>
        /// <param name="nServerObjectId">
        /// ServerObjectId to search for.
        /// </param>
        /// <returns>
        /// IObject if a server object with the specified ServerObjectId
        /// is found among the child objects. 
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }
        /// <summary>
        /// Searches for an object using its ServerObjectId.
        /// </summary>
        /// <param name="nServerObjectId">
        /// ServerObjectId to search for.
        /// </param>
        /// <returns>
        /// IObject if a server object with the specified ServerObjectId
        /// is found among the child objects. 
        /// </returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject foundObject=null;

                // A server-object search never returns this object itself; it checks only the
                // nozzles and the coupled type.
                if (_fieldNozzles != null)
                {
                    foundObject=((InternalIObject)_fieldNozzles).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null) return foundObject;
                }
                // The type is matched by the coupler's OID, which is compared before _fieldType is
                // resolved, so no object is created for a type that does not match.
                if (_fieldTypeId.IsLoaded
                && _fieldTypeId.OID == nServerObjectId)
                {
                    if (_fieldType == null) _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleMagazineType>(SessionInstance, _fieldTypeId);
                    // This log line runs at default level and dereferences _fieldType, so it
                    // throws if the coupler cannot be resolved to an object.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
                    return _fieldType;
                }

                // Allow plugin to do any custom Finds
                foundObject=OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdjustableNozzleMagazine.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Get the child server objects of this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">
        /// Specify true if you only wish to include those child
        /// objects which are currently loaded on this object.
        /// False will include all server objects contained by 
        /// this object, causing loading if required.
        /// </param>
        /// <param name="nHierarchyLevel">
        /// The nHierarchyLevel is used to control at which level we
        /// stopped searching for every found object.
        /// This is for performance reasons since searching the object
        /// tree for active server objects can take very long time.
        /// Traverses collections of server objects contained by this
        /// object to determine if the collection should return true.
        /// </param>
        /// <param name="dictServerObjects">
        /// Dictionary use to store ServerObjectBase objects which are children
        /// of this object.
        /// </param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded
                                                          ,int nHierarchyLevel
                                                          ,Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before the descent, so children report a level one deeper
                // than the level this object received.
                nHierarchyLevel++;

                // Resource dictionaries are skipped, since their entries are shared and do not
                // belong to this object.
                if (_fieldNozzles != null && !_fieldNozzles.IsResourceObject)
                {
                    ((InternalIObject)_fieldNozzles).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); 
                }


                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdjustableNozzleMagazine.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns a list of all objects that are composites of this object.
        /// This includes the object itself, as well as all contained objects
        /// that have the CompositionAggregation flag set on the association.
        /// </summary>
        /// <param name="childObjects">The List of found objects to add the objects to</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // The object adds itself first, so the list is in parent-before-children order.
                childObjects.Add(this);

                // Named and resource nozzle dictionaries are excluded from the composite list,
                // since their entries are not owned by this object.
                if (_fieldNozzles != null && !_fieldNozzles.IsResourceObject && !_fieldNozzles.IsNamedObject)
                {
                    ((InternalIObject)_fieldNozzles).InternalGetChildSubObjects(childObjects);
                }


                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdjustableNozzleMagazine.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Checks whether the given object is directly referenced by 
        /// this object, or an object hierarchically below this object.
        /// </summary>
        /// <param name="nOid">The oid of the object to find</param>
        /// <returns>true if this object references the requested object, false otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }
        /// <summary>
        /// Checks whether the given object is directly referenced by 
        /// this object, or an object hierarchically below this object.
        /// </summary>
        /// <param name="nOid">The oid of the object to find</param>
        /// <returns>true if this object references the requested object, false otherwise.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {

                if (OID_Long == nOid) 
                    return true;

                if (_fieldNozzles != null)
                {
                    if (_fieldNozzles.OID_Long == nOid) 
                        return true;
                    if (((InternalIObject)_fieldNozzles).InternalIsReferencedInHierarchy(nOid)) return true;
                }
                // Unlike the deep search, this check does not resolve an unloaded coupler, so a
                // type that has not been resolved yet is never found.
                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid) 
                        return true;
                    if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid)) return true;
                }


                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdjustableNozzleMagazine.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;            
            }
        }
        #endregion

        #region Initialization
        /// <summary>
        /// This constructor initializes a new instance of the AdjustableNozzleMagazine class.
        /// Not intended for use by client code, since the server object will not recieve all
        /// the input data which it expects. Client code should instead use one of the Create
        /// methods of the appropriate CollectionType.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The constructor creates a server object for a no-output type (or transient type).
        /// It is not intended for public access, since the server object will not receive all
        /// the input data which it expects. Client code should instead use one of the Create
        /// methods of the appropriate CollectionType
        /// </para>
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdjustableNozzleMagazine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AdjustableNozzleMagazine()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AdjustableNozzleMagazine()" );

            // The parameterless create calls the service without a TransactionScope, unlike the
            // constructors that send initial data.
            for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    // Check for Vcp service
                    // Added check for IsInitializing to enable PurePlacementMachine working correctly in Offline Mode
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }

                    LoadData(GetChannel().Create());

                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("AdjustableNozzleMagazine(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// This constructor initializes a new instance of the AdjustableNozzleMagazine class.
        /// Not intended for use by client code, since the server object will not recieve all
        /// the input data which it expects. Client code should instead use one of the Create
        /// methods of the appropriate CollectionType.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The constructor creates a server object for a no-output type (or transient type).
        /// It is not intended for public access, since the server object will not receive all
        /// the input data which it expects. Client code should instead use one of the Create
        /// methods of the appropriate CollectionType
        /// </para>
        /// </remarks>
        /// <param name="session">
        /// The session connection to be used when calling the service proxies. 
        /// This is only required when the client is connected to more than one SPI adapter.
        /// </param>
        public AdjustableNozzleMagazine(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AdjustableNozzleMagazine()" );

            for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    // Check for Vcp service
                    // Added check for IsInitializing to enable PurePlacementMachine working correctly in Offline Mode
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }

                    LoadData(GetChannel().Create());

                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("AdjustableNozzleMagazine(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds a proxy from data already fetched. The parent is set with the first flag true
        /// here and false in the overload that takes an association id.
        /// </summary>
        internal AdjustableNozzleMagazine(Contracts.Data.Business.Objects.AdjustableNozzleMagazine data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
    
        }

        internal AdjustableNozzleMagazine(Contracts.Data.Business.Objects.AdjustableNozzleMagazine data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
    
        }

        /// <summary>
        /// Builds a proxy from a create notification. Pending updates are applied before the nozzle
        /// dictionary exists; nozzle changes must arrive as separate create notifications.
        /// </summary>
        internal AdjustableNozzleMagazine(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.AdjustableNozzleMagazine);

            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);

            // Holds one true flag per key token of the dictionary; the nozzle dictionary uses a
            // single long token.
            List<bool> markForNozzlesLongToken = new List<bool>();
            markForNozzlesLongToken.Add(true);

            _fieldNozzles = new DictionaryProxy<ReceptacleNC, NozzleLocation>(SessionInstance, this, AssociationId.AdjustableNozzleMagazine_m_spNozzles, false, markForNozzlesLongToken);
            _fieldNozzles.DictionaryAdding += OnNozzlesAdding;
            _fieldNozzles.DictionaryRemoving += OnNozzlesRemoving;
            _fieldNozzles.DictionaryClearing += OnNozzlesClearing;

            // IsLoaded is set without any service call, since the notification already carried the
            // state.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);

        }

        internal AdjustableNozzleMagazine(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.AdjustableNozzleMagazine);

            List<bool> markForNozzlesLongToken = new List<bool>();
            markForNozzlesLongToken.Add(true);

            _fieldNozzles = new DictionaryProxy<ReceptacleNC, NozzleLocation>(SessionInstance, this, AssociationId.AdjustableNozzleMagazine_m_spNozzles, false, markForNozzlesLongToken);
            _fieldNozzles.DictionaryAdding += OnNozzlesAdding;
            _fieldNozzles.DictionaryRemoving += OnNozzlesRemoving;
            _fieldNozzles.DictionaryClearing += OnNozzlesClearing;

            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Data of any other contract type is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var objData = data as Contracts.Data.Business.Objects.AdjustableNozzleMagazine;
            if (objData != null) LoadData(objData);
        }
        /// <summary>
        /// Copies a data contract into this proxy under LockObject, with IsLoaded held false for
        /// the whole update so readers can tell a half-loaded object. A resource object that is
        /// already loaded is never reloaded, since its content is shared through the static cache.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.AdjustableNozzleMagazine data)
        {
            lock (LockObject)
            {
                if (IsLoaded && IsResourceObject) return;

                Logger.DoLog("Loading AdjustableNozzleMagazine with OID: {0}", data.OID_Long);
                IsLoaded = false;

                // A negative OID that has an entry in MapOids is replaced by the mapped OID before
                // SetOid, so this proxy is keyed by the mapped value rather than the negative one
                // it arrived with.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Replace OID
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);
    
                // The object is registered in the newly-created cache on every load, including
                // reloads of an object that is already cached.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                _fieldFixed=data.Fixed;
                // Update basic collections
                if (_fieldNozzles == null)
                {
                    List<bool> markForNozzlesLongToken = new List<bool>();
                    markForNozzlesLongToken.Add(true);

                    // Resource objects get a dictionary without an association id and without the
                    // Adding, Removing and Clearing handlers, so changes to their nozzles are
                    // never sent to the service from here.
                    if (IsResourceObject)
                        _fieldNozzles = new DictionaryProxy<ReceptacleNC, NozzleLocation>(SessionInstance, this, false, markForNozzlesLongToken);
                    else
                    {
                        _fieldNozzles = new DictionaryProxy<ReceptacleNC, NozzleLocation>(SessionInstance, this, AssociationId.AdjustableNozzleMagazine_m_spNozzles, false, markForNozzlesLongToken);
                        _fieldNozzles.DictionaryAdding += OnNozzlesAdding;
                        _fieldNozzles.DictionaryRemoving += OnNozzlesRemoving;
                        _fieldNozzles.DictionaryClearing += OnNozzlesClearing;
                    }

                    // When the data carries no nozzle dictionary, a fresh proxy starts empty
                    // rather than failing.
                    if (data.Nozzles != null)
                    {
                        foreach (var keyValuePair in data.Nozzles)
                        {
                            var _key = keyValuePair.Key;
                            var key = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.ReceptacleNC, ReceptacleNC>(SessionInstance, _key, _fieldNozzles);
                            var _value = keyValuePair.Value;
                            var value = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.NozzleLocation, NozzleLocation>(SessionInstance, _value, _fieldNozzles, AssociationId.AdjustableNozzleMagazine_m_spNozzles, false);
                            // AddInternal fills the dictionary locally; it is used here instead of
                            // Add so that loading does not raise DictionaryAdding and call
                            // NozzlesAdd back on the server.
                            _fieldNozzles.AddInternal(key, value, -1L);
                        }
                    }

                }
                else
                {
                    // A null nozzle dictionary on a reload clears the local collection; a non-null
                    // one is merged, with new keys added and keys missing from the data removed.
                    if (data.Nozzles != null)
                    {
                        // The keys to remove are computed before the add loop, from the collection
                        // as it stood before this merge.
                        List<ReceptacleNC> itemsToRemove = CollectionHelper.GetItemsToBeRemoved<Contracts.Data.Business.Objects.ReceptacleNC, Contracts.Data.Business.Objects.NozzleLocation, ReceptacleNC, NozzleLocation>(ref _fieldNozzles, data.Nozzles);
                        foreach (var keyValuePair in data.Nozzles)
                        {
                            var _key = keyValuePair.Key;
                            var key = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.ReceptacleNC, ReceptacleNC>(SessionInstance, _key, _fieldNozzles);
                            var _value = keyValuePair.Value;
                            var value = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.NozzleLocation, NozzleLocation>(SessionInstance, _value, _fieldNozzles, AssociationId.AdjustableNozzleMagazine_m_spNozzles, false);
                            // A key that is already present is left alone, so an existing entry
                            // keeps its old NozzleLocation even when the data holds a different
                            // value for that key.
                            if (!(_fieldNozzles.ContainsKey(key))) _fieldNozzles.AddInternal(key, value, -1L);
                        }
                        foreach (var key in itemsToRemove)
                        {
                            _fieldNozzles.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        _fieldNozzles.ClearInternal();
                    }
                }
                    // Only the type's OID is stored; _fieldType is cleared so the next read of
                    // Type resolves the object again from the coupler, picking up a changed
                    // reference.
                    _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
                _fieldType = null;
                if (IsResourceObject) SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
    
                UpdateObjectType(ObjectType.AdjustableNozzleMagazine);

                // Plugin added callback
                OnLoadDataComplete(data);

                // IsLoaded is set back to true only after the plugin callback, so
                // OnLoadDataComplete still sees the object as loading.
                IsLoaded = true;
            }
        }
        #endregion

        /// <summary>
        /// This method retrieves data from the server not related
        /// to changes in this proxy and its server object.
        /// It must only be called from the upper level Reload().
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AdjustableNozzleMagazine.Reload()");

            for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    // Check for Vcp service
                    // Added check for IsInitializing to enable PurePlacementMachine working correctly in Offline Mode
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }

                    var objData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
    
                    LoadData(objData);

                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("AdjustableNozzleMagazine.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }


        /// <summary>
        /// Called by the event handler <see cref="DictionaryProxy.DictionaryAdding" /> on a collection of this class.
        /// </summary>
        /// <param name="sender">The collection calling this method.</param>
        /// <param name="args">Dictionary change arguments.</param>
        /// <returns>The oid of the object that was added, or -1, if nothing was added.</returns>
        private long OnNozzlesAdding(object sender, DictionaryChangeArgs args)
        {
            // The returned oid is always -1; the return value never carries the OID of the added
            // object.
            long oid = -1;

            using (var ts = new TransactionScope(SessionInstance))
            {
                // Both key and value are checked to belong to this session before anything goes to
                // the server, so objects from another adapter session are rejected.
                ValidateObjectSessionInstances(args.Key);
                ValidateObjectSessionInstances(args.Value);
                GetChannel().NozzlesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((ReceptacleNC)args.Key).OID_Long, ((NozzleLocation)args.Value).OID_Long);
                ts.Commit();
            }
            return oid;
        }

        /// <summary>
        /// Called by the event handler <see cref="DictionaryProxy.DictionaryRemoving" /> on a collection of this class.
        /// </summary>
        /// <param name="sender">The collection calling this method.</param>
        /// <param name="args">Dictionary change arguments.</param>
        /// <returns>The oid of the object that was removed, or -1, if nothing was removed.</returns>
        private long OnNozzlesRemoving(object sender, DictionaryChangeArgs args)
        {
            long oid = -1;

            // Removal sends only the key's OID; the server finds the entry by the receptacle.
            using (var ts = new TransactionScope(SessionInstance))
            {
                GetChannel().NozzlesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, ((ReceptacleNC)args.Key).OID_Long);
                ts.Commit();
            }
            return oid;
        }

        /// <summary>
        /// Called by the event handler <see cref="DictionaryProxy.DictionaryClearing" /> on a collection of this class.
        /// </summary>
        /// <param name="sender">The collection calling this method.</param>
        /// <param name="args">Dictionary change arguments.</param>
        /// <returns>The oid of the object that was removed, or -1, if nothing was removed.</returns>
        private long OnNozzlesClearing(object sender, DictionaryChangeArgs args)
        {
            long oid = -1;

            using (var ts = new TransactionScope(SessionInstance))
            {
                GetChannel().NozzlesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                ts.Commit();
            }
            return oid;
        }



        /// <summary>
        /// Link to existing nozzles in a nozzle changer.
        /// </summary>
        /// <remarks>
        /// <para>Link to existing nozzles in a nozzle changer.</para>
        /// </remarks>
        [Documentation("Link to existing nozzles in a nozzle changer.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ReceptacleNC", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject, PropertyId.NozzleCollection_Token1)]
        [CollectionType("NozzleLocation", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.NozzleCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<ReceptacleNC, NozzleLocation> Nozzles
        {
            get
            {
                return _fieldNozzles;
            }
        }


        /// <summary>
        /// <para>If True, the current feeder/nozzle magazine will not be re-positioned during subsequent optimizations.
        /// Default: False.</para>
        /// </summary>
        /// <remarks>
        /// <para>Fieldname: m_bFixed</para>
        /// <para>Backer type: System.Boolean;</para>
        /// <para>If True, the current feeder/nozzle magazine will not be re-positioned during subsequent optimizations.
        /// Default: False.</para>
        /// </remarks>	
        [Documentation("If True, the current feeder/nozzle magazine will not be re-positioned during subsequent optimizations. Default: False.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(false)]
        public bool Fixed
        {
            get
            {
                return _fieldFixed;
            }
            set 
            {

                // Setting the same value returns before any service call, so it creates no undo
                // entry and no transaction.
                if (_fieldFixed.Equals(value)) return;

                using (var ts = new TransactionScope(SessionInstance))
                {
                    for (int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }
                            // Order matters: the server is updated first, then the old value is
                            // recorded for rollback, then the field changes. If the call fails,
                            // the field and the undo log stay untouched.
                            GetChannel().set_Fixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldFixed, PropertyId.AdjustableNozzleMagazine_Fixed, this);
                            _fieldFixed = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AdjustableNozzleMagazine:bool Fixed: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }


        /// <summary>
        /// <para>Get the Magazine Tray number (starting from 1) in the NozzleChanger</para>
        /// </summary>
        /// <remarks>
        /// <para>Fieldname: m_nTray</para>
        /// <para>Backer type: System.Int32;</para>
        /// <para>Get the Magazine Tray number (starting from 1) in the NozzleChanger</para>
        /// </remarks>	
        [Documentation("Get the Magazine Tray number (starting from 1) in the NozzleChanger")]
        [Model(false)]
        [DefaultValue(1)]
        public int MagazineTray
        {
            get
            {
                // Each read goes to the service with no caching. If every retry fails, 0 is
                // returned, although the documented tray numbers start from 1.
                int retVal = 0;
                for (int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }
                        retVal = GetChannel().get_MagazineTray_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("AdjustableNozzleMagazine:int MagazineTray: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return retVal;
            }
        }


        /// <summary>
        /// <para>Get the Magazine Type</para>
        /// </summary>
        /// <remarks>
        /// <para>Fieldname: m_sMagazineType</para>
        /// <para>Backer type: System.String;</para>
        /// <para>Get the Magazine Type</para>
        /// </remarks>	
        [Documentation("Get the Magazine Type")]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
        [Lookup("NozzleSortList")]
        [Model(false)]
        [DefaultValue("")]
        public string MagazineType
        {
            get
            {
                // If the retries run out, null is returned instead of the empty-string default.
                string retVal = null;
                for (int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }
                        retVal = GetChannel().get_MagazineType_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("AdjustableNozzleMagazine:string MagazineType: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return retVal;
            }
            set 
            {
                // Unlike Fixed, this setter does not compare against the current value and records
                // no undo entry, since there is no local field.
                using (var ts = new TransactionScope(SessionInstance))
                {
                    for (int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }
                            GetChannel().set_MagazineType_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AdjustableNozzleMagazine:string MagazineType: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
                // The rule reload runs after every set, including a set that leaves the value
                // unchanged.
                OnBusinessRuleCheckSetMagazineType();

            }
        }


        /// <remarks>
        /// <para>Fieldname: m_NozzleSortList</para>
        /// <para>Backer type: System.Collections.ArrayList;</para>
        /// </remarks>	
        [Model(false)]
        public ArrayList NozzleSortList
        {
            get
            {
                ArrayList retVal = null;
                for (int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }
                        retVal = GetChannel().get_NozzleSortList_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("AdjustableNozzleMagazine:System.Collections.ArrayList NozzleSortList: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return retVal;
            }
        }


        /// <summary>
        /// Specify the NozzleType for all the Receptacles. Intended to be used when the NozzlePerReceptacle property is false.
        /// </summary>
        /// <remarks>
        /// <para>Specify the NozzleType for all the Receptacles. Intended to be used when the NozzlePerReceptacle property is false.</para>
        /// <para>Fieldname: m_spAssignedNozzleToMagazine</para>
        /// <para>Backer type: Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleType;</para>
        /// </remarks>	
        [Documentation("Specify the NozzleType for all the Receptacles. Intended to be used when the NozzlePerReceptacle property is false.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [Model(false)]
        [DefaultValue(null)]
        public NozzleType AssignedNozzleToMagazine
        {
            get
            {
                NozzleType retVal = null;
                for (int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }
                        var objData = GetChannel().get_AssignedNozzleToMagazineNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                        if (objData != null)
                            retVal = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.NozzleType, NozzleType>(SessionInstance, objData);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("AdjustableNozzleMagazine:ProxyBiz.NozzleType AssignedNozzleToMagazine: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return retVal;
            }
            set 
            {
                // The current value is read from the server, one extra round trip, so the
                // no-change check compares against server state.
                var currentValue = AssignedNozzleToMagazine;
                if ((currentValue != null && currentValue.Equals(value)) || (currentValue == null && value == null)) return;
                ValidateObjectSessionInstances(value);

                using (var ts = new TransactionScope(SessionInstance))
                {
                    for (int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }
                            // A non-null value is sent by reference OID; null goes through a
                            // different service operation that takes the value itself.
                            if (value != null)
                                GetChannel().set_AssignedNozzleToMagazineRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                            else
                                GetChannel().set_AssignedNozzleToMagazine_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AdjustableNozzleMagazine:ProxyBiz.NozzleType AssignedNozzleToMagazine: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
                OnBusinessRuleCheckSetAssignedNozzleToMagazine();

            }
        }


        /// <remarks>
        /// <para>Fieldname: m_bFixedEmpty</para>
        /// <para>Backer type: System.Boolean;</para>
        /// </remarks>	
        [Model(false)]
        public bool FixedEmpty
        {
            get
            {
                bool retVal = false;
                for (int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }
                        retVal = GetChannel().get_FixedEmpty_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("AdjustableNozzleMagazine:bool FixedEmpty: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return retVal;
            }
        }


        /// <remarks>
        /// <para>Fieldname: m_bInvalid</para>
        /// <para>Backer type: System.Boolean;</para>
        /// </remarks>	
        [Model(false)]
        public bool Invalid
        {
            get
            {
                bool retVal = false;
                for (int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }
                        retVal = GetChannel().get_Invalid_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("AdjustableNozzleMagazine:bool Invalid: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return retVal;
            }
        }


        /// <summary>
        /// Use Type object property to maintain a connection to a 'type' object, which generally defined physical attributes of an object (e.g., INozzleType for Nozzle) as it exists at the time the link is established (e.g., static copy).
        /// </summary>
        /// <remarks>
        /// <para>Link to corresponding type or signature in case respectively 
        /// the informations are type independent.</para>
        /// <para>Fieldname: m_spType</para>
        /// <para>Backer type: Couple to Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleMagazineType;</para>
        /// <para>If type is deleted, <see langword="null" /> is returned.</para>
        /// <para>Use Type object property to maintain a connection to a 'type' 
        /// object, which generally defined physical attributes of an object 
        /// (e.g., INozzleType for Nozzle) as it exists at the time the link 
        /// is established (e.g., static copy).</para>
        /// </remarks>	
        [Documentation("Use Type object property to maintain a connection to a 'type' object, which generally defined physical attributes of an object (e.g., INozzleType for Nozzle) as it exists at the time the link is established (e.g., static copy).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        [DefaultValue(null)]
        public NozzleMagazineType Type
        {
            get
            {
                try
                {
                    if (_fieldType == null && _fieldTypeId.IsLoaded) _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleMagazineType>(SessionInstance, _fieldTypeId);
                    return _fieldType;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("AdjustableNozzleMagazine:ProxyBiz.NozzleMagazineType Type: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set 
            {

                // An equal type, or null while no type is coupled, returns early. A null value
                // while the coupler is loaded still goes through, so it clears the type.
                if ((_fieldType != null && _fieldType.Equals(value)) || (!_fieldTypeId.IsLoaded && value == null)) return;
                ValidateObjectSessionInstances(value);

                using (var ts = new TransactionScope(SessionInstance))
                {
                    for (int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }
                            if (value != null)
                            {
                                GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                // The coupler gets the new OID before RollbackManager records the
                                // old object, so the undo entry holds the previous
                                // NozzleMagazineType and not its OID.
                                _fieldTypeId.SetOID(value.OID_Long, SessionInstance);
                                RollbackManager.Set(_fieldType, PropertyId.AdjustableNozzleMagazine_TypeRef, this);
                                _fieldType = value;

                            }
                            else
                            {
                                GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                // OID 0 in the coupler is how "no type" is stored, matching the
                                // Undo path.
                                _fieldTypeId.SetOID(0, SessionInstance);
                                RollbackManager.Set(_fieldType, PropertyId.AdjustableNozzleMagazine_TypeRef, this);
                                _fieldType = null;
                            }
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AdjustableNozzleMagazine:ProxyBiz.NozzleMagazineType Type: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
                // The rule reload happens after Commit, outside the transaction.
                OnBusinessRuleCheckSetType();

            }
        }

        #region IDeserializationCallback Members

        /// <summary>
        /// Implements IDeserializationCallback.OnDeserialization()
        /// This method will be called once per object during deserialization of the object
        /// graph, immediately following the deserialization of the object.
        /// Since we don't want to deserialize with a Session object, it will be null when this
        /// happens, so we have to change it into our own static one.
        /// We also need this opportunity to add this object to the appropriate place in the
        /// ObjectCache if it's a static object.
        /// </summary>
        /// <param name="sender">The object to act as the sender.</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The serialized graph carries no session, so the initializing session is put in
            // before any cache registration.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // A resource object goes back into the static cache so later lookups by OID find this
            // deserialized instance.
            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            // Parent links are rebuilt after the session is in place, since the restore may rely
            // on it.
            SetParentsAfterDeserialization();
        }

        #endregion IDeserializationCallback Members
    }



}
