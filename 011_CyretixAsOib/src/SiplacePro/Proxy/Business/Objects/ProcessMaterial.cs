/*
 * Wraps one process material object held by a remote server: the proxy asks the server to create
 * or load the object, copies the returned data into local state and sends every later change back
 * through a channel it fetches anew on each call. Color, the Comments dictionary and the
 * ExternalLinks list are kept locally and refreshed by LoadData and by server notifications, while
 * SubClass, DipFluxParameters and GlueParameters are read from the server on every access. Almost
 * every server call runs in the same retry loop: call only while the session is alive or still
 * initializing, otherwise ask ReliableChannelHelper to probe, and hand communication and socket
 * failures to that helper. Writes are wrapped in a TransactionScope that is committed after the
 * loop. The Find, GetChild and IsReferenced methods walk this object and then its two collections
 * before handing over to the base hooks.
 */
#region Using

using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Documentation = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute;

#endregion


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Object representing a process material which can be set as property to support different settings for different process materials.
	/// </summary>
	[Serializable]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed class ProcessMaterial: ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Supporting Fields

		/// <summary>
		/// Local copy of the server's Color. LoadData, the Color setter (only after the server
		/// accepted the value), update notifications and Undo write it, and the getter reads
		/// nothing else.
		/// </summary>
		private System.Drawing.Color _fieldColor;
		/// <summary>
		/// Null until the first LoadData. It is created once and afterwards brought in line in
		/// place, so code holding the Comments reference keeps seeing the same object after a
		/// reload.
		/// </summary>
		private DictionaryProxy<int, string> _fieldComments;
		/// <summary>
		/// Null until the first LoadData. Like the comments field it is created once and later
		/// synchronized in place rather than replaced.
		/// </summary>
		private ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> _fieldExternalLinks;

		#endregion

		#region Interface IDeserializationCallback

		/// <summary>
		/// Runs after the object graph is deserialized: the proxy gets the session used during
		/// deserialization, resource objects are put into the cache, and then parent links are
		/// restored.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// Must come first, because the cache registration below goes through _session.
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			if ((_session != null) && IsResourceObject)
			{
				// Only resource objects are registered here, and as static objects. Other
				// instances are not added to the cache by this callback.
				_session.ObjectCache.AddStaticObject(OID, this);
			}
			// Runs whether or not a session was found, so parent links are restored even when
			// _session is null.
			SetParentsAfterDeserialization();
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Creates new instance of ProcessMaterial class
		/// </summary>
		/// <remarks>
		/// This constructor works only in cases where we connect to one SPI adapter. Please use <see cref="ProcessMaterialProxyBiz.ProcessMaterial(ProxyArch.Session)"/>
		/// for new object creation if you are connecting to more than one adapter
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessMaterial(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProcessMaterial()
		{
			// The creation is wrapped in a transaction. An exception that escapes the loop skips
			// Commit and leaves the scope only through Dispose.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				// Retry counter, shared with ReliableChannelHelper by reference. Its value,
				// compared with MaxNumberOfRetryAttempts, is the only thing that ends the loop
				// other than a successful call or a rethrown exception.
				int nRetryCount = 0;
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// The server is called only when the service is known to be alive or the
						// session is still initializing. In any other state this pass only asks
						// the helper to probe the connection.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// The counter is passed by reference, so whatever the helper does to
							// it decides whether the loop makes another pass.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							// No folder was given, so the object is created in the session's
							// temporary folder for the ProcessMaterial server type.
							int nTempFolder = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.ProcessMaterial).OID;
							// The server creates the object and returns its data. LoadData then
							// sets the OID, registers the proxy in the cache and builds both
							// collections.
							LoadData(GetChannel().CreateFromFolder(nTempFolder));
							// A successful round trip marks the service alive again, so the next
							// call on this session skips the probe branch.
							SessionInstance.IsServiceAlive = true;
							// Leaves the loop after the single successful creation, so a retry
							// never creates a second object.
							break;
						}
					}
					catch (CommunicationException exc)
					{
						// Communication failures are not rethrown: the helper gets the counter and
						// the exception, and the loop tries again while the counter allows.
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						// Socket errors take the same retry path as communication failures.
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (Exception exc)
					{
						// Any other exception is logged with the constructor's signature and
						// rethrown by a bare throw, which keeps the original stack trace and skips
						// Commit.
						Logger.DoLog("ProcessMaterial(): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
				// Reached after a successful break and also when the counter reached the maximum
				// without a successful call.
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Creates new instance of ProcessMaterial class
		/// </summary>
		/// <remarks>
		/// This constructor works only in cases where we connect to one SPI adapter. Please use <see cref="ProcessMaterialProxyBiz.Folder(ProxyArch.Session)"/>
		/// for new object creation if you are connecting to more than one adapter
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessMaterialProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProcessMaterial(Folder folder)
		{
			// Same retry pattern as the parameterless constructor, but the object is created in
			// the given folder instead of the temporary one.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							// folder.OID is read inside the try. A null folder raises a
							// NullReferenceException, which is not a communication error, so it is
							// logged and rethrown at once.
							LoadData(GetChannel().CreateFromFolder(folder.OID));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("ProcessMaterial(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
				// Commit follows the loop however it ended without an exception.
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Creates new instance of ProcessMaterial class
		/// </summary>
		/// <remarks>
		/// This constructor works only in cases where we connect to one SPI adapter. Please use <see cref="ProcessMaterialProxyBiz.ProcessMaterial(string strName,string strUserText, ProxyArch.Session)"/>
		/// for new object creation if you are connecting to more than one adapter
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessMaterial(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProcessMaterial(string strName, string strUserText)
		{
			// Creates the object in the temporary folder, passing name and user text with the
			// creation call.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							int nTempFolder = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.ProcessMaterial).OID;
							// Name and user text go to the server unchanged. Any check on them
							// happens there, not in this proxy.
							LoadData(GetChannel().CreateFromFolderWithNameUserText(nTempFolder, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("ProcessMaterial(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
				// Reached after success or after the retries ran out.
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Creates new instance of ProcessMaterial class
		/// </summary>
		/// <remarks>
		/// This constructor works only in cases where we connect to one SPI adapter. Please use <see cref="ProcessMaterialProxyBiz.ProcessMaterial(ProxyBiz.Folder,string strName,string strUserText, ProxyArch.Session)"/>
		/// for new object creation if you are connecting to more than one adapter
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessMaterial(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProcessMaterial(Folder folder, string strName, string strUserText)
		{
			// Combines an explicit folder with name and user text in a single creation call.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							// A null folder fails here with a NullReferenceException that goes to
							// the general catch.
							LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("ProcessMaterial(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Creates new instance of ProcessMaterial class
		/// </summary>
		/// <remarks>
		/// This constructor works only in cases where we connect to one SPI adapter. Please use <see cref="ProcessMaterialProxyBiz.ProcessMaterial(ProxyBiz.Folder,string strName)"/>
		/// for new object creation if you are connecting to more than one adapter
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessMaterial(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProcessMaterial(Folder folder, string strName)
		{
			// Creates the object in the given folder with a name only, with no user text.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							// Uses the name-only server call rather than passing an empty user
							// text.
							LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("ProcessMaterial(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Creates new instance of ProcessMaterial class
		/// </summary>
		public ProcessMaterial(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// The session goes to the base constructor, which runs before this body reads
			// SessionInstance. Otherwise the body matches the parameterless constructor.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							// The temporary folder is looked up from the session that was passed
							// in, so each session creates in its own folder.
							int nTempFolder = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.ProcessMaterial).OID;
							LoadData(GetChannel().CreateFromFolder(nTempFolder));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("ProcessMaterial(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
				// Commit is on the session-specific transaction opened above.
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Creates new instance of ProcessMaterial class
		/// </summary>
		public ProcessMaterial(Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// Creates the object in the given folder, using the session that was passed in.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							// folder.OID is sent as is. Whether the folder belongs to the same
							// session is not checked in this constructor.
							LoadData(GetChannel().CreateFromFolder(folder.OID));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("ProcessMaterial(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Creates new instance of ProcessMaterial class
		/// </summary>
		public ProcessMaterial(string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// Creates the object in the temporary folder with name and user text, using the
			// session that was passed in.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							int nTempFolder = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.ProcessMaterial).OID;
							// The temporary folder lookup is repeated on every retry pass that
							// reaches this branch.
							LoadData(GetChannel().CreateFromFolderWithNameUserText(nTempFolder, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("ProcessMaterial(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Creates new instance of ProcessMaterial class
		/// </summary>
		public ProcessMaterial(Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// Explicit folder, name, user text and session: the most specific creating
			// constructor.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							// One server call both creates and names the object. A failure before
							// LoadData leaves the proxy without an OID.
							LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("ProcessMaterial(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}


		/// <summary>
		/// Creates new instance of ProcessMaterial class
		/// </summary>
		public ProcessMaterial(Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// Explicit folder, name and session, with no user text.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							// Name-only creation in the given folder.
							LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("ProcessMaterial(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}

		
		/// <summary>
		/// Loads an object that already exists on the server by its OID instead of creating one. No
		/// transaction scope is opened.
		/// </summary>
		internal ProcessMaterial(int nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// Load has its own retry loop and returns as soon as one load succeeds.
			Load(nOid);
		}

		/// <summary>
		/// Same as the OID constructor, but the existing object is addressed by its path.
		/// </summary>
		internal ProcessMaterial(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			Load(strPath);
		}

		/// <summary>
		/// Builds the proxy from data the caller already fetched, so this constructor makes no
		/// server call itself.
		/// </summary>
		internal ProcessMaterial(Contracts.Data.Business.Objects.ProcessMaterial data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			LoadData(data);
		}

		/// <summary>
		/// The explicit cast throws InvalidCastException when the data is a NamedObjectBase of
		/// another concrete type.
		/// </summary>
		internal ProcessMaterial(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			LoadData((Contracts.Data.Business.Objects.ProcessMaterial)data);
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Same retry loop as the constructors, but it returns instead of breaking because nothing
		/// follows the load. If the retries run out, it returns without having loaded.
		/// </summary>
		private void Load(int nOid)
		{
			int nRetryCount = 0;
			while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
					}
					else
					{
						// Fetches by OID and copies the result into this proxy through LoadData.
						LoadData(GetChannel().LoadNi(nOid));
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (CommunicationException exc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
				}
				catch (Exception exc)
				{
					Logger.DoLog("ProcessMaterial.Load(int nOid): Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
			}
		}

		/// <summary>
		/// Path-based counterpart of Load(int nOid), with the same retry and error handling.
		/// </summary>
		private void Load(string strPath)
		{
			int nRetryCount = 0;
			while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
					}
					else
					{
						// LoadNi is overloaded, and the string argument selects the path lookup.
						LoadData(GetChannel().LoadNi(strPath));
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (CommunicationException exc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
				}
				catch (Exception exc)
				{
					Logger.DoLog("ProcessMaterial.Load(string strPath): Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
			}
		}


		/// <summary>
		/// The as-cast yields null for other contract types or for null, and then nothing is loaded
		/// and no exception is raised.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Contracts.Data.Business.Objects.ProcessMaterial serverData = data as Contracts.Data.Business.Objects.ProcessMaterial;
			if (serverData != null)
				LoadData(serverData);
		}

		/// <summary>
		/// Copies a contract object into this proxy. On the first call it creates the collections;
		/// on later calls it brings the existing ones in line with the data. All of it runs under
		/// LockObject, so overlapping loads on one proxy run one after another.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial data)
		{
			lock (LockObject)
			{
				// Reads data.OID before any null check, so a null argument fails here.
				Logger.DoLog("Loading ProcessMaterial with OID: {0}", data.OID);
				// A resource object is loaded only once. Later Reload or notification-driven loads
				// leave it as it is.
				if (IsLoaded && IsResourceObject) return;

				// Stays false if anything below throws, and becomes true only after the whole
				// load, including OnLoadDataComplete, has finished.
				IsLoaded = false;

				// A negative OID found in the session's map is replaced before use. For example,
				// if MapOids maps -5 to 1234, the contract object itself is changed to 1234, and
				// SetOid and the cache both use 1234. Unmapped negative OIDs are kept.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				// The OID is set before the base data is copied and before cache registration, so
				// both use the final value.
				SetOid(data.OID);

				// Copy base values from Contract object into Proxy object
				base.LoadData(data);
			
				// The proxy is registered under its OID after the base values are copied, on every
				// load, not only the first.
				SessionInstance.ObjectCache.AddNamedObject(OID, this);


				// Color is copied directly. No rollback record is made, because this is server
				// state, not a user change.
				_fieldColor = data.Color;
			
				// First load: the dictionary is created here, and its event handlers are wired
				// only on this path, so later loads never subscribe them twice.
				if (_fieldComments == null)
				{
					// A resource object's dictionary gets no association ID and no handlers, so
					// changes made to it locally are not forwarded by this class.
					if (IsResourceObject)
					{
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, new List<bool>(new bool[] { false }));
					}
					else
					{
						// For other objects the dictionary knows its association, and the three
						// handlers turn local adds, removes and clears into server calls.
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ProcessMaterial_m_spComments, false, new List<bool>(new bool[] { false }));
						_fieldComments.DictionaryAdding += OnCommentsAdding;
						_fieldComments.DictionaryRemoving += OnCommentsRemoving;
						_fieldComments.DictionaryClearing += OnCommentsClearing;
					}
					// Each Comments_CR entry holds the dictionary key as outer key, and an int and
					// the comment text as the inner pair.
					if (data.Comments_CR != null)
					{
						foreach (KeyValuePair<int, KeyValuePair<int, string>> kvp in data.Comments_CR)
						{
							int item1 = kvp.Key;
							int item2 = kvp.Value.Key;
							string item3 = kvp.Value.Value;
							// AddInternal takes key, text and then the inner int, an order that
							// differs from the entry layout, which is why the three parts are
							// unpacked into locals first.
							_fieldComments.AddInternal(item1, item3, item2);
						}
					}
				}
				else
				{
					// Later loads: the existing dictionary is changed in place.
					if (data.Comments_CR != null)
					{
						// The helper gets the field by reference together with the incoming
						// records and returns the keys it has selected for removal.
						List<int> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR);

						foreach (KeyValuePair<int, KeyValuePair<int, string>> kvp in data.Comments_CR)
						{
							int item2 = kvp.Key;
							int item3 = kvp.Value.Key;
							string item4 = kvp.Value.Value;

							// A record is matched by key and inner int together. A known key that
							// arrives with a different inner int counts as changed.
							if (!_fieldComments.ContainsCollectionRecord(item2, item3))
							{
								// Example: the local key 1 holds inner int 10 and the data brings
								// key 1 with 15. The record pair is unknown but the key exists, so
								// the old entry is removed and then re-added with 15 and the new
								// text.
								if (_fieldComments.ContainsKey(item2))
								{
									_fieldComments.RemoveInternal(item2);
									// Taking the key off the removal list keeps the final loop
									// from deleting the entry that is about to be re-added.
									itemsToBeRemoved.Remove(item2);
								}
								_fieldComments.AddInternal(item2, item4, item3);
							}
						}

						// Whatever the helper listed and the loop above did not reclaim is removed
						// locally through RemoveInternal, which skips the server handlers.
						foreach (int itemToBeRemoved in itemsToBeRemoved)
						{
							_fieldComments.RemoveInternal(itemToBeRemoved);
						}
					}
					else
					{
						// On a reload a null Comments_CR empties the dictionary. On the first
						// load, null only leaves the new dictionary empty.
						_fieldComments.ClearInternal();
					}
				}
			
				// First load of the link list. As with the comments, the handlers are attached
				// only when the list is created.
				if (_fieldExternalLinks == null)
				{
					if (IsResourceObject)
					{
						// Resource objects get a list without an association ID or handlers, so
						// local edits are not sent to the server from here.
						_fieldExternalLinks = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, this, false, false);
					}
					else
					{
						// The list is bound to the ExternalLinks association. The five handlers
						// below forward add, remove, clear, swap and move to the server.
						_fieldExternalLinks = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ProcessMaterial_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
						_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
						_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
						_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
						_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
					}
					
					if (data.ExternalLinks != null)
					{
						foreach (Contracts.Data.Business.Objects.ExternalLink dataExternalLinks in data.ExternalLinks)
						{
							// Each link proxy is fetched or created with the list as its parent
							// and the same association ID, then appended in the order of the data.
							Business.Objects.ExternalLink newValue = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, dataExternalLinks, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ProcessMaterial_m_spExternalLinks, false);
							_fieldExternalLinks.AddInternal(newValue, -1);
						}
					}
				}
				else
				{
					if (data.ExternalLinks != null)
					{
						// The helper maps positions in the incoming list to existing proxies that
						// can be reused for those positions.
						Dictionary<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> proxiesToBeSynced = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
						// Sized to the incoming count, because exactly one proxy is added per
						// incoming link.
						List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> newProxies = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(data.ExternalLinks.Count);

						int nIndex = 0;
						foreach (Contracts.Data.Business.Objects.ExternalLink dataExternalLinks in data.ExternalLinks)
						{
							Business.Objects.ExternalLink proxy = null;
							// A reused proxy is refreshed in place with its new data, so
							// references held elsewhere stay valid.
							if (proxiesToBeSynced.ContainsKey(nIndex))
							{
								proxy = proxiesToBeSynced[nIndex];
								proxy.LoadData(dataExternalLinks);
							}
							else
							{
								// Positions without a reusable proxy get one from
								// GetOrCreateNonserver, just as on the first load.
								proxy = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, dataExternalLinks, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ProcessMaterial_m_spExternalLinks, false);
							}
							newProxies.Add(proxy);
							++nIndex;
						}

						// The complete ordered list goes to SyncInternal in a single call, rather
						// than adding or removing links one by one.
						_fieldExternalLinks.SyncInternal(newProxies);
					}
					else
					{
						// As with the comments, a null link list on reload clears the local
						// collection.
						_fieldExternalLinks.ClearInternal();
					}
				}
			

				// The object type is set after all data is in place.
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProcessMaterial);

				// The hook gets the raw contract object after the collections are built, so it can
				// rely on Comments and ExternalLinks being in their final state.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}

		#endregion

		#region Loading, Reloading & Update

		/// <summary>
		/// Unlike Reload this makes one attempt: no alive check and no retry. Communication and
		/// socket errors are logged and rethrown like any other exception.
		/// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
				// Fetched by the OID already set on this proxy, so it is only meaningful after a
				// load or a creation.
				Contracts.Data.Business.Objects.ProcessMaterial dataObject = GetChannel().LoadNi(OID);
				LoadData(dataObject);
				SessionInstance.IsServiceAlive = true;
			}
			catch (Exception exc)
			{
				Logger.DoLog("ProcessMaterial.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary>
		/// Public function that reloads this proxy again from the server
		/// </summary>
		public override void Reload()
		{
			// Refreshes from the server with the usual retry loop. For a resource object that is
			// already loaded, LoadData returns early, so nothing changes.
			int nRetryCount = 0;
			while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
					}
					else
					{
						// The fetched contract object is passed straight to LoadData, which
						// reconciles both collections instead of recreating them.
						Contracts.Data.Business.Objects.ProcessMaterial dataObject = GetChannel().LoadNi(OID);
						LoadData(dataObject);
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (CommunicationException exc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
				}
				catch (Exception exc)
				{
					Logger.DoLog("ProcessMaterial.Reload(): Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
			}
		}

		#endregion

		#region Collections

		/// <summary>
		/// Runs when the comments dictionary is changed locally. It is the only handler that
		/// returns a server result, the int from CommentsAdd2. The other handlers here return -1.
		/// </summary>
		private int OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			int nResultOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				// The key and value are cast to int and string, so arguments of other types throw
				// InvalidCastException before anything reaches the server.
				nResultOid = GetChannel().CommentsAdd2(OID, (int)args.Key, (string)args.Value);
				transactionScope.Commit();
			}
			return nResultOid;
		}

		/// <summary>
		/// Removes by key on the server. Each handler opens and commits its own transaction.
		/// </summary>
		private int OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			int nResultOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				GetChannel().CommentsRemove(OID, (int)args.Key);
				transactionScope.Commit();
			}
			return nResultOid;
		}

		/// <summary>
		/// One server call clears all comments of this object.
		/// </summary>
		private int OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			int nResultOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				GetChannel().CommentsClear(OID);
				transactionScope.Commit();
			}
			return nResultOid;
		}

		/// <summary>
		/// The link's session is checked before the server is told to attach the link's OID to this
		/// object.
		/// </summary>
		private int OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			int nResultOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				GetChannel().ExternalLinksAdd(OID, ((Business.Objects.ExternalLink)args.Item).OID);
				transactionScope.Commit();
			}
			return nResultOid;
		}

		private int OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			int nResultOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				// The position is taken from the current ExternalLinks list while the handler
				// runs, and that position is what the server receives.
				GetChannel().ExternalLinksRemove(OID, ExternalLinks.IndexOf((Business.Objects.ExternalLink)args.Item));
				transactionScope.Commit();
			}
			return nResultOid;
		}

		private int OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			int nResultOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				// Server-side clear of every link of this object.
				GetChannel().ExternalLinksClear(OID);
				transactionScope.Commit();
			}
			return nResultOid;
		}

		private int OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			int nResultOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				// The two positions from the change arguments are passed to the server unchanged.
				GetChannel().ExternalLinksSwap(OID, args.Value1, args.Value2);
				transactionScope.Commit();
			}
			return nResultOid;
		}

		private int OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			int nResultOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				// Move takes the same pair of positions from the change arguments as swap.
				GetChannel().ExternalLinksMove(OID, args.Value1, args.Value2);
				transactionScope.Commit();
			}
			return nResultOid;
		}
		#endregion

		#region Properties
		
		#region Properties - Public

		/// <summary>
		/// Color which is displayed in case the Process Material is shown.
		/// </summary>
		[Documentation("Color which is displayed in case the Process Material is shown.")]
		[System.ComponentModel.DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.Drawing.Color Color
		{
			// Returns the cached value with no server call, so it is only as current as the last
			// load or notification.
			get { return _fieldColor; }
			set
			{
				// An equal color returns before a transaction is opened, so no server call and no
				// rollback entry is made.
				if(_fieldColor.Equals(value)) return; // No changes made

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								// The server is updated first. If it throws, neither the rollback
								// entry nor the local field changes.
								GetChannel().set_Color(OID, value);
								// The old color is recorded before the field is overwritten.
								// IUndo.Undo later swaps it back using this record.
								RollbackManager.Set(_fieldColor, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessMaterial_Color, this);
								_fieldColor = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
						}
						catch (Exception exc)
						{
							Logger.DoLog("ProcessMaterial:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Comments
		/// </summary>
		[Documentation("Comments")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int)]
		[CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public DictionaryProxy<int, string> Comments { get { return _fieldComments; } }
		
		/// <summary>
		/// Collection which contains references to external documents.
		/// </summary>
		[Documentation("Collection which contains references to external documents.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("ExternalLink", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> ExternalLinks { get { return _fieldExternalLinks; } }
		/// <summary>
		/// Sub class of the process material
		/// </summary>
		[System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProcessMaterialSubclass.DipFlux)]
        [Documentation("Sub class of the process material")]
		[Model(false)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProcessMaterialSubclass SubClass
		{
			get
			{
				// Undefined is what the getter returns when the retries run out without a
				// successful call.
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProcessMaterialSubclass returnValue = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProcessMaterialSubclass.Undefined;
				int nRetryCount = 0;
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							// The server's int is cast to the enum, and in C# that cast succeeds
							// even for numbers that match no defined member.
							returnValue = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProcessMaterialSubclass)GetChannel().get_SubClass_Int(OID);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("ProcessMaterial:ProxyBizTypes.ProcessMaterialSubclass SubClass: Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
				return returnValue;
			}
			set
			{
				// Unlike Color, this setter has no equality check and writes no rollback entry, so
				// every assignment reaches the server.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								// The enum goes to the server as its underlying int.
								GetChannel().set_SubClass_Int(OID, (int)value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
						}
						catch (Exception exc)
						{
							Logger.DoLog("ProcessMaterial:ProxyBizTypes.ProcessMaterialSubclass SubClass: Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Dip flux specific parameters if the SubClass is set to DipFlux. Can be null.
		/// </summary>
		[Documentation("Dip flux specific parameters if the SubClass is set to DipFlux. Can be null.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(false)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
		public DipFluxMaterialParameters DipFluxParameters
		{
			get
			{
				// Stays null when the server returns no parameters or when the retries run out.
				DipFluxMaterialParameters returnValue = null;
				int nRetryCount = 0;
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							// Every read is a server round trip, because these parameters are not
							// cached on the proxy.
							Contracts.Data.Business.Objects.DipFluxMaterialParameters dataValue = GetChannel().get_DipFluxParametersNi(OID);
							if (dataValue != null)
								returnValue = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.DipFluxMaterialParameters, DipFluxMaterialParameters>(SessionInstance, dataValue, this, true);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("ProcessMaterial:ProxyBiz.DipFluxMaterialParameters DipFluxParameters: Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
				return returnValue;
			}
			set
			{
				// Reading the current value goes through the getter, which makes an extra server
				// round trip with its own retries before the write.
				DipFluxMaterialParameters currentValue = DipFluxParameters;
				// Two nulls, or a non-null current value that Equals the new one, count as no
				// change. A null current value with a non-null new one goes on to the write.
				if ((currentValue != null && currentValue.Equals(value)) || (currentValue == null && value == null))
					return; // No changes made

				// Session membership is checked before the transaction is opened.
				ValidateObjectSessionInstances(value);
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								// A non-null value is linked by its OID, while null is sent
								// through the value setter to detach the parameters.
								if (value != null)
								{
									GetChannel().set_DipFluxParametersRef(OID, value.OID);
								}
								else
								{
									GetChannel().set_DipFluxParameters(OID, null);
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
						}
						catch (Exception exc)
						{
							Logger.DoLog("ProcessMaterial:ProxyBiz.DipFluxMaterialParameters DipFluxParameters: Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Glue specific parameters if the SubClass is set to Glue. Can be null.
		/// </summary>
		[Documentation("Glue specific parameters if the SubClass is set to Glue. Can be null.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(false)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
		public GlueMaterialParameters GlueParameters
		{
			get
			{
				GlueMaterialParameters returnValue = null;
				int nRetryCount = 0;
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							Contracts.Data.Business.Objects.GlueMaterialParameters dataValue = GetChannel().get_GlueParametersNi(OID);
							if (dataValue != null)
								returnValue = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.GlueMaterialParameters, GlueMaterialParameters>(SessionInstance, dataValue, this, true);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("ProcessMaterial:ProxyBiz.GlueMaterialParameters GlueParameters: Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
				return returnValue;
			}
			set
			{
				// Same no-change rule as DipFluxParameters: the current value comes from the
				// server, and two nulls are treated as equal.
				GlueMaterialParameters currentValue = GlueParameters;
				if ((currentValue != null && currentValue.Equals(value)) || (currentValue == null && value == null))
					return; // No changes made

				// Validation happens outside the transaction, so a rejected value never opens one.
				ValidateObjectSessionInstances(value);
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								// Same split as for dip flux: link by OID, or send null to detach.
								if (value != null)
								{
									GetChannel().set_GlueParametersRef(OID, value.OID);
								}
								else
								{
									GetChannel().set_GlueParameters(OID, null);
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, SessionInstance);
						}
						catch (Exception exc)
						{
							Logger.DoLog("ProcessMaterial:ProxyBiz.GlueMaterialParameters GlueParameters: Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}

		#endregion
		#endregion
#region Private Methods

		/// <summary>
		/// The channel is fetched from SessionManager on every call, for this proxy's session and
		/// the IProcessMaterial contract, and cast to that interface.
		/// </summary>
		private Contracts.Service.Business.Objects.IProcessMaterial GetChannel()
		{
			return (Contracts.Service.Business.Objects.IProcessMaterial)SessionManager.GetChannel<Contracts.Service.Business.Objects.IProcessMaterial>("IProcessMaterial", SessionInstance); 
		}

		#endregion

		#region Interface IProxy

		/// <summary>
		/// Gives callers the typed service channel instead of the proxy object.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		#region NotificationProperties Method
		/// <summary>
		/// Routes a create notification by its association ID to the collection it belongs to. IDs
		/// that match neither collection go to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ProcessMaterial_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ProcessMaterial_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// The deleted OID is offered to the comments, then to the links, then to the custom hook,
		/// and the first one that reports true ends the search.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Packets are applied in their given order, so if several Color packets arrive, the last
		/// one wins.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessMaterial_Color:
						// Notifications overwrite the cache directly, with no server call and no
						// rollback entry.
						_fieldColor = packet.ColorValue;
						break;
					
					default:
						// Every property other than Color is left to the custom hook.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion

		#region IObject Methods

		/// <summary>
		/// Finds an object with Oid = nOid
		/// </summary>	
		/// <param name="nOid">OID of object to be found</param>
		/// <returns>Proxy object with Oid = nOid</returns>
		public override IObject FindObject(int nOid)
		{
			// Public wrapper: the lookup is done by InternalFindObject, and this method only adds
			// logging around it.
			IObject returnValue = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}

			try
			{
				returnValue = InternalFindObject(nOid);
			}
			catch(Exception exc)
			{
				Logger.DoLog("ProcessMaterial.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				// The finally block also runs after a rethrown exception, and then returnValue is
				// still null, so the log reports that nothing was found.
				if (returnValue != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Finds an object with Oid = nOid, including subordinated objects
		/// </summary>	
		/// <param name="nOid">OID of object to be found</param>
		/// <returns>Proxy object with Oid = nOid</returns>
		public override IObject FindObjectDeep(int nOid)
		{
			// Logging wrapper around InternalFindObjectDeep, which also searches inside the two
			// collections.
			IObject returnValue = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}

			try
			{
				returnValue = InternalFindObjectDeep(nOid);
			}
			catch(Exception exc)
			{
				Logger.DoLog("ProcessMaterial.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (returnValue != null)
				{
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}

			return returnValue;
		}


		/// <summary>
		/// Retrieves all ServerObjects within the hierarchy 
		/// with this as root that are referenced by aggregation relations
		/// </summary>	
		/// <param name="bOnlyIncludeLoaded">Flag to indicate if all ServerObjects 
		/// or only loaded objects are to be returned.</param>
		/// <param name="nHierarchyLevel">Hierarchy level</param>
		/// <param name="dictServerObjects">ServerObjects within hierarchy with OID as key
		/// and WellKnownObjectId as value</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// Null is rejected before any logging or traversal.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception exc)
			{
				Logger.DoLog("ProcessMaterial.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally 
			{
				// The count logged is the dictionary's total size, including entries that were
				// already there when the method was called.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Retrieves all SubObjects of this proxy object that will be returned by FindObject()
		/// </summary>	
		/// <param name="childObjects">Found server objects</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Rejects null before delegating, and has no debug-gated start message, unlike the
			// other wrappers.
			if (childObjects == null) throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception exc)
			{
				Logger.DoLog("ProcessMaterial.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
	
		/// <summary>
		/// Find the server object with nServerObjectId within this hierarchy
		/// </summary>	
		/// <param name="nServerObjectId">OID of ServerObject to be found</param>
		/// <returns>Found ServerObject or null if no object was found</returns>
		public override IObject FindServerObject(int nServerObjectId)
		{
			// Logging wrapper around InternalFindServerObject, with the same finally-block
			// behaviour as FindObject.
			IObject returnValue = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}

			try
			{
				returnValue = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception exc)
			{
				Logger.DoLog("ProcessMaterial.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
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


		/// <summary>
		/// Indicates if parameter nOid is contained within hierarchy of this object
		/// </summary>	
		/// <param name="nOid">Oid of object</param>
		/// <returns>True if object with nOid is referenced withing 
		/// hierarchy, false if not</returns>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Logging wrapper around InternalIsReferencedInHierarchy. The finally block logs false
			// when an exception is thrown.
			bool returnValue = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}

			try
			{
				returnValue = InternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception exc)
			{
				Logger.DoLog("ProcessMaterial.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, ToString());
			}

			return returnValue;
		}
		#endregion

		#region IUndo Interface

		/// <summary>
		/// Restores a property from an undo record and writes the value it replaced back into the
		/// same record, so applying the record again redoes the change.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// expecting the last property set in operation to be "this" property:
			UndoProperty propRec = operation[0];
			// Only the first record in the operation is read.
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = propRec.Id;
			object origValue = propRec.Value;
			switch (id)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessMaterial_Color:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldColor + "] Orig Value = [" + origValue + "].", "Undo");
					// Swap example: the field is Red and the record holds Blue. After this the
					// field is Blue and the record holds Red.
					object __ProcessMaterial_Color = _fieldColor;
					_fieldColor = (System.Drawing.Color)origValue;
					origValue = __ProcessMaterial_Color;
					break;
				
				default:
					// Properties other than Color are undone by the hook, and its return value is
					// stored back into the record.
					origValue = OnCustomUndo(id, origValue);
					break;
			}
			// Writing the swapped value back is what makes a second application reverse the first.
			propRec.Value = origValue;
		}
		#endregion
		
		#region Internal Methods

		#region InternalFindObject

		/// <summary>
		/// Checks this object's own OID, then defers to InternalFindSubObject for everything else.
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					// found
					return this;
				}
			
				return InternalFindSubObject(nOid);
			}
			catch(Exception exc)
			{
				Logger.DoLog("ProcessMaterial.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion

		#region InternalFindObjectDeep

		/// <summary>
		/// Search order: this object, then inside the comments, then the comments collection
		/// itself, then the same two steps for the links, and finally the hook.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject returnValue = null;
 
				if (OID == nOid)
				{
					// found
					return this;
				}
				if (_fieldComments!=null)
				{
					// The inside of the collection is searched before its own OID is compared, so
					// a match inside takes priority.
					returnValue = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
					if (returnValue != null)
					{
						return returnValue;
					}
					
					if (((IObject)_fieldComments).OID == nOid)
					{
						return _fieldComments;
					}
				}
				if (_fieldExternalLinks!=null)
				{
					returnValue = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (returnValue != null)
					{
						return returnValue;
					}
					
					if (((IObject)_fieldExternalLinks).OID == nOid)
					{
						return _fieldExternalLinks;
					}
				}
				// Reached only when neither collection nor this object matched. The hook's result,
				// which may be null, is returned as is.
				returnValue = OnInternalFindObjectDeep(nOid);
				return returnValue;
			}
			catch(Exception exc)
			{
				Logger.DoLog("ProcessMaterial.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion

		#region InternalFindServerObject

		/// <summary>
		/// Like the deep search, but the collections' own OIDs are not compared, only what they
		/// find inside.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject returnValue = null;
					
				if (OID == nServerObjectId)
				{
					return this;
				}
				if (_fieldComments != null)
				{
					returnValue = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (returnValue != null)
					{
						return returnValue;
					}
				}
				if (_fieldExternalLinks != null)
				{
					returnValue = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (returnValue != null)
					{
						return returnValue;
					}
				}

				// The hook gets the last chance to find a match.
				returnValue = OnInternalFindServerObject(nServerObjectId);
				return returnValue;
			}
			catch(Exception exc)
			{
				Logger.DoLog("ProcessMaterial.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion

		#region InternalGetChildServerObjects

		/// <summary>
		/// The level is raised once, before descending. For example, a call with level 2 gives both
		/// collections and the hook level 3.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				nHierarchyLevel++;

				if (_fieldComments != null)
				{
					// Collections flagged as resource objects are not descended into.
					if (!((IObject)_fieldComments).IsResourceObject)
						((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (_fieldExternalLinks != null)
				{
					if (!((IObject)_fieldExternalLinks).IsResourceObject)
						((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The hook gets the same raised level the collections received.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception exc)
			{
				Logger.DoLog("ProcessMaterial.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion

		#region InternalGetChildSubObjects

		/// <summary>
		/// Collects sub-objects from the collections, skipping any collection that is a resource or
		/// named object, then calls the hook.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				if (_fieldComments != null)
				{
					if (!((IObject)_fieldComments).IsResourceObject && !((IObject)_fieldComments).IsNamedObject)
						((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldExternalLinks != null)
				{
					if (!((IObject)_fieldExternalLinks).IsResourceObject && !((IObject)_fieldExternalLinks).IsNamedObject)
						((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
				}

				// The hook runs even when both collections were skipped or null.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception exc)
			{
				Logger.DoLog("ProcessMaterial.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion

		#region InternalIsReferencedInHierarchy

		/// <summary>
		/// True as soon as this object, something inside a collection, or a collection itself has
		/// the OID. Otherwise the hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return true;
				}
				
				if (_fieldComments != null)
				{
					if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					// The collection's own OID is checked after its contents.
					if (((IObject)_fieldComments).OID == nOid)
					{
						return true;
					}
				}
				if (_fieldExternalLinks != null)
				{
					if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((IObject)_fieldExternalLinks).OID == nOid)
					{
						return true;
					}
				}
				// Reached only when no local match was found.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception exc)
			{
				Logger.DoLog("ProcessMaterial.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion

		#endregion
	}
}
