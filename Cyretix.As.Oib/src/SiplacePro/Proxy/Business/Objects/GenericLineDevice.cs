namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Using Directives

using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Drawing;
using System.Collections.Generic;
using System.Net.Sockets;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

using ProxyContract = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProxyData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ProxyDataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using ProxyNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ClientBizData = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ClientBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

	#endregion Using Directives

	/// <summary>
	/// GenericLineDevice manages the settings for any Generic Line Device that you connect to the SIPLACE Pro System.
	/// </summary>
	[Serializable]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed class GenericLineDevice : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Constructors

		/// <summary>
		/// Creates a GenericLineDevice Proxy object.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericLineDevice(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GenericLineDevice()
		: base()
		{			
// The caller gives no folder, so the session's temporary folder for this object type becomes the
// parent; the server creates the object there and LoadData copies the returned data into this
// proxy. Commit is reached only after the retry loop has ended, so an exception rethrown from
// inside the loop skips it.
using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
			// The counter goes by reference into ReliableChannelHelper, which may change it. The
			// loop ends through break after a successful call, through a rethrown exception, or
			// when the counter reaches MaxNumberOfRetryAttempts.
			int noRetries = 0;
			// Holding LockObject serializes this server call with every other member of this
			// instance that locks the same object, so LoadData cannot interleave with a setter or
			// with a reload.
			lock( LockObject )
			{	
			while( noRetries < SessionInstance.MaxNumberOfRetryAttempts )
			{
				try
				{
					// The liveness check runs only when the session is marked dead and is not
					// initializing. While the session initializes, the create call is attempted
					// even if IsServiceAlive is false.
					if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
					{
						// This pass makes no create call; the loop goes round again with whatever
						// counter value the helper leaves behind.
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref noRetries);
					}
					else
					{					
						// The temporary folder is looked up on every pass, so a retry after a
						// failure asks the session again instead of reusing an earlier OID.
						Int64 tempFolderOid = SessionInstance.GetTempFolder( ClientBizTypes.ObjectServerType.GenericLineDevice ).OID_Long;
						// The server creates the object and returns its data; LoadData then sets
						// the OID, registers this instance in the session's object cache and
						// builds the collection proxies.
						LoadData( Channel.CreateFromFolder_Long( tempFolderOid ) );
						// Marking the session alive after a successful call lets later calls from
						// any object on this session skip ForceCheckAlive until something marks it
						// dead again.
						SessionInstance.IsServiceAlive = true;
				
						// Leaving the loop here is the only way a pass counts as successful;
						// without it the object would be created again on the next pass.
						break;
					}
				}
				catch( CommunicationException e )
				{
					// A WCF communication failure is treated as retryable: the helper handles it
					// and may adjust the counter, and the while condition then decides whether
					// another pass runs.
					ReliableChannelHelper.HandleCommunicationError(
						ref noRetries, e, SessionInstance);
				}
				catch( SocketException e )
				{
					// Socket errors get the same retryable handling as communication failures.
					ReliableChannelHelper.HandleCommunicationError(
						ref noRetries, e, SessionInstance);
				}
				catch( Exception e )
				{
					// Any other exception type is logged and rethrown at once, with no further
					// retry, and the commit below is never reached.
					Logger.DoLog("GenericLineDevice(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
			}
			// Committing after the lock is released closes the transaction that wraps the create
			// call.
			txColl.Commit();
}
		}

		/// <summary>
		/// Creates a GenericLineDevice Proxy object.
		/// </summary>
		/// <param name="folder">
		/// Folder class with which to create the object in
		/// </param>
		/// 
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericLineDeviceProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GenericLineDevice(ProxyBiz.Folder folder)
		: base()
		{
using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
			int noRetries = 0;
			lock( LockObject )
			{	
			while( noRetries < SessionInstance.MaxNumberOfRetryAttempts )
			{
				try
				{
					if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
					{
						// No folder call happens on this pass; the object gets created only on a
						// later pass, once the session counts as alive or initializing.
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref noRetries);
					}
					else
					{					
						// The caller's folder OID replaces the temporary folder. A null folder
						// makes folder.OID_Long throw NullReferenceException, which falls into the
						// general catch, is logged and is rethrown without a retry.
						LoadData( Channel.CreateFromFolder_Long( folder.OID_Long ) );
						SessionInstance.IsServiceAlive = true;
				
						break;
					}
				}
				catch( CommunicationException e )
				{
					ReliableChannelHelper.HandleCommunicationError(
						ref noRetries, e, SessionInstance);
				}
				catch( SocketException e )
				{
					ReliableChannelHelper.HandleCommunicationError(
						ref noRetries, e, SessionInstance);
				}
				catch( Exception e )
				{
					// The log text names the constructor overload, so a failure can be traced to
					// the folder-based create path.
					Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
			}
			// Reached only once the loop has ended, whether by break or by running out of
			// attempts.
			txColl.Commit();
}
		}

		/// <summary>
		/// Creates a GenericLineDevice Proxy object.
		/// </summary>
		/// <param name="strName">
		/// Name value to initialize the object
		/// </param>
		/// <param name="strUserText">
		/// UserText value to initialize the object
		/// </param>
		/// 
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericLineDevice(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GenericLineDevice( string strName, string strUserText )
		: base()
		{
using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
			int noRetries = 0;
			lock( LockObject )
			{	
			while( noRetries < SessionInstance.MaxNumberOfRetryAttempts )
			{
				try
				{
					// The same liveness rule as the other creators applies: only a dead,
					// non-initializing session triggers the forced check.
					if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref noRetries);
					}
					else
					{
						// With no folder argument, the name and user text are applied to an object
						// created in the temporary folder for this type.
						Int64 tempFolderOid = SessionInstance.GetTempFolder( ClientBizTypes.ObjectServerType.GenericLineDevice ).OID_Long;
						// The name and user text are sent as given in a single create call, so the
						// server receives them together with the parent OID.
						LoadData( Channel.CreateFromFolderWithNameUserText_Long( tempFolderOid, strName, strUserText ) );
						SessionInstance.IsServiceAlive = true;
				
						break;
					}
				}
				catch( CommunicationException e )
				{
					ReliableChannelHelper.HandleCommunicationError(
						ref noRetries, e, SessionInstance);
				}
				catch( SocketException e )
				{
					ReliableChannelHelper.HandleCommunicationError(
						ref noRetries, e, SessionInstance);
				}
				catch( Exception e )
				{
					Logger.DoLog("GenericLineDevice(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
			}
			txColl.Commit();
}
		}

		/// <summary>
		/// Creates a GenericLineDevice Proxy object.
		/// </summary>
		/// <param name="folder">
		/// Folder class with which to create the object in
		/// </param>
		/// <param name="strName">
		/// Name value to initialize the object
		/// </param>
		/// <param name="strUserText">
		/// UserText value to initialize the object
		/// </param>
		/// 
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericLineDevice(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GenericLineDevice( ProxyBiz.Folder folder, string strName, string strUserText )
		: base()
		{
using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
			int noRetries = 0;
			lock( LockObject )
			{	
			while( noRetries < SessionInstance.MaxNumberOfRetryAttempts )
			{
				try
				{
					if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref noRetries);
					}
					else
					{
						// Both the caller's folder and the name and user text travel in one create
						// call; a null folder fails before the call on the OID access.
						LoadData( Channel.CreateFromFolderWithNameUserText_Long( folder.OID_Long, strName, strUserText ) );
						SessionInstance.IsServiceAlive = true;
				
						break;
					}
				}
				catch( CommunicationException e )
				{
					ReliableChannelHelper.HandleCommunicationError(
						ref noRetries, e, SessionInstance);
				}
				catch( SocketException e )
				{
					ReliableChannelHelper.HandleCommunicationError(
						ref noRetries, e, SessionInstance);
				}
				catch( Exception e )
				{
					Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
			}
			txColl.Commit();
}
		}

		/// <summary>
		/// Creates a GenericLineDevice Proxy object.
		/// </summary>
		/// <param name="folder">
		/// Folder class with which to create the object in
		/// </param>
		/// <param name="strName">
		/// Name value to initialize the object
		/// </param>
		/// 
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericLineDevice(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GenericLineDevice( ProxyBiz.Folder folder, string strName )
		: base()
		{
using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
			int noRetries = 0;
			lock( LockObject )
			{	
			while( noRetries < SessionInstance.MaxNumberOfRetryAttempts )
			{
				try
				{
					if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref noRetries);
					}
					else
					{
						// Only a name is sent with the folder OID; user text is left to whatever
						// the server assigns.
						LoadData( Channel.CreateFromFolderWithName_Long( folder.OID_Long, strName ) );
						SessionInstance.IsServiceAlive = true;
				
						break;
					}
				}
				catch( CommunicationException e )
				{
					ReliableChannelHelper.HandleCommunicationError(
						ref noRetries, e, SessionInstance);
				}
				catch( SocketException e )
				{
					ReliableChannelHelper.HandleCommunicationError(
						ref noRetries, e, SessionInstance);
				}
				catch( Exception e )
				{
					Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
			}
			txColl.Commit();
}
		}
		/// <summary>
		/// Creates a GenericLineDevice Proxy object.
		/// </summary>
		/// 
		public GenericLineDevice( ProxyArch.Session session )
		: base( session )
		{			
// This overload hands its session to the base constructor, so SessionInstance, the channel and
// LockObject all come from that session; the body matches the parameterless constructor and
// creates the object in the temporary folder.
using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
			int noRetries = 0;
			lock( LockObject )
			{	
			while( noRetries < SessionInstance.MaxNumberOfRetryAttempts )
			{
				try
				{
					if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref noRetries);
					}
					else
					{					
						// GetTempFolder is asked of the session passed in, so each adapter's
						// session supplies its own temporary folder.
						Int64 tempFolderOid = SessionInstance.GetTempFolder( ClientBizTypes.ObjectServerType.GenericLineDevice ).OID_Long;
						LoadData( Channel.CreateFromFolder_Long( tempFolderOid ) );
						SessionInstance.IsServiceAlive = true;
				
						break;
					}
				}
				catch( CommunicationException e )
				{
					ReliableChannelHelper.HandleCommunicationError(
						ref noRetries, e, SessionInstance);
				}
				catch( SocketException e )
				{
					ReliableChannelHelper.HandleCommunicationError(
						ref noRetries, e, SessionInstance);
				}
				catch( Exception e )
				{
					Logger.DoLog("GenericLineDevice(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
			}
			txColl.Commit();
}
		}
		/// <summary>
		/// Creates a GenericLineDevice Proxy object.
		/// </summary>
		/// <param name="folder">
		/// Folder class with which to create the object in
		/// </param>
		/// 
		public GenericLineDevice( ProxyBiz.Folder folder, ProxyArch.Session session )
		: base( session )
		{
using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
			int noRetries = 0;
			lock( LockObject )
			{	
			while( noRetries < SessionInstance.MaxNumberOfRetryAttempts )
			{
				try
				{
					if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref noRetries);
					}
					else
					{					
						// The object is created under the given folder on the session given to the
						// base constructor.
						LoadData( Channel.CreateFromFolder_Long( folder.OID_Long ) );
						SessionInstance.IsServiceAlive = true;
				
						break;
					}
				}
				catch( CommunicationException e )
				{
					ReliableChannelHelper.HandleCommunicationError(
						ref noRetries, e, SessionInstance);
				}
				catch( SocketException e )
				{
					ReliableChannelHelper.HandleCommunicationError(
						ref noRetries, e, SessionInstance);
				}
				catch( Exception e )
				{
					Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
			}
			txColl.Commit();
}
		}
		/// <summary>
		/// Creates a GenericLineDevice Proxy object.
		/// </summary>
		/// <param name="strName">
		/// Name value to initialize the object
		/// </param>
		/// <param name="strUserText">
		/// UserText value to initialize the object
		/// </param>
		/// 
		public GenericLineDevice( string strName, string strUserText, ProxyArch.Session session )
		: base( session )
		{
using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
			int noRetries = 0;
			lock( LockObject )
			{	
			while( noRetries < SessionInstance.MaxNumberOfRetryAttempts )
			{
				try
				{
					if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref noRetries);
					}
					else
					{
						Int64 tempFolderOid = SessionInstance.GetTempFolder( ClientBizTypes.ObjectServerType.GenericLineDevice ).OID_Long;
						// The name and user text go into an object created in this session's
						// temporary folder.
						LoadData( Channel.CreateFromFolderWithNameUserText_Long( tempFolderOid, strName, strUserText ) );
						SessionInstance.IsServiceAlive = true;
				
						break;
					}
				}
				catch( CommunicationException e )
				{
					ReliableChannelHelper.HandleCommunicationError(
						ref noRetries, e, SessionInstance);
				}
				catch( SocketException e )
				{
					ReliableChannelHelper.HandleCommunicationError(
						ref noRetries, e, SessionInstance);
				}
				catch( Exception e )
				{
					Logger.DoLog("GenericLineDevice(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
			}
			txColl.Commit();
}
		}
		/// <summary>
		/// Creates a GenericLineDevice Proxy object.
		/// </summary>
		/// <param name="folder">
		/// Folder class with which to create the object in
		/// </param>
		/// <param name="strName">
		/// Name value to initialize the object
		/// </param>
		/// <param name="strUserText">
		/// UserText value to initialize the object
		/// </param>
		/// 
		public GenericLineDevice( ProxyBiz.Folder folder, string strName, string strUserText, ProxyArch.Session session )
		: base( session )
		{
using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
			int noRetries = 0;
			lock( LockObject )
			{	
			while( noRetries < SessionInstance.MaxNumberOfRetryAttempts )
			{
				try
				{
					if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref noRetries);
					}
					else
					{
						// All four inputs are used: the folder gives the parent OID, the strings
						// initialise the object, and the session picks the channel.
						LoadData( Channel.CreateFromFolderWithNameUserText_Long( folder.OID_Long, strName, strUserText ) );
						SessionInstance.IsServiceAlive = true;
				
						break;
					}
				}
				catch( CommunicationException e )
				{
					ReliableChannelHelper.HandleCommunicationError(
						ref noRetries, e, SessionInstance);
				}
				catch( SocketException e )
				{
					ReliableChannelHelper.HandleCommunicationError(
						ref noRetries, e, SessionInstance);
				}
				catch( Exception e )
				{
					Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
			}
			txColl.Commit();
}
		}
		/// <summary>
		/// Creates a GenericLineDevice Proxy object.
		/// </summary>
		/// <param name="folder">
		/// Folder class with which to create the object in
		/// </param>
		/// <param name="strName">
		/// Name value to initialize the object
		/// </param>
		/// 
		public GenericLineDevice( ProxyBiz.Folder folder, string strName, ProxyArch.Session session )
		: base( session )
		{
using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
			int noRetries = 0;
			lock( LockObject )
			{	
			while( noRetries < SessionInstance.MaxNumberOfRetryAttempts )
			{
				try
				{
					if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref noRetries);
					}
					else
					{
						// The name alone is applied while creating the object under the caller's
						// folder on the given session.
						LoadData( Channel.CreateFromFolderWithName_Long( folder.OID_Long, strName ) );
						SessionInstance.IsServiceAlive = true;
				
						break;
					}
				}
				catch( CommunicationException e )
				{
					ReliableChannelHelper.HandleCommunicationError(
						ref noRetries, e, SessionInstance);
				}
				catch( SocketException e )
				{
					ReliableChannelHelper.HandleCommunicationError(
						ref noRetries, e, SessionInstance);
				}
				catch( Exception e )
				{
					Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
			}
			txColl.Commit();
}
		}
		/// <summary>
		/// Wraps an existing server object by OID. No transaction is opened, because Load only
		/// reads.
		/// </summary>
		internal GenericLineDevice( long nOid, ProxyArch.Session session )
		: base( session )
		{
			Load( nOid );
		}
		/// <summary>
		/// Wraps an existing server object located by path instead of OID; the path is sent to the
		/// server unchanged.
		/// </summary>
		internal GenericLineDevice( string strPath, ProxyArch.Session session )
		: base( session )
		{
			Load( strPath );
		}		

        /// <summary>
        /// Creates a GenericLineDevice Proxy object.
        /// </summary>
        /// <param name="data">
        /// GenericLineDevice Data to initialize the object
        /// </param>
        /// 
        internal GenericLineDevice( ProxyData.GenericLineDevice data, ProxyArch.Session session )
        : base( session )
		{
            // The data has already been fetched, as in batch loading, so no server call is made;
            // LoadData alone fills the proxy.
            LoadData( data );
		}		
		
        /// <summary>
        /// Accepts base-typed data for callers that only hold a NamedObjectBase.
        /// </summary>
        internal GenericLineDevice( ProxyDataArch.NamedObjectBase data, ProxyArch.Session session )
        : base(session)
		{
		
            // The direct cast throws InvalidCastException when the data belongs to another type,
            // so callers must pass line-device data.
            LoadData((ProxyData.GenericLineDevice) data);
		}
		
		#endregion
		

		#region Static methods

		/// <summary>
        /// Batch loading of objects.
		/// </summary>
		/// <param name="idsOfObjects">List of Oids to load</param>
		/// <param name="session">The session on which to load the list.</param>
		/// <returns>Dictionary of loaded objects</returns>
		internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, ProxyArch.Session session)
		{
			// The result maps each requested OID to its proxy; cached proxies come first and
			// server-loaded ones are added after, so order of insertion does not follow the input
			// list.
			Dictionary<long, NamedObjectBase> returnDictionary = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);

			Dictionary<long, ProxyData.GenericLineDevice> batchData = null;

			// Check the object cache first to avoid any useless calls to the server
			foreach (long nOid in idsOfObjects)
			{
				// The as-cast yields null when the cache holds nothing for the OID or holds an
				// object of another type; either way that OID stays on the list for the server.
				GenericLineDevice cachGenericLineDevice = session.ObjectCache.GetServerObject(nOid) as GenericLineDevice;
				if (cachGenericLineDevice != null)
				{
					// If the same cached OID appears twice in the input list, the second Add
					// throws ArgumentException because the key already exists.
					returnDictionary.Add(nOid, cachGenericLineDevice);
				}
			}
			// Remove any alread cache objects from the batch loading list
			foreach (KeyValuePair<long, NamedObjectBase> kvPair in returnDictionary)
			{
				// The caller's own list is changed here. Example: input [5, 7, 9] with 7 cached
				// leaves [5, 9] in the list, and only those two are requested from the server.
				// List.Remove drops only the first occurrence of a key.
				idsOfObjects.Remove(kvPair.Key);
			}

			// Ask the server for the objects that were not found in the cache
			if (idsOfObjects.Count != 0)
			{		
			
			    // This static method has no SessionInstance, so the retry loop and liveness flags
			    // all use the session parameter.
			    int nNoRetries = 0;
				while (nNoRetries < session.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!session.IsServiceAlive && !session.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(session, ref nNoRetries);
						}
						else
						{
							// One LoadMultiple call fetches every remaining OID, which saves a
							// round trip per object; the channel is looked up for the given
							// session on each pass.
							batchData = SessionManager.GetChannel<ProxyContract.IGenericLineDevice>("IGenericLineDevice", session).LoadMultiple(idsOfObjects);
							session.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, session);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, session);
					}
					catch (Exception e)
					{
						Logger.DoLog("GenericLineDevice.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}

			// And wrap the Data objects with the Proxy
			if (batchData != null)
			{
				foreach (KeyValuePair<long, ProxyData.GenericLineDevice> kvPair in batchData)
				{
					// Entries whose data is null are skipped, so OIDs the server could not supply
					// are simply missing from the returned dictionary.
					if (kvPair.Value != null)
					{
						// The data constructor runs LoadData, which also registers the new proxy
						// in the session's object cache, so a later call finds it there.
						GenericLineDevice newGenericLineDevice = new GenericLineDevice(kvPair.Value, session);
						returnDictionary.Add(kvPair.Key, newGenericLineDevice);
					}
				}
			}
			// If every OID was cached, or the loop ended without a successful call, batchData
			// stays null and only the cached entries are returned.
			return returnDictionary;
		}
		#endregion
		

		#region Load
		
		/// <summary>
		/// Reads an existing object by OID and loads it into this proxy. No transaction is opened
		/// because nothing is written.
		/// </summary>
		private void Load( long nOid )
		{
			int nNoRetries = 0; 
			lock( LockObject )
			{	
				while( nNoRetries < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
						}
						else
						{
							// LoadNi_Long returns the full data record, and LoadData applies it
							// under the same lock this method already holds.
							LoadData( Channel.LoadNi_Long( nOid ) );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch( CommunicationException e )
					{
					    ReliableChannelHelper.HandleCommunicationError( ref nNoRetries, e, SessionInstance);
					}
					catch( SocketException e )
					{
					    ReliableChannelHelper.HandleCommunicationError( ref nNoRetries, e, SessionInstance);
					}
					catch( Exception e )
					{
						// The log text says int, although the parameter is a long OID.
						Logger.DoLog("GenericLineDevice.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}	
				}
			}
		}		
		/// <summary>
		/// The same retry pattern as the OID loader, but the object is looked up by its path.
		/// </summary>
		private void Load( string strPath )
		{
			int nNoRetries = 0; 
			lock( LockObject )
			{	
				while( nNoRetries < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
						}
						else
						{
							// The path string goes to the server unchanged; resolving it is left
							// to the service.
							LoadData( Channel.LoadNi( strPath ) );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch( CommunicationException e )
					{
					    ReliableChannelHelper.HandleCommunicationError( ref nNoRetries, e, SessionInstance);
					}
					catch( SocketException e )
					{
					    ReliableChannelHelper.HandleCommunicationError( ref nNoRetries, e, SessionInstance);
					}
					catch( Exception e )
					{
						Logger.DoLog("GenericLineDevice.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}	
				}
			}
		}	
		#endregion

		
		#region LoadData
		
		/// <summary>
		/// Entry point for base-class code that only holds ObjectBase data. Data of any other type
		/// makes the as-cast return null, and the call then does nothing without an error.
		/// </summary>
		internal override void LoadDataFromBase( ProxyDataArch.ObjectBase data )
		{
			ProxyData.GenericLineDevice genericLineDeviceData = data as ProxyData.GenericLineDevice;
			if( genericLineDeviceData != null )
				LoadData( genericLineDeviceData );
		}
	
		/// <summary>
		/// Copies a data record into this proxy. On the first call it builds the four collection
		/// proxies; on later calls it reconciles them entry by entry so existing proxy instances
		/// survive a reload. Every caller in this class runs it under LockObject, and it takes the
		/// lock again itself.
		/// </summary>
		internal void LoadData( ProxyData.GenericLineDevice data )
		{			
            lock (LockObject)
            {
				// Logging happens before the resource check below, so the log shows every load
				// attempt, including those that are then skipped.
				Logger.DoLog("Loading GenericLineDevice with OID: {0}", data.OID_Long);

                // A resource object that has loaded once is never refreshed, so data passed to it
                // later is ignored.
                if (IsLoaded && IsResourceObject)
                    return;

                // Clearing IsLoaded first means an exception anywhere below leaves the object
                // marked as not loaded, because it is set true again only as the last step.
                IsLoaded = false;

                // A negative OID that the session has already mapped is swapped for the mapped
                // value. Example: data.OID_Long = -3 with MapOids[-3] = 1200 makes the data object
                // itself carry 1200 before SetOid. A negative OID with no mapping is kept as is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Not all Object Ids are mapped to real ids yet, so substitute the id from the dictionary
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // SetOid must come before the cache registration so that the object is cached
                // under the final, possibly remapped, OID.
                SetOid(data.OID_Long);
                base.LoadData(data);
	            // Registering here, before the collections are built, lets the collection helpers
	            // below look this object up from the cache while they work.
	            SessionInstance.ObjectCache.AddNamedObject( OID_Long, this );
				
				
				// The scalar fields are overwritten directly, without the version handling that
				// notifications use.
				_fieldIPAddress = data.IPAddress;
				_fieldSoftwareVersion = data.SoftwareVersion;
				// The enum arrives as an int and is cast without a range check, so a value outside
				// the defined members is stored as it is.
				_fieldDeviceType = ( ProxyBizTypes.GenericLineDeviceType )((int)data.DeviceType_Int); 
				_fieldSizeX = data.SizeX;
				_fieldSizeY = data.SizeY;
				_fieldSizeZ = data.SizeZ;
				_fieldOffsetZeroPointX = data.OffsetZeroPointX;
				_fieldOffsetZeroPointY = data.OffsetZeroPointY;
				_fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
				_fieldColor = data.Color;
				_fieldDeviceManufacturer = data.DeviceManufacturer;
				_fieldEquipmentId = data.EquipmentId;
				_fieldIPName = data.IPName;
				
                // A null field means this is the first load, and the proxy is built from scratch;
                // otherwise the branch below reconciles the existing proxy with the new data.
                if (_fieldComments == null)
                {
                    // The one-element keyParameters list is passed unchanged to the
                    // DictionaryProxy constructor.
                    List<bool> keyParameters = new List<bool>();
            		keyParameters.Add( false );
					// Resource objects get a proxy with no association id and no event handlers,
					// so edits to their Comments are never forwarded to the server by this class.
					// Other objects subscribe the three handlers that call the channel.
					if( IsResourceObject )
					{
						_fieldComments = new DictionaryProxy<int,string>(SessionInstance, this, false, keyParameters);
					}
					else
					{
						_fieldComments = new DictionaryProxy<int,string>(SessionInstance, this, ClientBizTypes.AssociationId.GenericLineDevice_m_spComments, false, keyParameters);
						_fieldComments.DictionaryAdding +=new DictionaryChangeEvent(OnCommentsAdding);
						_fieldComments.DictionaryRemoving +=new DictionaryChangeEvent(OnCommentsRemoving);
						_fieldComments.DictionaryClearing +=new DictionaryChangeEvent(OnCommentsClearing);
					}
					if( data.Comments_CR_Long != null )
					{
						// Each server entry maps an int key to a pair of per-entry record OID and
						// text; AddInternal stores all three so later reloads can match on key and
						// record OID.
						foreach( KeyValuePair<int, KeyValuePair< long, string > > kvp in data.Comments_CR_Long )
						{			
							int m_oidKey = kvp.Key;
							long collectionItemOID = kvp.Value.Key;
							string item = kvp.Value.Value;
					        _fieldComments.AddInternal(m_oidKey, item, collectionItemOID);
						}				
					}
				}
				else
				{
					if ( data.Comments_CR_Long != null )
					{
						// The helper supplies the candidate keys to drop, taken against the
						// incoming data; the loop below may take keys off this list again.
						List<int> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<string,int, string,int>(ref _fieldComments, data.Comments_CR_Long );
						foreach( KeyValuePair<int, KeyValuePair< long, string > > kvp in data.Comments_CR_Long )
						{			
							int m_oidKey = kvp.Key;
							long collectionItemOID = kvp.Value.Key;
							string item = kvp.Value.Value;							
							// An entry whose key and record OID already match is kept untouched.
							// Example: local key 2 with record 50, server key 2 with record 61:
							// key 2 is removed, re-added with record 61 and taken off the removal
							// list, so the final loop does not delete the new entry.
							if (!_fieldComments.ContainsCollectionRecord(m_oidKey, collectionItemOID))
                            {
								if (_fieldComments.ContainsKey(m_oidKey))
                                {
                                    _fieldComments.RemoveInternal(m_oidKey);
                                    itemsToBeRemoved.Remove(m_oidKey);
                                }
						        _fieldComments.AddInternal(m_oidKey, item, collectionItemOID);
                            }
						}

                        // Removal runs only after all adds, so a key dropped here is one the
                        // server data no longer supplies a record for.
                        foreach (int itemToRemove in itemsToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(itemToRemove);
                        }
						
					}
					else
						_fieldComments.ClearInternal();
				}
				
                // ExternalLinks is an ordered list, so it is reconciled by position rather than by
                // key.
                if (_fieldExternalLinks == null)
                {
					
					if( IsResourceObject )
					{
						// As with Comments, a resource object's list gets no association id and no
						// handlers.
						_fieldExternalLinks = new ListProxy< ExternalLink >(SessionInstance, this, false, false);
					}
					else
					{
						_fieldExternalLinks = new ListProxy< ExternalLink >(SessionInstance, this, ClientBizTypes.AssociationId.GenericLineDevice_m_spExternalLinks, false, false);
						// Non-resource lists also forward Swap and Move, because positions matter
						// for an ordered list.
						_fieldExternalLinks.ListAdding +=new ListChangeEvent(OnExternalLinksAdding);
						_fieldExternalLinks.ListRemoving +=new ListChangeEvent(OnExternalLinksRemoving);
						_fieldExternalLinks.ListClearing +=new ListChangeEvent(OnExternalLinksClearing);
						_fieldExternalLinks.ListSwapping +=new ListChangeEvent(OnExternalLinksSwapping);
						_fieldExternalLinks.ListMoving +=new ListChangeEvent(OnExternalLinksMoving);
					}
					
					
					if (data.ExternalLinks!=null)
					{
						foreach( ProxyData.ExternalLink item in data.ExternalLinks )
						{
							// GetOrCreateNonserver supplies the ExternalLink proxy for each data
							// item, bound to this list and association; items are appended in
							// server order.
							ExternalLink newCollectionObject = ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.ExternalLink, ExternalLink>( SessionInstance, item, _fieldExternalLinks, ClientBizTypes.AssociationId.GenericLineDevice_m_spExternalLinks, false );
							_fieldExternalLinks.AddInternal( newCollectionObject );
						}
						
					}
				}
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        // The helper maps positions in the incoming data to existing proxies that
                        // can be reused. The int index i is widened to long when looking them up.
                        Dictionary<long, ExternalLink> indexesAndExternalLinks = CollectionHelper.GetNewIndexesAndObjects<ProxyData.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                        List<ExternalLink> itemsToAdd = new List<ExternalLink>(data.ExternalLinks.Count);
                        int i = 0;
                        foreach (ProxyData.ExternalLink item in data.ExternalLinks)
                        {
                            ExternalLink itemToAdd = null;
                            if (indexesAndExternalLinks.ContainsKey(i))
                            {
                                itemToAdd = indexesAndExternalLinks[i];
                                // A reused proxy is refreshed in place with the new data, so
                                // references held elsewhere stay valid.
                                itemToAdd.LoadData(item);

                            }
                            else
                            {
                                // Positions with no reusable proxy get one from
                                // GetOrCreateNonserver.
                                itemToAdd = ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, ClientBizTypes.AssociationId.GenericLineDevice_m_spExternalLinks, false);
                            }
                            itemsToAdd.Add(itemToAdd);
                            i++;
                        }
                        // The whole ordered list is handed over at once, so after the sync the
                        // local list matches the server's order and length. Example: three server
                        // items with one reusable proxy at index 1 give a list of [new, reused,
                        // new].
                        _fieldExternalLinks.SyncInternal(itemsToAdd);
                    }
                    else
                        _fieldExternalLinks.ClearInternal();
                }
				
                // DrawPoints maps int keys to point sub-objects and follows the same
                // build-or-reconcile scheme as Comments.
                if (_fieldDrawPoints == null)
                {
                    List<bool> keyParameters = new List<bool>();
            		keyParameters.Add( false );
					if( IsResourceObject )
					{
						_fieldDrawPoints = new DictionaryProxy<int,Point3d>(SessionInstance, this, false, keyParameters);
					}
					else
					{
						_fieldDrawPoints = new DictionaryProxy<int,Point3d>(SessionInstance, this, ClientBizTypes.AssociationId.GenericLineDevice_m_spDrawPoints, false, keyParameters);
						_fieldDrawPoints.DictionaryAdding +=new DictionaryChangeEvent(OnDrawPointsAdding);
						_fieldDrawPoints.DictionaryRemoving +=new DictionaryChangeEvent(OnDrawPointsRemoving);
						_fieldDrawPoints.DictionaryClearing +=new DictionaryChangeEvent(OnDrawPointsClearing);
					}
					if( data.DrawPoints != null )
					{
						foreach( KeyValuePair<int, ProxyData.Point3d > kvp in data.DrawPoints )
						{			
							int m_oidKey = kvp.Key;
							ProxyData.Point3d item = kvp.Value;
					        // Each point proxy is obtained through GetOrCreateNonserver, bound to
					        // the DrawPoints collection and its association id.
					        Point3d newItem = ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Point3d, Point3d>( SessionInstance, item, _fieldDrawPoints, ClientBizTypes.AssociationId.GenericLineDevice_m_spDrawPoints, false );
							_fieldDrawPoints.AddInternal(m_oidKey, newItem);
						}				
					}
				}
                else
                {                             				
					if ( data.DrawPoints != null )
					{
						Dictionary<int,ProxyData.Point3d> itemsToBeAdded;
						// The helper returns the entries to drop and, through itemsToBeAdded, the
						// entries that must be replaced or added.
						Dictionary<int,Point3d> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<int, Point3d, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d >(_fieldDrawPoints, data.DrawPoints, out itemsToBeAdded);
						foreach( KeyValuePair<int, ProxyData.Point3d > kvp in data.DrawPoints )
						{			
							int m_oidKey = kvp.Key;
							ProxyData.Point3d item = kvp.Value;
					        // A point proxy is obtained for every incoming entry, even one that is
					        // then left out because its key is already present.
					        Point3d newItem = ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Point3d, Point3d>( SessionInstance, item, _fieldDrawPoints, ClientBizTypes.AssociationId.GenericLineDevice_m_spDrawPoints, false );
							// A new key is added at once. An existing key is replaced only when
							// the helper listed it in itemsToBeAdded; otherwise the current entry
							// stays.
							if( !_fieldDrawPoints.ContainsKey(m_oidKey) )
							{
								_fieldDrawPoints.AddInternal(m_oidKey, newItem);
							}
							else
							{
								if (itemsToBeAdded.ContainsKey(m_oidKey))
								{
									_fieldDrawPoints.RemoveInternal(m_oidKey);
									_fieldDrawPoints.AddInternal(m_oidKey, newItem);										
								}
							}
						}
                        // Keys the helper marked for removal are dropped after the add loop.
                        foreach (KeyValuePair<int, Point3d> itemToRemove in itemsToBeRemoved)
                        {
                            _fieldDrawPoints.RemoveInternal(itemToRemove.Key);
                        }

                        // Each removed non-null point is then passed to SetParent with this
                        // collection and added back into the server object's sub-object cache.
                        // This second pass runs only after every removal has finished.
                        foreach (KeyValuePair<int, Point3d> itemToRemove in itemsToBeRemoved)
                        {
                        	if (itemToRemove.Value != null)
                            {
								itemToRemove.Value.SetParent( _fieldDrawPoints ,false, true );
								itemToRemove.Value.AddToServerObjectSubObjectCache( _fieldDrawPoints );								
                            }
                        }
						
					}
					else
						_fieldDrawPoints.ClearInternal();
                }
				
                // CustomProperties uses string keys but otherwise repeats the DrawPoints scheme:
                // build on first load, reconcile on later loads.
                if (_fieldCustomProperties == null)
                {
                    List<bool> keyParameters = new List<bool>();
            		keyParameters.Add( false );
					if( IsResourceObject )
					{
						_fieldCustomProperties = new DictionaryProxy<string,CustomDataExtension>(SessionInstance, this, false, keyParameters);
					}
					else
					{
						_fieldCustomProperties = new DictionaryProxy<string,CustomDataExtension>(SessionInstance, this, ClientBizTypes.AssociationId.GenericLineDevice_m_spCustomProperties, false, keyParameters);
						_fieldCustomProperties.DictionaryAdding +=new DictionaryChangeEvent(OnCustomPropertiesAdding);
						_fieldCustomProperties.DictionaryRemoving +=new DictionaryChangeEvent(OnCustomPropertiesRemoving);
						_fieldCustomProperties.DictionaryClearing +=new DictionaryChangeEvent(OnCustomPropertiesClearing);
					}
					if( data.CustomProperties != null )
					{
						foreach( KeyValuePair<string, ProxyData.CustomDataExtension > kvp in data.CustomProperties )
						{			
							string m_oidKey = kvp.Key;
							ProxyData.CustomDataExtension item = kvp.Value;
					        CustomDataExtension newItem = ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.CustomDataExtension, CustomDataExtension>( SessionInstance, item, _fieldCustomProperties, ClientBizTypes.AssociationId.GenericLineDevice_m_spCustomProperties, false );
							_fieldCustomProperties.AddInternal(m_oidKey, newItem);
						}				
					}
				}
                else
                {                             				
					if ( data.CustomProperties != null )
					{
						Dictionary<string,ProxyData.CustomDataExtension> itemsToBeAdded;
						// The returned set holds entries to remove, and the out dictionary names
						// keys whose values must be replaced or added.
						Dictionary<string,CustomDataExtension> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<string, CustomDataExtension, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension >(_fieldCustomProperties, data.CustomProperties, out itemsToBeAdded);
						foreach( KeyValuePair<string, ProxyData.CustomDataExtension > kvp in data.CustomProperties )
						{			
							string m_oidKey = kvp.Key;
							ProxyData.CustomDataExtension item = kvp.Value;
					        CustomDataExtension newItem = ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.CustomDataExtension, CustomDataExtension>( SessionInstance, item, _fieldCustomProperties, ClientBizTypes.AssociationId.GenericLineDevice_m_spCustomProperties, false );
							// Existing keys are swapped for the fresh extension only when
							// itemsToBeAdded lists them; otherwise the current value stays.
							if( !_fieldCustomProperties.ContainsKey(m_oidKey) )
							{
								_fieldCustomProperties.AddInternal(m_oidKey, newItem);
							}
							else
							{
								if (itemsToBeAdded.ContainsKey(m_oidKey))
								{
									_fieldCustomProperties.RemoveInternal(m_oidKey);
									_fieldCustomProperties.AddInternal(m_oidKey, newItem);										
								}
							}
						}
                        foreach (KeyValuePair<string, CustomDataExtension> itemToRemove in itemsToBeRemoved)
                        {
                            _fieldCustomProperties.RemoveInternal(itemToRemove.Key);
                        }

                        // Removed extensions that are not null get SetParent and are put back into
                        // the sub-object cache, in the same way as removed points.
                        foreach (KeyValuePair<string, CustomDataExtension> itemToRemove in itemsToBeRemoved)
                        {
                        	if (itemToRemove.Value != null)
                            {
								itemToRemove.Value.SetParent( _fieldCustomProperties ,false, true );
								itemToRemove.Value.AddToServerObjectSubObjectCache( _fieldCustomProperties );								
                            }
                        }
						
					}
					else
						_fieldCustomProperties.ClearInternal();
                }
                // The object type is stamped after every field and collection is loaded.
                UpdateObjectType(ClientBizTypes.ObjectType.GenericLineDevice);
				// The completion hook receives the original data object, including any remapped
				// OID.
				OnLoadDataComplete(data);      

				// Set last, so IsLoaded is true only when every step above has finished without an
				// exception.
				IsLoaded = true;
			}
		}
		#endregion		
			

        #region ReloadInitialize

        /// <summary>
        /// Reloads from the server with one attempt: there is no retry loop and no liveness check,
        /// and any failure is logged and rethrown.
        /// </summary>
        internal override void ReloadInitialize()
        {										
            try
            {
				lock( LockObject )
				{	
			    // The current OID_Long selects the record, so this works only after an OID has
			    // been assigned.
			    ProxyData.GenericLineDevice dataInstance = Channel.LoadNi_Long( OID_Long );
	            LoadData( dataInstance );
				 // A successful call marks the session alive, just as the retrying paths do.
				 SessionInstance.IsServiceAlive = true;
				}
			}
            catch (Exception e)
			{
				Logger.DoLog("GenericLineDevice.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}	
		}

		/// <summary>
        ///     Reload will update the object's data with information from the database.
		/// </summary>
		///
        public override void Reload()
		{
			// Public reload with the full retry pattern; a resource object that is already loaded
			// still ends as a no-op inside LoadData.
			int nNoRetries = 0; 
			lock( LockObject )
			{	
				while( nNoRetries < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
						}
						else
						{
							// The fresh data goes through LoadData, which reconciles the
							// collections instead of replacing them, so handlers and proxy
							// instances already in use are kept.
							ProxyData.GenericLineDevice dataInstance = Channel.LoadNi_Long( OID_Long );
							LoadData( dataInstance );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch( CommunicationException e )
					{
					    ReliableChannelHelper.HandleCommunicationError( ref nNoRetries, e, SessionInstance);
					}
					catch( SocketException e )
					{
					    ReliableChannelHelper.HandleCommunicationError( ref nNoRetries, e, SessionInstance);
					}
					catch( Exception e )
					{
						Logger.DoLog("GenericLineDevice.Reload(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}	
				}
			}
		}
		#endregion			
        

		#region Events

		#region On Collection Added, Removed, etc Events
		/// <summary>
		/// Handler the Comments proxy raises when an entry is added. It forwards the key and text
		/// to the server and returns the long the channel gives back; the other handlers here
		/// return -1. The casts throw InvalidCastException when the key is not an int or the value
		/// is not a string.
		/// </summary>
		private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            long returnInt = -1;
			using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The service call runs under LockObject, and the transaction commits after
                    // the lock is released.
                    returnInt = Channel.CommentsAdd2_Long(OID_Long, (int) args.Key, (string) args.Value);
                }
                txColl.Commit();
            }
            return returnInt;
		}
		/// <summary>
		/// Only the key is sent; the server removes that comment entry from this object.
		/// </summary>
		private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            long returnInt = -1;
			using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    Channel.CommentsRemove_Long(OID_Long, (int) args.Key);
                }
                txColl.Commit();
            }
            return returnInt;           
		}

		/// <summary>
		/// Clears every comment on the server with one call keyed by this object's OID.
		/// </summary>
		private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            long returnInt = -1;
			using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    Channel.CommentsClear_Long(OID_Long);
                }
                txColl.Commit();
            }
            return returnInt;
        }        
		/// <summary>
		/// Before forwarding an added link, the item is checked for belonging to a compatible
		/// session; that check runs outside the lock.
		/// </summary>
		private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            long returnInt = -1;
			using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
            {
				ValidateObjectSessionInstances( args.Item );
                lock (LockObject)
                {
                    // The server is told the link's OID, so the link must already exist as an
                    // object with an OID.
                    Channel.ExternalLinksAdd_Long(OID_Long, ((ExternalLink) args.Item).OID_Long);
                }
                txColl.Commit();
            }
            return returnInt;
		}
		private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            long returnInt = -1;
			using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The server receives the item's position rather than its OID, and that
                    // position is read from the local list at the moment the handler runs.
                    Channel.ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink) args.Item));
                }
                txColl.Commit();
            }
            return returnInt;           
		}

		private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            long returnInt = -1;
			using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // One call clears every link on the server for this object.
                    Channel.ExternalLinksClear_Long(OID_Long);
                }
                txColl.Commit();
            }
            return returnInt;
        }
		private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            long returnInt = -1;
			using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Value1 and Value2 are the two positions to exchange, passed through
                    // unchanged.
                    Channel.ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                }
                txColl.Commit();
            }
            return returnInt;
		}
		private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            long returnInt = -1;
			using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Value1 and Value2 are passed unchanged to the move call, just as they are
                    // for a swap.
                    Channel.ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                }
                txColl.Commit();
            }
            return returnInt;
        }
		private long OnDrawPointsAdding(object sender, DictionaryChangeArgs args)
        {
            long returnInt = -1;
			using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
            {
				// The point value is checked against the session before its OID is sent to the
				// server.
				ValidateObjectSessionInstances( args.Value );
                lock (LockObject)
                {
                    // The key is cast to int and the value to a point, and the point's OID is what
                    // the server stores under that key.
                    Channel.DrawPointsAdd_Long(OID_Long, (int) args.Key, ((Point3d) args.Value).OID_Long);
                }
                txColl.Commit();
            }
            return returnInt;
		}
		private long OnDrawPointsRemoving(object sender, DictionaryChangeArgs args)
        {
            long returnInt = -1;
			using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Removal is by key alone.
                    Channel.DrawPointsRemove_Long(OID_Long, (int) args.Key);
                }
                txColl.Commit();
            }
            return returnInt;           
		}

		private long OnDrawPointsClearing(object sender, DictionaryChangeArgs args)
        {
            long returnInt = -1;
			using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Clears all draw points on the server for this object.
                    Channel.DrawPointsClear_Long(OID_Long);
                }
                txColl.Commit();
            }
            return returnInt;
        }  
		private long OnCustomPropertiesAdding(object sender, DictionaryChangeArgs args)
        {
            long returnInt = -1;
			using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
            {
				// A custom property's value is validated against the session before the add is
				// forwarded.
				ValidateObjectSessionInstances( args.Value );
                lock (LockObject)
                {
                    // The string key and the extension's OID are sent; a key of another type makes
                    // the cast throw.
                    Channel.CustomPropertiesAdd_Long(OID_Long, (string) args.Key, ((CustomDataExtension) args.Value).OID_Long);
                }
                txColl.Commit();
            }
            return returnInt;
		}
		private long OnCustomPropertiesRemoving(object sender, DictionaryChangeArgs args)
        {
            long returnInt = -1;
			using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Removal is by string key.
                    Channel.CustomPropertiesRemove_Long(OID_Long, (string) args.Key);
                }
                txColl.Commit();
            }
            return returnInt;           
		}

		private long OnCustomPropertiesClearing(object sender, DictionaryChangeArgs args)
        {
            long returnInt = -1;
			using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Clears every custom property on the server for this object.
                    Channel.CustomPropertiesClear_Long(OID_Long);
                }
                txColl.Commit();
            }
            return returnInt;
        }        
		#endregion

		#endregion

		#region Collections
		
		#region Comments
				
		/// <summary>
				/// Comments
		/// </summary>
		[Documentation("Comments")]
		[TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ClientBizTypes.ObjectStereotype.Int, ClientBizTypes.PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ClientBizTypes.ObjectStereotype.String, ClientBizTypes.PropertyId.CommentCollection_Token2)]
		[PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection )]
		public DictionaryProxy<int,string> Comments
		{
			// Returns the proxy LoadData built, which is null until the first load. Changes made
			// through it reach the server through the event handlers above, unless this is a
			// resource object.
			get
			{
				return _fieldComments;
			}
		}
		#endregion		
		
		#region ExternalLinks
				
		/// <summary>
				/// List of external links to docuemnts
		/// </summary>
		[Documentation("Collection which contains references to external documents.")]
		[TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ClientBizTypes.ObjectStereotype.Object, ClientBizTypes.PropertyId.ExternalLinkCollection_Token1)]
		[PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection )]
		public ListProxy< ExternalLink > ExternalLinks
		{
			get
			{
				// The list proxy is returned itself, not a copy, so callers see later
				// reconciliation and notification updates in place.
				return _fieldExternalLinks;
			}
		}
		#endregion		
		
		#region DrawPoints
				
		/// <summary>
				/// Specifies a list of points to display for
		/// this device in SIPLACE Pro Desk.
		/// </summary>
		[Documentation("Additional drawing points to display referenced object in SIPLACE Pro Desk.")]
		[TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ClientBizTypes.ObjectStereotype.Int, ClientBizTypes.PropertyId.DrawPointCollection_Token1)]
		[CollectionType("Point3d", CollectionTypeAttribute.PartType.Key, 1, ClientBizTypes.ObjectStereotype.Object, ClientBizTypes.PropertyId.DrawPointCollection_Token2)]
		[PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection )]
		public DictionaryProxy<int,Point3d> DrawPoints
		{
			get
			{
				// The same DictionaryProxy instance lives across reloads, because LoadData
				// reconciles it instead of replacing it.
				return _fieldDrawPoints;
			}
		}
		#endregion		
		
		#region CustomProperties
				
		/// <summary>
				/// List of key value pairs string to string
		/// to store custom data.
		/// </summary>
		[Documentation("A list of key value pairs string to string to store custom data.")]
		[TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ClientBizTypes.ObjectStereotype.String, ClientBizTypes.PropertyId.CustomDataExtensionCollection_Token1)]
		[CollectionType("CustomDataExtension", CollectionTypeAttribute.PartType.Key, 1, ClientBizTypes.ObjectStereotype.Object, ClientBizTypes.PropertyId.CustomDataExtensionCollection_Token2)]
		[PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection )]
		public DictionaryProxy<string,CustomDataExtension> CustomProperties
		{
			get
			{
				// Returns the live dictionary proxy; it is null before LoadData has run.
				return _fieldCustomProperties;
			}
		}
		#endregion		
		#endregion		
		
		#region Attribute Properties		
		#region IPAddress
		/// <summary>
		/// For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a printer computer's IP address.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a printer computer's IP address.")]
		[Model(true)]
		[PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public int IPAddress
		{
			get
			{
				return _fieldIPAddress;
			}
			// Setting the current value returns before any server call or transaction. Otherwise
			// the order is server first, then the rollback record with the old value, then the
			// field, so a failed call leaves neither the field nor a rollback entry changed.
			set
			{
				// If the objects are the same, we ignore the setting
				if( _fieldIPAddress.Equals ( value ) )
					return;
				using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock (LockObject)
				{
					while (nNoRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								Channel.set_IPAddress_Long(OID_Long, value);						
								// The value being replaced is recorded under this property's id;
								// IUndo.Undo later swaps it back in.
								RollbackManager.Set( _fieldIPAddress, ClientBizTypes.PropertyId.GenericLineDevice_IPAddress, this );
								_fieldIPAddress = value;
						 		SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:int IPAddress: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				txColl.Commit();
}
			}
		}
		#endregion
		#region SoftwareVersion
		/// <summary>
		/// Software version of printer or generic line device connected.
		/// </summary>
		[RangeValue(50)]
		[DefaultValue("")]
		[Documentation("Software version which is installed on the printer.")]
		[Model(true)]
		[PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public string SoftwareVersion
		{
			get
			{
				return _fieldSoftwareVersion;
			}
			// string.Equals is called on the current field: re-sending the same text returns
			// early, while a null value is never equal to a non-null field and so is sent to the
			// server.
			set
			{
				// If the objects are the same, we ignore the setting
				if( _fieldSoftwareVersion.Equals ( value ) )
					return;
				using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock (LockObject)
				{
					while (nNoRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								// The server receives the new version text, and only after that
								// call succeeds are the rollback record and local field updated.
								Channel.set_SoftwareVersion_Long(OID_Long, value);						
								RollbackManager.Set(_fieldSoftwareVersion, ClientBizTypes.PropertyId.GenericLineDevice_SoftwareVersion, this );
								_fieldSoftwareVersion = value;
						 		SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:string SoftwareVersion: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				txColl.Commit();
}
			}
		}
		#endregion
		#region DeviceType
		/// <summary>
		/// Generic Line Device type.
		/// </summary>
		[DefaultValue(ProxyBizTypes.GenericLineDeviceType.Undefined)]
		[Documentation("Specifies the type of the device")]
		[Model(true)]
		[PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public ProxyBizTypes.GenericLineDeviceType DeviceType
		{
			get
			{
				return _fieldDeviceType;
			}
			// Enum equality skips the call when the type does not change.
			set
			{
				// If the objects are the same, we ignore the setting
				if( _fieldDeviceType.Equals ( value ) )
					return;
				using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock (LockObject)
				{
					while (nNoRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								// The enum travels to the server as its int value, the same form
								// that LoadData and notifications convert back from.
								Channel.set_DeviceType_Int_Long(OID_Long, (int)value);						
								RollbackManager.Set( _fieldDeviceType, ClientBizTypes.PropertyId.GenericLineDevice_DeviceType, this );
								_fieldDeviceType = value;
						 		SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:ProxyBizTypes.GenericLineDeviceType DeviceType: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				txColl.Commit();
}
			}
		}
		#endregion
		#region DeviceTypeName
		/// <summary>
		/// Get the enumerated device type name based on the property 'DeviceType'.
		/// </summary>
		[Model(false)]
		public string DeviceTypeName
		{
			// The name is computed by the server on every read and is never stored locally. With
			// no session the getter returns null without a call, and if the loop ends without a
			// successful call it also returns null.
			get
			{				
				string deviceTypeName = null;
				int nNoRetries = 0;
				// The if guards the whole lock block, so a null SessionInstance skips both the
				// lock and the retry loop.
				if ( SessionInstance != null ) lock ( LockObject )
				{
					while ( nNoRetries < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								deviceTypeName = Channel.get_DeviceTypeName_Long( OID_Long );
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:string DeviceTypeName: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				return deviceTypeName;
			}
		}
		#endregion
		#region SizeX
		/// <summary>
		/// Extent of object in mm's along the X axis.
		/// </summary>
		[RangeValue(0, 10000)]
		[DefaultValue(1000)]
		[Documentation("X dimension of an object (in mm's).")]
		[Model(true)]
		[PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public double SizeX
		{
			get
			{
				return _fieldSizeX;
			}
			// double.Equals treats two NaN values as equal, so setting NaN twice in a row sends
			// only the first. The value goes to the server unchecked; the RangeValue attribute is
			// not checked in this setter.
			set
			{
				// If the objects are the same, we ignore the setting
				if( _fieldSizeX.Equals ( value ) )
					return;
				using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock (LockObject)
				{
					while (nNoRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								Channel.set_SizeX_Long(OID_Long, value);						
								// The old size is recorded only after the server accepted the new
								// one, so undo data always matches a value the server really held.
								RollbackManager.Set( _fieldSizeX, ClientBizTypes.PropertyId.GenericLineDevice_SizeX, this );
								_fieldSizeX = value;
						 		SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:double SizeX: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				txColl.Commit();
}
			}
		}
		#endregion
		#region SizeY
		/// <summary>
		/// Extent of object in mm's along the Y axis.
		/// </summary>
		[RangeValue(0, 10000)]
		[DefaultValue(1000)]
		[Documentation("Y dimension (e.g., width) of an object (in mm's).")]
		[Model(true)]
		[PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public double SizeY
		{
			get
			{
				return _fieldSizeY;
			}
			// The same pattern as SizeX: skip on an equal value, otherwise server call, rollback
			// record, then field.
			set
			{
				// If the objects are the same, we ignore the setting
				if( _fieldSizeY.Equals ( value ) )
					return;
				using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock (LockObject)
				{
					while (nNoRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								Channel.set_SizeY_Long(OID_Long, value);						
								RollbackManager.Set( _fieldSizeY, ClientBizTypes.PropertyId.GenericLineDevice_SizeY, this );
								_fieldSizeY = value;
						 		SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:double SizeY: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				txColl.Commit();
}
			}
		}
		#endregion
		#region SizeZ
		/// <summary>
		/// Extent of object in mm's along the Z axis.
		/// </summary>
		[RangeValue(0, 10000)]
		[DefaultValue(1000)]
		[Documentation("Read only. Z dimensions (height) of an object.")]
		[Model(true)]
		[PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public double SizeZ
		{
			get
			{
				return _fieldSizeZ;
			}
			// Despite the documentation calling it read only, this setter writes to the server
			// like the other sizes.
			set
			{
				// If the objects are the same, we ignore the setting
				if( _fieldSizeZ.Equals ( value ) )
					return;
				using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock (LockObject)
				{
					while (nNoRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								Channel.set_SizeZ_Long(OID_Long, value);						
								RollbackManager.Set( _fieldSizeZ, ClientBizTypes.PropertyId.GenericLineDevice_SizeZ, this );
								_fieldSizeZ = value;
						 		SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:double SizeZ: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				txColl.Commit();
}
			}
		}
		#endregion
		#region OffsetZeroPointX
		/// <summary>
		/// X Offset vector from object's origin to 0 point of current position.  For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle and ITrayReserveType only.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
		[Model(true)]
		[PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public double OffsetZeroPointX
		{
			get
			{
				return _fieldOffsetZeroPointX;
			}
			// The offset follows the stored-property pattern; SetOffsetZeroPoint further down
			// writes all three axes in one call instead.
			set
			{
				// If the objects are the same, we ignore the setting
				if( _fieldOffsetZeroPointX.Equals ( value ) )
					return;
				using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock (LockObject)
				{
					while (nNoRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								Channel.set_OffsetZeroPointX_Long(OID_Long, value);						
								RollbackManager.Set( _fieldOffsetZeroPointX, ClientBizTypes.PropertyId.GenericLineDevice_OffsetZeroPointX, this );
								_fieldOffsetZeroPointX = value;
						 		SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:double OffsetZeroPointX: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				txColl.Commit();
}
			}
		}
		#endregion
		#region OffsetZeroPointY
		/// <summary>
		/// Y Offset vector from object's origin to 0 point of current position.  For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle and ITrayReserveType only.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
		[Model(true)]
		[PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public double OffsetZeroPointY
		{
			get
			{
				return _fieldOffsetZeroPointY;
			}
			// Only the Y offset is sent; the X and Z fields are left unchanged.
			set
			{
				// If the objects are the same, we ignore the setting
				if( _fieldOffsetZeroPointY.Equals ( value ) )
					return;
				using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock (LockObject)
				{
					while (nNoRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								Channel.set_OffsetZeroPointY_Long(OID_Long, value);						
								RollbackManager.Set( _fieldOffsetZeroPointY, ClientBizTypes.PropertyId.GenericLineDevice_OffsetZeroPointY, this );
								_fieldOffsetZeroPointY = value;
						 		SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:double OffsetZeroPointY: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				txColl.Commit();
}
			}
		}
		#endregion
		#region OffsetZeroPointZ
		/// <summary>
		/// Z Offset vector from object's origin to 0 point of current position.  For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
		[Model(true)]
		[PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public double OffsetZeroPointZ
		{
			get
			{
				return _fieldOffsetZeroPointZ;
			}
			// The Z offset uses the same compare, write, record and assign order as the other
			// offsets.
			set
			{
				// If the objects are the same, we ignore the setting
				if( _fieldOffsetZeroPointZ.Equals ( value ) )
					return;
				using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock (LockObject)
				{
					while (nNoRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								Channel.set_OffsetZeroPointZ_Long(OID_Long, value);						
								RollbackManager.Set( _fieldOffsetZeroPointZ, ClientBizTypes.PropertyId.GenericLineDevice_OffsetZeroPointZ, this );
								_fieldOffsetZeroPointZ = value;
						 		SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:double OffsetZeroPointZ: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				txColl.Commit();
}
			}
		}
		#endregion
		#region Color
		/// <summary>
		/// Device color.
		/// </summary>
		[DefaultValue(null)]
		[Documentation("Color of the device")]
		[Model(true)]
		[PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public System.Drawing.Color Color
		{
			get
			{
				return _fieldColor;
			}
			// System.Drawing.Color equality also compares how the color was made, so Color.Red and
			// Color.FromArgb(255, 0, 0) are not equal and the second assignment still reaches the
			// server.
			set
			{
				// If the objects are the same, we ignore the setting
				if( _fieldColor.Equals ( value ) )
					return;
				using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock (LockObject)
				{
					while (nNoRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								// The Color struct is passed to the channel directly, with no
								// conversion to an int.
								Channel.set_Color_Long(OID_Long, value);						
								RollbackManager.Set( _fieldColor, ClientBizTypes.PropertyId.GenericLineDevice_Color, this );
								_fieldColor = value;
						 		SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				txColl.Commit();
}
			}
		}
		#endregion
		#region DeviceManufacturer
		/// <summary>
		/// Name of manufacturer of the device.
		/// </summary>
		[RangeValue(125)]
		[DefaultValue("")]
		[Documentation("Name of manufacturer of the device.")]
		[Model(true)]
		[PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public string DeviceManufacturer
		{
			get
			{
				return _fieldDeviceManufacturer;
			}
			// The same string comparison applies: an unchanged manufacturer name returns before
			// any transaction opens.
			set
			{
				// If the objects are the same, we ignore the setting
				if( _fieldDeviceManufacturer.Equals ( value ) )
					return;
				using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock (LockObject)
				{
					while (nNoRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								Channel.set_DeviceManufacturer_Long(OID_Long, value);						
								RollbackManager.Set( _fieldDeviceManufacturer, ClientBizTypes.PropertyId.GenericLineDevice_DeviceManufacturer, this );
								_fieldDeviceManufacturer = value;
						 		SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:string DeviceManufacturer: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				txColl.Commit();
}
			}
		}
		#endregion
		#region EquipmentId
		/// <summary>
		/// Id or serial number of the machine.
		/// </summary>
		[RangeValue(125)]
		[DefaultValue("")]
		[Documentation("Id of the machine or device / serial number.")]
		[Model(true)]
		[PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public string EquipmentId
		{
			get
			{
				return _fieldEquipmentId;
			}
			// The equipment id is sent as given; its length is not checked against RangeValue in
			// this setter.
			set
			{
				// If the objects are the same, we ignore the setting
				if( _fieldEquipmentId.Equals ( value ) )
					return;
				using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock (LockObject)
				{
					while (nNoRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								Channel.set_EquipmentId_Long(OID_Long, value);						
								RollbackManager.Set( _fieldEquipmentId, ClientBizTypes.PropertyId.GenericLineDevice_EquipmentId, this );
								_fieldEquipmentId = value;
						 		SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:string EquipmentId: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				txColl.Commit();
}
			}
		}
		#endregion
		#region IPAddressString
		/// <summary>
		/// IP Address of generic line device.
		/// </summary>
		[RangeValue(15)]
		[DefaultValue("255.255.255.255")]
		[Documentation("Specify the IP Address string")]
		[Model(false)]
		public string IPAddressString
		{
			// There is no local copy of this value: every read asks the server, and a null session
			// or a loop that ends without success returns null.
			get
			{				
				string iPAddressString = null;
				int nNoRetries = 0;
				if ( SessionInstance != null ) lock ( LockObject )
				{
					while ( nNoRetries < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								iPAddressString = Channel.get_IPAddressString_Long( OID_Long );
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:string IPAddressString: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				return iPAddressString;
			}
			// Unlike the stored properties, this setter has no equality check and no local field:
			// every assignment goes to the server, nothing is recorded with RollbackManager, and
			// the next read fetches the value again.
			set
			{
using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock (LockObject)
				{
					while (nNoRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								Channel.set_IPAddressString_Long( OID_Long, value );
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:string IPAddressString: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				txColl.Commit();
}
			}
		}
		#endregion
		#region IPName
		/// <summary>
		/// Computer network name of printer or generic line device.
		/// </summary>
		[RangeValue(50)]
		[DefaultValue("")]
		[Documentation("Generic Line Device  computer or 'Host' name.")]
		[Model(true)]
		[PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public string IPName
		{
			get
			{
				return _fieldIPName;
			}
			// The host name follows the stored-property pattern, so a change can be undone through
			// IUndo.Undo.
			set
			{
				// If the objects are the same, we ignore the setting
				if( _fieldIPName.Equals ( value ) )
					return;
				using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock (LockObject)
				{
					while (nNoRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								Channel.set_IPName_Long(OID_Long, value);						
								RollbackManager.Set( _fieldIPName, ClientBizTypes.PropertyId.GenericLineDevice_IPName, this );
								_fieldIPName = value;
						 		SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:string IPName: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				txColl.Commit();
}
			}
		}
		#endregion
		#region OverallSizeX
		/// <summary>
		/// Extent of object in mm's along the X axis including any turners or maintenance area if specified.
		/// </summary>
		[RangeValue(50, 10000)]
		[Model(false)]
		public double OverallSizeX
		{
			// The overall size comes from the server on every read; without a session, or when no
			// call succeeds, the getter returns 0.
			get
			{				
				double overallSizeX = 0 ;
				int nNoRetries = 0;
				if ( SessionInstance != null ) lock ( LockObject )
				{
					while ( nNoRetries < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								overallSizeX = Channel.get_OverallSizeX_Long( OID_Long );
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:double OverallSizeX: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				return overallSizeX;
			}
			// The value is sent to the server only; nothing is cached locally and no rollback
			// entry is written.
			set
			{
using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock (LockObject)
				{
					while (nNoRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								Channel.set_OverallSizeX_Long( OID_Long, value );
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:double OverallSizeX: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				txColl.Commit();
}
			}
		}
		#endregion
		#region OverallSizeY
		/// <summary>
		/// Extent of object in mm's along the Y axis including any turners or maintenance area if specified.
		/// </summary>
		[RangeValue(50, 10000)]
		[Model(false)]
		public double OverallSizeY
		{
			// The Y counterpart of OverallSizeX: read from the server each time, 0 when no call
			// succeeds.
			get
			{				
				double overallSizeY = 0 ;
				int nNoRetries = 0;
				if ( SessionInstance != null ) lock ( LockObject )
				{
					while ( nNoRetries < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								overallSizeY = Channel.get_OverallSizeY_Long( OID_Long );
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:double OverallSizeY: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				return overallSizeY;
			}
			// Write-through only; a later read returns whatever the server then reports.
			set
			{
using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock (LockObject)
				{
					while (nNoRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								Channel.set_OverallSizeY_Long( OID_Long, value );
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:double OverallSizeY: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				txColl.Commit();
}
			}
		}
		#endregion
		#region ConveyorSizeY
		/// <summary>
		/// A server-computed conveyor size with no local field: reads return 0 without a session or
		/// a successful call, and writes go straight to the server.
		/// </summary>
		[RangeValue(50, 3000)]
		[Model(false)]
		public double ConveyorSizeY
		{
			get
			{				
				double conveyorSizeY = 0 ;
				int nNoRetries = 0;
				if ( SessionInstance != null ) lock ( LockObject )
				{
					while ( nNoRetries < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								conveyorSizeY = Channel.get_ConveyorSizeY_Long( OID_Long );
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:double ConveyorSizeY: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				return conveyorSizeY;
			}
			set
			{
using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock (LockObject)
				{
					while (nNoRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								Channel.set_ConveyorSizeY_Long( OID_Long, value );
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:double ConveyorSizeY: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				txColl.Commit();
}
			}
		}
		#endregion
		#region InputConveyorSizeX
		/// <summary>
		/// Extent of inlet conveyor in mm's along the X axis.
		/// </summary>
		[RangeValue(0, 10000)]
		[Model(false)]
		public double InputConveyorSizeX
		{
			// The inlet conveyor size is read from the server each time and defaults to 0 when no
			// call succeeds.
			get
			{				
				double inputConveyorSizeX = 0 ;
				int nNoRetries = 0;
				if ( SessionInstance != null ) lock ( LockObject )
				{
					while ( nNoRetries < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								inputConveyorSizeX = Channel.get_InputConveyorSizeX_Long( OID_Long );
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:double InputConveyorSizeX: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				return inputConveyorSizeX;
			}
			// The new inlet size is sent to the server without a local copy or a rollback record.
			set
			{
using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock (LockObject)
				{
					while (nNoRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								Channel.set_InputConveyorSizeX_Long( OID_Long, value );
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:double InputConveyorSizeX: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				txColl.Commit();
}
			}
		}
		#endregion
		#region OutputConveyorSizeX
		/// <summary>
		/// Extent of outlet conveyor in mm's along the X axis.
		/// </summary>
		[RangeValue(0, 10000)]
		[Model(false)]
		public double OutputConveyorSizeX
		{
			// The outlet conveyor size is read from the server and falls back to 0 in the same
			// cases as the other computed sizes.
			get
			{				
				double outputConveyorSizeX = 0 ;
				int nNoRetries = 0;
				if ( SessionInstance != null ) lock ( LockObject )
				{
					while ( nNoRetries < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								outputConveyorSizeX = Channel.get_OutputConveyorSizeX_Long( OID_Long );
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:double OutputConveyorSizeX: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				return outputConveyorSizeX;
			}
			// Write-through only, like the other computed sizes.
			set
			{
using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock (LockObject)
				{
					while (nNoRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								Channel.set_OutputConveyorSizeX_Long( OID_Long, value );
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNoRetries, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("GenericLineDevice:double OutputConveyorSizeX: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				txColl.Commit();
}
			}
		}
		#endregion
		#endregion
		
		#region GetSetMethods		
		#region IPAddressString
		/// <summary>
		/// Gets "IPAddressString"
		/// </summary>
		/// <returns> string containing the values.</returns>
		/// 
		public string GetIPAddressString()
		{
			// Only communication and socket errors are caught inside the loop. Any other exception
			// leaves the loop at once, reaches the outer catch, is logged and is rethrown.
			try
			{	
				string iPAddressString = null;
				int nNoRetries = 0;
				lock( LockObject )
				{
					while( nNoRetries < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								// This goes through a separate channel method from the
								// IPAddressString property getter, though both return the address
								// as text.
								iPAddressString = Channel.GetIPAddressString_Long( OID_Long );
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch( CommunicationException e )
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nNoRetries, e, SessionInstance);
						}
						catch( SocketException e )
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nNoRetries, e, SessionInstance);
						}
					}
				}
				return iPAddressString;
			}
		    catch( Exception e)
		    {
			    Logger.DoLog("GenericLineDevice.GetIPAddressString(): Got exception!", Logger.LogLevel.Error, e);
			    throw;
		    }
		}

		/// <summary>
		/// Sets "IPAddressString"
		/// </summary>
		///
		public void PutIPAddressString( string newVal )
		{
			// Writes the address text inside a transaction, then calls the business-rule hook once
			// the transaction block has closed.
			try
			{
				string iPAddressString = newVal;
using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock( LockObject )
				{
					while( nNoRetries < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								// The local variable holds the same reference as newVal; the
								// server receives the text unchanged.
								Channel.PutIPAddressString_Long( OID_Long, iPAddressString );
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch( CommunicationException e )
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nNoRetries, e, SessionInstance);
						}
						catch( SocketException e )
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nNoRetries, e, SessionInstance);
						}
					}
				}
				txColl.Commit();

}
			    // The hook runs only when the loop finished without an exception; it is reached
			    // even if the loop gave up after exhausting its attempts.
			    OnPutIPAddressStringBusinessRuleCheck( newVal );
			}
		    catch( Exception e)
		    {
			    Logger.DoLog("GenericLineDevice.PutIPAddressString(): Got exception!", Logger.LogLevel.Error, e);
			    throw;
		    }
		}
		private void OnPutIPAddressStringBusinessRuleCheck( string newVal )
		{
			// The hook reloads business-rule state through the base class, whatever address was
			// written.
			BusinessRuleReload(); // default
		}
		#endregion
		#region Size
		/// <summary>
		/// Gets "Size"
		/// </summary>
		/// <param name="pdX">
		/// double* pdX	/// </param>
		/// <param name="pdY">
		/// double* pdY	/// </param>
		/// <param name="pdZ">
		/// double* pdZ	/// </param>
		///
        public void GetSize( out double pdX, out double pdY, out double pdZ )
		{
			// The out parameters are zeroed first because C# requires them to be assigned before a
			// normal return; if the loop ends without a successful call the caller gets 0, 0, 0.
			try
			{	
				double dX = 0;
				double dY = 0;
				double dZ = 0;
				pdX = 0;
				pdY = 0;
				pdZ = 0;
				int nNoRetries = 0;
				lock( LockObject )
				{
					while( nNoRetries < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								// One call returns all three extents; the local fields SizeX,
								// SizeY and SizeZ are not updated from this result.
								Channel.GetSize_Long( OID_Long, out dX, out dY, out dZ );
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch( CommunicationException e )
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nNoRetries, e, SessionInstance);
						}
						catch( SocketException e )
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nNoRetries, e, SessionInstance);
						}
					}
				}
				// Return Values
				pdX = ( double ) dX;
				// The casts are double to double and leave the values unchanged.
				pdY = ( double ) dY;
				pdZ = ( double ) dZ;
				return;
			}
		    catch( Exception e)
		    {
			    Logger.DoLog("GenericLineDevice.GetSize(): Got exception!", Logger.LogLevel.Error, e);
			    throw;
		    }
		}

		/// <summary>
		/// Sets "Size"
		/// </summary>
		/// <param name="dX">
		/// double dX	/// </param>
		/// <param name="dY">
		/// double dY	/// </param>
		/// <param name="dZ">
		/// double dZ	/// </param>
		///
		public void SetSize( double dX, double dY, double dZ )
		{
			// Writes all three extents in one server call. The SizeX, SizeY and SizeZ fields are
			// not changed here, and nothing is recorded for undo.
			try
			{	
				double px = ( double ) dX;
				double py = ( double ) dY;
				double pz = ( double ) dZ;
using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock( LockObject )
				{
					while( nNoRetries < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								// One call keeps the three axes together on the server instead of
								// sending three property writes.
								Channel.SetSize_Long( OID_Long, px, py, pz );
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch( CommunicationException e )
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nNoRetries, e, SessionInstance);
						}
						catch( SocketException e )
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nNoRetries, e, SessionInstance);
						}
					}
				}
				txColl.Commit();

}
			    // After the commit, the hook runs the default business-rule reload with the same
			    // three values.
			    OnSetSizeBusinessRuleCheck( dX, dY, dZ );
			}
		    catch( Exception e)
		    {
			    Logger.DoLog("GenericLineDevice.SetSize(): Got exception!", Logger.LogLevel.Error, e);
			    throw;
		    }
		}
		private void OnSetSizeBusinessRuleCheck( double dX, double dY, double dZ )
		{
			BusinessRuleReload(); // default
		}
		#endregion
		#region OffsetZeroPoint
		/// <summary>
		/// Gets "OffsetZeroPoint"
		/// </summary>
		/// <param name="pdX">
		/// double* pdX	/// </param>
		/// <param name="pdY">
		/// double* pdY	/// </param>
		/// <param name="pdZ">
		/// double* pdZ	/// </param>
		///
        public void GetOffsetZeroPoint( out double pdX, out double pdY, out double pdZ )
		{
			// Same shape as GetSize: outputs zeroed first, one server call for all three offsets,
			// and 0, 0, 0 when no call succeeds.
			try
			{	
				double dX = 0;
				double dY = 0;
				double dZ = 0;
				pdX = 0;
				pdY = 0;
				pdZ = 0;
				int nNoRetries = 0;
				lock( LockObject )
				{
					while( nNoRetries < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								// The three offsets come from the server; the OffsetZeroPoint
								// fields are left as they were.
								Channel.GetOffsetZeroPoint_Long( OID_Long, out dX, out dY, out dZ );
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch( CommunicationException e )
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nNoRetries, e, SessionInstance);
						}
						catch( SocketException e )
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nNoRetries, e, SessionInstance);
						}
					}
				}
				// Return Values
				pdX = ( double ) dX;
				pdY = ( double ) dY;
				pdZ = ( double ) dZ;
				return;
			}
		    catch( Exception e)
		    {
			    Logger.DoLog("GenericLineDevice.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, e);
			    throw;
		    }
		}

		/// <summary>
		/// Sets "OffsetZeroPoint"
		/// </summary>
		/// <param name="dX">
		/// double dX	/// </param>
		/// <param name="dY">
		/// double dY	/// </param>
		/// <param name="dZ">
		/// double dZ	/// </param>
		///
		public void SetOffsetZeroPoint( double dX, double dY, double dZ )
		{
			// All three offsets are written in one call, without touching the local offset fields
			// or the rollback manager.
			try
			{	
				double px = ( double ) dX;
				double py = ( double ) dY;
				double pz = ( double ) dZ;
using (TransactionScope txColl = 
new TransactionScope(SessionInstance))
{
				int nNoRetries = 0;
				lock( LockObject )
				{
					while( nNoRetries < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNoRetries);
							}
							else
							{
								Channel.SetOffsetZeroPoint_Long( OID_Long, px, py, pz );
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch( CommunicationException e )
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nNoRetries, e, SessionInstance);
						}
						catch( SocketException e )
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nNoRetries, e, SessionInstance);
						}
					}
				}
				txColl.Commit();

}
			    // The business-rule hook follows the commit, in the same way as in SetSize.
			    OnSetOffsetZeroPointBusinessRuleCheck( dX, dY, dZ );
			}
		    catch( Exception e)
		    {
			    Logger.DoLog("GenericLineDevice.SetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, e);
			    throw;
		    }
		}
		private void OnSetOffsetZeroPointBusinessRuleCheck( double dX, double dY, double dZ )
		{
			BusinessRuleReload(); // default
		}
		#endregion
		#endregion
		
		#region Service channel
		/// <summary>
		/// The channel is fetched from SessionManager on every access, keyed by contract name and
		/// this object's session, so objects on different sessions talk to their own service.
		/// </summary>
		private ProxyContract.IGenericLineDevice Channel
		{
		    get
		    {
                return SessionManager.GetChannel<ProxyContract.IGenericLineDevice>("IGenericLineDevice", SessionInstance);
            }
		}
        #endregion
		
		#region IProxy		
		/// <summary>
		/// Returns the service channel rather than this object, so callers of the interface get
		/// direct access to the contract.
		/// </summary>
		object IProxy.GetProxy()
		{
			return Channel;
		}
		#endregion

		#region IDeserializationCallback
		/// <summary>
		/// After deserialization the object is bound to the session used for deserializing. A
		/// resource object is registered in that session's static cache, and parent links are
		/// restored last.
		/// </summary>
		void IDeserializationCallback.OnDeserialization( object sender )
		{
			SetSessionInstance( ProxyArch.Session.InitializingSessionForDeserialization );
			// The null check guards against there being no deserialization session, since a static
			// cache entry can only be added to an existing session.
			if( _session != null && IsResourceObject )
			{
				_session.ObjectCache.AddStaticObject( OID_Long, this );
			}
			SetParentsAfterDeserialization();
		}
		#endregion
		
		#region Notification handling
		internal override void ProcessCreateNotification( ProxyNotifications.NotificationCreateSubObject notificationCreate )
        {
			// The association id picks which collection receives a new sub-object; ids for none of
			// the four collections go to the custom hook.
			switch ((ClientBizTypes.AssociationId) notificationCreate.AID_Int)
			{
				case ClientBizTypes.AssociationId.GenericLineDevice_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;	
				
				case ClientBizTypes.AssociationId.GenericLineDevice_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;	
				
				case ClientBizTypes.AssociationId.GenericLineDevice_m_spDrawPoints:
					_fieldDrawPoints.ProcessCreateNotification(notificationCreate);
					break;	
				
				case ClientBizTypes.AssociationId.GenericLineDevice_m_spCustomProperties:
					_fieldCustomProperties.ProcessCreateNotification(notificationCreate);
					break;	
				
				default:
					OnCustomProcessCreateNotification( notificationCreate );
					break;
			}
		}

        /// <summary>
        /// Asks each collection in turn whether it owned the deleted sub-object, stopping at the
        /// first that claims it; the hook runs last. The four collection fields are dereferenced
        /// directly, so this relies on LoadData having created them.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification( long nDeleteSubObjectOid )
		{
			if (_fieldComments.ProcessDeleteSubObjectNotification( nDeleteSubObjectOid ))
				return true;	
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification( nDeleteSubObjectOid ))
				return true;	
			if (_fieldDrawPoints.ProcessDeleteSubObjectNotification( nDeleteSubObjectOid ))
				return true;	
			if (_fieldCustomProperties.ProcessDeleteSubObjectNotification( nDeleteSubObjectOid ))
				return true;	
			if( OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid ) )
				return true;
			return false;
		}
		
		internal override void ProcessUpdateNotification( ProxyNotifications.NotificationUpdate notificationUpdate )
		{
			// A single notification can carry several property changes, and each packet is applied
			// separately with its own version number.
			foreach( ProxyNotifications.NotificationUpdatePacket packet in notificationUpdate.Packets )
			{
				
				int version = packet.Version;
				
				switch( (ClientBizTypes.PropertyId) packet.PropertyId_Int )
				{	
					case ClientBizTypes.PropertyId.GenericLineDevice_IPAddress:
						// SetVersionAndUpdate receives the packet's version along with the field
						// reference and the new value, which is unboxed from object with a cast.
						SetVersionAndUpdate<int>( ClientBizTypes.PropertyId.GenericLineDevice_IPAddress, version, ref _fieldIPAddress, (int)packet.NewValue );
		    			break;
		    		
					case ClientBizTypes.PropertyId.GenericLineDevice_SoftwareVersion:
						SetVersionAndUpdate<string>( ClientBizTypes.PropertyId.GenericLineDevice_SoftwareVersion, version, ref _fieldSoftwareVersion, (string)packet.NewValue );
		    			break;
		    		
					case ClientBizTypes.PropertyId.GenericLineDevice_DeviceType:
						// The new value is cast straight to the enum type, matching the int form
						// used elsewhere.
						SetVersionAndUpdate<ProxyBizTypes.GenericLineDeviceType>( ClientBizTypes.PropertyId.GenericLineDevice_DeviceType, version, ref _fieldDeviceType, (ProxyBizTypes.GenericLineDeviceType)packet.NewValue );
		    			break;
		    		
					case ClientBizTypes.PropertyId.GenericLineDevice_SizeX:
						SetVersionAndUpdate<double>( ClientBizTypes.PropertyId.GenericLineDevice_SizeX, version, ref _fieldSizeX, (double)packet.NewValue );
		    			break;
		    		
					case ClientBizTypes.PropertyId.GenericLineDevice_SizeY:
						SetVersionAndUpdate<double>( ClientBizTypes.PropertyId.GenericLineDevice_SizeY, version, ref _fieldSizeY, (double)packet.NewValue );
		    			break;
		    		
					case ClientBizTypes.PropertyId.GenericLineDevice_SizeZ:
						SetVersionAndUpdate<double>( ClientBizTypes.PropertyId.GenericLineDevice_SizeZ, version, ref _fieldSizeZ, (double)packet.NewValue );
		    			break;
		    		
					case ClientBizTypes.PropertyId.GenericLineDevice_OffsetZeroPointX:
						SetVersionAndUpdate<double>( ClientBizTypes.PropertyId.GenericLineDevice_OffsetZeroPointX, version, ref _fieldOffsetZeroPointX, (double)packet.NewValue );
		    			break;
		    		
					case ClientBizTypes.PropertyId.GenericLineDevice_OffsetZeroPointY:
						SetVersionAndUpdate<double>( ClientBizTypes.PropertyId.GenericLineDevice_OffsetZeroPointY, version, ref _fieldOffsetZeroPointY, (double)packet.NewValue );
		    			break;
		    		
					case ClientBizTypes.PropertyId.GenericLineDevice_OffsetZeroPointZ:
						SetVersionAndUpdate<double>( ClientBizTypes.PropertyId.GenericLineDevice_OffsetZeroPointZ, version, ref _fieldOffsetZeroPointZ, (double)packet.NewValue );
		    			break;
		    		
					case ClientBizTypes.PropertyId.GenericLineDevice_Color:
						// Color bypasses SetVersionAndUpdate: the packet's ColorValue is assigned
						// directly and the version is not used.
						_fieldColor = packet.ColorValue;
		    			break;
		    		
					case ClientBizTypes.PropertyId.GenericLineDevice_DeviceManufacturer:
						SetVersionAndUpdate<string>( ClientBizTypes.PropertyId.GenericLineDevice_DeviceManufacturer, version, ref _fieldDeviceManufacturer, (string)packet.NewValue );
		    			break;
		    		
					case ClientBizTypes.PropertyId.GenericLineDevice_EquipmentId:
						SetVersionAndUpdate<string>( ClientBizTypes.PropertyId.GenericLineDevice_EquipmentId, version, ref _fieldEquipmentId, (string)packet.NewValue );
		    			break;
		    		
					case ClientBizTypes.PropertyId.GenericLineDevice_IPName:
						SetVersionAndUpdate<string>( ClientBizTypes.PropertyId.GenericLineDevice_IPName, version, ref _fieldIPName, (string)packet.NewValue );
		    			break;
		    		
					default:
                        // Property ids that are not handled above go to the custom hook with the
                        // whole packet.
                        OnCustomProcessUpdateNotification(packet);
		    			break;
		    	}
			}
		}
		#endregion
		
		#region Miscellaneous methods
        /// <summary>
        /// DEPRECATED: This method is being deprecated. Pleae use the new overload that works with OIDs of type long.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            // The int OID is widened to long, so every OID that fits an int maps to the same long
            // lookup.
            return FindObject((long) nOid);
        }

        /// <summary>
        /// Adds logging around InternalFindObject. The finally block logs "not found" also when an
        /// exception was thrown, because foundObject is still null at that point.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
		{
			IObject foundObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
			try
			{				
				foundObject = InternalFindObject( nOid );
			}
			catch( Exception e )
			{
				Logger.DoLog("GenericLineDevice.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if( foundObject != null ) 
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.ToString());
				else
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
			}
			return foundObject;
		}

        /// <summary>
        /// This method is being deprecated. Pleae use the new overload that works with OIDs of type long.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// A logging wrapper around InternalFindObjectDeep, which also searches inside the
        /// collections.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
		{
			IObject foundObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
			try
			{				
				foundObject = InternalFindObjectDeep( nOid );
			}
			catch( Exception e )
			{
				Logger.DoLog("GenericLineDevice.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if( foundObject != null ) 
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.ToString());
				else
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
			}
			return foundObject;
		}
		/// <summary>
		/// The null check comes first so that the finally block's Count access cannot fail on a
		/// null dictionary.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary< ServerObjectBase,int> dictServerObjects)
		{
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
			try
			{						
				InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects  );
			}
			catch( Exception e )
			{
				Logger.DoLog("GenericLineDevice.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
		}

		/// <summary>
		/// Rejects a null list, then fills the caller's list with child sub-objects through the
		/// internal method.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");
			try
			{						
                InternalGetChildSubObjects( childObjects  );
			}
			catch( Exception e )
			{
				Logger.DoLog("GenericLineDevice.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		
        /// <summary>
        /// DEPRECATED: This method is being deprecated. Pleae use the new overload that works with OIDs of type long.
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Logs around InternalFindServerObject; an exception is logged twice, once in the catch
        /// and once as "did not find" in finally.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
		{
			IObject foundObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
			try
			{				
				foundObject = InternalFindServerObject( nServerObjectId );
				
			}
			catch( Exception e )
			{
				Logger.DoLog("GenericLineDevice.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if( foundObject != null ) 
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.ToString());
				else
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
			}
			return foundObject;
		}
		
        /// <summary>
        /// This method is being deprecated. Pleae use the new overload that works with OIDs of type long.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Logs the result in finally, so false is logged as well when the lookup throws.
        /// </summary>
        public override bool IsReferencedInHierarchy(Int64 nOid)
		{
			bool retVal = false;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
			try
			{				
				retVal = InternalIsReferencedInHierarchy( nOid );
			}
			catch( Exception e )
			{
				Logger.DoLog("GenericLineDevice.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, this.ToString());
			}
			return retVal;
		}
		#endregion
		
		#region Rollback methods
		/// <summary>
		/// Only the first property of the operation is used. The field is set to the recorded value
		/// and the current value goes back into property.Value, so running the same operation again
		/// reverses it. Example: SizeX recorded as 1000 while the field holds 1200 sets the field
		/// to 1000 and stores 1200 in the operation. No server call is made.
		/// </summary>
		void IUndo.Undo( UndoOperation operation )
		{
			UndoProperty property = operation[0];
			ClientBizTypes.PropertyId propertyId = property.Id;
			object valueToSet = property.Value;
			switch( propertyId )
			{
		    	case ClientBizTypes.PropertyId.GenericLineDevice_IPAddress:
              		Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldIPAddress + "] Orig Value = [" + (valueToSet != null ? valueToSet.ToString() : null) +  "].", "Undo");
					object origIPAddress = _fieldIPAddress;
					// The value is unboxed to the field's type, so the recorded value must be of
					// exactly that type.
					_fieldIPAddress = (int)valueToSet; //set the variable to its original value
					valueToSet = origIPAddress;
					break;
		    	case ClientBizTypes.PropertyId.GenericLineDevice_SoftwareVersion:
              		Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSoftwareVersion + "] Orig Value = [" + (valueToSet != null ? valueToSet.ToString() : null) +  "].", "Undo");
					string origSoftwareVersion = _fieldSoftwareVersion;
					_fieldSoftwareVersion = (string)valueToSet; //set the variable to its original value
					valueToSet = origSoftwareVersion;
					break;
		    	case ClientBizTypes.PropertyId.GenericLineDevice_DeviceType:
              		Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldDeviceType + "] Orig Value = [" + (valueToSet != null ? valueToSet.ToString() : null) +  "].", "Undo");
					object origDeviceType = _fieldDeviceType;
					_fieldDeviceType = (ProxyBizTypes.GenericLineDeviceType)valueToSet; //set the variable to its original value
					valueToSet = origDeviceType;
					break;
		    	case ClientBizTypes.PropertyId.GenericLineDevice_SizeX:
              		Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSizeX + "] Orig Value = [" + (valueToSet != null ? valueToSet.ToString() : null) +  "].", "Undo");
					object origSizeX = _fieldSizeX;
					_fieldSizeX = (double)valueToSet; //set the variable to its original value
					valueToSet = origSizeX;
					break;
		    	case ClientBizTypes.PropertyId.GenericLineDevice_SizeY:
              		Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSizeY + "] Orig Value = [" + (valueToSet != null ? valueToSet.ToString() : null) +  "].", "Undo");
					object origSizeY = _fieldSizeY;
					_fieldSizeY = (double)valueToSet; //set the variable to its original value
					valueToSet = origSizeY;
					break;
		    	case ClientBizTypes.PropertyId.GenericLineDevice_SizeZ:
              		Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSizeZ + "] Orig Value = [" + (valueToSet != null ? valueToSet.ToString() : null) +  "].", "Undo");
					object origSizeZ = _fieldSizeZ;
					_fieldSizeZ = (double)valueToSet; //set the variable to its original value
					valueToSet = origSizeZ;
					break;
		    	case ClientBizTypes.PropertyId.GenericLineDevice_OffsetZeroPointX:
              		Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetZeroPointX + "] Orig Value = [" + (valueToSet != null ? valueToSet.ToString() : null) +  "].", "Undo");
					object origOffsetZeroPointX = _fieldOffsetZeroPointX;
					_fieldOffsetZeroPointX = (double)valueToSet; //set the variable to its original value
					valueToSet = origOffsetZeroPointX;
					break;
		    	case ClientBizTypes.PropertyId.GenericLineDevice_OffsetZeroPointY:
              		Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetZeroPointY + "] Orig Value = [" + (valueToSet != null ? valueToSet.ToString() : null) +  "].", "Undo");
					object origOffsetZeroPointY = _fieldOffsetZeroPointY;
					_fieldOffsetZeroPointY = (double)valueToSet; //set the variable to its original value
					valueToSet = origOffsetZeroPointY;
					break;
		    	case ClientBizTypes.PropertyId.GenericLineDevice_OffsetZeroPointZ:
              		Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetZeroPointZ + "] Orig Value = [" + (valueToSet != null ? valueToSet.ToString() : null) +  "].", "Undo");
					object origOffsetZeroPointZ = _fieldOffsetZeroPointZ;
					_fieldOffsetZeroPointZ = (double)valueToSet; //set the variable to its original value
					valueToSet = origOffsetZeroPointZ;
					break;
		    	case ClientBizTypes.PropertyId.GenericLineDevice_Color:
              		Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldColor + "] Orig Value = [" + (valueToSet != null ? valueToSet.ToString() : null) +  "].", "Undo");
					object origColor = _fieldColor;
					_fieldColor = (System.Drawing.Color)valueToSet; //set the variable to its original value
					valueToSet = origColor;
					break;
		    	case ClientBizTypes.PropertyId.GenericLineDevice_DeviceManufacturer:
              		Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldDeviceManufacturer + "] Orig Value = [" + (valueToSet != null ? valueToSet.ToString() : null) +  "].", "Undo");
					string origDeviceManufacturer = _fieldDeviceManufacturer;
					_fieldDeviceManufacturer = (string)valueToSet; //set the variable to its original value
					valueToSet = origDeviceManufacturer;
					break;
		    	case ClientBizTypes.PropertyId.GenericLineDevice_EquipmentId:
              		Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldEquipmentId + "] Orig Value = [" + (valueToSet != null ? valueToSet.ToString() : null) +  "].", "Undo");
					string origEquipmentId = _fieldEquipmentId;
					_fieldEquipmentId = (string)valueToSet; //set the variable to its original value
					valueToSet = origEquipmentId;
					break;
		    	case ClientBizTypes.PropertyId.GenericLineDevice_IPName:
              		Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldIPName + "] Orig Value = [" + (valueToSet != null ? valueToSet.ToString() : null) +  "].", "Undo");
					string origIPName = _fieldIPName;
					_fieldIPName = (string)valueToSet; //set the variable to its original value
					valueToSet = origIPName;
					break;
		    	default:
		    		// Properties not handled here are passed to the hook, whose return value
		    		// becomes the value stored back.
		    		valueToSet = OnCustomUndo( propertyId, valueToSet );
		    		break;
		    }
		    // Storing the replaced value is what makes a second Undo a redo.
		    property.Value = valueToSet;
		}
		#endregion
		
		#region Miscellaneous Internal methods
        /// <summary>
        /// DEPRECATED: This method is being deprecated. Pleae use the new overload that works with OIDs of type long.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        /// Matches only this object's own OID before handing the search to InternalFindSubObject.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
		{
			try
			{
				
				if( this.OID_Long == nOid )
				{
					return this;
				}				
				return InternalFindSubObject( nOid );
			}
		    catch( Exception e)
		    {
			    Logger.DoLog("GenericLineDevice.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
			    throw;
		    }
		}

		/// <summary>
		/// This method is being deprecated. Pleae use the new overload that works with OIDs of type long.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(Int32 nOid)
		{
			return InternalFindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Searches this object, then each collection and its contents in a fixed order (Comments,
		/// ExternalLinks, DrawPoints, CustomProperties), then the hook; the first match wins.
		/// </summary>
		public override IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				IObject foundObject = null;
					
				if( OID_Long == nOid ) {return this;}
				                                    													
				if( _fieldComments != null )
				{
					
					// The collection's own OID is checked before its contents, so a collection can
					// itself be the result.
					if( _fieldComments.OID_Long == nOid ) {return _fieldComments;}
					foundObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep( nOid );
					if( foundObject != null ) {return foundObject;}
					
				}
				if( _fieldExternalLinks != null )
				{
					
					if( _fieldExternalLinks.OID_Long == nOid ) {return _fieldExternalLinks;}
					foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep( nOid );
					if( foundObject != null ) {return foundObject;}
					
				}
				if( _fieldDrawPoints != null )
				{
					
					if( _fieldDrawPoints.OID_Long == nOid ) {return _fieldDrawPoints;}
					foundObject = ((InternalIObject)_fieldDrawPoints).InternalFindObjectDeep( nOid );
					if( foundObject != null ) {return foundObject;}
					
				}
				if( _fieldCustomProperties != null )
				{
					
					if( _fieldCustomProperties.OID_Long == nOid ) {return _fieldCustomProperties;}
					foundObject = ((InternalIObject)_fieldCustomProperties).InternalFindObjectDeep( nOid );
					if( foundObject != null ) {return foundObject;}
					
				}
				// The hook is reached only when neither this object nor any collection matched.
				foundObject = OnInternalFindObjectDeep(nOid);
				return foundObject;
			}
		    catch( Exception e)
		    {
			    Logger.DoLog("GenericLineDevice.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
			    throw;
		    }
		}
        /// <summary>
        /// DEPRECATED: This method is being deprecated. Pleae use the new overload that works with OIDs of type long.
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Unlike the deep search, the collections' own OIDs are not compared here; each collection
        /// is asked to search its content for a server object.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				IObject foundObject = null;
					
				if( OID_Long == nServerObjectId ) {return this;}
				                                    													
				if( _fieldComments != null )
				{
					
					foundObject = ((InternalIObject)_fieldComments).InternalFindServerObject( nServerObjectId );
					if( foundObject != null ) {return foundObject;}
					
				}
				if( _fieldExternalLinks != null )
				{
					
					foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject( nServerObjectId );
					if( foundObject != null ) {return foundObject;}
					
				}
				if( _fieldDrawPoints != null )
				{
					
					foundObject = ((InternalIObject)_fieldDrawPoints).InternalFindServerObject( nServerObjectId );
					if( foundObject != null ) {return foundObject;}
					
				}
				if( _fieldCustomProperties != null )
				{
					
					foundObject = ((InternalIObject)_fieldCustomProperties).InternalFindServerObject( nServerObjectId );
					if( foundObject != null ) {return foundObject;}
					
				}
				foundObject = OnInternalFindServerObject(nServerObjectId);
				return foundObject;
			}
		    catch( Exception e)
		    {
			    Logger.DoLog("GenericLineDevice.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
			    throw;
		    }
		}
		
        /// <summary>
        /// nHierarchyLevel is a value parameter, so the increment gives every child collection a
        /// level one deeper without changing the caller's variable. Resource collections are
        /// skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, 
            Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				nHierarchyLevel++;				
				
				if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                               
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                               
				if (_fieldDrawPoints != null && !_fieldDrawPoints.IsResourceObject)
                {
                    ((InternalIObject)_fieldDrawPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                               
				if (_fieldCustomProperties != null && !_fieldCustomProperties.IsResourceObject)
                {
                    ((InternalIObject)_fieldCustomProperties).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
		    catch( Exception e)
		    {
			    Logger.DoLog("GenericLineDevice.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
			    throw;
		    }
		}

		/// <summary>
		/// Collections that are resource or named objects are skipped, so only plain sub-objects
		/// are added to the caller's list.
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
                               
				if (_fieldDrawPoints != null && !_fieldDrawPoints.IsResourceObject && !_fieldDrawPoints.IsNamedObject)
                {
                    ((InternalIObject)_fieldDrawPoints).InternalGetChildSubObjects(childObjects);
                }
                               
				if (_fieldCustomProperties != null && !_fieldCustomProperties.IsResourceObject && !_fieldCustomProperties.IsNamedObject)
                {
                    ((InternalIObject)_fieldCustomProperties).InternalGetChildSubObjects(childObjects);
                }
                
                OnInternalGetChildSubObjects(childObjects);
			}
		    catch( Exception e)
		    {
			    Logger.DoLog("GenericLineDevice.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
			    throw;
		    }
		}
		
        /// <summary>
        /// DEPRECATED: This method is being deprecated. Pleae use the new overload that works with OIDs of type long.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }
        /// <summary>
        /// True when the OID is this object, a collection, or anything a collection reports as
        /// referenced; otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{				
				if( OID_Long == nOid )
				{
					return true;
				}
				if( _fieldComments != null )
				{
					
					if( _fieldComments.OID_Long == nOid ) {return true;}
					if( ((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy( nOid )) {return true;}
					
				}
				if( _fieldExternalLinks != null )
				{
					
					if( _fieldExternalLinks.OID_Long == nOid ) {return true;}
					if( ((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy( nOid )) {return true;}
					
				}
				if( _fieldDrawPoints != null )
				{
					
					if( _fieldDrawPoints.OID_Long == nOid ) {return true;}
					if( ((InternalIObject)_fieldDrawPoints).InternalIsReferencedInHierarchy( nOid )) {return true;}
					
				}
				if( _fieldCustomProperties != null )
				{
					
					if( _fieldCustomProperties.OID_Long == nOid ) {return true;}
					if( ((InternalIObject)_fieldCustomProperties).InternalIsReferencedInHierarchy( nOid )) {return true;}
					
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
		    catch( Exception e)
		    {
			    Logger.DoLog("GenericLineDevice.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
			    throw;
		    }
		}
		#endregion
		
		#region Attributes
		/// <summary>
		/// Field defaults apply until LoadData runs. The empty strings let the setters' Equals
		/// calls run before a load, and the 1000 sizes match the DefaultValue attributes.
		/// </summary>
		private int _fieldIPAddress;
		private string _fieldSoftwareVersion = "";
		/// <summary>
		/// The collection fields stay null until the first LoadData; the lookup methods check for
		/// null, but the notification handlers do not.
		/// </summary>
		private DictionaryProxy<int,string> _fieldComments;
		private ListProxy< ExternalLink > _fieldExternalLinks;
		private ProxyBizTypes.GenericLineDeviceType _fieldDeviceType;
		private double _fieldSizeX = 1000;
		private double _fieldSizeY = 1000;
		private double _fieldSizeZ = 1000;
		private double _fieldOffsetZeroPointX;
		private double _fieldOffsetZeroPointY;
		private double _fieldOffsetZeroPointZ;
		private DictionaryProxy<int,Point3d> _fieldDrawPoints;
		private DictionaryProxy<string,CustomDataExtension> _fieldCustomProperties;
		private System.Drawing.Color _fieldColor;
		private string _fieldDeviceManufacturer = "";
		private string _fieldEquipmentId = "";
		private string _fieldIPName = "";

		#endregion
	}
}
