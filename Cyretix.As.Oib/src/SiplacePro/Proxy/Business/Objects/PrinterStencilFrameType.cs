/*
 * Keeps a client-side copy of one server object of this type, with twelve primitive values and two
 * collections, and forwards changes made through its setters and collection handlers to a remote
 * service channel. Constructors either have the service create the object in a folder, the
 * session's temporary folder when none is given, or load it by OID, path or ready data. Each of
 * these routes ends in LoadData, which maps the OID, caches the proxy and fills or synchronizes
 * fields and collections. Setters call the service before recording the old value for rollback,
 * and IUndo.Undo swaps that value back. Most remote calls run inside a retry loop under
 * LockObject.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Net.Sockets;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

    using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.Common.Utilities;


    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Proxy class PrinterStencilFrameType.
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class PrinterStencilFrameType : ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, IUndo, IDeserializationCallback
    {
#pragma warning disable 618, 612
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterStencilFrameType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterStencilFrameType()
        {
            // The named logging context scope spans the whole construction, including every retry,
            // and is disposed last.
            using (new Log4NetRuntimeContextScope("PrinterStencilFrameType()"))
            {
			// Commit is reached only after the retry loop has ended; an exception thrown inside
			// leaves the scope through Dispose without Commit.
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                // Counts failed attempts. Only the ReliableChannelHelper calls change it, through
                // their ref parameter. The loop therefore ends when an attempt succeeds, an
                // exception escapes, or the helpers push the count up to MaxNumberOfRetryAttempts.
                int retries = 0;
                // Holding LockObject across all attempts keeps other locked members of this
                // instance, such as the setters and LoadData, from interleaving with the create
                // call.
                lock (LockObject)
                {
                    // If each failure adds one, a limit of 3 allows attempts at counts 0, 1 and 2;
                    // a successful call breaks out at any count.
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if session is alive and throw lazy exception
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // While the session is marked dead and is not initializing, no
                                // service call is made. The helper probes liveness and may advance
                                // retries, and continue then re-tests the condition.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            // Without a folder argument, the object is created in the session's
                            // temporary folder for PrinterStencilFrameType, addressed by that
                            // folder's long OID.
                            var oidFolder = SessionInstance.GetTempFolder(ObjectServerType.PrinterStencilFrameType).OID_Long;
                            // The service returns the new object's data, which LoadData turns into
                            // this proxy's OID, cache entry, fields and collections. LoadData
                            // takes LockObject again, which Monitor allows on the same thread.
                            LoadData(GetChannel().CreateFromFolder_Long(oidFolder));
                            // A successful round trip marks the session alive again, so later
                            // calls skip the liveness probe.
                            SessionInstance.IsServiceAlive = true;
                            break;//exit because command success
                        }
                        catch (CommunicationException ce)
                        {
                            // Communication failures are handed to the helper together with the
                            // counter by reference; if the helper returns instead of throwing, the
                            // loop tries again.
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            // Socket failures get the same treatment as communication failures.
                            ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged with the constructor signature and
                            // rethrown unchanged. This ends the loop without a retry and skips
                            // Commit.
                            Logger.DoLog("PrinterStencilFrameType(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
				scope.Commit();
            }
            }
        }

        /// <summary>
        /// Obsolete counterpart that creates the object in the given folder instead of the
        /// temporary one, again relying on the base's default session.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterStencilFrameTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterStencilFrameType(Folder folder)
        {
            using (new Log4NetRuntimeContextScope("PrinterStencilFrameType(ProxyBiz.Folder folder)"))
            {
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if session is alive and throw lazy exception
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            // folder.OID_Long selects the target folder. A null folder fails here
                            // with NullReferenceException, which lands in the general catch and is
                            // logged and rethrown.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;//exit because command success
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterStencilFrameType(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
				scope.Commit();
            }
            }
        }

        /// <summary>
        /// Obsolete constructor that creates the object in the temporary folder and passes a name
        /// and user text to the service in the same call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterStencilFrameType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterStencilFrameType(string strName, string strUserText)
        {
            using (new Log4NetRuntimeContextScope("PrinterStencilFrameType(string strName,string strUserText)"))
            {
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if session is alive and throw lazy exception
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            var oidFolder = SessionInstance.GetTempFolder(ObjectServerType.PrinterStencilFrameType).OID_Long;
                            // Name and user text travel with the create request, so the data
                            // returned to LoadData already carries them.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oidFolder, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;//exit because command success
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterStencilFrameType(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
				scope.Commit();
            }
            }
        }

        /// <summary>
        /// Obsolete constructor combining an explicit folder with a name and user text, all sent in
        /// one create call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterStencilFrameType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterStencilFrameType(Folder folder, string strName, string strUserText)
        {
            using (new Log4NetRuntimeContextScope("PrinterStencilFrameType(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if session is alive and throw lazy exception
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;//exit because command success
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterStencilFrameType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
				scope.Commit();
            }
            }
        }

        /// <summary>
        /// Obsolete constructor that creates the object in the given folder with a name but no user
        /// text, using the service's name-only create call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterStencilFrameType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterStencilFrameType(Folder folder, string strName)
        {
            using (new Log4NetRuntimeContextScope("PrinterStencilFrameType(ProxyBiz.Folder folder,string strName)"))
            {
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if session is alive and throw lazy exception
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            // CreateFromFolderWithName_Long is the name-only variant; no user text
                            // is sent.
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;//exit because command success
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterStencilFrameType(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
				scope.Commit();
            }
            }
        }
#pragma warning restore 618, 612

        /// <summary>
        /// Preferred constructor. It binds the proxy to the given session through the base
        /// constructor before any remote call, then creates the object in that session's temporary
        /// folder for this type.
        /// </summary>
        public PrinterStencilFrameType(Session session)
			: base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterStencilFrameType(ProxyArch.Session session)"))
            {
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if session is alive and throw lazy exception
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            // The temporary folder is looked up on each attempt, so a retry asks
                            // the session again rather than reusing an earlier lookup.
                            var oidFolder = SessionInstance.GetTempFolder(ObjectServerType.PrinterStencilFrameType).OID_Long;
                            LoadData(GetChannel().CreateFromFolder_Long(oidFolder));
                            SessionInstance.IsServiceAlive = true;
                            break;//exit because command success
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterStencilFrameType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
				scope.Commit();
            }
            }
        }

        /// <summary>
        /// Session-bound constructor that creates the object directly in the given folder, with
        /// neither name nor user text.
        /// </summary>
        public PrinterStencilFrameType(Folder folder, Session session)
			: base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterStencilFrameType(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if session is alive and throw lazy exception
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;//exit because command success
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterStencilFrameType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
				scope.Commit();
            }
            }
        }

        /// <summary>
        /// Session-bound constructor that creates the object in the session's temporary folder with
        /// a name and user text.
        /// </summary>
        public PrinterStencilFrameType(string strName, string strUserText, Session session)
			: base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterStencilFrameType(string strName,string strUserText, ProxyArch.Session session)"))
            {
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if session is alive and throw lazy exception
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            var oidFolder = SessionInstance.GetTempFolder(ObjectServerType.PrinterStencilFrameType).OID_Long;
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oidFolder, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;//exit because command success
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterStencilFrameType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
				scope.Commit();
            }
            }
        }

        /// <summary>
        /// Session-bound constructor for an explicit folder, name and user text.
        /// </summary>
        public PrinterStencilFrameType(Folder folder, string strName, string strUserText, Session session)
			: base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterStencilFrameType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if session is alive and throw lazy exception
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;//exit because command success
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterStencilFrameType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
				scope.Commit();
            }
            }
        }

        /// <summary>
        /// Session-bound constructor for an explicit folder and a name only.
        /// </summary>
        public PrinterStencilFrameType(Folder folder, string strName, Session session)
			: base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterStencilFrameType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if session is alive and throw lazy exception
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;//exit because command success
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterStencilFrameType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
				scope.Commit();
            }
            }
        }

        /// Internal constructor
        internal PrinterStencilFrameType(long nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
        {
            // Loads an existing object by its long OID. Unlike the public constructors, there is
            // no transaction scope or logging context here, only the retry loop inside Load.
            Load(nOid);
        }
      
        /// Internal constructor
        internal PrinterStencilFrameType(string strPath, Session session)
			: base(session)
        {
            // Loads an existing object by path through the service's path-based load, with the
            // same retry loop.
            Load(strPath);

        }

        /// Internal constructor
        internal PrinterStencilFrameType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType data, Session session)
            : base(session)
        {
            // Wraps data that has already been fetched, so no remote call is made. LoadData still
            // registers the proxy in the session's object cache.
            LoadData(data);
        }
        /// Internal constructor

        internal PrinterStencilFrameType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
            : base(session)
        {
            // The direct cast throws InvalidCastException when data is some other NamedObjectBase
            // subtype, unlike LoadDataFromBase, which quietly ignores such input.
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType)data);
        }

        /// <summary>
        /// Load objects from server using their OIDs.
        /// </summary>
        /// <param name="idsOfObjects">list of IDs of objects (each item OID_Long)</param>
        /// <param name="session">session to Transaction Server</param>
        /// <returns>list of named objects of requested type</returns>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            // Returns proxies keyed by OID. Cached proxies are taken from the session's
            // ObjectCache, and the rest are fetched in one LoadMultiple call. The caller's
            // idsOfObjects list is modified: cached IDs are removed from it. Example: for IDs 10,
            // 11 and 12 with 11 cached, the result first holds 11, the list shrinks to 10 and 12,
            // and only those two are requested from the service.
            Dictionary<long, NamedObjectBase> returnObjects = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);

            Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType> retrievedObjects = null;
            int retries = 0;

            // Remove already cached objects.
            foreach(var serverObjectId in idsOfObjects)
            {
                // The as-cast yields null both for an uncached ID and for a cached object of
                // another type, so both cases are fetched from the service.
                PrinterStencilFrameType obj = session.ObjectCache.GetServerObject(serverObjectId) as PrinterStencilFrameType;
                if(obj != null)
                {
                    // Dictionary.Add throws ArgumentException if the same cached ID appears twice
                    // in the input, so the IDs passed in must be distinct.
                    returnObjects.Add(serverObjectId, obj);
                }
            }

            // Removal runs as a separate pass because the loop above enumerates idsOfObjects, and
            // changing a List during its own foreach throws InvalidOperationException.
            foreach(var objectId in returnObjects)
            {
                idsOfObjects.Remove(objectId.Key);
            }

            // When every ID was cached, no service call is made and the retry loop never runs.
            if(idsOfObjects.Count == 0)
            {
                return returnObjects;
            }

            // Call the service.
            while(retries < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // check if session is alive and throw lazy exception
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        //Check if ServiceThread is dead and try to communicate with server
                        ReliableChannelHelper.ForceCheckAlive(session, ref retries);
                        continue;
                    }
                    // The channel is resolved from SessionManager with the session parameter,
                    // since this static method has no instance session to use.
                    retrievedObjects =
                        SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterStencilFrameType>("IPrinterStencilFrameType", session).LoadMultiple(
                    idsOfObjects);
                    session.IsServiceAlive = true;
                    break;//exit because command success
                }
                catch(CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, ce, session);
                }
                catch(SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, se, session);
                }
                catch(Exception ex)
                {
                    Logger.DoLog("PrinterStencilFrameType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            // Create and fill retrieved objects.
            if(retrievedObjects != null)
            {
                // retrievedObjects stays null when the retry loop ends without a successful call;
                // then only the cached entries are returned.
                foreach(var objectDataCS in retrievedObjects)
                {
                    // IDs the service answers with null are left out, so the result can hold fewer
                    // entries than were requested.
                    if(objectDataCS.Value == null)
                    {
                        continue;
                    }

                    // Each new proxy is built through the data constructor, which runs LoadData
                    // and so its cache registration, making the object a cache hit on later calls.
                    PrinterStencilFrameType obj = new PrinterStencilFrameType(objectDataCS.Value, session);
                    returnObjects.Add(objectDataCS.Key, obj);
                }
            }

            return returnObjects;
        }

        /// <summary>
        /// Fetches the object's data by long OID with LoadNi_Long inside the shared retry loop and
        /// hands it to LoadData. It runs under LockObject but without a transaction scope.
        /// </summary>
        private void Load(long nOid)
        {
            int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check if session is alive and throw lazy exception
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            //Check if ServiceThread is dead and try to communicate with server
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        
                        LoadData(GetChannel().LoadNi_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        break;//exit because command success
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("PrinterStencilFrameType.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Same as the OID overload, but addresses the object by path through LoadNi.
        /// </summary>
        private void Load(string strPath)
        {
            int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check if session is alive and throw lazy exception
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            //Check if ServiceThread is dead and try to communicate with server
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;//exit because command success
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("PrinterStencilFrameType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the data created by base class.
        /// </summary>
        /// <param name="data">Data must be an instance of PrinterStencilFrameType!</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Entry point for loading from base-class data. The as-cast makes this a no-op for
            // data of any other type, so a mismatched object leaves the proxy unchanged.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType d = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType;
            
            if (d != null)
            {
                LoadData(d);
            }
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="data">The data.</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType data)
        {
            // Applies server data to this proxy under LockObject in a fixed order: OID mapping,
            // cache registration, the twelve fields, then the Comments and ExternalLinks
            // collections. The collections are built on first load and synchronized on later
            // loads. IsLoaded is false while this runs and becomes true only at the end, so an
            // exception partway leaves it false.
            lock (LockObject)
            {
                // data.OID_Long is read before any check, so data must not be null.
                Logger.DoLog("Loading PrinterStencilFrameType with OID: {0}", data.OID_Long);

                // If object is already cached, don't LoadData.
                if (IsLoaded && IsResourceObject)
                {
                    // An already loaded resource object keeps its current state, and later data
                    // for it is ignored, field values included.
                    return;
                }

                IsLoaded = false;

                // A negative OID that the session has a mapping for is replaced by the mapped one
                // before use, and data itself is changed too. For example, -5 mapped to 1200 makes
                // this proxy 1200. A negative OID without a mapping is kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // SetOid must come before the cache registration, which keys the proxy by
                // OID_Long.
                SetOid(data.OID_Long);
                // The base part of the data is applied before this type's own fields.
                base.LoadData(data);

                //cache this proxy
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                // Fields are overwritten directly, without service calls or rollback entries,
                // unlike the setters.
                _fieldLastUpdateInDoraVersion = data.LastUpdateInDoraVersion;
                _fieldWidth = data.Width;
                _fieldThickness = data.Thickness;
                _fieldDepth = data.Depth;
                _fieldFrameFrontSideWidth = data.FrameFrontSideWidth;
                _fieldFrameRearSideWidth = data.FrameRearSideWidth;
                _fieldFrameLeftSideWidth = data.FrameLeftSideWidth;
                _fieldFrameRightSideWidth = data.FrameRightSideWidth;
                _fieldMeshFrontSideWidth = data.MeshFrontSideWidth;
                _fieldMeshRearSideWidth = data.MeshRearSideWidth;
                _fieldMeshLeftSideWidth = data.MeshLeftSideWidth;
                _fieldMeshRightSideWidth = data.MeshRightSideWidth;

                // First load: the dictionary proxy does not exist yet, so it is built and filled.
                if (_fieldComments == null)
                {
                    // One sort flag, false, is passed to both dictionary constructors below.
                    var sortOrder = new List<bool> {false};

                    // A resource object gets a proxy without an association ID and without change
                    // handlers, so edits through it do not reach OnCommentsAdding or the other
                    // handlers.
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, sortOrder);
                    }
                    else
                    {
                        // Non-resource objects tie the dictionary to the association ID that
                        // ProcessCreateNotification also switches on. They also wire the three
                        // handlers that send adds, removes and clears to the service.
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.PrinterStencilFrameType_m_spComments, false, sortOrder);
                        _fieldComments.DictionaryAdding += this.OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += this.OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += this.OnCommentsClearing;
                    }

                    // Each server entry maps an int key to a pair of record OID and text. A null
                    // collection leaves the new dictionary empty.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach(var kvp in data.Comments_CR_Long)
                        {
                            int key = kvp.Key;
                            string value = kvp.Value.Value;
                            long oid = kvp.Value.Key;

                            // Example: key 3 with the pair (900, "x") adds key 3 with value "x"
                            // and record OID 900.
                            _fieldComments.AddInternal(key, value, oid);
                        }
                    }
                }
                else
                {
                    // Later loads synchronize in place, so the dictionary instance returned by the
                    // Comments property stays the same.
                    if (data.Comments_CR_Long != null)
                    {
                        // keysToRemove comes from CollectionHelper; whatever keys remain in it
                        // after the loop below are removed from the dictionary.
                        List<int> keysToRemove = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

                        foreach(var kvp in data.Comments_CR_Long)
                        {
                            int key = kvp.Key;
                            string value = kvp.Value.Value;
                            long oid = kvp.Value.Key;

                            // An entry that already holds the same key and record OID is left
                            // alone. Any other entry with that key is replaced.
                            if (!_fieldComments.ContainsCollectionRecord(key, oid))
                            {
                                if (_fieldComments.ContainsKey(key))
                                {
                                    // The old entry for this key is removed and the key struck
                                    // from keysToRemove, so the final loop does not delete the
                                    // entry added right after. Example: local key 2 holds record
                                    // 51 and the server sends key 2 with record 60; record 51 is
                                    // removed, record 60 is added, and key 2 survives.
                                    _fieldComments.RemoveInternal(key);
                                    keysToRemove.Remove(key);
                                }

                                _fieldComments.AddInternal(key, value, oid);
                            }
                        }

                        // Keys still listed here had no counterpart in the server data and are
                        // dropped.
                        foreach(var key in keysToRemove)
                        {
                            _fieldComments.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // A null server collection clears every local comment.
                        _fieldComments.ClearInternal();
                    }
                }

                // ExternalLinks follows the same pattern: built on first load, synchronized on
                // later loads.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        // Resource objects again get a list with no association ID and no
                        // handlers.
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        // Five handlers cover add, remove, clear, swap and move, each forwarding
                        // its change to the service.
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.PrinterStencilFrameType_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += this.OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += this.OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += this.OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += this.OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += this.OnExternalLinksMoving;
                    }

                    if (data.ExternalLinks != null)
                    {
                        foreach (var item in data.ExternalLinks)
                        {
                            // GetOrCreateNonserver yields the link proxy for this data, bound to
                            // this list and association. Items are added in the order the server
                            // sends them.
                            ExternalLink newProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.PrinterStencilFrameType_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(newProxy, -1);
                        }
                    }
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        //Get dictionary with indexes of new items and instances of updated items
                        Dictionary<long, ExternalLink> dictNewOrUpdatedItems = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                        // The rebuilt list is sized to the server count and replaces the list
                        // content in one SyncInternal call.
                        List<ExternalLink> externalLinksList = new List<ExternalLink>(data.ExternalLinks.Count);

                        // nIndex is the item's position in the server data and is looked up as a
                        // long key in the helper's dictionary.
                        int nIndex = 0;
                        foreach (var item in data.ExternalLinks)
                        {
                            ExternalLink proxy = null;

                            //If this item was marked as new or updated, retrieve it from the dictionary
                            if (dictNewOrUpdatedItems.ContainsKey(nIndex))
                            {
                                // A proxy the helper returned for this position is reused and
                                // refreshed with LoadData, so existing references to that instance
                                // stay attached.
                                proxy = dictNewOrUpdatedItems[nIndex];
                                proxy.LoadData(item);
                            }
                            else
                            {
                                // Positions absent from the dictionary get their proxy from
                                // GetOrCreateNonserver.
                                proxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.PrinterStencilFrameType_m_spExternalLinks, false);
                            }

                            externalLinksList.Add(proxy);
                            nIndex++;
                        }

                        // SyncInternal receives the full ordered list. For example, server data
                        // with three links yields three proxies at positions 0, 1 and 2.
                        _fieldExternalLinks.SyncInternal(externalLinksList);
                    }
                    else
                    {
                        // A null server collection empties the link list.
                        _fieldExternalLinks.ClearInternal();
                    }
                }

                // Sets the type tag, then runs the OnLoadDataComplete hook with the raw data,
                // before IsLoaded turns true.
                UpdateObjectType(ObjectType.PrinterStencilFrameType);
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Single-attempt reload by OID, with no liveness check and no retry loop. A communication
        /// failure is logged and rethrown at once. On success it still marks the session alive.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterStencilFrameType.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        /// <summary>
        /// Reloads this object's data by OID inside the retry loop and replays it through LoadData,
        /// which synchronizes the collections in place. For a loaded resource object, LoadData
        /// returns early, so the fetched data is not applied.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
            int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check if session is alive and throw lazy exception
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            //Check if ServiceThread is dead and try to communicate with server
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType data = GetChannel().LoadNi_Long(OID_Long);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;//exit because command success
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("PrinterStencilFrameType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            }
        }

        /// <summary>
        /// Called when item is about to be added to Comments collection.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            // Runs before an entry is added to Comments and sends key and value to the service in
            // its own transaction scope, under LockObject but without retries. The OID the service
            // returns is handed back as the result. If the call throws, the exception propagates
            // and Commit is skipped.
            using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                long nOidAdded = -1;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Key and Value arrive as object and are cast to int and string; other
                        // types throw InvalidCastException before any service call.
                        nOidAdded = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                    }
                    scope.Commit();
                }
                return nOidAdded;
            }
        }

        /// <summary>
        /// Called when item is about to be removed from Comments collection.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            // Sends the removal of the given key to the service and always returns -1.
            using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                long nOidAdded = -1;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                    }
                    scope.Commit();
                }
                return nOidAdded;
            }
        }

        /// <summary>
        /// Called when collection is about to be cleared.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            // Clears all comments of this object on the server; args is not read, and -1 is
            // returned.
            using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                long nOidAdded = -1;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    scope.Commit();
                }
                return nOidAdded;
            }
        }
        
        
        /// <summary>
        /// Called when item is about to be added to ExternalLinks collection.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            // Checks the item against this object's session before locking and calling the
            // service, so a failed check sends nothing. The service receives the link's OID, not a
            // position.
            using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                long nOidAdded = -1;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksAdd_Long(OID_Long,((ExternalLink)args.Item).OID_Long);
                    }
                    scope.Commit();
                }
                return nOidAdded;
            }
        }
       
        /// <summary>
        /// Called when item is about to be removed from ExternalLinks collection.
        /// </summary>
        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            // The position sent is IndexOf on the list as it stands when the handler runs, so the
            // handler must fire while the item is still in the list.
            using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                long nOidAdded = -1;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }
                    scope.Commit();
                }
                return nOidAdded;
            }
        }
       
        /// <summary>
        /// Called when collection is about to be cleared.
        /// </summary>
        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            // Clears every external link of this object on the server; args is not used.
            using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                long nOidAdded = -1;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    scope.Commit();
                }
                return nOidAdded;
            }
        }
       
        /// <summary>
        /// Called when item is about to be swapped in ExternalLinks collection.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            // Forwards the two values carried in args.Value1 and args.Value2 to the service's swap
            // call, in its own transaction scope.
            using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                long nOidAdded = -1;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return nOidAdded;
            }
        }

        /// <summary>
        /// Forwards args.Value1 and args.Value2 to the service's move call, in its own transaction
        /// scope and without retries.
        /// </summary>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                long nOidAdded = -1;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return nOidAdded;
            }
        }
        #region Attributes proxies

        /// <summary>
        /// Gets the Comments attribute. is nullable: False
        /// </summary>
         [Documentation("Comments")]
		 [TypeConverter(typeof(ExpandableObjectConverter))]
						[Model(true)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<int, string> Comments
		{
            // Returns the dictionary built by LoadData, which is null until LoadData first runs.
            get
            {
                return _fieldComments;
            }
        }
        /// <summary>
        /// Gets the ExternalLinks attribute. is nullable: False
        /// </summary>
         [Documentation("Collection which contains references to external documents.")]
		 [TypeConverter(typeof(ExpandableObjectConverter))]
						[Model(true)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<ExternalLink> ExternalLinks
		{
            // The list instance persists across reloads, which update it in place through
            // SyncInternal.
            get
            {
                return _fieldExternalLinks;
            }
        }
        /// <summary>
        /// Gets or sets the LastUpdateInDoraVersion attribute. is nullable: False
        /// </summary>
                [RangeValue(255)]
		[DefaultValue("")]
		 [Documentation("")]
						[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public string LastUpdateInDoraVersion
        { 
            get
            {
            return _fieldLastUpdateInDoraVersion;
            }
            // Skips everything when the value is unchanged, so no service call or rollback entry
            // is made. Otherwise the value is sent first, and only after the call succeeds is the
            // old value recorded and the field replaced. A failed call therefore leaves both the
            // field and the rollback state untouched.
            set
            {
                using (new Log4NetRuntimeContextScope("set_string LastUpdateInDoraVersion"))
                {
                // string.Equals is an ordinal comparison, so changing "a" to "A" counts as a
                // change and is sent.
                if (_fieldLastUpdateInDoraVersion.Equals(value)) return;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                    int retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if session is alive and throw lazy exception
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                GetChannel().set_LastUpdateInDoraVersion_Long(OID_Long, value);
                                // The old value goes to RollbackManager before the field changes,
                                // keyed by the same PropertyId that IUndo.Undo switches on.
                                RollbackManager.Set(_fieldLastUpdateInDoraVersion, PropertyId.PrinterStencilFrameType_LastUpdateInDoraVersion, this);
                                _fieldLastUpdateInDoraVersion = value;
                                SessionInstance.IsServiceAlive = true;
                                break;//exit because command success
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterStencilFrameType:string LastUpdateInDoraVersion: Got exception!", Logger.LogLevel.Error, ex);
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
        /// Gets or sets the Width attribute. is nullable: False
        /// </summary>
                [RangeValue(381,736.6)]
		[DefaultValue(736.6)]
		 [Documentation("")]
						[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public double Width
        { 
            get
            {
            return _fieldWidth;
            }
            // Same send-then-record order as above, for a double. The attribute declares a range
            // of 381 to 736.6 and a default of 736.6, which matches the field initializer. The
            // setter itself passes the value on as given.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Width"))
                {
                // double.Equals is an exact comparison, so 736.6 against 736.60000000001 is a
                // change and triggers a service call. NaN equals NaN here, so setting NaN twice
                // sends it once.
                if (_fieldWidth.Equals(value)) return;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                    int retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if session is alive and throw lazy exception
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                GetChannel().set_Width_Long(OID_Long, value);
                                // Records the previous width, for example 736.6 when changing to
                                // 500, before the field takes the new value.
                                RollbackManager.Set(_fieldWidth, PropertyId.PrinterStencilFrameType_Width, this);
                                _fieldWidth = value;
                                SessionInstance.IsServiceAlive = true;
                                break;//exit because command success
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterStencilFrameType:double Width: Got exception!", Logger.LogLevel.Error, ex);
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
        /// Gets or sets the Thickness attribute. is nullable: False
        /// </summary>
                [RangeValue(10,40)]
		[DefaultValue(25)]
		 [Documentation("")]
						[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public double Thickness
        { 
            get
            {
            return _fieldThickness;
            }
            // Declared range 10 to 40, default 25. For example, setting 30 from the default sends
            // 30, records 25 for rollback, then stores 30.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Thickness"))
                {
                if (_fieldThickness.Equals(value)) return;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                    int retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if session is alive and throw lazy exception
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                GetChannel().set_Thickness_Long(OID_Long, value);
                                RollbackManager.Set(_fieldThickness, PropertyId.PrinterStencilFrameType_Thickness, this);
                                _fieldThickness = value;
                                SessionInstance.IsServiceAlive = true;
                                break;//exit because command success
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterStencilFrameType:double Thickness: Got exception!", Logger.LogLevel.Error, ex);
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
        /// Gets or sets the Depth attribute. is nullable: False
        /// </summary>
                [RangeValue(381,860.6)]
		[DefaultValue(736.6)]
		 [Documentation("")]
						[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public double Depth
        { 
            get
            {
            return _fieldDepth;
            }
            // Declared range 381 to 860.6 with default 736.6, so unlike Width the default is not
            // the upper bound.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Depth"))
                {
                if (_fieldDepth.Equals(value)) return;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                    int retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if session is alive and throw lazy exception
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                GetChannel().set_Depth_Long(OID_Long, value);
                                RollbackManager.Set(_fieldDepth, PropertyId.PrinterStencilFrameType_Depth, this);
                                _fieldDepth = value;
                                SessionInstance.IsServiceAlive = true;
                                break;//exit because command success
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterStencilFrameType:double Depth: Got exception!", Logger.LogLevel.Error, ex);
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
        /// Gets or sets the FrameFrontSideWidth attribute. is nullable: False
        /// </summary>
                [RangeValue(0,135)]
		[DefaultValue(38)]
		 [Documentation("")]
						[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public double FrameFrontSideWidth
        { 
            get
            {
            return _fieldFrameFrontSideWidth;
            }
            // The four frame side widths share the declared range 0 to 135 and the default 38.
            // Each setter calls only its own service method, so changing one side leaves the other
            // three as they are.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double FrameFrontSideWidth"))
                {
                if (_fieldFrameFrontSideWidth.Equals(value)) return;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                    int retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if session is alive and throw lazy exception
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                GetChannel().set_FrameFrontSideWidth_Long(OID_Long, value);
                                RollbackManager.Set(_fieldFrameFrontSideWidth, PropertyId.PrinterStencilFrameType_FrameFrontSideWidth, this);
                                _fieldFrameFrontSideWidth = value;
                                SessionInstance.IsServiceAlive = true;
                                break;//exit because command success
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterStencilFrameType:double FrameFrontSideWidth: Got exception!", Logger.LogLevel.Error, ex);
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
        /// Gets or sets the FrameRearSideWidth attribute. is nullable: False
        /// </summary>
                [RangeValue(0,135)]
		[DefaultValue(38)]
		 [Documentation("")]
						[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public double FrameRearSideWidth
        { 
            get
            {
            return _fieldFrameRearSideWidth;
            }
            // Setting the rear side from 38 to 40 sends 40, records 38 under the rear-side
            // PropertyId, then stores 40.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double FrameRearSideWidth"))
                {
                if (_fieldFrameRearSideWidth.Equals(value)) return;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                    int retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if session is alive and throw lazy exception
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                GetChannel().set_FrameRearSideWidth_Long(OID_Long, value);
                                RollbackManager.Set(_fieldFrameRearSideWidth, PropertyId.PrinterStencilFrameType_FrameRearSideWidth, this);
                                _fieldFrameRearSideWidth = value;
                                SessionInstance.IsServiceAlive = true;
                                break;//exit because command success
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterStencilFrameType:double FrameRearSideWidth: Got exception!", Logger.LogLevel.Error, ex);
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
        /// Gets or sets the FrameLeftSideWidth attribute. is nullable: False
        /// </summary>
                [RangeValue(0,135)]
		[DefaultValue(38)]
		 [Documentation("")]
						[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public double FrameLeftSideWidth
        { 
            get
            {
            return _fieldFrameLeftSideWidth;
            }
            // Left frame side width. Because of the early return, assigning 38 while the field
            // already holds 38 makes no service call.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double FrameLeftSideWidth"))
                {
                if (_fieldFrameLeftSideWidth.Equals(value)) return;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                    int retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if session is alive and throw lazy exception
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                GetChannel().set_FrameLeftSideWidth_Long(OID_Long, value);
                                RollbackManager.Set(_fieldFrameLeftSideWidth, PropertyId.PrinterStencilFrameType_FrameLeftSideWidth, this);
                                _fieldFrameLeftSideWidth = value;
                                SessionInstance.IsServiceAlive = true;
                                break;//exit because command success
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterStencilFrameType:double FrameLeftSideWidth: Got exception!", Logger.LogLevel.Error, ex);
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
        /// Gets or sets the FrameRightSideWidth attribute. is nullable: False
        /// </summary>
                [RangeValue(0,135)]
		[DefaultValue(38)]
		 [Documentation("")]
						[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public double FrameRightSideWidth
        { 
            get
            {
            return _fieldFrameRightSideWidth;
            }
            // Right frame side width, same sequence. A non-communication exception from the
            // service is logged and rethrown with the field still at its old value.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double FrameRightSideWidth"))
                {
                if (_fieldFrameRightSideWidth.Equals(value)) return;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                    int retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if session is alive and throw lazy exception
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                GetChannel().set_FrameRightSideWidth_Long(OID_Long, value);
                                RollbackManager.Set(_fieldFrameRightSideWidth, PropertyId.PrinterStencilFrameType_FrameRightSideWidth, this);
                                _fieldFrameRightSideWidth = value;
                                SessionInstance.IsServiceAlive = true;
                                break;//exit because command success
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterStencilFrameType:double FrameRightSideWidth: Got exception!", Logger.LogLevel.Error, ex);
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
        /// Gets or sets the MeshFrontSideWidth attribute. is nullable: False
        /// </summary>
                [RangeValue(0,100)]
		[DefaultValue(27)]
		 [Documentation("")]
						[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public double MeshFrontSideWidth
        { 
            get
            {
            return _fieldMeshFrontSideWidth;
            }
            // The four mesh side widths share the declared range 0 to 100 and the default 27, a
            // narrower range than the frame widths' 0 to 135.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double MeshFrontSideWidth"))
                {
                if (_fieldMeshFrontSideWidth.Equals(value)) return;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                    int retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if session is alive and throw lazy exception
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                GetChannel().set_MeshFrontSideWidth_Long(OID_Long, value);
                                RollbackManager.Set(_fieldMeshFrontSideWidth, PropertyId.PrinterStencilFrameType_MeshFrontSideWidth, this);
                                _fieldMeshFrontSideWidth = value;
                                SessionInstance.IsServiceAlive = true;
                                break;//exit because command success
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterStencilFrameType:double MeshFrontSideWidth: Got exception!", Logger.LogLevel.Error, ex);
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
        /// Gets or sets the MeshRearSideWidth attribute. is nullable: False
        /// </summary>
                [RangeValue(0,100)]
		[DefaultValue(27)]
		 [Documentation("")]
						[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public double MeshRearSideWidth
        { 
            get
            {
            return _fieldMeshRearSideWidth;
            }
            // Rear mesh width. For example, 27 to 30 sends 30, records 27, stores 30 and marks the
            // session alive.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double MeshRearSideWidth"))
                {
                if (_fieldMeshRearSideWidth.Equals(value)) return;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                    int retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if session is alive and throw lazy exception
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                GetChannel().set_MeshRearSideWidth_Long(OID_Long, value);
                                RollbackManager.Set(_fieldMeshRearSideWidth, PropertyId.PrinterStencilFrameType_MeshRearSideWidth, this);
                                _fieldMeshRearSideWidth = value;
                                SessionInstance.IsServiceAlive = true;
                                break;//exit because command success
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterStencilFrameType:double MeshRearSideWidth: Got exception!", Logger.LogLevel.Error, ex);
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
        /// Gets or sets the MeshLeftSideWidth attribute. is nullable: False
        /// </summary>
                [RangeValue(0,100)]
		[DefaultValue(27)]
		 [Documentation("")]
						[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public double MeshLeftSideWidth
        { 
            get
            {
            return _fieldMeshLeftSideWidth;
            }
            // Left mesh width. A dead, non-initializing session is probed first, and no value is
            // sent until the probe lets the loop proceed.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double MeshLeftSideWidth"))
                {
                if (_fieldMeshLeftSideWidth.Equals(value)) return;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                    int retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if session is alive and throw lazy exception
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                GetChannel().set_MeshLeftSideWidth_Long(OID_Long, value);
                                RollbackManager.Set(_fieldMeshLeftSideWidth, PropertyId.PrinterStencilFrameType_MeshLeftSideWidth, this);
                                _fieldMeshLeftSideWidth = value;
                                SessionInstance.IsServiceAlive = true;
                                break;//exit because command success
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterStencilFrameType:double MeshLeftSideWidth: Got exception!", Logger.LogLevel.Error, ex);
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
        /// Gets or sets the MeshRightSideWidth attribute. is nullable: False
        /// </summary>
                [RangeValue(0,100)]
		[DefaultValue(27)]
		 [Documentation("")]
						[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public double MeshRightSideWidth
        { 
            get
            {
            return _fieldMeshRightSideWidth;
            }
            // Right mesh width, the last of the twelve setters. Its PropertyId is what
            // ProcessUpdateNotification and IUndo.Undo match for this field.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double MeshRightSideWidth"))
                {
                if (_fieldMeshRightSideWidth.Equals(value)) return;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
                    int retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if session is alive and throw lazy exception
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                GetChannel().set_MeshRightSideWidth_Long(OID_Long, value);
                                RollbackManager.Set(_fieldMeshRightSideWidth, PropertyId.PrinterStencilFrameType_MeshRightSideWidth, this);
                                _fieldMeshRightSideWidth = value;
                                SessionInstance.IsServiceAlive = true;
                                break;//exit because command success
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterStencilFrameType:double MeshRightSideWidth: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
				scope.Commit();
            }
                }
            }
        }
        #endregion

        /// <summary>
        /// Gets the channel
        /// </summary>
        /// <returns></returns>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterStencilFrameType GetChannel()
        {
            // A channel is requested from SessionManager on each call, by contract name and this
            // proxy's session. Nothing is cached here, so every remote call goes through this
            // lookup.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterStencilFrameType>("IPrinterStencilFrameType", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            // Exposes the raw service channel for this proxy's session through IProxy.
            return GetChannel();
        }

        /// <summary>
        /// Used for notification
        /// </summary>
        /// <param name="notificationCreate"></param>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Routes a sub-object creation notification by its association ID to the collection
            // registered under that ID in LoadData. Any other ID goes to the
            // OnCustomProcessCreateNotification hook.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.PrinterStencilFrameType_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.PrinterStencilFrameType_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
				    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        
        /// <summary>
        /// Used for notification
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Comments is asked first, then ExternalLinks. The first collection that claims the
            // OID ends the search, and the hook is consulted only when neither does.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
            
		    return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Used for notification
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Each packet carries a property ID, a version and a new value. Packets for this
            // type's twelve properties update the matching field through SetVersionAndUpdate, and
            // anything else goes to OnCustomProcessUpdateNotification.
            foreach (var packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterStencilFrameType_LastUpdateInDoraVersion:
                        // NewValue is cast to string; a null NewValue passes through the cast as
                        // null.
                        SetVersionAndUpdate(PropertyId.PrinterStencilFrameType_LastUpdateInDoraVersion, nVersion, ref _fieldLastUpdateInDoraVersion, (string)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterStencilFrameType_Width:
                        // Unboxing requires NewValue to be a boxed double. A boxed int such as 500
                        // throws InvalidCastException instead of being converted.
                        SetVersionAndUpdate(PropertyId.PrinterStencilFrameType_Width, nVersion, ref _fieldWidth, (double)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterStencilFrameType_Thickness:
                        SetVersionAndUpdate(PropertyId.PrinterStencilFrameType_Thickness, nVersion, ref _fieldThickness, (double)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterStencilFrameType_Depth:
                        SetVersionAndUpdate(PropertyId.PrinterStencilFrameType_Depth, nVersion, ref _fieldDepth, (double)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterStencilFrameType_FrameFrontSideWidth:
                        SetVersionAndUpdate(PropertyId.PrinterStencilFrameType_FrameFrontSideWidth, nVersion, ref _fieldFrameFrontSideWidth, (double)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterStencilFrameType_FrameRearSideWidth:
                        SetVersionAndUpdate(PropertyId.PrinterStencilFrameType_FrameRearSideWidth, nVersion, ref _fieldFrameRearSideWidth, (double)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterStencilFrameType_FrameLeftSideWidth:
                        SetVersionAndUpdate(PropertyId.PrinterStencilFrameType_FrameLeftSideWidth, nVersion, ref _fieldFrameLeftSideWidth, (double)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterStencilFrameType_FrameRightSideWidth:
                        SetVersionAndUpdate(PropertyId.PrinterStencilFrameType_FrameRightSideWidth, nVersion, ref _fieldFrameRightSideWidth, (double)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterStencilFrameType_MeshFrontSideWidth:
                        SetVersionAndUpdate(PropertyId.PrinterStencilFrameType_MeshFrontSideWidth, nVersion, ref _fieldMeshFrontSideWidth, (double)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterStencilFrameType_MeshRearSideWidth:
                        SetVersionAndUpdate(PropertyId.PrinterStencilFrameType_MeshRearSideWidth, nVersion, ref _fieldMeshRearSideWidth, (double)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterStencilFrameType_MeshLeftSideWidth:
                        SetVersionAndUpdate(PropertyId.PrinterStencilFrameType_MeshLeftSideWidth, nVersion, ref _fieldMeshLeftSideWidth, (double)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterStencilFrameType_MeshRightSideWidth:
                        SetVersionAndUpdate(PropertyId.PrinterStencilFrameType_MeshRightSideWidth, nVersion, ref _fieldMeshRightSideWidth, (double)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
				        break;
                }
            }
        }

		#region IObject methods
		
        /// <summary>
        /// Finds a proxy object with given OID in current object and its first level children. Deep search
        /// is performed in case of container objects e.g. ComponentLibrary.
        /// </summary>
        /// <param name="oid">given OID</param>
        /// <returns>null if not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload only widens to long; for example, 42 becomes 42L and takes the long
            // path.
            return FindObject((long) nOid);
        }

        public override IObject FindObject(long nOid)
        {
            IObject objectFound = null;
            // The start message is written only at debug level, while the result message in
            // finally is written every time.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());

            try
            {
                objectFound = InternalFindObject(nOid);
                return objectFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterStencilFrameType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // finally also runs when InternalFindObject throws. objectFound is then still
                // null, so the log reports "not found" before the exception propagates.
                if (objectFound != null)
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, ToString());
                else
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
            }
        }

        /// <summary>
        /// Finds a proxy object with given OID in current object and its all level of children.
        /// </summary>
        /// <param name="oid">given OID</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long) nOid);
        }

        public override IObject FindObjectDeep(long nOid)
        {
            // Same logging pattern as FindObject, run inside a named logging context.
            using(new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject objectFound = null;
                if(Logger.IsDebugEnabled)
                    Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());

                try
                {
                    objectFound = InternalFindObjectDeep(nOid);
                    return objectFound;
                }
                catch(Exception ex)
                {
                    Logger.DoLog("PrinterStencilFrameType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if(objectFound != null)
                        Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, ToString());
                    else
                        Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
        }

        /// <summary>
        /// Gets children proxy ServerObjects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> only real loaded object will be included without dummy objects</param>
        /// <param name="nHierarchyLevel">starting hierarchy level</param>
        /// <param name="dictServerObjects">list of load objects</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using(new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // Null is rejected before the try block, so the finally block below, which reads
                // dictServerObjects.Count, never sees null.
                if(dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if(Logger.IsDebugEnabled)
                    Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch(Exception ex)
                {
                    Logger.DoLog("PrinterStencilFrameType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The count reported covers everything in the dictionary, including entries it
                    // held before this call.
                    Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Returns all children NamedObjects as a list.
        /// </summary>
        /// <param name="childObjects"></param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Null is rejected up front; found sub-objects are appended to the caller's list.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterStencilFrameType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Searches for server proxy object by given server object id
        /// </summary>
        /// <param name="nServerObjectId">object server id to search for</param>
        /// <returns>proxy object that is found or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long) nServerObjectId);
        }

        public override IObject FindServerObject(long nServerObjectId)
        {
            // Logs and delegates to InternalFindServerObject, with the same start and result
            // logging as FindObject.
            IObject objectFound = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            try
            {
                objectFound = InternalFindServerObject(nServerObjectId);
                return objectFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterStencilFrameType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectFound != null)
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, ToString());
                else
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
            }
        }
        
        /// <summary>
        /// Same as InternalFindObjectDeep, however only for aggregates and compositions.
        /// Meaning, this method will return true, if any of its child/grand-child/super_grand_child...  has the OID specified. 
        /// False otherwise.
        /// </summary>
        /// <param name="oid">OID of the object we're looking for</param>
        /// <returns>whether this object contains a child with specified OID</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Logs the start at debug level and the result every time, delegating to
        /// InternalIsReferencedInHierarchy. If the call throws, the logged result is false.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using(new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bIsReferencedInHierarchy = false;
                if(Logger.IsDebugEnabled)
                    Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());

                try
                {
                    bIsReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
                    return bIsReferencedInHierarchy;
                }
                catch(Exception ex)
                {
                    Logger.DoLog("PrinterStencilFrameType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferencedInHierarchy, ToString());
                }
            }
        }

        #endregion

        #region IUndo methods

        /// <summary>
        /// Reverts one recorded property change by swapping. The field takes the recorded value,
        /// and the value it held goes back into the undo record, so applying the same operation
        /// again restores the change. Example: Width is 500 and the record holds 736.6; afterwards
        /// Width is 736.6 and the record holds 500. Only operation[0] is read, and the field
        /// changes locally without a service call.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object val = undoProperty.Value;

            switch (propertyId)
            {
                case PropertyId.PrinterStencilFrameType_LastUpdateInDoraVersion:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLastUpdateInDoraVersion + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
					// The string case keeps the old value typed as string, while the double cases
					// below box it into object, the type the undo record holds.
					string oldLastUpdateInDoraVersion = _fieldLastUpdateInDoraVersion;
					_fieldLastUpdateInDoraVersion = (string)val;
                    val = oldLastUpdateInDoraVersion;
                    break;
                case PropertyId.PrinterStencilFrameType_Width:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldWidth.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
					object oldWidth = _fieldWidth;
					_fieldWidth = (double)val;
                    val = oldWidth;
                    break;
                case PropertyId.PrinterStencilFrameType_Thickness:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldThickness.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
					object oldThickness = _fieldThickness;
					_fieldThickness = (double)val;
                    val = oldThickness;
                    break;
                case PropertyId.PrinterStencilFrameType_Depth:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDepth.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
					object oldDepth = _fieldDepth;
					_fieldDepth = (double)val;
                    val = oldDepth;
                    break;
                case PropertyId.PrinterStencilFrameType_FrameFrontSideWidth:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFrameFrontSideWidth.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
					object oldFrameFrontSideWidth = _fieldFrameFrontSideWidth;
					_fieldFrameFrontSideWidth = (double)val;
                    val = oldFrameFrontSideWidth;
                    break;
                case PropertyId.PrinterStencilFrameType_FrameRearSideWidth:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFrameRearSideWidth.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
					object oldFrameRearSideWidth = _fieldFrameRearSideWidth;
					_fieldFrameRearSideWidth = (double)val;
                    val = oldFrameRearSideWidth;
                    break;
                case PropertyId.PrinterStencilFrameType_FrameLeftSideWidth:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFrameLeftSideWidth.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
					object oldFrameLeftSideWidth = _fieldFrameLeftSideWidth;
					_fieldFrameLeftSideWidth = (double)val;
                    val = oldFrameLeftSideWidth;
                    break;
                case PropertyId.PrinterStencilFrameType_FrameRightSideWidth:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFrameRightSideWidth.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
					object oldFrameRightSideWidth = _fieldFrameRightSideWidth;
					_fieldFrameRightSideWidth = (double)val;
                    val = oldFrameRightSideWidth;
                    break;
                case PropertyId.PrinterStencilFrameType_MeshFrontSideWidth:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMeshFrontSideWidth.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
					object oldMeshFrontSideWidth = _fieldMeshFrontSideWidth;
					_fieldMeshFrontSideWidth = (double)val;
                    val = oldMeshFrontSideWidth;
                    break;
                case PropertyId.PrinterStencilFrameType_MeshRearSideWidth:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMeshRearSideWidth.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
					object oldMeshRearSideWidth = _fieldMeshRearSideWidth;
					_fieldMeshRearSideWidth = (double)val;
                    val = oldMeshRearSideWidth;
                    break;
                case PropertyId.PrinterStencilFrameType_MeshLeftSideWidth:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMeshLeftSideWidth.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
					object oldMeshLeftSideWidth = _fieldMeshLeftSideWidth;
					_fieldMeshLeftSideWidth = (double)val;
                    val = oldMeshLeftSideWidth;
                    break;
                case PropertyId.PrinterStencilFrameType_MeshRightSideWidth:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMeshRightSideWidth.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
					object oldMeshRightSideWidth = _fieldMeshRightSideWidth;
					_fieldMeshRightSideWidth = (double)val;
                    val = oldMeshRightSideWidth;
                    break;
                default:
                    // Property IDs not handled here go to the OnCustomUndo hook, whose return
                    // value is stored back into the record like the swapped values above.
                    val = OnCustomUndo(propertyId, val);
                    break;
            }
            // Writing val back makes the record hold the pre-undo value for a later reapplication.
            undoProperty.Value = val;
        }

        #endregion

        #region internal IObject methods

        /// <summary>
        /// Finds a proxy object with given OID in current object and its first level children. Deep search
        /// is performed in case of container objects e.g. ComponentLibrary.
        /// </summary>
        /// <param name="oid">given OID</param>
        /// <returns>null if not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        /// Matches this object first, then delegates to InternalFindSubObject for its children.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                
                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterStencilFrameType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds a proxy object with given OID in current object and its all level of children.
        /// </summary>
        /// <param name="oid">given OID</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Searches in this order: this object, the Comments container itself, entries inside
        /// Comments, the ExternalLinks container, entries inside it, then the
        /// OnInternalFindObjectDeep hook. The first hit is returned. Null collections, as before
        /// the first LoadData, are skipped.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject objectFound = null;
                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    objectFound = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (objectFound != null)
                    {
                        return objectFound;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    objectFound = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (objectFound != null)
                    {
                        return objectFound;
                    }
                }

				objectFound = OnInternalFindObjectDeep(nOid);
	            return objectFound;
			}
			catch(Exception ex)
			{
				Logger.DoLog("PrinterStencilFrameType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>
        /// Searches for server proxy object by given server object id
        /// </summary>
        /// <param name="nServerObjectId">object server id to search for</param>
        /// <returns>proxy object that is found or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId) 
        {
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Unlike the deep search, the collection containers' own OIDs are not compared here. Only
        /// this object and what the collections report are checked before the hook.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId) 
        {
            try
            {
                IObject objectFound = null;
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }
                
                if (_fieldComments != null)
                {
                    objectFound = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (objectFound != null)
                    {
                        return objectFound;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    objectFound = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (objectFound != null)
                    {
                        return objectFound;
                    }
                }

				objectFound = OnInternalFindServerObject(nServerObjectId);
	            return objectFound;
			}
			catch(Exception ex)
			{
				Logger.DoLog("PrinterStencilFrameType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Each call raises the level by one for both collections and the hook, so siblings share a
		/// level; for example, level 2 passed in gives 3 to each child. Collections that are
		/// resource objects are skipped.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
            try
            {
                nHierarchyLevel = nHierarchyLevel + 1;
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterStencilFrameType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

		/// <summary>
		/// Only collections that are neither resource objects nor named objects contribute their
		/// sub-objects; the hook then appends its own.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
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
            catch (Exception ex)
            {
                Logger.DoLog("PrinterStencilFrameType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Same as InternalFindObjectDeep, however only for aggregates and compositions.
        /// Meaning, this method will return true, if any of its child/grand-child/super_grand_child...  has the OID specified. 
        /// False otherwise.
        /// </summary>
        /// <param name="oid">OID of the object we're looking for</param>
        /// <returns>whether this object contains a child with specified OID</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Returns true for this object's own OID, for either collection container's OID, or for
        /// anything either collection reports. Otherwise the OnInternalIsReferencedInHierarchy hook
        /// decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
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

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterStencilFrameType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Null until the first LoadData creates it; after that the same instance is kept and
        /// synchronized on reloads.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Same lifetime as the Comments dictionary: created once by LoadData, then synchronized.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> _fieldExternalLinks;
		/// <summary>
		/// The field initializers equal the DefaultValue attributes on the properties and hold
		/// until LoadData overwrites them with server data.
		/// </summary>
		private string _fieldLastUpdateInDoraVersion = "";
		/// <summary>
		/// Width and Depth both start at 736.6, although Depth's declared range reaches 860.6.
		/// </summary>
		private double _fieldWidth = 736.6;
		private double _fieldThickness = 25;
		private double _fieldDepth = 736.6;
		/// <summary>
		/// All four frame side widths start at 38.
		/// </summary>
		private double _fieldFrameFrontSideWidth = 38;
		private double _fieldFrameRearSideWidth = 38;
		private double _fieldFrameLeftSideWidth = 38;
		private double _fieldFrameRightSideWidth = 38;
		/// <summary>
		/// All four mesh side widths start at 27.
		/// </summary>
		private double _fieldMeshFrontSideWidth = 27;
		private double _fieldMeshRearSideWidth = 27;
		private double _fieldMeshLeftSideWidth = 27;
		private double _fieldMeshRightSideWidth = 27;
    
        /// <summary>
        /// After deserialization, the proxy is attached to the session set aside for
        /// deserialization. Resource objects are then added to that session's static object cache
        /// under their OID, and parent links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
    }
}
