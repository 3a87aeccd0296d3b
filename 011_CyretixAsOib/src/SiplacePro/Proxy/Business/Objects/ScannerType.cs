/*
 * Client-side proxy for a scanner type record that is fetched over a service channel and held in a
 * session's object cache. Constructors either build an empty local instance or load one by OID, by
 * path or from a data contract, and every path ends in LoadData. LoadData copies three scanner
 * settings into read-only fields and registers the instance in the session cache. Service calls in
 * Load and Reload sit in retry loops driven by a counter shared with ReliableChannelHelper. The
 * public lookup and traversal overrides wrap their Internal counterparts with logging and rethrow
 * any exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Net.Sockets;
using System.ServiceModel;
using System.Runtime.Serialization;
using Cyretix;
using Cyretix.As.Oib.Common.Proxy.Logging;

// system proxies
using Cyretix.As.Oib.SiplacePro.Proxy.Auxiliary;
using Cyretix.As.Oib.SiplacePro.Proxy.Modelling;
using Cyretix.As.Oib.SiplacePro.Proxy.Modelling.Support;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Validators;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Validation;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helper;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.EventArgs;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ContractTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <MetaDataID>{E86F3C00-1CA2-4330-96D3-8F7D1D77A91B}</MetaDataID>
    [Serializable]
    public sealed class ScannerType : StaticObjectBase, IProxy, IUndo, IDeserializationCallback
    {
        #region IDeserializationCallback Members

        /// <summary>
        /// Runs after the whole serialized graph has been rebuilt, so the session and parent links
        /// can be restored here rather than during field-by-field deserialization.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            //store session for this object
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            //this call absolutely needed!!
            if (_session != null && IsResourceObject)
            {
                // Adds the object to the static-object cache under its OID, not the named-object
                // cache that LoadData uses. This happens only when a session was found and the
                // object is a resource object.
                _session.ObjectCache.AddStaticObject(OID, this);
            }
            // Parent links are restored last, after the session and cache entry are set, so the
            // restore step sees the object already in its session.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Constructors & Destructor
        /// <MetaDataID>{66d39766-27bf-4c99-a82b-5ad54dfd33b3}</MetaDataID>
        public ScannerType()
            : base()
        {
            // A locally constructed instance gets no session and no server data, so it is flagged
            // as loaded straight away and its fields keep their initializer defaults.
            IsLoaded = true;
        }

        /// <MetaDataID>{99eb47bc-92ec-4419-b9f1-fbb29c9ca8f9}</MetaDataID>
        internal ScannerType(int nOid, Session session)
            : base(session)
        {
			// Blocks until the service returns the data, or until the retry loop gives up or
			// rethrows.
			Load(nOid);
        }

        internal ScannerType(string strPath, Session session)
            : base(session)
        {
			// Loads by path instead of by OID; the OID then comes from the returned data.
			Load(strPath);
        }

        /// <MetaDataID>{1FCE0041-5008-4651-94E0-046DB42E1FF4}</MetaDataID>
        internal ScannerType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType data, Session session)
            : base(session)
        {
            // Builds the proxy from data the caller already holds, so no service call is made.
            LoadData(data);
        }

        /// <MetaDataID>{DB76C28C-FAAA-4C5D-BD5D-1E5F93CF0E45}</MetaDataID>
        internal ScannerType(ContractTypes.NamedObjectBase data, Session session)
            : base(session)
        {
            // The cast throws InvalidCastException if the contract object is any other
            // NamedObjectBase subtype.
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType)data);
        }

        #endregion

        #region Load
        private void Load(int nOid)
        {
            // Retry counter handed by reference to ReliableChannelHelper, which is what moves the
            // loop toward its limit.
            int counter = 0;
            // Ends on a successful load, on an exception other than a communication or socket
            // error, or once counter reaches the session's retry limit. In that last case the
            // method returns with the object still unloaded.
            while (counter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // While the service is marked dead and the session is not initializing, each
                    // pass only probes the service. The load is tried on a later pass, after the
                    // probe has had a chance to mark it alive again.
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                    else
                    {
                        // Fetches the data and loads it in one step. The alive flag is set only
                        // after LoadData completes without throwing.
                        LoadData(GetChannel().LoadNi( nOid ));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex)
                {
                    // Communication and socket failures go to the shared handler and the loop
                    // repeats. Any other exception is logged and rethrown at once without
                    // retrying.
                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex,SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex,SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("ScannerType.Load(int nOid): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        private void Load(string strPath)
        {
           // Same retry pattern as Load(int), but no alive check runs first: every pass calls the
           // service directly.
           int counter = 0;
            while (counter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
					LoadData(GetChannel().LoadNi(strPath));
					SessionInstance.IsServiceAlive = true;
					break;
                }
                catch (CommunicationException ex)
                {
					ReliableChannelHelper.HandleCommunicationError(ref counter, ex,SessionInstance);
					// The continue makes no difference, since the loop body ends here anyway.
					continue;
                }
                catch (SocketException ex)
                {
					ReliableChannelHelper.HandleCommunicationError(ref counter, ex,SessionInstance);
					continue;
                }
				catch (Exception exception)
                {
                    Logger.DoLog("ScannerType.Load(string strPath): Got exception!", Logger.LogLevel.Error, exception);
					throw;
                }
            }
        }
        #endregion

        #region LoadData

        internal override void LoadDataFromBase(ContractTypes.ObjectBase data)
        {
            // The as-cast turns null or any other contract type into a silent no-op instead of an
            // exception.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType derivedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType;
            if (derivedData != null)
                LoadData(derivedData);
        }

        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType data)
        {

            // Loading holds LockObject, so two loads on the same instance do not interleave field
            // writes and cache registration.
            lock (LockObject)
            {
                Logger.DoLog("Loading ScannerType with OID: {0}", data.OID);
                // Once an instance is loaded and counts as a resource object, incoming data is
                // dropped. That includes data fetched by Reload.
                if (IsLoaded && IsResourceObject)
		           return; // nothing to do!
                // Cleared while the load runs and set again only at the end. If any step below
                // throws, the object stays marked as not loaded.
                IsLoaded = false;

                // A negative OID is looked up in the session's MapOids. For example, if MapOids
                // maps -3 to 1207, the incoming data's OID is changed to 1207. A negative OID
                // without an entry stays as it is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // The OID is set before base.LoadData and before the cache registration below, so
                // both see the final, possibly remapped, id.
                SetOid(data.OID);

                base.LoadData(data);
                // The three scanner settings are copied only here. Their properties have no
                // setters, so the values can change only by loading new data.
                _fieldVerificationDataRequired = data.VerificationDataRequired;
                _fieldMaxBarcodesPerComponents = data.MaxBarcodesPerComponents;
                _fieldMaxBarcodesLength = data.MaxBarcodesLength;
                SetAsResourceObject();
                // Registers the instance in the named-object cache under the OID set above.
                SessionInstance.ObjectCache.AddNamedObject(OID, this);
                UpdateObjectType(ObjectType.ScannerType);
                // Hook for post-load work, run before IsLoaded is set back to true.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }

        }

        #endregion

        #region Reload
        /// <MetaDataID>{6d0f7dba-d4bf-4731-ab17-a07234addb75}</MetaDataID>
        public override void Reload()
        {
            // Same retry and alive-check loop as Load(int), reusing the OID the object already
            // holds.
            int counter = 0;
            while (counter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                    else
                    {
						// The fresh data goes through LoadData, so the early-return rule there
						// applies to reloaded data as well.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType loadedData = GetChannel().LoadNi(OID);
						LoadData(loadedData);
						SessionInstance.IsServiceAlive = true;
						break;
                    }
                }
                catch (CommunicationException ex)
                {
					ReliableChannelHelper.HandleCommunicationError(ref counter, ex,SessionInstance);
                }
                catch (SocketException ex)
                {
					ReliableChannelHelper.HandleCommunicationError(ref counter, ex,SessionInstance);
                }
				catch (Exception exception)
                {
                    Logger.DoLog("ScannerType.Reload(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
                }
            }
        }
        #endregion // Reload

        #region Methods

        // Attributes

        [System.ComponentModel.DefaultValue(false)]
        [Documentation("When working with a barcode scanner for traceability purposes, this flag indicates whether barcode information should to be downloaded from SIPLACE Pro to placement machines in the line. Default: False")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool VerificationDataRequired { get { return _fieldVerificationDataRequired; } }

        /// <summary>
        /// Range and default here are attribute metadata only; the getter returns the stored field
        /// without checking it.
        /// </summary>
        [RangeValue(1, 100)]

        [System.ComponentModel.DefaultValue(6)]
        [Documentation("Maximum count of barcodes per component this scanner type can handle.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int MaxBarcodesPerComponents { get { return _fieldMaxBarcodesPerComponents; } }

        #endregion // Methods

        /// <summary>
        /// SessionManager is asked for the channel by contract name on every call. The channel
        /// therefore always belongs to the object's current session.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IScannerType GetChannel()
        {
            // The name string and the generic type both identify the IScannerType contract that
            // the channel is requested for.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IScannerType>("IScannerType", SessionInstance);
        }

        /// <summary>
        /// Hands out the raw service channel, the same one the Load and Reload paths use.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Logging wrapper around InternalFindObject. The finally block logs even when an exception
        /// is thrown; item is still null then, so the log reports that nothing was found.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject item = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString() );
            try
            {
                item = InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ScannerType.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The found type is logged at any log level, while the start message above is
                // written only when debug logging is enabled.
                if (item != null)
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, item.GetType().Name, ToString() );
                else
                    Logger.DoLog("{1}.FindObject({0}) did not find Object",  nOid, ToString());
            }
            return item;
        }

        /// <summary>
        /// Same logging wrapper as FindObject, around InternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject item = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString() );
            try
            {
                item = InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ScannerType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (item != null)
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, item.GetType().Name, ToString() );
                else
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object",  nOid, ToString());
            }
            return item;
        }

        // Over rode the baseclass implementation just for logging
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try block, because the finally block reads
            // dictServerObjects.Count and would otherwise throw there.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString() );
            try
            {
                // The Internal method adds nothing for this class, so the dictionary comes back
                // exactly as the caller passed it in.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ScannerType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The count covers every entry in the dictionary, including those the caller added
                // before this call.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count );
            }
        }

        // Over rode the baseclass implementation just for logging
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Rejects a null list up front instead of passing it to the Internal method.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ScannerType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject, with the same finally behaviour as
        /// FindObject.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject item = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString() );
            try
            {
                item = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ScannerType.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (item != null)
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, item.GetType().Name, ToString() );
                else
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object",  nServerObjectId, ToString());
            }
            return item;
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy. If that call throws, the finally
        /// block still logs, reporting false.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool isReferenced = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString() );
            try
            {
                isReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ScannerType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, ToString() );
            }
            return isReferenced;
        }

        /// <summary>
        /// Only the first property of the operation is handled. Its stored value is passed through
        /// OnCustomUndo and the result is written back into that UndoProperty; no field of this
        /// object is changed here.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty prop = operation[0];
            PropertyId prop2 = prop.Id;
            object value = prop.Value;
            PropertyId id = prop2;

            value = OnCustomUndo(prop2, value);

            prop.Value = value;
        }

    /// <MetaDataID>{0F5976B3-AC6A-4f4f-9445-46F804E1E328}</MetaDataID>
    public override IObject InternalFindObject(int nOid)
    {
        try
        {
            // A match on this object's own OID ends the search before any sub-objects are checked.
            if (OID == nOid)
            {
                return this;
            }

            // Otherwise the search moves on to the sub-object lookup; a null result means no
            // match.
            return InternalFindSubObject(nOid);
        }
        catch (Exception exception)
        {
            Logger.DoLog("ScannerType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
        }
    }

    /// <MetaDataID>{ddfc3b0e-ff03-426e-87b9-cf830e6e2e6d}</MetaDataID>
    public override IObject InternalFindObjectDeep(int nOid)
    {
        try
        {
            IObject result = null;

            // The deep search also checks the object itself first, then hands off to
            // OnInternalFindObjectDeep.
            if (OID == nOid)
            {
                return this;
            }

            result = OnInternalFindObjectDeep(nOid);
            return result;
        }
        catch (Exception exception)
        {
            Logger.DoLog("ScannerType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
        }
    }

    /// <MetaDataID>{19d24cfa-c6c6-4cd2-94b8-84a14708f0b1}</MetaDataID>
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
        try
        {
            IObject result = null;

            // Compares the server object id with this object's OID, so the same number serves as
            // both ids here.
            if (OID == nServerObjectId)
            {
                return this;
            }

            // Otherwise the search goes to the server-object hook; its result, null or not, is
            // returned unchanged.
            result = OnInternalFindServerObject(nServerObjectId);
            return result;
        }
        catch (Exception exception)
        {
            Logger.DoLog("ScannerType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
        }
    }

    /// <MetaDataID>{bd46de4d-bab2-4390-b696-309ebd53e964}</MetaDataID>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
    }

    /// <MetaDataID>{9E2643D4-9E6F-4182-B7B9-D7B03BC5CAB6}</MetaDataID>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
    }

    /// <MetaDataID>{3d02cd17-4ad0-451f-bc2f-3b27c83b7226}</MetaDataID>
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
        try
        {
            // An object counts as referenced in its own hierarchy when the OID is its own.
            if (OID == nOid)
            {
                return true;
            }

            // For any other OID, the answer comes from the hierarchy hook.
            return OnInternalIsReferencedInHierarchy(nOid);
        }
        catch (Exception exception)
        {
            Logger.DoLog("ScannerType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
        }
    }
    #region Attributes



    /// <summary>
    /// Metadata gives a range of 1 to 100 and a default of 40; the getter does no range check.
    /// </summary>
    [RangeValue(1, 100)]

    [System.ComponentModel.DefaultValue(40)]
    [Documentation("Maximum length of a barcode this scanner type can handle.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int MaxBarcodesLength { get { return _fieldMaxBarcodesLength; } }
    #endregion // Attributes

        #region Private and Protected Fields

			    /// <summary>
			    /// The initial values match the DefaultValue attributes (false, 6, 40). They stay
			    /// in effect only for instances built without server data, since LoadData
			    /// overwrites all three.
			    /// </summary>
			    private bool _fieldVerificationDataRequired = false;
			    private int _fieldMaxBarcodesPerComponents = 6;
			    private int _fieldMaxBarcodesLength = 40;
        #endregion // Private and Protected Fields

    }
}
