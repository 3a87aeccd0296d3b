/*
 * Acts as a client proxy for a job on a remote service. Public constructors have the service
 * create a job, and internal ones load an existing one; both routes end in LoadData. LoadData runs
 * under LockObject: it copies scalars, points three Coupler fields at referenced objects and
 * creates or re-syncs four collection proxies. Their change events call handlers that forward each
 * edit through the IJob channel. Most remote calls share one retry loop driven by
 * ReliableChannelHelper, and most setters write remotely first, then record the old value with
 * RollbackManager for IUndo.Undo. Notifications, searches and child walks cover the same fields in
 * one order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// This class represents a producible job for Siplace SMT-machines with an assigned line setup, containing the recipes and component counts for all boards.
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class Job : ServerObjectBase,
                                                IReferableNamedObject,
                                                IObject,
                                                IDeserializationCallback,
                                                IProxy,
                                                IUndo
    {
        /// <summary>Contains the recipes.</summary>
        private ListProxy<RecipeElement> _fieldRecipes;
        /// <summary>Contains the loaded Setup.</summary>
        private Setup _fieldSetup;
        /// <summary>Contains the component max setup counts.</summary>
        private DictionaryProxy<Component, ComponentMaxSetupCount> _fieldCompMaxSetupCounts;
        /// <summary>Contains the loaded Inventory.</summary>
        private Inventory _fieldInventory;
        /// <summary>Contains the loaded restrictions.</summary>
        private OptRestrictions _fieldRestriction;
        /// <summary>Contains the comments.</summary>
        private DictionaryProxy<int, string> _fieldComments;
        /// <summary>Contains the line control download settings.</summary>
        private int _fieldLineControlDownloadSettings;
        /// <summary>Contains the external links.</summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;
        
        /// <summary>
        /// This property is used to get the object as NamedObjectBase. It will always return itself.
        /// </summary>
        [Model(false)]
        public NamedObjectBase AsNamedObjectBase
        {
            // Returning this works because Job inherits NamedObjectBase through ServerObjectBase.
            // Callers get the very same instance seen through the base type; no wrapper or new
            // object is made, so changes through either view affect one object.
            get { return this; }
        }
        
        /// <summary>Handler for the deserialization callback.</summary>
        /// <remarks>.NET/CLR only.</remarks>
        /// <exclude/>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // A deserialized instance has no session yet, so the session reserved for
            // deserialization is attached first. The cache registration below reads _session and
            // would be skipped if this step were missing or came after it.
            SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are put into the session cache here, as static objects keyed
            // by OID_Long. Other jobs are not registered by this callback, and nothing is
            // registered when no session could be attached.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(this.OID_Long, this);
            }
            // Parent links are restored last, once the session and any cache entry are in place,
            // so the restore already sees this object as attached.
            SetParentsAfterDeserialization();
        }
        
        /// <summary>References Setup. This is a coupled object.</summary>
        private readonly Architecture.Objects.Coupler _fieldSetupId = new Architecture.Objects.Coupler();
        /// <summary>Contains the optimizer ID.</summary>
        private string _fieldOptimizerID = "";
        /// <summary>Contains the optimization date.</summary>
        private DateTime _fieldOptDate;
        /// <summary>References Inventory. This is a coupled object.</summary>
        private readonly Architecture.Objects.Coupler _fieldInventoryId = new Architecture.Objects.Coupler();
        /// <summary>References OptRestrictions. This is a coupled object.</summary>
        private readonly Architecture.Objects.Coupler _fieldRestrictionId = new Architecture.Objects.Coupler();
        
        /// <summary>
        /// <para>Deprecated Constructor. This constructor only works when connecting to one SPI adapter. Please use Job(ProxyArch.Session session) if you are connecting to more than one adapter.</para>
        /// <para>Creates a new job in the temporary job folder.</para>
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Job(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Job(
        ) {
            // Obsolete constructor: no session is passed to the base, so SessionInstance is
            // whatever the base class supplies without one. The whole create-and-load runs inside
            // a TransactionScope. Commit is reached only after the retry loop ends, and if an
            // exception leaves the using block the scope is disposed without Commit.
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
            {
            // Counter shared with ReliableChannelHelper by ref. This code never increments it
            // itself, so the helpers decide how many attempts are spent before the loop condition
            // fails.
            int retryCountDown = 0;
            // The loop ends either through break after a successful call or when the counter, as
            // changed by the helpers, reaches MaxNumberOfRetryAttempts.
            while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
            {
            try {
                // While the session marks the service as down and is not initializing, the remote
                // call is skipped: ForceCheckAlive gets the counter and continue re-tests the loop
                // condition. During initialization the call is attempted even if the service is
                // marked down.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                    continue;
                }
            long nRefOid;
            // The parent is the session's temporary folder for the Job server type. Its OID is
            // read on every attempt inside the try, so a communication failure while fetching it
            // is caught and retried like a failure of the create call itself.
            nRefOid = SessionInstance.GetTempFolder(ObjectServerType.Job).OID_Long;
                // The service creates the job under that folder and returns its data contract;
                // nothing in this proxy, not even the OID, is set until LoadData runs on it.
                Contracts.Data.Business.Objects.Job data = GetChannel().CreateFromFolder_Long(nRefOid);
                // LoadData fills the OID, fields and collection proxies and registers this
                // instance in the session cache, so after this line the object is usable.
                LoadData(data);
                // A successful round trip marks the service alive again, so later calls do not
                // take the ForceCheckAlive branch while the flag stays true.
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (System.ServiceModel.CommunicationException commException)
            {
                // Communication failures are not rethrown; the helper updates the counter and the
                // loop tries again while the counter is still below the limit.
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
                // Socket failures take the same path as communication failures, sharing the same
                // counter.
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
            }
            catch (Exception e)
            {
                // Any other exception is logged and rethrown with throw;, keeping its original
                // stack trace, and leaves the transaction scope uncommitted.
                Logger.DoLog("Job(): Got exception!", Logger.LogLevel.Error, e); throw;
            }
            }
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// <para>Deprecated Constructor. This constructor only works when connecting to one SPI adapter. Please use Job(ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.</para>
        /// <para>Creates a new job in the given folder.</para>
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use JobProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Job(
            Folder folder
        ) {
            // Obsolete folder variant: same retry and transaction pattern as the parameterless
            // constructor, but the parent OID comes from the caller's folder instead of the
            // temporary job folder, so no folder lookup is made through the session.
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
            {
            int retryCountDown = 0;
            while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
            {
            try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                    continue;
                }
                // folder is dereferenced here, inside the try. A null folder raises
                // NullReferenceException, which is not a communication error, so the general catch
                // logs and rethrows it without any retry.
                Contracts.Data.Business.Objects.Job data = GetChannel().CreateFromFolder_Long(folder.OID_Long);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (System.ServiceModel.CommunicationException commException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
            }
            catch (Exception e)
            {
                Logger.DoLog("Job(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e); throw;
            }
            }
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// <para>Deprecated Constructor. This constructor only works when connecting to one SPI adapter. Please use Job(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.</para>
        /// <para>Creates a new job with the given name and user text in the temporary job folder.</para>
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Job(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Job(
            string strName,
            string strUserText
        ) {
            // Obsolete name and user-text variant: targets the temporary job folder like the
            // parameterless constructor but has the service create the job with the given name and
            // user text.
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
            {
            int retryCountDown = 0;
            while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
            {
            try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                    continue;
                }
            long nRefOid;
            nRefOid = SessionInstance.GetTempFolder(ObjectServerType.Job).OID_Long;
                // Both strings are passed to the service as given; this proxy performs no null or
                // length check on them, so any such rule lives on the service side.
                Contracts.Data.Business.Objects.Job data = GetChannel().CreateFromFolderWithNameUserText_Long(nRefOid, strName, strUserText);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (System.ServiceModel.CommunicationException commException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
            }
            catch (Exception e)
            {
                Logger.DoLog("Job(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e); throw;
            }
            }
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// <para>Deprecated Constructor. This constructor only works when connecting to one SPI adapter. Please use Job(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.</para>
        /// <para>Creates a new job with the given name and user text in the given folder.</para>
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Job(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Job(
            Folder folder,
            string strName,
            string strUserText
        ) {
            // Obsolete folder, name and user-text variant; combines the caller's folder as parent
            // with the named create call that also takes user text.
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
            {
            int retryCountDown = 0;
            while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
            {
            try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                    continue;
                }
                // A null folder fails here before any remote call, as in the folder-only
                // constructor, and is rethrown by the general catch.
                Contracts.Data.Business.Objects.Job data = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (System.ServiceModel.CommunicationException commException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
            }
            catch (Exception e)
            {
                Logger.DoLog("Job(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e); throw;
            }
            }
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// <para>Deprecated Constructor. This constructor only works when connecting to one SPI adapter. Please use Job(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.</para>
        /// <para>Creates a new job with the given name in the given folder.</para>
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Job(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Job(
            Folder folder,
            string strName
        ) {
            // Obsolete folder and name variant; no user text is sent, the service call takes only
            // the folder OID and the name.
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
            {
            int retryCountDown = 0;
            while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
            {
            try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                    continue;
                }
                // CreateFromFolderWithName_Long is the one create call in this class that takes a
                // name without user text.
                Contracts.Data.Business.Objects.Job data = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (System.ServiceModel.CommunicationException commException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
            }
            catch (Exception e)
            {
                Logger.DoLog("Job(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e); throw;
            }
            }
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// Creates a new job in the temporary job folder using the given session.
        /// </summary>
        public Job(
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session
        ) : 
                base(session)
                {
            // The session is handed to the base constructor before this body runs, so
            // SessionInstance already refers to the caller's session when the transaction scope is
            // opened on it; the remaining steps match the obsolete parameterless constructor.
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
            {
            int retryCountDown = 0;
            while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
            {
            try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                    continue;
                }
            long nRefOid;
            // The temporary folder lookup is asked of the caller's session, not of a default one,
            // so the new job's parent depends on which session was passed in.
            nRefOid = SessionInstance.GetTempFolder(ObjectServerType.Job).OID_Long;
                Contracts.Data.Business.Objects.Job data = GetChannel().CreateFromFolder_Long(nRefOid);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (System.ServiceModel.CommunicationException commException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
            }
            catch (Exception e)
            {
                Logger.DoLog("Job(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e); throw;
            }
            }
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// Creates a new job in the given folder using the given session.
        /// </summary>
        public Job(
            Folder folder,
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session
        ) : 
                base(session)
                {
            // Session-aware folder variant; the base has already attached the caller's session,
            // and the parent OID is taken from the given folder.
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
            {
            int retryCountDown = 0;
            while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
            {
            try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                    continue;
                }
                // The new job's parent is the given folder's OID; a null folder ends in the
                // general catch and is rethrown without retry.
                Contracts.Data.Business.Objects.Job data = GetChannel().CreateFromFolder_Long(folder.OID_Long);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (System.ServiceModel.CommunicationException commException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
            }
            catch (Exception e)
            {
                Logger.DoLog("Job(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e); throw;
            }
            }
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// Creates a new job with the given name and user text in the temporary job folder using the given session.
        /// </summary>
        public Job(
            string strName,
            string strUserText,
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session
        ) : 
                base(session)
                {
            // Session-aware name and user-text variant; the job is created in the temporary job
            // folder of the caller's session.
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
            {
            int retryCountDown = 0;
            while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
            {
            try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                    continue;
                }
            long nRefOid;
            nRefOid = SessionInstance.GetTempFolder(ObjectServerType.Job).OID_Long;
                Contracts.Data.Business.Objects.Job data = GetChannel().CreateFromFolderWithNameUserText_Long(nRefOid, strName, strUserText);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (System.ServiceModel.CommunicationException commException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
            }
            catch (Exception e)
            {
                Logger.DoLog("Job(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e); throw;
            }
            }
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// Creates a new job with the given name and user text in the given folder using the given session.
        /// </summary>
        public Job(
            Folder folder,
            string strName,
            string strUserText,
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session
        ) : 
                base(session)
                {
            // Session-aware variant taking folder, name and user text; the transaction scope,
            // alive checks and channel all use the caller's session.
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
            {
            int retryCountDown = 0;
            while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
            {
            try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                    continue;
                }
                Contracts.Data.Business.Objects.Job data = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (System.ServiceModel.CommunicationException commException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
            }
            catch (Exception e)
            {
                Logger.DoLog("Job(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e); throw;
            }
            }
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// Creates a new job with the given name in the given folder using the given session.
        /// </summary>
        public Job(
            Folder folder,
            string strName,
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session
        ) : 
                base(session)
                {
            // Session-aware folder and name variant; mirrors the obsolete two-argument folder
            // constructor, with the session set by the base before the body runs.
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
            {
            int retryCountDown = 0;
            while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
            {
            try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                    continue;
                }
                Contracts.Data.Business.Objects.Job data = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (System.ServiceModel.CommunicationException commException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
            }
            catch (Exception e)
            {
                Logger.DoLog("Job(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e); throw;
            }
            }
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// This method is used for constructing an instance of this class.
        /// </summary>
        /// <param name="nOid">The OID for the object that should be retrieved from database.</param>
        /// <exclude/>
        internal Job(
            long nOid,
            Architecture.Objects.Session session
        ) : base(session)
        {
            // Loads an existing job by OID through Load, which retries like the other remote calls
            // but, unlike the creating constructors, opens no TransactionScope.
            Load(nOid);
        }
        
        /// <summary>
        /// This method is used for constructing an instance of this class with a given path name.
        /// </summary>
        /// <param name="strPath">The path to the object to load.</param>
        /// <exclude/>
        internal Job(
            string strPath,
            Architecture.Objects.Session session
        ) : base(session)
        {
            // Same as the OID constructor, but the service resolves the object from a path string
            // instead.
            Load(strPath);
        }
        
        /// <summary>
        /// This method is used for constructing an instance of this object and intialiaze it with data.
        /// </summary>
        /// <param name="data">The data for the object.</param>
        /// <exclude/>
        internal Job(
            Contracts.Data.Business.Objects.Job data,
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session
        ) : base(session)
        {
            // Takes data already fetched elsewhere, so no remote call happens here; LoadData
            // applies it directly under the lock.
            LoadData(data);
        }
        
        /// <summary>
        /// This method is used for constructing an instance of this object and intialiaze it with data.
        /// </summary>
        /// <param name="data">The data for the object.</param>
        /// <exclude/>
        internal Job(
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data,
            Architecture.Objects.Session session
        ) : base(session)
        {
            // The base-typed data is converted with an explicit cast, so data that is not job data
            // throws InvalidCastException here, unlike LoadDataFromBase, which ignores such data.
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job)data);
        }
        
        /// <summary>
        /// This method is used for (re)loading an instance of this object.
        /// The loaded data is applied to this object.
        /// </summary>
        /// <param name="nOid">The OID of the object.</param>
        private void Load(long nOid)
        {
            // Same retry loop as the constructors, without a TransactionScope; only the OID
            // constructor calls this overload.
            int retryCountDown = 0;
            while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
            {
            try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                    continue;
                }
                // LoadNi_Long returns the job's data contract for the OID; LoadData then
                // overwrites this proxy's state, subject to its early return for loaded resource
                // objects.
                Contracts.Data.Business.Objects.Job data = GetChannel().LoadNi_Long(nOid);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (System.ServiceModel.CommunicationException commException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
            }
            catch (Exception e)
            {
                Logger.DoLog("Job.Load(int nOid): Got exception!", Logger.LogLevel.Error, e); throw;
            }
            }
        }
        
        /// <summary>
        /// This method is used for (re)loading an instance of this object, path.
        /// The loaded data is applied to this object.
        /// </summary>
        /// <param name="strPath">The path for the object.</param>
        private void Load(string strPath)
        {
            // Path-based twin of Load(long); the retry handling is identical and only the channel
            // call differs.
            int retryCountDown = 0;
            while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
            {
            try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                    continue;
                }
                // LoadNi takes the path string unchanged and returns the job data that LoadData
                // applies.
                Contracts.Data.Business.Objects.Job data = GetChannel().LoadNi(strPath);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (System.ServiceModel.CommunicationException commException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
            }
            catch (Exception e)
            {
                Logger.DoLog("Job.Load(string strPath): Got exception!", Logger.LogLevel.Error, e); throw;
            }
            }
        }
        
        /// <summary>
        /// This method is used for handling base class data.
        /// The given data is loaded into this object if it is job data.
        /// </summary>
        /// <param name="data">The data for the object.</param>
        /// <exclude/>
        internal override void LoadDataFromBase(
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data
        ) {
            // as returns null for any other data type, so non-job data is silently ignored here
            // instead of causing a cast exception.
            Contracts.Data.Business.Objects.Job cr = data as Contracts.Data.Business.Objects.Job;
            if (cr != null)
            {
                LoadData(cr);
            }
        }
        
        /// <summary>
        /// This method updates this object with the given data.
        /// </summary>
        /// <param name="data">The data to load.</param>
        internal void LoadData(Contracts.Data.Business.Objects.Job data)
        {
            // The whole update runs under LockObject, so two threads calling Reload on the same
            // job apply one data set at a time and never interleave the collection syncs below.
            lock (LockObject)
            {
            Logger.DoLog("Loading Job with OID: {0}",
                data.OID_Long);
            
            // A resource object that is already loaded is never reloaded: the method returns
            // before touching the OID, fields or collections, so Reload on such an object fetches
            // data but changes nothing.
            if (IsLoaded && IsResourceObject)
            {
                return;
            }
            // IsLoaded stays false until the final line; if any step below throws, the object
            // remains marked as not loaded.
            IsLoaded = false;
            
            // A negative OID that the session has mapped is replaced by its mapped value, in the
            // data contract itself, before use. Example: data with OID -7 and MapOids[-7] = 5120
            // makes this proxy's OID 5120; a negative OID without a mapping is kept as it is.
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
                data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }
            // SetOid must come before the base load and the cache registration below, so both see
            // the final, mapped OID rather than the incoming one.
            SetOid(data.OID_Long);
            
            // base.LoadData applies the inherited part of the data before the job-specific fields
            // are set.
            base.LoadData(data);
            
            // The instance is registered as a named object under its OID, so later lookups through
            // the session cache find this proxy.
            SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);
            
            // Scalar values are copied straight into the fields: no remote call and no rollback
            // entry, unlike the property setters.
            _fieldOptimizerID = data.OptimizerID;
            _fieldOptDate = data.OptDate;
            // Process collection Recipes.
            if (_fieldRecipes == null)
            {
                // First load only: the list proxy is created once and kept afterwards. A resource
                // object gets a proxy without an association id and without change handlers, so
                // its list edits are not forwarded by this class.
                if (IsResourceObject)
                {
                    _fieldRecipes = new ListProxy<RecipeElement>(SessionInstance, this, false, /* bool */ false);
                }
                else
                {
                    // Non-resource jobs bind the list to association Job_m_spRecipes and subscribe
                    // the five change handlers. The field is assigned only in this branch, so the
                    // handlers are attached once per instance and repeated loads add no duplicate
                    // subscriptions.
                    _fieldRecipes = new ListProxy<RecipeElement>(SessionInstance, this, AssociationId.Job_m_spRecipes, false, /* bool */ false);
                    _fieldRecipes.ListAdding += OnRecipesAdding;
                    _fieldRecipes.ListRemoving += OnRecipesRemoving;
                    _fieldRecipes.ListClearing += OnRecipesClearing;
                    _fieldRecipes.ListSwapping += OnRecipesSwapping;
                    _fieldRecipes.ListMoving += OnRecipesMoving;
                }
                // Null recipe data on first load leaves the new list empty.
                if (data.Recipes != null)
                {
                    foreach (var d in data.Recipes)
                    {
                        // Each incoming element is resolved to an existing or new proxy owned by
                        // _fieldRecipes under the recipes association, then appended with
                        // association OID -1.
                        RecipeElement r = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.RecipeElement, RecipeElement>(SessionInstance, d, _fieldRecipes, AssociationId.Job_m_spRecipes, false);
                        _fieldRecipes.AddInternal(r, /* nAssOid */ -1);
                    }
                }
            }
            else
            {
                // Later loads keep the existing list object and reconcile it in place, so
                // references that callers hold to Recipes stay valid across reloads.
                if (data.Recipes != null)
                {
                    // newIndexes maps positions in the incoming data to element proxies already in
                    // the list that the helper matched to them; the loop rebuilds the full list in
                    // incoming order from these and new proxies.
                    var newIndexes = CollectionHelper.GetNewIndexesAndObjects(_fieldRecipes, data.Recipes);
                    var items = new List<RecipeElement>(data.Recipes.Count);
                    
                    int nIndex = 0;
                    foreach(var item in data.Recipes)
                    {
                        RecipeElement existingRecipeElement = null;
                        // Worked case: the list holds A and B, the data holds three elements, and
                        // positions 0 and 2 match A and B. A and B are reloaded with their new
                        // data, position 1 gets a resolved proxy, and items becomes A, new, B.
                        if (newIndexes.ContainsKey(nIndex))
                        {
                            existingRecipeElement = (RecipeElement)newIndexes[nIndex];
                            existingRecipeElement.LoadData(item);
                        }
                        else
                        {
                            existingRecipeElement = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.RecipeElement, RecipeElement>(SessionInstance, item, _fieldRecipes, AssociationId.Job_m_spRecipes, false);
                        }
                        items.Add(existingRecipeElement);
                        nIndex++;
                    }
                    
                    // SyncInternal receives the complete rebuilt list in incoming order, including
                    // the proxies that were only reloaded.
                    _fieldRecipes.SyncInternal(items);
                }
                else
                {
                    // Null recipe data on a later load empties the list through ClearInternal,
                    // giving the same empty result as a null on first load.
                    _fieldRecipes.ClearInternal();
                }
            }
            // The coupler takes the new Setup OID and the cached Setup is dropped, so the next
            // read of Setup resolves it again from the coupler.
            _fieldSetupId.SetOID(data.Setup_Long, SessionInstance);
            _fieldSetup = null;
            // Process collection CompMaxSetupCounts.
            if (_fieldCompMaxSetupCounts == null)
            {
                // The flag list has a single false entry and is handed to the dictionary proxy; it
                // is built only when the proxy is first created.
                List<bool> rkeyCacheFlags = new List<bool>();
                rkeyCacheFlags.Add(false);
                if (IsResourceObject)
                {
                    // Resource jobs again get a proxy without association id or handlers, so
                    // dictionary edits are not forwarded.
                    _fieldCompMaxSetupCounts = new DictionaryProxy<Component, ComponentMaxSetupCount>(SessionInstance, this, false /* bool */, rkeyCacheFlags);
                }
                else
                {
                    // Dictionaries carry only add, remove and clear events; there is no swap or
                    // move for keyed collections.
                    _fieldCompMaxSetupCounts = new DictionaryProxy<Component, ComponentMaxSetupCount>(SessionInstance, this, AssociationId.Job_m_spCompMaxSetupCounts, false /* bool */, rkeyCacheFlags);
                    _fieldCompMaxSetupCounts.DictionaryAdding += OnCompMaxSetupCountsAdding;
                    _fieldCompMaxSetupCounts.DictionaryRemoving += OnCompMaxSetupCountsRemoving;
                    _fieldCompMaxSetupCounts.DictionaryClearing += OnCompMaxSetupCountsClearing;
                }
                if (data.CompMaxSetupCounts != null)
                {
                    foreach (var dkvPair in data.CompMaxSetupCounts)
                    {
                        Contracts.Data.Business.Objects.Component k = dkvPair.Key;
                        // Keys are server objects resolved or created from the component data;
                        // values are sub-objects owned by this dictionary under the
                        // CompMaxSetupCounts association.
                        Component key = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Component, Component>(SessionInstance, k);
                        Contracts.Data.Business.Objects.ComponentMaxSetupCount v = dkvPair.Value;
                        ComponentMaxSetupCount val = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ComponentMaxSetupCount, ComponentMaxSetupCount>(SessionInstance, v, _fieldCompMaxSetupCounts, AssociationId.Job_m_spCompMaxSetupCounts, false);
                        _fieldCompMaxSetupCounts.AddInternal(key, val, /* nAssOid */ -1);
                    }
                }
            }
            else
            {
                if (data.CompMaxSetupCounts != null)
                {
                    // The keys to drop are computed against the incoming data before anything is
                    // added, so keys added in this pass cannot appear in that set.
                    var itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved<Contracts.Data.Business.Objects.Component, Contracts.Data.Business.Objects.ComponentMaxSetupCount, Component, ComponentMaxSetupCount>(ref _fieldCompMaxSetupCounts, data.CompMaxSetupCounts);
                    foreach (var dkvPair in data.CompMaxSetupCounts)
                    {
                        Contracts.Data.Business.Objects.Component k = dkvPair.Key;
                        Component key = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Component, Component>(SessionInstance, k);
                        Contracts.Data.Business.Objects.ComponentMaxSetupCount v = dkvPair.Value;
                        ComponentMaxSetupCount val = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ComponentMaxSetupCount, ComponentMaxSetupCount>(SessionInstance, v, _fieldCompMaxSetupCounts, AssociationId.Job_m_spCompMaxSetupCounts, false);
                        // Only keys missing from the proxy are added; a key already present keeps
                        // its current entry even though a value proxy was resolved for it above.
                        if (!_fieldCompMaxSetupCounts.ContainsKey(key))
                        {
                            _fieldCompMaxSetupCounts.AddInternal(key, val, /* nAssOid */ -1);
                        }
                    }
                    
                    // Keys selected as stale are removed after the additions.
                    foreach (var key in itemsToBeRemoved)
                    {
                        _fieldCompMaxSetupCounts.RemoveInternal(key);
                    }
                }
                else
                {
                    // Null count data on a later load clears the dictionary.
                    _fieldCompMaxSetupCounts.ClearInternal();
                }
            }
            // The Inventory and Restriction couplers are updated like Setup's, and their cached
            // objects are dropped so the next read resolves them again.
            _fieldInventoryId.SetOID(data.Inventory_Long, SessionInstance);
            _fieldInventory = null;
            _fieldRestrictionId.SetOID(data.Restriction_Long, SessionInstance);
            _fieldRestriction = null;
            // Process collection Comments.
            if (_fieldComments == null)
            {
                // Comments form an int-keyed dictionary of strings, set up with the same resource
                // and non-resource split as the counts dictionary.
                List<bool> rkeyCacheFlags = new List<bool>();
                rkeyCacheFlags.Add(false);
                if (IsResourceObject)
                {
                    _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false /* bool */, rkeyCacheFlags);
                }
                else
                {
                    _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.Job_m_spComments, false /* bool */, rkeyCacheFlags);
                    _fieldComments.DictionaryAdding += OnCommentsAdding;
                    _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                    _fieldComments.DictionaryClearing += OnCommentsClearing;
                }
                // Comments_CR_Long maps each comment key to a pair whose Key is an association OID
                // and whose Value is the text. Example: entry 3 → (907, "Check feeder") yields key
                // 3, text "Check feeder" and association OID 907.
                if (data.Comments_CR_Long != null)
                {
                    foreach (var dkvPair in data.Comments_CR_Long)
                    {
                        int key = dkvPair.Key;
                        KeyValuePair<long, string> item = dkvPair.Value;
                        string val = item.Value;
                        item = dkvPair.Value;
                        long nAssOid = item.Key;
                        // Unlike the list and count entries, comments are added with their real
                        // association OID, which the reload path below compares.
                        _fieldComments.AddInternal(key, val, nAssOid);
                    }
                }
            }
            else
            {
                if (data.Comments_CR_Long != null)
                {
                    // toBeRemoved holds the keys the helper selects for removal, computed before
                    // any change; entries are struck from it below as they are replaced.
                    var toBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
                    foreach (var dkvPair in data.Comments_CR_Long)
                    {
                        int key = dkvPair.Key;
                        KeyValuePair<long, string> item = dkvPair.Value;
                        string val = item.Value;
                        item = dkvPair.Value;
                        long nAssOid = item.Key;
                        // An entry whose key and association OID both match is left alone. If the
                        // key exists with another association OID, the old entry is removed first.
                        // Example: the proxy holds 3 → 907 and the data holds 3 → 915; key 3 is
                        // removed, then added again with 915.
                        if (!_fieldComments.ContainsCollectionRecord(key, nAssOid))
                        {
                            if (_fieldComments.ContainsKey(key))
                            {
                                _fieldComments.RemoveInternal(key);
                                // The key is struck from toBeRemoved so the final removal loop
                                // does not delete the entry that was just added again.
                                toBeRemoved.Remove(key);
                            }
                            _fieldComments.AddInternal(key, val, nAssOid);
                        }
                    }
                    
                    // Remove the rest...
                    foreach (var key in toBeRemoved)
                    {
                        // Whatever remains in toBeRemoved is dropped after all additions and
                        // replacements.
                        _fieldComments.RemoveInternal(key);
                    }
                }
                else
                {
                    // Null comment data on a later load clears the dictionary.
                    _fieldComments.ClearInternal();
                }
            }
            // The settings value is copied as a whole int; its bits are not examined here.
            _fieldLineControlDownloadSettings = data.LineControlDownloadSettings;
            // Process collection ExternalLinks.
            if (_fieldExternalLinks == null)
            {
                // ExternalLinks follows the same create-once pattern as Recipes, with its own
                // association id and five handlers for non-resource jobs.
                if (IsResourceObject)
                {
                    _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, /* bool */ false);
                }
                else
                {
                    _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.Job_m_spExternalLinks, false, /* bool */ false);
                    _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                    _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                    _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                    _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                    _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                }
                if (data.ExternalLinks != null)
                {
                    foreach (var d in data.ExternalLinks)
                    {
                        ExternalLink e = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, d, _fieldExternalLinks, AssociationId.Job_m_spExternalLinks, false);
                        _fieldExternalLinks.AddInternal(e, /* nAssOid */ -1);
                    }
                }
            }
            else
            {
                if (data.ExternalLinks != null)
                {
                    // Later loads reconcile external links like recipes: matched positions are
                    // reloaded in place, the rest resolved, then the list is synced to the
                    // incoming order.
                    var newIndexes = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                    var items = new List<ExternalLink>(data.ExternalLinks.Count);
                    
                    int nIndex = 0;
                    foreach(var item in data.ExternalLinks)
                    {
                        ExternalLink existingExternalLink = null;
                        if (newIndexes.ContainsKey(nIndex))
                        {
                            existingExternalLink = (ExternalLink)newIndexes[nIndex];
                            existingExternalLink.LoadData(item);
                        }
                        else
                        {
                            existingExternalLink = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.Job_m_spExternalLinks, false);
                        }
                        items.Add(existingExternalLink);
                        nIndex++;
                    }
                    
                    _fieldExternalLinks.SyncInternal(items);
                }
                else
                {
                    // Null link data on a later load empties the list.
                    _fieldExternalLinks.ClearInternal();
                }
            }
            
            // The object type is set after all fields, just before the completion hook runs.
            UpdateObjectType(ObjectType.Job);
            // OnLoadDataComplete sees the fully applied data and the new field values while
            // IsLoaded is still false.
            OnLoadDataComplete(data);
            
            // Reached only when every step above succeeded.
            IsLoaded = true;
            }
        }
        
        /// <summary>
        /// This method is used for internal purpose.
        /// </summary>
        /// <exclude/>
        internal override void ReloadInitialize()
        {
            // Single attempt: no alive check and no retry loop, and communication errors are
            // logged and rethrown like any other exception.
            try {
                Contracts.Data.Business.Objects.Job data = GetChannel().LoadNi_Long(this.OID_Long);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception e)
            {
                Logger.DoLog("Job.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e); throw;
            }
        }
        
        /// <summary>
        /// Reload the current contents of the object from the server.
        /// </summary>
        public override void Reload()
        {
            // Retries like Load(long) using this object's current OID; for a loaded resource
            // object LoadData returns early, so the fetched data is not applied.
            int retryCountDown = 0;
            while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
            {
            try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                    continue;
                }
                Contracts.Data.Business.Objects.Job data = GetChannel().LoadNi_Long(this.OID_Long);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (System.ServiceModel.CommunicationException commException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
            }
            catch (Exception e)
            {
                Logger.DoLog("Job.Reload(): Got exception!", Logger.LogLevel.Error, e); throw;
            }
            }
        }
        
        /// <summary>
        /// Event handler for transaction Add
        /// </summary>
        /// <param name="sender">Sending object.</param>
        /// <param name="args">ListChangeArgs arguments.</param>
        /// <returns>Operation id.</returns>
        private long OnRecipesAdding(
            object sender,
            ListChangeArgs args
        ) {
            // -1 is returned unchanged; of all the change handlers only OnCommentsAdding returns a
            // value received from the service.
            var nOperationId = -1L;
            
            // Each forwarded edit gets its own TransactionScope and has no retry loop; if the
            // channel call throws, Commit is skipped and the exception reaches the list proxy that
            // raised the event.
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // The added element is checked against this object's session before its OID is
                // sent.
                ValidateObjectSessionInstances(args.Item);
                
                // The service is told the element's OID; args.Item must be a RecipeElement or the
                // cast throws before the call.
                GetChannel().RecipesAdd_Long(this.OID_Long, ((RecipeElement)args.Item).OID_Long);
                transactionScope.Commit();
            }
            
            return nOperationId;
        }
        
        /// <summary>
        /// Event handler for transaction Remove
        /// </summary>
        /// <param name="sender">Sending object.</param>
        /// <param name="args">ListChangeArgs arguments.</param>
        /// <returns>Operation id.</returns>
        private long OnRecipesRemoving(
            object sender,
            ListChangeArgs args
        ) {
            var nOperationId = -1L;
            
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // The service removes by position, read from Recipes when the handler runs, so it
                // matches the element only while the element is still in the list.
                GetChannel().RecipesRemove_Long(this.OID_Long, this.Recipes.IndexOf((RecipeElement)args.Item));
                transactionScope.Commit();
            }
            
            return nOperationId;
        }
        
        /// <summary>
        /// Event handler for transaction Clear
        /// </summary>
        /// <param name="sender">Sending object.</param>
        /// <param name="args">ListChangeArgs arguments.</param>
        /// <returns>Operation id.</returns>
        private long OnRecipesClearing(
            object sender,
            ListChangeArgs args
        ) {
            var nOperationId = -1L;
            
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Clear sends only this job's OID; no element data is passed.
                GetChannel().RecipesClear_Long(this.OID_Long);
                transactionScope.Commit();
            }
            
            return nOperationId;
        }
        
        /// <summary>
        /// Event handler for transaction Swap
        /// </summary>
        /// <param name="sender">Sending object.</param>
        /// <param name="args">ListChangeArgs arguments.</param>
        /// <returns>Operation id.</returns>
        private long OnRecipesSwapping(
            object sender,
            ListChangeArgs args
        ) {
            var nOperationId = -1L;
            
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Swap forwards args.Value1 and args.Value2 unchanged, as supplied by the list
                // proxy.
                GetChannel().RecipesSwap_Long(this.OID_Long, args.Value1, args.Value2);
                transactionScope.Commit();
            }
            
            return nOperationId;
        }
        
        /// <summary>
        /// Event handler for transaction Move
        /// </summary>
        /// <param name="sender">Sending object.</param>
        /// <param name="args">ListChangeArgs arguments.</param>
        /// <returns>Operation id.</returns>
        private long OnRecipesMoving(
            object sender,
            ListChangeArgs args
        ) {
            var nOperationId = -1L;
            
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Move forwards the same two values as Swap, in the same order.
                GetChannel().RecipesMove_Long(this.OID_Long, args.Value1, args.Value2);
                transactionScope.Commit();
            }
            
            return nOperationId;
        }
        
        /// <summary>
        /// Event handler for transaction Add
        /// </summary>
        /// <param name="sender">Sending object.</param>
        /// <param name="args">DictionaryChangeArgs arguments.</param>
        /// <returns>Operation id.</returns>
        private long OnCompMaxSetupCountsAdding(
            object sender,
            DictionaryChangeArgs args
        ) {
            var nOperationId = -1L;
            
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Both key and value are checked against the session before anything is sent.
                ValidateObjectSessionInstances(args.Key);
                ValidateObjectSessionInstances(args.Value);
                
                // The service receives the component's OID as key and the count object's OID as
                // value.
                GetChannel().CompMaxSetupCountsAdd_Long(this.OID_Long, ((Component)args.Key).OID_Long, ((ComponentMaxSetupCount)args.Value).OID_Long);
                transactionScope.Commit();
            }
            
            return nOperationId;
        }
        
        /// <summary>
        /// Event handler for transaction Remove
        /// </summary>
        /// <param name="sender">Sending object.</param>
        /// <param name="args">DictionaryChangeArgs arguments.</param>
        /// <returns>Operation id.</returns>
        private long OnCompMaxSetupCountsRemoving(
            object sender,
            DictionaryChangeArgs args
        ) {
            var nOperationId = -1L;
            
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Removal is keyed by the component's OID only; the value is not sent.
                GetChannel().CompMaxSetupCountsRemove_Long(this.OID_Long, ((Component)args.Key).OID_Long);
                transactionScope.Commit();
            }
            
            return nOperationId;
        }
        
        /// <summary>
        /// Event handler for transaction Clear
        /// </summary>
        /// <param name="sender">Sending object.</param>
        /// <param name="args">DictionaryChangeArgs arguments.</param>
        /// <returns>Operation id.</returns>
        private long OnCompMaxSetupCountsClearing(
            object sender,
            DictionaryChangeArgs args
        ) {
            var nOperationId = -1L;
            
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Clear sends only this job's OID.
                GetChannel().CompMaxSetupCountsClear_Long(this.OID_Long);
                transactionScope.Commit();
            }
            
            return nOperationId;
        }
        
        /// <summary>
        /// Event handler for transaction Add
        /// </summary>
        /// <param name="sender">Sending object.</param>
        /// <param name="args">DictionaryChangeArgs arguments.</param>
        /// <returns>Operation id.</returns>
        private long OnCommentsAdding(
            object sender,
            DictionaryChangeArgs args
        ) {
            var nOperationId = -1L;
            
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // CommentsAdd2_Long returns a long that becomes this handler's result, replacing
                // the -1 default; the key and text are sent as plain values, not OIDs.
                nOperationId = GetChannel().CommentsAdd2_Long(this.OID_Long, (int)args.Key, (string)args.Value);
                transactionScope.Commit();
            }
            
            return nOperationId;
        }
        
        /// <summary>
        /// Event handler for transaction Remove
        /// </summary>
        /// <param name="sender">Sending object.</param>
        /// <param name="args">DictionaryChangeArgs arguments.</param>
        /// <returns>Operation id.</returns>
        private long OnCommentsRemoving(
            object sender,
            DictionaryChangeArgs args
        ) {
            var nOperationId = -1L;
            
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Comment removal sends the int key itself.
                GetChannel().CommentsRemove_Long(this.OID_Long, (int)args.Key);
                transactionScope.Commit();
            }
            
            return nOperationId;
        }
        
        /// <summary>
        /// Event handler for transaction Clear
        /// </summary>
        /// <param name="sender">Sending object.</param>
        /// <param name="args">DictionaryChangeArgs arguments.</param>
        /// <returns>Operation id.</returns>
        private long OnCommentsClearing(
            object sender,
            DictionaryChangeArgs args
        ) {
            var nOperationId = -1L;
            
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                GetChannel().CommentsClear_Long(this.OID_Long);
                transactionScope.Commit();
            }
            
            return nOperationId;
        }
        
        /// <summary>
        /// Event handler for transaction Add
        /// </summary>
        /// <param name="sender">Sending object.</param>
        /// <param name="args">ListChangeArgs arguments.</param>
        /// <returns>Operation id.</returns>
        private long OnExternalLinksAdding(
            object sender,
            ListChangeArgs args
        ) {
            var nOperationId = -1L;
            
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // External links are validated and added by OID, like recipes.
                ValidateObjectSessionInstances(args.Item);
                
                GetChannel().ExternalLinksAdd_Long(this.OID_Long, ((ExternalLink)args.Item).OID_Long);
                transactionScope.Commit();
            }
            
            return nOperationId;
        }
        
        /// <summary>
        /// Event handler for transaction Remove
        /// </summary>
        /// <param name="sender">Sending object.</param>
        /// <param name="args">ListChangeArgs arguments.</param>
        /// <returns>Operation id.</returns>
        private long OnExternalLinksRemoving(
            object sender,
            ListChangeArgs args
        ) {
            var nOperationId = -1L;
            
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Removal by position, read from ExternalLinks when the handler runs, as for
                // recipes.
                GetChannel().ExternalLinksRemove_Long(this.OID_Long, this.ExternalLinks.IndexOf((ExternalLink)args.Item));
                transactionScope.Commit();
            }
            
            return nOperationId;
        }
        
        /// <summary>
        /// Event handler for transaction Clear
        /// </summary>
        /// <param name="sender">Sending object.</param>
        /// <param name="args">ListChangeArgs arguments.</param>
        /// <returns>Operation id.</returns>
        private long OnExternalLinksClearing(
            object sender,
            ListChangeArgs args
        ) {
            var nOperationId = -1L;
            
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                GetChannel().ExternalLinksClear_Long(this.OID_Long);
                transactionScope.Commit();
            }
            
            return nOperationId;
        }
        
        /// <summary>
        /// Event handler for transaction Swap
        /// </summary>
        /// <param name="sender">Sending object.</param>
        /// <param name="args">ListChangeArgs arguments.</param>
        /// <returns>Operation id.</returns>
        private long OnExternalLinksSwapping(
            object sender,
            ListChangeArgs args
        ) {
            var nOperationId = -1L;
            
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Swap and move forward the two values from the args unchanged, as for recipes.
                GetChannel().ExternalLinksSwap_Long(this.OID_Long, args.Value1, args.Value2);
                transactionScope.Commit();
            }
            
            return nOperationId;
        }
        
        /// <summary>
        /// Event handler for transaction Move
        /// </summary>
        /// <param name="sender">Sending object.</param>
        /// <param name="args">ListChangeArgs arguments.</param>
        /// <returns>Operation id.</returns>
        private long OnExternalLinksMoving(
            object sender,
            ListChangeArgs args
        ) {
            var nOperationId = -1L;
            
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                GetChannel().ExternalLinksMove_Long(this.OID_Long, args.Value1, args.Value2);
                transactionScope.Commit();
            }
            
            return nOperationId;
        }
        /// <summary>
        /// Recipes returns the list created by the first LoadData. Later loads sync that same
        /// instance, so the property is null only before any data has been applied.
        /// </summary>
        [Documentation("Contains a list of recipes in a Job.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("RecipeElement", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.RecipeCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<RecipeElement> Recipes {
            get { return _fieldRecipes; }
        }
        
        /// <summary>
        /// This property gets/sets the reference to the Setup.
        /// </summary>
        [Documentation("Links to relevant Setup object, which describes the equipment needed to produce boards in a job.  Use this type of link to maintain a live connection to a Setup.Note: The 'Start' Setup object, associated with a Job, is an object from which an optimizer reads the configuration information about equipment available to produce a board or boards based on the stations in the line.  The Result Setup, associated with a Recipe, is the object to which an optimizer writes optimized equipment configuration information.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public Setup Setup {
            get {
                try {
                // Lazy resolution: the Setup object is built from the coupler only when none is
                // cached and the coupler holds a reference; with no reference the getter returns
                // null without a lookup.
                if (_fieldSetup == null && _fieldSetupId.IsLoaded)
                {
                    // The resolved instance stays cached until LoadData, the setter or Undo
                    // changes it; update notifications also receive the field by ref.
                    _fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
                }
                return _fieldSetup;
                }
                catch (Exception e)
                {
                    // Resolution errors are logged and rethrown, reaching the caller unchanged.
                    Logger.DoLog("Job:ProxyBiz.Setup Setup: Got exception!", Logger.LogLevel.Error, e); throw;
                }
                
            }
            set {
                // There are two no-op cases: the value equals the cached object, or null is
                // assigned while the coupler has no reference. A Setup not yet resolved from the
                // coupler is not compared, so assigning the same Setup before ever reading it
                // still goes to the service.
                if ((_fieldSetup != null && _fieldSetup.Equals(value)) ||
                    (!_fieldSetupId.IsLoaded && value == null))
                {
                    return;
                }
                
                // Session validation runs before the transaction opens, so a mismatched value
                // fails without any remote call.
                ValidateObjectSessionInstances(value);
                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                int retryCountDown = 0;
                while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
                {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                        continue;
                    }
                    // A non-null value is sent as an OID through set_SetupRef_Long; null goes
                    // through a different call, set_Setup_Long.
                    if (value != null)
                    {
                        long? nOid = value.OID_Long;
                        GetChannel().set_SetupRef_Long(this.OID_Long, nOid);
                        // Local state changes only after the service accepted the OID, so a failed
                        // call leaves the coupler, rollback record and field untouched.
                        _fieldSetupId.SetOID(value.OID_Long, SessionInstance);
                        // The previous object is recorded before the field is overwritten;
                        // IUndo.Undo later receives this value to restore.
                        RollbackManager.Set(this._fieldSetup, PropertyId.Job_SetupRef, this);
                        _fieldSetup = value;
                    }
                    else
                    {
                        GetChannel().set_Setup_Long(this.OID_Long, null);
                        // An empty reference is stored as coupler OID 0, the same value Undo uses
                        // when it restores null.
                        _fieldSetupId.SetOID(0, SessionInstance);
                        RollbackManager.Set(this._fieldSetup, PropertyId.Job_SetupRef, this);
                        _fieldSetup = null;
                    }
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException commException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
                }
                catch (Exception e) 
                {
                    Logger.DoLog("Job:ProxyBiz.Setup Setup: Got exception!", Logger.LogLevel.Error, e); throw;
                }
                }
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>This property gets/sets the OptimizerID.</summary>
        [RangeValue(50)]
        [DefaultValue("")]
        [Documentation("Optimizer name (e.g., Siemens, Fabmaster) retrieved from the OptParamCollection.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string OptimizerID {
            get { return _fieldOptimizerID; }
            set {
                // Assigning the current value returns without a remote call, so setting "" on a
                // fresh job does nothing. The comparison is ordinal and case-sensitive, so
                // changing "abc" to "ABC" is sent.
                if (_fieldOptimizerID.Equals(value))
                {
                    return;
                }
                
                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                int retryCountDown = 0;
                while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
                {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                        continue;
                    }
                    // Order matters: the service is called first, then the old value is recorded
                    // for rollback, then the field changes, so a failed call changes nothing
                    // locally.
                    GetChannel().set_OptimizerID_Long(this.OID_Long, value);
                    RollbackManager.Set(this._fieldOptimizerID, PropertyId.Job_OptimizerID, this);
                    _fieldOptimizerID = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException commException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
                }
                catch (Exception e) 
                {
                    Logger.DoLog("Job:string OptimizerID: Got exception!", Logger.LogLevel.Error, e); throw;
                }
                }
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>This property gets/sets the OptDate.</summary>
        [DefaultValue((string)null)]
        [Documentation("Timestamp indicating when optimization was performed. Default: 0.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public DateTime OptDate {
            get { return _fieldOptDate; }
            set {
                // DateTime.Equals compares ticks only, so a value that differs just in Kind counts
                // as equal and is not sent.
                if (_fieldOptDate.Equals(value))
                {
                    return;
                }
                
                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                int retryCountDown = 0;
                while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
                {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                        continue;
                    }
                    // Same order as OptimizerID: service, rollback record with the old date, then
                    // the field.
                    GetChannel().set_OptDate_Long(this.OID_Long, value);
                    RollbackManager.Set(this._fieldOptDate, PropertyId.Job_OptDate, this);
                    _fieldOptDate = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException commException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
                }
                catch (Exception e) 
                {
                    Logger.DoLog("Job:System.DateTime OptDate: Got exception!", Logger.LogLevel.Error, e); throw;
                }
                }
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// This property gets the reference list CompMaxSetupCounts.
        /// The get will not return a new list.
        /// All operations on this list will do a callback to the server object.
        /// </summary>
        [Documentation("Link to associated Component Max Setup Counts")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("Component", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.ServerObject, PropertyId.CompMaxSetupCountCollection_Token1)]
        [CollectionType("ComponentMaxSetupCount", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.CompMaxSetupCountCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<Component, ComponentMaxSetupCount> CompMaxSetupCounts {
            // The same dictionary instance is returned after the first load; its keys are
            // server-side Component objects.
            get { return _fieldCompMaxSetupCounts; }
        }
        
        /// <summary>
        /// This property gets/sets the reference to the Inventory.
        /// </summary>
        [Documentation("Inventory")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public Inventory Inventory {
            get {
                try {
                // Resolved lazily from the inventory coupler, like Setup.
                if (_fieldInventory == null && _fieldInventoryId.IsLoaded)
                {
                    _fieldInventory = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
                }
                return _fieldInventory;
                }
                catch (Exception e)
                {
                    Logger.DoLog("Job:ProxyBiz.Inventory Inventory: Got exception!", Logger.LogLevel.Error, e); throw;
                }
                
            }
            set {
                // Same no-op rules as the Setup setter.
                if ((_fieldInventory != null && _fieldInventory.Equals(value)) ||
                    (!_fieldInventoryId.IsLoaded && value == null))
                {
                    return;
                }
                
                ValidateObjectSessionInstances(value);
                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                int retryCountDown = 0;
                while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
                {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                        continue;
                    }
                    if (value != null)
                    {
                        long? nOid = value.OID_Long;
                        // Non-null and null assignments use set_InventoryRef_Long and
                        // set_Inventory_Long respectively.
                        GetChannel().set_InventoryRef_Long(this.OID_Long, nOid);
                        _fieldInventoryId.SetOID(value.OID_Long, SessionInstance);
                        // The old Inventory is recorded for Undo before it is replaced.
                        RollbackManager.Set(this._fieldInventory, PropertyId.Job_InventoryRef, this);
                        _fieldInventory = value;
                    }
                    else
                    {
                        GetChannel().set_Inventory_Long(this.OID_Long, null);
                        _fieldInventoryId.SetOID(0, SessionInstance);
                        RollbackManager.Set(this._fieldInventory, PropertyId.Job_InventoryRef, this);
                        _fieldInventory = null;
                    }
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException commException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
                }
                catch (Exception e) 
                {
                    Logger.DoLog("Job:ProxyBiz.Inventory Inventory: Got exception!", Logger.LogLevel.Error, e); throw;
                }
                }
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// This property gets/sets the reference to the Restriction.
        /// </summary>
        [Documentation("Restriction object containing all the Restricition rules.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public OptRestrictions Restriction {
            get {
                try {
                // Lazy resolution as for Setup, through the restriction coupler.
                if (_fieldRestriction == null && _fieldRestrictionId.IsLoaded)
                {
                    _fieldRestriction = ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
                }
                return _fieldRestriction;
                }
                catch (Exception e)
                {
                    Logger.DoLog("Job:ProxyBiz.OptRestrictions Restriction: Got exception!", Logger.LogLevel.Error, e); throw;
                }
                
            }
            set {
                // Same no-op rules as the Setup setter.
                if ((_fieldRestriction != null && _fieldRestriction.Equals(value)) ||
                    (!_fieldRestrictionId.IsLoaded && value == null))
                {
                    return;
                }
                
                ValidateObjectSessionInstances(value);
                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                int retryCountDown = 0;
                while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
                {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                        continue;
                    }
                    if (value != null)
                    {
                        long? nOid = value.OID_Long;
                        // set_RestrictionRef_Long carries the OID; clearing uses
                        // set_Restriction_Long instead.
                        GetChannel().set_RestrictionRef_Long(this.OID_Long, nOid);
                        _fieldRestrictionId.SetOID(value.OID_Long, SessionInstance);
                        RollbackManager.Set(this._fieldRestriction, PropertyId.Job_RestrictionRef, this);
                        _fieldRestriction = value;
                    }
                    else
                    {
                        GetChannel().set_Restriction_Long(this.OID_Long, null);
                        _fieldRestrictionId.SetOID(0, SessionInstance);
                        RollbackManager.Set(this._fieldRestriction, PropertyId.Job_RestrictionRef, this);
                        _fieldRestriction = null;
                    }
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException commException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
                }
                catch (Exception e) 
                {
                    Logger.DoLog("Job:ProxyBiz.OptRestrictions Restriction: Got exception!", Logger.LogLevel.Error, e); throw;
                }
                }
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// This property gets the reference list Comments.
        /// The get will not return a new list.
        /// All operations on this list will do a callback to the server object.
        /// </summary>
        [Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, string> Comments {
            // Comments keeps one dictionary instance after the first load, reconciled by
            // association OID on reloads.
            get { return _fieldComments; }
        }
        
        /// <summary>This property gets/sets the LineControlDownloadSettings.</summary>
        [DefaultValue(0)]
        [Documentation("Bit wise coded download settings (DownloadSetting) which is used in line control.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int LineControlDownloadSettings {
            get { return _fieldLineControlDownloadSettings; }
            set {
                // Integer equality: assigning the current settings value makes no remote call.
                if (_fieldLineControlDownloadSettings.Equals(value))
                {
                    return;
                }
                
                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                int retryCountDown = 0;
                while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
                {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                        continue;
                    }
                    // The whole int is sent as it is; individual bits are not checked or merged
                    // here.
                    GetChannel().set_LineControlDownloadSettings_Long(this.OID_Long, value);
                    RollbackManager.Set(this._fieldLineControlDownloadSettings, PropertyId.Job_LineControlDownloadSettings, this);
                    _fieldLineControlDownloadSettings = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException commException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
                }
                catch (Exception e) 
                {
                    Logger.DoLog("Job:int LineControlDownloadSettings: Got exception!", Logger.LogLevel.Error, e); throw;
                }
                }
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// This property gets the reference list ExternalLinks.
        /// The get will not return a new list.
        /// All operations on this list will do a callback to the server object.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks {
            // Same create-once, sync-later list as Recipes.
            get { return _fieldExternalLinks; }
        }
        
        /// <summary>
        /// This property gets the static object InitialLine.
        /// </summary>
        [Documentation("The Initial Setup's Line")]
        [Model(false)]
        public Line InitialLine
        {
            // Not cached: every read makes a fresh service call, with the usual retry loop but no
            // TransactionScope.
            get {
                Line initialLine = null;
                Contracts.Data.Business.Objects.Line carEstatic = null;
                int retryCountDown = 0;
                while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
                {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                        continue;
                    }
                    carEstatic = GetChannel().get_InitialLineNi_Long(this.OID_Long);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException commException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
                }
                catch (Exception e)
                {
                    Logger.DoLog("Job:ProxyBiz.Line InitialLine: Got exception!", Logger.LogLevel.Error, e); throw;
                }
                }
                // No line data, or a loop that ended without a successful call, leaves carEstatic
                // null, and the getter then returns null.
                if (carEstatic != null)
                {
                    // A Line proxy is resolved through the session for the returned data.
                    initialLine = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Line, Line>(SessionInstance, carEstatic);
                }
                return initialLine;
            }
        }
        
        /// <summary>
        /// This property gets the static object OptimizedSetup.
        /// </summary>
        [Documentation("The Optimized Setup of the Job.")]
        [Model(false)]
        public Setup OptimizedSetup
        {
            // Fetched from the service on every read, separately from the Setup coupler; it is
            // never stored in _fieldSetup.
            get {
                Setup optimizedSetup = null;
                Contracts.Data.Business.Objects.Setup carEstatic = null;
                int retryCountDown = 0;
                while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
                {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                        continue;
                    }
                    carEstatic = GetChannel().get_OptimizedSetupNi_Long(this.OID_Long);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException commException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
                }
                catch (Exception e)
                {
                    Logger.DoLog("Job:ProxyBiz.Setup OptimizedSetup: Got exception!", Logger.LogLevel.Error, e); throw;
                }
                }
                if (carEstatic != null)
                {
                    optimizedSetup = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Setup, Setup>(SessionInstance, carEstatic);
                }
                return optimizedSetup;
            }
        }
        
        /// <summary>
        /// This property gets the static object OptimizerNameList.
        /// </summary>
        [Documentation("Returns a static string Array of the available Optimizers")]
        [Model(false)]
        public System.Collections.ArrayList OptimizerNameList
        {
            // The ArrayList from the service is returned directly, without caching or a copy made
            // here; it stays null if no call succeeded.
            get {
                System.Collections.ArrayList optimizerNameList = null;
                int retryCountDown = 0;
                while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
                {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                        continue;
                    }
                    optimizerNameList = GetChannel().get_OptimizerNameList_Long(this.OID_Long);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException commException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
                }
                catch (Exception e)
                {
                    Logger.DoLog("Job:System.Collections.ArrayList OptimizerNameList: Got exception!", Logger.LogLevel.Error, e); throw;
                }
                }
                return optimizerNameList;
            }
        }
        
        /// <summary>
        /// This property gets/sets the SplitTableModeSetting.
        /// </summary>
        [Documentation("Controls the Split Table Mode of the optimizer.")]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
        [Lookup("SplitTableModeSettingList")]
        [Model(false)]
        public SplitTableMode SplitTableModeSetting
        {
            get {
                // Undefined is the fallback when no call succeeds; otherwise the service's int is
                // cast to SplitTableMode, and an int with no named member still casts without
                // error.
                SplitTableMode result = SplitTableMode.Undefined;
                int retryCountDown = 0;
                while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
                {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                        continue;
                    }
                    result = (SplitTableMode)GetChannel().get_SplitTableModeSetting_Int_Long(this.OID_Long);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException commException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
                }
                catch (Exception e)
                {
                    Logger.DoLog("Job:ProxyBizTypes.SplitTableMode SplitTableModeSetting: Got exception!", Logger.LogLevel.Error, e); throw;
                }
                }
                return result;
            }
            // Unlike the other setters, there is no equality check, no rollback record and no
            // local field: every assignment goes to the service, and Undo has nothing to restore.
            set {
                
                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                int retryCountDown = 0;
                while (retryCountDown < SessionInstance.MaxNumberOfRetryAttempts)
                {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCountDown);
                        continue;
                    }
                    // The enum is sent as its int value.
                    GetChannel().set_SplitTableModeSetting_Int_Long(this.OID_Long, (int)value);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException commException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, commException, SessionInstance); 
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCountDown, socketException, SessionInstance);  
                }
                catch (Exception e) 
                {
                    Logger.DoLog("Job:ProxyBizTypes.SplitTableMode SplitTableModeSetting: Got exception!", Logger.LogLevel.Error, e); throw;
                }
                }
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Gets the service channel of this object.
        /// </summary>
        /// <exclude/>
        private Contracts.Service.Business.Objects.IJob GetChannel()
        {
            // The channel is requested from SessionManager on each call, by contract name and this
            // object's session, rather than kept in a field; every remote call in the class goes
            // through here.
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IJob>("IJob", SessionInstance);
        }
        
        /// <summary>
        /// Returns the service channel of this object.
        /// </summary>
        /// <exclude/>
        object IProxy.GetProxy()
        {
            // Exposes the same channel through IProxy, typed as object.
            return GetChannel();
        }
        
        /// <summary>
        /// This method processes create notifications for references and collections.
        /// </summary>
        /// <param name="notificationCreate">Create notification.</param>
        /// <exclude/>
        internal override void ProcessCreateNotification(
            Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate
        ) {
            // The notification's AID_Int chooses which collection proxy applies the new
            // sub-object. The collections must already exist, which LoadData ensures; ids of other
            // associations go to the custom hook.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.Job_m_spRecipes:
                    _fieldRecipes.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.Job_m_spCompMaxSetupCounts:
                    _fieldCompMaxSetupCounts.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.Job_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.Job_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        
        /// <summary>
        /// This method processes destroy notifications for references and collections.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">Oid of destroyed client object.</param>
        /// <returns>If references are destroyed return true otherwise false.</returns>
        /// <exclude/>
        internal override bool ProcessDeleteSubObjectNotification(
            long nDeleteSubObjectOid
        ) {
            // Collections are asked in a fixed order, and the first one that claims the OID ends
            // the search; the custom hook is consulted only if none does. Coupled references are
            // not checked here.
            if (_fieldRecipes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldCompMaxSetupCounts.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// This method processes update notifications.
        /// </summary>
        /// <param name="notificationUpdate">Update notification.</param>
        /// <exclude/>
        internal override void ProcessUpdateNotification(
            Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate
        ) {
            // Packets are applied in order; each carries a property id, a version and a new value.
            foreach (var packet in notificationUpdate.Packets)
            {
                int nPropertyVersion = packet.Version;
                
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.Job_SetupRef:
                        // Reference updates pass the version, cached field and coupler together.
                        // NewValue must be a boxed long, because unboxing to long throws
                        // InvalidCastException for a boxed int.
                        this.SetVersionAndUpdateReference<Setup>(PropertyId.Job_SetupRef, nPropertyVersion, ref _fieldSetup, _fieldSetupId, (long)packet.NewValue);
                        break;
                    case PropertyId.Job_OptimizerID:
                        // Scalar updates go through SetVersionAndUpdate with the packet version.
                        this.SetVersionAndUpdate<string>(PropertyId.Job_OptimizerID, nPropertyVersion, ref _fieldOptimizerID, (string)packet.NewValue);
                        break;
                    case PropertyId.Job_OptDate:
                        // OptDate takes DateTimeValue directly and does not pass the packet
                        // version.
                        _fieldOptDate = packet.DateTimeValue;
                        break;
                    case PropertyId.Job_InventoryRef:
                        this.SetVersionAndUpdateReference<Inventory>(PropertyId.Job_InventoryRef, nPropertyVersion, ref _fieldInventory, _fieldInventoryId, (long)packet.NewValue);
                        break;
                    case PropertyId.Job_RestrictionRef:
                        this.SetVersionAndUpdateReference<OptRestrictions>(PropertyId.Job_RestrictionRef, nPropertyVersion, ref _fieldRestriction, _fieldRestrictionId, (long)packet.NewValue);
                        break;
                    case PropertyId.Job_LineControlDownloadSettings:
                        // NewValue must hold a boxed int here for the unboxing cast to succeed.
                        this.SetVersionAndUpdate<int>(PropertyId.Job_LineControlDownloadSettings, nPropertyVersion, ref _fieldLineControlDownloadSettings, (int)packet.NewValue);
                        break;
                    default:
                        // Unknown property ids are left to the custom hook, packet by packet.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Find object.
        /// </summary>
        /// <param name="nOid">Object ID</param>
        /// <returns>Found child by Oid, otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening int to long is lossless, so this obsolete overload behaves exactly like the
            // long one.
            return FindObject((long)nOid);
        }
        
        /// <summary>
        /// Find object.
        /// </summary>
        /// <param name="nOid">Object ID</param>
        /// <returns>Found child by Oid, otherwise null.</returns>
        public override IObject FindObject(long nOid)
        {
            IObject result = null;
            // The start message is built only when debug logging is enabled, but the result
            // message in finally is written on every call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})",
                    nOid, this.ToString());
            }
            try {
                result = InternalFindObject(nOid);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("Job.FindObject(): Got exception!", Logger.LogLevel.Error, e); throw;
            }
            finally
            {
                // finally also runs when InternalFindObject threw; result is then still null, so
                // the "did not find" line is logged before the rethrown exception propagates.
                if (result != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}",
                        nOid, result.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object",
                        nOid, this.ToString());
                }
            }
        }
        
        /// <summary>
        /// Find object.
        /// </summary>
        /// <param name="nOid">Object ID</param>
        /// <returns>Found child by Oid, otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Find object.
        /// </summary>
        /// <param name="nOid">Object ID</param>
        /// <returns>Found child by Oid, otherwise null.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})",
                    nOid, this.ToString());
            }
            try {
                // Same logging frame as FindObject, around the deep search that may resolve
                // coupled references.
                result = InternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("Job.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e); throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}",
                        nOid, result.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object",
                        nOid, this.ToString());
                }
            }
        }
        
        /// <summary>
        /// Gets all ServerObjects in memory recursively starting from this.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only include child objects which are loaded in the memory from the server.</param>
        /// <param name="nHierarchyLevel">Used to find out at which hierarchy level this object is in the structure.</param>
        /// <param name="dictServerObjects">Dictionary of all the found objects with their hierarchy level.</param>
        public override void GetChildServerObjects(
            bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects
        ) {
            // Checked before the try because the finally block reads dictServerObjects.Count,
            // which would otherwise throw a NullReferenceException of its own.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})",
                    bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }
            try {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Job.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e); throw;
            }
            finally
            {
                // Count reports the dictionary's total size, including entries the caller added
                // before this call.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.",
                    bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Gets all Child Sub Objects recursively starting from this.
        /// </summary>
        /// <param name="childObjects">List receiving the found objects.</param>
        public override void GetChildSubObjects(
            List<IObject> childObjects
        ) {
            // Null is rejected before the walk starts, outside the logging catch.
            if (childObjects == null) {
                throw new ArgumentNullException("childObjects");
            }

            try {
                InternalGetChildSubObjects(childObjects);
            } catch (Exception e) {
                Logger.DoLog("Job.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e); throw;
            }
        }
        
        /// <summary>
        /// Searches for a ServerObject in memory.
        /// </summary>
        /// <returns>The object or null</returns>
        /// <param name="nServerObjectId">The Oid (ID) of ServerObject to find</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Searches for a ServerObject in memory.
        /// </summary>
        /// <returns>The object or null</returns>
        /// <param name="nServerObjectId">The Oid (ID) of ServerObject to find</param>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})",
                    nServerObjectId, this.ToString());
            }
            try {
                result = InternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("Job.FindServerObject(): Got exception!", Logger.LogLevel.Error, e); throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}",
                        nServerObjectId, result.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object",
                        nServerObjectId, this.ToString());
                }
            }
        }
        
        /// <summary>
        /// Is the Oid referenced anywhere in the hierarchy (this and children)?
        /// </summary>
        /// <returns>True if the OID is found.</returns>
        /// <param name="nOid">The OID to search for.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Is the Oid referenced anywhere in the hierarchy (this and children)?
        /// </summary>
        /// <returns>True if the OID is found.</returns>
        /// <param name="nOid">The OID to search for.</param>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // result stays false if InternalIsReferencedInHierarchy throws, and the finally block
            // logs that false.
            bool result = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})",
                    nOid, this.ToString());
            }
            try {
                result = InternalIsReferencedInHierarchy(nOid);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("Job.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e); throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}",
                    nOid, result, this.ToString());
            }
        }
        
        /// <summary>Undo the changes to this object.</summary>
        /// <param name="operation">The undo operation.</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is used, and no service call is made: only
            // fields and couplers change. Undo swaps values: the recorded old value goes into the
            // field and the current value is written back into the same UndoProperty, so applying
            // it again redoes the change.
            UndoProperty undoProperty = operation[0];
            PropertyId id = undoProperty.Id;
            object origValue = undoProperty.Value;
            
            switch (id)
            {
                case PropertyId.Job_SetupRef:
                {
                    // The log line shows the current and restored values before the swap.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldSetup + "] Orig Value = [" + origValue + "].", "Undo");
                    Setup temp = this._fieldSetup;
                    _fieldSetup = (Setup)origValue;
                    if (_fieldSetup != null)
                    {
                        // The coupler follows the restored object, taking its OID, or 0 for null,
                        // so lazy reads and server-object searches agree with the field.
                        _fieldSetupId.SetOID(_fieldSetup.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldSetupId.SetOID(0, SessionInstance);
                    }
                    origValue = temp;
                    break;
                }
                case PropertyId.Job_OptimizerID:
                {
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldOptimizerID + "] Orig Value = [" + origValue + "].", "Undo");
                    string temp = this._fieldOptimizerID;
                    // Worked case: OptimizerID set from "A" to "B" recorded "A". Undo makes the
                    // field "A" and stores "B"; a second Undo with the same operation makes it "B"
                    // again and stores "A".
                    _fieldOptimizerID = (string)origValue;
                    origValue = temp;
                    break;
                }
                case PropertyId.Job_OptDate:
                {
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldOptDate + "] Orig Value = [" + origValue + "].", "Undo");
                    DateTime temp = this._fieldOptDate;
                    // origValue must be a boxed DateTime; the unboxing cast fails for any other
                    // type.
                    _fieldOptDate = (DateTime)origValue;
                    origValue = temp;
                    break;
                }
                case PropertyId.Job_InventoryRef:
                {
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldInventory + "] Orig Value = [" + origValue + "].", "Undo");
                    Inventory temp = this._fieldInventory;
                    _fieldInventory = (Inventory)origValue;
                    if (_fieldInventory != null)
                    {
                        // Same coupler sync as for Setup, keeping the inventory OID in step with
                        // the restored object.
                        _fieldInventoryId.SetOID(_fieldInventory.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldInventoryId.SetOID(0, SessionInstance);
                    }
                    origValue = temp;
                    break;
                }
                case PropertyId.Job_RestrictionRef:
                {
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldRestriction + "] Orig Value = [" + origValue + "].", "Undo");
                    OptRestrictions temp = this._fieldRestriction;
                    _fieldRestriction = (OptRestrictions)origValue;
                    if (_fieldRestriction != null)
                    {
                        _fieldRestrictionId.SetOID(_fieldRestriction.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldRestrictionId.SetOID(0, SessionInstance);
                    }
                    origValue = temp;
                    break;
                }
                case PropertyId.Job_LineControlDownloadSettings:
                {
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldLineControlDownloadSettings + "] Orig Value = [" + origValue + "].", "Undo");
                    int temp = this._fieldLineControlDownloadSettings;
                    // origValue must be a boxed int here.
                    _fieldLineControlDownloadSettings = (int)origValue;
                    origValue = temp;
                    break;
                }
                default:
                {
                    // Properties not handled here go to OnCustomUndo, whose return value is stored
                    // back as for the built-in cases.
                    origValue = OnCustomUndo(id, origValue);
                    break;
                }
            }
            
            // Written back after every case, so the operation holds the value to apply on the next
            // call.
            undoProperty.Value = origValue;
        }
        
        /// <summary>
        /// Internal find child.
        /// </summary>
        /// <param name="nOid">Object ID</param>
        /// <returns>Found object by Oid otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // The obsolete internal overloads widen to long and forward, with no difference in
            // behavior.
            return InternalFindObject((long)nOid);
        }
        
        /// <summary>
        /// Internal find child.
        /// </summary>
        /// <param name="nOid">Object ID</param>
        /// <returns>Found object by Oid otherwise null.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try {
                // Matches this job by OID first; otherwise the lookup is handed to
                // InternalFindSubObject for its sub-objects.
                if (OID_Long == nOid)
                {
                    //'this' instance is of correct type and oid is the same.
                    return this;
                }
                else
                {
                    //may be a child objects oid, so search for it.
                    return InternalFindSubObject(nOid);
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("Job.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e); throw;
            }
        }
        
        /// <summary>
        /// Internal find child downwards in memory.
        /// </summary>
        /// <param name="nOid">Object ID</param>
        /// <returns>Found object by Oid otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Internal find child downwards in memory.
        /// </summary>
        /// <param name="nOid">Object ID</param>
        /// <returns>Found object by Oid otherwise null.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            // Search order: this job, recipes, Setup, counts, Inventory, Restriction, comments,
            // external links, then the hook. Each collection is matched by its own OID before its
            // contents, and the first hit returns.
            try {
                IObject result = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldRecipes != null)
                {
                    if (_fieldRecipes.OID_Long == nOid)
                    {
                        return _fieldRecipes;
                    }
                    result = ((InternalIObject)_fieldRecipes).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }
                // Deep search resolves unresolved coupled references as it goes, so a lookup can
                // fill _fieldSetup, and further down _fieldInventory and _fieldRestriction, as a
                // side effect.
                if (_fieldSetup == null && _fieldSetupId.IsLoaded)
                {
                    _fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
                }
                if (_fieldSetup != null)
                {
                    if (_fieldSetup.OID_Long == nOid)
                    {
                        return _fieldSetup;
                    }
                    // The search descends into the referenced Setup's own hierarchy, not just its
                    // OID.
                    result = ((InternalIObject)_fieldSetup).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldCompMaxSetupCounts != null)
                {
                    if (_fieldCompMaxSetupCounts.OID_Long == nOid)
                    {
                        return _fieldCompMaxSetupCounts;
                    }
                    result = ((InternalIObject)_fieldCompMaxSetupCounts).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldInventory == null && _fieldInventoryId.IsLoaded)
                {
                    _fieldInventory = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
                }
                if (_fieldInventory != null)
                {
                    if (_fieldInventory.OID_Long == nOid)
                    {
                        return _fieldInventory;
                    }
                    result = ((InternalIObject)_fieldInventory).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldRestriction == null && _fieldRestrictionId.IsLoaded)
                {
                    _fieldRestriction = ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
                }
                if (_fieldRestriction != null)
                {
                    if (_fieldRestriction.OID_Long == nOid)
                    {
                        return _fieldRestriction;
                    }
                    result = ((InternalIObject)_fieldRestriction).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    result = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    result = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }
                // The hook is reached only when nothing above matched.
                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("Job.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e); throw;
            }
        }
        
        /// <summary>
        /// Internal find server object downwards in memory.
        /// </summary>
        /// <param name="nServerObjectId">Object ID</param>
        /// <returns>Found object by Oid otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Internal find server object downwards in memory.
        /// </summary>
        /// <param name="nServerObjectId">Object ID</param>
        /// <returns>Found object by Oid otherwise null.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try {
                IObject result = null;
                // This search differs from the deep one: collections are searched inside but not
                // matched by their own OID, and coupled references are compared by coupler OID,
                // resolved only on a match, without descending into them.
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }
                if (_fieldRecipes != null)
                {
                    result = ((InternalIObject)_fieldRecipes).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                // The coupler OID is compared before resolving, so references that do not match
                // are never instantiated by this search.
                if (_fieldSetupId.IsLoaded && _fieldSetupId.OID == nServerObjectId)
                {
                    if (_fieldSetup == null)
                    {
                        _fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
                    }
                    // A found reference is logged with its object type before it is returned.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldSetup.ObjectType);
                    return _fieldSetup;
                }
                if (_fieldCompMaxSetupCounts != null)
                {
                    result = ((InternalIObject)_fieldCompMaxSetupCounts).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldInventoryId.IsLoaded && _fieldInventoryId.OID == nServerObjectId)
                {
                    if (_fieldInventory == null)
                    {
                        _fieldInventory = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldInventory.ObjectType);
                    return _fieldInventory;
                }
                if (_fieldRestrictionId.IsLoaded && _fieldRestrictionId.OID == nServerObjectId)
                {
                    if (_fieldRestriction == null)
                    {
                        _fieldRestriction = ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldRestriction.ObjectType);
                    return _fieldRestriction;
                }
                if (_fieldComments != null)
                {
                    result = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    result = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("Job.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e); throw;
            }
        }
        
        /// <summary>
        /// Internal get child server objects downwards in memory.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only server objects which are loaded in memory.</param>
        /// <param name="nHierarchyLevel">Object level in hierarchy.</param>
        /// <param name="dictServerObjects">The found server objects.</param>
        /// <exclude/>
        public override void InternalGetChildServerObjects(
            bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects
        ) {
            try {
                // Children are recorded one level below the caller: when called with level 0, a
                // resolved Setup is stored with level 1, and the collections receive level 1 for
                // their contents.
                nHierarchyLevel++;
                // Collections that are resource objects are skipped.
                if (_fieldRecipes != null && !_fieldRecipes.IsResourceObject)
                {
                    ((InternalIObject)_fieldRecipes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // With bOnlyIncludeLoaded false, unresolved references are resolved so they can be
                // included; with true, only references already resolved count.
                if (!bOnlyIncludeLoaded && _fieldSetup == null && _fieldSetupId.IsLoaded)
                {
                    _fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
                }
                // Only referenced objects that are server objects are recorded.
                if (_fieldSetup != null && _fieldSetup.IsServerObject)
                {
                    // An object already in the dictionary keeps its first recorded level, but its
                    // children are still walked again.
                    if (!dictServerObjects.ContainsKey(_fieldSetup))
                    {
                        dictServerObjects.Add(_fieldSetup, nHierarchyLevel);
                    }
                    ((InternalIObject)_fieldSetup).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldCompMaxSetupCounts != null && !_fieldCompMaxSetupCounts.IsResourceObject)
                {
                    ((InternalIObject)_fieldCompMaxSetupCounts).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (!bOnlyIncludeLoaded && _fieldInventory == null && _fieldInventoryId.IsLoaded)
                {
                    _fieldInventory = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
                }
                if (_fieldInventory != null && _fieldInventory.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey(_fieldInventory))
                    {
                        dictServerObjects.Add(_fieldInventory, nHierarchyLevel);
                    }
                    ((InternalIObject)_fieldInventory).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (!bOnlyIncludeLoaded && _fieldRestriction == null && _fieldRestrictionId.IsLoaded)
                {
                    _fieldRestriction = ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
                }
                if (_fieldRestriction != null && _fieldRestriction.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey(_fieldRestriction))
                    {
                        dictServerObjects.Add(_fieldRestriction, nHierarchyLevel);
                    }
                    ((InternalIObject)_fieldRestriction).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The custom hook runs last, with the incremented level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Job.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e); throw;
            }
        }
        
        /// <summary>
        /// Internal get child sub objects which are loaded in memory.
        /// </summary>
        /// <param name="childObjects">List for saving the found objects.</param>
        /// <exclude/>
        public override void InternalGetChildSubObjects(
            List<IObject> childObjects
        ) {
            try {
                // Only collections that are neither resource nor named objects are walked; coupled
                // references are not visited by this method.
                if (_fieldRecipes != null && !_fieldRecipes.IsResourceObject && !_fieldRecipes.IsNamedObject)
                {
                    ((InternalIObject)_fieldRecipes).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldCompMaxSetupCounts != null && !_fieldCompMaxSetupCounts.IsResourceObject && !_fieldCompMaxSetupCounts.IsNamedObject)
                {
                    ((InternalIObject)_fieldCompMaxSetupCounts).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Job.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e); throw;
            }
        }
        
        /// <summary>
        /// Internal is referenced in hierarchy. Used to find out if the given OID is in-use in this and downwards part in the hierarchy.
        /// </summary>
        /// <param name="nOid">OID to find.</param>
        /// <returns>True if OID is found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Internal is referenced in hierarchy. Used to find out if the given OID is in-use in this and downwards part in the hierarchy.
        /// </summary>
        /// <param name="nOid">OID to find.</param>
        /// <returns>True if OID is found.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try {
                // Unlike the deep search, this check never resolves couplers: a referenced Setup,
                // Inventory or Restriction counts only if its object is already cached in the
                // field.
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldRecipes != null)
                {
                    if (_fieldRecipes.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldRecipes).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // While _fieldSetup is still null, a Setup reference known only by its coupler OID
                // is not compared here.
                if (_fieldSetup != null)
                {
                    if (_fieldSetup.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldSetup).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldCompMaxSetupCounts != null)
                {
                    if (_fieldCompMaxSetupCounts.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldCompMaxSetupCounts).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldInventory != null)
                {
                    if (_fieldInventory.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldInventory).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldRestriction != null)
                {
                    if (_fieldRestriction.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldRestriction).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // The hook decides when nothing above matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Job.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e); throw;
            }
        }
    }
}
