/*
 * Client-side proxy for a server object that holds three collections: an ordered list of rule
 * sub-objects, an int-keyed dictionary of comment strings, and an ordered list of external link
 * sub-objects. Constructors either ask the service channel to create a new object, in a given
 * folder or the session's temp folder, or load an existing one by OID, path or already-fetched
 * data. Every one of these paths ends in LoadData, which fills or synchronises the three
 * collection proxies under LockObject. For non-resource objects the collection proxies raise
 * change events, and this class forwards each one to the service inside a TransactionScope. Server
 * notifications, undo and the object-search methods route through the same three fields before
 * falling back to the custom On... hooks.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Net.Sockets;

using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Serializable proxy class whose state is the OID and base data set by LoadData plus the three
	/// collection fields below; all remote work goes through the channel returned by GetChannel for
	/// the current SessionInstance.
	/// </summary>
	[Serializable]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed class OptRestrictions : ServerObjectBase, IReferableNamedObject, IObject, IDeserializationCallback, IProxy, IUndo
	{	
		/// <summary>
		/// Ordered list of rule sub-objects; null until the first LoadData, which creates it and,
		/// for non-resource objects, wires its change events to the OnOptRestrictionRules handlers.
		/// </summary>
		private ListProxy<OptRestrictionRule> _fieldOptRestrictionRules;
		/// <summary>
		/// Comment strings keyed by int; each entry also carries a separate int collection-record
		/// key taken from the server data, which LoadData uses to detect changed entries.
		/// </summary>
		private DictionaryProxy<int, string> _fieldComments;
		/// <summary>
		/// Ordered list of external link sub-objects, created and synchronised by LoadData in the
		/// same way as the rules list.
		/// </summary>
		private ListProxy<ExternalLink> _fieldExternalLinks;

#region Static Navigation functions
		/// <summary>
		/// Exposes this object as its NamedObjectBase base type; marked Model(false), so it is not
		/// one of the modelled properties.
		/// </summary>
		[Model(false)]
		public NamedObjectBase AsNamedObjectBase
		{
			// Returns the same instance, so no conversion or copy takes place.
			get { return this; }
		}
#endregion
		
#region IDeserializationCallback implementation
#region IDeserializationCallback Members Code
		/// <summary>
		/// The post deserialization action
		/// </summary>
		/// <param name="sender">Sender of this method</param>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session must be set before the cache and parent steps below, because both of
			// them use the session.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
		
			// Only resource objects are registered in the cache as static objects, and only when a
			// session could be obtained.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticObject(OID, this);
			}

			// Rebuilds the parent links of the deserialized children as the last step, after the
			// session and the cache entry are in place.
			SetParentsAfterDeserialization();
		}
#endregion
#endregion

		/// <summary>
		/// Creates a new server object in the session's temp folder using the default
		/// SessionInstance rather than an explicit session.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptRestrictions(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public OptRestrictions()
		{
			// The whole create-and-load sequence runs in one TransactionScope, which is committed
			// once the retry loop has ended.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				// Retry pattern used throughout this class: retry is passed by reference to the
				// helper methods, and the loop runs while it stays below MaxNumberOfRetryAttempts.
				int retry = 0;
			 	while (retry < SessionInstance.MaxNumberOfRetryAttempts)
			 	{
					try
					{
						// When the service is marked dead and the session is not initializing, the
						// helper checks liveness and may change retry; continue then re-tests the
						// loop condition instead of calling the channel.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// Receives retry by reference, so this call can bring the loop nearer
							// to its limit.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							// Skips the create call on this pass; the next pass starts again with
							// the liveness check.
							continue;
						}

						//Use the "TempFolder" as a parent folder to store the object in.
						int folderOid = SessionInstance.GetTempFolder(ObjectServerType.OptRestrictions).OID;
						// The channel creates the object remotely and returns its data, and
						// LoadData then fills this proxy from that data.
						LoadData(GetChannel().CreateFromFolder(folderOid));
						// A call that succeeds marks the service alive again, so later calls skip
						// the liveness check.
						SessionInstance.IsServiceAlive = true;
						// Leaves the loop after the first success, so the object is created at
						// most once by this loop.
						break;
					}
					catch (CommunicationException e)
					{
						// Communication and socket errors go to the helper with retry by
						// reference; whether the loop tries again depends on the retry value
						// afterwards.
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (System.Exception e)
					{
						// Any other exception is logged and rethrown unchanged, which ends the
						// loop without a retry and leaves the transaction scope without a commit.
						Logger.DoLog("OptRestrictions(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				// Reached when the loop ends, either through break after a successful load or
				// because retry reached the limit.
				transactionScope.Commit();
			}
				
			
		}
		/// <summary>
		/// Creates a new server object inside the given folder instead of the temp folder; it uses
		/// the default SessionInstance.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptRestrictionsProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public OptRestrictions(Folder folder)
		{
			// Same transaction and retry structure as the parameterless constructor; only the
			// channel call differs.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int retry = 0;
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
						continue;
					}
				// folder.OID is read here, so a null folder raises NullReferenceException, which
				// the general catch logs and rethrows.
				LoadData(GetChannel().CreateFromFolder(folder.OID));
				SessionInstance.IsServiceAlive = true;
					break;
				}
					catch (CommunicationException e)
					{
						// Communication and socket errors are handled by the helper, which gets
						// retry by reference.
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
				catch (System.Exception e)
				{
													// Non-communication errors are logged with this
													// overload's signature and then rethrown.
													Logger.DoLog("OptRestrictions(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				}
				// Commit runs only when the loop ends without an exception escaping it.
				transactionScope.Commit();
			}
		}
		/// <summary>
		/// Creates a new object in the temp folder with the given name and user text, using the
		/// default SessionInstance.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptRestrictions(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public OptRestrictions(string strName, string strUserText)
		{
			// Same transaction and retry structure as the other creating constructors.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int retry = 0;
			 	while (retry < SessionInstance.MaxNumberOfRetryAttempts)
			 	{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}

						//Use the "TempFolder" as a parent folder to store the object in.
						int folderOid = SessionInstance.GetTempFolder(ObjectServerType.OptRestrictions).OID;
						// Name and user text are sent to the service at creation time, and the
						// object state is then taken from the returned data.
						LoadData(GetChannel().CreateFromFolderWithNameUserText(folderOid, strName, strUserText));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException e)
					{
						// Communication errors go to the shared retry helper.
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (System.Exception e)
					{
						// Logged with this overload's signature so the failing constructor can be
						// told apart in the log.
						Logger.DoLog("OptRestrictions(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				// Commits the creation transaction after the retry loop.
				transactionScope.Commit();
			}
				
			
		}
		/// <summary>
		/// Creates a named object with user text inside the given folder, using the default
		/// SessionInstance.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptRestrictions(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public OptRestrictions(Folder folder, string strName, string strUserText)
		{
			// Same transaction and retry structure as the other creating constructors.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int retry = 0;
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
						continue;
					}
				// Combines the folder OID with the name and user text in a single create call.
				LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
				SessionInstance.IsServiceAlive = true;
					break;
				}
					catch (CommunicationException e)
					{
						// Communication errors go to the shared retry helper.
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
				catch (System.Exception e)
				{
												// Other exceptions are logged with this overload's
												// signature and rethrown.
												Logger.DoLog("OptRestrictions(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				}
				// Commits after the retry loop has ended.
				transactionScope.Commit();
			}
		}
		/// <summary>
		/// Creates a named object in the given folder without user text, using the default
		/// SessionInstance.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptRestrictions(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public OptRestrictions(Folder folder, string strName)
		{
			// Same transaction and retry structure as the other creating constructors.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int retry = 0;
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
						continue;
					}
				// Uses the name-only create call; user text is left to the service.
				LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
				SessionInstance.IsServiceAlive = true;
					break;
				}
					catch (CommunicationException e)
					{
						// Communication errors go to the shared retry helper.
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
				catch (System.Exception e)
				{
					// Logged with this overload's signature and rethrown.
					Logger.DoLog("OptRestrictions(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				}
				// Commits after the retry loop.
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Session-aware counterpart of the parameterless constructor: the base class receives the
		/// session first, so SessionInstance below refers to it.
		/// </summary>
		public OptRestrictions(Session session) : base(session)
		{
			// The transaction is opened on the session passed in rather than on a default one.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				// Same retry pattern as the parameterless constructor.
				int retry = 0;
			 	while (retry < SessionInstance.MaxNumberOfRetryAttempts)
			 	{
					try
					{
						// The liveness check runs against the passed session's state.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}

						//Use the "TempFolder" as a parent folder to store the object in.
						int folderOid = SessionInstance.GetTempFolder(ObjectServerType.OptRestrictions).OID;
						// Creates the object in that session's temp folder for this object type.
						LoadData(GetChannel().CreateFromFolder(folderOid));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException e)
					{
						// Communication errors go to the shared retry helper.
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (System.Exception e)
					{
						// Other exceptions are logged and rethrown.
						Logger.DoLog("OptRestrictions(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				// Commits after the retry loop.
				transactionScope.Commit();
			}
				
			
		}

		/// <summary>
		/// Session-aware creation inside a given folder; the base constructor stores the session
		/// before the channel is used.
		/// </summary>
		public OptRestrictions(Folder folder, Session session) : base(session)
		{
			// The transaction is bound to the passed session.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int retry = 0;
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
						continue;
					}
				// Creates the object in the given folder through the session's channel.
				LoadData(GetChannel().CreateFromFolder(folder.OID));
				SessionInstance.IsServiceAlive = true;
					break;
				}
					catch (CommunicationException e)
					{
						// Communication errors go to the shared retry helper.
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
				catch (System.Exception e)
				{
					// Other exceptions are logged and rethrown.
					Logger.DoLog("OptRestrictions(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				}
				// Commits after the retry loop.
				transactionScope.Commit();
			}
		}
		/// <summary>
		/// Session-aware creation with name and user text in the temp folder.
		/// </summary>
		public OptRestrictions(string strName, string strUserText, Session session) : base(session)
		{
			// The transaction is bound to the passed session.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int retry = 0;
			 	while (retry < SessionInstance.MaxNumberOfRetryAttempts)
			 	{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}

						//Use the "TempFolder" as a parent folder to store the object in.
						int folderOid = SessionInstance.GetTempFolder(ObjectServerType.OptRestrictions).OID;
						// The temp folder OID comes from the passed session, so it matches the
						// session whose channel is called here.
						LoadData(GetChannel().CreateFromFolderWithNameUserText(folderOid, strName, strUserText));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException e)
					{
						// Communication errors go to the shared retry helper.
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (System.Exception e)
					{
						// Other exceptions are logged and rethrown.
						Logger.DoLog("OptRestrictions(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				// Commits after the retry loop.
				transactionScope.Commit();
			}
				
			
		}
		/// <summary>
		/// Session-aware creation with name and user text in the given folder.
		/// </summary>
		public OptRestrictions(Folder folder, string strName, string strUserText, Session session) : base(session)
		{
			// The transaction is bound to the passed session.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int retry = 0;
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
						continue;
					}
				// Sends folder, name and user text in one create call.
				LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
				SessionInstance.IsServiceAlive = true;
					break;
				}
					catch (CommunicationException e)
					{
						// Communication errors go to the shared retry helper.
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
				catch (System.Exception e)
				{
												// Other exceptions are logged and rethrown.
												Logger.DoLog("OptRestrictions(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				}
				// Commits after the retry loop.
				transactionScope.Commit();
			}
		}
		/// <summary>
		/// Session-aware creation with a name in the given folder.
		/// </summary>
		public OptRestrictions(Folder folder, string strName, Session session) : base(session)
		{
			// The transaction is bound to the passed session.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int retry = 0;
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
						continue;
					}
				// Name-only create call in the given folder.
				LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
				SessionInstance.IsServiceAlive = true;
					break;
				}
					catch (CommunicationException e)
					{
						// Communication errors go to the shared retry helper.
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
				catch (System.Exception e)
				{
					// Other exceptions are logged and rethrown.
					Logger.DoLog("OptRestrictions(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				}
				// Commits after the retry loop.
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Loads an existing object by OID; no transaction is opened, because nothing is created.
		/// </summary>
		internal OptRestrictions(int nOid, Session session) : base(session)
		{
			Load(nOid);
		}

		/// <summary>
		/// Loads an existing object by its path string through the channel.
		/// </summary>
		internal OptRestrictions(string strPath, Session session) : base(session)
		{
			Load(strPath);
		}

		/// <summary>
		/// Builds the proxy straight from data that has already been fetched, with no channel call.
		/// </summary>
		internal OptRestrictions(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions data, Session session) : base(session)
		{
			LoadData(data);
		}

		/// <summary>
		/// The data is cast directly, so passing a NamedObjectBase of another type throws
		/// InvalidCastException before anything is loaded.
		/// </summary>
		internal OptRestrictions(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
		{
			LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions)data);
		}
		
		/// <summary>
		/// Fetches the object data by OID with the usual retry loop and passes it to LoadData.
		/// </summary>
		private void Load(int nOid)
		{
			// If the loop ends because retry reached the limit, LoadData is never called and the
			// method returns without an exception of its own.
			int retry = 0;
			 	while (retry < SessionInstance.MaxNumberOfRetryAttempts)
			 	{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}
						// The fetched data replaces or synchronises this proxy's state through
						// LoadData.
						LoadData(GetChannel().LoadNi(nOid));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException e)
					{
						// Communication errors go to the shared retry helper.
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (System.Exception e)
					{
						// Other exceptions are logged and rethrown.
						Logger.DoLog("OptRestrictions.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
		}

		/// <summary>
		/// Fetches the object data by path with the same retry loop as the OID overload.
		/// </summary>
		private void Load(string strPath)
		{
			int retry = 0;
			 	while (retry < SessionInstance.MaxNumberOfRetryAttempts)
			 	{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}
						// The path overload of LoadNi returns the same data type as the OID
						// overload.
						LoadData(GetChannel().LoadNi(strPath));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException e)
					{
						// Communication errors go to the shared retry helper.
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (System.Exception e)
					{
						// Other exceptions are logged and rethrown.
						Logger.DoLog("OptRestrictions.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
		}

		/// <summary>
		/// Base-class entry point for loading; it accepts generic object data and forwards it only
		/// when that data is of this type.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// The as-cast yields null for data of any other type, which is then ignored without an
			// error.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions objData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions;
			if (objData != null)
			{
				LoadData(objData);
			}
		}

		/// <summary>
		/// Fills or refreshes the proxy from server data; it creates the three collections on the
		/// first call and syncs them to the new data on later calls.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions data) 
		{
			// Holds LockObject for the whole load, so concurrent loads of the same proxy run one
			// after the other.
			lock (LockObject)
			{
			// data.OID is read before any check, so null data fails here with
			// NullReferenceException.
			Logger.DoLog("Loading OptRestrictions with OID: {0}", data.OID);
				// A resource object that has already loaded is never reloaded; later data for it
				// is ignored.
				if(IsLoaded && IsResourceObject) return;
				// IsLoaded stays false until the final line, so an exception partway through
				// leaves the object marked as not loaded.
				IsLoaded = false;
				// A negative OID is a temporary id; if the session maps it to a real OID, the data
				// is rewritten to that OID before it is used.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				// The OID is set before base.LoadData and before the cache entry, so both of them
				// see the final OID.
				SetOid(data.OID);
				base.LoadData(data);
				// Registers this proxy in the session cache under its OID; a repeated load
				// registers it again under the same OID.
				SessionInstance.ObjectCache.AddNamedObject(OID, this);
				
			
		
		// First load: the rules list does not exist yet, so it is created and filled from the
		// incoming data.
		if(_fieldOptRestrictionRules == null)
		{
			// Resource objects get a list with no association id and no event handlers, so later
			// changes to it are not sent to the server by this class.
			if(IsResourceObject)
			{
				_fieldOptRestrictionRules = new ListProxy<OptRestrictionRule>(SessionInstance, this, false, false);
			}
			else
			{
				// Non-resource lists are tied to the rules association id, and the handlers below
				// turn each local change into a channel call.
				_fieldOptRestrictionRules = new ListProxy<OptRestrictionRule>(SessionInstance, this, AssociationId.OptRestrictions_m_spOptRestrictionRules, false, false);
				_fieldOptRestrictionRules.ListAdding += OnOptRestrictionRulesAdding;
				_fieldOptRestrictionRules.ListRemoving += OnOptRestrictionRulesRemoving;
				_fieldOptRestrictionRules.ListClearing += OnOptRestrictionRulesClearing;
				_fieldOptRestrictionRules.ListSwapping += OnOptRestrictionRulesSwapping;
				_fieldOptRestrictionRules.ListMoving += OnOptRestrictionRulesMoving;
				}
				// Null incoming rules leave the new list empty.
				if (data.OptRestrictionRules != null)
				{
					foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule item in 
				data.OptRestrictionRules)
					{
						// Reuses an existing proxy for each item or creates a new one; either way
						// it is attached to this list under the rules association.
						OptRestrictionRule OptRestrictionRuleItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule, OptRestrictionRule>(SessionInstance, item, _fieldOptRestrictionRules, AssociationId.OptRestrictions_m_spOptRestrictionRules, false);
						// AddInternal with -1 appends; items keep the server order.
						_fieldOptRestrictionRules.AddInternal(OptRestrictionRuleItem, -1);
					}
				}
			}
			else
			{
				// Later loads: the existing list is synced, and it is not rebuilt.
				if (data.OptRestrictionRules != null)
				{
					// Maps incoming positions to proxies already in the list that can be reused at
					// that position.
					Dictionary<int, OptRestrictionRule> chgIndxs = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule, OptRestrictionRule>(_fieldOptRestrictionRules, data.OptRestrictionRules);

					// Collects the proxies in server order so that SyncInternal can apply the
					// whole list in one step.
					List<OptRestrictionRule> newItems = new List<OptRestrictionRule>(data.OptRestrictionRules.Count);
					int nIndx = 0;
					foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule item in
				data.OptRestrictionRules)
					{
						OptRestrictionRule OptRestrictionRuleItem = null;
						// Example: with three incoming rules and chgIndxs holding keys 0 and 2,
						// the proxies at 0 and 2 are reloaded in place and the proxy at 1 is
						// fetched or created.
						if (chgIndxs.ContainsKey(nIndx))
						{
							OptRestrictionRuleItem = chgIndxs[nIndx];
							// Reloading the reused proxy keeps its identity, so references held
							// elsewhere stay valid.
							OptRestrictionRuleItem.LoadData(item);
						}
						else
						{
							OptRestrictionRuleItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule, OptRestrictionRule>(SessionInstance, item, _fieldOptRestrictionRules, AssociationId.OptRestrictions_m_spOptRestrictionRules, false);
						}
						newItems.Add(OptRestrictionRuleItem);
						++nIndx;
					}
					// Brings the list into line with newItems, both in content and in order.
					_fieldOptRestrictionRules.SyncInternal(newItems);
				}
				else
				{
					// Null incoming rules empty the existing list through the internal path, which
					// does not go through the Clearing handler.
					_fieldOptRestrictionRules.ClearInternal();
				}
			}
			
		// First load of the comments: the dictionary is created here and filled from
		// data.Comments_CR.
		if(_fieldComments == null)
		{
			// One flag per dictionary part, passed to the proxy as false.
			List<bool> autoRemove = new List<bool>();
			autoRemove.Add(false);
			if(IsResourceObject)
			{
				// Resource objects get a dictionary with no association id and no event handlers.
				_fieldComments = new DictionaryProxy<int, string >(SessionInstance, this, false, autoRemove);
			}
			else
			{
				// Non-resource dictionaries are tied to the comments association, and their add,
				// remove and clear events go to the channel.
				_fieldComments = new DictionaryProxy<int, string >(SessionInstance, this, AssociationId.OptRestrictions_m_spComments, false, autoRemove);
				_fieldComments.DictionaryAdding += OnCommentsAdding;
				_fieldComments.DictionaryRemoving += OnCommentsRemoving;
				_fieldComments.DictionaryClearing += OnCommentsClearing;
			}
			// Each Comments_CR entry maps the dictionary key to a pair made of a record key and
			// the comment text.
			if (data.Comments_CR != null)
			{
				foreach (KeyValuePair<int, KeyValuePair<int, string >> pairCollectionValues in 
				data.Comments_CR)
				{
					// The key1, value1 and key2 copies just split the nested pair: key1 is the
					// dictionary key, key2 the record key, value1 the text.
					int key = pairCollectionValues.Key;
					int key1 = key;
					string value = pairCollectionValues.Value.Value;
					key = pairCollectionValues.Value.Key;
					string value1 = value;
					int key2 = key; 
					// Example: entry 5 -> (42, "x") becomes AddInternal(5, "x", 42).
					_fieldComments.AddInternal(key1, value1, key2);
				}
			}
		}
		else
		{
			// Later loads: existing comment entries are compared with the incoming ones and only
			// the changes are applied.
			if (data.Comments_CR != null)
			{
				// Starts from the keys the helper considers candidates for removal; keys that are
				// re-added below are taken off this list.
				List<int> lstCollectionItemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments,data.Comments_CR);
				foreach (KeyValuePair<int, KeyValuePair<int, string >> pairCollectionValues in
				data.Comments_CR)
				{
					int key = pairCollectionValues.Key;
					int key1 = key;
					string value = pairCollectionValues.Value.Value;
					key = pairCollectionValues.Value.Key;
					string value1 = value;
					int key2 = key; 
					{
						// An entry whose key and record key already match is left untouched.
						if(!_fieldComments.ContainsCollectionRecord(key1,key2))
						{
							// When the key exists with another record key, the old entry is
							// removed and the key taken off the removal list, so it is not removed
							// again after being re-added.
							if (_fieldComments.ContainsKey(key1))
							{
								_fieldComments.RemoveInternal(key1);
								lstCollectionItemsToBeRemoved.Remove(key1);
							}
							// Example: existing 5 -> record 41 and incoming 5 -> (42, "y") make 5
							// be removed, then added as ("y", 42).
							_fieldComments.AddInternal(key1,value1,key2);
						}
					}
				}
				// Removes whatever keys are still on the removal list after the incoming entries
				// have been applied.
				foreach(int key in lstCollectionItemsToBeRemoved)
				{
					_fieldComments.RemoveInternal(key);
				}
			}
			else
			{
				// Null incoming comments clear the dictionary through the internal path.
				_fieldComments.ClearInternal();
			}
		}
			
		// First load of the external links list, done the same way as the rules list but with its
		// own association id and handlers.
		if(_fieldExternalLinks == null)
		{
			if(IsResourceObject)
			{
				// Resource objects get a list without association id or change handlers.
				_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
			}
			else
			{
				// Non-resource lists forward add, remove, clear, swap and move to the channel
				// through the OnExternalLinks handlers.
				_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.OptRestrictions_m_spExternalLinks, false, false);
				_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
				_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
				_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
				_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
				_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
				}
				// Null incoming links leave the new list empty.
				if (data.ExternalLinks != null)
				{
					foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in 
				data.ExternalLinks)
					{
						// Each link proxy is reused or created and attached to this list under the
						// links association.
						ExternalLink ExternalLinkItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.OptRestrictions_m_spExternalLinks, false);
						// Appended in server order.
						_fieldExternalLinks.AddInternal(ExternalLinkItem, -1);
					}
				}
			}
			else
			{
				// Later loads sync the existing links list in place.
				if (data.ExternalLinks != null)
				{
					// Positions whose proxies can be reused, computed against the current list.
					Dictionary<int, ExternalLink> chgIndxs = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);

					// New ordering of the link proxies, built in server order.
					List<ExternalLink> newItems = new List<ExternalLink>(data.ExternalLinks.Count);
					int nIndx = 0;
					foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in
				data.ExternalLinks)
					{
						ExternalLink ExternalLinkItem = null;
						// Reused proxies are reloaded with the new data; other positions get a
						// fetched or new proxy.
						if (chgIndxs.ContainsKey(nIndx))
						{
							ExternalLinkItem = chgIndxs[nIndx];
							ExternalLinkItem.LoadData(item);
						}
						else
						{
							ExternalLinkItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.OptRestrictions_m_spExternalLinks, false);
						}
						newItems.Add(ExternalLinkItem);
						++nIndx;
					}
					// Applies the new order and content to the list in one step.
					_fieldExternalLinks.SyncInternal(newItems);
				}
				else
				{
					// Null incoming links empty the list through the internal path.
					_fieldExternalLinks.ClearInternal();
				}
			}
			
		
		// Records the object type after the collections are loaded.
		UpdateObjectType(ObjectType.OptRestrictions);
			
			// Hook for extra loading work; it runs before IsLoaded is set, so it still sees the
			// object as not loaded.
			OnLoadDataComplete(data);
			
				// Set last, so the early return at the top only fires after a load has fully
				// completed.
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Reloads from the server with a single attempt: there is no liveness check and no retry,
		/// and any exception is logged and rethrown.
		/// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
			// Loads by the current OID, so the proxy has to be loaded with a valid OID first.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions objData = GetChannel().LoadNi(OID);

				// For resource objects already loaded, LoadData returns at once and the fetched
				// data is dropped.
				LoadData(objData);
				SessionInstance.IsServiceAlive = true;
			}
			catch (System.Exception e)
			{
			Logger.DoLog("OptRestrictions.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		/// <summary>
		/// Refreshes the object from the server by its current OID using the retry loop.
		/// </summary>
		public override void Reload()
		{
			int retry = 0;
			 	while (retry < SessionInstance.MaxNumberOfRetryAttempts)
			 	{
					try
					{
						// Dead-service check, as in the constructors.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}
					// Fetches the current server state for this OID.
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions objData = GetChannel().LoadNi(OID);
						// Goes through the same sync path as the first load, so existing child
						// proxies are reused where possible.
						LoadData(objData);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException e)
					{
						// Communication errors go to the shared retry helper.
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (System.Exception e)
					{
						// Other exceptions are logged and rethrown.
						Logger.DoLog("OptRestrictions.Reload(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
		}
		
		
		
		
		/// <summary>
		/// Raised by the rules list before an item is added; it checks that the item belongs to
		/// this session and then adds it on the server by its OID.
		/// </summary>
		private int OnOptRestrictionRulesAdding(object sender, ListChangeArgs args)
		{
			// The add call's result is not used, so the handler always returns -1.
			int nResult = -1;
		
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				 // Checked before the channel call, so an item from another session does not reach
				 // the server.
				 ValidateObjectSessionInstances(args.Item);
   
			// The item must be an OptRestrictionRule; the cast throws otherwise.
			GetChannel().OptRestrictionRulesAdd(OID, ((OptRestrictionRule)args.Item).OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		/// <summary>
		/// Raised by the rules list on removal; the server removes by position, not by OID.
		/// </summary>
		private int OnOptRestrictionRulesRemoving(object sender, ListChangeArgs args)
		{
			int nResult = -1;
		
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
			// The index comes from OptRestrictionRules, which returns the same list as the field;
			// if the item is not in it, IndexOf gives -1 and that is what is sent.
			GetChannel().OptRestrictionRulesRemove(OID, OptRestrictionRules.IndexOf((OptRestrictionRule)args.Item));
				transactionScope.Commit();
			}
			return nResult;
		}
		
		/// <summary>
		/// Clears all rules on the server for this OID.
		/// </summary>
		private int OnOptRestrictionRulesClearing(object sender, ListChangeArgs args)
		{
			int nResult = -1;
		
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
			GetChannel().OptRestrictionRulesClear(OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		/// <summary>
		/// Swaps two rules on the server; Value1 and Value2 are passed through as given.
		/// </summary>
		private int OnOptRestrictionRulesSwapping(object sender, ListChangeArgs args)
		{
			int nResult = -1;
		
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
			// The server receives the two values exactly as the list raised them.
			GetChannel().OptRestrictionRulesSwap(OID, args.Value1, args.Value2);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		/// <summary>
		/// Moves one rule on the server; Value1 and Value2 carry the move's arguments unchanged.
		/// </summary>
		private int OnOptRestrictionRulesMoving(object sender, ListChangeArgs args)
		{
			int nResult = -1;
		
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
			// Passed through in the same order as in the event.
			GetChannel().OptRestrictionRulesMove(OID, args.Value1, args.Value2);
				transactionScope.Commit();
			}
			return nResult;
		}

		/// <summary>
		/// Raised when a comment is added; unlike the other handlers, it returns the server's
		/// result to the dictionary proxy.
		/// </summary>
		private int OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			int nResult = -1;
		
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
			// Key and value are cast to int and string; other types throw InvalidCastException.
			nResult = GetChannel().CommentsAdd2(OID, (int)args.Key, (string)args.Value);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		/// <summary>
		/// Removes a comment on the server by its int key.
		/// </summary>
		private int OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			int nResult = -1;
		
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
			// Only the key is sent; the value and record key are not needed for removal.
			GetChannel().CommentsRemove(OID, (int)args.Key);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		/// <summary>
		/// Clears every comment of this object on the server.
		/// </summary>
		private int OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			int nResult = -1;
		
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
			GetChannel().CommentsClear(OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		/// <summary>
		/// Raised by the links list before an item is added; it checks the session and then adds
		/// the link on the server by OID.
		/// </summary>
		private int OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			int nResult = -1;
		
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				 // The session check runs before the channel call.
				 ValidateObjectSessionInstances(args.Item);
   
			// The item must be an ExternalLink; the cast throws otherwise.
			GetChannel().ExternalLinksAdd(OID, ((ExternalLink)args.Item).OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		/// <summary>
		/// Removes a link on the server by its position in ExternalLinks.
		/// </summary>
		private int OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			int nResult = -1;
		
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
			// IndexOf gives -1 for an item that is not in the list, and that value is passed on.
			GetChannel().ExternalLinksRemove(OID, ExternalLinks.IndexOf((ExternalLink)args.Item));
				transactionScope.Commit();
			}
			return nResult;
		}
		
		/// <summary>
		/// Clears all links of this object on the server.
		/// </summary>
		private int OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			int nResult = -1;
		
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
			GetChannel().ExternalLinksClear(OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		/// <summary>
		/// Forwards a swap of two link positions to the server.
		/// </summary>
		private int OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			int nResult = -1;
		
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
			// Value1 and Value2 are passed unchanged.
			GetChannel().ExternalLinksSwap(OID, args.Value1, args.Value2);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		/// <summary>
		/// Forwards a move of a link to the server.
		/// </summary>
		private int OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			int nResult = -1;
		
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
			// Value1 and Value2 are passed unchanged.
			GetChannel().ExternalLinksMove(OID, args.Value1, args.Value2);
				transactionScope.Commit();
			}
			return nResult;
		}
		/// <summary>
		/// Rules collection, with a value part of object type; it is null until LoadData has run.
		/// </summary>
		[Documentation("OptRestrictionRules")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("OptRestrictionRule", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
		[PropertyStereoType(PropertyType.Collection)]   public ListProxy<OptRestrictionRule> OptRestrictionRules
		{

		// Returns the field itself, so changes made through it raise the handlers above when the
		// object is not a resource.
		get {  return _fieldOptRestrictionRules; }
		 }
		/// <summary>
		/// Comments dictionary with int keys and string values; null before the first load.
		/// </summary>
		[Documentation("Comments")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String)]
		[PropertyStereoType(PropertyType.Collection)]   public DictionaryProxy<int,string> Comments
		{

		// Returns the live dictionary proxy.
		get {  return _fieldComments; }
		 }
		/// <summary>
		/// Links collection, holding external link objects.
		/// </summary>
		[Documentation("Collection which contains references to external documents.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
		[PropertyStereoType(PropertyType.Collection)]   public ListProxy<ExternalLink> ExternalLinks
		{

		// Returns the live list proxy; it is null before loading.
		get {  return _fieldExternalLinks; }
		 }

		/// <summary>
		/// Not cached: every read asks the server with the retry loop.
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool HasConflicts
		{
			get
			{
				// Stays false when the loop ends without a successful call.
				bool bResult = false;

				int retry = 0;
			 	while (retry < SessionInstance.MaxNumberOfRetryAttempts)
			 	{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}

						// The server works out the conflict state for this OID.
						bResult = GetChannel().get_HasConflicts(OID);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException e)
					{
						// Communication errors go to the shared retry helper.
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (Exception e)
					{
						// Other exceptions are logged and rethrown.
						Logger.DoLog("OptRestrictions:bool HasConflicts: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}

				// The server's answer, or false if no call succeeded.
				return bResult;
			}
		}

#region Channel cache
		/// <summary>
		/// Looks up the typed service channel for this session by interface name on every call, so
		/// each call uses the session's current channel.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IOptRestrictions GetChannel()
		{
		// The string key and the type argument name the same interface.
		return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IOptRestrictions>("IOptRestrictions", SessionInstance);
		}

#endregion
#region IProxy implementation
		/// <summary>
		/// Exposes the raw service channel through IProxy.
		/// </summary>
		object IProxy.GetProxy()
		{
			// Returns a new lookup each time, not a stored field.
			return GetChannel();
		}
#endregion
        /// <summary>
        /// Routes a create-sub-object notification to the collection whose association id matches;
        /// other ids go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
			// AID_Int is cast to AssociationId; a value no case matches falls to default.
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				
								case AssociationId.OptRestrictions_m_spOptRestrictionRules:
						// The collection proxy applies the created sub-object itself.
						_fieldOptRestrictionRules.ProcessCreateNotification(notificationCreate);
						break;
					
								case AssociationId.OptRestrictions_m_spComments:
						// Comment notifications go to the dictionary proxy.
						_fieldComments.ProcessCreateNotification(notificationCreate);
						break;
					
								case AssociationId.OptRestrictions_m_spExternalLinks:
						// Link notifications go to the links list.
						_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
						break;
					
				default:
					// Handles associations this class has no case for.
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			
			}
        }
		
		
        /// <summary>
        /// Offers a deleted sub-object OID to each collection in turn and stops at the first one
        /// that reports it handled the OID.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
			
			// The order rules, comments, links decides which collection handles it first.
			if (_fieldOptRestrictionRules.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
							
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
							
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
						
        	// Reached only if no collection claimed the OID.
        	return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
		
        /// <summary>
        /// Handles property-update notifications; the switch has no cases of its own, so every
        /// packet goes to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
        	// Packets are handled one by one in the order they arrive.
        	foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
       		{
				int nNewVersion = packet.Version;
				
            	// The property id is cast from its int form for the switch.
            	PropertyId packetId = (PropertyId)packet.PropertyId_Int;
                switch (packetId)
                {
		    		default:
		                // Receives the whole packet, version included.
		                OnCustomProcessUpdateNotification(packet);
				        break;
			    }
			}
        }
		
		
	    /// <summary>
	    /// Finds the supplied Oid, but only compares the Oids on each object that is explicitly added in this
	    /// class through its "InternalFindSubObject(nOid)" implementation.
	    /// If the Oid can not be found, this method returns null.
	    /// </summary>
	    /// <param name="nOid">The Objects Oid<</param>
	    /// <returns>The object with the supplied Oid</returns>
        public override IObject FindObject(int nOid)
        {
			// Stays null if nothing matches, and null is then returned.
			IObject resultingObject = null;

			// The start message is logged only at debug level; the result message in finally is
			// always logged.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}

			try
			{
				// Compares this OID first, then sub-objects through InternalFindSubObject.
				resultingObject = InternalFindObject(nOid);
			}
			catch (System.Exception e)
			{
   				// Logged with this class's name and rethrown unchanged.
   				Logger.DoLog("OptRestrictions.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Runs on both success and failure; after an exception, resultingObject is still
				// null, so the not-found message is logged too.
				if (resultingObject != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, resultingObject.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
			 return resultingObject;
        }

	    /// <summary>
	    /// Finds the supplied Oid, but only compares the Oids on all objects on the hierarchical tree
	    /// stemming from "OID".
	    /// If the Oid can not be found, this method returns null.
	    /// </summary>
	    /// <param name="nOid">The Objects Oid.</param>
        /// <returns>The object with the supplied Oid</returns>
        public override IObject FindObjectDeep(int nOid)
        {
            // Deep search result; null when not found.
            IObject resultingObject = null;

			// Debug-only start message.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}

			try
			{
				// Searches this object, then each collection's tree, then the custom hook.
				resultingObject = InternalFindObjectDeep(nOid);
			}
			catch (System.Exception e)
			{
   				// Logged and rethrown.
   				Logger.DoLog("OptRestrictions.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Logs found or not found, including after an exception.
				if (resultingObject != null)
				{
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, resultingObject.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}
			 return resultingObject;
        }

	    /// <summary>
	    /// Finds all child server objects stemming from "OID" and built a dictionary consisting of the child objects and their hierarchy level
	    /// This method traverses through the class hierarchy (like all "IObject" members)
	    /// </summary>
	    /// <param name="bOnlyIncludeLoaded">Used to query for data that may not already be loaded.</param>
	    /// <param name="nHierarchyLevel">Used to place each child server object in the proper hierarchy level.</param>
	    /// <param name="dictServerObjects">when done, all server objects will be in this dictionary.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {

			// The dictionary is required because results are written into it.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

			// Debug-only start message.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			}
			try
			{
				//Call the "Inner" virtual method that does the actual work
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception e)
			{
				// Logged and rethrown after partial results may already be in the dictionary.
				Logger.DoLog("OptRestrictions.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The count is read in finally, so it also reports entries added before an error.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}

        }

	    /// <summary>
	    /// Inserts all Child Sub Objects objects not resource and not named, in all the lists of objects,
	    /// into the supplied List. A common use is for when saving or DecrementObjectLock(); the list
	    /// can be traveresed instead of this object's hierarchy.
	    /// </summary>
	    /// <param name="childObjects">The list to insert child sub objects into</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// The list is required because child objects are added to it.
			if (childObjects == null) throw new ArgumentNullException("childObjects");

			try
			{
				// Collects the non-resource, non-named children of the collections plus whatever
				// the custom hook adds.
				InternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception e)
			{
				// Logged and rethrown.
				Logger.DoLog("OptRestrictions.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

        public override IObject FindServerObject(int nServerObjectId)
        {
			// Result of the server-object search; null when not found.
			IObject resultingObject = null;

			// Debug-only start message.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}

			try
			{
				// Searches this object, then each collection, then the custom hook.
				resultingObject =  InternalFindServerObject(nServerObjectId);
			}
			catch (System.Exception e)
			{
				// Logged and rethrown.
				Logger.DoLog("OptRestrictions.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Logs found or not found in every case.
				if (resultingObject != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, resultingObject.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
			 return resultingObject;
        }

        public override bool IsReferencedInHierarchy(int nOid)
        {
            // False unless the hierarchy search finds the OID.
            bool bResult = false;

			// Debug-only start message.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}

			try
			{
				// True for this object's own OID or any match in the collections or the custom
				// hook.
				bResult =  InternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception e)
			{
				// Logged and rethrown.
				Logger.DoLog("OptRestrictions.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Logs the result even after an exception, in which case it is false.
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, ToString());
			}
            return bResult;
        }
		
		/// <summary>
		/// Applies an undo to this object; only the first property in the operation is used.
		/// </summary>
		void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			// An operation with no properties makes this indexer access fail.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[0];
			PropertyId id = property.Id;
			object value = property.Value;
			
			// No property has its own case, so the custom hook decides the restored value.
			switch (id)
			{
				default:
		            value = OnCustomUndo(id, value);
				    break;
				
			}
			// The value from the hook is written back into the operation's property.
			property.Value = value;
		}

	    /// <summary>
	    /// Finds the supplied Oid, but only compares the Oids of each object that is explicitly added in this
	    /// class through its "InternalFindSubObject(nOid)" implementation.
	    /// If the Oid can not be found, this method returns null.
	    /// </summary>
	    /// <param name="nOid">The Objects Oid.</param>
        public override IObject InternalFindObject(int nOid)
        {
			// Logs any exception with this class name and rethrows it.
			try
			{
				// This object's own OID matches before any sub-object is checked.
				if (OID == nOid)
				{
					return this;
				}
				// Sub-object lookup is left to InternalFindSubObject.
				return InternalFindSubObject(nOid);
			}
			catch (System.Exception e)
			{
				Logger.DoLog("OptRestrictions.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
        }

	    /// <summary>
	    /// Finds the supplied Oid by comparing all objects listed in this object's hierarchy.
	    /// If the Oid can not be found, this method returns null.
	    /// </summary>
	    /// <param name="nOid">The Objects Oid.</param>
        public override IObject InternalFindObjectDeep(int nOid)
        {
			// Deep search in a fixed order: this object, rules, comments, links, then the custom
			// hook.
			try
			{
				// Result carried between the collection checks.
				IObject resultingObject = null;

				//Check this objects Oid first
				if (OID == nOid)
				{
					// This object wins over any child with the same OID.
					return this;
				}
				// Null collections (before loading) are skipped.
				if (_fieldOptRestrictionRules != null)
				{
					// The collection's contents are searched before the collection's own OID is
					// compared.
					resultingObject = ((InternalIObject)_fieldOptRestrictionRules).InternalFindObjectDeep(nOid);
					//If found, stop searching and return
					if (resultingObject != null)
					{
						// The first match ends the search, so later collections are not visited.
						return resultingObject;
					}
					//Check the child objects Oid
					if (((IObject)_fieldOptRestrictionRules).OID == nOid)
					{
						// The collection proxy itself can be the match.
						return _fieldOptRestrictionRules;
					}
				}
				// Comments are searched only after no rule matched.
				if (_fieldComments != null)
				{
					// Searches the comment dictionary's tree.
					resultingObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
					if (resultingObject != null)
					{
						// First match ends the search.
						return resultingObject;
					}
					if (((IObject)_fieldComments).OID == nOid)
					{
						// The dictionary proxy itself can match.
						return _fieldComments;
					}
				}
				// Links are searched last of the three collections.
				if (_fieldExternalLinks != null)
				{
					// Searches the links list's tree.
					resultingObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (resultingObject != null)
					{
						// First match ends the search.
						return resultingObject;
					}
					if (((IObject)_fieldExternalLinks).OID == nOid)
					{
						// The links list proxy itself can match.
						return _fieldExternalLinks;
					}
				}

				// Extra search hook; its result, null included, is returned as it stands.
				resultingObject = OnInternalFindObjectDeep(nOid);
				return resultingObject;
			}
			catch (System.Exception e)
			{
				// Logged and rethrown.
				Logger.DoLog("OptRestrictions.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
        }

	    /// <summary>
	    /// Finds all child server objects stemming from "OID" and built a dictionary consisting of the child objects and their hierarchy level
	    /// This method traverses through the class hierarchy (like all "IObject" members)
	    /// </summary>
	    /// <param name="bOnlyIncludeLoaded">Used to query for data that may not already be loaded.</param>
	    /// <param name="nHierarchyLevel">Used to place each child server object in the proper hierarchy level.</param>
	    /// <param name="dictServerObjects">when done, all server objects will be in this dictionary.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
			// Errors are logged with this class name and rethrown.
			try
			{
				// Children are placed one level below this object: called with level 2, each
				// collection works at level 3.
				++nHierarchyLevel;
				// Skips collections that are null or are resource objects.
				if (_fieldOptRestrictionRules != null && !((IObject)_fieldOptRestrictionRules).IsResourceObject)
				{
					((InternalIObject)_fieldOptRestrictionRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// Same test for the comments dictionary.
				if (_fieldComments != null && !((IObject)_fieldComments).IsResourceObject)
				{
					((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// Same test for the links list.
				if (_fieldExternalLinks != null && !((IObject)_fieldExternalLinks).IsResourceObject)
				{
					((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// Custom hook, called with the already incremented level.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception e)
			{
				// Logged and rethrown.
				Logger.DoLog("OptRestrictions.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

	    /// <summary>
	    /// Inserts all Child Sub Objects objects not resource and not named, in all the lists of objects,
	    /// into the supplied List. A common use is for when saving or DecrementObjectLock(); the list
	    /// can be traveresed instead of this object's hierarchy.
	    /// </summary>
		/// <param name="childObjects">The list to insert child sub objects into</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
			// Errors are logged and rethrown.
			try
			{
				// Only collections that are neither resource nor named objects add their children.
				if (_fieldOptRestrictionRules != null && !((IObject)_fieldOptRestrictionRules).IsResourceObject && !((IObject)_fieldOptRestrictionRules).IsNamedObject)
				{
					((InternalIObject)_fieldOptRestrictionRules).InternalGetChildSubObjects(childObjects);
				}
				// Same filter for the comments dictionary.
				if (_fieldComments != null && !((IObject)_fieldComments).IsResourceObject && !((IObject)_fieldComments).IsNamedObject)
				{
					((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
				}
				// Same filter for the links list.
				if (_fieldExternalLinks != null && !((IObject)_fieldExternalLinks).IsResourceObject && !((IObject)_fieldExternalLinks).IsNamedObject)
				{
					((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
				}
				// The custom hook can add further sub-objects.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception e)
			{
				// Logged and rethrown.
				Logger.DoLog("OptRestrictions.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
        }

	    /// <summary>
	    /// Finds the supplied Oid, all the way down the hierarchy.
	    /// If the Oid can not be found, this method returns null.
	    /// All classes must override this method in order to work.
	    /// </summary>
	    /// <param name="nServerObjectId">The Objects Oid.</param>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
        	// Searches this object, then each collection, then the custom hook; the first match
        	// wins.
        	try
        	{
				// Null when nothing matches.
				IObject resultingObject = null;

				if (OID == nServerObjectId)
				{
					// This object matches before any child.
					return this;
				}
				// Unlike the deep search, the collection's own OID is not compared, only its
				// contents.
				if (_fieldOptRestrictionRules != null)
				{
					resultingObject = ((InternalIObject)_fieldOptRestrictionRules).InternalFindServerObject(nServerObjectId);
					if (resultingObject != null)
					{
						// The first match ends the search.
						return resultingObject;
					}
				}
				// Comments are searched after the rules.
				if (_fieldComments != null)
				{
					resultingObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (resultingObject != null)
					{
						// The first match ends the search.
						return resultingObject;
					}
				}
				// Links are searched last.
				if (_fieldExternalLinks != null)
				{
					resultingObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (resultingObject != null)
					{
						// The first match ends the search.
						return resultingObject;
					}
				}

				// Hook result, possibly null.
				resultingObject = OnInternalFindServerObject(nServerObjectId);
				return resultingObject;
			}
			catch (System.Exception e)
			{
				// Logged and rethrown.
				Logger.DoLog("OptRestrictions.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

	    /// <summary>
	    /// Searches for an object contained in this objects hierarchy ("oid") using the supplied Oid,
	    /// by steping through all the child objects in opposite hierarchical order, which stem from "oid".
	    /// If the Oid is "oid" itself it will automatically return true.
	    /// If the Oid can not be found, the result is false.
	    /// </summary>
	    /// <param name="nOid">The Objects Oid.</param>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
			// Errors are logged and rethrown.
			try
			{
				// True at once when the OID is this object's own.
				if (OID == nOid)
				{
					return true;
				}
				// Null collections are skipped.
				if (_fieldOptRestrictionRules != null)
				{
					// Checks the collection's tree before the collection's own OID.
					if (((InternalIObject)_fieldOptRestrictionRules).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					//Check the child objects Oid
					if (((IObject)_fieldOptRestrictionRules).OID == nOid)
					{
						// The collection proxy's own OID counts as referenced.
						return true;
					}
				}
				// Comments are checked after the rules.
				if (_fieldComments != null)
				{
					if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
					{
						// A match inside the dictionary's tree.
						return true;
					}
					if (((IObject)_fieldComments).OID == nOid)
					{
						// The dictionary's own OID.
						return true;
					}
				}
				// Links are checked last.
				if (_fieldExternalLinks != null)
				{
					if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
					{
						// A match inside the links tree.
						return true;
					}
					if (((IObject)_fieldExternalLinks).OID == nOid)
					{
						// The links list's own OID.
						return true;
					}
				}

				// The final answer comes from the custom hook when no collection matched.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception e)
			{
				// Logged and rethrown.
				Logger.DoLog("OptRestrictions.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
        }
				

    }
}
