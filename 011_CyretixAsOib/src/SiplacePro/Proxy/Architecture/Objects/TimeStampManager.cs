using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Helper;
using Cyretix.As.Oib.Common.ReliableChannel;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Helper;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Properties;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using TimeStampManagerData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.TimeStampManager;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{ /// <summary>
    /// Provides access to the TimeStampManager.
    /// </summary>
    [Serializable]
    public sealed class TimeStampManager: NamedObjectBase, IProxy
    {
        #region ctors
        /// <summary>
        /// Only the session is kept, through the base constructor. The data contract supplies
        /// nothing this proxy stores.
        /// </summary>
        internal TimeStampManager(Session session, TimeStampManagerData data)
            : base(session)
        {
            LoadData(data);
        }
         #endregion

        #region LoadData methods
        internal override void LoadDataFromBase(ObjectBaseData data)
        {
            // Nothing to do here
        }

        private void LoadData(TimeStampManagerData data)
        {
        }
        #endregion

        #region Architecture
        /// <summary>
        /// There is no cached state to refresh.
        /// </summary>
        public override void Reload()
        {
        }

        #endregion Architecture

        #region Object-specific Access methods

        /// <summary>
        ///  Finds an object in the cached object tree.
        ///  If the object is not found, null is returned.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override IObject FindObject(int nOid)
        {
            IObject foundObject = null;
            // Only the start entry depends on the debug level. The result entry in the finally is
            // always written.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }

            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TimeStampManager:FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
            finally
            {
                // The finally also runs when the search throws. foundObject is then still null, so
                // a 'did not find' entry is written after the error entry.
                if (foundObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }
            return foundObject;
        }


        /// <summary>
        ///  Finds an object in the cached object tree. Also tries to find objects in the containers of the local timestamp manager.
        ///  If the object is not found, null is returned.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }

            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TimeStampManager:FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }
            return foundObject;
        }


        /// <summary>
        /// Fills a container with all objects of an hierarchy branch with the key = identifier and the value = Hierarchy Level.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">true = only include already loaded objects, ignore objects with existing identifiers, but not loaded; false = (1) load identifiers if not present and (2) also include the pure identifiers into the container</param>
        /// <param name="nHierarchyLevel">The upper limit (included) for the number or rel's to follow along the hierarchy. -1 = no limit</param>
        /// <param name="dictServerObjects">the dictionary to be filled. Server objects will be included directly, identities will be queried</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try so that the finally block, which reads
            // dictServerObjects.Count, can't fail on null.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TimeStampManager:GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The dictionary is never cleared, so this count includes any entries the caller
                // put in before the call. This manager adds none.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(),
                    dictServerObjects.Count);
            }

        }


        /// <summary>
        /// Fills the list with sub objects of your object.
        /// </summary>
        /// <param name="childObjects">The list to be filled</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TimeStampManager:GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }


        /// <summary>
        /// Finds an object using its Object ID.
        /// </summary>
        /// <param name="nServerObjectId">Server Object ID</param>
        /// <returns>returns null if nothing was found</returns>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }

            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TimeStampManager:FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }
            return foundObject;

        }


        /// <summary>
        /// Checks a local object hierarchy for existence of objects with the given ID. This only works on already loaded objects, without any server communication.
        /// </summary>
        /// <param name="nOid">ServerObjectID to find</param>
        /// <returns>true if the object exists, false otherwise. If the reference to the object is incomplete, false is returned without further notice.</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bRetVal = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            }

            try
            {
                bRetVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TimeStampManager:IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, this.ToString());
            }
            return bRetVal;
        }


        public void StartTracking(Identity identity)
        {

            // identity.OID is read before ExecuteDelegateVoid runs, so a null identity throws
            // NullReferenceException outside any retry handling.
            ReliableChannelHelper.ExecuteDelegateVoid<int?>(this, SessionInstance, GetChannel().StartTracking,
                identity.OID);
        }
        public void StopTracking(Identity identity)
        {

            ReliableChannelHelper.ExecuteDelegateVoid<int?>(this, SessionInstance, GetChannel().StopTracking,
                identity.OID);
        }
        public double GetTrackedTimeStamps(Identity identity, out double dTimeStampBegin)
        {

            double dTimestamp = 0;
            // The out value must be set before the loop, because the loop may end without any call
            // succeeding.
            dTimeStampBegin = 0;
            int countRetryAttempts = 0;
            // The loop ends only on success, on a rethrown exception, or when the error handler,
            // which receives the counter by reference, raises it to MaxNumberOfRetryAttempts. If
            // the limit is zero or less, the call is never made and 0 is returned with
            // dTimeStampBegin 0.
            while (countRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // The break is reached only after the call returns. An exception skips it, so
                    // the same request is sent again on the next pass.
                    dTimestamp = GetChannel().GetTrackedTimeStamps(identity.OID, out dTimeStampBegin);
                    break;
                }
                catch (CommunicationException comEx)
                {
                    // Only CommunicationException and SocketException reach the retry handling.
                    // Every other exception is logged and rethrown on the first attempt.
                    ReliableChannelHelper.HandleCommunicationError(ref countRetryAttempts, comEx, SessionInstance);
                }
                catch (SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref countRetryAttempts, sockEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TimeStampManager:GetTrackedTimeStamps(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            return dTimestamp;
        }

        public double GetObjectWithTimeStamp(Identity identity, out ServerObjectBase serverObject)
        {

            double dTimestamp = 0;
            serverObject = null;
            int countRetryAttempts = 0;
            while (countRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    int serverObjectId;
                    // Reading the timestamp and resolving the object share one try block. A
                    // communication failure in either step repeats both, so the timestamp and the
                    // object always come from the same attempt.
                    dTimestamp = GetChannel().GetObjectWithTimeStamp(identity.OID, out serverObjectId);
                    // If the session returns something that is not a ServerObjectBase, the
                    // InvalidCastException goes to the general catch and is rethrown without a
                    // retry.
                    serverObject = (ServerObjectBase) SessionInstance.GetObject(serverObjectId);
                    break;
                }
                catch (CommunicationException comEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref countRetryAttempts, comEx, SessionInstance);
                }
                catch (SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref countRetryAttempts, sockEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TimeStampManager:GetObjectWithTimeStamp(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            return dTimestamp;
        }
		
        [Obsolete("Please use method GetTimeStamps2 instead")]
        public Dictionary<Identity, double> GetTimeStamps(IObject[] identitiesOrObjects)
        {
            // Keys come back as integer ids and are turned into Identity objects for the caller.
            Dictionary<int, double> dictTimestamps = ReliableChannelHelper.ExecuteDelegate(this, SessionInstance,
                GetChannel().GetTimeStamps, Conversion.ToDataContract(identitiesOrObjects));

            return Conversion.ToProxy(dictTimestamps, SessionInstance);
        }

        public Dictionary<IObject, double> GetTimeStamps2(List<IObject> identitiesOrObjects)
        {
            // The list is converted to a dictionary contract before sending, and the reply is
            // mapped back to IObject keys.
            Dictionary<int, KeyValuePair<double, int>> dictTimestamps = ReliableChannelHelper.ExecuteDelegate(this, SessionInstance,
                GetChannel().GetTimeStamps2_Int, Conversion.ToDataContractDict(identitiesOrObjects));

            return Conversion.ToProxyDict(dictTimestamps, SessionInstance);
        }

        [Obsolete("Please use method GetObjectWithSpecifiedTimeStamps2 instead.")]
        public Dictionary<Identity, double> GetObjectWithSpecifiedTimeStamps(Identity identity, ObjectType[] nObjectTypes,
                                                                    bool bPropagateRecursively, out ServerObjectBase serverObject)
        {
            // The result starts empty, so if no attempt succeeds an empty mapping is converted
            // instead of null.
            Dictionary<int, double> dictTimestamps = new Dictionary<int, double>();
            serverObject = null;
            int countRetryAttempts = 0;
            while (countRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    int serverObjectId;
                    // The object types are converted again on each attempt, because the conversion
                    // sits inside the retry loop.
                    dictTimestamps = GetChannel().GetObjectWithSpecifiedTimeStamps_Int(identity.OID, Conversion.ToDataContractList(nObjectTypes),
                        bPropagateRecursively, out serverObjectId);
                    serverObject = (ServerObjectBase) SessionInstance.GetObject(serverObjectId);
                    break;
                }
                catch (CommunicationException comEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref countRetryAttempts, comEx, SessionInstance);
                }
                catch (SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref countRetryAttempts, sockEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TimeStampManager:GetObjectWithSpecifiedTimeStamps(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            return Conversion.ToProxy(dictTimestamps, SessionInstance);
        }

        /// <summary>
        /// Uses the server's third variant of this call. The obsolete overloads call the first and
        /// second variants.
        /// </summary>
        public Dictionary<IObject, double> GetObjectWithSpecifiedTimeStamps2(Identity identity, ObjectType[] nObjectTypes,
                                                                    bool bPropagateRecursively, out ServerObjectBase serverObject)
        {
            // Each server value pairs the timestamp with an int, and the keys are converted to
            // IObject instead of Identity.
            Dictionary<int, KeyValuePair<double, int>> dictTimestamps = new Dictionary<int, KeyValuePair<double, int>>();
            serverObject = null;
            int countRetryAttempts = 0;
            while (countRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    int serverObjectId;
                    dictTimestamps = GetChannel().GetObjectWithSpecifiedTimeStamps3_Int(identity.OID, Conversion.ToDataContractList(nObjectTypes),
                        bPropagateRecursively, out serverObjectId);
                    serverObject = (ServerObjectBase) SessionInstance.GetObject(serverObjectId);
                    break;
                }
                catch (CommunicationException comEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref countRetryAttempts, comEx, SessionInstance);
                }
                catch (SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref countRetryAttempts, sockEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TimeStampManager:GetObjectWithSpecifiedTimeStamps(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            return Conversion.ToProxyDict(dictTimestamps, SessionInstance);
        }

        [Obsolete("Please use method GetObjectWithSpecifiedTimeStamps2 instead.")]
        public Dictionary<Identity, double> GetObjectWithSpecifiedTimeStamps(Identity identity, ObjectType[] nObjectTypes,
                                                                    bool bPropagateRecursively, bool bUseOid, out ServerObjectBase serverObject)
        {
            Dictionary<int, double> dictTimestamps = new Dictionary<int, double>();
            serverObject = null;

            int countRetryAttempts = 0;
            while (countRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    int serverObjectId;
                    // bUseOid is passed to the server unchanged. This is the only overload that
                    // sends it.
                    dictTimestamps = GetChannel().GetObjectWithSpecifiedTimeStamps2_Int(identity.OID, Conversion.ToDataContractList(nObjectTypes),
                        bPropagateRecursively, bUseOid, out serverObjectId);
                    serverObject = (ServerObjectBase) SessionInstance.GetObject(serverObjectId);
                    break;
                }
                catch (CommunicationException comEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref countRetryAttempts, comEx, SessionInstance);
                }
                catch (SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref countRetryAttempts, sockEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TimeStampManager:GetObjectWithSpecifiedTimeStamps(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            return Conversion.ToProxy(dictTimestamps, SessionInstance);
        }
        
        /// <summary>
        /// Asks the server on every call, and no result is cached.
        /// </summary>
        public bool IsTracking()
        {
            return ReliableChannelHelper.ExecuteDelegate(this, SessionInstance, GetChannel().IsTracking);
        }

        public MemoryStream GetRequestStream()
        {
            return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().GetRequestStream);
        }
        #endregion Object-specific methods

        #region Private methods
        private ITimeStampManager GetChannel()
        {
            // A channel is requested on every call, so each retry attempt uses whatever channel
            // the session manager hands out at that moment.
            return SessionManager.GetChannel<ITimeStampManager>("ITimeStampManager", SessionInstance);
        }
        #endregion Private methods


        #region Internal hierarchy handling methods


        /// <summary>
        /// Finds an object in the cached object tree.
        /// If the object is not found, null is returned.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override IObject InternalFindObject(int nOid)
        {
            // This manager has no children, so only its own OID can match. InternalFindObjectDeep
            // and InternalFindServerObject behave the same way.
            if (OID == nOid)
            {
                return this;
            }
            return null;
        }


        /// <summary>
        /// Finds an object in the cached object tree. Also tries to find objects in the containers of the local timestamp manager.
        /// If the object is not found, null is returned.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            if (OID == nOid)
            {
                return this;
            }
            return null;
        }


        /// <summary>
        /// Finds an object using its Object ID.
        /// </summary>
        /// <param name="nServerObjectId">Server Object ID</param>
        /// <returns>returns null if nothing was found</returns>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // The server object id is compared with this object's OID.
            if (OID == nServerObjectId)
            {
                return this;
            }
            return null;
        }


        /// <summary>
        /// Fills a container with all objects of an hierarchy branch with the key = identifier and the value = Hierarchy Level.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">true = only include already loaded objects, ignore objects with existing identifiers, but not loaded; false = (1) load identifiers if not present and (2) also include the pure identifiers into the container</param>
        /// <param name="nHierarchyLevel">The upper limit (included) for the number or rel's to follow along the hierarchy. -1 = no limit</param>
        /// <param name="dictServerObjects">the dictionary to be filled. Server objects will be included directly, identities will be queried</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Nothing to do
        }


        /// <summary>
        /// Fills the list with sub objects of your object.
        /// </summary>
        /// <param name="childObjects">The list to be filled</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // Nothing to do
        }


        /// <summary>
        /// Checks a local object hierarchy for existence of objects with the given ID. This only works on already loaded objects, without any server communication.
        /// </summary>
        /// <param name="nOid">ServerObjectID to find</param>
        /// <returns>true if the object exists, false otherwise. If the reference to the object is incomplete, false is returned without further notice.</returns>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {   // check the current 'destination' object
                if (OID == nOid)
                {
                    return true;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TimeStampManager:InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

		/// <summary>
		/// Gives callers the bare channel for this contract. Calls made through it bypass the retry
		/// handling in this class.
		/// </summary>
		object IProxy.GetProxy()
        {
            return GetChannel();
        }
#endregion Internal hierarchy handling methods
    }
}
