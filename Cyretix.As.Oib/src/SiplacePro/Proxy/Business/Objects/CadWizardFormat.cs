/*
 * Client-side proxy for a server-held CAD import format object. Its constructors either ask the
 * server to create a new object, in a given folder or in the session's temporary folder for this
 * type, or load an existing one by OID, path or already-fetched contract data, and then pass the
 * result to LoadData. Every server call sits in the same retry loop: while the counter is below
 * the session's MaxNumberOfRetryAttempts, it forces a liveness check if the service is flagged
 * down, or else makes the call, marks the service alive and breaks. Communication and socket
 * errors go to ReliableChannelHelper with the counter passed by reference, and any other exception
 * is logged and rethrown. The creating constructors run this loop under LockObject inside a
 * TransactionScope, and LoadObjects batches loads for many OIDs, serving cache hits first.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class CadWizardFormat : ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		#region Constructors

		/// <summary>
		/// Obsolete creation variant. No session is passed to the base constructor, so
		/// SessionInstance is whatever the parameterless base constructor sets up. It creates a
		/// blank object in the session's temporary folder for this object type.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadWizardFormat(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public CadWizardFormat()
		{
            // The scope is committed only after the retry loop. If a non-communication exception
            // escapes, the using block disposes the scope without reaching Commit.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // Counts attempts for this one call. The constructor itself never changes it, so
                // the loop moves toward its limit only through the ReliableChannelHelper calls
                // that take it by reference.
                int numOfTries = 0;
                // Holding LockObject across the whole retry loop keeps other calls that lock the
                // same object from interleaving with the creation. The lock is released even when
                // an exception is rethrown.
                lock (LockObject)
                {
                    // If the counter reaches the limit without a successful call, the loop ends
                    // without break and execution still reaches Commit, so the constructor returns
                    // without LoadData having run.
                    while (numOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The server call is skipped only when the service is flagged down and
                            // the session is not initializing. During initialization the call is
                            // attempted even if the flag says the service is down.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Instead of calling the server, a liveness check runs and this
                                // pass ends; the next pass re-reads IsServiceAlive before deciding
                                // again.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfTries);
                            }
                            else
                            {
                                // No folder was given, so the parent is the session's temporary
                                // folder for this object type, addressed by its long OID.
                                long nParentOID = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.CadWizardFormat).OID_Long;
                                // The server creates the object under that parent and returns its
                                // data, which LoadData applies to this proxy.
                                LoadData(GetChannel().CreateFromFolder_Long(nParentOID));
                                // A successful call shows the service is reachable, so the flag is
                                // set back to true for later calls on the same session.
                                SessionInstance.IsServiceAlive = true;
                                // Leaves the loop; without this break the creation would repeat on
                                // every remaining pass.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            // WCF communication failures are retried: the helper receives the
                            // counter by reference and the loop continues.
                            ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            // Socket errors take the same retry path as communication errors.
                            ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            // Any other exception is not retried. It is logged at Error level with
                            // a message naming this constructor overload.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            // A bare throw keeps the original stack trace, and the lock and the
                            // transaction scope are released on the way out.
                            throw;
                        }
                    };
                }
                // Reached after a successful break or after the retry limit has run out.
                ts.Commit();
            }
		}


		/// <summary>
		/// Obsolete. Creates a blank object directly in the given folder, using its OID_Long as the
		/// parent. A null folder fails inside the try block with a NullReferenceException, which
		/// the general catch logs and rethrows.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadWizardFormatProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public CadWizardFormat(Folder folder)
		{
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int numOfTries = 0;
                lock (LockObject)
                {
                    while (numOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfTries);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat(ProxyBiz.Folder folder): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    };
                }
                ts.Commit();
            }
		}


		/// <summary>
		/// Obsolete. Like the parameterless variant it targets the temporary folder, but the server
		/// call also receives the name and user text.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadWizardFormat(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public CadWizardFormat(string strName, string strUserText)
		{
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int numOfTries = 0;
                lock (LockObject)
                {
                    while (numOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfTries);
                            }
                            else
                            {
                                long nParentOID = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.CadWizardFormat).OID_Long;
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nParentOID,strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat(string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    };
                }
                ts.Commit();
            }
		}


		/// <summary>
		/// Obsolete. Creates the object in the given folder and passes both the name and the user
		/// text to the server.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadWizardFormat(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public CadWizardFormat(Folder folder, string strName, string strUserText)
		{
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int numOfTries = 0;
                lock (LockObject)
                {
                    while (numOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfTries);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    };
                }
                ts.Commit();
            }
		}


		/// <summary>
		/// Obsolete. Creates the object in the given folder with a name only; this server call
		/// takes no user text argument.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadWizardFormat(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public CadWizardFormat(Folder folder, string strName)
		{
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int numOfTries = 0;
                lock (LockObject)
                {
                    while (numOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfTries);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat(ProxyBiz.Folder folder,string strName): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    };
                }
                ts.Commit();
            }
		}

        
        /// <summary>
        /// Session-aware counterpart of the parameterless constructor. The session goes to the base
        /// constructor, so the temporary folder lookup, the retry limit and the liveness flags all
        /// come from this session.
        /// </summary>
        public CadWizardFormat(Session session)
			: base(session)
		{
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int numOfTries = 0;
                lock (LockObject)
                {
                    while (numOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfTries);
                            }
                            else
                            {
                                long nParentOID = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.CadWizardFormat).OID_Long;
                                LoadData(GetChannel().CreateFromFolder_Long(nParentOID));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    };
                }
                ts.Commit();
            }
		}


		/// <summary>
		/// Creates a blank object in the given folder on the given session.
		/// </summary>
		public CadWizardFormat(Folder folder, Session session)
			: base(session)
		{
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int numOfTries = 0;
                lock (LockObject)
                {
                    while (numOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfTries);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    };
                }
                ts.Commit();
            }
		}


        /// <summary>
        /// Creates the object in this session's temporary folder for the type, with the supplied
        /// name and user text.
        /// </summary>
        public CadWizardFormat(string strName, string strUserText, Session session)
			: base(session)
		{
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int numOfTries = 0;
                lock (LockObject)
                {
                    while (numOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfTries);
                            }
                            else
                            {
                                long nParentOID = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.CadWizardFormat).OID_Long;
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nParentOID,strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat(string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    };
                }
                ts.Commit();
            }
		}


        /// <summary>
        /// Creates the object in the given folder, with name and user text, on the given session.
        /// </summary>
        public CadWizardFormat(Folder folder, string strName, string strUserText, Session session)
			: base(session)
		{
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int numOfTries = 0;
                lock (LockObject)
                {
                    while (numOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfTries);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    };
                }
                ts.Commit();
            }
		}


        /// <summary>
        /// Creates the object in the given folder with a name, on the given session.
        /// </summary>
        public CadWizardFormat(Folder folder, string strName, Session session)
			: base(session)
		{
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int numOfTries = 0;
                lock (LockObject)
                {
                    while (numOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfTries);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    };
                }
                ts.Commit();
            }
		}

        /// <summary>
        /// Wraps an existing server object by OID. Unlike the creating constructors it opens no
        /// TransactionScope; the retry logic lives in Load(long).
        /// </summary>
        internal CadWizardFormat(long nOid, Session session)
            : base(session)
        {
            Load(nOid);
        }   
        /// <summary>
        /// Wraps an existing object addressed by a path string, fetched through Load(string).
        /// </summary>
        internal CadWizardFormat(string strPath, Session session)
            : base(session)
        {
            Load(strPath);
        }   
        /// <summary>
        /// Builds the proxy from contract data that was already fetched, so no server call is made
        /// here. LoadObjects uses this for each batch result.
        /// </summary>
        internal CadWizardFormat(Contracts.Data.Business.Objects.CadWizardFormat data, Session session)
            : base(session)
        {
            LoadData(data);
        }   
        /// <summary>
        /// The explicit cast throws InvalidCastException if data is a different NamedObjectBase
        /// subtype, whereas LoadDataFromBase ignores a mismatched type.
        /// </summary>
        internal CadWizardFormat(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
            : base(session)
        {
            LoadData((Contracts.Data.Business.Objects.CadWizardFormat)data);
        }   
        #endregion Constructors
        
        /// <summary>
        /// Returns proxies for the requested OIDs, keyed by OID. Every OID found in the session's
        /// object cache is removed from the caller's list, so afterwards the list holds only the
        /// OIDs that had to be fetched. Example: ids [5, 7, 9] with 7 cached gives ret {7}, the
        /// list becomes [5, 9], and one LoadMultiple call fetches both; if the server maps 9 to
        /// null, the result is {7, 5}.
        /// </summary>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            // The capacity is the full request size because the result holds at most one entry per
            // requested OID.
            Dictionary<long, NamedObjectBase> ret = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
            // Stays null if every retry fails; the method then returns only the cached objects.
            Dictionary<long , Contracts.Data.Business.Objects.CadWizardFormat> dictRet = null;
            int numOfTries = 0;
            foreach(long OID in idsOfObjects)
            {
                // The as-cast turns a cached object of another type into a miss, so that OID is
                // fetched from the server instead.
                CadWizardFormat o = session.ObjectCache.GetServerObject(OID) as CadWizardFormat;
                // A cached OID that appears twice in the list makes the second Add throw
                // ArgumentException.
                if(o != null)
                    ret.Add(OID,o);
            }
            // Removal happens in a second pass because the list is not being enumerated here.
            // List.Remove drops only the first occurrence of each key.
            foreach(KeyValuePair<long , NamedObjectBase> keyValue in ret)
            {
                idsOfObjects.Remove(keyValue.Key);
            }
            // Every requested object came from the cache, so no server call is made.
            if(idsOfObjects.Count == 0)
                return ret;

            // Same retry pattern as the instance loaders, but without LockObject: this method is
            // static and works directly on the passed session.
            while(numOfTries < session.MaxNumberOfRetryAttempts)
            {
				try
				{
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref numOfTries);
                    }
                    else
                    {
                        // One call fetches all remaining OIDs through a channel that is looked up
                        // by contract name for this session.
                        dictRet = SessionManager.GetChannel<Contracts.Service.Business.Objects.ICadWizardFormat>("ICadWizardFormat", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, session);
                }
                catch (System.Net.Sockets.SocketException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, session);
                }
				catch(Exception exc)
				{
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
					throw; 
				}
            }

            if(dictRet != null)
            {
                foreach(KeyValuePair<long,Contracts.Data.Business.Objects.CadWizardFormat> keyValue in dictRet)
                {
                    // Null values are skipped, so an OID the server could not resolve is absent
                    // from the result rather than mapped to null.
                    if(keyValue.Value != null)
                    {
                        // Each fetched record becomes a new proxy bound to the session through the
                        // data constructor. Nothing here adds it to the object cache.
                        CadWizardFormat o = new CadWizardFormat(keyValue.Value, session);
                        ret.Add(keyValue.Key,(NamedObjectBase)o);
                    }
                }
            }
            return ret;
        } 

        /// <summary>
        /// Loads by OID inside the retry loop under LockObject, without a transaction. The OID
        /// constructor uses it.
        /// </summary>
        private void Load(long nOid)
        {
            int numOfTries = 0;
            lock (LockObject)
            {
                while (numOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfTries);
                        }
                        else
                        {
                            // LoadNi_Long returns the server data for the OID, and LoadData copies
                            // it into this proxy.
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat.Load(int nOid): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                };
            }
        }

        /// <summary>
        /// Path-based twin of Load(long), with the same lock, retry and error handling. The path
        /// constructor uses it.
        /// </summary>
        private void Load(string strPath)
        {
            int numOfTries = 0;
            lock (LockObject)
            {
                while (numOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfTries);
                        }
                        else
                        {
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numOfTries, exc, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat.Load(string strPath): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                };
            }
        }

        /// <summary>
        /// Accepts data typed as the general ObjectBase and applies it only if it is this type's
        /// contract object. Any other type, or null, leaves the proxy unchanged.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadWizardFormat dataNiO = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadWizardFormat;
            if (dataNiO != null)
            {
                LoadData(dataNiO);
            }
        }

        #region Interface Implementation

        #region IDeserializationCallback Members

        /// <summary>
        /// Runs after the object graph is deserialized. The session is assigned first because the
        /// cache registration below goes through _session. Resource objects are then registered as
        /// static objects under their OID, and parent links are restored last.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance( Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(this.OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        #endregion


        #endregion Interface Implementation
        #region ExtraFields defaults

        /// <summary>
        /// Field initializers run before any constructor body, so these are the values members see
        /// until the fields are assigned. The unit multiplier starts at 1 rather than zero.
        /// </summary>
        private double _fieldUnitMultiplier = 1;
        /// <summary>
        /// String settings start as empty strings rather than null.
        /// </summary>
        private string _fieldLegalChars = "";
        private double _fieldBottomOffsetX;
        private double _fieldBottomOffsetY;
        private int _fieldUnitType;
        private bool _fieldCreateComponent;
        private bool _fieldCreatePackageForm;
        /// <summary>
        /// Starts at 46, not the int default of zero.
        /// </summary>
        private int _fieldRadix = 46;
        private int _fieldRefDesPos;
        private int _fieldComponentPos;
        private int _fieldPackageFormPos;
        private int _fieldXPosition;
        private int _fieldYPosition;
        private int _fieldAnglePosition;
        private int _fieldSidePos;
        private int _fieldCommentPos;
        private string _fieldTopName = "";
        private string _fieldBottomName = "";
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection _fieldBottomRotateDirection;
        /// <summary>
        /// Top rotation is explicitly initialized to Counterclockwise, while the bottom field above
        /// has no initializer and takes the enum's zero value.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection _fieldTopRotateDirection = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection.Counterclockwise;
        private double _fieldTopAngleOffset;
        private double _fieldBottomAngleOffset;
        private int _fieldTopSideOrient;
        private int _fieldBottomSideOrient;
        private string _fieldCommentLine = "";
        /// <summary>
        /// Fields are tab-separated by default.
        /// </summary>
        private string _fieldFieldDelimiter = "\t";
        private string _fieldComponentFolder = "";
        private string _fieldPackageFormFolder = "";
        private string _fieldComponentReadFolder = "";
        private string _fieldComponentShapeReadFolder = "";
        private bool _fieldTCDAO;
        /// <summary>
        /// Collection fields have no initializer and are null until they are assigned.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> _fieldComments;
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> _fieldExternalLinks;
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, string> _fieldIllegalChars;
        private string _fieldCADShape = "";
        private string _fieldCADDescription = "";
        private string _fieldComponentDescription = "";
        private int _fieldCADShapePos;
        private int _fieldCADDescriptionPos;
        private int _fieldComponentDescriptionPos;
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, string> _fieldSystemIllegalChars;
        private int _fieldLevelPos;
        private int _fieldOmitPos;
        private int _fieldExlusivePos;
        private int _fieldBarcode1Pos;
        private int _fieldBarcode2Pos;
        private int _fieldBarcode3Pos;
        private int _fieldBarcode4Pos;
        private int _fieldBarcode5Pos;
        private int _fieldBarcode6Pos;
        private int _fieldTransparentPos;
        private int _fieldMappingDataPos;
        /// <summary>
        /// The mapping rules object starts as null. Its readonly Coupler on the next line is
        /// created once with the proxy and cannot be replaced, only changed through its own
        /// members.
        /// </summary>
        private CadImportMappingRule _fieldMappingRules;
        private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldMappingRulesId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
        private double _fieldTopOffsetX;
        private double _fieldTopOffsetY;
        /// <summary>
        /// Both recursive-matching switches default to false.
        /// </summary>
        private bool _fieldMatchComponentsRecursively;
        private bool _fieldMatchComponentShapesRecursively;
        #endregion
    }
}
