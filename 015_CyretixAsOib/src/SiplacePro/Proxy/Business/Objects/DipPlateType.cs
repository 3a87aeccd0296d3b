/*
 * Client-side proxy for one dip plate type record held on the server. It creates or loads that
 * record through the IDipPlateType channel and mirrors its fields locally, and it sends changes to
 * Species and to the two collections back to the server. The public constructors and the Species
 * setter take LockObject and retry the channel call while the service is down or the call hits a
 * communication error, all inside a TransactionScope that is committed afterwards. Reload and the
 * Load helpers use the same retry loop without a scope. LoadData is the single path from a data
 * contract into the fields, and notifications, undo and the hierarchy searches then work on those
 * fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using proxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;



namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Class DipPlateType

	/// <summary>
	/// Describes a dip plate.
	/// </summary>
	[Serializable]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed class DipPlateType : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	
	{

		/// <summary>
		/// Comments are keyed by an int code and hold a text value. Every entry also carries a
		/// server record id, the third argument of AddInternal, which LoadData uses to tell whether
		/// a local entry still matches the incoming data. The field is created on the first
		/// LoadData call.
		/// </summary>
		private Proxy.Architecture.Collections.DictionaryProxy<int, string> _fieldComments;
		/// <summary>
		/// The server receives removals from this list as a position, not an OID, so the local
		/// order has to match the incoming order. LoadData keeps that order by rebuilding the list
		/// in the sequence the data delivers.
		/// </summary>
		private proxyArch.Collections.ListProxy<ExternalLink> _fieldExternalLinks;
		/// <summary>
		/// The three composite children are independent of Species, which is stored on its own.
		/// LoadData reloads each child in place or replaces it, and sets it to null when the
		/// incoming data has none.
		/// </summary>
		private MultipleFixedDepthDipPlate _fieldMultipleFixedDepthDipPlate;
		private RoundDipPlate _fieldRoundDipPlate;
		private AutomaticallyAdjustableDipDepthPlate _fieldAutomaticallyAdjustableDipDepthPlate;

        #region Deserialization

        /// <summary>
        /// Runs after the formatter has rebuilt the whole object graph. The session is taken from
        /// Session.InitializingSessionForDeserialization. When that yields a session and this is a
        /// resource object, the proxy is registered in the cache's static entries under its OID, so
        /// the cache can hand out this instance for that id.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // _session is tested rather than assumed. When no session was obtained, the cache step
            // is skipped.
            if (_session != null && IsResourceObject)
            {
                // Only resource objects go into the static part of the cache. Other deserialized
                // objects are not registered at this point.
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            //this object is deserialized without any parent reference. Therefore all childs must be synced bottom-up, that is setting all parents will inform the child objects about their new parents.
            SetParentsAfterDeserialization();
        }

        #endregion

		/// <summary>
		/// Starts as MultipleFixedCavityDepths, which matches the DefaultValue attribute on
		/// Species. LoadData overwrites it with the server value cast from its int form.
		/// </summary>
		private ProxyBizTypes.DipPlateSpecies _fieldSpecies = ProxyBizTypes.DipPlateSpecies.MultipleFixedCavityDepths;

		#region Constructor


        /// <summary>
        /// Creates a new server record in the session's temporary folder for dip plate types and
        /// loads it into this proxy. No session is passed, so the implicit base() runs and
        /// SessionInstance is whatever the base class supplies. LockObject is held only around the
        /// retry loop. Commit happens after the lock is released and is skipped when an exception
        /// escapes the loop.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipPlateType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public DipPlateType()
		{
            using (new Log4NetRuntimeContextScope("DipPlateType()"))
            {
                // The counter goes by ref into ForceCheckAlive and HandleCommunicationError.
                // Nothing else in the loop changes it, so those helpers are what move it toward
                // MaxNumberOfRetryAttempts and end an otherwise unconditional loop.
                int retryCounter = 0;
                using (TransactionScope baseTransactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is currently not alive we need to wait for it. if we do not know if the service is alive we need to check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // After the liveness check, continue restarts the loop so the
                                    // condition above is tested again. No create call is made in
                                    // that pass.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                // The temp folder is looked up on every attempt, so a retry after
                                // a connection failure asks the session again instead of reusing a
                                // value from the failed pass.
                                long folderOid = SessionInstance.GetTempFolder(ObjectServerType.DipPlateType).OID_Long;
                                // Creation and loading happen in one round trip. The server
                                // creates the record and returns its data contract, and LoadData
                                // copies that contract into this proxy and registers the proxy in
                                // the object cache.
                                LoadData(GetChannel().CreateFromFolder_Long(folderOid));
                                // This line is reached only after the call succeeded. The session
                                // is marked alive, so the next proxy call skips the liveness
                                // check.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                // Communication and socket failures go to the helper together with
                                // the counter. The loop condition then decides whether another
                                // attempt is made.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockExp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sockExp, SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                // Any other exception is logged and rethrown unchanged. It leaves
                                // the loop, the lock and the transaction scope without reaching
                                // Commit.
                                Logger.DoLog("DipPlateType(): Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }
                    // Commit runs only when the loop ends without an exception. If an exception
                    // escapes above, the scope is left through Dispose alone.
                    baseTransactionScope.Commit();
                }

            }
		}

        /// <summary>
        /// Same flow as the parameterless constructor, except that the record is created in the
        /// given folder. folder.OID_Long is read inside the try, so a null folder throws there and
        /// is logged and rethrown.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipPlateTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipPlateType(Folder folder)
		{
            using (new Log4NetRuntimeContextScope("DipPlateType(ProxyBiz.Folder folder)"))
            {
                int retryCounter = 0;
                using (TransactionScope baseTransactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is currently not alive we need to wait for it. if we do not know if the service is alive we need to check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockExp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sockExp, SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                Logger.DoLog("DipPlateType(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }
                    baseTransactionScope.Commit();
                }

            }
		}

        /// <summary>
        /// Creates the record in the session's temp folder and sends the name and user text with
        /// the create call. Neither string is checked or changed here.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipPlateType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipPlateType(string strName,string strUserText)
		{
            using (new Log4NetRuntimeContextScope("DipPlateType(string strName,string strUserText)"))
            {
                int retryCounter = 0;
                using (TransactionScope baseTransactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is currently not alive we need to wait for it. if we do not know if the service is alive we need to check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                long folderOid = SessionInstance.GetTempFolder(ObjectServerType.DipPlateType).OID_Long;
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid,strName,strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockExp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sockExp, SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                Logger.DoLog("DipPlateType(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }
                    baseTransactionScope.Commit();
                }

            }
		}

        /// <summary>
        /// Combines the explicit folder of DipPlateType(Folder) with the create call that takes
        /// both a name and a user text.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipPlateType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipPlateType(Folder folder,string strName,string strUserText)
		{
            using (new Log4NetRuntimeContextScope("DipPlateType(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                int retryCounter = 0;
                using (TransactionScope baseTransactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is currently not alive we need to wait for it. if we do not know if the service is alive we need to check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long,strName,strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockExp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sockExp, SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                Logger.DoLog("DipPlateType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }
                    baseTransactionScope.Commit();
                }

            }
		}

        /// <summary>
        /// Folder plus name only. It uses the create call that takes a name but no user text.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipPlateType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipPlateType(Folder folder,string strName)
		{
            using (new Log4NetRuntimeContextScope("DipPlateType(ProxyBiz.Folder folder,string strName)"))
            {
                int retryCounter = 0;
                using (TransactionScope baseTransactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is currently not alive we need to wait for it. if we do not know if the service is alive we need to check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long,strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockExp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sockExp, SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                Logger.DoLog("DipPlateType(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }
                    baseTransactionScope.Commit();
                }

            }
		}

        /// <summary>
        /// Session-aware counterpart of the parameterless constructor. base(session) binds
        /// SessionInstance to the given session before the body runs, so the temp folder, the
        /// channel and the retry limit all come from that session.
        /// </summary>
        public DipPlateType(proxyArch.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("DipPlateType(ProxyArch.Session session)"))
            {
                int retryCounter = 0;
                using (TransactionScope baseTransactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is currently not alive we need to wait for it. if we do not know if the service is alive we need to check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                long folderOid = SessionInstance.GetTempFolder(ObjectServerType.DipPlateType).OID_Long;
                                LoadData(GetChannel().CreateFromFolder_Long(folderOid));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockExp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sockExp, SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                Logger.DoLog("DipPlateType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }
                    baseTransactionScope.Commit();
                }

            }
        }

        /// <summary>
        /// Same as DipPlateType(Folder), but with an explicit session. Nothing here checks that the
        /// folder belongs to that session.
        /// </summary>
        public DipPlateType(Folder folder, proxyArch.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("DipPlateType(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                int retryCounter = 0;
                using (TransactionScope baseTransactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is currently not alive we need to wait for it. if we do not know if the service is alive we need to check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockExp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sockExp, SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                Logger.DoLog("DipPlateType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }
                    baseTransactionScope.Commit();
                }

            }
        }

        /// <summary>
        /// Explicit-session variant of the name and user text constructor. The record goes into
        /// that session's temp folder for dip plate types.
        /// </summary>
        public DipPlateType(string strName,string strUserText, proxyArch.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("DipPlateType(string strName,string strUserText, ProxyArch.Session session)"))
            {
                int retryCounter = 0;
                using (TransactionScope baseTransactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is currently not alive we need to wait for it. if we do not know if the service is alive we need to check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                long folderOid = SessionInstance.GetTempFolder(ObjectServerType.DipPlateType).OID_Long;
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid,strName,strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockExp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sockExp, SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                Logger.DoLog("DipPlateType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }
                    baseTransactionScope.Commit();
                }

            }
        }

        /// <summary>
        /// Explicit-session variant with folder, name and user text. The retry and commit rules
        /// match the other public constructors.
        /// </summary>
        public DipPlateType(Folder folder,string strName,string strUserText, proxyArch.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("DipPlateType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                int retryCounter = 0;
                using (TransactionScope baseTransactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is currently not alive we need to wait for it. if we do not know if the service is alive we need to check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long,strName,strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockExp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sockExp, SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                Logger.DoLog("DipPlateType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }
                    baseTransactionScope.Commit();
                }

            }
        }

        /// <summary>
        /// Explicit-session variant with folder and name. The create call receives no user text.
        /// </summary>
        public DipPlateType(Folder folder,string strName, proxyArch.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("DipPlateType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                int retryCounter = 0;
                using (TransactionScope baseTransactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is currently not alive we need to wait for it. if we do not know if the service is alive we need to check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long,strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockExp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sockExp, SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                Logger.DoLog("DipPlateType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }
                    baseTransactionScope.Commit();
                }

            }
        }

		/// <summary>
		/// Loads an existing record by OID through Load. Load retries like the constructors but
		/// opens neither a TransactionScope nor a runtime context scope.
		/// </summary>
		internal DipPlateType(Int64 nOid, proxyArch.Objects.Session session) : base(session)
		{
			Load(nOid);
		}

		/// <summary>
		/// Loads by path string instead of OID. The path goes to the server's string overload of
		/// LoadNi unchanged.
		/// </summary>
		internal DipPlateType(string strPath, proxyArch.Objects.Session session) : base(session)
		{
			Load(strPath);
		}

		/// <summary>
		/// Wraps a data contract that is already fetched, so no server call happens. LoadObjects
		/// uses this constructor for its batch results.
		/// </summary>
		internal DipPlateType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipPlateType data, proxyArch.Objects.Session session) : base(session)
		{
			LoadData(data);
		}

		/// <summary>
		/// Takes the base contract type and casts it directly. Data of another contract type throws
		/// InvalidCastException. A null passes the cast and then fails in LoadData when its OID is
		/// read for the log message.
		/// </summary>
		internal DipPlateType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, proxyArch.Objects.Session session) : base(session)
		{
			LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipPlateType)data);
		}




        /// <summary>
        /// Batch loader that returns one proxy per resolvable OID. It serves what it can from the
        /// session's object cache and fetches the rest in a single LoadMultiple call. The caller's
        /// list is changed: OIDs found in the cache are removed from it. Example: ids [5, 7, 9]
        /// with 7 cached leaves [5, 9] for the server. If the server returns data for 5 and null
        /// for 9, the result holds 7 and 5 only.
        /// </summary>
        internal static Dictionary<Int64, proxyArch.BaseClasses.NamedObjectBase> LoadObjects(List<Int64> idsOfObjects, proxyArch.Objects.Session session)
        {
            Dictionary<Int64, proxyArch.BaseClasses.NamedObjectBase> returnValue = new Dictionary<Int64, proxyArch.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
            Dictionary<Int64, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipPlateType> loadedData = null;

            // check if objects are already in the cache
            foreach (Int64 objectId in idsOfObjects)
            {
                // The as cast means a cached object of another type under the same OID counts as
                // not cached, and that OID is requested from the server.
                var existingItem = session.ObjectCache.GetServerObject(objectId) as DipPlateType;
                if (existingItem != null)
                {
                    // Dictionary.Add throws on a repeated key, so an OID that appears twice in the
                    // list and is cached fails here.
                    returnValue.Add(objectId, existingItem);
                }
            }

            // remove found objects from list
            foreach (KeyValuePair<Int64, proxyArch.BaseClasses.NamedObjectBase> result in returnValue)
            {
                // Removing in a second pass keeps the first loop from changing the list it
                // enumerates. List.Remove drops only the first occurrence of each OID.
                idsOfObjects.Remove(result.Key);
            }

            // only load objects not yet in the cache
            if (idsOfObjects.Count > 0)
            {
                // This method is static and works on the passed session, so it takes no instance
                // lock and opens no TransactionScope. Only the read is retried.
                int retryCounter = 0;
                while (retryCounter < session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // if the service is currently not alive we need to wait for it. if we do not know if the service is alive we need to check
                        if (!session.IsServiceAlive && !session.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(session, ref retryCounter);
                            continue;
                        }


                        // One round trip covers all OIDs still missing. The channel comes from
                        // SessionManager directly because there is no instance to call GetChannel
                        // on.
                        loadedData = SessionManager.GetChannel<Contracts.Service.Business.Objects.IDipPlateType>("IDipPlateType", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, session);
                    }
                    catch (System.Net.Sockets.SocketException sockExp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sockExp, session);
                    }
                    catch (Exception exp)
                    {
                        Logger.DoLog("DipPlateType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exp);
                        throw;
                    }
                }
            }

            // loadedData stays null when every OID was cached or when no attempt succeeded. The
            // result then holds only the cached proxies.
            if (loadedData != null)
            {
                //create proxies for loaded data
                foreach (KeyValuePair<Int64, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipPlateType> loadedDataObject in loadedData)
                {
                    // Null entries are skipped, so an OID the server could not resolve gets no key
                    // in the result rather than a null value.
                    if (loadedDataObject.Value != null)
                    {
                        // Each new proxy goes through LoadData, which adds it to the session's
                        // object cache under its OID.
                        DipPlateType newProxy = new DipPlateType(loadedDataObject.Value, session);
                        returnValue.Add(loadedDataObject.Key, newProxy);
                    }
                }
            }
            return returnValue;
        }


		/// <summary>
		/// Fetches the record by OID and loads it under LockObject with the same retry handling as
		/// the constructors. It returns from inside the loop on success instead of breaking.
		/// </summary>
		void Load(Int64 nOid)
		{
            int retryCounter = 0;
            lock (LockObject)
            {
                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // if the service is currently not alive we need to wait for it. if we do not know if the service is alive we need to check
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            continue;
                        }


                        LoadData(GetChannel().LoadNi_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockExp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sockExp, SessionInstance);
                    }
                    catch (Exception exp)
                    {
                        Logger.DoLog("DipPlateType.Load(int nOid): Got exception!", Logger.LogLevel.Error, exp);
                        throw;
                    }
                }

            }
		}

		/// <summary>
		/// Path-based twin of Load(Int64), using the server's LoadNi overload that takes a string.
		/// </summary>
		void Load(string strPath)
		{
            int retryCounter = 0;
            lock (LockObject)
            {
                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // if the service is currently not alive we need to wait for it. if we do not know if the service is alive we need to check
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            continue;
                        }


                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockExp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sockExp, SessionInstance);
                    }
                    catch (Exception exp)
                    {
                        Logger.DoLog("DipPlateType.Load(string strPath): Got exception!", Logger.LogLevel.Error, exp);
                        throw;
                    }
                }
            }
		}

		/// <summary>
		/// Called through the base type with any contract object. Because of the as cast, a
		/// contract of another type is ignored and the fields stay as they were.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipPlateType dataObject = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipPlateType;
			if (dataObject != null)
				LoadData(dataObject);
		}

		/// <summary>
		/// Copies a data contract into this proxy under LockObject. The order is: map a temporary
		/// negative OID, set the OID, load the base fields, register the proxy in the object cache,
		/// then rebuild or resync each collection and composite child. IsLoaded is false for the
		/// whole run and turns true only at the end, so an exception part-way leaves it false.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipPlateType data)
		{
            lock (LockObject)
            {
                // data.OID_Long is read before any check, so a null data argument throws here.
                Logger.DoLog("Loading DipPlateType with OID: {0}", data.OID_Long);

                // A resource object loads only once. A later call on a loaded resource object
                // returns before any field changes, so newer data for it is ignored.
                if (IsLoaded && IsResourceObject) return;

				IsLoaded = false;
                // A negative OID that the session has mapped is replaced by its mapped value, and
                // the data object itself is changed. Example: if MapOids maps -3 to 1042,
                // data.OID_Long becomes 1042 and the proxy is cached under 1042. A negative OID
                // without a mapping is kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID is set before base.LoadData and before the cache registration, so the
                // registration below uses the final, mapped value.
                SetOid(data.OID_Long);
				base.LoadData(data);
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
				// Species arrives as an int and is cast without a range check. An unknown number
				// becomes an enum value that has no name.
				_fieldSpecies = (ProxyBizTypes.DipPlateSpecies)data.Species_Int;
{ 
  
				// The first load creates the comments dictionary. Later loads keep the same
				// instance and bring its content in line with the data, so code holding a
				// reference to Comments keeps seeing current entries.
				if (_fieldComments == null)
				{
					List<bool> lstUseVersionInformation = new List<bool>();
					lstUseVersionInformation.Add(false);
				    // A resource object's dictionary gets no association id and no handlers, so
				    // changes to it make no server call from this class. Other objects wire
				    // Adding, Removing and Clearing to the handlers further down, which forward
				    // each change to the server.
				    if (IsResourceObject)
				    {
				        _fieldComments = new Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, false, lstUseVersionInformation);
				    }
				    else
				    {
				        _fieldComments = new Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, AssociationId.DipPlateType_m_spComments, false, lstUseVersionInformation);
				        _fieldComments.DictionaryAdding +=OnCommentsAdding;
				        _fieldComments.DictionaryRemoving +=OnCommentsRemoving;
				        _fieldComments.DictionaryClearing +=OnCommentsClearing;
				    }
				    if(data.Comments_CR_Long != null)
					{
						// Each incoming entry maps a key to a pair of record id and text. Both
						// parts are stored, so a later load can compare entries by key and record
						// id.
						foreach (var dataObject in data.Comments_CR_Long)
						{
							int tmpKey = dataObject.Key;
							string tmpValue = dataObject.Value.Value;
							long tmpValueObjectId = dataObject.Value.Key;
							_fieldComments.AddInternal(tmpKey,tmpValue,tmpValueObjectId);
						}
					}
				}
				else
				{
				    if (data.Comments_CR_Long != null)
					{
						// The helper returns the keys it marks for removal. The loop below takes
						// back any key that gets re-added, and the keys still left afterwards are
						// removed at the end.
						List<int> keyOfUnusedEntries = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments,data.Comments_CR_Long);
						foreach(var dataObject in data.Comments_CR_Long)
						{
							int tmpKey = dataObject.Key;
							string tmpValue = dataObject.Value.Value;
							long tmpValueObjectId = dataObject.Value.Key;
							// An entry is skipped when both key and record id already match. When
							// only the key matches, the old entry is removed first and the key is
							// taken off the removal list, so the new entry survives the cleanup.
							// Example: local {2: record 11 'b'} and incoming {2: record 20 'c'}
							// end as {2: record 20 'c'}.
							if(!_fieldComments.ContainsCollectionRecord(tmpKey, tmpValueObjectId))
							{
								// workaround to avoid a crash if this object holds same key in memory
								if (_fieldComments.ContainsKey(tmpKey))
								{
									_fieldComments.RemoveInternal(tmpKey);
									keyOfUnusedEntries.Remove(tmpKey);
								}
								_fieldComments.AddInternal(tmpKey,tmpValue,tmpValueObjectId);
							}
						}
						// Keys still listed here had no counterpart in the data and are dropped
						// from the local dictionary.
						foreach(int tmpKey in keyOfUnusedEntries)
						{
							_fieldComments.RemoveInternal(tmpKey);
						}
					}
					else
					{
						// Null comments in the data empty the local dictionary instead of leaving
						// old entries behind.
						_fieldComments.ClearInternal();
					}
				}
				// Same split between first load and resync as for comments. Link proxies are
				// obtained through GetOrCreateNonserver, with this list as parent and the links
				// association id.
				if (_fieldExternalLinks == null)
				{
				    // Resource objects again get no association id and no handlers. Other objects
				    // wire all five list events, add, remove, clear, swap and move, to the server
				    // handlers.
				    if (IsResourceObject)
				    {
				        _fieldExternalLinks = new Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, false, false);
				    }
				    else
				    {
				        _fieldExternalLinks = new Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, AssociationId.DipPlateType_m_spExternalLinks, false, false);
				        _fieldExternalLinks.ListAdding +=OnExternalLinksAdding;
				        _fieldExternalLinks.ListRemoving +=OnExternalLinksRemoving;
				        _fieldExternalLinks.ListClearing +=OnExternalLinksClearing;
				        _fieldExternalLinks.ListSwapping +=OnExternalLinksSwapping;
				        _fieldExternalLinks.ListMoving +=OnExternalLinksMoving;
				    }
				    if(data.ExternalLinks != null)
					{
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink dataObject in data.ExternalLinks)
						{
							ExternalLink tmpInstance = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, dataObject, _fieldExternalLinks, AssociationId.DipPlateType_m_spExternalLinks, false);
							_fieldExternalLinks.AddInternal(tmpInstance);
						}
					}
				}
				else
				{
				    if (data.ExternalLinks != null)
					{
                        // The helper returns existing link proxies keyed by their position in the
                        // incoming list, and those proxies are reused. Positions without an entry
                        // get a proxy from GetOrCreateNonserver.
                        Dictionary<long, ExternalLink> keyAndObject = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
						List<ExternalLink> lstNew = new List<ExternalLink>(data.ExternalLinks.Count);
					    int i = 0;
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink dataObject in data.ExternalLinks)
						{
						    ExternalLink instance;
						    // i is the incoming position, widened to long for the lookup. Example:
						    // three incoming links with the helper returning {0: A, 2: C} give [A
						    // reloaded, proxy from GetOrCreateNonserver, C reloaded].
						    if (keyAndObject.ContainsKey(i))
						    {
                                instance = keyAndObject[i];
                                instance.LoadData(dataObject);
                            }
						    else
						    {
                                instance = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, dataObject, _fieldExternalLinks, AssociationId.DipPlateType_m_spExternalLinks, false);
                            }
							lstNew.Add(instance);
						    i++;
						}
						// SyncInternal receives the complete list in incoming order. The local
						// order therefore follows the data even when reused links came from other
						// positions.
						_fieldExternalLinks.SyncInternal(lstNew);
					}
					else
					{
						_fieldExternalLinks.ClearInternal();
					}
				}
}
				// Each composite child is reloaded in place when both OID and object type match
				// the incoming data. Otherwise the field takes whatever GetOrCreateNonserver
				// returns for that data, parented to this object, and missing data clears the
				// field. Example: a RoundDipPlate with OID 50 stays the same instance for data
				// with OID 50 and the same type, while OID 51 yields a different proxy.
				if (data.MultipleFixedDepthDipPlate != null)
				{
					// The object type is compared as well as the OID, so data of another kind that
					// carries the same OID is never loaded into a proxy of the wrong class.
					if (_fieldMultipleFixedDepthDipPlate != null && _fieldMultipleFixedDepthDipPlate.OID_Long == data.MultipleFixedDepthDipPlate.OID_Long && (int)_fieldMultipleFixedDepthDipPlate.ObjectType == data.MultipleFixedDepthDipPlate.ObjectType_Int)
					{
						_fieldMultipleFixedDepthDipPlate.LoadData(data.MultipleFixedDepthDipPlate);
					}
					else
					{
						_fieldMultipleFixedDepthDipPlate = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.MultipleFixedDepthDipPlate, MultipleFixedDepthDipPlate>(SessionInstance, data.MultipleFixedDepthDipPlate, this, AssociationId.DipPlateType_m_spMultipleFixedDepthDipPlate, false);
					}
				}
				else
				{
					_fieldMultipleFixedDepthDipPlate = null;
				}
				if (data.RoundDipPlate != null)
				{
					if (_fieldRoundDipPlate != null && _fieldRoundDipPlate.OID_Long == data.RoundDipPlate.OID_Long && (int)_fieldRoundDipPlate.ObjectType == data.RoundDipPlate.ObjectType_Int)
					{
						_fieldRoundDipPlate.LoadData(data.RoundDipPlate);
					}
					else
					{
						_fieldRoundDipPlate = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.RoundDipPlate, RoundDipPlate>(SessionInstance, data.RoundDipPlate, this, AssociationId.DipPlateType_m_spRoundDipPlate, false);
					}
				}
				else
				{
					_fieldRoundDipPlate = null;
				}
				if (data.AutomaticallyAdjustableDipDepthPlate != null)
				{
					if (_fieldAutomaticallyAdjustableDipDepthPlate != null && _fieldAutomaticallyAdjustableDipDepthPlate.OID_Long == data.AutomaticallyAdjustableDipDepthPlate.OID_Long && (int)_fieldAutomaticallyAdjustableDipDepthPlate.ObjectType == data.AutomaticallyAdjustableDipDepthPlate.ObjectType_Int)
					{
						_fieldAutomaticallyAdjustableDipDepthPlate.LoadData(data.AutomaticallyAdjustableDipDepthPlate);
					}
					else
					{
						_fieldAutomaticallyAdjustableDipDepthPlate = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.AutomaticallyAdjustableDipDepthPlate, AutomaticallyAdjustableDipDepthPlate>(SessionInstance, data.AutomaticallyAdjustableDipDepthPlate, this, AssociationId.DipPlateType_m_spAutomaticallyAdjustableDipDepthPlate, false);
					}
				}
				else
				{
					_fieldAutomaticallyAdjustableDipDepthPlate = null;
				}
				// The object type is marked after all fields are filled. OnLoadDataComplete then
				// sees the complete state before IsLoaded turns true.
				UpdateObjectType(ObjectType.DipPlateType);

				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Single-attempt reload. It has no service-alive check, no retry loop and no separate
		/// handling of communication errors, so any failure is logged and rethrown at once.
		/// </summary>
		internal override void ReloadInitialize()
		{
            try
            {
                lock (LockObject)
                {
                    var dataObject = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(dataObject);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception exp)
            {
                Logger.DoLog("DipPlateType.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
		}

		/// <summary>
		/// Refetches the record by the current OID and runs LoadData, with the constructors' retry
		/// handling but no TransactionScope. For a resource object that is already loaded, LoadData
		/// returns early, so Reload leaves its fields unchanged.
		/// </summary>
		public override void Reload()
		{
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                int retryCounter = 0;
                lock (LockObject)
                {
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // if the service is currently not alive we need to wait for it. if we do not know if the service is alive we need to check
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                continue;
                            }


                            var dataObject = GetChannel().LoadNi_Long(OID_Long);
                            LoadData(dataObject);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockExp)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sockExp, SessionInstance);
                        }
                        catch (Exception exp)
                        {
                            Logger.DoLog("DipPlateType.Reload(): Got exception!", Logger.LogLevel.Error, exp);
                            throw;
                        }
                    }
                }

            }
		}
        #region CollectionsMapping


        /// <summary>
        /// Runs when a comment is added to a non-resource object. It sends the key and text to the
        /// server and returns the OID the server assigns to whoever raised DictionaryAdding. There
        /// is no retry loop here: a communication error propagates to the code that changed the
        /// collection, and Commit is skipped.
        /// </summary>
        long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                long tmpOID = -1;
                using (TransactionScope baseTransactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The casts assume the dictionary's own key and value types. An args.Key
                        // that is not an int throws InvalidCastException.
                        tmpOID = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key,(string)args.Value);
                    }
                    baseTransactionScope.Commit();
                }
                return tmpOID;
            }
        }


        /// <summary>
        /// Removes the entry by key on the server. The -1 returned here and by the later handlers
        /// is the unchanged initial value, because nothing new is created.
        /// </summary>
        long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                long tmpOID = -1;
                using (TransactionScope baseTransactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                    }
                    baseTransactionScope.Commit();
                }
                return tmpOID;
            }
        }

        /// <summary>
        /// Clears all comments of this object on the server. args is not read.
        /// </summary>
        long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                long tmpOID = -1;
                using (TransactionScope baseTransactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    baseTransactionScope.Commit();
                }
                return tmpOID;
            }
        }

        /// <summary>
        /// ValidateObjectSessionInstances is called with the item before its OID is sent. The call
        /// sits outside the lock but inside the transaction scope, so an exception from it leaves
        /// the scope without Commit.
        /// </summary>
        long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                long tmpOID = -1;
                using (TransactionScope baseTransactionScope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        // The cast throws InvalidCastException if the item is not an ExternalLink.
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                    }
                    baseTransactionScope.Commit();
                }
                return tmpOID;
            }
        }


        /// <summary>
        /// Removal is sent as a position rather than an OID. IndexOf looks the item up in
        /// ExternalLinks at the moment the event is raised, so the position sent depends on the
        /// list's content at that moment.
        /// </summary>
        long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                long tmpOID = -1;
                using (TransactionScope baseTransactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink)args.Item));
                    }
                    baseTransactionScope.Commit();
                }
                return tmpOID;
            }
        }

        /// <summary>
        /// Clears every external link of this object on the server. args is not read.
        /// </summary>
        long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                long tmpOID = -1;
                using (TransactionScope baseTransactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    baseTransactionScope.Commit();
                }
                return tmpOID;
            }
        }

        /// <summary>
        /// Swap passes args.Value1 and args.Value2 to the server as given. Their meaning is set by
        /// the list proxy that raises the event.
        /// </summary>
        long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                long tmpOID = -1;
                using (TransactionScope baseTransactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    baseTransactionScope.Commit();
                }
                return tmpOID;
            }
        }

        /// <summary>
        /// Move forwards the same two values unchanged. Like swap, it returns -1 because no object
        /// is created.
        /// </summary>
        long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                long tmpOID = -1;
                using (TransactionScope baseTransactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    baseTransactionScope.Commit();
                }
                return tmpOID;
            }
        }
        #endregion

		#endregion

		#region Public Properties
		#region Comments
		///<summary>
		///An optional collection of comments each containing an arbitrary code and/or an arbitrary comment text. <br/><br/>Default: Empty.
		///</summary>
		[Documentation(@"Comments")]				
		[TypeConverter(typeof(ExpandableObjectConverter))]
[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		[Model(true)]				
		[PropertyStereoType(ProxyArchTypes.PropertyType.Collection)]				
		public Proxy.Architecture.Collections.DictionaryProxy<int,string> Comments
		{
			// Returns the live proxy dictionary. It is null until the first LoadData, and the same
			// instance is kept across reloads.
			get
			{
				return _fieldComments;
			}
		}
		#endregion
		#region ExternalLinks
		///<summary>
		///Collection which contains references to external documents.<br/><br/>Default: Empty.
		///</summary>
		[Documentation(@"Collection which contains references to external documents.")]				
		[TypeConverter(typeof(ExpandableObjectConverter))]
[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[Model(true)]				
		[PropertyStereoType(ProxyArchTypes.PropertyType.Collection)]				
		public Proxy.Architecture.Collections.ListProxy<ExternalLink> ExternalLinks
		{
			// Returns the live proxy list. The instance is created on the first LoadData and kept
			// across reloads.
			get
			{
				return _fieldExternalLinks;
			}
		}
		#endregion
		#region MultipleFixedDepthDipPlate
		///<summary>
		///Description of a dip plate which has cavities with fixed depths.<br/><br/>Default: Empty.
		///</summary>
		[Documentation(@"Description of a dip plate which has cavities with fixed depths.")]				
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]				
		[PropertyStereoType(ProxyArchTypes.PropertyType.Composite)]				
		public MultipleFixedDepthDipPlate MultipleFixedDepthDipPlate
		{
			// Null when the data had no such child. A reload can replace the instance, so a
			// reference taken before a reload may no longer be the one held here.
			get
			{
				return _fieldMultipleFixedDepthDipPlate;
			}
		}
		#endregion
		#region RoundDipPlate
		///<summary>
		///Describes a round dip plate.<br/><br/>Default: Empty.
		///</summary>
		[Documentation(@"Describes a round dip plate.")]				
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]				
		[PropertyStereoType(ProxyArchTypes.PropertyType.Composite)]				
		public RoundDipPlate RoundDipPlate
		{
			// Null when the data had no round plate. Like the other composites, it may be a
			// different instance after a reload.
			get
			{
				return _fieldRoundDipPlate;
			}
		}
		#endregion
		#region AutomaticallyAdjustableDipDepthPlate
		///<summary>
		///Describes a dip plate which can automatically adjust the dip depth during production.<br/><br/>Default: Empty.
		///</summary>
		[Documentation(@"Describes a dip plate which can automatically adjust the dip depth during production.")]				
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]				
		[PropertyStereoType(ProxyArchTypes.PropertyType.Composite)]				
		public AutomaticallyAdjustableDipDepthPlate AutomaticallyAdjustableDipDepthPlate
		{
			// Null when the data had no adjustable plate. It is replaced or reloaded by the same
			// rules as the other composites.
			get
			{
				return _fieldAutomaticallyAdjustableDipDepthPlate;
			}
		}
		#endregion
		#region Species
		///<summary>
		///Specifies the kind of the plate.<br/><br/>Default: ProxyBizTypes.DipPlateSpecies.MultipleFixedCavityDepths.
		///</summary>
		[DefaultValue(ProxyBizTypes.DipPlateSpecies.MultipleFixedCavityDepths)]				
		[Documentation(@"Specifies the kind of the plate.")]				
		[Model(true)]				
		[PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]				
		public ProxyBizTypes.DipPlateSpecies Species
		{
			get
			{
				return _fieldSpecies;
			}
			// Writes the new species to the server first. Only after that call succeeds is the old
			// value recorded with RollbackManager and the field changed, so a failed call leaves
			// both untouched. Setting the current value returns before any server call or rollback
			// entry. Example: a plate at MultipleFixedCavityDepths set to another species sends
			// that species' int to the server and records MultipleFixedCavityDepths for rollback.
			set
			{
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.DipPlateSpecies Species"))
                {
				// The equality check runs before the lock, against the field as it is at that
				// moment.
				if (_fieldSpecies.Equals(value)) return;
					
				    int retryCounter = 0;
                    using (TransactionScope baseTransactionScope = new TransactionScope(SessionInstance))
                    {
                        lock (LockObject)
                        {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if the service is currently not alive we need to wait for it. if we do not know if the service is alive we need to check
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                GetChannel().set_Species_Int_Long(OID_Long,(int) value);
                                // The entry stores the value before the change under
                                // PropertyId.DipPlateType_Species, the same id that IUndo.Undo
                                // matches on.
                                RollbackManager.Set(_fieldSpecies, PropertyId.DipPlateType_Species,this);
                                _fieldSpecies = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockExp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sockExp, SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                Logger.DoLog("DipPlateType:ProxyBizTypes.DipPlateSpecies Species: Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }
                    baseTransactionScope.Commit();
                }

                }
			}
		}
		#endregion
	
	
		#endregion

		#region Public Methods


		/// <summary>
		/// Looks the channel up again on every call, keyed by service name and this object's
		/// session, so each session gets its channel from SessionManager.
		/// </summary>
		private Contracts.Service.Business.Objects.IDipPlateType GetChannel()
		{
            return Proxy.Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IDipPlateType>("IDipPlateType", SessionInstance);
		}

        /// <summary>
        /// Exposes the same channel lookup through IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }


		/// <summary>
		/// Applies a server notice that a sub-object was created, chosen by association id. The
		/// collections handle their own notices. A composite slot is filled only when it is empty
		/// or holds an object with OID 0, so an existing child with a non-zero OID is kept. Unknown
		/// ids go to OnCustomProcessCreateNotification.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			switch(notificationCreate.AID_Int)
			{
					case (int)AssociationId.DipPlateType_m_spComments:
						_fieldComments.ProcessCreateNotification(notificationCreate);
						break;
		case (int)AssociationId.DipPlateType_m_spExternalLinks:
			_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
			break;
		case (int)AssociationId.DipPlateType_m_spMultipleFixedDepthDipPlate:
			if(_fieldMultipleFixedDepthDipPlate == null || _fieldMultipleFixedDepthDipPlate.OID_Long == 0)
			{
				// The child is built from the notification itself with this object as parent, so
				// no extra server read happens here.
				_fieldMultipleFixedDepthDipPlate = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<MultipleFixedDepthDipPlate>(SessionInstance, notificationCreate, this);
			}
			break;
		case (int)AssociationId.DipPlateType_m_spRoundDipPlate:
			if(_fieldRoundDipPlate == null || _fieldRoundDipPlate.OID_Long == 0)
			{
				_fieldRoundDipPlate = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<RoundDipPlate>(SessionInstance, notificationCreate, this);
			}
			break;
		case (int)AssociationId.DipPlateType_m_spAutomaticallyAdjustableDipDepthPlate:
			if(_fieldAutomaticallyAdjustableDipDepthPlate == null || _fieldAutomaticallyAdjustableDipDepthPlate.OID_Long == 0)
			{
				_fieldAutomaticallyAdjustableDipDepthPlate = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<AutomaticallyAdjustableDipDepthPlate>(SessionInstance, notificationCreate, this);
			}
			break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// Checks the children in a fixed order: comments, links, then the three composites. The
		/// first child that owns the OID ends the search with true. A matching composite is removed
		/// from ServerParentNamed when there is one, and the field is cleared. Anything else goes
		/// to the custom hook, whose result is returned.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
		{
				if(_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			if(_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			if (_fieldMultipleFixedDepthDipPlate != null && _fieldMultipleFixedDepthDipPlate.OID_Long == nDeleteSubObjectOid)
			{
				if(ServerParentNamed != null) ServerParentNamed.RemoveSubObject(_fieldMultipleFixedDepthDipPlate);
				_fieldMultipleFixedDepthDipPlate = null;
				return true;
			}
			if (_fieldRoundDipPlate != null && _fieldRoundDipPlate.OID_Long == nDeleteSubObjectOid)
			{
				if(ServerParentNamed != null) ServerParentNamed.RemoveSubObject(_fieldRoundDipPlate);
				_fieldRoundDipPlate = null;
				return true;
			}
			if (_fieldAutomaticallyAdjustableDipDepthPlate != null && _fieldAutomaticallyAdjustableDipDepthPlate.OID_Long == nDeleteSubObjectOid)
			{
				if(ServerParentNamed != null) ServerParentNamed.RemoveSubObject(_fieldAutomaticallyAdjustableDipDepthPlate);
				_fieldAutomaticallyAdjustableDipDepthPlate = null;
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies each packet of the update in the order received, by property id and with its
		/// version, through SetVersionAndUpdate. NewValue is cast directly, so a value of the wrong
		/// type throws and stops the remaining packets. Any other property id goes to the custom
		/// hook.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				switch(packet.PropertyId_Int)
				{
		case (int)PropertyId.DipPlateType_MultipleFixedDepthDipPlate:
			// The field is passed by ref so SetVersionAndUpdate can replace the instance held
			// here.
			SetVersionAndUpdate(PropertyId.DipPlateType_MultipleFixedDepthDipPlate, version, ref _fieldMultipleFixedDepthDipPlate, (MultipleFixedDepthDipPlate)packet.NewValue);
			break;
		case (int)PropertyId.DipPlateType_RoundDipPlate:
			SetVersionAndUpdate(PropertyId.DipPlateType_RoundDipPlate, version, ref _fieldRoundDipPlate, (RoundDipPlate)packet.NewValue);
			break;
		case (int)PropertyId.DipPlateType_AutomaticallyAdjustableDipDepthPlate:
			SetVersionAndUpdate(PropertyId.DipPlateType_AutomaticallyAdjustableDipDepthPlate, version, ref _fieldAutomaticallyAdjustableDipDepthPlate, (AutomaticallyAdjustableDipDepthPlate)packet.NewValue);
			break;
		case (int)PropertyId.DipPlateType_Species:
			// Species is updated here without RollbackManager, so changes that come from the
			// server add no rollback entry.
			SetVersionAndUpdate(PropertyId.DipPlateType_Species, version, ref _fieldSpecies, (ProxyBizTypes.DipPlateSpecies)packet.NewValue);
			break;
				default:
					OnCustomProcessUpdateNotification(packet);
					break;
				}
			}
		}


		#region FindObject
		/// <summary>
		/// Tries to find the object with the given object id within the hierarchy (searches child objects and simple attributes).
		/// </summary>
		/// <param name="nOid">The id of the object to look for.</param>
		/// <returns>Null if no object is found, otherwise the found object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			// An int OID widens to long without loss, so this overload behaves exactly like the
			// long one.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Tries to find the object with the given object id within the hierarchy (searches child objects and simple attributes).
		/// </summary>
		/// <param name="nOid">The id of the object to look for.</param>
		/// <returns>Null if no object is found, otherwise the found object.</returns>
		public override Proxy.Architecture.Interfaces.IObject FindObject(Int64 nOid)
		{
			// Wraps InternalFindObject with logging. The start message is written only when debug
			// logging is enabled. The result message is written in finally, so it also appears,
			// reporting nothing found, when the search throws.
			Proxy.Architecture.Interfaces.IObject returnValue = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			try
			{
				returnValue = InternalFindObject(nOid);
			}
			catch (Exception exp)
			{
				Logger.DoLog("DipPlateType.FindObject(): Got exception!", Logger.LogLevel.Error, exp);
				throw;
			}
			finally
			{
				if (returnValue != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid,returnValue.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Tries to find the object with the given object id within the hierarchy (searches child objects, simple attributes, attributes of child objects and so on).
		/// </summary>
		/// <param name="nOid">The id of the object to look for.</param>
		/// <returns>Null if no object is found, otherwise the found object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			// Widening wrapper that forwards to the long overload.
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Tries to find the object with the given object id within the hierarchy (searches child objects, simple attributes, attributes of child objects and so on).
		/// </summary>
		/// <param name="nOid">The id of the object to look for.</param>
		/// <returns>Null if no object is found, otherwise the found object.</returns>
		public override Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int64 nOid)
		{
            // Same logging shape as FindObject, around the deep search that also descends into the
            // children's own children.
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                Proxy.Architecture.Interfaces.IObject returnValue = null;

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());

                try
                {
                    returnValue = InternalFindObjectDeep(nOid);
                }
                catch (Exception exp)
                {
                    Logger.DoLog("DipPlateType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exp);
                    throw;
                }
                finally
                {
                    if (returnValue != null)
                    {
                        Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid,
                                     returnValue.GetType().Name, ToString());
                    }
                    else
                    {
                        Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                    }
                }
                return returnValue;
            }
		}

		#endregion

		#region GetChildServerObjects
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check comes before logging and the search, so a null dictionary fails
                // with ArgumentNullException before any work is done.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception exp)
                {
                    Logger.DoLog("DipPlateType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exp);
                    throw;
                }
                finally
                {
                    // Logged in finally with the dictionary's count. After a failure it reports
                    // whatever had been added before the exception.
                    Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
                }
            }
		}
		#endregion

		#region GetChildSubObjects
		public override void GetChildSubObjects(List<Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			// Checked before the search, so a null list throws ArgumentNullException and nothing
			// is logged.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exp)
			{
				Logger.DoLog("DipPlateType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exp);
				throw;
			}
		}
		#endregion

		#region FindServerObject

        /// <summary>
        /// Tries to find the server object with the given server object id within the hierarchy (searches child objects and simple attributes).
        /// </summary>
        /// <param name="nServerObjectId">The server object id of the server object to look for.</param>
        /// <returns>Null if no object is found, otherwise the found object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

		/// <summary>
		/// Tries to find the server object with the given server object id within the hierarchy (searches child objects and simple attributes).
		/// </summary>
		/// <param name="nServerObjectId">The server object id of the server object to look for.</param>
		/// <returns>Null if no object is found, otherwise the found object.</returns>
		public override Proxy.Architecture.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
		{
			// Wraps InternalFindServerObject with the same start and result logging as FindObject.
			Proxy.Architecture.Interfaces.IObject returnValue = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			try
			{                
				returnValue = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exp)
			{
				Logger.DoLog("DipPlateType.FindServerObject(): Got exception!", Logger.LogLevel.Error, exp);
				throw;
			}
			finally
			{
				if (returnValue != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
			return returnValue;
		}



		#endregion

		#region IsReferencedInHierarchy

		/// <summary>
		/// Returns whether the object with the given id is referenced somewhere in the hierarchy (searches child objects and simple attributes).
		/// </summary>
		/// <param name="nOid">The id of the object to look for.</param>
		/// <returns>Returns whether the object with the given id is referenced somewhere in the hierarchy (searches child objects and simple attributes).</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns whether the object with the given id is referenced somewhere in the hierarchy (searches child objects and simple attributes).
		/// </summary>
		/// <param name="nOid">The id of the object to look for.</param>
		/// <returns>Returns whether the object with the given id is referenced somewhere in the hierarchy (searches child objects and simple attributes).</returns>
		public override bool IsReferencedInHierarchy(Int64 nOid)
		{
            using(new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
			// returnValue starts false, so the finally log reports false when the search throws.
			bool returnValue = false;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			try
			{
				returnValue = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exp)
			{
				Logger.DoLog("DipPlateType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exp);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, ToString());
			}
			return returnValue;
                }
            }
		#endregion

		#endregion

		#region  IUndo members

		/// <summary>
		/// Swaps the field with the stored value instead of only restoring it. The old value goes
		/// into the field and the current one goes back into the operation, so applying the same
		/// operation again reverses the undo. Example: field B and stored A become field A and
		/// stored B. Only the first property of the operation is read, and no server call is made.
		/// Other property ids go to OnCustomUndo, whose result is stored back.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty operationProperty = operation[0];
			PropertyId property = operationProperty.Id;
			object oldValue = operationProperty.Value;
			if (property == PropertyId.DipPlateType_Species)
			{
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property + "] Value ] [" + _fieldSpecies + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");

				object tmp = _fieldSpecies;
				// The cast assumes the stored value is a DipPlateSpecies. Unboxing a null stored
				// value throws.
				_fieldSpecies = (ProxyBizTypes.DipPlateSpecies)oldValue;
				oldValue = tmp;
			}
            else
            {
                oldValue = OnCustomUndo(property, oldValue);
            }
			operationProperty.Value = oldValue;
		}

		#endregion
		#region InternalFindObject
		/// <summary>
		/// Tries to find the object with the given object id within the hierarchy (searches child objects and simple attributes).
		/// </summary>
		/// <param name="nOid">The id of the object to look for.</param>
		/// <returns>Null if no object is found, otherwise the found object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		/// <summary>
		/// Tries to find the object with the given object id within the hierarchy (searches child objects and simple attributes).
		/// </summary>
		/// <param name="nOid">The id of the object to look for.</param>
		/// <returns>Null if no object is found, otherwise the found object.</returns>
		public override Proxy.Architecture.Interfaces.IObject InternalFindObject(Int64 nOid)
		{
			// Matches this object first and then defers to InternalFindSubObject. Exceptions are
			// logged under this type's name and rethrown.
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				return InternalFindSubObject(nOid);
			}
			catch (Exception exp)
			{
				Logger.DoLog("DipPlateType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exp);
				throw;
			}
		}

		#endregion
		#region InternalFindObjectDeep
		/// <summary>
		/// Tries to find the object with the given object id within the hierarchy (searches child objects, simple attributes, attributes of child objects and so on).
		/// </summary>
		/// <param name="nOid">The id of the object to look for.</param>
		/// <returns>Null if no object is found, otherwise the found object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Tries to find the object with the given object id within the hierarchy (searches child objects, simple attributes, attributes of child objects and so on).
		/// </summary>
		/// <param name="nOid">The id of the object to look for.</param>
		/// <returns>Null if no object is found, otherwise the found object.</returns>
		public override Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
		{
			// Searches in a fixed order: this object, Comments, ExternalLinks, the three
			// composites, then OnInternalFindObjectDeep. For each non-null child its own OID is
			// compared before recursing into it, and the first hit wins. Null children are
			// skipped, so a proxy with empty fields finds only itself and whatever the hook
			// returns.
			try
			{
				Proxy.Architecture.Interfaces.IObject returnValue = null;
				if (OID_Long == nOid)
				{
					return this;
				}
		if (_fieldComments!= null)
		{
			if(_fieldComments.OID_Long == nOid)
			{
				return _fieldComments;
			}
			returnValue = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
			if(returnValue != null) return returnValue;
		}
		if (_fieldExternalLinks!= null)
		{
			if(_fieldExternalLinks.OID_Long == nOid)
			{
				return _fieldExternalLinks;
			}
			returnValue = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
			if(returnValue != null) return returnValue;
		}
		if(_fieldMultipleFixedDepthDipPlate != null)
		{
			if(_fieldMultipleFixedDepthDipPlate.OID_Long == nOid) return _fieldMultipleFixedDepthDipPlate;
			returnValue = ((InternalIObject)_fieldMultipleFixedDepthDipPlate).InternalFindObjectDeep(nOid);
			if(returnValue != null) return returnValue;
		}
		if(_fieldRoundDipPlate != null)
		{
			if(_fieldRoundDipPlate.OID_Long == nOid) return _fieldRoundDipPlate;
			returnValue = ((InternalIObject)_fieldRoundDipPlate).InternalFindObjectDeep(nOid);
			if(returnValue != null) return returnValue;
		}
		if(_fieldAutomaticallyAdjustableDipDepthPlate != null)
		{
			if(_fieldAutomaticallyAdjustableDipDepthPlate.OID_Long == nOid) return _fieldAutomaticallyAdjustableDipDepthPlate;
			returnValue = ((InternalIObject)_fieldAutomaticallyAdjustableDipDepthPlate).InternalFindObjectDeep(nOid);
			if(returnValue != null) return returnValue;
		}
		returnValue = OnInternalFindObjectDeep(nOid);

				return returnValue;
			}
			catch (Exception exp)
			{
				Logger.DoLog("DipPlateType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exp);
				throw;
			}
		}

		#endregion
		#region InternalFindServerObject
        /// <summary>
        /// Tries to find the server object with the given server object id within the hierarchy (searches child objects and simple attributes).
        /// </summary>
        /// <param name="nServerObjectId">The server object id of the server object to look for.</param>
        /// <returns>Null if no object is found, otherwise the found object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
		/// <summary>
		/// Tries to find the server object with the given server object id within the hierarchy (searches child objects and simple attributes).
		/// </summary>
		/// <param name="nServerObjectId">The server object id of the server object to look for.</param>
		/// <returns>Null if no object is found, otherwise the found object.</returns>
		public override Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				// Unlike the deep search, the children's own OIDs are not compared here. Each
				// child decides inside its own InternalFindServerObject whether it or something
				// below it matches.
				Proxy.Architecture.Interfaces.IObject returnValue = null;
				if (OID_Long == nServerObjectId)
				{
					return this;
				}
		if(_fieldComments != null)
		{
			returnValue = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
			if(returnValue != null) return returnValue;
		}
		if(_fieldExternalLinks != null)
		{
			returnValue = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
			if(returnValue != null) return returnValue;
		}
		if(_fieldMultipleFixedDepthDipPlate != null)
		{
			returnValue = ((InternalIObject)_fieldMultipleFixedDepthDipPlate).InternalFindServerObject(nServerObjectId);
			if(returnValue != null) return returnValue;
		}
		if(_fieldRoundDipPlate != null)
		{
			returnValue = ((InternalIObject)_fieldRoundDipPlate).InternalFindServerObject(nServerObjectId);
			if(returnValue != null) return returnValue;
		}
		if(_fieldAutomaticallyAdjustableDipDepthPlate != null)
		{
			returnValue = ((InternalIObject)_fieldAutomaticallyAdjustableDipDepthPlate).InternalFindServerObject(nServerObjectId);
			if(returnValue != null) return returnValue;
		}
		returnValue = OnInternalFindServerObject(nServerObjectId);

				return returnValue;
			}
			catch (Exception exp)
			{
				Logger.DoLog("DipPlateType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exp);
				throw;
			}
		}

		#endregion
		#region InternalGetChildServerObjects
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once before any child is visited, so every child and the
				// hook see the same value. Example: a call with level 0 passes 1 to all children,
				// and the caller's variable stays unchanged because it is passed by value.
				// Children that are resource objects are skipped.
				++nHierarchyLevel;
		if (_fieldComments != null && !_fieldComments.IsResourceObject)
		{
			((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		}
		if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
		{
			((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		}
		if(_fieldMultipleFixedDepthDipPlate != null && !_fieldMultipleFixedDepthDipPlate.IsResourceObject)
		{
			((InternalIObject)_fieldMultipleFixedDepthDipPlate).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		}
		if(_fieldRoundDipPlate != null && !_fieldRoundDipPlate.IsResourceObject)
		{
			((InternalIObject)_fieldRoundDipPlate).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		}
		if(_fieldAutomaticallyAdjustableDipDepthPlate != null && !_fieldAutomaticallyAdjustableDipDepthPlate.IsResourceObject)
		{
			((InternalIObject)_fieldAutomaticallyAdjustableDipDepthPlate).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,  dictServerObjects);
			}
			catch (Exception exp)
			{
				Logger.DoLog("DipPlateType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exp);
				throw;
			}
		}
		#endregion
		#region InternalGetChildSubObjects
		public override void InternalGetChildSubObjects(List<Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
		// Descends only into children that are neither resource nor named objects. The hook runs
		// last.
		if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
		{
			((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
		}
		if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
		{
			((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
		}
		if(_fieldMultipleFixedDepthDipPlate != null && !_fieldMultipleFixedDepthDipPlate.IsResourceObject && !_fieldMultipleFixedDepthDipPlate.IsNamedObject)
		{
			((InternalIObject)_fieldMultipleFixedDepthDipPlate).InternalGetChildSubObjects(childObjects);
				}
		if(_fieldRoundDipPlate != null && !_fieldRoundDipPlate.IsResourceObject && !_fieldRoundDipPlate.IsNamedObject)
		{
			((InternalIObject)_fieldRoundDipPlate).InternalGetChildSubObjects(childObjects);
				}
		if(_fieldAutomaticallyAdjustableDipDepthPlate != null && !_fieldAutomaticallyAdjustableDipDepthPlate.IsResourceObject && !_fieldAutomaticallyAdjustableDipDepthPlate.IsNamedObject)
		{
			((InternalIObject)_fieldAutomaticallyAdjustableDipDepthPlate).InternalGetChildSubObjects(childObjects);
				}
		OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exp)
			{
				Logger.DoLog("DipPlateType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exp);
				throw;
			}
		}
		#endregion

		#region InternalIsReferencedInHierarchy
		/// <summary>
		/// Returns whether the object with the given id is referenced somewhere in the hierarchy (searches child objects and simple attributes).
		/// </summary>
		/// <param name="nOid">The id of the object to look for.</param>
		/// <returns>Returns whether the object with the given id is referenced somewhere in the hierarchy (searches child objects and simple attributes).</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Returns whether the object with the given id is referenced somewhere in the hierarchy (searches child objects and simple attributes).
		/// </summary>
		/// <param name="nOid">The id of the object to look for.</param>
		/// <returns>Returns whether the object with the given id is referenced somewhere in the hierarchy (searches child objects and simple attributes).</returns>
		public override bool InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				// Same traversal order and OID checks as InternalFindObjectDeep, but it returns
				// true at the first match instead of the object and ends with the hook's answer.
				if (OID_Long == nOid)
				{
					return true;
				}
		if (_fieldComments != null)
		{
			if(_fieldComments.OID_Long == nOid)
			{
				return true;
			}
			if(((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid)) return true;
		}
		if (_fieldExternalLinks != null)
		{
			if(_fieldExternalLinks.OID_Long == nOid)
			{
				return true;
			}
			if(((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid)) return true;
		}
		if(_fieldMultipleFixedDepthDipPlate != null)
		{
			if(_fieldMultipleFixedDepthDipPlate.OID_Long == nOid) return true;
			if(((InternalIObject)_fieldMultipleFixedDepthDipPlate).InternalIsReferencedInHierarchy(nOid)) return true;
		}
		if(_fieldRoundDipPlate != null)
		{
			if(_fieldRoundDipPlate.OID_Long == nOid) return true;
			if(((InternalIObject)_fieldRoundDipPlate).InternalIsReferencedInHierarchy(nOid)) return true;
		}
		if(_fieldAutomaticallyAdjustableDipDepthPlate != null)
		{
			if(_fieldAutomaticallyAdjustableDipDepthPlate.OID_Long == nOid) return true;
			if(((InternalIObject)_fieldAutomaticallyAdjustableDipDepthPlate).InternalIsReferencedInHierarchy(nOid)) return true;
		}
		return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exp)
			{
				Logger.DoLog("DipPlateType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
			}
		}
		#endregion
	}
	#endregion
}
