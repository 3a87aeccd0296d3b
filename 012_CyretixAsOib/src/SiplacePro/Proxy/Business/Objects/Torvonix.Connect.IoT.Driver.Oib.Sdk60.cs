/*
 * Client-side proxy for one inventory object held on a server. It keeps a local copy of the
 * object's data, one feeder-inventory sub object, a comments dictionary keyed by int, and an
 * ordered list of external links. Every way of building the proxy ends in LoadData: asking the
 * server to create a new object, loading an existing one by OID or path, or wrapping data that was
 * already fetched. LoadData fills the fields under LockObject and registers the proxy in the
 * session's object cache. Local edits to the two collections reach the server through handlers
 * attached in LoadData, each inside its own TransactionScope, and server notifications come back
 * through the Process*Notification methods. The search and hierarchy methods walk the same three
 * children in a fixed order (feeder inventory, then comments, then external links) before falling
 * back to overridable hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	[global::System.SerializableAttribute()]
	[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditorAttribute("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed class Inventory : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReferableNamedObject, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		#region Fields
		/// <summary>
		/// The only composite child. LoadData either reloads it in place or replaces it, a create
		/// notification sets it only while it is null or has OID 0, and a delete notification
		/// clears it.
		/// </summary>
		private FeederInventory _fieldFeederInventory;
		/// <summary>
		/// Created on the first LoadData and merged in place on every later load, so the change
		/// handlers attached at creation stay attached and callers holding the Comments reference
		/// keep seeing current contents.
		/// </summary>
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> _fieldComments;
		/// <summary>
		/// Follows the same lifecycle as the comments field. It is built once and afterwards
		/// resynchronised position by position, reusing existing link proxies where the collection
		/// helper matches them.
		/// </summary>
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> _fieldExternalLinks;
		#endregion

		#region IInternalProxy
		#region Property
		/// <summary>
		/// Returns the proxy itself, typed as its named-object base, so code that reaches the
		/// object through the internal proxy interface gets base members without casting.
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase AsNamedObjectBase
		{
			get { return this; }
		}
		#endregion

		#region IDeserializationCallback
		/// <summary>
		/// Runs once the deserialized graph is complete. It first binds the proxy to the session
		/// the framework reserves for deserialization, because the cache step and the parent
		/// restoration below both run against that session.
		/// </summary>
		void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

			// Only resource objects are put into the static part of the cache here, keyed by their
			// long OID. Other objects are not cached by this callback; LoadData registers them
			// with AddNamedObject instead.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticObject(OID_Long, this);
			}
			// Parent links are restored as the last step, after the session has been bound and any
			// cache entry has been added.
			SetParentsAfterDeserialization();
		}

		#endregion

		#endregion


		#region Constructor
		/// <summary>
		/// Creates a new inventory on the server in the session's temporary folder for inventory
		/// objects. No session is handed to the base constructor, so SessionInstance is whatever
		/// the base resolves on its own; the overloads further down that take a session pass it
		/// explicitly.
		/// </summary>
		[global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use Inventory(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Inventory()
		{

			// The whole creation runs inside one TransactionScope. Commit is reached only when the
			// loop exits without an exception, so an error that is logged and rethrown leaves the
			// scope to be disposed uncommitted.
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				// The counter is never incremented in this method. ForceCheckAlive and
				// HandleCommunicationError receive it by ref and are what move it toward
				// MaxNumberOfRetryAttempts. The loop ends on a successful create (the break), when
				// the counter reaches the limit, or when an exception other than a communication
				// or socket error is rethrown.
				int nNumberOfRetryAttempts = 0;
				while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the service is flagged dead and the session is not initializing,
						// the attempt is spent on a liveness check instead of the create call.
						// During initialization the server call is tried even if the alive flag is
						// false.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
						}
						else
						{
							// With no folder argument, the new object goes into the session's
							// temporary folder for the Inventory server type, addressed by that
							// folder's long OID.
							long nTempOid = SessionInstance.GetTempFolder(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Inventory).OID_Long;

							// The server returns the new object's data contract, and LoadData
							// fills the proxy from it. The alive flag is raised only after both
							// calls succeed, and the break then skips any remaining attempts.
							LoadData(GetChannel().CreateFromFolder_Long(nTempOid));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						// WCF communication faults and socket errors are treated as retryable.
						// They go to the helper together with the counter, and the loop goes round
						// again instead of failing construction.
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, communicationException, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException socketException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketException, SessionInstance);
					}
					catch (global::System.Exception exception)
					{
						// Any other exception is logged at Error level and rethrown unchanged,
						// which ends construction and bypasses Commit.
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				trans.Commit();
			}
		}
		/// <summary>
		/// Creates a new inventory inside the given folder, using that folder's long OID, with the
		/// same retry and transaction handling as the parameterless constructor. A null folder
		/// throws at folder.OID_Long inside the try, so it is logged and rethrown rather than
		/// retried.
		/// </summary>
		[global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use InventoryProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Inventory(Folder folder)
		{
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nNumberOfRetryAttempts = 0;
				while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
						}
						else
						{
							LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, communicationException, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException socketException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketException, SessionInstance);
					}
					catch (global::System.Exception exception)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory(ProxyBiz.Folder folder): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				trans.Commit();
			}
		}
		/// <summary>
		/// Creates a new inventory in the session's temporary folder and passes the given name and
		/// user text through to the server's create call unchanged.
		/// </summary>
		[global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use Inventory(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Inventory(string strName , string strUserText)
		{
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nNumberOfRetryAttempts = 0;
				while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
						}
						else
						{
							long nTempOid = SessionInstance.GetTempFolder(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Inventory).OID_Long;

							LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nTempOid, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, communicationException, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException socketException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketException, SessionInstance);
					}
					catch (global::System.Exception exception)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory(string strName,string strUserText): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				trans.Commit();
			}
		}
		/// <summary>
		/// Like the name-and-user-text overload, but the object is created in the given folder
		/// instead of the temporary one.
		/// </summary>
		[global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use Inventory(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Inventory(Folder folder, string strName , string strUserText)
		{
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nNumberOfRetryAttempts = 0;
				while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
						}
						else
						{
							LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, communicationException, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException socketException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketException, SessionInstance);
					}
					catch (global::System.Exception exception)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				trans.Commit();
			}
		}
		/// <summary>
		/// Creates a named inventory in the given folder. It uses the separate
		/// CreateFromFolderWithName_Long call, so no user text is sent.
		/// </summary>
		[global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use Inventory(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Inventory(Folder folder, string strName)
		{
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nNumberOfRetryAttempts = 0;
				while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
						}
						else
						{
							LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, communicationException, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException socketException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketException, SessionInstance);
					}
					catch (global::System.Exception exception)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory(ProxyBiz.Folder folder,string strName): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				trans.Commit();
			}
		}
		/// <summary>
		/// Supported counterpart of the parameterless constructor. The session goes to the base
		/// constructor, so every SessionInstance access in the retry loop refers to that session.
		/// The obsolete attributes above point callers here when more than one adapter is
		/// connected.
		/// </summary>
		public Inventory(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nNumberOfRetryAttempts = 0;
				while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
						}
						else
						{
							long nTempOid = SessionInstance.GetTempFolder(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Inventory).OID_Long;

							LoadData(GetChannel().CreateFromFolder_Long(nTempOid));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, communicationException, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException socketException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketException, SessionInstance);
					}
					catch (global::System.Exception exception)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory(ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				trans.Commit();
			}
		}
		/// <summary>
		/// Creates the new inventory in the given folder, within the explicitly supplied session.
		/// </summary>
		public Inventory(Folder folder, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nNumberOfRetryAttempts = 0;
				while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
						}
						else
						{
							LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, communicationException, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException socketException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketException, SessionInstance);
					}
					catch (global::System.Exception exception)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				trans.Commit();
			}
		}
		/// <summary>
		/// Creates a named inventory with user text in the temporary folder of the supplied
		/// session.
		/// </summary>
		public Inventory(string strName, string strUserText, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nNumberOfRetryAttempts = 0;
				while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
						}
						else
						{
							long nTempOid = SessionInstance.GetTempFolder(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Inventory).OID_Long;

							LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nTempOid, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, communicationException, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException socketException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketException, SessionInstance);
					}
					catch (global::System.Exception exception)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory(string strName,string strUserText, ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				trans.Commit();
			}
		}
		/// <summary>
		/// Creates a named inventory with user text in the given folder, within the supplied
		/// session.
		/// </summary>
		public Inventory(Folder folder, string strName , string strUserText, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nNumberOfRetryAttempts = 0;
				while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
						}
						else
						{
							LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, communicationException, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException socketException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketException, SessionInstance);
					}
					catch (global::System.Exception exception)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				trans.Commit();
			}
		}
		/// <summary>
		/// Creates a named inventory without user text in the given folder, within the supplied
		/// session.
		/// </summary>
		public Inventory(Folder folder, string strName, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nNumberOfRetryAttempts = 0;
				while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
						}
						else
						{
							LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, communicationException, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException socketException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketException, SessionInstance);
					}
					catch (global::System.Exception exception)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				trans.Commit();
			}
		}

		/// <summary>
		/// Wraps an inventory that already exists on the server, fetched by long OID. Unlike the
		/// creating constructors, this path opens no TransactionScope.
		/// </summary>
		internal Inventory(long nOid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			Load(nOid);
		}

		/// <summary>
		/// Wraps an existing inventory located by its path string instead of its OID.
		/// </summary>
		internal Inventory(string strPath, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			Load(strPath);
		}

		/// <summary>
		/// Builds the proxy from a data contract that is already in hand, so no server round trip
		/// is made.
		/// </summary>
		internal Inventory(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			LoadData(data);
		}

		/// <summary>
		/// The direct cast throws InvalidCastException when the data is not an inventory contract.
		/// LoadDataFromBase behaves differently: it quietly ignores data of the wrong type.
		/// </summary>
		internal Inventory(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			LoadData((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory)data);
		}
		#endregion

		#region privateMethods
		/// <summary>
		/// Fetches by long OID through LoadNi_Long, using the same liveness-check and retry scheme
		/// as the constructors but without a transaction.
		/// </summary>
		private void Load(long nOid)
		{
			int nNumberOfRetryAttempts = 0;
			while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
					}
					else
					{
						LoadData(GetChannel().LoadNi_Long(nOid));
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException communicationException)
				{
					global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, communicationException, SessionInstance);
				}
				catch (global::System.Net.Sockets.SocketException socketException)
				{
					global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketException, SessionInstance);
				}
				catch (global::System.Exception exception)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.Load(int nOid): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
					throw;
				}
			}
		}

		/// <summary>
		/// Same retry scheme as the OID overload, but the server is asked for the object at strPath
		/// through LoadNi.
		/// </summary>
		private void Load(string strPath)
		{
			int nNumberOfRetryAttempts = 0;
			while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
					}
					else
					{
						LoadData(GetChannel().LoadNi(strPath));
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException communicationException)
				{
					global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, communicationException, SessionInstance);
				}
				catch (global::System.Net.Sockets.SocketException socketException)
				{
					global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketException, SessionInstance);
				}
				catch (global::System.Exception exception)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.Load(string strPath): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
					throw;
				}
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Entry point that receives base-typed data. The as cast yields null for any other
		/// contract type, and in that case nothing is loaded and no error is raised.
		/// </summary>
		internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{

			global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory castData = data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory;

			if (castData != null)
			{
				LoadData(castData);
			}
		}

		/// <summary>
		/// Loads the data from data contract object
		/// </summary>
		/// <param name="data">Object containing the data in form of data contract object</param>
		internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory data)
        {
            // Everything below runs under LockObject, so two loads of the same proxy cannot
            // interleave their field updates.
            lock (LockObject)
            {
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading Inventory with OID: {0}", data.OID_Long);
                // A resource object that is already loaded is left as it is. For every other case
                // IsLoaded is cleared, so the flag reads false while fields are being replaced and
                // becomes true only at the very end.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                IsLoaded = false;


                // A negative OID that the session has mapped is swapped for its mapped value
                // before SetOid. For example, data.OID_Long of -5 with MapOids[-5] = 4711 becomes
                // 4711 both in the data object and in the proxy. Negative OIDs without a mapping,
                // and all non-negative OIDs, are used as they arrive.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                
                SetOid(data.OID_Long);

                // The OID is set before the base load, so by the time AddNamedObject runs,
                // OID_Long already holds the mapped value and the cache key matches it.
                base.LoadData(data);

                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

				if (data.FeederInventory != null)
				{
                    // When the incoming feeder inventory has the same OID and the same object type
                    // as the current one, the existing proxy is reloaded in place, so references
                    // held elsewhere stay valid. Any mismatch gets an instance from
                    // GetOrCreateNonserver, tied to this parent and this association. The type
                    // comparison is done on int because the contract carries the type as
                    // ObjectType_Int.
                    if (_fieldFeederInventory != null && _fieldFeederInventory.OID_Long == data.FeederInventory.OID_Long && (int)_fieldFeederInventory.ObjectType == data.FeederInventory.ObjectType_Int)
                    {
                        _fieldFeederInventory.LoadData(data.FeederInventory);
                    }
					else
					{
                    	_fieldFeederInventory = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory, FeederInventory>(SessionInstance, data.FeederInventory, this , global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Inventory_m_spFeederInventory);
					}
				}
				else
				{
					// Server data without a feeder inventory drops the local reference.
					_fieldFeederInventory = null;
				}
				#region Comments
				
				// First load only. A resource object gets a dictionary proxy with no association
				// id and no handlers attached. Any other object gets the association id plus three
				// handlers, so that later add, remove and clear operations are sent to the server.
				// Both constructors receive a one-element list holding false.
				if(_fieldComments == null)
                {
					System.Collections.Generic.List<bool> keyAscendingDescriptions = new System.Collections.Generic.List<bool>();
					keyAscendingDescriptions.Add(false);
					if (IsResourceObject)
					{
                    	_fieldComments = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, false, keyAscendingDescriptions);
					}
					else
					{
	                    _fieldComments = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Inventory_m_spComments, false, keyAscendingDescriptions);
                    	_fieldComments.DictionaryAdding += OnCommentsAdding;
						_fieldComments.DictionaryRemoving += OnCommentsRemoving;
						_fieldComments.DictionaryClearing += OnCommentsClearing;
					}
					
					// Each entry maps the int key to a pair made of a long record value and the
					// comment text. AddInternal takes them in the order key, text, long.
					if (data.Comments_CR_Long != null)
					{
						foreach (global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.KeyValuePair<long, string>> item in data.Comments_CR_Long)
						{
		                    _fieldComments.AddInternal(item.Key, item.Value.Value, item.Value.Key);
						}
					}
                }
                else
				{
					if (data.Comments_CR_Long != null)
					{
						// The helper supplies the existing keys it considers absent from the
						// server data. The loop below can take keys back out of this list before
						// it is applied.
						System.Collections.Generic.List<int> keysToBeRemoved = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);
						foreach (global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.KeyValuePair<long, string>> item in data.Comments_CR_Long)
						{
							// An entry is touched only when the exact key-and-record pair is not
							// already held. If the key exists with a different record, the old
							// entry is removed and the key is struck from keysToBeRemoved;
							// otherwise the final loop would delete the entry just re-added.
							// Example: local key 1 with record 10 and server key 1 with record 20;
							// the pair (1,20) is missing and key 1 exists, so the entry is
							// removed, taken off the list and re-added with record 20.
							if (!_fieldComments.ContainsCollectionRecord(item.Key, item.Value.Key))
						    {
						        if (_fieldComments.ContainsKey(item.Key))
						        {
						            _fieldComments.RemoveInternal(item.Key);
						            keysToBeRemoved.Remove(item.Key);
						        }
						        _fieldComments.AddInternal(item.Key, item.Value.Value, item.Value.Key);
						    }
						}

						// The keys still listed are removed only after all additions, so an entry
						// is never removed and then added back within this merge.
						foreach (int key in keysToBeRemoved)
						{
						    _fieldComments.RemoveInternal(key);
						}
					}
					else
					{
						// Server data with no comment collection at all empties the local
						// dictionary instead of leaving stale entries.
						_fieldComments.ClearInternal();
					}
                } 
                #endregion

				#region External Links
				// First load only. As with comments, resource objects get a list proxy without
				// association id or handlers, and other objects get five handlers that forward
				// add, remove, clear, swap and move to the server.
				if (_fieldExternalLinks == null)
				{
					if (IsResourceObject)
					{
                    	_fieldExternalLinks = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, false);
					}
					else
					{
	                    _fieldExternalLinks = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Inventory_m_spExternalLinks);
                    	_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                    	_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                    	_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                    	_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                    	_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
					}

					if (data.ExternalLinks != null)
					{
						foreach(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
						{
							// Each link proxy is parented to the list proxy, not to the inventory,
							// and is tagged with the external-links association.
							ExternalLink o = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Inventory_m_spExternalLinks);
							_fieldExternalLinks.AddInternal(o);
						}
					}
				}
				else
				{
					if (data.ExternalLinks != null)
					{
						// Maps list positions to existing proxies that can be reused; positions
						// not in the map get new instances. Example: three incoming links and a
						// map holding keys 0 and 2, so links 0 and 2 reuse their proxies and
						// reload from the data, link 1 is created, and the rebuilt order is
						// reused, new, reused. The map is keyed by long, so the int position
						// widens in ContainsKey.
						System.Collections.Generic.Dictionary<long, ExternalLink> indexedObjects = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);

                        System.Collections.Generic.List<ExternalLink> objectsReordered = new System.Collections.Generic.List<ExternalLink>(data.ExternalLinks.Count);
                        int i = 0;
                        foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
                        {
							ExternalLink o;
                            if (indexedObjects.ContainsKey(i))
                            {
                                o = indexedObjects[i];
                                o.LoadData(item);
                            }
                            else
                            {
                                o = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Inventory_m_spExternalLinks);
                            }
                            objectsReordered.Add(o);
                            i++;
                        }

                        // The list is brought to the rebuilt order in a single SyncInternal call,
                        // made only after every element has been reused or created.
                        _fieldExternalLinks.SyncInternal(objectsReordered);
					}
					else
					{
						// Server data without a link collection empties the local list.
						_fieldExternalLinks.ClearInternal();
					}
				}
				#endregion

			
				// The object type is set, then the completion hook sees the same data, and
				// IsLoaded is set last. An exception anywhere after the flag was cleared leaves it
				// false.
				UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Inventory);

                OnLoadDataComplete(data);

				IsLoaded = true;
			}
        }

		/// <summary>
		/// A single attempt with no liveness check and no retry loop. Success marks the service
		/// alive, and any exception is logged and rethrown.
		/// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
				global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory data = GetChannel().LoadNi_Long(OID_Long);
				LoadData(data);
				SessionInstance.IsServiceAlive = true;
			}
			catch (System.Exception exception)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.ReloadInitialize(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
		
		}

        /// <summary>
        /// Reloads the object from the server adapter
        /// </summary>
        public override void Reload()
        {
            // Re-fetches the data for the current OID under the usual retry rules. Because of
            // LoadData's early return, a resource object that is already loaded keeps its current
            // data.
            int nNumberOfRetryAttempts = 0;
            while(nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                    }
                    else
                    {
	                    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory data = GetChannel().LoadNi_Long(OID_Long);
	                    LoadData(data);
	                    SessionInstance.IsServiceAlive = true;
                        break;
                    }
				}
                catch (global::System.ServiceModel.CommunicationException ce)
                {
					global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
					global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, se, SessionInstance);
                }
                catch (global::System.Exception exception)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.Reload(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                    throw;
                }
			}
        }

		#region Comments
		/// <summary>
		/// Handler for DictionaryAdding. Key and value arrive as object and are cast to int and
		/// string, so other types throw InvalidCastException before any server call. It is the only
		/// handler in this proxy that passes back the server's result instead of -1. The
		/// transaction commits only after the channel call returns.
		/// </summary>
		private long OnCommentsAdding(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args )
		{
			long returnValue = -1;
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				returnValue = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);

				trans.Commit();
			}
			return returnValue;
		}


		/// <summary>
		/// Handler for DictionaryRemoving. The server needs only the inventory OID and the key. The
		/// method returns -1 whatever the call does.
		/// </summary>
		private long OnCommentsRemoving(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args )
		{
			long returnValue = -1;
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);

				trans.Commit();
			}
			return returnValue;
		}

		/// <summary>
		/// Handler for DictionaryClearing. The server clears every comment of this inventory in one
		/// call, and the method returns -1.
		/// </summary>
		private long OnCommentsClearing(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args )
		{
			long returnValue = -1;
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				GetChannel().CommentsClear_Long(OID_Long);

				trans.Commit();
			}
			return returnValue;
		}

		#endregion

		#region ExternalLinks

		/// <summary>
		/// Handler for ListAdding. The link's session is checked against this proxy's session
		/// before its OID is sent, and the server receives the OID only, not the link's data.
		/// </summary>
		private long OnExternalLinksAdding(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long returnValue = -1;
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances((ExternalLink) args.Item);
				GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);

				trans.Commit();
			}
			return returnValue;
		}

		/// <summary>
		/// Handler for ListRemoving. The server addresses links by position, so the item's index in
		/// ExternalLinks at the moment the handler runs is what gets sent.
		/// </summary>
		private long OnExternalLinksRemoving(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long returnValue = -1;
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink) args.Item));

				trans.Commit();
			}
			return returnValue;
		}

		/// <summary>
		/// Handler for ListClearing. All links of this inventory are cleared on the server in one
		/// call.
		/// </summary>
		private long OnExternalLinksClearing(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long returnValue = -1;
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				GetChannel().ExternalLinksClear_Long(OID_Long);

				trans.Commit();
			}
			return returnValue;
		}

		/// <summary>
		/// Handler for ListSwapping. The two values from the change arguments are passed to the
		/// server unchanged.
		/// </summary>
		private long OnExternalLinksSwapping(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long returnValue = -1;
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);

				trans.Commit();
			}
			return returnValue;
		}

		/// <summary>
		/// Handler for ListMoving. As with swapping, the two values from the change arguments are
		/// forwarded unchanged.
		/// </summary>
		private long OnExternalLinksMoving(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long returnValue = -1;
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);

				trans.Commit();
			}
			return returnValue;
		}

		#endregion

		#endregion


#region Relationship
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains the FeederInventory.")]
		[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		public FeederInventory FeederInventory
		{
			// Read-only. The field changes only through LoadData and the create, delete and update
			// notifications, so a caller that caches this value can end up holding a replaced
			// proxy.
			get
			{
				return _fieldFeederInventory;
			}
		}
#endregion

#region Properties
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Comments")]
		[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token1)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token2)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int , string > Comments
		{
			// The dictionary instance is created on the first LoadData and kept across reloads, so
			// a caller can hold the returned reference.
			get { return _fieldComments; }
		}
		
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
		[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ExternalLinkCollection_Token1)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> ExternalLinks
		{
			// Like Comments, this is one list instance created on the first load and
			// resynchronised in place afterwards.
			get { return _fieldExternalLinks; }
		}
#endregion

		#region Channel Access
		/// <summary>
		/// Resolves the inventory service channel from SessionManager for this proxy's session, by
		/// contract name, on every call. No channel is stored in the object.
		/// </summary>
		private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IInventory GetChannel()
		{
			return global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IInventory>("IInventory", SessionInstance);
		}

		object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			// Hands out the same channel as GetChannel, typed as object, for callers that know the
			// proxy only through IProxy.
			return GetChannel();
		}
		#endregion

		#region Notifications
		/// <summary>
		/// Dispatches on the association id carried by the notification. Comments and external
		/// links go to their collections, and unknown associations go to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			switch ((global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
			{
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Inventory_m_spFeederInventory:
					// A feeder inventory that already exists with a non-zero OID is kept. The
					// notification creates one only when the field is empty or has not yet
					// received a real OID.
					if (_fieldFeederInventory == null || _fieldFeederInventory.OID_Long == 0)
					{
						_fieldFeederInventory = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FeederInventory>(SessionInstance, notificationCreate, this);
					}
					break;
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Inventory_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Inventory_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}		
		}

        /// <summary>
        /// Returns true as soon as one child claims the deleted OID, checked in the order feeder
        /// inventory, comments, external links, with the custom hook last. Both collections are
        /// dereferenced without null checks, so LoadData must have created them first.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
			if (_fieldFeederInventory != null && _fieldFeederInventory.OID_Long == nDeleteSubObjectOid)
			{
				// The feeder inventory is detached from the named server parent, when there is
				// one, before the local reference is cleared.
				if(ServerParentNamed != null)
                {
					ServerParentNamed.RemoveSubObject(_fieldFeederInventory);
                }
				_fieldFeederInventory = null;
				return true;
			}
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

		internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Each packet is handled on its own with its own version. Only the feeder-inventory
			// property is handled here; every other property id goes to the custom hook.
			foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				int newVersion = updatePacket.Version;
				global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = (global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)updatePacket.PropertyId_Int;
				switch (propertyId)
				{
					case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Inventory_FeederInventory:
						// The field is passed by ref together with the packet version. The cast
						// throws InvalidCastException when the new value is some other type.
						SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Inventory_FeederInventory, newVersion, ref _fieldFeederInventory, (FeederInventory)updatePacket.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(updatePacket);
						break;
				}
			}
		}
		#endregion

		#region GetCompleteObjectHierarchyMethods

		/// <summary>
		/// The obsolete int overloads below all widen to long, which loses nothing, and defer to
		/// the long version.
		/// </summary>
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Logging wrapper around InternalFindObject. The start message is written only with debug
		/// enabled, while the outcome in finally is logged on every path.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
		{
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
		
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}
										
			try
			{
				foundObject = InternalFindObject(nOid);
			}
			catch(global::System.Exception exception)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.FindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// Also runs after an exception, when foundObject is still null, so a failed search
				// is logged as not found before the rethrow.
				if (foundObject != null)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this);
				}
				else
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this);
				}
			}
			return foundObject;
		}

		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

        /// <summary>
        /// Same wrapper as FindObject, around the deep search that also descends into each child's
        /// own hierarchy.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }

            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (global::System.Exception exception)
            {
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.FindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this);
                }
                else
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this);
                }
            }
            return foundObject;
        }

		/// <summary>
		/// Fills the caller's dictionary in place. A null dictionary is rejected before any logging
		/// or traversal.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
			{
				throw new global::System.ArgumentNullException("dictServerObjects");
			}

			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString()); ;
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

			}
			catch (global::System.Exception exception)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.GetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// Logs the dictionary count even after an exception, in which case the count
				// reflects only the entries added before the failure.
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
        }

		/// <summary>
		/// Appends non-resource, unnamed children to the caller's list, and rejects a null list up
		/// front.
		/// </summary>
		public override void GetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new global::System.ArgumentNullException("childObjects");
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (global::System.Exception exception)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.GetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
        }

		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject, with the same finally-based outcome
		/// logging as the other find methods.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString()); ;
			}

			try
			{
				
				foundObject = InternalFindServerObject(nServerObjectId);

			}
			catch (global::System.Exception exception)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.FindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this);
				}
				else
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this);
				}
			}
			return foundObject;
		}


		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns whether nOid is this object or anything below it. On an exception, the finally
		/// block logs false before the rethrow.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool returnValue = false;

			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}

			try
			{
				returnValue = InternalIsReferencedInHierarchy(nOid);
			}
			catch (global::System.Exception exception)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.IsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, ToString());
			}
			return returnValue;
		}

		#endregion

		#region Undo

        /// <summary>
        /// Reads only the first property of the operation, runs its value through OnCustomUndo and
        /// writes the result back into that same undo property. No inventory field is changed
        /// directly here.
        /// </summary>
        void global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProp = operation[0];
			global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoProp.Id;
			object val = undoProp.Value;

			val = OnCustomUndo(propertyId, val);

			undoProp.Value = val;
        }
		#endregion
		
#region InternalIObject

		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Matches this object's own OID first and otherwise delegates to the base sub-object
		/// search. Errors are logged and rethrown.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
		{
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

			try
			{
				if(OID_Long == nOid)
                {
					return this;
                }
                foundObject = InternalFindSubObject(nOid);

			}
			catch (global::System.Exception exception)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.InternalFindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);

				throw;
			}

			return foundObject;
		}

		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

        /// <summary>
        /// Order matters here, because the first match wins: self, then for each child its own OID
        /// followed by its subtree, and finally the custom hook. The collections carry OIDs of
        /// their own and can be returned themselves.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            { 
				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

                if(OID_Long == nOid)
                {
                    return this;
                }

				if (_fieldFeederInventory != null)
				{
					if(_fieldFeederInventory.OID_Long == nOid)
					{
						return _fieldFeederInventory;
					}
				
				    foundObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFeederInventory).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}

				if (_fieldComments != null)
				{
					if(_fieldComments.OID_Long == nOid)
					{
						return _fieldComments;
					}
				
				    foundObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}

				if (_fieldExternalLinks != null)
				{
					if(_fieldExternalLinks.OID_Long == nOid)
					{
						return _fieldExternalLinks;
					}
				
				    foundObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}

				foundObject = OnInternalFindObjectDeep(nOid);
				return foundObject;	
			}
			catch (global::System.Exception exception)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.InternalFindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
        }

		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Unlike the deep search, children are not compared by OID here; each child's own
		/// InternalFindServerObject decides whether it or its descendants match.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{ 
				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

				if(OID_Long == nServerObjectId)
				{
				    return this;
				}

				if (_fieldFeederInventory != null)
				{
	                foundObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFeederInventory).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{	
						return foundObject;
					}
				}

				if (_fieldComments != null)
				{
	                foundObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{	
						return foundObject;
					}
				}

				if (_fieldExternalLinks != null)
				{
	                foundObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{	
						return foundObject;
					}
				}

				foundObject = OnInternalFindServerObject(nServerObjectId);
				return foundObject;	
			}
			catch (global::System.Exception exception)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.InternalFindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
		}
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
            try
            {
                // Children are visited one level deeper. For example, a call at level 0 passes
                // level 1 on. Resource children are skipped, and this object does not add itself
                // to the dictionary.
                nHierarchyLevel = nHierarchyLevel + 1;

				if (_fieldFeederInventory != null && !_fieldFeederInventory.IsResourceObject)	
	            	((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFeederInventory).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

				if (_fieldComments != null && !_fieldComments.IsResourceObject)	
	            	((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)	
	            	((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (global::System.Exception exception)
			{
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.InternalGetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}			
		}

		public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{ 
				// Only children that are neither resource objects nor named objects contribute sub
				// objects, followed by the custom hook.
				if (_fieldFeederInventory != null && ! _fieldFeederInventory.IsResourceObject && !_fieldFeederInventory.IsNamedObject)	
	            	((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFeederInventory).InternalGetChildSubObjects(childObjects);

				if (_fieldComments != null && ! _fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)	
	            	((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);

				if (_fieldExternalLinks != null && ! _fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)	
	            	((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (global::System.Exception exception)
			{
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.InternalGetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
		}

		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
                // Short-circuits on the first match: this object, then each child's OID and
                // hierarchy in the usual order, and finally the custom hook.
                if(OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldFeederInventory != null)
                {
					if(_fieldFeederInventory.OID_Long == nOid)
					{
						return true;
					}
				
                    if(((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFeederInventory).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldComments != null)
                {
					if(_fieldComments.OID_Long == nOid)
					{
						return true;
					}
				
                    if(((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldExternalLinks != null)
                {
					if(_fieldExternalLinks.OID_Long == nOid)
					{
						return true;
					}
				
                    if(((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (global::System.Exception exception)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Inventory.InternalIsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
        }

#endregion
	}
}
