/*
 * Client-side proxy for a process material held on a remote service: it creates or loads the
 * server object through an IProcessMaterial channel, copies the returned data into local fields
 * and three child collections, and forwards later changes back to the server. Nearly every server
 * call runs the same loop under LockObject, probing the service when the session is marked dead
 * and retrying on communication or socket errors up to the session's retry limit. Writes run
 * inside a TransactionScope that is committed only after that loop. LoadData must run before the
 * notification and search methods, which expect the collection fields to exist.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Common.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Tables;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.QueryEngine;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// ProcessMaterial
	/// </summary>
	[Serializable]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]	
	public sealed class ProcessMaterial : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Instantiating

		/// <summary>
		/// Called by the runtime once the whole serialized graph has been rebuilt. It reattaches
		/// this proxy to the session used for deserialization, registers resource objects in that
		/// session's cache and then restores parent links, in that order.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender) 
		{
			// Everything below reads _session, so the session has to be attached before the cache
			// check runs.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Add the resource object to the session's cache
			if (_session != null && IsResourceObject) 
			{
				// Because of the _session null check, an object deserialized without an
				// initializing session is simply not cached, and deserialization still completes.
				_session.ObjectCache.AddStaticObject(OID_Long, this);
			}


			// Parent links are restored last, once the object is reachable through the session
			// cache.
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Creates a new server object in the session's temporary folder and loads the returned
		/// data into this proxy. Every creating constructor repeats this pattern: a log context, a
		/// TransactionScope on SessionInstance, and a retry loop under LockObject. No session is
		/// passed to the base here, so SessionInstance is whatever the base class's parameterless
		/// constructor provides.
		/// </summary>
		[ Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessMaterial(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProcessMaterial()
		{
            
            // The scope only tags log output produced while the constructor runs. It is disposed
            // on every exit path, including the rethrow below.
            using (new Log4NetRuntimeContextScope("ProcessMaterial()"))
            {
                // The transaction is committed only after the loop. If an exception leaves the
                // loop, the scope is disposed without Commit.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    // The counter is passed by reference to ForceCheckAlive and
                    // HandleCommunicationError, so those helpers, not this loop, move it toward
                    // MaxNumberOfRetryAttempts.
                    int numOfRetries = 0;
                    // LockObject serializes this object's server calls and data loading. LoadData
                    // takes the same lock again on this thread, which Monitor allows.
                    lock (LockObject)
                    {
                        // The loop exits either through the break after a successful call or when
                        // the counter reaches the session limit. In the second case no exception
                        // is raised here, and execution continues to Commit with no data loaded.
                        while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                // Check if the server service is alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // When the session is flagged as down and is not initializing,
                                    // this pass only probes the service, and the next pass checks
                                    // IsServiceAlive again before trying the create call. During
                                    // session initialization the probe is skipped and the call is
                                    // attempted directly.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                                }
                                else
                                {
                                    // The sap uses always the temporary folder to create new objects.
                                    long tempfolderOid_Long = SessionInstance.GetTempFolder(ObjectServerType.ProcessMaterial).OID_Long;
                                    // The server creates the object and returns its data. LoadData
                                    // then assigns the OID, fills the collections and registers
                                    // this proxy in the session cache.
                                    LoadData(GetChannel().CreateFromFolder_Long(tempfolderOid_Long));
                                    // A successful round trip marks the session alive, so later
                                    // calls on the same session skip the probe.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // Communication and socket failures both go to the shared helper
                                // with the counter by reference, and control then returns to the
                                // loop condition for another attempt.
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged and rethrown unchanged, which ends
                                // the loop and skips Commit.
                                Logger.DoLog("ProcessMaterial(): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Reached after a successful break, or after the retry count has been used up.
                    ts.Commit();
                }
            }
		}

		/// <summary>
		/// Creates the server object inside the given folder rather than the temporary one. The
		/// folder's OID is read inside the try block, so a null folder raises
		/// NullReferenceException there, which the general catch logs and rethrows.
		/// </summary>
		[ Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessMaterialProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProcessMaterial(Folder folder)
		{
            
            using (new Log4NetRuntimeContextScope("ProcessMaterial(ProxyBiz.Folder folder)"))
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int numOfRetries = 0;
                    lock (LockObject)
                    {
                        while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                // Check if the server service is alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                                }
                                else
                                {
                                    // Only the target folder differs from the parameterless
                                    // constructor. The folder's OID is sent, not the folder
                                    // object.
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProcessMaterial(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
		}

		/// <summary>
		/// Creates the object in the temporary folder with a name and user text that are set in the
		/// same server call, so no separate rename step follows.
		/// </summary>
		[ Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessMaterial(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProcessMaterial(string strName, string strUserText)
		{
            
            using (new Log4NetRuntimeContextScope("ProcessMaterial(string strName,string strUserText)"))
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int numOfRetries = 0;
                    lock (LockObject)
                    {
                        while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                // Check if the server service is alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                                }
                                else
                                {
                                    // The sap uses always the temporary folder to create new objects.
                                    long tempfolderOid_Long = SessionInstance.GetTempFolder(ObjectServerType.ProcessMaterial).OID_Long;
                                    // Name and user text go to the server without any check in
                                    // this class.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempfolderOid_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProcessMaterial(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
		}

		/// <summary>
		/// Combines an explicit folder with a name and user text. folder.OID_Long selects the
		/// target, and the strings are applied by the same create call.
		/// </summary>
		[ Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessMaterial(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProcessMaterial(Folder folder, string strName, string strUserText)
		{
            
            using (new Log4NetRuntimeContextScope("ProcessMaterial(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int numOfRetries = 0;
                    lock (LockObject)
                    {
                        while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                // Check if the server service is alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                                }
                                else
                                {
                                    // As in the folder-only constructor, a null folder fails
                                    // inside the try block and is logged and rethrown.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProcessMaterial(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
		}

		/// <summary>
		/// Creates the object in the given folder with only a name, using the
		/// CreateFromFolderWithName_Long call instead of the variant that also takes user text.
		/// </summary>
		[ Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessMaterial(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProcessMaterial(Folder folder, string strName)
		{
            using (new Log4NetRuntimeContextScope("ProcessMaterial(ProxyBiz.Folder folder,string strName)"))
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int numOfRetries = 0;
                    lock (LockObject)
                    {
                        while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                // Check if the server service is alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProcessMaterial(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
		}

		/// <summary>
		/// Session-bound form of the parameterless constructor. base(session) binds this proxy to
		/// the given session before the body runs, so GetTempFolder, GetChannel and the cache
		/// registration in LoadData all use that session.
		/// </summary>
		public ProcessMaterial(Session session) : base(session)
		{
            using (new Log4NetRuntimeContextScope("ProcessMaterial(ProxyArch.Session session)"))
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int numOfRetries = 0;
                    lock (LockObject)
                    {
                        while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                // Check if the server service is alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                                }
                                else
                                {
                                    // The sap uses always the temporary folder to create new objects.
                                    long tempfolderOid_Long = SessionInstance.GetTempFolder(ObjectServerType.ProcessMaterial).OID_Long;
                                    // The temporary folder is looked up through GetTempFolder on
                                    // every construction, for the ProcessMaterial object type.
                                    LoadData(GetChannel().CreateFromFolder_Long(tempfolderOid_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProcessMaterial(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
		}

		/// <summary>
		/// Session-bound variant that creates the object inside an explicit folder through
		/// CreateFromFolder_Long.
		/// </summary>
		public ProcessMaterial(Folder folder, Session session) : base(session)
		{
            
            using (new Log4NetRuntimeContextScope("ProcessMaterial(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int numOfRetries = 0;
                    lock (LockObject)
                    {
                        while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                // Check if the server service is alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProcessMaterial(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
		}

		/// <summary>
		/// Session-bound create in the temporary folder, with name and user text applied by the
		/// server call.
		/// </summary>
		public ProcessMaterial(string strName, string strUserText, Session session) : base(session)
		{
            
            using (new Log4NetRuntimeContextScope("ProcessMaterial(string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int numOfRetries = 0;
                    lock (LockObject)
                    {
                        while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                // Check if the server service is alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                                }
                                else
                                {
                                    // The sap uses always the temporary folder to create new objects.
                                    long tempfolderOid_Long = SessionInstance.GetTempFolder(ObjectServerType.ProcessMaterial).OID_Long;
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempfolderOid_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProcessMaterial(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
		}

		/// <summary>
		/// Session-bound create with folder, name and user text, all of which go into the single
		/// CreateFromFolderWithNameUserText_Long call.
		/// </summary>
		public ProcessMaterial(Folder folder, string strName, string strUserText, Session session) : base(session)
		{
            using (new Log4NetRuntimeContextScope("ProcessMaterial(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int numOfRetries = 0;
                    lock (LockObject)
                    {
                        while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                // Check if the server service is alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProcessMaterial(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
		}

		/// <summary>
		/// Session-bound create in the given folder with a name only.
		/// </summary>
		public ProcessMaterial(Folder folder, string strName, Session session) : base(session)
		{
            
            using (new Log4NetRuntimeContextScope("ProcessMaterial(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int numOfRetries = 0;
                    lock (LockObject)
                    {
                        while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                // Check if the server service is alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProcessMaterial(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
		}

		/// <summary>
		/// Wraps an existing server object by OID. base(session) binds the session first, then Load
		/// fetches the data through the retry loop. No TransactionScope is opened, because nothing
		/// is written.
		/// </summary>
		internal ProcessMaterial(long nOid, Session session) : base(session)
		{
			Load(nOid);
		}

		/// <summary>
		/// Loads an existing server object by path. The string is handed as is to the channel's
		/// LoadNi call.
		/// </summary>
		internal ProcessMaterial(string strPath, Session session) : base(session)
		{
			Load(strPath);
		}

		/// <summary>
		/// Wraps data that has already been fetched, as LoadObjects does for each item returned by
		/// LoadMultiple, so no server call is made here.
		/// </summary>
		internal ProcessMaterial(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial data, Session session) : base(session)
		{
			LoadData(data);
		}

        // Copy Constructor.
        internal ProcessMaterial(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
            : base(session)
        {
            // The cast through object compiles for any NamedObjectBase, but at run time it throws
            // InvalidCastException unless data really is the business ProcessMaterial contract
            // type.
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial)(object)data);
        }

        /// <summary>
        /// Batch loader that returns proxies keyed by OID. Cached proxies are taken from the
        /// session's ObjectCache, and the rest are fetched in one LoadMultiple call. idsOfObjects
        /// is the caller's list and is shortened in place. Example: ids [5, 6, 7] with 6 cached
        /// leaves the list as [5, 7]; if the server then maps 7 to null, the result holds only 6
        /// and 5.
        /// </summary>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            // Capacity is sized for the full request, since cached and fetched proxies end up in
            // the same dictionary.
            Dictionary<long, NamedObjectBase> loadedObjects = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);

            Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial> processMaterials = null;

            int numOfRetries = 0;

            foreach (long oid in idsOfObjects)
            {
                // The as cast yields null both when the OID is not cached and when the cached
                // object has another type, so either case falls through to the server load.
                ProcessMaterial proxy = session.ObjectCache.GetServerObject(oid) as ProcessMaterial;
                if (proxy != null)
                {
                    // Dictionary.Add throws ArgumentException if the same cached OID appears twice
                    // in idsOfObjects.
                    loadedObjects.Add(oid, proxy);
                }
            }

            // Cached ids are removed in a second pass because the first loop enumerates
            // idsOfObjects and cannot change the list while doing so.
            foreach (KeyValuePair<long, NamedObjectBase> loadedObject in loadedObjects)
            {
                idsOfObjects.Remove(loadedObject.Key);
            }

            // An empty remainder returns without touching the channel, which also covers an empty
            // input list.
            if (idsOfObjects.Count == 0)
            {
                return loadedObjects;
            }
            
            // Same retry loop as the instance methods, but it works on the session argument
            // directly and takes no LockObject, since this static method has no instance lock.
            while (numOfRetries < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Check if the server service is alive
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref numOfRetries);
                    }
                    else
                    {
                        // The static method cannot call the instance GetChannel, so it resolves
                        // the IProcessMaterial channel for the given session the same way
                        // GetChannel does.
                        processMaterials = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProcessMaterial>("IProcessMaterial", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, session);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, session);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ProcessMaterial.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    // Errors other than communication or socket failures abort the whole batch,
                    // including the cached part, because the rethrow leaves before loadedObjects
                    // is returned.
                    throw;
                }
            }

            // processMaterials stays null if the retry limit was reached without a successful
            // call, and the method then returns only the cached proxies.
            if (processMaterials != null)
            {
                foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial> processMaterial in processMaterials)
                {
                    // OIDs that the server answers with null are left out, so callers must treat a
                    // missing key as not found.
                    if (processMaterial.Value != null)
                    {
                        // Each fetched item is wrapped through the data constructor, whose
                        // LoadData also registers the new proxy in the session cache.
                        ProcessMaterial loadedProcessMaterial = new ProcessMaterial(processMaterial.Value, session);
                        loadedObjects.Add(processMaterial.Key, loadedProcessMaterial);
                    }
                }
            }

            return loadedObjects;
        }		
		
		/// <summary>
		/// Fetches the object by numeric OID under LockObject with the standard retry loop. It only
		/// reads, so no transaction is opened.
		/// </summary>
		private void Load(Int64 nOid)
		{
			int numOfRetries = 0;
			lock (LockObject)
			{
				while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{

						 // Check if the server service is alive
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
						}
						else
						{
							// LoadNi_Long returns the full data record, and LoadData copies it
							// into this proxy.
							LoadData(GetChannel().LoadNi_Long(nOid));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
							ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
							ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						// The log text names an int parameter, but the OID handled here is an
						// Int64.
						Logger.DoLog("ProcessMaterial.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Path-based counterpart of Load(long), with the same loop and error handling.
		/// </summary>
		private void Load(string strPath)
		{
			int numOfRetries = 0;
			lock (LockObject)
			{
				while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{

						 // Check if the server service is alive
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
						}
						else
						{
							// strPath is passed unchanged to LoadNi, and the returned record is
							// loaded like any other.
							LoadData(GetChannel().LoadNi(strPath));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
							ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
							ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ProcessMaterial.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Entry point used by the base class with untyped data. Anything that is not the business
		/// ProcessMaterial contract type is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial processMaterial = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial;
			if (processMaterial != null)
			{
				LoadData(processMaterial);
			}
		}
        /// <summary>
        /// Copies a server data record into this proxy: assigns the OID, loads base fields,
        /// registers the proxy in the session cache, copies Color, and then creates or reconciles
        /// the three collections. It serves both first loads and reloads. On a reload the existing
        /// collection proxies are kept and updated, so references callers hold to them remain the
        /// same objects.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial data)
        {                        
            // The lock is reentrant, so calls from constructors and Reload that already hold
            // LockObject do not block here.
            lock (LockObject)
            {
                Logger.DoLog("Loading ProcessMaterial with OID: {0}", data.OID_Long);

            	// To prevent the reloading of static objects.
				if (IsLoaded && IsResourceObject)
				{
					// A resource object that is already loaded keeps its first state. A later
					// Reload or bulk load for it returns here without any change.
					return;
				}

                // IsLoaded stays false if anything below throws, and becomes true only at the very
                // end.
                IsLoaded = false;

                // Check if we got a temporary object and if so, take the oid from the temporary oid mapping
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Example: if the server returns a temporary OID of -3 that the session has
                    // mapped to 1200, the proxy is stored under 1200. A negative OID without a
                    // mapping is used as it is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID has to be set before AddNamedObject, which keys the cache entry by
                // OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                
                // Registration happens on every load path, including reloads of an instance that
                // is already cached.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                                
                    // Color is only a cached copy. The setter, ProcessUpdateNotification and Undo
                    // are the other places that change it.
                    _fieldColor = data.Color;
                // A null field means first load, so the dictionary proxy is created and filled.
                // Otherwise the existing proxy is reconciled against the new data.
                if (_fieldComments == null)
                {
                    List<bool> keyArgs = new List<bool>();
                    keyArgs.Add(false);
                    // Resource objects get a proxy with no association ID and no change handlers,
                    // so edits to it never reach the server through this class.
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, keyArgs);
                    }
                    else
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.ProcessMaterial_m_spComments, false, keyArgs);
                        // These handlers turn local add, remove and clear operations into channel
                        // calls, and each returns a long to the dictionary proxy.
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }

                    // Each entry maps a comment key to a pair of the record's OID and its text.
                    // AddInternal takes the text and the OID in that order.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> keyValuePair in data.Comments_CR_Long)
                        {
                            _fieldComments.AddInternal(keyValuePair.Key, keyValuePair.Value.Value, keyValuePair.Value.Key);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // Keys returned by the helper are deleted after the incoming records have
                        // been applied, unless the loop below takes them out of this list.
                        List<int> keysToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> keyValuePair in data.Comments_CR_Long)
                        {
                            int key = keyValuePair.Key;
                            long oid = keyValuePair.Value.Key;
                            string value = keyValuePair.Value.Value;
                            // A record counts as unchanged only if the same key carries the same
                            // OID. Example: key 1 held with OID 10 and received with OID 20 is
                            // removed, taken out of keysToBeRemoved so the final pass does not
                            // delete the new entry, and then added again with OID 20.
                            if (!_fieldComments.ContainsCollectionRecord(key, oid))
                            {
                                if (_fieldComments.ContainsKey(key))
                                {
                                    _fieldComments.RemoveInternal(key);
                                    keysToBeRemoved.Remove(key);
                                }
                                _fieldComments.AddInternal(key, value, oid);
                            }
                        }
                        foreach (int key in keysToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // A null record list from the server clears the local dictionary.
                        _fieldComments.ClearInternal();
                    }
                }
                // External links follow the same first-load versus reconcile split as comments,
                // but as an ordered list of child proxies.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        // Only non-resource objects wire all five list handlers, which map add,
                        // remove, clear, swap and move onto server calls.
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.ProcessMaterial_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }

                    if (data.ExternalLinks != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink dataMember in data.ExternalLinks)
                        {
                            // GetOrCreateNonserver returns a proxy for each data member, given the
                            // session, the owning list and its association ID.
                            ExternalLink proxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, dataMember, _fieldExternalLinks, AssociationId.ProcessMaterial_m_spExternalLinks, false);
                            // Items are added in the order the server sent them.
                            _fieldExternalLinks.AddInternal(proxy, -1);
                        }
                    }
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        // Maps list positions to existing proxies that can be updated in place.
                        // The loop below checks each incoming index against this map.
                        Dictionary<long, ExternalLink> proxy = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                        List<ExternalLink> proxies = new List<ExternalLink>(data.ExternalLinks.Count);
                        int idx = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink dataMember in data.ExternalLinks)
                        {
                            ExternalLink proxyChild = null;
                            // Example: with three incoming links where the map holds indexes 0 and
                            // 2, links 0 and 2 keep their proxies and reload their data in place,
                            // while link 1 gets its proxy from GetOrCreateNonserver.
                            if (proxy.ContainsKey(idx))
                            {
                                proxyChild = proxy[idx];
                                proxyChild.LoadData(dataMember);
                            }
                            else
                            {
                                proxyChild = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, dataMember, _fieldExternalLinks, AssociationId.ProcessMaterial_m_spExternalLinks, false);
                            }
                            proxies.Add(proxyChild);
                            idx++;
                        }
                        // SyncInternal receives the complete ordered list built above rather than
                        // individual changes.
                        _fieldExternalLinks.SyncInternal(proxies);
                    }
                    else
                    {
                        // Null link data from the server clears the local list.
                        _fieldExternalLinks.ClearInternal();
                    }
                }
                // Supplier barcodes repeat the external-link handling, with Barcode proxies and
                // their own association ID.
                if (_fieldSupplierBarcodes == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldSupplierBarcodes = new ListProxy<Barcode>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldSupplierBarcodes = new ListProxy<Barcode>(SessionInstance, this, AssociationId.ProcessMaterial_m_spSupplierBarcodes, false, false);
                        _fieldSupplierBarcodes.ListAdding += OnSupplierBarcodesAdding;
                        _fieldSupplierBarcodes.ListRemoving += OnSupplierBarcodesRemoving;
                        _fieldSupplierBarcodes.ListClearing += OnSupplierBarcodesClearing;
                        _fieldSupplierBarcodes.ListSwapping += OnSupplierBarcodesSwapping;
                        _fieldSupplierBarcodes.ListMoving += OnSupplierBarcodesMoving;
                    }

                    if (data.SupplierBarcodes != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode dataMember in data.SupplierBarcodes)
                        {
                            Barcode proxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode, Barcode>(SessionInstance, dataMember, _fieldSupplierBarcodes, AssociationId.ProcessMaterial_m_spSupplierBarcodes, false);
                            _fieldSupplierBarcodes.AddInternal(proxy, -1);
                        }
                    }
                }
                else
                {
                    if (data.SupplierBarcodes != null)
                    {
                        // Same index-to-proxy reconciliation as for external links, applied to
                        // barcodes.
                        Dictionary<long, Barcode> proxy = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode, Barcode>(_fieldSupplierBarcodes, data.SupplierBarcodes);
                        List<Barcode> proxies = new List<Barcode>(data.SupplierBarcodes.Count);
                        int idx = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode dataMember in data.SupplierBarcodes)
                        {
                            Barcode proxyChild = null;
                            if (proxy.ContainsKey(idx))
                            {
                                proxyChild = proxy[idx];
                                proxyChild.LoadData(dataMember);
                            }
                            else
                            {
                                proxyChild = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode, Barcode>(SessionInstance, dataMember, _fieldSupplierBarcodes, AssociationId.ProcessMaterial_m_spSupplierBarcodes, false);
                            }
                            proxies.Add(proxyChild);
                            idx++;
                        }
                        // The full ordered barcode list replaces the local contents in one
                        // SyncInternal call.
                        _fieldSupplierBarcodes.SyncInternal(proxies);
                    }
                    else
                    {
                        _fieldSupplierBarcodes.ClearInternal();
                    }
                }
                // The type update and the completion hook run after all collections are in place,
                // so OnLoadDataComplete sees the loaded state. IsLoaded is set only after both
                // have run.
                UpdateObjectType(ObjectType.ProcessMaterial);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        
        
        /// <summary>
        /// Reload variant without the alive check or the retry loop: it makes one server call, and
        /// any exception is logged and rethrown. It still marks the session alive on success.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial processMaterial = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(processMaterial);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("ProcessMaterial.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Refreshes this proxy from the server by OID, using the retry loop. For a resource object
        /// that is already loaded, LoadData returns early, so the fetched data is dropped.
        /// </summary>
        public override void Reload()
        {
            
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                int numOfRetries = 0;
                lock (LockObject)
                {
                    while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check if the server service is alive
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                            }
                            else
                            {
                                // The OID the proxy already holds selects the record, so a reload
                                // cannot switch this proxy to another object.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial processMaterial = GetChannel().LoadNi_Long(OID_Long);
                                LoadData(processMaterial);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProcessMaterial.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Handler for adds to Comments. It sends the key and text to the server inside a
		/// transaction and returns the server's long result to the dictionary proxy. The casts
		/// assume an int key and a string value. There is no retry loop here, so a communication
		/// error propagates to whoever changed the dictionary.
		/// </summary>
		private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
            
            using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                long retValue = -1;
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        retValue = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                    }
                    ts.Commit();
                }
                return retValue;
            }
		}
		/// <summary>
		/// Removal handler that sends only the key. It returns -1, as do the clear handler and
		/// every list handler in this class.
		/// </summary>
		private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
            using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                long retValue = -1;
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                    }
                    ts.Commit();
                }
                return retValue;
            }
		}
		/// <summary>
		/// Clears all comments of this object on the server with a single call.
		/// </summary>
		private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
            
            using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                long retValue = -1;
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    ts.Commit();
                }
                return retValue;
            }
		}
		/// <summary>
		/// Handler for adds to ExternalLinks. The session check runs inside the transaction but
		/// before the lock, and the link is identified to the server only by its OID.
		/// </summary>
		private long OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
            
            using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                long retValue = -1;
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
					ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                    }
                    ts.Commit();
                }
                return retValue;
            }
		}
		private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
            
            using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                long retValue = -1;
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The position is read from the live ExternalLinks list, so this relies on
                        // the item still being in the list when the handler runs.
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }
                    ts.Commit();
                }
                return retValue;
            }
		}
		/// <summary>
		/// Clearing sends one call for the whole list, whatever its length.
		/// </summary>
		private long OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
            
            using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                long retValue = -1;
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    ts.Commit();
                }
                return retValue;
            }
		}
		/// <summary>
		/// Swapping forwards the two positions from Value1 and Value2 to the server, and does
		/// nothing else.
		/// </summary>
		private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
            
            using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                long retValue = -1;
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    ts.Commit();
                }
                return retValue;
            }
		}
		/// <summary>
		/// Moving passes Value1 and Value2 unchanged and in that order.
		/// </summary>
		private long OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
            
            using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                long retValue = -1;
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    ts.Commit();
                }
                return retValue;
            }
		}
		/// <summary>
		/// Barcode add handler, mirroring the external-link one: session validation comes first,
		/// then the barcode's OID is sent.
		/// </summary>
		private long OnSupplierBarcodesAdding(object sender, ListChangeArgs args)
		{
            
            using (new Log4NetRuntimeContextScope("OnSupplierBarcodesAdding"))
            {
                long retValue = -1;
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
					ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        GetChannel().SupplierBarcodesAdd_Long(OID_Long, ((Barcode)args.Item).OID_Long);
                    }
                    ts.Commit();
                }
                return retValue;
            }
		}
		private long OnSupplierBarcodesRemoving(object sender, ListChangeArgs args)
		{
            
            using (new Log4NetRuntimeContextScope("OnSupplierBarcodesRemoving"))
            {
                long retValue = -1;
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // As with link removal, the index comes from the current SupplierBarcodes
                        // list at the time the handler runs.
                        GetChannel().SupplierBarcodesRemove_Long(OID_Long, SupplierBarcodes.IndexOf((Barcode)args.Item));
                    }
                    ts.Commit();
                }
                return retValue;
            }
		}
		/// <summary>
		/// Clears every supplier barcode of this object on the server in one call.
		/// </summary>
		private long OnSupplierBarcodesClearing(object sender, ListChangeArgs args)
		{
            
            using (new Log4NetRuntimeContextScope("OnSupplierBarcodesClearing"))
            {
                long retValue = -1;
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().SupplierBarcodesClear_Long(OID_Long);
                    }
                    ts.Commit();
                }
                return retValue;
            }
		}
		/// <summary>
		/// Barcode swap, forwarding the two positions like the link swap.
		/// </summary>
		private long OnSupplierBarcodesSwapping(object sender, ListChangeArgs args)
		{
            
            using (new Log4NetRuntimeContextScope("OnSupplierBarcodesSwapping"))
            {
                long retValue = -1;
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().SupplierBarcodesSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    ts.Commit();
                }
                return retValue;
            }
		}
		/// <summary>
		/// Barcode move, forwarding Value1 and Value2 like the link move.
		/// </summary>
		private long OnSupplierBarcodesMoving(object sender, ListChangeArgs args)
		{
            
            using (new Log4NetRuntimeContextScope("OnSupplierBarcodesMoving"))
            {
                long retValue = -1;
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().SupplierBarcodesMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    ts.Commit();
                }
                return retValue;
            }
		}

		#endregion


		#region Property.Set/Get

		/// <summary>
		/// Local copy of the color, loaded by LoadData and updated by the setter, update
		/// notifications and Undo. The getter never calls the server.
		/// </summary>
		private Color _fieldColor;
		[Documentation("Color which is displayed in case the Process Material is shown.")]
		[DefaultValue((string)null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Color Color
		{
			get 
			{
				return _fieldColor;
			}
			set 
			{
                using(new Log4NetRuntimeContextScope("set_System.Drawing.Color Color"))
                {
				    // Equal values return before any transaction or server call, so setting the
				    // current color costs nothing and records no rollback entry.
				    if (_fieldColor.Equals(value))
				    {
					    return;
				    }

				    using (TransactionScope ts = new TransactionScope(SessionInstance))
				    {
					    int numOfRetries = 0;
					    lock (LockObject)
					    {
						    while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
						    {
							    try
							    {

								    // Check if the server service is alive
								    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								    {
									    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
								    }
								    else
								    {
									    // Order matters here. The server is updated first; only
									    // after it succeeds is the old value handed to
									    // RollbackManager and the field changed, so a failed call
									    // leaves both untouched.
									    GetChannel().set_Color_Long(OID_Long, value);
									    // The recorded value is the old color, which IUndo.Undo
									    // later swaps back in under
									    // PropertyId.ProcessMaterial_Color.
									    RollbackManager.Set(_fieldColor, PropertyId.ProcessMaterial_Color, this);
									    _fieldColor = value;
									    SessionInstance.IsServiceAlive = true;
									    break;
								    }
								}
							    catch (System.ServiceModel.CommunicationException ex)
							    {
								    ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
							    }
							    catch (SocketException ex)
							    {
								    ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
							    }
							    catch (Exception ex)
							    {
								    Logger.DoLog("ProcessMaterial:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
								    throw;
							    }
						    }
					    }
					    ts.Commit();
				    }
                }
			}
		}

		/// <summary>
		/// Null until the first LoadData, then kept for the proxy's lifetime. Reloads update its
		/// contents rather than replacing it.
		/// </summary>
		private DictionaryProxy<int, string> _fieldComments;
		[Documentation("Comments")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<int, string> Comments
		{
			get 
			{
				return _fieldComments;
			}
		}

		/// <summary>
		/// List of link proxies. It is null until LoadData runs and is reused across reloads.
		/// </summary>
		private ListProxy<ExternalLink> _fieldExternalLinks;
		[Documentation("Collection which contains references to external documents.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<ExternalLink> ExternalLinks
		{
			get 
			{
				return _fieldExternalLinks;
			}
		}

		/// <summary>
		/// List of barcode proxies, with the same lifetime as the link list.
		/// </summary>
		private ListProxy<Barcode> _fieldSupplierBarcodes;
		[Documentation("Supplier Barcodes")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("Barcode", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.BarcodeCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<Barcode> SupplierBarcodes
		{
			get 
			{
				return _fieldSupplierBarcodes;
			}
		}


		/// <summary>
		/// SubClass has no local field, so every get and every set is a server round trip through
		/// the retry loop.
		/// </summary>
		[DefaultValue(ProcessMaterialSubclass.DipFlux)]
		[Documentation("Sub class of the process material")]
		[Model(false)]
		public ProcessMaterialSubclass SubClass
		{
			get
			{
                using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.ProcessMaterialSubclass SubClass"))
                {
                    // Undefined is what the getter returns if the retry limit is reached without a
                    // successful read.
                    ProcessMaterialSubclass val = ProcessMaterialSubclass.Undefined;

                    int numOfRetries = 0;
                    lock (LockObject)
                    {
                        while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                // Check if the server service is alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                                }
                                else
                                {
                                    // The channel returns an int that is cast to the enum without
                                    // a range check, so an unknown server value becomes an unnamed
                                    // enum value.
                                    val = (ProcessMaterialSubclass)GetChannel().get_SubClass_Int_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProcessMaterial:ProxyBizTypes.ProcessMaterialSubclass SubClass: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    return val;
                }
			}
			// Unlike Color, the setter sends the value without comparing it to the current one and
			// without a rollback entry.
			set
			{
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.ProcessMaterialSubclass SubClass"))
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        int numOfRetries = 0;
                        lock (LockObject)
                        {
                            while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {

                                    // Check if the server service is alive
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                                    }
                                    else
                                    {
                                        // The enum goes over the channel as its int value.
                                        GetChannel().set_SubClass_Int_Long(OID_Long, (int)value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ProcessMaterial:ProxyBizTypes.ProcessMaterialSubclass SubClass: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        ts.Commit();
                    }
                }
			}
		}

		/// <summary>
		/// The aggregate is fetched on each get and is not cached. A null from the server yields
		/// null; otherwise a proxy from GetOrCreateNonserver is attached to this object.
		/// </summary>
		[Documentation("Dip flux specific parameters if the SubClass is set to DipFlux. Can be null.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(false)]
		[PropertyStereoType(PropertyType.Aggregate)]
		public DipFluxMaterialParameters DipFluxParameters
		{
			get
			{
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.DipFluxMaterialParameters DipFluxParameters"))
                {
                    DipFluxMaterialParameters val = null;
                    int numOfRetries = 0;
                    lock (LockObject)
                    {
                        while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                // Check if the server service is alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                                }
                                else
                                {
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters dataMember = GetChannel().get_DipFluxParametersNi_Long(OID_Long);
                                    if (dataMember != null)
                                        val = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters, DipFluxMaterialParameters>(SessionInstance, dataMember, this, true);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProcessMaterial:ProxyBiz.DipFluxMaterialParameters DipFluxParameters: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    return val;
                }
			}
			set
			{
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.DipFluxMaterialParameters DipFluxParameters"))
                {
                    // The current value is read through the getter, which costs its own server
                    // round trip before anything is written.
                    DipFluxMaterialParameters current = DipFluxParameters;
                    // Operator precedence groups this as (current != null &&
                    // current.Equals(value)) || (current == null && value == null), so only an
                    // actual change goes on to the server.
                    if (current != null && current.Equals(value) ||
                        current == null && value == null)
                    {
                        return;
                    }

                    // Session validation runs before the transaction is opened.
                    ValidateObjectSessionInstances(value);
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        int numOfRetries = 0;
                        lock (LockObject)
                        {
                            while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {

                                    // Check if the server service is alive
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                                    }
                                    else
                                    {
                                        // A non-null value is sent by reference through its OID.
                                        // Clearing uses the separate non-reference setter with
                                        // null.
                                        if (value != null)
                                            GetChannel().set_DipFluxParametersRef_Long(OID_Long, value.OID_Long);
                                        else
                                            GetChannel().set_DipFluxParameters_Long(OID_Long, null);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ProcessMaterial:ProxyBiz.DipFluxMaterialParameters DipFluxParameters: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        ts.Commit();
                    }
                }
			}

		}

		/// <summary>
		/// Same pattern as DipFluxParameters, applied to the glue aggregate with its own channel
		/// calls.
		/// </summary>
		[Documentation("Glue specific parameters if the SubClass is set to Glue. Can be null.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(false)]
		[PropertyStereoType(PropertyType.Aggregate)]
		public GlueMaterialParameters GlueParameters
		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.GlueMaterialParameters GlueParameters"))
				{
					GlueMaterialParameters val = null;

					int numOfRetries = 0;
					lock (LockObject)
					{
						while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{

								// Check if the server service is alive
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
								}
								else
								{
									// Each read asks the server again, so two gets may return
									// different proxies if the data changed in between.
									Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueMaterialParameters dataMember = GetChannel().get_GlueParametersNi_Long(OID_Long);
									if (dataMember != null)
										val = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueMaterialParameters, GlueMaterialParameters>(SessionInstance, dataMember, this, true);

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
							}
							catch (SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("ProcessMaterial:ProxyBiz.GlueMaterialParameters GlueParameters: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					return val;
				}
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.GlueMaterialParameters GlueParameters"))
				{
					// As with DipFluxParameters, the comparison value costs a server read before
					// any write.
					GlueMaterialParameters current = GlueParameters;
					if (current != null && current.Equals(value) ||
						 current == null && value == null)
					{
						return;
					}

					ValidateObjectSessionInstances(value);
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						int numOfRetries = 0;
						lock (LockObject)
						{
							while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{

									// Check if the server service is alive
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
									}
									else
									{
										// A non-null value goes by OID reference; null clears the
										// aggregate through the plain setter.
										if (value != null)
											GetChannel().set_GlueParametersRef_Long(OID_Long, value.OID_Long);
										else
											GetChannel().set_GlueParameters_Long(OID_Long, null);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ProcessMaterial:ProxyBiz.GlueMaterialParameters GlueParameters: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						ts.Commit();
					}
				}
			}
		}
		/// <summary>
		/// Resolves the IProcessMaterial channel for this proxy's session on each call. Every
		/// instance-level server call in this class goes through it.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProcessMaterial GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProcessMaterial>("IProcessMaterial", SessionInstance);
		}

		/// <summary>
		/// Exposes the same channel through IProxy.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
        /// <summary>
        /// Routes a creation notification to the collection named by its association ID, and sends
        /// other IDs to the custom hook. The collection fields must already exist, which is the
        /// case once LoadData has run.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.ProcessMaterial_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.ProcessMaterial_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.ProcessMaterial_m_spSupplierBarcodes:
                    _fieldSupplierBarcodes.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Offers the deleted sub-object OID to comments, then links, then barcodes. The first
        /// collection that reports handling it ends the search, and the custom hook is asked only
        /// if none did.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid) {
            if(_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if(_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if(_fieldSupplierBarcodes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies property updates pushed from the server. Only Color is cached locally, and it is
        /// overwritten here without a rollback entry; every other property ID goes to
        /// OnCustomProcessUpdateNotification.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach(NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
			{
				int version = notificationUpdatePacket.Version; // currently not used
				switch(notificationUpdatePacket.PropertyId_Int)
				{
					case (int)PropertyId.ProcessMaterial_Color:
						_fieldColor = notificationUpdatePacket.ColorValue;
						break;
					default:
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
						break;
				}
			}
		}
        /// <summary>
        /// The int overload only widens the OID to long and forwards; the same holds for every
        /// obsolete int overload below.
        /// </summary>
        [ Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
		/// <summary>
		/// Logging wrapper around InternalFindObject. The finally block logs the outcome even when
		/// the search throws.
		/// </summary>
		public override IObject FindObject(Int64 nOid)
		{
			IObject iObject = null;
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
            
			try
			{
				iObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProcessMaterial.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (iObject != null)
				{
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, iObject.GetType().Name, ToString());
				}
				else
				{
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
			return iObject;
		}
        [ Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
		/// <summary>
		/// Logging wrapper for the deep search, whose result comes from InternalFindObjectDeep.
		/// </summary>
		public override IObject FindObjectDeep(Int64 nOid)
		{
            
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject iObject = null;
            
                if (Logger.IsDebugEnabled)
                {
					Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
                }
            
                try
                {
                    iObject = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
				    Logger.DoLog("ProcessMaterial.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				    throw;
                }
                finally
                {
                    if (iObject != null)
                    {
                        Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, iObject.GetType().Name, ToString());
                    }
                    else
                    {
                        Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                    }
                }
                return iObject;
            }
		}


		/// <summary>
		/// A null dictionary is rejected before any logging. The finally block logs the count in
		/// dictServerObjects, which includes entries added before any failure.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
            
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
            
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
                }
            
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
				    Logger.DoLog("ProcessMaterial.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				    throw;
                }
                finally
                {
                    Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
                }
            }
		}
        
		/// <summary>
		/// Checks the argument, then delegates; nothing is logged except errors.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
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
				Logger.DoLog("ProcessMaterial.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        [ Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Logging wrapper around InternalFindServerObject, with the same finally-based logging as
        /// FindObject.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject iObject = null;
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                iObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessMaterial.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (iObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, iObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
            return iObject;
        }
        [ Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
		/// <summary>
		/// Logs the result in finally, and ret stays false if the internal check throws.
		/// </summary>
		public override bool IsReferencedInHierarchy(Int64 nOid)
		{
            
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool ret = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
                }
            
                try
                {
                    ret = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
				    Logger.DoLog("ProcessMaterial.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				    throw;
                }
                finally
                {
                    Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, ToString());
                }
                return ret;
            }
		}
		/// <summary>
		/// Swaps the current Color with the stored value and writes the previous one back into the
		/// operation, so applying the same operation again restores the other value. Only the first
		/// property of the operation is used.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty undoProperty = operation[0];

			PropertyId propId = undoProperty.Id;
			object val = undoProperty.Value;
			{
				// Example: a current color of Red with a stored value of Blue becomes Blue, and
				// the operation then holds Red.
				if (PropertyId.ProcessMaterial_Color == propId)
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + ((val == null) ? null : val.ToString()) + "].", "Undo");
					object oldValue = _fieldColor;
					_fieldColor = (Color)val;
					val = oldValue;
				}
				else
				{
					// Properties other than Color are handled by OnCustomUndo, whose return value
					// replaces the stored one.
					val = OnCustomUndo(propId, val);
				}
			}
			undoProperty.Value = val;
		}
        [ Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
		/// <summary>
		/// Matches this object's own OID first, then searches sub-objects through
		/// InternalFindSubObject.
		/// </summary>
		public override IObject InternalFindObject(Int64 nOid)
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
				Logger.DoLog("ProcessMaterial.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
        [ Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
		/// <summary>
		/// Searches in a fixed order: this object, then for comments, links and barcodes each
		/// collection's own OID followed by its contents, and finally the custom hook. The first
		/// match wins.
		/// </summary>
		public override IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				IObject iObject = null;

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

					// The collection is searched through its InternalIObject implementation.
					iObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
					if (iObject != null)
					{
						return iObject;
					}
				}

				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return _fieldExternalLinks;
					}

					iObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (iObject != null)
					{
						return iObject;
					}
				}

				if (_fieldSupplierBarcodes != null)
				{
					if (_fieldSupplierBarcodes.OID_Long == nOid)
					{
						return _fieldSupplierBarcodes;
					}

					iObject = ((InternalIObject)_fieldSupplierBarcodes).InternalFindObjectDeep(nOid);
					if (iObject != null)
					{
						return iObject;
					}
				}

                iObject = OnInternalFindObjectDeep(nOid);

				return iObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProcessMaterial.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
        [ Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Like the deep search, but the collections' own OIDs are not compared; only their
        /// contents are searched.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                IObject iObject = null;

                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                if (_fieldComments != null)
                {
                    iObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (iObject != null)
                    {
                        return iObject;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    iObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (iObject != null)
                    {
                        return iObject;
                    }
                }

                if (_fieldSupplierBarcodes != null)
                {
                    iObject = ((InternalIObject)_fieldSupplierBarcodes).InternalFindServerObject(nServerObjectId);
                    if (iObject != null)
                    {
                        return iObject;
                    }
                }

                iObject = OnInternalFindServerObject(nServerObjectId);

				return iObject;
            }
            catch (Exception ex)
            {
				Logger.DoLog("ProcessMaterial.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
            }
        }

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once, before any child, so all three collections are visited
				// at the same depth. Example: called with 0, each collection receives 1.
				nHierarchyLevel++;
				
				// Resource collections are skipped, so nothing under a resource collection is
				// collected.
				if ((_fieldComments != null) && (!_fieldComments.IsResourceObject))
				{
					((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if ((_fieldExternalLinks != null) && (!_fieldExternalLinks.IsResourceObject))
				{
					((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if ((_fieldSupplierBarcodes != null) && (!_fieldSupplierBarcodes.IsResourceObject))
				{
					((InternalIObject)_fieldSupplierBarcodes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProcessMaterial.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
        
		/// <summary>
		/// Uses the same resource filter and also excludes named collections, so only collections
		/// that are neither resource nor named objects contribute sub-objects.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{   
			try
			{   
				if ((_fieldComments != null) && (!_fieldComments.IsResourceObject) && (!_fieldComments.IsNamedObject))
				{   
					((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
				}
        
				if ((_fieldExternalLinks != null) && (!_fieldExternalLinks.IsResourceObject) && (!_fieldExternalLinks.IsNamedObject))
				{   
					((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
				}
        
				if ((_fieldSupplierBarcodes != null) && (!_fieldSupplierBarcodes.IsResourceObject) && (!_fieldSupplierBarcodes.IsNamedObject))
				{   
					((InternalIObject)_fieldSupplierBarcodes).InternalGetChildSubObjects(childObjects);
				}
        
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProcessMaterial.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
        [ Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
		/// <summary>
		/// Returns true if nOid is this object, one of the three collections, or anything they
		/// report as referenced. Otherwise the custom hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(Int64 nOid)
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

				if (_fieldSupplierBarcodes != null)
				{
					if (_fieldSupplierBarcodes.OID_Long == nOid)
					{
						return true;
					}
                    
					if (((InternalIObject)_fieldSupplierBarcodes).InternalIsReferencedInHierarchy(nOid))
                    {
						return true;
					}
				}

                
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProcessMaterial.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
}
