/*
 * Provides the client-side proxy object for the remote time stamp manager service. It holds no
 * child objects, so the find and hierarchy overrides match only its own OID. The public wrappers
 * around them add logging and rethrow any exception. Remote calls obtain an ITimeStampManager
 * channel through GetChannel. Calls with a plain result go through ReliableChannelHelper under
 * LockObject. Calls with out parameters run their own retry loop under the session's lock, passing
 * communication and socket errors to ReliableChannelHelper.HandleCommunicationError. Identities
 * and object types are turned into data contracts by Conversion before a call, and results are
 * turned back into proxy objects afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

using ObjectType = Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Utilities = Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// Please have a look at the notes section of the class Session.
    /// </summary>
    [Serializable]
    public sealed class TimeStampManager : NamedObjectBase, IProxy
    {
        #region Constructors/Deinitializer

        internal TimeStampManager(Session session)
            : base(session)
        {
        }

        #endregion

        /// <summary>
        /// The proxy keeps no server-side data of its own, so there is nothing to copy from the
        /// data contract.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
        }

        /// <summary>
        /// With no loaded state there is nothing to refresh.
        /// </summary>
        public override void Reload()
        {
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening from int to long never overflows, so every int OID reaches the long
            // overload unchanged; the same holds for the other int overloads here.
            return FindObject(Convert.ToInt64(nOid));
        }
        /// <summary>
        /// Delegates to InternalFindObject, which matches only this object's own OID. The finally
        /// block logs the outcome on every path. Because obj stays null when the lookup throws, a
        /// failed call is also logged as not found before the exception is rethrown.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject obj = default(IObject);
            // The start message is written only when debug logging is enabled, but the result
            // message in finally is always written.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this);
            try
            {
                obj = InternalFindObject(nOid);
                return obj;
            }
            catch (Exception e)
            {
                Logger.DoLog("TimeStampManager:FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (obj != null)
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}",
                                 nOid, obj.GetType().Name, this);
                else
                    Logger.DoLog("{1}.FindObject({0}) did not find Object",
                                 nOid, this);
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep(Convert.ToInt64(nOid));
        }
        /// <summary>
        /// Same pattern as FindObject. Deep and shallow lookups give the same answer here, because
        /// the proxy has no children to descend into.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject obj = default(IObject);
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this);
            try
            {
                obj = InternalFindObjectDeep(nOid);
                return obj;
            }
            catch (Exception e)
            {
                Logger.DoLog("TimeStampManager:FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (obj != null)
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}",
                                 nOid, obj.GetType().Name, this);
                else
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object",
                                 nOid, this);
            }
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check sits outside the try so that the finally log can safely read
            // dictServerObjects.Count.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this);
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("TimeStampManager:GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Count covers the whole dictionary, including any entries the caller added before
                // the call. Since the internal method adds nothing, this equals the incoming
                // count.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this, dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Validated before the try so an argument error is not logged as an internal
            // exception.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("TimeStampManager:GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject(Convert.ToInt64(nServerObjectId));
        }
        /// <summary>
        /// Server object lookup follows the same rule: a hit only when the id equals this object's
        /// OID, otherwise null.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject obj = default(IObject);
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this);
            try
            {
                obj = InternalFindServerObject(nServerObjectId);
                return obj;
            }
            catch (Exception e)
            {
                Logger.DoLog("TimeStampManager:FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (obj != null)
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}",
                                 nServerObjectId, obj.GetType().Name, this);
                else
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object",
                                 nServerObjectId, this);
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy(Convert.ToInt64(nOid));
        }
        /// <summary>
        /// ret stays false when the internal check throws, so the finally log reports false for
        /// failed calls as well.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool ret = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this);
            try
            {
                ret = InternalIsReferencedInHierarchy(nOid);
                return ret;
            }
            catch (Exception e)
            {
                Logger.DoLog("TimeStampManager:IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}",
                             nOid, ret, this);
            }
        }

        /// <summary>
        /// identity.OID_Long is read before the remote call, so a null identity throws
        /// NullReferenceException locally. The GetChannel() in the method group is evaluated once,
        /// which binds the delegate to that channel instance for the ExecuteDelegateVoid call.
        /// </summary>
        public void StartTracking(Identity identity)
        {
            using (new Utilities.Log4NetRuntimeContextScope("StartTracking"))
                lock (LockObject)
                ReliableChannelHelper.ExecuteDelegateVoid<long?>(this, SessionInstance, GetChannel().StartTracking_Long, identity.OID_Long);
        }

        /// <summary>
        /// Mirrors StartTracking, with the same lock, the same delegate binding and the same null
        /// behaviour for identity.
        /// </summary>
        public void StopTracking(Identity identity)
        {
            using (new Utilities.Log4NetRuntimeContextScope("StopTracking"))
                lock (LockObject)
                ReliableChannelHelper.ExecuteDelegateVoid<long?>(this, SessionInstance, GetChannel().StopTracking_Long, identity.OID_Long);
        }

        /// <summary>
        /// Returns the end time stamp and passes the begin time stamp out. The out parameter forces
        /// a hand-written retry loop instead of ReliableChannelHelper.ExecuteDelegate. Both values
        /// start at 0. If the loop ends without a successful call and the error handler has not
        /// thrown, the caller receives 0 for both.
        /// </summary>
        public double GetTrackedTimeStamps(Identity identity, out double dTimeStampBegin)
        {
            using (new Utilities.Log4NetRuntimeContextScope("GetTrackedTimeStamps"))
            {
                double dTimeStampEnd = 0;
                dTimeStampBegin = 0;

                // BEGIN LOCK
                int iRetryCounter = 0;

                lock (_session.LockObject)
                {
                    // The loop exits on success through break, on any other exception through
                    // rethrow, or when iRetryCounter reaches MaxNumberOfRetryAttempts. The counter
                    // is passed by ref to HandleCommunicationError, which is the only place it can
                    // change.
                    while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // GetChannel is called inside the try on every attempt, so each retry
                            // asks SessionManager for the channel again instead of reusing the one
                            // from the failed attempt.
                            dTimeStampEnd = GetChannel().GetTrackedTimeStamps_Long(identity.OID_Long, out dTimeStampBegin);
                            break;
                        }
                            // Outer Exception catches taken from 
                            // "WCF Multi-Layer Services Development with Entity Framework"
                        catch (CommunicationException exCom)
                        {
                            // CommunicationException and SocketException go to the shared handler
                            // with the running retry count. Every other exception is logged and
                            // rethrown at once, ending the loop.
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter, exCom, SessionInstance);
                        }
                        catch (SocketException exCom)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter, exCom, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("TimeStampManager:GetTrackedTimeStamps(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                // END LOCK
                return dTimeStampEnd;
            }
        }

        /// <summary>
        /// The remote call returns the end time stamp plus the OID of the object. The OID is
        /// resolved through the session, and serverObject stays null unless an attempt succeeds. If
        /// resolving the OID or the cast fails with a non-communication exception, the whole call
        /// is logged and rethrown.
        /// </summary>
        public double GetObjectWithTimeStamp(Identity identity, out ServerObjectBase serverObject)
        {
            using (new Utilities.Log4NetRuntimeContextScope("GetObjectWithTimeStamp"))
            {
                double dTimeStampEnd = 0;
                serverObject = null;

                // BEGIN LOCK
                int iRetryCounter = 0;
                lock (_session.LockObject)
                {
                    while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            long oid;

                            dTimeStampEnd = GetChannel().GetObjectWithTimeStamp_Long(identity.OID_Long, out oid);
                            // A null result from GetObject passes the cast and stays null. A
                            // non-null object of another type throws InvalidCastException, which
                            // is caught below, logged and rethrown.
                            serverObject = (ServerObjectBase)SessionInstance.GetObject(oid);
                            break;
                        }
                            // Outer Exception catches taken from 
                            // "WCF Multi-Layer Services Development with Entity Framework"
                        catch (CommunicationException exCom)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter, exCom, SessionInstance);
                        }
                        catch (SocketException exCom)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter, exCom, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("TimeStampManager:GetObjectWithTimeStamp(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                // END LOCK

                return dTimeStampEnd;
            }
        }

        [Obsolete("Please use method GetTimeStamps2 instead")]
        public Dictionary<Identity, double> GetTimeStamps(IObject[] identitiesOrObjects)
        {
            // The identities or objects are converted to a data contract, the service returns time
            // stamps keyed by long OIDs, and Conversion.ToProxy maps them back to Identity keys
            // within the session.
            using (new Utilities.Log4NetRuntimeContextScope("GetTimeStamps"))
                lock (LockObject)
                return Conversion.ToProxy(ReliableChannelHelper.ExecuteDelegate(this, SessionInstance, GetChannel().GetTimeStamps_Long, Conversion.ToDataContract(identitiesOrObjects)), SessionInstance);
        }

        /// <summary>
        /// Same flow as GetTimeStamps, but with the list and dictionary converters, so the result
        /// is keyed by IObject instead of Identity.
        /// </summary>
        public Dictionary<IObject, double> GetTimeStamps2(List<IObject> identitiesOrObjects)
        {
            using (new Utilities.Log4NetRuntimeContextScope("GetTimeStamps2"))
                lock (LockObject)
            {
                return Conversion.ToProxyDict(
                    ReliableChannelHelper.ExecuteDelegate(this, SessionInstance, GetChannel().GetTimeStamps2_Int_Long,
                        Conversion.ToDataContractDict(identitiesOrObjects)), SessionInstance);
            }
        }

        /// <summary>
        /// Please note that the serverObject is not guaranteed to be registered in SiplacePICommon.Database.
        /// Bad news for using the object return value directly:
        /// This is a snapshot version. Registered acutally for returned value, not for children.
        /// </summary>
        [Obsolete("Please use method GetObjectWithSpecifiedTimeStamps2 instead.")]
        public Dictionary<Identity, double> GetObjectWithSpecifiedTimeStamps(Identity identity, ObjectType[] nObjectTypes, bool bPropagateRecursively, out ServerObjectBase serverObject)
        {
            // Initialized to an empty dictionary so that, if no attempt succeeds and the handler
            // does not throw, Conversion.ToProxy still receives a dictionary rather than null.
            using (new Utilities.Log4NetRuntimeContextScope("GetObjectWithSpecifiedTimeStamps"))
            {
                Dictionary<long, double> dictTimeStamps = new Dictionary<long, double>();
                serverObject = null;

                // BEGIN LOCK
                int iRetryCounter = 0;
                lock (_session.LockObject)
                {
                    while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            long oid;
                            // nObjectTypes is converted afresh on each attempt because the
                            // conversion sits inside the retry loop together with the remote call.
                            dictTimeStamps = GetChannel().GetObjectWithSpecifiedTimeStamps_Int_Long(identity.OID_Long, Conversion.ToDataContractList(nObjectTypes),
                                                                                               bPropagateRecursively, out oid);
                            // The root object is resolved only after the time stamp dictionary has
                            // arrived, so a failure here repeats the remote call on the next retry
                            // when it is a communication error.
                            serverObject = (ServerObjectBase)SessionInstance.GetObject(oid);
                            break;
                        }
                            // Outer Exception catches taken from 
                            // "WCF Multi-Layer Services Development with Entity Framework"
                        catch (CommunicationException exCom)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter, exCom, SessionInstance);
                        }
                        catch (SocketException exCom)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter, exCom, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("TimeStampManager:GetObjectWithSpecifiedTimeStamps(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                // END LOCK
                return Conversion.ToProxy(dictTimeStamps, SessionInstance);
            }
        }

        /// <summary>
        /// Please note that the serverObject is not guaranteed to be registered in SiplacePICommon.Database.
        /// Bad news for using the object return value directly:
        /// This is a snapshot version. Registered acutally for returned value, not for children.
        /// </summary>
        public Dictionary<IObject, double> GetObjectWithSpecifiedTimeStamps2(Identity identity, ObjectType[] nObjectTypes, bool bPropagateRecursively, out ServerObjectBase serverObject)
        {
            // Uses the service operation with the 3 suffix, whose values pair a double with an
            // int. Conversion.ToProxyDict turns them into a dictionary keyed by IObject. Locking,
            // retrying and the null or empty defaults work as in the other out-parameter methods.
            using (new Utilities.Log4NetRuntimeContextScope("GetObjectWithSpecifiedTimeStamps2"))
            {
                // Starts empty for the same reason as in the older overload:
                // Conversion.ToProxyDict always gets a dictionary, even if every attempt failed.
                Dictionary<long, KeyValuePair<double, int>> dictTimeStamps = new Dictionary<long, KeyValuePair<double, int>>();
                serverObject = null;

                // BEGIN LOCK
                int iRetryCounter = 0;
                lock (_session.LockObject)
                {
                    while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            long oid;
                            dictTimeStamps = GetChannel()
                                .GetObjectWithSpecifiedTimeStamps3_Int_Long(identity.OID_Long,
                                                                       Conversion.ToDataContractList(nObjectTypes),
                                                                       bPropagateRecursively, out oid);
                            serverObject = (ServerObjectBase)SessionInstance.GetObject(oid);
                            break;
                        }
                            // Outer Exception catches taken from 
                            // "WCF Multi-Layer Services Development with Entity Framework"
                        catch (CommunicationException exCom)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter, exCom, SessionInstance);
                        }
                        catch (SocketException exCom)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter, exCom, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("TimeStampManager:GetObjectWithSpecifiedTimeStamps(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                // END LOCK
                return Conversion.ToProxyDict(dictTimeStamps, SessionInstance);
            }
        }

        /// <summary>
        /// Observes the object specified by "identity" and its children which match the types specified in "types".
        /// Returns the timestamps of the observed objects. Return also the time stamp (if bReturnTimeStamps is true).
        /// If the observed object is created in decendent hierarchy of returned object,
        /// it is ignored. Only object deletion is relevant.
        /// serverObject is not guaranteed to be registered in SiplacePICommon.Database.
        /// Bad news for using the object return value directly:
        /// This is a snapshot version. Registered acutally for returned value, not for children
        /// </summary>
        [Obsolete("Please use method GetObjectWithSpecifiedTimeStamps2 instead.")]
        public Dictionary<Identity, double> GetObjectWithSpecifiedTimeStamps(Identity identity, ObjectType[] nObjectTypes, bool bPropagateRecursively, bool bUseOid, out ServerObjectBase serverObject)
        {
            // Differs from the four-parameter overload only in passing bUseOid to the service
            // operation with the 2 suffix. The returned dictionary and serverObject are handled
            // the same way.
            using (new Utilities.Log4NetRuntimeContextScope("GetObjectWithSpecifiedTimeStamps"))
            {
                Dictionary<long, double> dictTimeStamps = new Dictionary<long, double>();
                serverObject = null;

                // BEGIN LOCK
                int iRetryCounter = 0;
                lock (_session.LockObject)
                {
                    while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            long oid;
                            // bUseOid is forwarded unchanged; the proxy itself does not interpret
                            // it.
                            dictTimeStamps = GetChannel()
                                .GetObjectWithSpecifiedTimeStamps2_Int_Long(identity.OID_Long, Conversion.ToDataContractList(nObjectTypes),
                                                                       bPropagateRecursively, bUseOid, out oid);
                            serverObject = (ServerObjectBase)SessionInstance.GetObject(oid);
                            break;
                        }
                            // Outer Exception catches taken from 
                            // "WCF Multi-Layer Services Development with Entity Framework"
                        catch (CommunicationException exCom)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter, exCom, SessionInstance);
                        }
                        catch (SocketException exCom)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter, exCom, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("TimeStampManager:GetObjectWithSpecifiedTimeStamps(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                // END LOCK
                return Conversion.ToProxy(dictTimeStamps, SessionInstance);
            }
        }

        /// <summary>
        /// Asks the service directly, because the proxy keeps no local tracking flag that
        /// StartTracking or StopTracking would update.
        /// </summary>
        public bool IsTracking()
        {
            using (new Utilities.Log4NetRuntimeContextScope("IsTracking"))
                lock (LockObject)
                return ReliableChannelHelper.ExecuteDelegate(this, SessionInstance, GetChannel().IsTracking);
        }

        /// <summary>
        /// Passes _session rather than SessionInstance to ReliableChannelHelper; the MemoryStream
        /// is returned to the caller as produced by the service call.
        /// </summary>
        public MemoryStream GetRequestStream()
        {
            using (new Utilities.Log4NetRuntimeContextScope("GetRequestStream"))
                lock (LockObject)
                    return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().GetRequestStream);
        }

        /// <summary>
        /// Every remote call goes through here, so the channel used is always the one
        /// SessionManager currently holds for this session under the ITimeStampManager key.
        /// </summary>
        private ITimeStampManager GetChannel()
        {
            return SessionManager.GetChannel<ITimeStampManager>("ITimeStampManager", SessionInstance);
        }

        #region Protected Methods

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject(Convert.ToInt64(nOid));
        }
        /// <summary>
        /// Matches by identity only. For example, if OID_Long is 42, then 42 returns this object
        /// and 43 returns null, since there are no children to search.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            if (OID_Long == nOid)
                return this;

            // No other chance.
            return null;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep(Convert.ToInt64(nOid));
        }
        public override IObject InternalFindObjectDeep(long nOid)
        {
            if (OID_Long == nOid)
                return this;

            // Not forund so far... do as in InternalFindObject
            return null;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject(Convert.ToInt64(nServerObjectId));
        }
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            if (OID_Long == nServerObjectId)
                return this;

            // ServerObject must not have an object child -> although the interface provides a list of child objects.
            return null;
        }

        /// <summary>
        /// Leaves dictServerObjects unchanged because the proxy has no child server objects.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Drop of... no child server objects
        }

        /// <summary>
        /// Leaves childObjects unchanged for the same reason.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // Drop of... no child objects
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy(Convert.ToInt64(nOid));
        }
        /// <summary>
        /// True only for this object's own OID. With OID_Long equal to 42, 42 gives true and any
        /// other value gives false.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return true;

                return false;
            }
            catch (Exception e)
            {
                Logger.DoLog("TimeStampManager:InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion

        #region IProxy Members

        /// <summary>
        /// Exposes the raw service channel through IProxy, with no lock or retry around it, so
        /// callers using it bypass the wrappers above.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion
    }
}
