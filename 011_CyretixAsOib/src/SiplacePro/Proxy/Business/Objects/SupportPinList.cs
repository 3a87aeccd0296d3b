/*
 * Keeps a client-side proxy for a server-held list object in step with the server. The object owns
 * three collections: comment strings keyed by int, support pin positions keyed by string, and an
 * ordered list of external links. Constructors and load paths either fetch a data contract through
 * the channel from GetChannel, usually inside a retry loop that checks session liveness, or
 * receive one directly, and then hand it to LoadData. LoadData fills the three collection proxies,
 * or reconciles them on later loads, while holding LockObject. For objects that are not resource
 * objects, each collection gets change handlers that send the local edit to the server inside a
 * TransactionScope. Server notifications are routed to the matching collection by association id,
 * and the find and child-enumeration methods walk the collections in a fixed order before falling
 * back to overridable hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Auto generated code

    //SupportPinList
    //This object holds all support pins that are use on a certain package

    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [Serializable()]
    public sealed partial class SupportPinList : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields

        /// <summary>
        /// Comment texts keyed by int. The field is null until the first LoadData creates it; later
        /// loads reconcile it in place and never assign a new proxy, so a reference obtained
        /// through Comments keeps pointing at the live collection across reloads.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Support pin positions keyed by string. They are created on the first LoadData and
        /// afterwards updated key by key, with each value resolved through
        /// ObjectInstanceHelper.GetOrCreateNonserver.
        /// </summary>
        private DictionaryProxy<string, SupportPinPosition> _fieldSupportPinPositions;
        /// <summary>
        /// External links in order. Position matters because the remove, swap and move handlers
        /// below send list indexes to the server.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;

        #endregion

        #region IDeserializationCallback interface implementation

        /// <summary>
        /// Runs after the runtime has rebuilt the object graph. The session has to be set first:
        /// the following check reads _session, and only resource objects are added to the session's
        /// static object cache under their OID.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID, this);
            }
            // Runs last, after the session is set and any cache entry is in place.
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Constructors

        #region Constructors without session (methods remain for backward compatibility)

        	/// <summary>
        	/// Creates a new object on the server in the session's temporary folder for this type
        	/// and loads the returned data. No session is passed to a base constructor here, so
        	/// SessionInstance is whatever the base class provides without one.
        	/// </summary>
        	[Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinList(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        	public SupportPinList()
        	{
        		// The creation runs inside a TransactionScope that is committed after the retry
        		// loop ends. An unexpected exception leaves through the rethrow below, so the
        		// scope is disposed without Commit.
        		using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        		{
        			// This retry loop is shared by every creating and loading path in the class.
        			// When the service is flagged dead and the session is not initializing, only
        			// ForceCheckAlive is called; otherwise the server call is made. The counter
        			// changes only inside the helpers that receive it by ref, and it bounds the
        			// passes by MaxNumberOfRetryAttempts.
        			int nRetryCounter = 0;
        			while( nRetryCounter < ( long )SessionInstance.MaxNumberOfRetryAttempts )
        			{
        				try
        				{
        					// While the session is initializing, the server call is attempted even
        					// if the service is flagged as not alive.
        					if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
        					{
        						ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
        					}
        					else
        					{
        						// Without a folder argument, the object is created in the
        						// session's temporary folder for this object type, identified by
        						// that folder's OID.
        						int typeFolderId = SessionInstance.GetTempFolder(ObjectServerType.SupportPinList).OID;
        						LoadData( GetChannel().CreateFromFolder(typeFolderId) );
        						// A successful round trip marks the service alive again, so later
        						// calls go straight to the server instead of through
        						// ForceCheckAlive.
        						SessionInstance.IsServiceAlive = true;
        						break;
        					}
        				}
        				catch(CommunicationException communicationException)
        				{
        					// Communication and socket failures are not propagated from here. The
        					// helper gets the counter by ref, and the loop tries again while
        					// attempts remain.
        					ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
        				}
        				catch(SocketException socketException)
        				{
        					ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
        				}
        				catch(Exception ex)
        				{
        					// Any other exception type is logged and rethrown at once, with no
        					// further attempt.
        					Logger.DoLog( "SupportPinList(): Got exception!", Logger.LogLevel.Error, ex );
        					throw;
        				}
        			}
        			// Reached once the loop has ended, whether by break after a successful load or
        			// by the counter reaching the attempt limit.
        			scope.Commit();
        		}
        	}


        	/// <summary>
        	/// Same retry and transaction pattern as the parameterless constructor, but the object
        	/// is created in the given folder. folder.OID is read inside the try, so a null folder
        	/// raises a NullReferenceException that the general catch logs and rethrows.
        	/// </summary>
        	[Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinListProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        	public SupportPinList( Folder folder )
        	{
        		using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        		{
        			int nRetryCounter = 0;
        			while( nRetryCounter < ( long )SessionInstance.MaxNumberOfRetryAttempts )
        			{
        				try
        				{
        					if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
        					{
        						ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
        					}
        					else
        					{
        						// The folder's OID, not the temporary type folder, tells the
        						// server where to create the object.
        						LoadData( GetChannel().CreateFromFolder(folder.OID) );
        						SessionInstance.IsServiceAlive = true;
        						break;
        					}
        				}
        				catch(CommunicationException communicationException)
        				{
        					ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
        				}
        				catch(SocketException socketException)
        				{
        					ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
        				}
        				catch(Exception ex)
        				{
        					Logger.DoLog( "SupportPinList(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex );
        					throw;
        				}
        			}
        			scope.Commit();
        		}
        	}


        	/// <summary>
        	/// Creates in the temporary type folder and sends the name and user text in the same
        	/// create call, so no separate property update follows.
        	/// </summary>
        	[Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinList(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        	public SupportPinList( string strName, string strUserText )
        	{
        		using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        		{
        			int nRetryCounter = 0;
        			while( nRetryCounter < ( long )SessionInstance.MaxNumberOfRetryAttempts )
        			{
        				try
        				{
        					if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
        					{
        						ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
        					}
        					else
        					{
        						int typeFolderId = SessionInstance.GetTempFolder(ObjectServerType.SupportPinList).OID;
        						// Name and user text go to the server unchanged; this class does
        						// no validation of them.
        						LoadData( GetChannel().CreateFromFolderWithNameUserText(typeFolderId,strName,strUserText) );
        						SessionInstance.IsServiceAlive = true;
        						break;
        					}
        				}
        				catch(CommunicationException communicationException)
        				{
        					ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
        				}
        				catch(SocketException socketException)
        				{
        					ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
        				}
        				catch(Exception ex)
        				{
        					Logger.DoLog( "SupportPinList(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex );
        					throw;
        				}
        			}
        			scope.Commit();
        		}
        	}


        	/// <summary>
        	/// Folder-based variant of the name and user text creation; folder must not be null for
        	/// the same reason as in the folder-only constructor.
        	/// </summary>
        	[Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        	public SupportPinList( Folder folder, string strName, string strUserText )
        	{
        		using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        		{
        			int nRetryCounter = 0;
        			while( nRetryCounter < ( long )SessionInstance.MaxNumberOfRetryAttempts )
        			{
        				try
        				{
        					if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
        					{
        						ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
        					}
        					else
        					{
        						// Creation and naming happen in one server call inside the same
        						// retry loop.
        						LoadData( GetChannel().CreateFromFolderWithNameUserText(folder.OID,strName,strUserText) );
        						SessionInstance.IsServiceAlive = true;
        						break;
        					}
        				}
        				catch(CommunicationException communicationException)
        				{
        					ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
        				}
        				catch(SocketException socketException)
        				{
        					ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
        				}
        				catch(Exception ex)
        				{
        					Logger.DoLog( "SupportPinList(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex );
        					throw;
        				}
        			}
        			scope.Commit();
        		}
        	}


        	/// <summary>
        	/// Creates in the given folder with only a name, through CreateFromFolderWithName; no
        	/// user text is sent.
        	/// </summary>
        	[Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        	public SupportPinList( Folder folder, string strName )
        	{
        		using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        		{
        			int nRetryCounter = 0;
        			while( nRetryCounter < ( long )SessionInstance.MaxNumberOfRetryAttempts )
        			{
        				try
        				{
        					if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
        					{
        						ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
        					}
        					else
        					{
        						// A communication failure here leads to a fresh create call on the
        						// next pass, not a resumed one.
        						LoadData( GetChannel().CreateFromFolderWithName(folder.OID,strName) );
        						SessionInstance.IsServiceAlive = true;
        						break;
        					}
        				}
        				catch(CommunicationException communicationException)
        				{
        					ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
        				}
        				catch(SocketException socketException)
        				{
        					ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
        				}
        				catch(Exception ex)
        				{
        					Logger.DoLog( "SupportPinList(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex );
        					throw;
        				}
        			}
        			scope.Commit();
        		}
        	}
        #endregion
        #region Constructors with session

        /// <summary>
        /// Creates a new server object
        /// </summary>
        /// <param name="session">This instance is connected to the given session.</param>
        public SupportPinList( Session session ) : base( session )
        {
        	// The session was given to the base constructor before this body runs, so
        	// SessionInstance here is that session. Creation then follows the same transaction and
        	// retry pattern as the obsolete overloads.
        	using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        	{
        		int nRetryCounter = 0;
        		while( nRetryCounter < ( long )SessionInstance.MaxNumberOfRetryAttempts )
        		{
        			try
        			{
        				if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
        				{
        					ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
        				}
        				else
        				{
        					// The temporary folder is looked up from the given session on each
        					// attempt, inside the try.
        					int typeFolderId = SessionInstance.GetTempFolder(ObjectServerType.SupportPinList).OID;
        					LoadData( GetChannel().CreateFromFolder(typeFolderId) );
        					SessionInstance.IsServiceAlive = true;
        					break;
        				}
        			}
        			catch(CommunicationException communicationException)
        			{
        				ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
        			}
        			catch(SocketException socketException)
        			{
        				ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
        			}
        			catch(Exception ex)
        			{
        				Logger.DoLog( "SupportPinList(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
        				throw;
        			}
        		}
        		scope.Commit();
        	}
        }

        /// <summary>
        /// Creates a new server object
        /// </summary>
        /// <param name="folder">Holds the object that created this object.</param>
        /// <param name="session">This instance is connected to the given session.</param>
        public SupportPinList( Folder folder, Session session ) : base( session )
        {
        	// Creates in the given folder using the given session; a null folder fails inside the
        	// try and is rethrown after logging.
        	using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        	{
        		int nRetryCounter = 0;
        		while( nRetryCounter < ( long )SessionInstance.MaxNumberOfRetryAttempts )
        		{
        			try
        			{
        				if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
        				{
        					ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
        				}
        				else
        				{
        					LoadData( GetChannel().CreateFromFolder(folder.OID) );
        					SessionInstance.IsServiceAlive = true;
        					break;
        				}
        			}
        			catch(CommunicationException communicationException)
        			{
        				ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
        			}
        			catch(SocketException socketException)
        			{
        				ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
        			}
        			catch(Exception ex)
        			{
        				Logger.DoLog( "SupportPinList(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
        				throw;
        			}
        		}
        		scope.Commit();
        	}
        }

        /// <summary>
        /// Creates a new server object with certain parameters
        /// </summary>
        /// <param name="strName">Holds the name of the object.</param>
        /// <param name="strUserText">Holds the user text of the object.</param>
        /// <param name="session">This instance is connected to the given session.</param>
        public SupportPinList( string strName, string strUserText, Session session ) : base( session )
        {
        	// Name and user text variant bound to the given session, created in that session's
        	// temporary type folder.
        	using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        	{
        		int nRetryCounter = 0;
        		while( nRetryCounter < ( long )SessionInstance.MaxNumberOfRetryAttempts )
        		{
        			try
        			{
        				if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
        				{
        					ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
        				}
        				else
        				{
        					int typeFolderId = SessionInstance.GetTempFolder(ObjectServerType.SupportPinList).OID;
        					LoadData( GetChannel().CreateFromFolderWithNameUserText(typeFolderId,strName,strUserText) );
        					SessionInstance.IsServiceAlive = true;
        					break;
        				}
        			}
        			catch(CommunicationException communicationException)
        			{
        				ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
        			}
        			catch(SocketException socketException)
        			{
        				ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
        			}
        			catch(Exception ex)
        			{
        				Logger.DoLog( "SupportPinList(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
        				throw;
        			}
        		}
        		scope.Commit();
        	}
        }

        /// <summary>
        /// Creates a new server object in certain folder with certain parameters
        /// </summary>
        /// <param name="folder">Holds the object that created this object.</param>
        /// <param name="strName">Holds the name of the object.</param>
        /// <param name="strUserText">Holds the user text of the object.</param>
        /// <param name="session">This instance is connected to the given session.</param>
        public SupportPinList( Folder folder, string strName, string strUserText, Session session ) : base( session )
        {
        	// Folder, name and user text variant bound to the given session.
        	using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        	{
        		int nRetryCounter = 0;
        		while( nRetryCounter < ( long )SessionInstance.MaxNumberOfRetryAttempts )
        		{
        			try
        			{
        				if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
        				{
        					ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
        				}
        				else
        				{
        					LoadData( GetChannel().CreateFromFolderWithNameUserText(folder.OID,strName,strUserText) );
        					SessionInstance.IsServiceAlive = true;
        					break;
        				}
        			}
        			catch(CommunicationException communicationException)
        			{
        				ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
        			}
        			catch(SocketException socketException)
        			{
        				ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
        			}
        			catch(Exception ex)
        			{
        				Logger.DoLog( "SupportPinList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
        				throw;
        			}
        		}
        		scope.Commit();
        	}
        }

        /// <summary>
        /// Creates a new server object with certain parameters
        /// </summary>
        /// <param name="folder">Holds the object that created this object.</param>
        /// <param name="strName">Holds the name of the object.</param>
        /// <param name="session">This instance is connected to the given session.</param>
        public SupportPinList( Folder folder, string strName, Session session ) : base( session )
        {
        	// Folder and name variant bound to the given session.
        	using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        	{
        		int nRetryCounter = 0;
        		while( nRetryCounter < ( long )SessionInstance.MaxNumberOfRetryAttempts )
        		{
        			try
        			{
        				if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
        				{
        					ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
        				}
        				else
        				{
        					LoadData( GetChannel().CreateFromFolderWithName(folder.OID,strName) );
        					SessionInstance.IsServiceAlive = true;
        					break;
        				}
        			}
        			catch(CommunicationException communicationException)
        			{
        				ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
        			}
        			catch(SocketException socketException)
        			{
        				ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
        			}
        			catch(Exception ex)
        			{
        				Logger.DoLog( "SupportPinList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
        				throw;
        			}
        		}
        		scope.Commit();
        	}
        }

        #endregion

        #region Constructors for internal use

        /// <summary>
        /// Loads an existing object by OID through Load. Unlike the creating constructors, this
        /// opens no TransactionScope.
        /// </summary>
        internal SupportPinList(int nOid, Session session) : base(session)
        {
        	Load(nOid);
        }
        /// <summary>
        /// Loads an existing object by path string through the path overload of Load.
        /// </summary>
        internal SupportPinList(string strPath, Session session) : base(session)
        {
        	Load(strPath);
        }
        /// <summary>
        /// Builds the proxy straight from a data contract that has already been received; no server
        /// call and no retry are involved.
        /// </summary>
        internal SupportPinList(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList data, Session session)
        	: base(session)
        {
        	LoadData(data);
        }

        /// <summary>
        /// Operation however it does not check the type of the data object, it will do an invalid cast if the data type is not matching!!!
        /// </summary>
        internal SupportPinList(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
        	: base(session)
        {
        	// LoadDataFromBase, in contrast, ignores data of another type instead of failing.
        	LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList)data);
        }
        #endregion

        #endregion

        #region Private Load methods

        /// <summary>
        /// This method loads all data of the server object but doesn't include children.
        /// </summary>
        private void Load( int nOid )
        {
        	// Same retry scheme as the constructors, but success leaves through return. If the
        	// attempts run out, the method ends without loading and without raising an exception.
        	int nRetryCounter = 0;
        	while( nRetryCounter < ( long )SessionInstance.MaxNumberOfRetryAttempts )
        	{
        		try
        		{
        			if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
        			{
        				ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
        			}
        			else
        			{
        				// The data returned by LoadNi for this OID goes straight into LoadData,
        				// which builds or reconciles the collections.
        				LoadData( GetChannel().LoadNi(nOid) );
        				SessionInstance.IsServiceAlive = true;
        				return;
        			}
        		}
        		catch(CommunicationException communicationException)
        		{
        			ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
        		}
        		catch(SocketException socketException)
        		{
        			ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
        		}
        		catch(Exception ex)
        		{
        			Logger.DoLog( "SupportPinList.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex );
        			throw;
        		}
        	}
        }

        /// <summary>
        /// This method loads all data of the server object but doesn't include children.
        /// </summary>
        private void Load( string strPath )
        {
        	// Identical retry logic to the OID overload; only the server lookup key differs.
        	int nRetryCounter = 0;
        	while( nRetryCounter < ( long )SessionInstance.MaxNumberOfRetryAttempts )
        	{
        		try
        		{
        			if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
        			{
        				ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
        			}
        			else
        			{
        				// The path string is passed unchanged to the channel.
        				LoadData( GetChannel().LoadNi(strPath) );
        				SessionInstance.IsServiceAlive = true;
        				return;
        			}
        		}
        		catch(CommunicationException communicationException)
        		{
        			ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
        		}
        		catch(SocketException socketException)
        		{
        			ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
        		}
        		catch(Exception ex)
        		{
        			Logger.DoLog( "SupportPinList.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex );
        			throw;
        		}
        	}
        }
        #endregion

        #region data loader

        /// <summary>
        /// Entry point for base-class code that holds only the ObjectBase type. Because of the as
        /// cast, data of any other type is silently ignored.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
        	Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList srcData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList;
        	if (srcData != null)
        	{
        		LoadData(srcData);
        	}
        }

        /// <summary>
        /// Central loader used by the constructors, Load, Reload, ReloadInitialize and
        /// LoadDataFromBase. The whole pass runs under LockObject, so concurrent LoadData calls on
        /// one instance do not interleave. The first call builds the three collection proxies;
        /// later calls reconcile them with the new data, keeping the existing proxy instances.
        /// IsLoaded is false during the pass and set true only at the end, so an exception leaves
        /// it false.
        /// </summary>
        internal void LoadData( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList data )
        {
        	lock( LockObject )
        	{
        		// Logs the OID exactly as received, before any remapping below.
        		Logger.DoLog( "Loading SupportPinList with OID: {0}", data.OID );
        		// A resource object is loaded only once. Any later LoadData on an already loaded
        		// resource object returns here without applying the new data, including calls from
        		// Reload.
        		if( IsLoaded && this.IsResourceObject )
        		{
        			return;
        		}

        		IsLoaded = false;
        		// A negative OID that appears in the session's MapOids is replaced by the mapped
        		// value, and the incoming data object itself is modified. For example, if MapOids
        		// mapped -5 to 120, data.OID would become 120 and so would this proxy's OID. A
        		// negative OID missing from the map is kept unchanged.
        		if ( data.OID < 0 )
        		{
        			//check for known objects e.g. SYSTEM
        			if ( SessionInstance.MapOids.ContainsKey( data.OID ) )
        			{
        				data.OID = SessionInstance.MapOids[ data.OID ];
        			}
        		}
        		// Set before the cache registration below, which uses the possibly remapped OID.
        		SetOid( data.OID );
        		base.LoadData( data );

        		// Registered in the session's object cache under its OID before the collections
        		// are built or reconciled.
        		SessionInstance.ObjectCache.AddNamedObject( OID, this );
        		// On the first load the proxy is created. Resource objects get a proxy without an
        		// association id and no handlers from this class, so their edits are not sent to
        		// the server here. Other objects get the association id used for notification
        		// routing, plus add, remove and clear handlers.
        		if( _fieldComments == null )
        		{
        			// One-element flag list handed to the dictionary proxy constructor; the
        			// positions dictionary below gets a list of the same shape.
        			List<bool> col = new List<bool>();
        			col.Add(false);
        			if( IsResourceObject )
        			{
        				_fieldComments = new DictionaryProxy<int, string>( SessionInstance, this, false, col );
        			}
        			else
        			{
        				_fieldComments = new DictionaryProxy<int, string>( SessionInstance, this, AssociationId.SupportPinList_m_spComments, false, col );
        				_fieldComments.DictionaryAdding += OnCommentsAdding;
        				_fieldComments.DictionaryRemoving += OnCommentsRemoving;
        				_fieldComments.DictionaryClearing += OnCommentsClearing;
        			}

        			// Comments_CR maps each comment key to a pair of an inner int key and the
        			// text, and both keys go to AddInternal. For example, entry 3 -> (17, "check")
        			// becomes AddInternal(3, "check", 17). A null Comments_CR leaves the new proxy
        			// empty.
        			if( data.Comments_CR != null )
        			{
        				foreach (KeyValuePair<int, KeyValuePair<int, string>> kvp in data.Comments_CR)
        				{
        					int key = kvp.Key;
        					int key1 = key;
        					string value1 = kvp.Value.Value;
        					int key2 = kvp.Value.Key;
        					string value = value1;
        					_fieldComments.AddInternal(key1, value, key2);
        				}
        			}
        		}
        		else
        		{
        			// On a reload, a null Comments_CR clears the whole dictionary; otherwise it is
        			// reconciled entry by entry.
        			if( data.Comments_CR != null )
        			{
        				// Keys the helper lists for removal. Keys re-added in the loop below are
        				// taken out of this list first, so the final removal pass does not delete
        				// what was just added.
        				List<int> removedIndicies = CollectionHelper.GetItemsToBeRemovedSimple( ref this._fieldComments, data.Comments_CR );
        				foreach(KeyValuePair<int, KeyValuePair<int, string>> kvp in data.Comments_CR )
        				{
        					int key = kvp.Key;
        					int key1 = key;
        					string value1 = kvp.Value.Value;
        					int key2 = kvp.Value.Key;
        					string value = value1;
        					// An entry whose key and inner key already match is left untouched.
        					// For example, an existing key 3 with inner key 17 and incoming 3 ->
        					// (18, "new") fails this check. Key 3 is then removed, dropped from
        					// removedIndicies, and re-added with inner key 18 and the new text.
        					if (!_fieldComments.ContainsCollectionRecord(key1, key2))
        					{
        						if( _fieldComments.ContainsKey(key1) )
        						{
        							_fieldComments.RemoveInternal( key1 );
        							removedIndicies.Remove( key1 );

        						}
        						_fieldComments.AddInternal(key1, value, key2);
        					}
        				}
        				// Runs after all additions, so only keys that were not re-added in the
        				// loop above are removed.
        				foreach( int idx in removedIndicies )
        				{
        					_fieldComments.RemoveInternal(idx);
        				}
        			}
        			else
        			{
        				// No incoming comments on a reload means the local dictionary is emptied
        				// as well.
        				_fieldComments.ClearInternal();
        			}
        		}
        		// Same split between first load and reconciliation as for comments, applied to the
        		// positions dictionary.
        		if( _fieldSupportPinPositions == null )
        		{
        			List<bool> col = new List<bool>();
        			col.Add(false);
        			if( IsResourceObject )
        			{
        				_fieldSupportPinPositions = new DictionaryProxy<string, SupportPinPosition>( SessionInstance, this, false, col );
        			}
        			else
        			{
        				_fieldSupportPinPositions = new DictionaryProxy<string, SupportPinPosition>( SessionInstance, this, AssociationId.SupportPinList_m_spSupportPinPositions, false, col );
        				_fieldSupportPinPositions.DictionaryAdding += OnSupportPinPositionsAdding;
        				_fieldSupportPinPositions.DictionaryRemoving += OnSupportPinPositionsRemoving;
        				_fieldSupportPinPositions.DictionaryClearing += OnSupportPinPositionsClearing;
        			}

        			// A null SupportPinPositions leaves the new dictionary empty.
        			if( data.SupportPinPositions != null )
        			{
        				foreach (KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition> kvp in data.SupportPinPositions)
        				{
        					string key = kvp.Key;
        					string pimaryKey = key;
        					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition dataObject = kvp.Value;
        					// Each value is resolved by GetOrCreateNonserver from the data object,
        					// this dictionary and its association id before it is added under its
        					// key.
        					SupportPinPosition supportPinPosition = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition, SupportPinPosition>(SessionInstance, dataObject, _fieldSupportPinPositions, AssociationId.SupportPinList_m_spSupportPinPositions, false);
        					_fieldSupportPinPositions.AddInternal(pimaryKey, supportPinPosition);
        				}
        			}
        		}
        		else
        		{
        			// On a reload, a null SupportPinPositions clears the dictionary; otherwise
        			// keys are reconciled against the incoming map.
        			if( data.SupportPinPositions != null )
        			{
        				Dictionary<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition> oldDataObject;
        				// createdObjects receives the entries returned by the helper.
        				// oldDataObject receives a map that the loop below uses to decide which
        				// existing keys get their value replaced.
        				Dictionary<string, SupportPinPosition> createdObjects = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<string, SupportPinPosition, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition>(_fieldSupportPinPositions, data.SupportPinPositions, out oldDataObject);
        				foreach( KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition> kvp in data.SupportPinPositions )
        				{
        					string key = kvp.Key;
        					string primaryKey = key;
        					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition dataObject = kvp.Value;
        					// An instance is resolved for every incoming entry, even when the key
        					// already exists and the entry ends up unchanged.
        					SupportPinPosition newObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition, SupportPinPosition>(SessionInstance, dataObject, _fieldSupportPinPositions, AssociationId.SupportPinList_m_spSupportPinPositions, false);
        					// A key not yet present is simply added with the resolved instance.
        					if (!_fieldSupportPinPositions.ContainsKey(primaryKey))
        					{
        						_fieldSupportPinPositions.AddInternal(primaryKey, newObject);
        					}
        					else
        					{
        						//key still exist, check if data changed, than update | new copies
        						if ( oldDataObject.ContainsKey(  primaryKey ) )
        						{
        							//So here we reinject already existing objects!!
        							_fieldSupportPinPositions.RemoveInternal( primaryKey );
        							// For a key listed in oldDataObject, the old value is removed
        							// and the freshly resolved instance is stored under the same
        							// key.
        							_fieldSupportPinPositions.AddInternal( primaryKey, newObject );
        						}
        						else if (_fieldSupportPinPositions.ContainsKey(primaryKey))
        						{
        							// It already exists with the same key and is a createObject (code from above)
        							//So we don't need to do anything
        						}
        					}
        				}

        				// Keys in createdObjects are removed only after the whole pass over the
        				// incoming data has finished.
        				foreach( KeyValuePair<string, SupportPinPosition> kvp in createdObjects )
        				{
        					_fieldSupportPinPositions.RemoveInternal(kvp.Key);
        				}

        				// Then each non-null instance from createdObjects is re-parented to this
        				// dictionary and added to the server object's sub-object cache, after its
        				// key was removed above.
        				foreach( KeyValuePair<string, SupportPinPosition> kvp in createdObjects )
        				{
        					if( kvp.Value != null )
        					{
        						kvp.Value.SetParent( _fieldSupportPinPositions, false, true);
        						kvp.Value.AddToServerObjectSubObjectCache( _fieldSupportPinPositions );
        					}
        				}
        			}
        			else
        			{
        				// No incoming positions on a reload means the dictionary is emptied.
        				_fieldSupportPinPositions.ClearInternal();
        			}
        		}
        		// ExternalLinks is a list, so non-resource objects also get swap and move
        		// handlers, which send index pairs to the server.
        		if( _fieldExternalLinks == null )
        		{
        			if( IsResourceObject )
        			{
        				_fieldExternalLinks = new ListProxy<ExternalLink>( SessionInstance, this, false );
        			}
        			else
        			{
        				_fieldExternalLinks = new ListProxy<ExternalLink>( SessionInstance, this, AssociationId.SupportPinList_m_spExternalLinks, false );
        				_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
        				_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
        				_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
        				_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
        				_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
        			}

        			if( data.ExternalLinks != null )
        			{
        				// Links are added in the order of data.ExternalLinks, and that order fixes
        				// their indexes in the list.
        				foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink dataObject in data.ExternalLinks)
        				{
        					ExternalLink newObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, dataObject, _fieldExternalLinks, AssociationId.SupportPinList_m_spExternalLinks, false);
        					_fieldExternalLinks.AddInternal(newObject);
        				}
        			}
        		}
        		else
        		{
        			if( data.ExternalLinks != null )
        			{
        				// Array.Contains() does not work well with List<ExternalLink> so we just check if index exists
        				Dictionary<int, ExternalLink> createdObjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);

        				// Built in incoming order, with capacity equal to the incoming count, and
        				// then handed as a whole to SyncInternal.
        				List<ExternalLink> loadedObjects = new List<ExternalLink>(data.ExternalLinks.Count);
        				// i is the position in the incoming list and is also the key looked up in
        				// createdObjects.
        				int i = 0;
        				foreach( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink dataObject in data.ExternalLinks )
        				{
        					ExternalLink currentObject = null;
        					if( createdObjects.ContainsKey(i) )
        					{
        						// an element that was already in the list can not be recreated,
        						// so the existing instance is reloaded with the new data
        						currentObject = createdObjects[i];
        						currentObject.LoadData(dataObject);
        					}
        					else
        					{
        						// Positions not listed in createdObjects get their instance from
        						// GetOrCreateNonserver with this list's association id.
        						currentObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, dataObject, _fieldExternalLinks, AssociationId.SupportPinList_m_spExternalLinks, false);
        					}
        					loadedObjects.Add( currentObject );
        					i++;
        				}
        				// loadedObjects follows the order of data.ExternalLinks. For example,
        				// incoming [A, B] with createdObjects holding only index 0 gives [the
        				// existing instance reloaded with A, the instance resolved for B].
        				_fieldExternalLinks.SyncInternal( loadedObjects );
        			}
        			else
        			{
        				// No incoming links on a reload means the list is cleared.
        				_fieldExternalLinks.ClearInternal();
        			}
        		}
        		// Runs after all three collections are in place.
        		UpdateObjectType( ObjectType.SupportPinList );

        		// The hook runs before IsLoaded is set, so code in it still sees IsLoaded as
        		// false.
        		OnLoadDataComplete( data );
        		IsLoaded = true;
        	}
        }

        #endregion

        #region Reload methods

        /// <summary>
        /// Reload is used when connecting to a new running application.
        /// </summary>
        internal override void ReloadInitialize()
        {
        	// A single attempt with no liveness check and no retry loop. Any exception is logged
        	// and rethrown, and on success the service is marked alive.
        	try
        	{
        		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList newData = GetChannel().LoadNi(OID);
        		LoadData( newData );
        		SessionInstance.IsServiceAlive = true;
        	}
        	catch(Exception ex)
        	{
        		Logger.DoLog( "SupportPinList.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex );
        		throw;
        	}
        }

        /// <summary>
        /// Reload loads the data of this object from server. (no transmission of child objects)
        /// </summary>
        public override void Reload()
        {
        	// Retry loop like the one in Load, applied to the current OID. Data is re-read and
        	// reconciled, but a loaded resource object ignores it because LoadData returns early.
        	int nRetryCounter = 0;
        	while( nRetryCounter < ( long )SessionInstance.MaxNumberOfRetryAttempts )
        	{
        		try
        		{
        			if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
        			{
        				ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
        			}
        			else
        			{
        				// Fetches fresh data for the current OID on every attempt; the data from a
        				// failed attempt is not reused.
        				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList newData = GetChannel().LoadNi(OID);
        				LoadData( newData );
        				SessionInstance.IsServiceAlive = true;
        				return;
        			}
        		}
        		catch(CommunicationException communicationException)
        		{
        			ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, communicationException, SessionInstance);
        		}
        		catch(SocketException socketException)
        		{
        			ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketException, SessionInstance);
        		}
        		catch(Exception ex)
        		{
        			Logger.DoLog( "SupportPinList.Reload(): Got exception!", Logger.LogLevel.Error, ex );
        			throw;
        		}
        	}
        }
        #endregion

        #region Collection change handlers

        /// <summary>
        /// Called by the comments proxy when an entry is added. It returns the result of
        /// CommentsAdd2, the only handler in this class whose return value is not fixed at -1. The
        /// key and value are cast from the untyped args, so they must be an int and a string, or an
        /// InvalidCastException is thrown.
        /// </summary>
        private int OnCommentsAdding( object sender, DictionaryChangeArgs args )
        {
        	int nResult = -1;
        	using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        	{
        		// The server call and the commit share one scope; if the call throws, Commit is
        		// skipped and the scope is disposed on leaving the using block.
        		nResult = GetChannel().CommentsAdd2( OID, (int)args.Key, (string)args.Value );
        		scope.Commit();
        	}
        	return nResult;
        }

        /// <summary>
        /// Removal sends only the comment key; the handler always returns -1.
        /// </summary>
        private int OnCommentsRemoving( object sender, DictionaryChangeArgs args )
        {
        	int nResult = -1;
        	using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        	{
        		GetChannel().CommentsRemove( OID, (int)args.Key );
        		scope.Commit();
        	}
        	return nResult;
        }

        /// <summary>
        /// Clearing sends only this object's OID, so the server clears every comment of this object
        /// in one call.
        /// </summary>
        private int OnCommentsClearing( object sender, DictionaryChangeArgs args )
        {
        	int nResult = -1;
        	using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        	{
        		GetChannel().CommentsClear( OID );
        		scope.Commit();
        	}
        	return nResult;
        }

        /// <summary>
        /// The new value is checked against the session before anything is sent. The position's OID
        /// is then passed as a nullable int under the string key.
        /// </summary>
        private int OnSupportPinPositionsAdding( object sender, DictionaryChangeArgs args )
        {
        	int nResult = -1;
        	using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        	{
        		ValidateObjectSessionInstances( args.Value );
        		GetChannel().SupportPinPositionsAdd( OID, (string)args.Key, (int?)((SupportPinPosition)args.Value).OID );
        		scope.Commit();
        	}
        	return nResult;
        }

        /// <summary>
        /// Sends only the string key; the value being removed is not used.
        /// </summary>
        private int OnSupportPinPositionsRemoving( object sender, DictionaryChangeArgs args )
        {
        	int nResult = -1;
        	using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        	{
        		GetChannel().SupportPinPositionsRemove( OID, (string)args.Key );
        		scope.Commit();
        	}
        	return nResult;
        }

        /// <summary>
        /// One server call empties all positions of this object.
        /// </summary>
        private int OnSupportPinPositionsClearing( object sender, DictionaryChangeArgs args )
        {
        	int nResult = -1;
        	using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        	{
        		GetChannel().SupportPinPositionsClear( OID );
        		scope.Commit();
        	}
        	return nResult;
        }

        /// <summary>
        /// The add call sends only the link's OID and no index; the value is checked against the
        /// session first.
        /// </summary>
        private int OnExternalLinksAdding( object sender, ListChangeArgs args )
        {
        	int nResult = -1;
        	using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        	{
        		ValidateObjectSessionInstances( args.Item );
        		GetChannel().ExternalLinksAdd( OID, (int?)((ExternalLink)args.Item).OID );
        		scope.Commit();
        	}
        	return nResult;
        }

        /// <summary>
        /// The position sent is the item's index in ExternalLinks at the moment the handler runs.
        /// </summary>
        private int OnExternalLinksRemoving( object sender, ListChangeArgs args )
        {
        	int nResult = -1;
        	using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        	{
        		GetChannel().ExternalLinksRemove( OID, ExternalLinks.IndexOf( (ExternalLink)args.Item ) );
        		scope.Commit();
        	}
        	return nResult;
        }

        /// <summary>
        /// One server call clears all links of this object.
        /// </summary>
        private int OnExternalLinksClearing( object sender, ListChangeArgs args )
        {
        	int nResult = -1;
        	using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        	{
        		GetChannel().ExternalLinksClear( OID );
        		scope.Commit();
        	}
        	return nResult;
        }

        /// <summary>
        /// args.Value1 and args.Value2 are passed unchanged as the two positions to exchange.
        /// </summary>
        private int OnExternalLinksSwapping( object sender, ListChangeArgs args )
        {
        	int nResult = -1;
        	using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        	{
        		GetChannel().ExternalLinksSwap( OID, args.Value1, args.Value2 );
        		scope.Commit();
        	}
        	return nResult;
        }

        /// <summary>
        /// args.Value1 and args.Value2 are passed unchanged to the server's move call.
        /// </summary>
        private int OnExternalLinksMoving( object sender, ListChangeArgs args )
        {
        	int nResult = -1;
        	using ( TransactionScope scope = new TransactionScope( SessionInstance ) )
        	{
        		GetChannel().ExternalLinksMove( OID, args.Value1, args.Value2 );
        		scope.Commit();
        	}
        	return nResult;
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Comments
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model ( true )]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.String)]
        [PropertyStereoType( PropertyType.Collection )]
        public DictionaryProxy<int, string> Comments
        {
        	// Returns the live proxy, which is null before the first LoadData. Changes made
        	// through it reach the server through the handlers subscribed in LoadData.
        	get
        	{
        		return _fieldComments;
        	}
        }

        /// <summary>
        /// Collection that lists existing SupportPinPositions
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection that lists existing SupportPinPositions")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model ( true )]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String)]
        [CollectionType("SupportPinPosition", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType( PropertyType.Collection )]
        public DictionaryProxy<string, SupportPinPosition> SupportPinPositions
        {
        	// Live positions proxy, null before the first LoadData; it keeps its identity across
        	// reloads.
        	get
        	{
        		return _fieldSupportPinPositions;
        	}
        }

        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model ( true )]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType( PropertyType.Collection )]
        public ListProxy<ExternalLink> ExternalLinks
        {
        	// Live links proxy, null before the first LoadData; its order is the order that
        	// index-based handlers report.
        	get
        	{
        		return _fieldExternalLinks;
        	}
        }
        #endregion

        #region GetChannel / IProxy

        /// <summary>
        /// The channel is fetched from SessionManager on every call, by contract name and this
        /// object's session, and is not kept in a field.
        /// </summary>
        private ISupportPinList GetChannel()
        {
        	return SessionManager.GetChannel<ISupportPinList>( "ISupportPinList", SessionInstance );
        }

        /// <summary>
        /// Exposes the same channel that this class uses for its own server calls.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
        	return GetChannel();
        }
        #endregion





        #region Handling of notifications events

        /// <summary>
        /// Processes create notification from server about subobjects.
        /// This is called from BaseClassCollectionHandler.TransmitChange method.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
        	// Routes by the notification's association id, and ids not handled here go to
        	// OnCustomProcessCreateNotification. The collections are used without a null check, so
        	// LoadData must have run before any notification arrives.
        	switch((AssociationId)notificationCreate.AID_Int)
        	{
        		case AssociationId.SupportPinList_m_spComments:
        			_fieldComments.ProcessCreateNotification(notificationCreate);
        			break;
        		case AssociationId.SupportPinList_m_spSupportPinPositions:
        			_fieldSupportPinPositions.ProcessCreateNotification(notificationCreate);
        			break;
        		case AssociationId.SupportPinList_m_spExternalLinks:
        			_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
        			break;
        		default:
        			OnCustomProcessCreateNotification(notificationCreate);
        			break;
        	}
        }

        /// <summary>
        /// Processes delete notification from server about subobjects.
        /// This is called from BaseClassCollectionHandler.TransmitChange and OnDeleteNotification methods.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification( int nDeleteSubObjectOid )
        {
        	// Asks each collection in turn and stops at the first one that reports handling the
        	// OID: comments, then positions, then links, then the custom hook.
        	if( _fieldComments.ProcessDeleteSubObjectNotification( nDeleteSubObjectOid ) )
        	{
        		return true;
        	}
        	else if( _fieldSupportPinPositions.ProcessDeleteSubObjectNotification( nDeleteSubObjectOid ) )
        	{
        		return true;
        	}
        	else if( _fieldExternalLinks.ProcessDeleteSubObjectNotification( nDeleteSubObjectOid ) )
        	{
        		return true;
        	}
        	else			return OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid );
        }

        /// <summary>
        /// Processes update notification from server about subobjects or objects.
        /// This is called from BaseClassCollectionHandler.TransmitChange and OnUpdateNotification methods.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
        	// Each packet is handled separately. No property ids are handled in this class, so
        	// every packet goes to OnCustomProcessUpdateNotification.
        	foreach( NotificationUpdatePacket updatePacket in notificationUpdate.Packets )
        	{
        		int nVersion = updatePacket.Version;
        		PropertyId propertyId = (PropertyId)updatePacket.PropertyId_Int;

        		// trick to suppress warning on non-existing properties
        		PropertyId nothing1 = propertyId;
        		switch((nothing1))
        		{
        			default:
        				OnCustomProcessUpdateNotification(updatePacket);
        				break;
        		}
        	}
        }
        #endregion


        #region Server object handling

        /// <summary>
        /// This method searches for a server object with a given oid.
        /// </summary>
        public override IObject FindObject( int nOid )
        {
        	// Public wrapper around InternalFindObject that adds logging. The start message
        	// depends on IsDebugEnabled, but the finally block logs the result in every case,
        	// including after an exception, when foundObject is still null.
        	IObject foundObject = null;
        	if( Logger.IsDebugEnabled )
        		Logger.DoLog( "Starting {1}:FindObject({0})", nOid, ToString() );
        	try
        	{
        		// Search errors are logged here and rethrown, so they are logged once by this
        		// wrapper and once by the internal method.
        		foundObject = InternalFindObject( nOid );
        	}
        	catch(Exception ex)
        	{
        		Logger.DoLog( "SupportPinList.FindObject(): Got exception!", Logger.LogLevel.Error, ex );
        		throw;
        	}
        	finally
        	{
        		if( null != foundObject )
        			Logger.DoLog( "{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
        		else
        			Logger.DoLog( "{1}.FindObject({0}) did not find Object", nOid, ToString() );
        	}
        	return foundObject;
        }

        /// <summary>
        /// This method searches for a server object with a given oid recursive.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
        	// Same wrapper pattern around the recursive search in InternalFindObjectDeep.
        	IObject foundObject = null;
        	if ( Logger.IsDebugEnabled )
        		Logger.DoLog( "Starting {1}:FindObjectDeep({0})", nOid, ToString() );
        	try
        	{
        		foundObject = InternalFindObjectDeep( nOid );
        	}
        	catch(Exception ex)
        	{
        		Logger.DoLog( "SupportPinList.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex );
        		throw;
        	}
        	finally
        	{
        		if( null != foundObject )
        			Logger.DoLog( "{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
        		else
        			Logger.DoLog( "{1}.FindObjectDeep({0}) did not find Object", nOid, ToString() );
        	}
        	return foundObject;
        }

        /// <summary>
        /// This method gets all child server objects.
        /// </summary>
        public override void GetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects )
        {
        	// Checked before anything else because the finally block below reads
        	// dictServerObjects.Count.
        	if (null == dictServerObjects)
        		throw new ArgumentNullException("dictServerObjects");

        	if (Logger.IsDebugEnabled)
        		Logger.DoLog( "Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString() );
        	try
        	{
        		// Results are added to the dictionary the caller passed in, which collects the
        		// found server objects mapped to an int.
        		InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
        	}
        	catch(Exception ex)
        	{
        		Logger.DoLog( "SupportPinList.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex );
        		throw;
        	}
        	finally
        	{
        		Logger.DoLog( "{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count );
        	}
        }

        /// <summary>
        /// This method gets all child server objects only from the first level, no deep search is made.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
        	// The caller's list is filled in place, so null is rejected up front.
        	if (null==childObjects) throw new ArgumentNullException("childObjects");
        	try
        	{
        		InternalGetChildSubObjects( childObjects );
        	}
        	catch(Exception ex)
        	{
        		Logger.DoLog( "SupportPinList.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex );
        		throw;
        	}
        }

        /// <summary>
        /// Finds a non-serializable referenced member of a subobject.
        /// </summary>
        public override IObject FindServerObject( int nServerObjectId )
        {
        	// Same logging wrapper around InternalFindServerObject.
        	IObject foundObject = null;
        	if( Logger.IsDebugEnabled )
        		Logger.DoLog( "Starting {1}:FindServerObject({0})", nServerObjectId, ToString() );
        	try
        	{
        		foundObject = InternalFindServerObject( nServerObjectId );
        	}
        	catch(Exception ex)
        	{
        		Logger.DoLog( "SupportPinList.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex );
        		throw;
        	}
        	finally
        	{
        		if( null != foundObject )
        			Logger.DoLog( "{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, ToString());
        		else
        			Logger.DoLog( "{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString() );
        	}
        	return foundObject;
        }

        /// <summary>
        /// Checks whether the object with the given OID is referenced somewhere in this hierarchy downwards.
        /// </summary>
        public override bool IsReferencedInHierarchy( int nOid )
        {
        	// Logging wrapper around InternalIsReferencedInHierarchy; the finally block always
        	// logs the result, which is false if an exception occurred.
        	bool bReferenced = false;
        	if( Logger.IsDebugEnabled )
        		Logger.DoLog( "Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString() );
        	try
        	{
        		bReferenced = InternalIsReferencedInHierarchy(nOid);
        	}
        	catch(Exception ex)
        	{
        		Logger.DoLog( "SupportPinList.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex );
        		throw;
        	}
        	finally
        	{
        		Logger.DoLog( "{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, ToString());
        	}
        	return bReferenced;
        }
        #endregion

        #region Undo operation

        /// <summary>
        /// Only the first property entry of the operation is used. There are no property cases
        /// here, so its value always goes through OnCustomUndo, and the result is written back into
        /// that entry.
        /// </summary>
        void IUndo.Undo( UndoOperation operation )
        {
        	UndoProperty undoPropertyOperation = operation[0];
        	PropertyId nothing1 = undoPropertyOperation.Id;
        	switch(nothing1)
        	{
        		default:
        			object undoValue = undoPropertyOperation.Value;
        			undoValue = OnCustomUndo( nothing1, undoValue );
        			undoPropertyOperation.Value = undoValue;
        			break;
        	}
        }
        #endregion

        #region InternalFindObject methods

        /// <summary>
        /// This method executes the FindObject search.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
        	// This object's own OID matches first; otherwise InternalFindSubObject performs the
        	// rest of the search.
        	try
        	{
        		if( nOid == OID )
        		{
        			return this;
        		}

        		return InternalFindSubObject(nOid);
        	}
        	catch(Exception ex)
        	{
        		Logger.DoLog( "SupportPinList.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex );
        		throw;
        	}
        }

        /// <summary>
        /// This method executes the FindObjectDeep search.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
        	try
        	{
        		// Search order is this object, then for each collection first its contents
        		// recursively and then the collection's own OID, in the order comments, positions,
        		// links. The first hit wins, and OnInternalFindObjectDeep is asked only when
        		// nothing matched.
        		IObject foundObject = null;
        		if( nOid == OID )
        		{
        			return this;
        		}
        		if( null != _fieldComments )
        		{
        			foundObject = ( (InternalIObject)_fieldComments ).InternalFindObjectDeep( nOid );
        			if (foundObject != null)
        			{
        				return foundObject;
        			}
        			if( ((IObject)_fieldComments).OID == nOid )
        			{
        				return _fieldComments;
        			}
        		}
        		if( null != _fieldSupportPinPositions )
        		{
        			foundObject = ( (InternalIObject)_fieldSupportPinPositions ).InternalFindObjectDeep( nOid );
        			if (foundObject != null)
        			{
        				return foundObject;
        			}
        			if( ((IObject)_fieldSupportPinPositions).OID == nOid )
        			{
        				return _fieldSupportPinPositions;
        			}
        		}
        		if( null != _fieldExternalLinks )
        		{
        			foundObject = ( (InternalIObject)_fieldExternalLinks ).InternalFindObjectDeep( nOid );
        			if (foundObject != null)
        			{
        				return foundObject;
        			}
        			if( ((IObject)_fieldExternalLinks).OID == nOid )
        			{
        				return _fieldExternalLinks;
        			}
        		}

        		foundObject = OnInternalFindObjectDeep( nOid );
        		return foundObject;
        	}
        	catch(Exception ex)
        	{
        		Logger.DoLog( "SupportPinList.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex );
        		throw;
        	}
        }

        /// <summary>
        /// This method executes the FindObject search.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
        	try
        	{
        		// Like the deep search, but the collections' own OIDs are never compared, only
        		// their contents.
        		IObject foundObject = null;
        		if ( nServerObjectId == OID )
        		{
        			return this;
        		}

        		if( null != _fieldComments )
        		{
        			foundObject = ( (InternalIObject)_fieldComments ).InternalFindServerObject( nServerObjectId );
        			if (foundObject != null)
        			{
        				return foundObject;
        			}
        		}
        		if( null != _fieldSupportPinPositions )
        		{
        			foundObject = ( (InternalIObject)_fieldSupportPinPositions ).InternalFindServerObject( nServerObjectId );
        			if (foundObject != null)
        			{
        				return foundObject;
        			}
        		}
        		if( null != _fieldExternalLinks )
        		{
        			foundObject = ( (InternalIObject)_fieldExternalLinks ).InternalFindServerObject( nServerObjectId );
        			if (foundObject != null)
        			{
        				return foundObject;
        			}
        		}

        		// The hook is the last resort and its result, possibly null, is returned as is.
        		foundObject = OnInternalFindServerObject( nServerObjectId );
        		return foundObject;
        	}
        	catch(Exception ex)
        	{
        		Logger.DoLog( "SupportPinList.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex );
        		throw;
        	}
        }
        #endregion

        #region InternalGetChildServerObject methods

        /// <summary>
        /// Gets a list of all child server objects.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        	try
        	{
        		// Incremented once here, so all three collections and the hook get the same level.
        		// For example, when called with 2, each collection is walked with level 3.
        		nHierarchyLevel++;

        		// Collections that are resource objects are skipped, so nothing beneath them is
        		// collected.
        		if( (null != _fieldComments) && (!this._fieldComments.IsResourceObject) )
        		{
        			( (InternalIObject)_fieldComments ).InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
        		}
        		if( (null != _fieldSupportPinPositions) && (!this._fieldSupportPinPositions.IsResourceObject) )
        		{
        			( (InternalIObject)_fieldSupportPinPositions ).InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
        		}
        		if( (null != _fieldExternalLinks) && (!this._fieldExternalLinks.IsResourceObject) )
        		{
        			( (InternalIObject)_fieldExternalLinks ).InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
        		}

        		// The hook runs after the collections and sees the same incremented level.
        		OnInternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
        	}
        	catch(Exception ex)
        	{
        		Logger.DoLog( "SupportPinList.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex );
        		throw;
        	}
        }
        #endregion

        #region InternalGetChildSubObject methods

        /// <summary>
        /// Retrieves a list of all direct children that are subObjects non recursively!
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        	try
        	{
        		// Only direct children that are neither resource objects nor named objects are
        		// collected, and there is no recursion into them.
        		if( (null != _fieldComments) && (!this._fieldComments.IsResourceObject) && (!this._fieldComments.IsNamedObject) )
        		{
        			( (InternalIObject)_fieldComments ).InternalGetChildSubObjects( childObjects );
        		}
        		if( (null != _fieldSupportPinPositions) && (!this._fieldSupportPinPositions.IsResourceObject) && (!this._fieldSupportPinPositions.IsNamedObject) )
        		{
        			( (InternalIObject)_fieldSupportPinPositions ).InternalGetChildSubObjects( childObjects );
        		}
        		if( (null != _fieldExternalLinks) && (!this._fieldExternalLinks.IsResourceObject) && (!this._fieldExternalLinks.IsNamedObject) )
        		{
        			( (InternalIObject)_fieldExternalLinks ).InternalGetChildSubObjects( childObjects );
        		}

        		// The hook can append further direct children to the same list.
        		OnInternalGetChildSubObjects(childObjects);
        	}
        	catch(Exception ex)
        	{
        		Logger.DoLog( "SupportPinList.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex );
        		throw;
        	}
        }
        #endregion

        #region InternalIsReferencedInHierarchy methods

        /// <summary>
        /// This method searches for a this object we the oid in the hierarchy
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
        	try
        	{
        		// Same order as the deep find: this object, then each collection's contents and
        		// then its own OID, then the hook. Returns true on the first match.
        		if( nOid == OID )
        		{
        			return true;
        		}
        		if( null != _fieldComments)
        		{
        			if( ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
        			{
        				return true;
        			}
        			if( ((IObject)_fieldComments).OID == nOid )
        			{
        				return true;
        			}
        		}
        		if( null != _fieldSupportPinPositions)
        		{
        			if( ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldSupportPinPositions).InternalIsReferencedInHierarchy(nOid))
        			{
        				return true;
        			}
        			if( ((IObject)_fieldSupportPinPositions).OID == nOid )
        			{
        				return true;
        			}
        		}
        		if( null != _fieldExternalLinks)
        		{
        			if( ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
        			{
        				return true;
        			}
        			if( ((IObject)_fieldExternalLinks).OID == nOid )
        			{
        				return true;
        			}
        		}

        		// Reached only when no collection matched, so the hook decides the final answer.
        		return OnInternalIsReferencedInHierarchy(nOid);
        	}
        	catch(Exception ex)
        	{
        		Logger.DoLog( "SupportPinList.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex );
        		throw;
        	}
        }
        #endregion

    }
    #endregion
}
