using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// the user can define separate printer settings for the program
	/// </summary>
	[Serializable]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor","Siemens.SiplacePro.Framework")]
	public sealed class PrinterSetup : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
	    
		private Line _fieldLine;
		private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldLineId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> _fieldComments;
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> _fieldExternalLinks;

		#region IDeserializationCallback Members

		/// <summary>
		/// Runs after the whole graph is deserialized, so the session, the cache entry and the
		/// parent links are restored only once every field is filled in.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session must be set first, because the cache registration and the parent fixing
			// below both go through it.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Only resource objects go into the static cache; other objects are registered as
			// named objects when LoadData runs.
			if ((_session != null) && IsResourceObject)
			{
				_session.ObjectCache.AddStaticObject(OID_Long, this);
			}

			// Parent links are restored last, after the session and the cache entry exist.
			SetParentsAfterDeserialization();
		}

		#endregion

		#region Constructors

		// Parameterless Constructor

		/// <summary>
		/// Creates a new proxy instance for the PrinterSetup object using the first <see cref="Session"/>
        /// If you are connecting to more than one SPI adapter then do not use this constructor. Use PrinterSetup(Session session) instead
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterSetup()
		{
			// All the work on the server runs inside one transaction scope. The scope is committed
			// only when control reaches the Commit call at the end of the block.
			using (TransactionScope tScope = new TransactionScope(SessionInstance))
			{
                // retryAttempt is changed only through the ref parameters of ForceCheckAlive and
                // HandleCommunicationError. The loop ends on the break after a successful load, or
                // when those helpers push the count up to MaxNumberOfRetryAttempts.
                int retryAttempt = 0;
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is marked dead, no server call is made. The liveness
                        // check runs first, except while the session is still initializing.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // check if server is back (else throw exception)
                            // the following method will set IsSessionValid to true
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);

                            // continue goes back to the loop condition, so the attempt count that
                            // ForceCheckAlive may have raised is checked before the server is
                            // called again.
                            continue;
                        }

                        // get OID from temp folder
                        long folderOid = SessionInstance.GetTempFolder(ObjectServerType.PrinterSetup).OID_Long;
                        // The new record is created in the session's temp folder for PrinterSetup
                        // objects, because this overload takes no folder.
                        Contracts.Data.Business.Objects.PrinterSetup data = GetChannel().CreateFromFolder_Long(folderOid);
                        LoadData(data);
                        // This is reached only after both the server call and LoadData succeed, so
                        // a failed load never marks the service alive.
                        SessionInstance.IsServiceAlive = true; // a method call was successful, so mark alive flag as true
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        // Dropped connections are retried. HandleCommunicationError decides
                        // whether the count goes up or an exception is thrown.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        // Socket failures are handled the same way as WCF communication failures.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        // Any other failure, including errors raised by the server or by LoadData,
                        // is logged and rethrown without a retry.
                        Logger.DoLog("PrinterSetup(): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }

				// This runs whenever the loop ends without an exception, whether through break or
				// because the attempt count ran out.
				tScope.Commit();
			}
		}

		// Folder-only controlled Constructor

		/// <summary>
		/// Creates a new proxy instance for the PrinterSetup object using the first <see cref="Session"/>
		/// </summary>
		/// <param name="folder">The folder the new PrinterSetup object should be created in</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterSetupProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterSetup(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder)
		{
            // Same retry pattern as the parameterless constructor, but the record is created in
            // the given folder instead of the temp folder.
            using (TransactionScope tScope = new TransactionScope(SessionInstance))
            {
                int retryAttempt = 0;
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // check if server is back (else throw exception)
                            // the following method will set IsSessionValid to true
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);

                            continue;
                        }

                        // A null folder throws NullReferenceException here. That exception falls
                        // through to the general catch, so it is logged and rethrown, not retried.
                        Contracts.Data.Business.Objects.PrinterSetup data = GetChannel().CreateFromFolder_Long(folder.OID_Long);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true; // a method call was successful, so mark alive flag as true
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("PrinterSetup(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }

                tScope.Commit();
            }
		}

		// string-only controlled Constructors

		/// <summary>
		/// Creates a new proxy instance for the PrinterSetup object using the first <see cref="Session"/>
		/// </summary>
		/// <param name="strName">Name of the new object</param>
		/// <param name="strUserText">User text of the new object</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterSetup(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterSetup(string strName, string strUserText)
		{
			// Same retry pattern, but the name and the user text are passed to the server with the
			// create call.
			using (TransactionScope tScope = new TransactionScope(SessionInstance))
			{
                int retryAttempt = 0;
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // check if server is back (else throw exception)
                            // the following method will set IsSessionValid to true
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);

                            continue;
                        }

                        // get OID from temp folder
                        long folderOid = SessionInstance.GetTempFolder(ObjectServerType.PrinterSetup).OID_Long;
                        // The temp folder of the session receives the record because no folder is
                        // given.
                        Contracts.Data.Business.Objects.PrinterSetup data = GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true; // a method call was successful, so mark alive flag as true
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("PrinterSetup(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }

                tScope.Commit();
            }
		}

		// Folder and string-only controlled Constructors

		/// <summary>
		/// Creates a new proxy instance for the PrinterSetup object using the first <see cref="Session"/>
		/// </summary>
		/// <param name="folder">The folder the new PrinterSetup object should be created in</param>
		/// <param name="strName">Name of the new object</param>
		/// <param name="strUserText">User text of the new object</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterSetup(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterSetup(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder,string strName, string strUserText)
		{
			// Creates the record in the given folder with a name and a user text, using the same
			// retry pattern.
			using (TransactionScope tScope = new TransactionScope(SessionInstance)) 
			{
                int retryAttempt = 0;
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // check if server is back (else throw exception)
                            // the following method will set IsSessionValid to true
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);

                            continue;
                        }

                        Contracts.Data.Business.Objects.PrinterSetup data = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true; // a method call was successful, so mark alive flag as true
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("PrinterSetup(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }

                tScope.Commit();
            }
		}

		/// <summary>
		/// Creates a new proxy instance for the PrinterSetup object using the first <see cref="Session"/>
		/// </summary>
		/// <param name="folder">The folder the new PrinterSetup object should be created in</param>
		/// <param name="strName">Name of the new object</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterSetup(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterSetup(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder,string strName)
		{
			// Creates the record in the given folder with a name only, using the same retry
			// pattern.
			using (TransactionScope tScope = new TransactionScope(SessionInstance)) 
			{
                int retryAttempt = 0;
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // check if server is back (else throw exception)
                            // the following method will set IsSessionValid to true
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);

                            continue;
                        }

                        Contracts.Data.Business.Objects.PrinterSetup data = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true; // a method call was successful, so mark alive flag as true
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("PrinterSetup(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }

                tScope.Commit();
            }
		}
        
		// Session-only controlled Constructors

        /// <summary>
        /// Creates a new proxy instance for the PrinterSetup object using the specified <see cref="Session"/>
        /// </summary>
        /// <param name="session">Session to use</param>
		public PrinterSetup(Session session)
			: base(session)
		{
			// Same as the parameterless constructor, but it uses the given session passed to the
			// base class instead of the first one.
			using (TransactionScope tScope = new TransactionScope(SessionInstance)) 
			{
                int retryAttempt = 0;
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // check if server is back (else throw exception)
                            // the following method will set IsSessionValid to true
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);

                            continue;
                        }

                        // get OID from temp folder
                        long folderOid = SessionInstance.GetTempFolder(ObjectServerType.PrinterSetup).OID_Long;
                        Contracts.Data.Business.Objects.PrinterSetup data = GetChannel().CreateFromFolder_Long(folderOid);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true; // a method call was successful, so mark alive flag as true
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("PrinterSetup(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }

                tScope.Commit();
            }
		}

        /// <summary>
        /// Creates a new proxy instance for the PrinterSetup object using the specified <see cref="Session"/>
        /// </summary>
        /// <param name="folder">The folder the new PrinterSetup object should be created in</param>
        /// <param name="session">Session to use</param>
		public PrinterSetup(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, Session session)
			: base(session)
		{
			// Same as the folder overload, but bound to the given session.
			using (TransactionScope tScope = new TransactionScope(SessionInstance)) 
			{
                int retryAttempt = 0;
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // check if server is back (else throw exception)
                            // the following method will set IsSessionValid to true
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);

                            continue;
                        }

                        Contracts.Data.Business.Objects.PrinterSetup data = GetChannel().CreateFromFolder_Long(folder.OID_Long);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true; // a method call was successful, so mark alive flag as true
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("PrinterSetup(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }

                tScope.Commit();
            }
		}

		// string-only controlled Constructors

        /// <summary>
        /// Creates a new proxy instance for the specified <see cref="Session"/>
        /// </summary>
		/// <param name="strName">Name of the new object</param>
		/// <param name="strUserText">User text of the new object</param>
        /// <param name="session">Session to use</param>
		public PrinterSetup(string strName, string strUserText, Session session)
			: base(session)
		{
			// Same as the name and user text overload, but bound to the given session.
			using (TransactionScope tScope = new TransactionScope(SessionInstance)) 
			{
                int retryAttempt = 0;
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // check if server is back (else throw exception)
                            // the following method will set IsSessionValid to true
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);

                            continue;
                        }

                        // get OID from temp folder
                        long folderOid = SessionInstance.GetTempFolder(ObjectServerType.PrinterSetup).OID_Long;
                        Contracts.Data.Business.Objects.PrinterSetup data = GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true; // a method call was successful, so mark alive flag as true
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("PrinterSetup(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }

                tScope.Commit();
            }
		}

		// Folder and string-only controlled Constructors

        /// <summary>
        /// Creates a new proxy instance for the specified <see cref="Session"/>
        /// </summary>
		/// <param name="folder">The folder the new PrinterSetup object should be created in</param>
		/// <param name="strName">Name of the new object</param>
		/// <param name="strUserText">User text of the new object</param>
        /// <param name="session">Session to use</param>
		public PrinterSetup(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder,string strName, string strUserText, Session session)
			: base(session)
		{
			// Same as the folder, name and user text overload, but bound to the given session.
			using (TransactionScope tScope = new TransactionScope(SessionInstance)) 
			{
                int retryAttempt = 0;
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // check if server is back (else throw exception)
                            // the following method will set IsSessionValid to true
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);

                            continue;
                        }

                        Contracts.Data.Business.Objects.PrinterSetup data = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true; // a method call was successful, so mark alive flag as true
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("PrinterSetup(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }

                tScope.Commit();
            }
		}

        /// <summary>
        /// Creates a new proxy instance for the specified <see cref="Session"/>
        /// </summary>
		/// <param name="folder">The folder the new PrinterSetup object should be created in</param>
		/// <param name="strName">Name of the new object</param>
        /// <param name="session">Session to use</param>
		public PrinterSetup(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder,string strName, Session session)
			: base(session)
		{
			// Same as the folder and name overload, but bound to the given session.
			using (TransactionScope tScope = new TransactionScope(SessionInstance)) 
			{
                int retryAttempt = 0;
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // check if server is back (else throw exception)
                            // the following method will set IsSessionValid to true
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);

                            continue;
                        }

                        Contracts.Data.Business.Objects.PrinterSetup data = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true; // a method call was successful, so mark alive flag as true
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("PrinterSetup(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }

                tScope.Commit();
            }
		}

		/// <summary>
		/// nOid-only controlled Constructor used for server-proxy-creation
		/// </summary>
		internal PrinterSetup(long nOid, Session session) : base(session) { Load(nOid); }

		/// <summary>
		/// strPath-only controlled Constructor used for server-proxy-creation
		/// </summary>
		internal PrinterSetup(string strPath, Session session) : base(session) { Load(strPath); }

		/// <summary>
		/// packed data-only controlled Constructor used for server-proxy-creation
		/// </summary>
		internal PrinterSetup(Contracts.Data.Business.Objects.PrinterSetup data, Session session) : base(session) { LoadData(data); }

		/// <summary>
		/// type NamedObjectBase data-only controlled Constructor used for server-proxy-creation
		/// </summary>
		internal PrinterSetup(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session) { LoadData((Contracts.Data.Business.Objects.PrinterSetup)data); }

		/// <summary>
		/// Load the passive object with OID equal to nOid
		/// </summary>
		/// <param name="nOid">The OID of the passive object to be loaded</param>
		private void Load(long nOid)
		{
            // Loads an existing record by OID with the retry pattern. No transaction scope is
            // opened because nothing is created.
            int retryAttempt = 0;
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // check if server is back (else throw exception)
                        // the following method will set IsSessionValid to true
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);

                        continue;
                    }

                    // LoadNi_Long returns the packed data of the record, and LoadData copies it
                    // into this proxy.
                    Contracts.Data.Business.Objects.PrinterSetup data = GetChannel().LoadNi_Long(nOid);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true; // a method call was successful, so mark alive flag as true
                    break;
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                }
                catch (Exception exc)
                {
                    // The log text says int, but the parameter is the long OID.
                    Logger.DoLog("PrinterSetup.Load(int nOid): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
		}

		/// <summary>
		/// Loads an existing record by its path on the server, using the same retry pattern as
		/// Load(long).
		/// </summary>
		private void Load(string strPath)
		{
            int retryAttempt = 0;
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // check if server is back (else throw exception)
                        // the following method will set IsSessionValid to true
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);

                        continue;
                    }

                    Contracts.Data.Business.Objects.PrinterSetup data = GetChannel().LoadNi(strPath);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true; // a method call was successful, so mark alive flag as true
                    break;
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("PrinterSetup.Load(string strPath): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
		}

		#endregion

		#region IProxy Members

		/// <summary>
		/// Data of any other type is ignored without an error, so a mismatched packet leaves this
		/// proxy unchanged.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			if (data is Contracts.Data.Business.Objects.PrinterSetup)
			{
				LoadData((Contracts.Data.Business.Objects.PrinterSetup)data);
			}
		}

		/// <summary>
		/// Copies a server packet into this proxy and brings the collections in line with it. The
		/// whole load runs under LockObject, so two loads on the same proxy never interleave.
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.PrinterSetup data)
		{
            lock (LockObject)
            {
			    // data is used before any null check, so a null packet throws here.
			    Logger.DoLog("Loading PrinterSetup with OID: {0}", data.OID_Long);

			    // A resource object that is already loaded is never overwritten by a later packet.
			    if (IsLoaded && IsResourceObject)
			    {
				    return;
			    }

			    // IsLoaded stays false during the load and is set back to true only at the very
			    // end. If any step throws, the proxy is left marked as not loaded.
			    IsLoaded = false;

			    // update OID in proxy to be known later in server
			    if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
			    {
				    // A negative OID is a temporary id. When the session has recorded its mapping,
				    // the packet is rewritten to the mapped OID before anything uses it. For
				    // example, a packet with OID -5 and a map entry -5 -> 1200 is loaded as OID
				    // 1200.
				    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
			    }

			    // SetOid must run before base.LoadData and before the cache registration, so both
			    // see the mapped OID and not the temporary one.
			    SetOid(data.OID_Long); // override the old (often bigger temp!!! oid) with the original 

			    base.LoadData(data);
			    
				// The proxy is cached under its final OID. Lookups by that OID then return this
				// instance.
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

			    // load coupler id for Line
			    _fieldLineId.SetOID(data.Line_Long, SessionInstance);

			    // load proxy for Line (only id)
			    _fieldLine = null;

			    // Map the comments composition from the packet list type to the collection
			    if (_fieldComments == null)
			    {
				    // One flag, set to false, is passed to the dictionary proxy as
				    // includeRelations.
				    List<bool> includeRelations = new List<bool>();
				    includeRelations.Add(false);

				    // Resource objects get a dictionary with no association id and no event
				    // handlers, so local changes to their comments are not sent to the server.
				    if (IsResourceObject)
				    {
					    _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this,
						    false, includeRelations);
				    }
				    else
				    {
					    _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this,
						    Proxy.Types.AssociationId.PrinterSetup_m_spComments,
						    false,
						    includeRelations);

					    // From here on, every Add, Remove and Clear on Comments made through the
					    // public collection calls the server through these handlers. The Internal
					    // methods used during loading are not forwarded to these events.
					    _fieldComments.DictionaryAdding += this.OnCommentsAdding;
					    _fieldComments.DictionaryRemoving += this.OnCommentsRemoving;
					    _fieldComments.DictionaryClearing += this.OnCommentsClearing;
				    }

				    // A null comment set in the packet leaves a new dictionary empty.
				    if (data.Comments_CR_Long != null)
				    {
					    // Each entry maps a comment key to the pair (record OID, text). The record
					    // OID is kept so later loads can tell whether a key now points to a
					    // different record.
					    foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
					    {
						    int nKey = kvp.Key;
						    string strValue = kvp.Value.Value;
						    long nOidValue = kvp.Value.Key;
						    _fieldComments.AddInternal(nKey, strValue, nOidValue);
					    }
				    }
			    }
			    else
			    {
                    // Reload path. A packet with comments is merged into the existing dictionary;
                    // a packet with no comments clears it.
                    if (data.Comments_CR_Long != null)
                    {
                        // get dictionary keys and check if exists
                        List<int> listKeysToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

                        // Keys that are unchanged, with the same key and the same record OID, are
                        // left alone. Keys that are new or now point to another record are
                        // re-added.
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
                        {
                            int nKey = kvp.Key;
                            string strValue = kvp.Value.Value;
                            long nOidValue = kvp.Value.Key;

                            // search all objects reference by collection relation
                            if (!_fieldComments.ContainsCollectionRecord(nKey, nOidValue))
                            {
                                // if not found then refresh the collection
                                // Key changed in dictionary - remove relation
                                if (_fieldComments.ContainsKey(nKey))
                                {
                                    // The old entry under this key is removed before the new one
                                    // is added. The key is also taken off the removal list so it
                                    // is not removed a second time after being re-added.
                                    _fieldComments.RemoveInternal(nKey);
                                    listKeysToBeRemoved.Remove(nKey);
                                }

                                // add new relation
                                _fieldComments.AddInternal(nKey, strValue, nOidValue);
                            }
                        }

                        // remove old relations
                        foreach (int nKey in listKeysToBeRemoved)
                        {
                            // This removes the keys found by GetItemsToBeRemovedSimple that were
                            // not re-added above.
                            _fieldComments.RemoveInternal(nKey);
                        }
                    }
                    else
                    {
                        // A null comment set in the packet means the local dictionary is emptied
                        // without calling the server.
                        _fieldComments.ClearInternal();
                    }
			    }

			    // Map the packed externallink collection to the associated list
			    if (_fieldExternalLinks == null)
			    {
				    // As with the comments, the external link list of a resource object gets no
				    // association id and no handlers.
				    if (IsResourceObject)
				    {
					    _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
				    }
				    else
				    {
					    // Don't create empty list at server for server only objects that are not manually instantiated.
					    _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this,
						    Proxy.Types.AssociationId.PrinterSetup_m_spExternalLinks,
						    false,
						    false);

					    // Add, Remove, Clear, Swap and Move on ExternalLinks are forwarded to the
					    // server through these handlers.
					    _fieldExternalLinks.ListAdding += this.OnExternalLinksAdding;
					    _fieldExternalLinks.ListRemoving += this.OnExternalLinksRemoving;
					    _fieldExternalLinks.ListClearing += this.OnExternalLinksClearing;
					    _fieldExternalLinks.ListSwapping += this.OnExternalLinksSwapping;
					    _fieldExternalLinks.ListMoving += this.OnExternalLinksMoving;
				    }

				    // On the first load, each link is appended in packet order. An index of -1
				    // passed to AddInternal is used for each append.
				    if (data.ExternalLinks != null)
				    {
					    foreach (Contracts.Data.Business.Objects.ExternalLink obj in data.ExternalLinks)
					    {
						    // An existing proxy for the link is reused when GetOrCreateNonserver
						    // can find one; otherwise a new one is made.
						    ExternalLink proxyObj = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(
							    SessionInstance, obj,
							    _fieldExternalLinks,
							    Proxy.Types.AssociationId.PrinterSetup_m_spExternalLinks,
							    false);
						    _fieldExternalLinks.AddInternal(proxyObj, -1);
					    }
				    }
			    }
			    else
			    {
				    // Reload path. Proxies that already sit in the list are reused and refreshed,
				    // and the list is then replaced in one sync.
				    if (data.ExternalLinks != null)
				    {
					    // The dictionary is keyed by the position of a link in the new packet.
					    // Packet positions with no entry get a proxy from GetOrCreateNonserver
					    // instead.
					    Dictionary<long, ExternalLink> dict = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
					    // The new list is built in packet order, so after the sync the local order
					    // matches the server order.
					    List<ExternalLink> alCollection = new List<ExternalLink>(data.ExternalLinks.Count);
					    int i = 0;
					    foreach (Contracts.Data.Business.Objects.ExternalLink obj in data.ExternalLinks)
					    {
						    ExternalLink proxyObj = null;
						    // i must count in step with the packet loop, because the dictionary
						    // keys are packet positions. For example, with three links and entries
						    // for 0 and 2, positions 0 and 2 are refreshed and position 1 is
						    // looked up or created.
						    if (dict.ContainsKey(i))
						    {
							    proxyObj = dict[i];
							    proxyObj.LoadData(obj);
						    }
						    else
						    {
							    proxyObj = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(
								    SessionInstance, obj,
								    _fieldExternalLinks,
								    Proxy.Types.AssociationId.PrinterSetup_m_spExternalLinks,
								    false);
						    }

						    alCollection.Add(proxyObj);
						    i++;
					    }

					    // SyncInternal replaces the list contents in one step, without calling the
					    // server handlers.
					    _fieldExternalLinks.SyncInternal(alCollection);
				    }
				    else
				    {
					    // A null link set in the packet means the local list is emptied without
					    // calling the server.
					    _fieldExternalLinks.ClearInternal();
				    }
			    }

			    // The object type is set after the collections are in place and before the
			    // completion hook runs.
			    UpdateObjectType(ObjectType.PrinterSetup);

			    // OnLoadDataComplete runs while the lock is still held and while IsLoaded is still
			    // false.
			    OnLoadDataComplete(data);

			    IsLoaded = true;
            }
		}

		/// <summary>
		/// Unlike Reload, this makes one attempt with no retry loop and no liveness check. Every
		/// failure, communication errors included, is logged and rethrown.
		/// </summary>
		internal override void ReloadInitialize()
		{
            try
            {
                Contracts.Data.Business.Objects.PrinterSetup data = GetChannel().LoadNi_Long(OID_Long);
                LoadData(data);
                SessionInstance.IsServiceAlive = true; // a method call was successful, so mark alive flag as true
            }
            catch (Exception exc)
            {
                Logger.DoLog("PrinterSetup.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
		}

		/// <summary>
		/// Fetches the record again by its current OID, using the same retry loop as the
		/// constructors. LoadData returns early for a loaded resource object, so such an object
		/// keeps its state.
		/// </summary>
		public override void Reload()
		{
            int retryAttempt = 0;
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
			    {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // check if server is back (else throw exception)
                        // the following method will set IsSessionValid to true
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);

                        continue;
                    }

				    Contracts.Data.Business.Objects.PrinterSetup data = GetChannel().LoadNi_Long(OID_Long);
				    LoadData(data);
                    SessionInstance.IsServiceAlive = true; // a method call was successful, so mark alive flag as true
                    break;
                }
                catch (System.ServiceModel.CommunicationException ce)
			    {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("PrinterSetup.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
		}

		#endregion

		#region Child Association Event Handlers

		/// <summary>
		/// Called when a comment is added through Comments. This is the only handler that returns a
		/// server OID: the one CommentsAdd2_Long gives back for the new record. The other handlers
		/// always return -1.
		/// </summary>
		private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			long nOid = -1;
			using (TransactionScope tScope = new TransactionScope(SessionInstance))
			{
				// The key and the value are cast to int and string. Arguments of other types throw
				// InvalidCastException before the server is called.
				nOid = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
				tScope.Commit();
			}
            return nOid;
		}

		/// <summary>
		/// Removes the comment by key only. The returned -1 carries no meaning.
		/// </summary>
		private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			long nOid = -1;
			using (TransactionScope tScope = new TransactionScope(SessionInstance))
			{
				GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
				tScope.Commit();
			}
			return nOid;
		}

		/// <summary>
		/// Clears all comments of this record on the server in one call.
		/// </summary>
		private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			long nOid = -1;
			using (TransactionScope tScope = new TransactionScope(SessionInstance))
			{
				GetChannel().CommentsClear_Long(OID_Long);
				tScope.Commit();
			}
			return nOid;
		}

		/// <summary>
		/// The item's session is checked before its OID is sent, so a link from another session
		/// fails before any server call.
		/// </summary>
		private long OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			long nOid = -1;
			using (TransactionScope tScope = new TransactionScope(SessionInstance))
			{
                ValidateObjectSessionInstances(args.Item); // at first validate list items

				// Only the link's OID is sent, so the link must already exist on the server.
				GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
				tScope.Commit();
			}
			return nOid;
		}

		/// <summary>
		/// The server removes by position. The position is the index the item has in ExternalLinks
		/// when this handler runs; an item not in the list gives -1.
		/// </summary>
		private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			long nOid = -1;
			using (TransactionScope tScope = new TransactionScope(SessionInstance))
			{
				GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
				tScope.Commit();
			}
			return nOid;
		}

		private long OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			long nOid = -1;
			using (TransactionScope tScope = new TransactionScope(SessionInstance))
			{
				GetChannel().ExternalLinksClear_Long(OID_Long);
				tScope.Commit();
			}
			return nOid;
		}

		/// <summary>
		/// Value1 and Value2 are the two list positions whose items are swapped.
		/// </summary>
		private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			long nOid = -1;
			using (TransactionScope tScope = new TransactionScope(SessionInstance))
			{
				GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
				tScope.Commit();
			}
			return nOid;
		}

		/// <summary>
		/// Value1 and Value2 are passed to the server unchanged for the move.
		/// </summary>
		private long OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			long nOid = -1;
			using (TransactionScope tScope = new TransactionScope(SessionInstance))
			{
				GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
				tScope.Commit();
			}
			return nOid;
		}

		#endregion

		#region Foreign Member Access

		// Coupler members:
		
		/// <summary>
		/// Line that is needed for this program
		/// </summary>
		[Documentation("Use this type of link to maintain a live connection to a Line object.")]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor","Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public Line Line
	    {
		    // Created lazily. Loading a packet only stores the coupler id and resets the proxy to
		    // null, and the proxy is built on first access.
		    get
		    {
			    if (_fieldLine != null)
                {
                    return _fieldLine;
                }

			    // When no coupler id is loaded, the property returns null and nothing is cached,
			    // so each later access tries again.
			    if (_fieldLineId.IsLoaded)
			    {
				    _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
			    }

			    return _fieldLine;
	        }
	    }

		// Composition members:

		/// <summary>
		/// Comments
		/// </summary>
		[Documentation("Comments")]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<int, string> Comments
		{
			// This is null until the first LoadData and is never replaced afterwards, so callers
			// keep the same instance across reloads.
			get
			{
				return _fieldComments;
			}
		}

		// List members:
	    
		/// <summary>
		/// Collection which contains references to external documents.
		/// </summary>
		[Documentation("Collection which contains references to external documents.")]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<ExternalLink> ExternalLinks
		{
			// Same lifetime as Comments: created on the first load and then only synced.
			get
			{
				return _fieldExternalLinks;
			}
		}
		#endregion
	    #region Working with IPrinterSetup
		/// <summary>
		/// A channel is taken from the session manager for each call instead of being stored, so
		/// every call uses the current channel of the session.
		/// </summary>
		private Contracts.Service.Business.Objects.IPrinterSetup GetChannel()
		{
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.IPrinterSetup>("IPrinterSetup", SessionInstance);
		}

		// Explicit Interface implementation necessary for interface IProxy:
		object IProxy.GetProxy()
		{
			// Returns the service channel itself, not this proxy.
			return GetChannel();
		}
		#endregion

		#region Notification Handler

		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Notifications for the two owned associations go to the matching collection; all
			// other association ids are passed to the custom hook.
			switch ((Proxy.Types.AssociationId)notificationCreate.AID_Int)
			{
				case Proxy.Types.AssociationId.PrinterSetup_m_spComments:
					// If a notification arrives before the first LoadData, _fieldComments is still
					// null and this throws.
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case Proxy.Types.AssociationId.PrinterSetup_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// Returns true as soon as one owner accepts the OID. Comments are asked first, then the
		/// links, then the custom hook, so a sub-object is handled at most once.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
            // Both collections are used without a null check, so a call before the first load
            // throws.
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
		/// Each packet is handled on its own. Only the Line reference is handled here; every other
		/// property goes to the custom hook.
		/// </summary>
		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
	        foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket it in notificationUpdate.Packets)
	        {
		        int nVersion = it.Version;

		        switch ((Proxy.Types.PropertyId)it.PropertyId_Int)
		        {
			        case Proxy.Types.PropertyId.PrinterSetup_LineRef:
				       // Records the new version and points the coupler at the new Line OID. The
				       // packet value is cast straight to long.
				       this.SetVersionAndUpdateReference<Line>(Proxy.Types.PropertyId.PrinterSetup_LineRef, nVersion, ref _fieldLine, _fieldLineId, (long) it.NewValue);
				        break;

			        default:
                        OnCustomProcessUpdateNotification(it);
				        break;
		        }
	        }
		}

        #endregion

		#region Find Server Object Methods

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overloads widen the OID to long, which never loses a value, and then
            // delegate.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// A wrapper that adds logging around InternalFindObject. Exceptions are logged and
        /// rethrown, and the finally block still logs whether or not an object was found.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject resultObject = null;

			if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                resultObject = InternalFindObject(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("PrinterSetup.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (resultObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, resultObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
            return resultObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// The same logging wrapper around InternalFindObjectDeep, which also searches through the
        /// Line and the collections.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject resultObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }

            try
            {
                resultObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("PrinterSetup.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (resultObject != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, resultObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
            return resultObject;
        }

        /// <summary>
        /// The null check runs before the try, so the count logged in the finally block never reads
        /// a null dictionary.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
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
            catch (Exception exc)
            {
                Logger.DoLog("PrinterSetup.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
				// The count logged is the total in the shared dictionary, including objects added
				// before this call, not only those added by this object.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Validates the list first, then collects the sub-objects and logs only on failure.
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
            catch (Exception exc)
            {
                Logger.DoLog("PrinterSetup.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// The same logging wrapper around InternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject resultObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                resultObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exc)
            {
                Logger.DoLog("PrinterSetup.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
				if (resultObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, resultObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
            return resultObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// The same logging wrapper. The result is false if the search throws before it sets one.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bReferenced = false;

			if (Logger.IsDebugEnabled)
            {
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }

            try
            {
                bReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("PrinterSetup.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, ToString());
            }

            return bReferenced;
        }

		#endregion

		#region IUndoProxy Members

		/// <summary>
		/// Only the first recorded property of the operation is used. Its value is replaced with
		/// whatever the custom hook returns, so a hook that returns its input leaves the record
		/// unchanged.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty recordedProperty = operation[0];

			PropertyId propId = recordedProperty.Id;
			object oldValue = recordedProperty.Value;

            oldValue = OnCustomUndo(propId, oldValue);

			recordedProperty.Value = oldValue;
		}

		#endregion
	
		#region Find Sub Object Methods

        /// <summary>
        /// Utility function to support tree traversal in FindObject methods.
        /// </summary>
        /// <param name="nOid">The OID to be found in the hierarchy of this object.</param>
        /// <returns>The found IObject or NULL; in case if no object was found (search is down through the job tree - starting with this object).</returns>
        /// <seealso cref="FindObject(int nOid)"/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Utility function to support tree traversal in FindObject methods.
        /// </summary>
        /// <param name="nOid">The OID to be found in the hierarchy of this object.</param>
        /// <returns>The found IObject or NULL; in case if no object was found (search is down through the job tree - starting with this object).</returns>
        /// <seealso cref="FindObject(long nOid)"/>
        public override IObject InternalFindObject(long nOid)
        {
            // Checks only this object and then the sub-objects; the Line and the other coupled
            // objects are not searched here.
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                return InternalFindSubObject(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("PrinterSetup.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Internal use only!!! Utility function to support tree traversal in FindObjectDeep methods.
        /// </summary>
        /// <param name="nOid">The OID to be found in the hierarchy of this object.</param>
        /// <returns>Object <see cref="IObject"/> with specified OID (if it was found).</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Internal use only!!! Utility function to support tree traversal in FindObjectDeep methods.
        /// </summary>
        /// <param name="nOid">The OID to be found in the hierarchy of this object.</param>
        /// <returns>Object <see cref="IObject"/> with specified OID (if it was found).</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            // Searches this object, then the Line, then Comments, then the links, then the custom
            // hook. The first match wins.
            try
            {
                IObject resultObject = null;

                // check own OID first
                if (OID_Long == nOid)
                {
                    return this;
                }

                // This method is used for recursive search. Each Object must implement this function
                // in case if search is still not completed then it will be passed down for search through
                // child objects

                #region Search in Couplers

                if ((_fieldLine == null) && _fieldLineId.IsLoaded)
                {
                    // The Line proxy is created here if needed so its subtree can be searched.
                    // This fills _fieldLine as a side effect.
                    _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                }

                // no else since proxy was created in previous if clause
                if (_fieldLine != null)
                {
                    // Check OID match
                    if (_fieldLine.OID_Long == nOid)
                    {
                        return _fieldLine;
                    }

                    // search within coupled child object
                    resultObject = _fieldLine.InternalFindObjectDeep(nOid);
                    if (resultObject != null)
                    {
                        return resultObject;
                    }
                }

                #endregion

                #region Search in Compositions

                if (_fieldComments != null)
                {
                    // Check OID match
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }

                    // search within composition
                    resultObject = _fieldComments.InternalFindObjectDeep(nOid);
                    if (resultObject != null)
                    {
                        return resultObject;
                    }
                }

                #endregion

                #region Search in Lists

                if (_fieldExternalLinks != null)
                {
                    // Check OID match
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }

                    // search within list
                    resultObject = _fieldExternalLinks.InternalFindObjectDeep(nOid);
                    if (resultObject != null)
                    {
                        return resultObject;
                    }
                }

                #endregion

                // May be the object was not found at this level, so let's see if the derived class can do some more
                resultObject = OnInternalFindObjectDeep(nOid);

                return resultObject;
            }
            catch (Exception exc)
            {
                Logger.DoLog("PrinterSetup.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

		/// <summary>
        /// Utility function to support tree traversal in FindServerObject methods.
        /// </summary>
        /// <param name="nServerObjectId">The ServerObjectId to be found in the hierarchy of this object.</param>
        /// <returns>The found IObject or NULL; in case if no object was found (search is down through the job tree - starting with this object).</returns>
        /// <seealso cref="ServerObjectBase.FindServerObject(int nServerObjectId)"/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Utility function to support tree traversal in FindServerObject methods.
        /// </summary>
        /// <param name="nServerObjectId">The ServerObjectId to be found in the hierarchy of this object.</param>
        /// <returns>The found IObject or NULL; in case if no object was found (search is down through the job tree - starting with this object).</returns>
        /// <seealso cref="ServerObjectBase.FindServerObject(long nServerObjectId)"/>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            // Unlike the deep search, the Line matches by its coupler OID. The Line proxy is
            // created only when that OID is the one searched for, and its subtree is not searched.
            try
            {
                IObject resultObject = null;

                // check own OID first
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                // This method is used for recursive search. Each Object must implement this function
                // in case if search is still not completed then it will be passed down for search through
                // child objects

                #region Search in Couplers

                // Check OID match
                if (_fieldLineId.IsLoaded && (_fieldLineId.OID == nServerObjectId))
                {
                    if (_fieldLine == null)
                    {
                        // determine to use an existing cached object
                        _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                    }

                    // _fieldLine is read here after GetOrCreateServerFromCoupler. A null result
                    // from that helper would throw at this line.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldLine.ObjectType);
                    return _fieldLine;
                }

                #endregion

                #region Search in Compositions 

                if (_fieldComments != null)
                {
                    // search within the dictionary
                    resultObject = _fieldComments.InternalFindServerObject(nServerObjectId);
                    if (resultObject != null)
                    {
                        return resultObject;
                    }
                }

                #endregion

                #region Search in Lists

                if (_fieldExternalLinks != null)
                {
                    // search within the list
                    resultObject = _fieldExternalLinks.InternalFindServerObject(nServerObjectId);
                    if (resultObject != null)
                    {
                        return resultObject;
                    }
                }

                #endregion

                // May be the object was not found at this level, so let's see if the derived class can do some more
                resultObject = OnInternalFindServerObject(nServerObjectId);

                return resultObject;
            }
            catch (Exception exc)
            {
                Logger.DoLog("PrinterSetup.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Utility function to support tree traversal in GetChildServerObjects methods.
        /// </summary>
		/// <param name="bOnlyIncludeLoaded">If only loaded sub object should be included.</param>
		/// <param name="nHierarchyLevel">Hierarchy level parameter.</param>
        /// <param name="dictServerObjects">Container with server objects found so far.</param>
        /// <seealso cref="ServerObjectBase.GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)"/>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // nHierarchyLevel is passed by value, so the increment affects only this call and its
            // children. For example, a caller passing 0 records the Line at level 1.
            try
            {
                // First store this object to the rest of list.
                // Note: The database save order must be in reverse and is done by DataManagement in Webserver later!
                nHierarchyLevel++;

                #region Traverse Couplers

                // Check load state only if the bOnlyIncludeLoaded flag is true.
                // If we want to process all or we can determine by the coupler id that the object
                // is already loaded we don't need to check the load state of the proxy - so value is true.
				if ((_fieldLine == null) && (!bOnlyIncludeLoaded) && (_fieldLineId.IsLoaded))
                {
                    // determine to use an existing cached object
                    _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                }

                // no else since object was created in previous if statement
                if ((_fieldLine != null) && (_fieldLine.IsServerObject))
                {
                    // First check if object is already in list and only process it if it is not contained.
                    // This is to avoid complex circular parent-child-relation issues
                    if (!dictServerObjects.ContainsKey(_fieldLine))
                    {
                        // A Line that is already in the dictionary keeps its first level, and its
                        // subtree is not traversed again.
                        dictServerObjects.Add(_fieldLine, nHierarchyLevel);

                        // Now start recursive search at child object (e.g. for contained server objects)
                        _fieldLine.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                #endregion

                #region Traverse Compositions

                // Resource collections are skipped; only non-resource collections can contain
                // server objects to collect.
                if ((_fieldComments != null) && (!_fieldComments.IsResourceObject))
                {
                    // Now start recursive search at child object (e.g. for contained server objects)
                    _fieldComments.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                #endregion

                #region Traverse Lists

                if ((_fieldExternalLinks != null) && (!_fieldExternalLinks.IsResourceObject))
                {
                    // Now start recursive search at child object (e.g. for contained server objects)
                    _fieldExternalLinks.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                #endregion

                // Now give the lowest level derived classes the chance to do some processing ...
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("PrinterSetup.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Internal use only!!! Utility function to support tree traversal in GetChildSubObject methods.
        /// </summary>
        /// <param name="childObjects">List with aggregated child objects found so far.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                #region Collect Compositions

                // Only collections that are neither resource objects nor named objects add their
                // sub-objects. The Line is never collected here because it is a coupled object,
                // not a sub-object.
                if ((_fieldComments != null) &&
					(!_fieldComments.IsResourceObject) &&
					(!_fieldComments.IsNamedObject))
                {
                    _fieldComments.InternalGetChildSubObjects(childObjects);
                }

                #endregion

                #region Collect Lists

                if ((_fieldExternalLinks != null) &&
					(!_fieldExternalLinks.IsResourceObject) &&
					(!_fieldExternalLinks.IsNamedObject))
                {
                    _fieldExternalLinks.InternalGetChildSubObjects(childObjects);
                }

                #endregion

                // Now give the lowest level derived classes the chance to do some processing ...
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("PrinterSetup.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        
        /// <summary>
        /// Internal use only!!! Utility function to support tree traversal in IsReferencedInHierarchy methods.
        /// </summary>
        /// <param name="nOid">The OID to be found in the hierarchy of this object.</param>
        /// <returns>true if referenced object (OID) is found in the hierarchy of this object, else false.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Internal use only!!! Utility function to support tree traversal in IsReferencedInHierarchy methods.
        /// </summary>
        /// <param name="nOid">The OID to be found in the hierarchy of this object.</param>
        /// <returns>true if referenced object (OID) is found in the hierarchy of this object, else false.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            // Unlike the deep search, this never creates the Line proxy. A Line that has not been
            // accessed yet is not searched.
            try
            {
                // check own OID first
                if (OID_Long == nOid)
                {
                    return true;
                }

                // This method is used for recursive search. Each Object must implement this function
                // in case if search is still not completed then it will be passed down for search through
                // child objects

                #region Search in Couplers

                if (_fieldLine != null)
                {
                    // Check OID match
                    if (_fieldLine.OID_Long == nOid)
                    {
                        return true;
                    }

                    // search within coupled child object
                    if (_fieldLine.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                #endregion

                #region Search in Compositions

                if (_fieldComments != null)
                {
                    // Check OID match
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }

                    // search within the dictionary collection 
                    if (_fieldComments.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                
                #endregion

                #region Search in Lists

                if (_fieldExternalLinks != null)
                {
                    // Check OID match
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return true;
                    }

                    // search within the list collection 
                    if (_fieldExternalLinks.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                #endregion

                // May be the object was not found at this level, so let's see if the derived class can do some more
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("PrinterSetup.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        #endregion
	}
}
