/*
 * Mirrors one server object that holds a color and an int-keyed dictionary of string comments, and
 * creates, loads and edits it through a service channel fetched from the session on each call.
 * Every constructor and loader hands the server's data contract to LoadData, which works under
 * LockObject: it resolves the OID, registers the proxy in the session cache, copies the color, and
 * builds or merges the comments. Local edits go to the server first, either through the Color
 * setter or through the dictionary handlers hooked in LoadData. Server notifications and IUndo
 * write the fields directly. Remote calls share one retry loop bounded by the session's
 * MaxNumberOfRetryAttempts.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Drawing.Design;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Persistence;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Serializable. The IDeserializationCallback implementation below runs once the fields are
	/// restored and attaches the instance to the session used for deserialization.
	/// </summary>
	[Serializable()]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed class GerberLayerTypeDisplaySetting : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Local copy of the color. LoadData sets it from the contract, update notifications
		/// overwrite it, the Color setter sets it once the server has accepted a value, and Undo
		/// swaps it; the getter never asks the server.
		/// </summary>
		private System.Drawing.Color _fieldColor;
		/// <summary>
		/// Comments dictionary proxy. It stays null until the first LoadData creates it, and later
		/// loads merge into this same instance instead of replacing it.
		/// </summary>
		private DictionaryProxy<int, string> _fieldComments;
		/// <summary>
		/// Runs after the runtime has finished deserializing the object graph. The session is set
		/// first so that _session is available to the check that follows.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// If this leaves _session null, the cache registration below is skipped and only the
			// parent setup runs.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				// Only resource objects go into the static object cache here, keyed by OID; this
				// callback caches no other instances.
				_session.ObjectCache.AddStaticObject(OID, this);
			}
			// Restores the parent links, whether or not the object was just cached.
			SetParentsAfterDeserialization();
		}

		#region Constructors

		/// <summary>
		/// Represents GerberLayerTypeDisplaySetting via the SPIAPI_Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GerberLayerTypeDisplaySetting().
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySetting(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GerberLayerTypeDisplaySetting()
		{
			// The scope wraps the whole retry loop, so all attempts belong to one transaction that
			// is committed once after the loop. An exception rethrown from the generic catch
			// leaves the using block without reaching Commit.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
			// Attempt counter. The loop never increments it itself, so it only advances through
			// the by-reference helper calls below.
			int numberOfTries = 0;
			// The loop is left by break after a successful create, or when the counter reaches the
			// session's maximum.
			while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// A service marked as not alive is probed before any call. While the session
					// is still initializing, calls go ahead without the probe.
					if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
					{
                        // Probes the service and receives the attempt counter by reference.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
						// Jumps straight to the loop test, so the counter is checked against the
						// maximum before the next attempt.
						continue;
					}
					// Without a folder argument, the object is created in the session's temporary
					// folder for this object type. That folder's OID is looked up again on every
					// attempt.
					int tempFolder = SessionInstance.GetTempFolder(Types.ObjectServerType.GerberLayerTypeDisplaySetting).OID;
					// The server creates the object and returns its data contract, and LoadData
					// copies that contract into this proxy.
					LoadData(GetChannel().CreateFromFolder(tempFolder));
					// A successful call marks the service alive for the whole session, so later
					// calls skip the probe.
					SessionInstance.IsServiceAlive = true;
					break;
				}
                catch (CommunicationException cex)
                {
                    // Communication failures go to the helper with the counter by reference, and
                    // the loop then tries again.
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sex, SessionInstance);
                }
                catch(Exception ex)
                {
                    // Any other exception is logged and rethrown at once, with no retry and no
                    // Commit.
                    Logger.DoLog("GerberLayerTypeDisplaySetting(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;                }
				}
			// Commits after the loop; the using block disposes the scope in every case.
			transactionScope.Commit();
			}
		}
        /// <summary>
        /// Represents GerberLayerTypeDisplaySetting via the SPIAPI_Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder).
        /// </summary>
        /// <param name="folder">A reference to the folder where the object shall be created.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySettingProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberLayerTypeDisplaySetting(Folder folder)
        {
            // Same create-with-retry sequence as the parameterless form, except the target is the
            // given folder rather than the temporary one.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
            int numberOfTries = 0;
            while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                        continue;
                    }
                    // folder.OID is read inside the try. A null folder therefore raises
                    // NullReferenceException, which falls to the generic catch and is logged and
                    // rethrown without retry.
                    LoadData(GetChannel().CreateFromFolder(folder.OID));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sex, SessionInstance);
                }
                catch(Exception ex)
                {
                    Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;                }
            }
            transactionScope.Commit();
            }
        }
        /// <summary>
        /// Represents GerberLayerTypeDisplaySetting via the SPIAPI_Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GerberLayerTypeDisplaySetting(System.String,System.String).
        /// </summary>
        /// <param name="strName">The name of the object.</param>
        /// <param name="strUserText">The UserText of the object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySetting(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberLayerTypeDisplaySetting(string strName, string strUserText)
        {
            // Sends the name and user text to the server in a single create call, together with
            // the temporary folder's OID.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
            int numberOfTries = 0;
            while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                        continue;
                    }
					// The temporary folder lookup sits inside the retry loop, so a communication
					// error during the lookup is retried just like one during the create.
					int tempFolder = SessionInstance.GetTempFolder(Types.ObjectServerType.GerberLayerTypeDisplaySetting).OID;
					LoadData(GetChannel().CreateFromFolderWithNameUserText(tempFolder, strName, strUserText));
					SessionInstance.IsServiceAlive = true;
					break;
				}
                catch (CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sex, SessionInstance);
                }
                catch(Exception ex)
                {
                    Logger.DoLog("GerberLayerTypeDisplaySetting(string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;                }
                }
            transactionScope.Commit();
            }
        }
        /// <summary>
        /// Represents GerberLayerTypeDisplaySetting via the SPIAPI_Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,System.String,System.String).
        /// </summary>
        /// <param name="folder">A reference to the folder where the object shall be created.</param>
        /// <param name="strName">The name of the object.</param>
        /// <param name="strUserText">The UserText of the object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberLayerTypeDisplaySetting(Folder folder, string strName, string strUserText)
        {
            // Creates the object in the given folder with both name and user text. A null folder
            // fails the same way as in the folder-only constructor.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
            int numberOfTries = 0;
            while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                        continue;
                    }
                    LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sex, SessionInstance);
                }
                catch(Exception ex)
                {
                    Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;                }
            }
            transactionScope.Commit();
            }
        }
        /// <summary>
        /// Represents GerberLayerTypeDisplaySetting via the SPIAPI_Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,System.String).
        /// </summary>
        /// <param name="folder">A reference to the folder where the object shall be created.</param>
        /// <param name="strName">The name of the object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberLayerTypeDisplaySetting(Folder folder, string strName)
        {
            // Given folder plus a name, with no user text, sent through CreateFromFolderWithName.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
            int numberOfTries = 0;
            while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                        continue;
                    }
                    // The name is passed to the server unchanged; any validation of it happens on
                    // the server side of the channel.
                    LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sex, SessionInstance);
                }
                catch(Exception ex)
                {
                    Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;                }
            }
            transactionScope.Commit();
            }
        }
        /// <summary>
        /// Represents GerberLayerTypeDisplaySetting via the GerberLayerTypeDisplaySetting().
        /// </summary>
        public GerberLayerTypeDisplaySetting(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // base(session) binds the given session before the body runs, so SessionInstance here
            // is the caller's session. Otherwise the body matches the parameterless constructor.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                int numberOfTries = 0;
                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                            continue;
                        }
                        int tempFolder = SessionInstance.GetTempFolder(Types.ObjectServerType.GerberLayerTypeDisplaySetting).OID;
                        LoadData(GetChannel().CreateFromFolder(tempFolder));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
                    }
                }
                transactionScope.Commit();
            }
        }
        /// <summary>
        /// Represents GerberLayerTypeDisplaySetting via the GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder).
        /// </summary>
        /// <param name="folder">A reference to the folder where the object shall be created.</param>
        public GerberLayerTypeDisplaySetting(Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Given folder and session. Apart from the session binding, this matches the
            // folder-only constructor.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                int numberOfTries = 0;
                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolder(folder.OID));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
                    }
                }
                transactionScope.Commit();
            }
        }
        /// <summary>
        /// Represents GerberLayerTypeDisplaySetting via the GerberLayerTypeDisplaySetting(System.String,System.String).
        /// </summary>
        /// <param name="strName">The name of the object.</param>
        /// <param name="strUserText">The UserText of the object.</param>
        public GerberLayerTypeDisplaySetting(string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Creates in the given session's temporary folder, with name and user text.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                int numberOfTries = 0;
                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                            continue;
                        }
                        int tempFolder = SessionInstance.GetTempFolder(Types.ObjectServerType.GerberLayerTypeDisplaySetting).OID;
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(tempFolder, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GerberLayerTypeDisplaySetting(string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
                    }
                }
                transactionScope.Commit();
            }
        }
        /// <summary>
        /// Represents GerberLayerTypeDisplaySetting via the GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,System.String,System.String).
        /// </summary>
        /// <param name="folder">A reference to the folder where the object shall be created.</param>
        /// <param name="strName">The name of the object.</param>
        /// <param name="strUserText">The UserText of the object.</param>
        public GerberLayerTypeDisplaySetting(Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Creates in the given folder with name and user text, bound to the given session.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                int numberOfTries = 0;
                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
                    }
                }
                transactionScope.Commit();
            }
        }
        /// <summary>
        /// Represents GerberLayerTypeDisplaySetting via the GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,System.String).
        /// </summary>
        /// <param name="folder">A reference to the folder where the object shall be created.</param>
        /// <param name="strName">The name of the object.</param>
        public GerberLayerTypeDisplaySetting(Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Creates in the given folder with a name, bound to the given session.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                int numberOfTries = 0;
                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
                    }
                }
                transactionScope.Commit();
            }
        }
		/// <summary>
		/// Represents GerberLayerTypeDisplaySetting through a valid OID.
		/// This constructor is used internally by the API-Framework.
		/// </summary>
		internal GerberLayerTypeDisplaySetting(int nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
                // Loads by OID with retries. Unlike the public constructors, no transaction scope
                // surrounds the load.
                Load(nOid);
		}

		/// <summary>
		/// Represents GerberLayerTypeDisplaySetting through a valid path name.
		/// This constructor is used internally by the API-Framework.
		/// </summary>
		internal GerberLayerTypeDisplaySetting(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
                // Loads by path name with retries; the path is sent to the server as given.
                Load(strPath);
		}

		/// <summary>
		/// Represents GerberLayerTypeDisplaySetting on the basis of the data contracts which already holds all the object's data.
		/// This constructor is used internally by the API-Framework.
		/// </summary>
		internal GerberLayerTypeDisplaySetting(Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Makes no server call: the proxy is filled straight from a contract the caller
			// already holds.
			LoadData(data);
		}

		/// <summary>
		/// Represents GerberLayerTypeDisplaySetting on the basis of the NamedObjectBase data contract which already holds all the object's data.
		/// This constructor is used internally by the API-Framework.
		/// </summary>
		internal GerberLayerTypeDisplaySetting(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// The direct cast throws InvalidCastException if the contract is some other
			// NamedObjectBase type. LoadDataFromBase, by contrast, ignores a mismatch.
			LoadData((Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting)data);
		}
      #endregion

	  #region Load and LoadData

		/// <summary>
		/// This method is used internally by the API-Framework to load object data.
		/// This method takes an Oid as parameter.
		/// The Oid is used to retrieve an object from Siplace Pro's Object DB.
		/// </summary>
		/// <param name="nOid"></param>
		private void Load(int nOid)
		{
			// Uses the same retry counter as the constructors, but leaves by return on success
			// instead of break.
			int numberOfTries = 0;
			while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
					{
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
						continue;
					}
					// LoadNi fetches the contract by OID and LoadData applies it. Exceptions from
					// LoadData pass through the same catch clauses, so a non-communication error
					// there is logged and rethrown.
					LoadData(GetChannel().LoadNi(nOid));
					SessionInstance.IsServiceAlive = true;
					return;
				}
                catch (CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sex, SessionInstance);
                }
                catch(Exception ex)
                {
                    Logger.DoLog("GerberLayerTypeDisplaySetting.Load(int nOid): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;                }
				}
		}
		/// <summary>
		/// This method is used internally by the API-Framework to load object data.
		/// This method takes a path name as a parameter.
		/// The path name is used to retrieve a child object from Siplace Pro's Object DB.
		/// </summary>
		/// <param name="strPath"></param>
		private void Load(string strPath)
		{
			int numberOfTries = 0;
			while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
					{
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
						continue;
					}
					// Path-based fetch; the rest matches the OID form.
					LoadData(GetChannel().LoadNi(strPath));
					SessionInstance.IsServiceAlive = true;
					return;
				}
                catch (CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sex, SessionInstance);
                }
                catch(Exception ex)
                {
                    Logger.DoLog("GerberLayerTypeDisplaySetting.Load(string strPath): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;                }
				}
			}

		/// <summary>
		/// This method is used internally by the API-Framework to load object data.
		/// This method takes a BaseClass Data Contract as parameter.
		/// The Data-Contract is used to initialize the proxy object. 
		/// It is therefore used to pass data from the server to the client.
		/// </summary>
		/// <param name="data"></param>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// The as-cast yields null for any other contract type. In that case nothing is loaded
			// and no error is raised.
			Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting concreteData = data as Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting;
			if (concreteData != null)
				LoadData(concreteData);
		}
		/// <summary>
		/// This method is used internally by the API-Framework to load object data.
		/// This method takes a GerberLayerTypeDisplaySetting Data Contract as a parameter.
		/// The Data-Contract is used to initialize the proxy object. 
		/// It is therefore used to pass data from the server to the client.
		/// </summary>
		/// <param name="data">Represents the GerberLayerTypeDisplaySetting Data Contract.</param>
		internal void LoadData(Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting data)
		{
		    // LockObject serializes calls, so two concurrent LoadData calls on one proxy cannot
		    // interleave their updates to the OID, color and comments.
		    lock (LockObject)
		    {
                Logger.DoLog("Loading GerberLayerTypeDisplaySetting with OID: {0}", data.OID);
		        // Once a resource object has loaded, it keeps that state and ignores later
		        // contracts.
		        if (IsLoaded && IsResourceObject)
                    return;
		        // IsLoaded stays false until the last step. If any step below throws, the proxy
		        // reports itself as not loaded.
		        IsLoaded = false;
                // Negative OIDs are mapped through the session's MapOids when an entry exists. For
                // example, a contract with OID -5 and MapOids[-5] = 1234 is stored as 1234; with
                // no entry, the negative value is kept.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // Overwrites the OID on the contract itself, so the caller's contract and
                        // base.LoadData below both see the mapped value.
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }//check if oid is a negative oid
			    // The OID is set before base.LoadData and before the cache registration, which
			    // uses OID as its key.
			    SetOid(data.OID);
				base.LoadData(data);
				//Register me inside cache if necesssary
				SessionInstance.ObjectCache.AddNamedObject(OID, this);
				//Copy new values (i.e. not inside cache)
				_fieldColor = data.Color;
				// The first load builds the dictionary proxy. Later loads take the merge branch,
				// so the existing instance and its event subscriptions are kept.
				if (_fieldComments == null)
				{
					// A one-element list holding false, passed to the dictionary proxy
					// constructor.
					List<bool> dictionaryItemConflictsOnLoad = new List<bool>();
					dictionaryItemConflictsOnLoad.Add(false);
                    // Resource objects get a dictionary with no association id and no change
                    // handlers. This class therefore forwards none of its edits to the server.
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, dictionaryItemConflictsOnLoad);
                    }
                    else
                    {
                        // Non-resource objects bind the dictionary to the comments association,
                        // the same id that ProcessCreateNotification dispatches on. They also
                        // subscribe the three handlers that forward adds, removes and clears to
                        // the server.
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, Types.AssociationId.GerberLayerTypeDisplaySetting_m_spComments, false, dictionaryItemConflictsOnLoad);
                        // register events
                        _fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
                    }
					// When the contract carries no comments, a newly built dictionary simply stays
					// empty.
					if (data.Comments_CR != null)
					{
						// Each entry maps a key to a (sort index, text) pair. For example, {7: (2,
						// "x")} becomes AddInternal(7, "x", 2).
						foreach (KeyValuePair<int, KeyValuePair<int, string>> kvpData in data.Comments_CR)
						{
							int collectionSortId = kvpData.Key;
							int collectionId = collectionSortId;
							string collectionValue = kvpData.Value.Value;
							int collectionSortIndex = kvpData.Value.Key;
							_fieldComments.AddInternal(collectionId,collectionValue,collectionSortIndex);
						}
					}
				}
				else
				{
					if (data.Comments_CR != null)
					{
						// Starts from the helper's list of keys to drop for this contract. Keys
						// the loop below removes and re-adds are taken off this list, so they are
						// not removed a second time.
						List<int> listOfCommentsKeysToRemove = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments,data.Comments_CR);
						foreach (KeyValuePair<int, KeyValuePair<int, string>> kvpData in data.Comments_CR)
						{
							int collectionId = kvpData.Key;
							int collectionSortId = collectionId;
							string collectionValue = kvpData.Value.Value;
							int collectionSortIndex = kvpData.Value.Key;
							// An entry whose key and sort index are both already present is left
							// untouched, so an unchanged contract causes no removes or adds.
							if (!_fieldComments.ContainsCollectionRecord(collectionSortId,collectionSortIndex))
							{
								// A key that exists with a different record is removed and then
								// re-added. For example, local {7: (1, "a")} and incoming {7: (2,
								// "b")} give RemoveInternal(7) followed by AddInternal(7, "b", 2).
								if (_fieldComments.ContainsKey(collectionSortId))
								{
									_fieldComments.RemoveInternal(collectionSortId);
									listOfCommentsKeysToRemove.Remove(collectionSortId);
								}
								_fieldComments.AddInternal(collectionSortId,collectionValue,collectionSortIndex);
							}
						}
						// Removes the keys still left on the list after the merge.
						foreach(int itemKey in listOfCommentsKeysToRemove)
						{
							_fieldComments.RemoveInternal(itemKey);
						}
					}
					else
					{
						// A contract with no comments clears the existing dictionary completely.
						_fieldComments.ClearInternal();
					}
				}
                // The object type is set and the completion hook runs only after every field is
                // filled, so the hook sees the final state.
                UpdateObjectType(Types.ObjectType.GerberLayerTypeDisplaySetting);
                OnLoadDataComplete(data);
				// Marks the load as complete; for a resource object, this also makes later
				// LoadData calls return early.
				IsLoaded = true;	
			}
		}
		/// <summary>
		/// Reloads the object from the server.
		/// The method is called when the object is passed by the server to the client and when
		/// the client is newly initializing the session with the server.
		/// </summary>
		internal override void ReloadInitialize()
		{
			// Makes a single attempt, with no retry loop and no liveness probe. Any failure,
			// including a communication error, is logged and rethrown.
			try
			{
                Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting data = GetChannel().LoadNi(OID);
				LoadData(data);
				SessionInstance.IsServiceAlive = true;
			}
            catch (Exception ex)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.ReloadInitialize(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;            }
            }
		/// <summary>
		/// This method is used internally by the API-Framework to reload object data from
		/// the core module of the server. It is thread safe.
		/// </summary>
		public override void Reload()
		{
			// Same retry loop as Load(int): it re-fetches by the current OID and merges through
			// LoadData, so the existing comments dictionary instance is kept.
			int numberOfTries = 0;
			while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
					{
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
						continue;
					}
                    Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting data = GetChannel().LoadNi(OID);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
					return;
				}
                catch (CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, cex, SessionInstance);
                }
				catch (System.Net.Sockets.SocketException sex)
				{
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sex, SessionInstance);
                }
                catch(Exception ex)
                {
                    Logger.DoLog("GerberLayerTypeDisplaySetting.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;                }
				}
			}
		#endregion


		#region Collection Methods
		#region Comments

		/// <summary>
		/// Forwards a local dictionary add to the server inside its own committed transaction and
		/// returns the channel's result. The key and value are cast to int and string, so other
		/// types throw InvalidCastException, and any exception skips Commit.
		/// </summary>
		private int OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			int ret = -1;
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				ret = GetChannel().CommentsAdd2(OID, (int)args.Key, (string)args.Value);
				transactionScope.Commit();
			}
			return ret;
		}

		/// <summary>
		/// Forwards a removal by key. The channel call returns nothing here, so this handler always
		/// returns -1.
		/// </summary>
		private int OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			int ret = -1;
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				GetChannel().CommentsRemove(OID, (int)args.Key);
				transactionScope.Commit();
			}
			return ret;
		}

		/// <summary>
		/// Clears all comments on the server; like the removal handler, it always returns -1.
		/// </summary>
		private int OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			int ret = -1;
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				GetChannel().CommentsClear(OID);
				transactionScope.Commit();
			}
			return ret;
		}
		#endregion
		#endregion

      #region Properties
      
		/// <summary>
		/// Color
		/// </summary>
		/// <value>Color</value>
		[Documentation("The color in which the layer type is shown on the board.")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Drawing.Color Color
		{
			get
			{
				// Returns the cached value without a server round trip.
				return _fieldColor;
			}
			set
			{
				// Setting an equal color does nothing: no server call, no transaction and no
				// rollback entry.
				if (_fieldColor.Equals(value))
					return;

                // The transaction covers the retry loop and is committed after it. A rethrown
                // non-communication error leaves the transaction uncommitted.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
				int numberOfTries = 0;
				while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
							continue;
						}
						// The server is updated first. If this call throws, the local field and
						// the rollback log stay unchanged, and the attempt is retried or the
						// exception rethrown.
						GetChannel().set_Color(OID, value);
						// Records the value being replaced before the assignment below overwrites
						// it, so IUndo.Undo can restore it later.
						RollbackManager.Set(_fieldColor, Types.PropertyId.GerberLayerTypeDisplaySetting_Color, this);
						// The local field changes only after both the server call and the rollback
						// record have succeeded.
						_fieldColor = value;
						SessionInstance.IsServiceAlive = true;
						break;
					}
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, sex, SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("GerberLayerTypeDisplaySetting:System.Drawing.Color Color: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;                    }
					}
				transactionScope.Commit();
				}
			}
		}

		/// <summary>
		///Comments
		///</summary>
		///<value>Comments(DictionaryProxy{int,string}).</value>
		[Documentation("Comments")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.Int)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, Types.ObjectStereotype.String)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<int, string> Comments
		{
			// Returns the same dictionary instance across loads; it is null before the first
			// LoadData.
			get { return _fieldComments; }
		}

		#endregion

      #region Channel
        /// <summary>
        /// Fetches the channel from SessionManager on every call, keyed by the interface name and
        /// this proxy's session, rather than keeping it in a field.
        /// </summary>
        private Contracts.Service.Business.Objects.IGerberLayerTypeDisplaySetting GetChannel()
        {
            return (Contracts.Service.Business.Objects.IGerberLayerTypeDisplaySetting)SessionManager.GetChannel<Contracts.Service.Business.Objects.IGerberLayerTypeDisplaySetting>("IGerberLayerTypeDisplaySetting", SessionInstance);
        }

        /// <summary>
        /// Exposes that same per-call channel through IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

      #region Notification Handling
      
	  #region ProcessCreateNotification
	  /// <summary>
	  /// Process the create notifications for sub collections.
	  /// </summary>
	  /// <param name="notificationCreate"></param>
	  internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
	  {
		  // The notification's integer association id is cast to the enum and dispatched on.
		  Types.AssociationId associationId = (Types.AssociationId)notificationCreate.AID_Int;
		  switch(associationId)
		  {
			  // Creations of comment sub-objects are handled by the dictionary proxy.
			  case Types.AssociationId.GerberLayerTypeDisplaySetting_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;

		      // Any other association goes to the custom hook.
		      default:
                  OnCustomProcessCreateNotification(notificationCreate);
					break;
		  }
	  }
	  #endregion

	  #region ProcessDeleteSubObjectNotification
	  /// <summary>
	  /// Process the delete notifications for collections.
	  /// </summary>
	  /// <param name="nDeleteSubObjectOid"></param>
	  internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
	  {
			// The comments dictionary gets the first chance to claim the OID. Only when it does
			// not is the custom hook asked.
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
          return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
	  #endregion

	  #region ProcessUpdateNotification
	  /// <summary>
	  /// Process the update notifications for properties.
	  /// </summary>
	  /// <param name="notificationUpdate"></param>
	  internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
	  {
		  // Packets are applied in order, so a later packet for the same property overwrites an
		  // earlier one.
		  foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
		  {
			  int version = packet.Version;
			  Types.PropertyId notificationId = (Types.PropertyId)packet.PropertyId_Int;
			  switch(notificationId)
			  {
					// A color update from the server sets the field directly, with no server call
					// and no rollback entry.
					case Types.PropertyId.GerberLayerTypeDisplaySetting_Color :
						_fieldColor = packet.ColorValue;
						break;

				// Properties without a case here go to the custom hook one packet at a time.
				default:
                      OnCustomProcessUpdateNotification(packet);
						break;
			  }
		  }
	  }
	  #endregion
      #endregion

     #region FindObject
        /// <summary>
		/// This method finds objects by their ObjectIDs. It uses the object tree that is
		/// managed on the client side. It does not call the channel in any case.
		/// It recursively searches itself and its subobjects.
		/// </summary>
		/// <param name="nOid">Desired object ID</param>
        /// <returns>If this object has the respective ObjectID, and it was loaded - otherwise null.</returns>
		public override IObject FindObject(int nOid)
		{
			// Delegates to InternalFindObject. The start line is logged only with debug enabled,
			// but the result line in finally is written on every call, including when the search
			// throws and retObject is still null.
			IObject retObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}
			try
			{
				retObject = InternalFindObject(nOid);
			}
            catch (Exception ex)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;            }
            finally
			{
				if (retObject != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retObject.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
			return retObject;
		}		

		/// <summary>
		/// This method finds (sub-, sub-sub-...) objects via their ObjectIDs.
		/// It considers collection members AND collections (which are part of the object tree
		/// but are of a different data contract). It uses the object tree that is
		/// managed on the session object on the client side.
		/// </summary>
        /// <param name="nOid">Desired ObjectID</param>
        /// <returns>If this object has the respective ObjectID, and it was loaded - otherwise null.</returns>
		public override IObject FindObjectDeep(int nOid)
		{
			// Same wrapper and logging pattern around InternalFindObjectDeep.
			IObject retObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}
			try
			{
				retObject = InternalFindObjectDeep(nOid);
			}
            catch (Exception ex)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;            }
            finally
			{
				if (retObject != null)
				{
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retObject.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}
			return retObject;
		}

		/// <summary>
		/// This method returns all child objects of the this object in a Dictionary where
		/// they are sorted by their hierarchy levels.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">only include objects that are loaded, ignore unloaded ones</param>
		/// <param name="nHierarchyLevel">stated hierarchy level</param>
		/// <param name="dictServerObjects">a collection containing all the needed objects indexed by their
		/// hierarchy level</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The null check comes before any logging, so a null dictionary throws before anything
			// is written.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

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
                Logger.DoLog("GerberLayerTypeDisplaySetting.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
            }
            finally
            {
                // Logs the dictionary's count after the walk. That count also includes entries the
                // caller had added before the call.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
		}

		/// <summary>
		/// This method returns all child objects of this sub-object 
		/// in a Collection that is not sorted. 
		/// </summary>
		/// <param name="childObjects">Child objects</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Throws on a null list before walking; nothing is logged unless an error occurs.
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");
            try
            {
               InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
            }
         }

		/// <summary>
		/// This method finds objects by their ServerObjectIDs.
		/// It considers collections (which are part of the object tree
		/// but are of a different data contract). It uses the object tree that is
		/// managed on the session object on the client side. 
		/// It recursively searches itself and its subobjects.
		/// </summary>
        /// <param name="nServerObjectId">The ServerObjectId.</param>
        /// <returns>The specified object.</returns>
        public override IObject FindServerObject(int nServerObjectId)
		{
			// Same wrapper and logging pattern around InternalFindServerObject.
			IObject retObject = null;
			if (Logger.IsDebugEnabled)
			{
			    Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}
			try
			{
			    retObject = InternalFindServerObject(nServerObjectId);
			}
            catch (Exception ex)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;            }
            finally
			{
				if (retObject != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retObject.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
			return retObject;
		}

		/// <summary>
		/// Identifies if the object is referenced in the hierarchy
		/// </summary>
		/// <param name="nOid">Integer to identify the object via oid</param>
		/// <returns>true if object is in object tree</returns>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Wrapper around InternalIsReferencedInHierarchy. The result is logged in finally and
			// reads false if an exception cut the check short.
			bool retVal = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}
			try
			{
				retVal = InternalIsReferencedInHierarchy(nOid);
			}
            catch (Exception ex)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;            }
            finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, ToString());
			}
			return retVal;
		}

		#endregion
		#region Undo

		/// <summary>
		/// Handles only the first property in the operation, swapping the recorded value with the
		/// current one. For example, with the field Red and the recorded value Blue, the field
		/// becomes Blue and the operation then holds Red, so applying it again reverses the undo.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty item = operation[0];
			Types.PropertyId id = item.Id;
			object value = item.Value;
			switch (id)
			{
			case Types.PropertyId.GerberLayerTypeDisplaySetting_Color:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldColor + "] Orig Value = [" + value + "].", "Undo");
					// Keeps the current color before the overwrite so the swap can hand it back to
					// the operation.
					object tmp = _fieldColor;
					_fieldColor = (System.Drawing.Color)value;
					value = tmp;
					break;
				}
			// Other ids go to OnCustomUndo, whose return value is stored in place of the recorded
			// value.
			default: value = OnCustomUndo(id, value); break;
            }
			// Writes the swapped-out value back into the operation's item.
			item.Value = value;
		}
		#endregion
		#region InternalFindObject
        /// <summary>
        /// Compares its own OID, then defers to InternalFindSubObject; the comments dictionary is
        /// not searched directly here.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;            }
        }
		#endregion
		#region InternalFindObjectDeep
		/// <summary>
		/// Search order is self, the dictionary's contents, the dictionary itself, then the hook;
		/// the first match is returned.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
            try
            {
                IObject retObject = null;

                if (OID == nOid)
                {
                    return this;
                }
                // Skipped until LoadData has created the dictionary.
                if (_fieldComments != null)
                {
                    retObject = _fieldComments.InternalFindObjectDeep(nOid);
                    if (retObject != null)
                        return retObject;
                    if (_fieldComments.OID == nOid)
                        return _fieldComments;
                }
                retObject = OnInternalFindObjectDeep(nOid);
                return retObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;            }
        }
		#endregion
		#region InternalFindServerObject
       /// <summary>
       /// Like the deep search, except the dictionary's own OID is not compared. After self, only
       /// the dictionary's contents and the hook are consulted.
       /// </summary>
       public override IObject InternalFindServerObject(int nServerObjectId)
       {
           try
           {
               IObject retObject = null;
               if (OID == nServerObjectId)
               {
                   return this;
               }
               if (_fieldComments != null)
               {
                   retObject = _fieldComments.InternalFindServerObject(nServerObjectId);
                   if (retObject != null)
                       return retObject;
               }
               retObject = OnInternalFindServerObject(nServerObjectId);
               return retObject;
           }
           catch (Exception ex)
           {
               Logger.DoLog("GerberLayerTypeDisplaySetting.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;            }
        }
		#endregion
		#region InternalGetChildServerObjects
        /// <summary>
        /// Collects the server objects below this one into dictServerObjects, passing the
        /// dictionary and the hook the level one below the level this object was given.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // For example, a call with level 0 hands level 1 to the dictionary and to the
                // hook. A resource-object dictionary is skipped entirely.
                nHierarchyLevel++; //This object was inserted by a method caller (or its parent object). 
                //Therefore increment the nHierarchyLevel so it corresponds to the proper level.
                if (_fieldComments != null && _fieldComments.IsResourceObject == false)
                {
                    _fieldComments.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
            }
        }

        #endregion
		#region InternalGetChildSubObjects
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Only a dictionary that is neither a resource object nor a named object
                // contributes sub-objects.
                if (_fieldComments != null && _fieldComments.IsResourceObject == false && _fieldComments.IsNamedObject == false)
                {
                    _fieldComments.InternalGetChildSubObjects(childObjects);
                }
               OnInternalGetChildSubObjects(childObjects);

            }
            catch (Exception ex)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;
            }
        }

        #endregion
		#region InternalIsReferencedInHierarchy
       /// <summary>
       /// Returns true when the OID belongs to this object, to anything inside the dictionary, or
       /// to the dictionary itself; otherwise the hook decides.
       /// </summary>
       public override bool InternalIsReferencedInHierarchy(int nOid)
       {
           try
           {
               if (OID == nOid)
                   return true;
               if (_fieldComments != null)
               {
                   if (_fieldComments.InternalIsReferencedInHierarchy(nOid))
                       return true;
                   if (_fieldComments.OID == nOid)
                       return true;
               }
               return OnInternalIsReferencedInHierarchy(nOid);
           }
           catch (Exception ex)
           {
               Logger.DoLog("GerberLayerTypeDisplaySetting.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex); throw;            }
        }
		#endregion
	}
}
