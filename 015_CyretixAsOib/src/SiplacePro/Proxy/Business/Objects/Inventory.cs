/*
 * Acts as the client-side proxy for one inventory object that lives in a remote service, and keeps
 * a local copy of its state in step with that service. Construction, loading and reloading all go
 * through a service channel inside a retry loop. When the session believes the service is down,
 * the loop first forces a liveness check before it calls the service, and success feeds the
 * returned data into LoadData. LoadData registers the object in the session's object cache and
 * merges three children: a single feeder inventory, a keyed comments dictionary and an ordered
 * list of external links. Local edits to the two collections raise events whose handlers forward
 * each change to the service in a transaction, while server notifications and the find and
 * hierarchy methods work on the same three fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// The class is serializable. After deserialization, the IDeserializationCallback handler
	/// rebinds the instance to a session, puts resource objects back into the object cache and
	/// restores parent links.
	/// </summary>
	[Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed class Inventory : ServerObjectBase, IReferableNamedObject, IObject, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields

		/// <summary>
		/// Composite child. It is null when the server data has none. LoadData either reloads it in
		/// place or replaces it, and a delete notification for its OID sets it back to null.
		/// </summary>
		private FeederInventory _fieldFeederInventory;
		/// <summary>
		/// Created on the first LoadData and merged on every later one, so callers keep the same
		/// dictionary instance across reloads. Each entry also carries a record id that the merge
		/// compares to detect changed entries.
		/// </summary>
		private DictionaryProxy<int, string> _fieldComments;
		/// <summary>
		/// Created on the first LoadData. Later loads sync it by position, reusing existing
		/// ExternalLink instances where the helper reports a matching index.
		/// </summary>
		private ListProxy<ExternalLink> _fieldExternalLinks;

		#endregion

		#region SPIClass

		/// <summary>
		/// Represents the <see cref="NamedObjectBase"/> base class. Can be used to get access to all members 
		/// of this class, e.g. the <see cref="NamedObjectBase.CreationDateTime"/> property, and to find out 
		/// information about this class, e.g. its <see cref="ProxyArch.ISpiObject.UniqueName"/>.
		/// </summary>
		[Model(false)]
		public NamedObjectBase AsNamedObjectBase
		{
			get
			{
				// Returns the same instance typed as the base class, so changes made through it
				// affect this object.
				return this;
			}
		}

		#endregion


		#region Constructors

		/// <summary>
		/// Deserialization callback (see IDeserializationCallback)
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session has to be set first, because the cache registration below reads _session
			// and the session-dependent state depends on it.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Put deserialized Object back into ObjectCache, but only if it is a resource object
			// since otherwise it will always be deserialized together with a resource object,
			// as there cannot be a serialized item which references a non-resource object
			if (_session != null && IsResourceObject)
			{
				// Only resource objects are re-registered. Their sub-objects come back through the
				// same deserialization pass as part of the object graph.
				_session.ObjectCache.AddStaticObject(OID_Long, this);
			}
			// Runs after cache registration, so parent links are rebuilt on an object that is
			// already reachable through the cache.
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Do not use this constructor. 
		/// This constructor is for Business API v1.0 compatibility only.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. " + 
			"Please use Inventory(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Inventory()
		{
			// This constructor does not forward a session, so the implicit parameterless base
			// constructor runs and SessionInstance is whatever that base sets up. Otherwise it
			// follows the same pattern as the session overloads: a logging context, a transaction
			// scope, then a locked retry loop that asks the service to create the object.
			using (new Log4NetRuntimeContextScope ("Inventory()")) {
				// Commit is reached only when the retry loop exits without an exception escaping.
				// An exception that is rethrown disposes the scope without committing.
				using (TransactionScope TScope = new TransactionScope(SessionInstance))
				{
					// The counter goes by reference to the helper methods, which can advance it.
					// The loop stops once it reaches the session's MaxNumberOfRetryAttempts.
					int nRetryAttempts = 0;
					// The lock is held for the whole loop, network calls included, so other
					// LockObject users on this instance wait until construction finishes.
					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// If we noticed the service is down, force to check
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									// This is skipped while the session is initializing. The
									// helper may advance the counter, and continue re-tests both
									// the loop bound and the alive flag instead of calling a
									// service that is known to be down.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								// Delegate construction to new object made in service
								var oidFolder = SessionInstance.GetTempFolder(ObjectServerType.Inventory).OID_Long;
								// The service creates the object and returns its data. Nothing is
								// kept locally until LoadData runs on that data.
								Data.Business.Objects.Inventory coFromBaseClass = GetChannel().CreateFromFolder_Long(oidFolder);
								// LoadData assigns the OID, adds this instance to the object cache
								// and builds the child collections.
								LoadData(coFromBaseClass);
								// The flag is set only after a successful round trip, which lets
								// later calls skip the forced liveness check.
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								// Communication and socket failures are handed to the helper with
								// the counter by reference. The loop then tries again while the
								// counter is below the maximum.
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								// Any other exception is logged and rethrown at once, with no
								// retry. The lock is released and the transaction is left
								// uncommitted.
								Logger.DoLog("Inventory(): Got exception!",
									Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// The service-side creation is committed as one transaction unit.
					TScope.Commit();
				}
			}
		}

		/// <summary>
		/// Do not use this constructor. 
		/// This constructor is for Business API v1.0 compatibility only.
		/// </summary>
		/// <param name="folder">Folder where the object should be stored in.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. " + 
			"Please use InventoryProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Inventory(Folder folder)
		{
			// Same retry pattern as the parameterless overload, but the object is created in the
			// given folder. folder.OID_Long is read inside the try, so a null folder raises a
			// NullReferenceException that falls through to the general catch, where it is logged
			// and rethrown.
			using (new Log4NetRuntimeContextScope ("Inventory(ProxyBiz.Folder folder)")) {
				using (TransactionScope TScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// If we noticed the service is down, force to check
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								// Delegate construction to new object made in service
								Data.Business.Objects.Inventory coFromBaseClass = GetChannel().CreateFromFolder_Long(folder.OID_Long);
								LoadData(coFromBaseClass);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								Logger.DoLog("Inventory(ProxyBiz.Folder folder): Got exception!",
									Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					TScope.Commit();
				}
			}
		}

		/// <summary>
		/// Do not use this constructor. 
		/// This constructor is for Business API v1.0 compatibility only.
		/// </summary>
		/// <param name="strName">Name of the object.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. " +
			"Please use Inventory(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Inventory(string strName, string strUserText)
		{
			// Same as the parameterless overload, except that the name and user text are sent
			// along with the temporary folder's OID in a single create call.
			using (new Log4NetRuntimeContextScope ("Inventory(string strName,string strUserText)")) {
				using (TransactionScope TScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// If we noticed the service is down, force to check
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								// Delegate construction to new object made in service
								var oidFolder = SessionInstance.GetTempFolder(ObjectServerType.Inventory).OID_Long;
								// One service call creates the object and sets its name and user
								// text together, so no separate property updates follow.
								Data.Business.Objects.Inventory coFromBaseClass = GetChannel().CreateFromFolderWithNameUserText_Long(oidFolder, strName, strUserText);
								LoadData(coFromBaseClass);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								Logger.DoLog("Inventory(string strName,string strUserText): Got exception!",
									Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					TScope.Commit();
				}
			}
		}

		/// <summary>
		/// Do not use this constructor. 
		/// This constructor is for Business API v1.0 compatibility only.
		/// </summary>
		/// <param name="folder">Folder where the object should be stored in.</param>
		/// <param name="strName">Name of the object.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. " + 
			"Please use Inventory(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Inventory(Folder folder, string strName, string strUserText)
		{
			// Creates the object in the given folder with both name and user text. A null folder
			// fails inside the try and is rethrown by the general catch.
			using (new Log4NetRuntimeContextScope ("Inventory(ProxyBiz.Folder folder,string strName,string strUserText)")) {
				using (TransactionScope TScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// If we noticed the service is down, force to check
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								// Delegate construction to new object made in service
								Data.Business.Objects.Inventory coFromBaseClass = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText);
								LoadData(coFromBaseClass);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								Logger.DoLog("Inventory(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!",
									Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					TScope.Commit();
				}
			}
		}

		/// <summary>
		/// Do not use this constructor. 
		/// This constructor is for Business API v1.0 compatibility only.
		/// </summary>
		/// <param name="folder">Folder where the object should be stored in.</param>
		/// <param name="strName">Name of the object.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. " + 
			"Please use Inventory(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Inventory(Folder folder, string strName)
		{
			// Creates the object in the given folder with a name only. The user text is left to
			// whatever the service assigns.
			using (new Log4NetRuntimeContextScope ("Inventory(ProxyBiz.Folder folder,string strName)")) {
				using (TransactionScope TScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// If we noticed the service is down, force to check
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								// Delegate construction to new object made in service
								Data.Business.Objects.Inventory coFromBaseClass = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName);
								LoadData(coFromBaseClass);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								Logger.DoLog("Inventory(ProxyBiz.Folder folder,string strName): Got exception!",
									Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					TScope.Commit();
				}
			}
		}

		/// <summary>
		/// Constructor for Inventory.
		/// This constructor leads to the creation of a new Inventory.
		/// </summary>
		public Inventory(Session session) : base (session)
		{
			// The session is passed to the base constructor, so SessionInstance, the channel and
			// the retry limits all come from that session rather than a default one.
			using (new Log4NetRuntimeContextScope ("Inventory(ProxyArch.Session session)")) {
				using (TransactionScope TScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// If we noticed the service is down, force to check
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								// Delegate construction to new object made in service
								var oidFolder = SessionInstance.GetTempFolder(ObjectServerType.Inventory).OID_Long;
								// The temporary folder belongs to the supplied session, so objects
								// created through different sessions land in each session's own
								// temporary folder.
								Data.Business.Objects.Inventory coFromBaseClass = GetChannel().CreateFromFolder_Long(oidFolder);
								LoadData(coFromBaseClass);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								Logger.DoLog("Inventory(ProxyArch.Session session): Got exception!",
									Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					TScope.Commit();
				}
			}
		}

		/// <summary>
		/// Constructor for Inventory.
		/// This constructor leads to the creation of a new Inventory.
		/// </summary>
		/// <param name="folder">Folder where the object should be stored in.</param>
		public Inventory(Folder folder, Session session) : base (session)
		{
			// Session-aware form of the folder overload. Folder and session are independent
			// arguments, and no check here confirms they belong together.
			using (new Log4NetRuntimeContextScope ("Inventory(ProxyBiz.Folder folder, ProxyArch.Session session)")) {
				using (TransactionScope TScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// If we noticed the service is down, force to check
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								// Delegate construction to new object made in service
								Data.Business.Objects.Inventory coFromBaseClass = GetChannel().CreateFromFolder_Long(folder.OID_Long);
								LoadData(coFromBaseClass);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								Logger.DoLog("Inventory(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!",
									Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					TScope.Commit();
				}
			}
		}

		/// <summary>
		/// Constructor for Inventory.
		/// This constructor leads to the creation of a new Inventory.
		/// </summary>
		/// <param name="strName">Name of the object.</param>
		/// <param name="strUserText">User specific information of the object.</param>
		public Inventory(string strName, string strUserText, Session session) : base (session)
		{
			// Session-aware form that creates the object in the session's temporary folder with a
			// name and user text.
			using (new Log4NetRuntimeContextScope ("Inventory(string strName,string strUserText, ProxyArch.Session session)")) {
				using (TransactionScope TScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// If we noticed the service is down, force to check
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								// Delegate construction to new object made in service
								var oidFolder = SessionInstance.GetTempFolder(ObjectServerType.Inventory).OID_Long;
								// The temporary folder is resolved inside the loop, so each retry
								// looks it up again.
								Data.Business.Objects.Inventory coFromBaseClass = GetChannel().CreateFromFolderWithNameUserText_Long(oidFolder, strName, strUserText);
								LoadData(coFromBaseClass);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								Logger.DoLog("Inventory(string strName,string strUserText, ProxyArch.Session session): Got exception!",
									Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					TScope.Commit();
				}
			}
		}

		/// <summary>
		/// Constructor for Inventory.
		/// This constructor leads to the creation of a new Inventory.
		/// </summary>
		/// <param name="folder">Folder where the object should be stored in.</param>
		/// <param name="strName">Name of the object.</param>
		/// <param name="strUserText">User specific information of the object.</param>
		public Inventory(Folder folder, string strName, string strUserText, Session session) : base (session)
		{
			// Session-aware form that creates the object in the given folder with a name and user
			// text.
			using (new Log4NetRuntimeContextScope ("Inventory(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)")) {
				using (TransactionScope TScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// If we noticed the service is down, force to check
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								// Delegate construction to new object made in service
								Data.Business.Objects.Inventory coFromBaseClass = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText);
								LoadData(coFromBaseClass);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								Logger.DoLog("Inventory(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!",
									Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					TScope.Commit();
				}
			}
		}

		/// <summary>
		/// Constructor for Inventory.
		/// This constructor leads to the creation of a new Inventory.
		/// </summary>
		/// <param name="folder">Folder where the object should be stored in.</param>
		/// <param name="strName">Name of the object.</param>
		public Inventory(Folder folder, string strName, Session session) : base (session)
		{
			// Session-aware form that creates the object in the given folder with a name only.
			using (new Log4NetRuntimeContextScope ("Inventory(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)")) {
				using (TransactionScope TScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// If we noticed the service is down, force to check
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								// Delegate construction to new object made in service
								Data.Business.Objects.Inventory coFromBaseClass = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName);
								LoadData(coFromBaseClass);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								Logger.DoLog("Inventory(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!",
									Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					TScope.Commit();
				}
			}
		}

		/// <summary>
		/// SPI internal Constructor. Do not use!
		/// </summary>
		internal Inventory(long nOid, Session session) : base (session)
		{
			// Loads an existing object by OID through Load(long), which uses the same locked retry
			// loop as the public constructors but no transaction scope.
			Load(nOid);
		}

		/// <summary>
		/// SPI internal Constructor. Do not use!
		/// </summary>
		internal Inventory(string strPath, Session session) : base (session)
		{
			// Loads an existing object by its path string through Load(string), with the same
			// retry handling.
			Load(strPath);
		}

		/// <summary>
		/// SPI internal Constructor. Do not use!
		/// </summary>
		internal Inventory(Data.Business.Objects.Inventory data, Session session) : base (session)
		{
			// Wraps data that has already been fetched. No service call is made, and LoadData
			// registers the instance in the cache.
			LoadData(data);
		}

		/// <summary>
		/// SPI internal Constructor. Do not use!
		/// </summary>
		internal Inventory(Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base (session)
		{
			// The direct cast throws InvalidCastException when the data is not inventory data,
			// before any state is loaded.
			LoadData((Data.Business.Objects.Inventory)data);
		}
		#region Arch2.0
		/// <summary>
		/// Loads many inventories at once, taking cached ones first and fetching the rest in a
		/// single service call. The caller's idsOfObjects list is changed: ids found in the cache
		/// are removed from it. Example: with ids [5, 7, 9] and 7 cached, the list becomes [5, 9]
		/// and the service is asked for 5 and 9. If it returns data for 5 and null for 9, the
		/// result holds 7 and 5, and 9 is absent.
		/// </summary>
		internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
		{
			// The capacity is sized for the best case, where every requested id resolves.
			Dictionary<long, NamedObjectBase> resultFirst = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
			foreach(var idOfObject in idsOfObjects)
			{
				// The type pattern counts only cached Inventory instances. An object of another
				// type cached under the same OID is treated as not found and is requested from the
				// service.
				if (session.ObjectCache.GetServerObject(idOfObject) is Inventory result)
				{
					// found object with this OID in the ObjectCache
					resultFirst.Add(idOfObject, result);
				}
			}
			// Removal happens in a separate loop over the results, because changing idsOfObjects
			// inside its own foreach would throw InvalidOperationException. List.Remove drops only
			// the first occurrence of an id, and a cached id listed twice makes the Add above
			// throw ArgumentException.
			foreach(var r in resultFirst)
			{
				// remove found objects from list since they are already loaded
				idsOfObjects.Remove(r.Key);
			}
			// An empty remainder, including an empty input list, returns without any service call.
			if (idsOfObjects.Count == 0)
			{
				// since all objects have been loaded from ObjectCache, we can return early
				return resultFirst;
			}

			// This method is static, so there is no instance lock. The retry loop works directly
			// on the passed session.
			int nRetryAttempts = 0;
			Dictionary<long, Data.Business.Objects.Inventory> data_dic = null;
			while (nRetryAttempts < session.MaxNumberOfRetryAttempts)
			{
				try
				{
					// If we noticed the service is down, force to check
					if (!session.IsServiceAlive && !session.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(session, ref nRetryAttempts);
						continue;
					}
					// With no instance available, the channel comes straight from SessionManager
					// for the given session instead of through GetChannel.
					data_dic = SessionManager.GetChannel<IInventory>("IInventory", session).LoadMultiple(idsOfObjects);
					session.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, session);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, session);
				}
				catch (System.Exception e)
				{
					Logger.DoLog("Inventory.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!",
						Logger.LogLevel.Error, e);
					throw;
				}
			}

			// the data which we just retrieved from the service can be loaded now
			if (data_dic != null)
			{
				// data_dic is still null when every attempt failed on communication errors, and in
				// that case only the cached objects are returned.
				foreach(var r in data_dic)
				{
					// create RI object with this data (RI object will be registered in ObjectCache automatic)
					if (r.Value != null)
					{
						// The data constructor runs LoadData, which calls AddNamedObject. Entries
						// with null data are skipped and therefore missing from the result.
						Inventory ri_Object = new Inventory(r.Value, session);
						resultFirst.Add(r.Key, ri_Object);
					}
				}
			}
			// The dictionary mixes cached and freshly loaded objects, keyed by the requested OID.
			return resultFirst;
		}
		#endregion

		#endregion


		#region SPIProperties

		/// <summary>
		/// This member supports the Simatic IT SPI and is not intended to be used directly from your code. Load data.
		/// </summary>
		private void Load(long nOid)
		{
			// Fetches by OID with LoadNi_Long inside the locked retry loop, then loads the result
			// into this instance. It has no transaction scope because nothing is created or
			// changed on the service.
			int nRetryAttempts = 0;
			lock (LockObject)
			{
				while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// If we noticed the service is down, force to check
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							continue;
						}

						// Delegate construction to new object made in service
						Data.Business.Objects.Inventory coFromBaseClass = GetChannel().LoadNi_Long(nOid);
						LoadData(coFromBaseClass);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
					}
					catch (System.Exception e)
					{
						Logger.DoLog("Inventory.Load(int nOid): Got exception!",
							Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// This member supports the Simatic IT SPI and is not intended to be used directly from your code. Load data.
		/// </summary>
		private void Load(string strPath)
		{
			// Same as the OID overload, but the service resolves the object from a path string
			// with LoadNi.
			int nRetryAttempts = 0;
			lock (LockObject)
			{
				while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// If we noticed the service is down, force to check
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							continue;
						}

						// Delegate construction to new object made in service
						Data.Business.Objects.Inventory coFromBaseClass = GetChannel().LoadNi(strPath);
						LoadData(coFromBaseClass);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
					}
					catch (System.Exception e)
					{
						Logger.DoLog("Inventory.Load(string strPath): Got exception!",
							Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// This member supports the Simatic IT SPI and is not intended to be used directly from your code. Loads the data from the Data entity classes.
		/// </summary>
		internal override void LoadDataFromBase(Data.Architecture.BaseClasses.ObjectBase data)
		{
			// The as cast turns data of any other type into a silent no-op rather than an
			// exception.
			Data.Business.Objects.Inventory typedObj = data as Data.Business.Objects.Inventory;
			if (typedObj != null)
			{
				LoadData(typedObj);
			}
		}

		/// <summary>
		/// This member supports the Simatic IT SPI and is not intended to be used directly from your code. Loads the data from the Data entity classes.
		/// </summary>
		internal void LoadData(Data.Business.Objects.Inventory data)
		{
			// Merges server data into this instance under the instance lock. The same instance
			// serves construction, reload and batch loading, so existing child objects are kept
			// and updated where possible rather than recreated.
			lock (LockObject)
			{
				Logger.DoLog("Loading Inventory with OID: {0}", data.OID_Long);

				// A resource object that is already loaded is never overwritten. Reload on such an
				// object still calls the service, but this instance stays unchanged.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				// IsLoaded stays false until the very end. An exception partway through leaves the
				// object marked as not loaded.
				IsLoaded = false;
				// Redirect in case if Client Transaction
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// A negative OID is a temporary id from a client transaction. When the session
					// maps it to a real one, the incoming data is rewritten before use. Example:
					// -3 mapped to 1200 makes this object, and its cache key, 1200.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}				
				// The OID is set before the base load and before the cache registration, so both
				// use the final, possibly remapped, id.
				SetOid(data.OID_Long);
				base.LoadData(data);
				// Registration happens before the children are built, so any cache lookup by this
				// OID while they load already finds this instance.
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);								
				#region Properties

				#region FeederInventory

				// When the existing feeder inventory has the same OID and object type as the
				// incoming one, it is reloaded in place, so references held elsewhere stay valid.
				// Otherwise the helper supplies an instance for the association. Null incoming
				// data clears the field.
				if (data.FeederInventory != null)
				{
					if (_fieldFeederInventory != null && _fieldFeederInventory.OID_Long == data.FeederInventory.OID_Long && _fieldFeederInventory.ObjectType == (ObjectType)data.FeederInventory.ObjectType_Int)
						_fieldFeederInventory.LoadData(data.FeederInventory);
					else
						_fieldFeederInventory = ObjectInstanceHelper.GetOrCreateNonserver<Data.Business.Objects.FeederInventory, FeederInventory>(SessionInstance, data.FeederInventory, this, AssociationId.Inventory_m_spFeederInventory, false);
				}
				else
					_fieldFeederInventory = null;
				
				#endregion

				#region Comments

				// The first load creates the dictionary. keysPermanent is a one-entry list passed
				// through to the dictionary as given.
				if (_fieldComments == null)
				{
					List<bool> keysPermanent = new List<bool>();
					keysPermanent.Add(false);

					// Resource objects get a dictionary with no association id and no change
					// handlers, so local edits to their comments are not forwarded to the service.
					if (IsResourceObject)
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, keysPermanent);
					else
					{
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.Inventory_m_spComments, false, keysPermanent);
						// The handlers are attached only here, when the dictionary is created.
						// Because it is created once, later reloads never subscribe them twice.
						_fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
						_fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
						_fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
					}
					
					// A null Comments_CR_Long on the first load leaves the dictionary empty.
					if (data.Comments_CR_Long != null)
					{
						foreach (var dic in data.Comments_CR_Long)
						{
							// Each incoming entry maps the comment key to a pair whose Key is the
							// record id and whose Value is the comment text.
							int nKey = dic.Key;
							string cfValue = dic.Value.Value;
							long nRecId = dic.Value.Key;
							string value = cfValue;
							_fieldComments.AddInternal(nKey, value, nRecId);
						}
					}					
				}
				else
				{
					// On later loads, keysToBeRemoved holds the keys the helper reports for
					// removal. Incoming entries are then applied, and whatever is left in that set
					// is removed at the end.
					if (data.Comments_CR_Long != null)
					{
						// remove deleted keys
						var keysToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);
									
						// An entry whose key and record id both match is left alone. A changed
						// record id means the old entry under that key is replaced. Example: local
						// 2→(r11,"b") and incoming 2→(r12,"c") remove key 2 and add it again with
						// r12 and "c".
						foreach (var dic in data.Comments_CR_Long)
						{
							int nKey = dic.Key;
							string cfValue = dic.Value.Value;
							long nRecId = dic.Value.Key;
							string value = cfValue;
							if (false == _fieldComments.ContainsCollectionRecord(nKey, nRecId))
							{
								if (_fieldComments.ContainsKey(nKey))
								{
									_fieldComments.RemoveInternal(nKey);
									// The replaced key is taken out of the pending removals, so
									// the final pass does not delete the entry that was just
									// added.
									keysToBeRemoved.Remove(nKey);
								}
								_fieldComments.AddInternal(nKey, value, nRecId);
							}
						}
						// What remains are the keys the helper reported for removal that no
						// incoming entry re-added.
						foreach (var key in keysToBeRemoved)
						{
							_fieldComments.RemoveInternal(key);
						}
					}
					else
					{
						// A null collection from the server empties the local dictionary, while
						// the dictionary instance itself is kept.
						_fieldComments.ClearInternal();
					}
				}
				
				#endregion

				#region ExternalLinks
				
				// Same creation rule as for comments: resource objects get a list without an
				// association id and without handlers. Other objects subscribe to five events
				// covering add, remove, clear, swap and move.
				if (_fieldExternalLinks == null)
				{
					if (IsResourceObject)
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
					else
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.Inventory_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
						_fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
						_fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
						_fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
						_fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
					}
					
					if (data.ExternalLinks != null)
					{
						foreach (var dlg in data.ExternalLinks)
						{
							// On the first load, each link gets an instance with the list as its
							// parent and is appended with index -1.
							var item = ObjectInstanceHelper.GetOrCreateNonserver<Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, dlg, _fieldExternalLinks, AssociationId.Inventory_m_spExternalLinks, false);
							_fieldExternalLinks.AddInternal(item, -1);
						}
					}
				}
				else
				{
					if (data.ExternalLinks != null)
					{
						// Maps positions in the incoming sequence to existing ExternalLink
						// instances that the helper matched, so those instances can be reused.
						Dictionary<long, ExternalLink> indexToObject = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
						List<ExternalLink> items = new List<ExternalLink>(data.ExternalLinks.Count);
						// Counts positions in the incoming order. A reused object is looked up by
						// that position.
						long nCurrentIndex = 0;
						foreach (var dlg in data.ExternalLinks)
						{
							ExternalLink loc = null;
							// A matched existing link is reloaded in place and keeps its identity.
							// An unmatched position gets an instance from the helper.
							if (indexToObject.ContainsKey(nCurrentIndex))
							{
								loc = indexToObject[nCurrentIndex];
								loc.LoadData(dlg);
							}
							else
							{
								loc = ObjectInstanceHelper.GetOrCreateNonserver<Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, dlg, _fieldExternalLinks, AssociationId.Inventory_m_spExternalLinks, false);
							}
							items.Add(loc);
							nCurrentIndex++;
						}
						// The full ordered list is handed over in one call, so order, additions
						// and removals are all applied against the new sequence.
						_fieldExternalLinks.SyncInternal(items);
					}
					else
					{
						// Null server data empties the list but keeps the instance and its
						// handlers.
						_fieldExternalLinks.ClearInternal();
					}
				}
				
				#endregion

				#endregion
				// The type is updated and the completion hook runs before IsLoaded is set, so the
				// hook still sees the object as not loaded.
				UpdateObjectType(Types.ObjectType.Inventory);
				OnLoadDataComplete(data);
				IsLoaded = true;				
			}
		}

		/// <summary>
		/// Reloads under the lock with a single attempt: no retry loop and no liveness check. Any
		/// failure, communication errors included, is logged and rethrown to the caller.
		/// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
				lock (LockObject)
				{
					Data.Business.Objects.Inventory coFromBaseClass = GetChannel().LoadNi_Long(OID_Long);
					LoadData(coFromBaseClass);
					SessionInstance.IsServiceAlive = true;
				}
			}
			catch (System.Exception e)
			{
				Logger.DoLog("Inventory.ReloadInitialize(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Reload the object from its storage
		/// </summary>
		public override void Reload()
		{
			// Reloads by the current OID with the full retry handling. LoadData updates this
			// instance in place, keeping child objects where the incoming data matches.
			using (new Log4NetRuntimeContextScope ("Reload")) {
				int nRetryAttempts = 0;
				lock (LockObject)
				{
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// If we noticed the service is down, force to check
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}

							// Delegate reload new object made in service
							Data.Business.Objects.Inventory coFromBaseClass = GetChannel().LoadNi_Long(OID_Long);
							LoadData(coFromBaseClass);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
						}
						catch (System.Exception e)
						{
							Logger.DoLog("Inventory.Reload(): Got exception!",
								Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Handler for additions to the comments dictionary. It sends the key and text to the
		/// service inside a transaction and returns the index the service reports back to the
		/// dictionary. The casts throw InvalidCastException if the event carries a key or value of
		/// another type.
		/// </summary>
		private long OnCommentsAdding(Object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope ("OnCommentsAdding")) {
				long nNextCollectionIndex = -1;
				using (TransactionScope TScope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						nNextCollectionIndex = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
					}
					TScope.Commit();
				}
				return nNextCollectionIndex;
			}
		}

		/// <summary>
		/// Handler for removals. Only the key is sent, and the returned index is always -1.
		/// </summary>
		private long OnCommentsRemoving(Object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope ("OnCommentsRemoving")) {
				long nNextCollectionIndex = -1;
				using (TransactionScope TScope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
					}
					TScope.Commit();
				}
				return nNextCollectionIndex;
			}
		}

		/// <summary>
		/// Handler for clearing, which sends one clear call for this object's OID. The returned
		/// index is always -1.
		/// </summary>
		private long OnCommentsClearing(Object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope ("OnCommentsClearing")) {
				long nNextCollectionIndex = -1;
				using (TransactionScope TScope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().CommentsClear_Long(OID_Long);
					}
					TScope.Commit();
				}
				return nNextCollectionIndex;
			}
		}

		/// <summary>
		/// Handler for adding a link. The item's session is validated before the lock is taken, and
		/// only the link's OID is sent to the service. The returned index is always -1.
		/// </summary>
		private long OnExternalLinksAdding(Object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope ("OnExternalLinksAdding")) {
				long nNextCollectionIndex = -1;
				using (TransactionScope TScope = new TransactionScope(SessionInstance))
				{
					ValidateObjectSessionInstances(args.Item);
					lock (LockObject)
					{
						GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
					}
					TScope.Commit();
				}
				return nNextCollectionIndex;
			}
		}

		private long OnExternalLinksRemoving(Object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope ("OnExternalLinksRemoving")) {
				long nNextCollectionIndex = -1;
				using (TransactionScope TScope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						// The position is looked up in ExternalLinks while the event is being
						// handled, so the item has to still be in the list at that point. IndexOf
						// yields -1 when it is not.
						GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
					}
					TScope.Commit();
				}
				return nNextCollectionIndex;
			}
		}

		private long OnExternalLinksClearing(Object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope ("OnExternalLinksClearing")) {
				long nNextCollectionIndex = -1;
				using (TransactionScope TScope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().ExternalLinksClear_Long(OID_Long);
					}
					TScope.Commit();
				}
				return nNextCollectionIndex;
			}
		}

		private long OnExternalLinksSwapping(Object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope ("OnExternalLinksSwapping")) {
				long nNextCollectionIndex = -1;
				using (TransactionScope TScope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						// Value1 and Value2 are passed to the service unchanged as the two
						// positions to swap.
						GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
					}
					TScope.Commit();
				}
				return nNextCollectionIndex;
			}
		}

		private long OnExternalLinksMoving(Object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope ("OnExternalLinksMoving")) {
				long nNextCollectionIndex = -1;
				using (TransactionScope TScope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						// Value1 and Value2 are passed unchanged as the move's source and target
						// positions.
						GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
					}
					TScope.Commit();
				}
				return nNextCollectionIndex;
			}
		}
		#region Properties

		#region FeederInventory
		#region Documentation
		[Documentation("Contains the FeederInventory.")]
		#endregion
		[TypeConverter(typeof(ExpandableObjectConverter))] 
		[Model(true)]
		#region PropertyStereoTypeAttribute
		[PropertyStereoType(PropertyType.Composite)]
		#endregion
		public FeederInventory FeederInventory
		{ 
			get
			{
				// Null when the server data held no feeder inventory, or after a delete
				// notification for it.
				return _fieldFeederInventory;
			}
		}
		#endregion
		#region Comments
		#region Documentation
		[Documentation("Comments")]
		#endregion
		[TypeConverter(typeof(ExpandableObjectConverter))] 
		[Model(true)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		#region PropertyStereoTypeAttribute
		[PropertyStereoType(PropertyType.Collection)]
		#endregion
		public DictionaryProxy<int, string> Comments
		{ 
			get
			{
				// Null only before the first LoadData. After that it is the same instance for the
				// object's lifetime.
				return _fieldComments;
			}
		}
		#endregion
		#region ExternalLinks
		#region Documentation
		[Documentation("Collection which contains references to external documents.")]
		#endregion
		[TypeConverter(typeof(ExpandableObjectConverter))] 
		[Model(true)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		#region PropertyStereoTypeAttribute
		[PropertyStereoType(PropertyType.Collection)]
		#endregion
		public ListProxy<ExternalLink> ExternalLinks
		{ 
			get
			{
				// Kept as one instance across reloads, which are applied through SyncInternal or
				// ClearInternal.
				return _fieldExternalLinks;
			}
		}
		#endregion
		#endregion

		#endregion

		#region Private Methods
		/// <summary>
		/// Get a service channel to execute operations on the object.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IInventory GetChannel()
		{
			// The channel is fetched from SessionManager on every call, by contract name and this
			// object's session.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IInventory>("IInventory", SessionInstance);
		}
		#endregion

		#region IProxy Members

		/// <summary>
		/// This member supports the Simatic IT SPI and is not intended to be used directly from your code. 
		/// Can be used to get the service channel object.
		/// </summary>
		object IProxy.GetProxy()
		{
			// Exposes the same channel the instance uses for its own calls.
			return GetChannel();
		}

		#endregion

		#region Notifications

		/// <summary>
		/// This member supports the Simatic IT SPI and is not intended to be used directly from your code.
		/// This member is supporting the Notification mechanism.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// Routes a creation notification by association id. The collections handle their own,
			// and unknown ids go to the custom hook.
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.Inventory_m_spFeederInventory:
					// A feeder inventory is created only when none exists or the current one still
					// has OID 0, so an existing loaded child is not replaced.
					if (_fieldFeederInventory == null || _fieldFeederInventory.OID_Long == 0)
						_fieldFeederInventory = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FeederInventory>(SessionInstance, notificationCreate, this);
					break;
				case AssociationId.Inventory_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.Inventory_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// This member supports the Simatic IT SPI and is not intended to be used directly from your code.
		/// This member is supporting the Notification mechanism.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// The feeder inventory is checked first, then comments, then links, then the hook. The
			// first one that claims the OID ends the search with true.
			if (_fieldFeederInventory != null && _fieldFeederInventory.OID_Long == nDeleteSubObjectOid)
			{
				// The child is detached from the named server parent, when there is one, before
				// the field is cleared.
				if (ServerParentNamed != null)
					ServerParentNamed.RemoveSubObject(_fieldFeederInventory);
				_fieldFeederInventory = null;
				return true;
			}
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// This member supports the Simatic IT SPI and is not intended to be used directly from your code.
		/// This member is supporting the Notification mechanism.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Each packet is handled separately. Only the FeederInventory property is applied
			// here, with its new version, and every other property id goes to the custom hook.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				var newVersion = packet.Version;
				switch (packet.PropertyId_Int)
				{
						case (int)PropertyId.Inventory_FeederInventory:
							// The new value is cast to FeederInventory, so a packet carrying
							// another type throws InvalidCastException.
							SetVersionAndUpdate(PropertyId.Inventory_FeederInventory, newVersion, ref _fieldFeederInventory, (FeederInventory)packet.NewValue);
							break;					
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		#endregion

		#region Find methods

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			// The int overloads only widen to long and call the long version.
			return FindObject((long) nOid);
		}

		/// <summary>
		/// Wraps InternalFindObject with logging. The finally block logs even when an exception is
		/// rethrown, and because findedObject is still null then, the log reports that the object
		/// was not found.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject findedObject = null;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString()); }
			try
			{
				findedObject = InternalFindObject(nOid);
			}
			catch (System.Exception e)
			{
				Logger.DoLog("Inventory.FindObject(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (null != findedObject)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, findedObject.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
			return findedObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Logging wrapper around InternalFindObjectDeep, with the same finally logging as
		/// FindObject.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope ("FindObjectDeep")) {
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject findedObject = null;
				if (Logger.IsDebugEnabled) { Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString()); }
				try
				{
					findedObject = InternalFindObjectDeep(nOid);
				}
				catch (System.Exception e)
				{
					Logger.DoLog("Inventory.FindObjectDeep(): Got exception!",
						Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					if (null != findedObject)
					{
						Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, findedObject.GetType().Name, ToString());
					}
					else
					{
						Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
					}
				}
				return findedObject;
			}
		}

		/// <summary>
		/// A null dictionary is rejected before logging starts. The finally block logs the
		/// dictionary's count, which includes entries it held before this call.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope ("GetChildServerObjects")) {
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}
				if (Logger.IsDebugEnabled) { Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString()); }
				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					return;
				}
				catch (System.Exception e)
				{
					Logger.DoLog("Inventory.GetChildServerObjects(): Got exception!",
						Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Rejects a null list, then delegates. Failures are logged and rethrown.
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
			catch (System.Exception e)
			{
				Logger.DoLog("Inventory.GetChildSubObjects(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long) nServerObjectId);
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject findedObject = null;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString()); }
			try
			{
				findedObject = InternalFindServerObject(nServerObjectId);
			}
			catch (System.Exception e)
			{
				Logger.DoLog("Inventory.FindServerObject(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (null != findedObject)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, findedObject.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
			return findedObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long) nOid);
		}

		/// <summary>
		/// Logging wrapper. The finally block logs the current result, which is false if an
		/// exception occurred.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope ("IsReferencedInHierarchy")) {
				bool isReferenced = false;
				if (Logger.IsDebugEnabled) { Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString()); }
				try
				{
					isReferenced = InternalIsReferencedInHierarchy(nOid);
				}
				catch (System.Exception e)
				{
					Logger.DoLog("Inventory.IsReferencedInHierarchy(): Got exception!",
						Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, ToString());
				}
				return isReferenced;
			}
		}

		/// <summary>
		/// Reads only the first property of the operation, passes its value through the custom undo
		/// hook and writes the hook's result back. No property is undone directly here.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty undoProperty = operation[0];
			PropertyId nPropertyId = undoProperty.Id;
			object value = undoProperty.Value;
			value = OnCustomUndo(nPropertyId, value);
			undoProperty.Value = value;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long) nOid);
		}

		/// <summary>
		/// Returns this object on an OID match. Otherwise the search goes on through
		/// InternalFindSubObject.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				return InternalFindSubObject(nOid);
			}
			catch (System.Exception e)
			{
				Logger.DoLog("Inventory.InternalFindObject(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Searches depth-first in a fixed order: this object, then the feeder inventory, comments
		/// and external links, where each child is compared by its own OID before the search
		/// recurses into it, and finally the hook. The first match wins.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject findedObject = null;
				if (OID_Long == nOid)
				{
					return this;
				}
				if (_fieldFeederInventory != null)
				{
					if (_fieldFeederInventory.OID_Long == nOid)
					{
						return _fieldFeederInventory;
					}
					findedObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFeederInventory).InternalFindObjectDeep(nOid);
					if (findedObject != null)
					{
						return findedObject;
					}
				}
				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
					{
						return _fieldComments;
					}
					findedObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
					if (findedObject != null)
					{
						return findedObject;
					}
				}
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return _fieldExternalLinks;
					}
					findedObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (findedObject != null)
					{
						return findedObject;
					}
				}
				findedObject = OnInternalFindObjectDeep(nOid);
				return findedObject;
			}
			catch (System.Exception e)
			{
				Logger.DoLog("Inventory.InternalFindObjectDeep(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long) nServerObjectId);
		}

		/// <summary>
		/// Unlike the deep search, this does not compare child OIDs here. Each child's own
		/// InternalFindServerObject decides whether it matches.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject findedObject = null;
				if (OID_Long == nServerObjectId)
				{
					return this;
				}
				if (_fieldFeederInventory != null)
				{
					findedObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFeederInventory).InternalFindServerObject(nServerObjectId);
					if (findedObject != null)
					{
						return findedObject;
					}
				}
				if (_fieldComments != null)
				{
					findedObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (findedObject != null)
					{
						return findedObject;
					}
				}
				if (_fieldExternalLinks != null)
				{
					findedObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (findedObject != null)
					{
						return findedObject;
					}
				}
				findedObject = OnInternalFindServerObject(nServerObjectId);
				return findedObject;
			}
			catch (System.Exception e)
			{
				Logger.DoLog("Inventory.InternalFindServerObject(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// The level is raised once, so every child is visited at the caller's level plus one.
		/// Example: a call with 0 passes 1 to the feeder inventory, comments and links. The
		/// parameter is a value copy, so the caller's variable is unchanged. Resource children are
		/// skipped.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				nHierarchyLevel++;
				if (_fieldFeederInventory != null && !_fieldFeederInventory.IsResourceObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFeederInventory).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldComments != null && !_fieldComments.IsResourceObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception e)
			{
				Logger.DoLog("Inventory.InternalGetChildServerObjects(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Only children that are neither resource objects nor named objects contribute, and then
		/// the hook adds its own.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				if (_fieldFeederInventory != null && !_fieldFeederInventory.IsResourceObject && !_fieldFeederInventory.IsNamedObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFeederInventory).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception e)
			{
				Logger.DoLog("Inventory.InternalGetChildSubObjects(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long) nOid);
		}

		/// <summary>
		/// True when this object, a child or anything below a child has the OID. Otherwise the hook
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
				if (_fieldFeederInventory != null)
				{
					if (_fieldFeederInventory.OID_Long == nOid)
					{
						return true;
					}
					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFeederInventory).InternalIsReferencedInHierarchy(nOid))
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
					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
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
					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception e)
			{
				Logger.DoLog("Inventory.InternalIsReferencedInHierarchy(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion
    }
}
