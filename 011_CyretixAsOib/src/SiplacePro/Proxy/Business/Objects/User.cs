/*
 * Client-side proxy for a user record held on a remote object server, reached through an IUser
 * service channel taken from the session. Constructors either create a new record on the server or
 * load an existing one. LoadData then copies the returned data contract into local fields under a
 * lock and registers the proxy in the session's object cache. Password, FirstName and LastName are
 * cached locally, and their setters write to the server first, then record the old value for undo,
 * then update the field. UserID and CanChangePassword are fetched from the server on every access.
 * Server calls share one retry loop that waits for the service to be alive, retries communication
 * and socket errors, and logs and rethrows anything else; update notifications and undo change the
 * cached fields without a server call.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Backup;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SubObjects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Widgets = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Widgets;

using Cyretix.As.Oib.Common.Proxy.Logging;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects 
{
	/// <summary>
	/// Marked serializable and implementing IDeserializationCallback, so a deserialized instance
	/// can reattach itself to a session and the object cache. IUndo lets the rollback machinery
	/// swap cached property values back, and IProxy exposes the raw service channel.
	/// </summary>
	[Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class User : ServerObjectBase, IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
	{
		#region fields

		/// <summary>
		/// Local copies of the three primitive properties. They start as empty strings, so the
		/// getters return "" before any load. LoadData overwrites them with whatever the data
		/// contract holds, which may be null.
		/// </summary>
		private string _fieldPassword = "";
		private string _fieldFirstName = "";
		private string _fieldLastName = "";

		#endregion

		#region constructors

		/// <summary>Obsolete constructor<para>This constructor only works when connecting to one SPI adapter. Please use User(ProxyArch.Session session) if you are connecting to more than one adapter.</para></summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use User(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public User()
		{
			// The creation call runs inside a transaction scope. Commit is reached only when the
			// retry loop exits normally; an exception rethrown from the loop leaves the using
			// block without Commit.
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				// Attempt counter shared with the helper methods, which receive it by reference
				// and so can advance it. The loop ends when the counter reaches
				// SessionInstance.MaxNumberOfRetryAttempts or when a successful call breaks out.
				int numberOfAttemps = 0;
				while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// The server is only called when the session reports the service alive or
						// is still initializing. Otherwise ForceCheckAlive probes the connection
						// and the loop goes round again, so one iteration either probes or calls,
						// never both.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
						}
						else
						{
							// default object will be created in folder User
							Int32 parentFolderOid = SessionInstance.GetTempFolder(ObjectServerType.User).OID;
							// With no folder given, the new record is created under the session's
							// temporary folder for user objects, and the server's returned data is
							// copied into this proxy by LoadData.
							this.LoadData(GetChannel().CreateFromFolder(parentFolderOid));
							// A successful round trip marks the service alive, so later calls in
							// this session skip the ForceCheckAlive branch.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						// Communication and socket failures are handed to the helper, which can
						// advance the attempt counter. The loop then retries instead of throwing.
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						// Any other exception ends the retries at once. It is logged with the
						// constructor signature and rethrown with its original stack trace, so the
						// transaction is not committed.
						Logger.DoLog("User(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				// Commit is reached after LoadData succeeded and the loop broke out, or after the
				// loop's attempt limit was reached.
				transactionScope.Commit();
			}
		}

        /// <summary>Obsolete constructor<para>This constructor only works when connecting to one SPI adapter. Please use UserProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.</para></summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use UserProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")] 
		public User(Folder folder)
		{
			// Same retry and transaction pattern as the parameterless constructor, but the caller
			// chooses the parent folder. A null folder fails on folder.OID inside the try, so that
			// exception is logged and rethrown.
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				int numberOfAttemps = 0;
				while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
						}
						else
						{
							// Creates the record directly under the given folder's OID instead of
							// the temporary user folder.
							this.LoadData(GetChannel().CreateFromFolder(folder.OID));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("User(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				transactionScope.Commit();
			}
		}

        /// <summary>Obsolete constructor<para>This constructor only works when connecting to one SPI adapter. Please use User(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.</para></summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use User(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public User(String strName, String strUserText)
		{
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				int numberOfAttemps = 0;
				while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
						}
						else
						{
							Int32 parentFolderOid = SessionInstance.GetTempFolder(ObjectServerType.User).OID;
							// Name and user text are sent with the create request, so the server
							// builds the record with those values in one call rather than through
							// separate property writes afterwards.
							this.LoadData(GetChannel().CreateFromFolderWithNameUserText(parentFolderOid, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("User(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				transactionScope.Commit();
			}
		}

        /// <summary>Obsolete constructor<para>This constructor only works when connecting to one SPI adapter. Please use User(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.</para></summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use User(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public User(Folder folder, String strName, String strUserText)
		{
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				int numberOfAttemps = 0;
				while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
						}
						else
						{
							// Combines an explicit parent folder with the initial name and user
							// text.
							this.LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("User(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				transactionScope.Commit();
			}
		}

        /// <summary>Obsolete constructor<para>This constructor only works when connecting to one SPI adapter. Please use User(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.</para></summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use User(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public User(Folder folder, String strName)
		{
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				int numberOfAttemps = 0;
				while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
						}
						else
						{
							// Creates the record under the given folder with a name only; no user
							// text is sent.
							this.LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("User(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				transactionScope.Commit();
			}
		}

		/// <summary>Constructor<para>Creation via ProxyArch.Factory</para></summary>
        public User(Architecture.Objects.Session session)
            : base(session)
		{
			// Chaining to base(session) runs before this body, so every SessionInstance use below
			// refers to the session passed in. The obsolete constructors above pass no session to
			// the base.
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				int numberOfAttemps = 0;
				while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
						}
						else
						{
							// default object will be created in folder User
							Int32 parentFolderOid = SessionInstance.GetTempFolder(ObjectServerType.User).OID;
							this.LoadData(GetChannel().CreateFromFolder(parentFolderOid));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("User(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				transactionScope.Commit();
			}
		}

		/// <summary>Constructor<para>Creation in folder User via ProxyArch.Factory</para></summary>
        public User(Folder folder, Architecture.Objects.Session session)
            : base(session)
		{
			// Session-bound form of the folder constructor; its loop, logging and commit behave
			// the same way.
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				int numberOfAttemps = 0;
				while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
						}
						else
						{
							// contained in folder User
							this.LoadData(GetChannel().CreateFromFolder(folder.OID));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("User(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				transactionScope.Commit();
			}
		}

		/// <summary>Constructor<para>Creation with property values via ProxyArch.Factory</para></summary>
        public User(String strName, String strUserText, Architecture.Objects.Session session)
            : base(session)
		{
			// Session-bound form of the name and user-text constructor, still creating the record
			// under the temporary user folder.
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				int numberOfAttemps = 0;
				while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
						}
						else
						{
							// default object will be created in folder User
							Int32 parentFolderOid = SessionInstance.GetTempFolder(ObjectServerType.User).OID;
							this.LoadData(GetChannel().CreateFromFolderWithNameUserText(parentFolderOid, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("User(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				transactionScope.Commit();
			}
		}

		/// <summary>Constructor<para>Creation with property values in folder User via ProxyArch.Factory</para></summary>
        public User(Folder folder, String strName, String strUserText, Architecture.Objects.Session session)
            : base(session)
		{
			// Session-bound form with explicit folder, name and user text.
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				int numberOfAttemps = 0;
				while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
						}
						else
						{
							// contained in folder User
							this.LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("User(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				transactionScope.Commit();
			}
		}

		/// <summary>Constructor<para>Creation with property values in folder User via ProxyArch.Factory</para></summary>
        public User(Folder folder, String strName, Architecture.Objects.Session session)
            : base(session)
		{
			// Session-bound form with explicit folder and name only.
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				int numberOfAttemps = 0;
				while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
						}
						else
						{
							this.LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("User(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				transactionScope.Commit();
			}
		}
		

		/// <summary>Constructor<para>Initializing of the object structure via ProxyArch.Factory</para></summary>
		internal User(Int32 nOid, Architecture.Objects.Session session)
            : base(session)
		{
			// Loads an existing record by OID with retries but without a transaction scope,
			// because nothing is created or changed on the server.
			this.Load(nOid);
		}

		/// <summary>Constructor<para>Initializing of the object structure via ProxyArch.Factory</para></summary>
		internal User(String strPath, Architecture.Objects.Session session)
            : base(session)
		{
			// Loads an existing record by its path string, with the same retry behaviour as the
			// OID form.
			this.Load(strPath);
		}

		/// <summary>Constructor<para>Initializing of the object structure via ProxyArch.Factory</para></summary>
		internal User(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User data, Architecture.Objects.Session session)
            : base(session)
		{
			// Wraps data already fetched elsewhere; no server call is made, LoadData only copies
			// it and registers the proxy.
			this.LoadData(data);
		}


		internal User(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Architecture.Objects.Session session)
            : base(session)
		{
			// Accepts the more general named-object contract and casts it to the user contract.
			// Data of any other concrete type raises InvalidCastException here before LoadData
			// runs.
			this.LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User) data);
		}

		#endregion

		#region deserialization

		/// <summary>
		/// Runs after the whole object graph has been deserialized. It reattaches the proxy to the
		/// session designated for deserialization, puts resource objects into the static part of
		/// the cache, and then restores parent links.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session is assigned first, because the cache registration below reads _session
			// and would otherwise see no session.
			SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);

			// Only resource objects go into the static cache, keyed by their OID. When _session is
			// null the registration is skipped and only the parent links are restored.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticObject(OID, this);
			}

			SetParentsAfterDeserialization();
		}

		#endregion

		#region initializer

		/// <summary>
		/// Shared loader for the OID constructor. It retries LoadNi on communication and socket
		/// errors, and logs and rethrows any other failure.
		/// </summary>
		private void Load(Int32 nOid)
		{
			int numberOfAttemps = 0;
			while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
					}
					else
					{
						// The channel returns the full data contract for the OID, and LoadData
						// copies it into this proxy and registers it in the cache.
						this.LoadData(GetChannel().LoadNi(nOid));
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("User.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Path-based counterpart of Load(Int32); only the LoadNi overload differs.
		/// </summary>
		private void Load(String strPath)
		{
			int numberOfAttemps = 0;
			while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
					}
					else
					{
						this.LoadData(GetChannel().LoadNi(strPath));
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("User.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Type-checked entry used by base-class code holding the general ObjectBase contract. Data
		/// that is not the user contract, including null, is ignored silently instead of raising an
		/// exception.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var dataElement = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User;

			if (dataElement != null)
			{
				LoadData(dataElement);
			}
		}

		/// <summary>
		/// Copies a user data contract into this proxy. Every step runs under the object's lock, so
		/// concurrent loads, reloads or notifications cannot interleave their field writes.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User data)
		{
			// The lock object is read once into a local, so Exit releases the same object that
			// Enter acquired.
			var lockingObject = LockObject;
			
System.Threading.Monitor.Enter(lockingObject);
			
			try
			
{
				// A null data argument throws here on data.OID; the finally block below still
				// releases the lock.
				Logger.DoLog("Loading User with OID: {0}", data.OID);

				// A resource object that is already loaded is not overwritten. The early return
				// still passes through finally, so the lock is released.
				if ((IsLoaded) && (IsResourceObject))
				{
					return;
				}

				// IsLoaded stays false while the copy is in progress and becomes true only after
				// every step succeeds. An exception part way through leaves it false.
				IsLoaded = false;

				// Negative OIDs are looked up in the session's MapOids table and replaced by the
				// mapped value when an entry exists. For example, with MapOids[-3] = 57, data OID
				// -3 becomes 57 and the proxy is set and cached as 57. An unmapped negative OID is
				// kept as it is.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						// This writes the mapped OID back into the caller's data object as well as
						// into the proxy.
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				// The OID must be set before the cache registration below, which keys the entry by
				// this.OID.
				this.SetOid(data.OID);

				// Base serializable properties:

				base.LoadData(data);


				// The proxy is registered as a named object under its possibly remapped OID after
				// the base fields are loaded.
				SessionInstance.ObjectCache.AddNamedObject(this.OID, this);

				// load primitive properties:
				_fieldPassword = data.Password;
				// The primitive fields are assigned straight from the contract, without undo
				// entries or server calls, since they mirror server state.
				_fieldFirstName = data.FirstName;
				_fieldLastName = data.LastName;

				// The object type is stamped before the completion hook runs, so
				// OnLoadDataComplete sees a fully typed, populated object.
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.User);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
			finally
			{
// Runs on every exit path, including the early return and exceptions, so the lock is always
// released.
System.Threading.Monitor.Exit(lockingObject);
			}

		}

		/// <summary>
		/// Single-attempt reload with no alive check and no retry loop. Any failure is logged and
		/// rethrown at once.
		/// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
				// Fetches current server state by the proxy's own OID. LoadData then skips the
				// copy for a loaded resource object.
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User data = this.GetChannel().LoadNi(OID);
				this.LoadData(data);

				// The service is marked alive only after the fetch and copy both succeeded.
				SessionInstance.IsServiceAlive = true;
			}
			catch (Exception ex)
			{
				Logger.DoLog("User.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		/// <summary>
		/// Public reload using the usual retry loop and no transaction, since it only reads server
		/// state into the proxy.
		/// </summary>
		public override void Reload()
		{
			int numberOfAttemps = 0;
			while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
					}
					else
					{
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User data = GetChannel().LoadNi(OID);
						this.LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("User.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		#region properties

		/// <summary>Comment of the user, stored as the user text of its identity.</summary>
		public String Comment
		{
			get
			{
				// Comment has no field of its own; reads and writes go to the identity's UserText
				// and make no server call in this class.
				return Identity.UserText;
			}
			set
			{
				Identity.UserText = value;
			}
		}

		/// <returns>User name of user. When a user is created in SPIaware it is a unique identifier.<para><c>Range: </c> Not Used</para><para><c>Unit: </c> Not Used</para><para><c>Default: </c> Not Used</para></returns>
		[Model(false)]
		public String UserID
		{
			get
			{
				// UserID is never cached. Each read is a server round trip through the retry loop,
				// and retValue stays null unless a call returns a value.
				String retValue = null;
				int numberOfAttemps = 0;
				while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
						}
						else
						{
							// The value comes straight from the server for this OID, so reading it
							// in a tight loop costs one round trip per read.
							retValue = GetChannel().get_UserID(OID);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("User:string UserID: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				return retValue;
			}
			set
			{
				// Unlike the cached properties, this setter has no equality check and records no
				// undo entry. Every assignment is sent to the server inside a transaction.
				using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
				{
					int numberOfAttemps = 0;
					while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
							}
							else
							{
								// No local field is updated; the next get fetches the value from
								// the server again.
								GetChannel().set_UserID(OID, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("User:string UserID: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					transactionScope.Commit();
				}
			}
		}

		/// <returns>Password of the user.<para><c>Range: </c> User cannot select Administrator password.</para><para><c>Unit: </c> Not Used</para><para><c>Default: </c> Not Used</para></returns>
		[RangeValue(150)]
		[DefaultValue("")]
		[Documentation("Specify the name of")]
		[Model(true)]
		public String Password
		{
			get
			{
				return _fieldPassword;
			}
			set
			{
				// Assigning the current value returns early, with no server call, no transaction
				// and no undo entry. A null value equals only a null field, so otherwise it goes
				// to the server.
				if (String.Equals(_fieldPassword, value))
					return;

				// Only a changed value opens a transaction. A failed write rethrown from the loop
				// skips Commit.
				using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
				{
					int numberOfAttemps = 0;
					while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
							}
							else
							{
								// The server write comes first. If it throws, the undo log and the
								// cached field are left unchanged, so they never disagree with the
								// server.
								GetChannel().set_Password(OID, value);
								// The old value is recorded for undo before the field is
								// overwritten, giving the rollback manager the value to restore.
								RollbackManager.Set(_fieldPassword, PropertyId.User_Password, this);
								// The cache is updated only after the server accepted the value
								// and the undo entry exists.
								_fieldPassword = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("User:string Password: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					transactionScope.Commit();
				}
			}
		}

		/// <returns>FirstName of user.<para><c>Range: </c> Not Used</para><para><c>Unit: </c> Not Used</para><para><c>Default: </c> Not Used</para></returns>
		[RangeValue(150)]
		[DefaultValue("")]
		[Documentation("The first name of the person who this user account represents.")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public String FirstName
		{
			get
			{
				return _fieldFirstName;
			}
			set
			{
				// String.Equals compares ordinally and handles null: with the field "Ann",
				// assigning "Ann" returns at once, "ann" goes to the server, and assigning null
				// sends null unless the field is already null.
				if (String.Equals(_fieldFirstName, value))
					return;

				using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
				{
					int numberOfAttemps = 0;
					while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
							}
							else
							{
								// Same order as Password: server write, then undo record of the
								// old first name, then the cached field.
								GetChannel().set_FirstName(OID, value);
								RollbackManager.Set(_fieldFirstName, PropertyId.User_FirstName, this);
								_fieldFirstName = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("User:string FirstName: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					transactionScope.Commit();
				}
			}
		}

		/// <returns>Last name of user.<para><c>Range: </c> Not Used</para><para><c>Unit: </c> Not Used</para><para><c>Default: </c> Not Used</para></returns>
		[RangeValue(150)]
		[DefaultValue("")]
		[Documentation("The last name of the person who this user account represents.")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public String LastName
		{
			get
			{
				return _fieldLastName;
			}
			set
			{
				// Identical no-change shortcut, applied to the last name.
				if (String.Equals(_fieldLastName, value))
					return;

				using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
				{
					int numberOfAttemps = 0;
					while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
							}
							else
							{
								// Same ordering as the other cached setters, so a failed write
								// leaves the field and the undo log untouched.
								GetChannel().set_LastName(OID, value);
								RollbackManager.Set(_fieldLastName, PropertyId.User_LastName, this);
								_fieldLastName = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("User:string LastName: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					transactionScope.Commit();
				}
			}
		}

		/// <returns>Only Server local user can change password. Other users are return false.<para><c>Range: </c> Not Used</para><para><c>Unit: </c> Not Used</para><para><c>Default: </c> Not Used</para></returns>
		[Model(false)]
		public Boolean CanChangePassword
		{
			get
			{
				// Read from the server on each access and never cached. The value stays false
				// unless a call returns one.
				Boolean retValue = false;
				int numberOfAttemps = 0;
				while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
						}
						else
						{
							// The server decides per OID whether this user's password can be
							// changed.
							retValue = GetChannel().get_CanChangePassword(OID);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("User:bool CanChangePassword: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				return retValue;
			}
		}

		#endregion

		#region methods

		/// <summary>Saves settings for specific application of user. Responsible private and Administrator can access user saved settings of other user.Security: No Login Required</summary>
		public Boolean SaveSettings(String strApp, String strXML)
		{
			// The outer try logs and rethrows any failure from the transaction, the server call or
			// the rule check. Exceptions other than communication and socket errors come straight
			// out of the retry loop and skip Commit.
			try
			{
				// The parameters are copied into locals that are passed to the channel; the
				// originals go to the rule check afterwards.
				String parApp = strApp ; 
				String parXML = strXML ;
				Boolean retValue = default(Boolean);
				// Defaults to false, so false is the value carried forward when no server call
				// returns.
				Boolean returnSavedSettings = default(Boolean);

				// Saving settings runs in a transaction like a property write, so it commits
				// together with other work in the same scope.
				using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
				{

					int numberOfAttemps = 0;
					while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
							}
							else
							{
								// The server stores the XML for the given application name against
								// this user's OID and reports success as a boolean.
								returnSavedSettings = GetChannel().SaveSettings(OID, parApp, parXML);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
						}
					}


                    // The server result is copied into the return value before Commit, so it is
                    // fixed before the transaction ends.
                    retValue = returnSavedSettings ;
					transactionScope.Commit();
				}

                // The rule check runs after the transaction is committed and can only change the
                // returned value, not what was saved.
                retValue = OnSaveSettingsBusinessRuleCheck(retValue, strApp, strXML);

				return retValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("User.SaveSettings(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>
        /// Post-call hook that currently returns the server result unchanged; strApp and strXML are
        /// passed in but not used.
        /// </summary>
        private Boolean OnSaveSettingsBusinessRuleCheck(Boolean proxyReturn, String strApp, String strXML)
		{
            return proxyReturn;
		}

		/// <summary>Read settings for specific application of user. Responsible private and Administrator can access user saved settings of other user.Security: No Login Required</summary>
		public String ReadSettings(String strApp)
		{
			// Same structure as SaveSettings: the outer catch logs and rethrows, and only
			// communication and socket errors are retried.
			try
			{
				String parApp = strApp ;
				String retValue = null;
				// Stays null unless the server call returns, so callers get null when nothing was
				// read.
				String returnXML = null;

				// A read that still opens and commits a transaction scope, like the write methods.
				using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
				{

					int numberOfAttemps = 0;
					while (numberOfAttemps < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttemps);
							}
							else
							{
								// Fetches the XML stored for this application name and this user's
								// OID.
								returnXML = GetChannel().ReadSettings(OID, parApp);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfAttemps, exception, SessionInstance);
						}
					}


                    // The XML string is returned as the server sent it; no parsing or validation
                    // happens here.
                    retValue = returnXML;
					transactionScope.Commit();
				}

				return retValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("User.ReadSettings(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		

		#endregion

		/// <summary>
		/// Every server call in this class gets its channel here, by service name and the proxy's
		/// session, so each instance talks to the adapter of its own session.
		/// </summary>
		private IUser GetChannel()
		{
			return SessionManager.GetChannel<IUser>("IUser", SessionInstance);
		}

		#region IProxy Implementation

		object Architecture.Interfaces.IProxy.GetProxy()
		{
			// Gives callers of the IProxy interface the same session-bound channel used
			// internally.
			return GetChannel();
		}

		#endregion

		#region callback process methods

		/// <summary>
		/// client notification processing (create)
		/// </summary>
		/// <param name="notificationCreate">create notification object</param>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			var associationId = (AssociationId)notificationCreate.AID_Int;

			// No create notification is handled by this class itself; all of them go to the custom
			// hook.
			OnCustomProcessCreateNotification(notificationCreate);
		}

		#region Process delete notification
		/// <summary>
		/// client notification processing (delete)
		/// </summary>
		/// <param name="nDeleteSubObjectOid">oid of the deleted sub object</param>
		internal override Boolean ProcessDeleteSubObjectNotification(Int32 nDeleteSubObjectOid)
		{
			// Sub-object deletions are also left entirely to the custom hook, and its result is
			// returned as is.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion

		/// <summary>
		/// client notification processing (update)
		/// </summary>
		/// <param name="notificationUpdate">update notification object</param>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Packets are applied one by one in the order they arrive. Each one carries its own
			// property id, version and new value.
			foreach (var packet in notificationUpdate.Packets)
			{
				// New Version
				Int32 version = packet.Version;

				// The raw integer is cast to PropertyId, and the switch below decides which cached
				// field, if any, the packet updates.
				var propertyId = (PropertyId)packet.PropertyId_Int;

				switch (propertyId)
                {
				  case PropertyId.User_Password:
							// SetVersionAndUpdate receives the field by reference so it can write
							// the new value directly, with no server call and no undo entry. A
							// non-string NewValue raises InvalidCastException at the cast, while
							// null passes through.
							SetVersionAndUpdate<System.String>(PropertyId.User_Password, version, ref _fieldPassword, (System.String)packet.NewValue);
							break;
				  case PropertyId.User_FirstName:
							SetVersionAndUpdate<System.String>(PropertyId.User_FirstName, version, ref _fieldFirstName, (System.String)packet.NewValue);
							break;
				  case PropertyId.User_LastName:
							SetVersionAndUpdate<System.String>(PropertyId.User_LastName, version, ref _fieldLastName, (System.String)packet.NewValue);
							break;
                      // Ids for properties this class does not cache go to the custom hook instead
                      // of being dropped.
                      default:
                            OnCustomProcessUpdateNotification(packet);
                            break;
                }
			}
		}
		#endregion


		#region hierarchy methods

		#region FindObject

		/// <summary>All related objects are searched when nOid is found within this method call stack. Proxy object references returned from child objects are not necessarily found through the GetChildXXX method calls, since they are based of load states of their parent objects. This routine will not find all known proxy objects.</summary>
		public override IObject FindObject(Int32 nOid)
		{
			// The start message is written only at debug level, while the result message in
			// finally is written on every call, including when the search throws.
			IObject retValue = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}

			try
			{
				retValue = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("User.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Success or failure of the search is logged along with the found object's runtime
				// type name.
				if (retValue != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retValue.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}

			return retValue;
		}

		#endregion

		#region FindObjectDeep

		/// <summary>All objects of a hierarchy are searched when nOid is found within this method call stack. Proxy object references returned from child objects are not necessarily found through the GetChildXXX method calls, since they are based of load states of their parent objects. This method will always find all Objects referenced in the hierarchy.<para></para><para><c>Version: </c> SiplacePro 5.2</para></summary>
		public override IObject FindObjectDeep(Int32 nOid)
		{
			// Deep variant with the same logging shape; the actual search is done by
			// InternalFindObjectDeep.
			IObject retValue = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}

			try
			{
				retValue = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("User.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retValue != null)
				{
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retValue.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}

			return retValue;
		}

		#endregion

		#region ChildServerObjects

		/// <summary>Returns all server objects from which this object is referenced. The key of the dictionary contains the server obkects, the value contains the hierarchy level of the server object, relative to the original caller.</summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			// A null dictionary is rejected before any logging. Objects found further down are
			// added to the caller's dictionary rather than returned.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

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
				Logger.DoLog("User.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The finally log reports the dictionary's total count, which includes entries the
				// caller put in before this call.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}

		#endregion

		#region ChildSubObjects

		/// <summary>Returns all subobjects which are output parameters of this object. It does not return minimal referenced proxy objects which are not part of output parameters.</summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Children are appended to the caller's list; a null list is rejected up front.
			if (childObjects == null) throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("User.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#region FindServerObject

		/// <summary>
		/// Server-object lookup with the same debug-start and always-on result logging as
		/// FindObject.
		/// </summary>
		public override IObject FindServerObject(Int32 nServerObjectId)
		{
			IObject retValue = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}

			try
			{
				retValue = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("User.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retValue != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retValue.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}

			return retValue;
		}

		#endregion

		#region IsReferencedInHierarchy
		/// <summary>Returns true if nOid was found in more than one place, like a Component or Placement that references the same Board.</summary>
		public override Boolean IsReferencedInHierarchy(Int32 nOid)
		{
			// Starts as false, so the finally log reports false when the internal check throws.
			Boolean retValue = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}

			try
			{
				retValue = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("User.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retValue, ToString());
			}

			return retValue;
		}

		#endregion
		#endregion

		#region undo methods

		/// <summary>
		/// Swaps the cached value with the value held in the undo operation and writes the previous
		/// cached value back into the operation. Applying the same operation twice therefore
		/// restores the original state. No server call is made here.
		/// </summary>
		void Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
				// only one property is supposed to exist in the packet, so we just transfer this one back
			var property = operation[0];
			// The id selects which cached field to swap, and ids this class does not know go to
			// OnCustomUndo.
			PropertyId propertyId = property.Id;
			var propertyValue = property.Value;

			switch (propertyId)
			{
				case PropertyId.User_Password:
					
// For Password the log writes *** in place of both the current and the restored value, while the
// name cases below log the actual strings.
Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [***] Orig Value = [***].", "Undo");
								// Example: if the field holds "new" and the operation holds "old",
								// the field becomes "old" and the operation's value becomes "new",
								// ready for the reverse step.
								var oldPassword = _fieldPassword;
								_fieldPassword = (System.String)propertyValue;
								propertyValue = oldPassword;
								break;

				case PropertyId.User_FirstName:
					
// First-name swap: the current and stored values are logged in full before the exchange.
Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFirstName + "] Orig Value = [" + propertyValue + "].", "Undo");
								var oldFirstName = _fieldFirstName;
								_fieldFirstName = (System.String)propertyValue;
								propertyValue = oldFirstName;
								break;

				case PropertyId.User_LastName:
					
Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLastName + "] Orig Value = [" + propertyValue + "].", "Undo");
								var oldLastName = _fieldLastName;
								_fieldLastName = (System.String)propertyValue;
								propertyValue = oldLastName;
								break;

                default:
                        // The custom hook returns the value to be stored back into the operation
                        // for properties outside this switch.
                        propertyValue = OnCustomUndo(propertyId, propertyValue);
                        break;
			}

			// Writing the swapped value back into the property makes the operation hold what was
			// just replaced.
			property.Value = propertyValue;
		}
		#endregion

		#region protected/internal methods

		#region InternalFindObject

		///<summary>This method is not intended for direct use by user. For internal implementation only.</summary>
		public override IObject InternalFindObject(Int32 nOid)
		{
			try
			{
				// A match on this proxy's own OID ends the search here; otherwise
				// InternalFindSubObject continues among sub-objects.
				if (this.OID == nOid)
				{
					return this;
				}
				else 
				{
					return InternalFindSubObject(nOid);
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("User.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#region InternalFindObjectDeep

		///<summary>This method is not intended for direct use by user. For internal implementation only.</summary>
		public override IObject InternalFindObjectDeep(Int32 nOid)
		{
			try
			{
				IObject retValue = null;
				

				// The object's own OID is checked first; only on a mismatch does the deep search
				// continue through the inherited hook, whose result, possibly null, is returned.
				if (this.OID == nOid)
				{
					return this;
				}
				else 
				{
                    retValue = OnInternalFindObjectDeep(nOid);
					return retValue;
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("User.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion


		#region InternalFindServerObject

		///<summary>This method is not intended for direct use by user. For internal implementation only.</summary>
		public override IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			try
			{
				IObject retValue = null;
				

				// Server-object lookup compares the given id with this proxy's OID before
				// delegating to the inherited hook.
				if (this.OID == nServerObjectId)
				{
					return this;
				}
				else 
				{
                    retValue = OnInternalFindServerObject(nServerObjectId);
					return retValue;
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("User.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion


		#region InternalGetChildServerObjects

		///<summary>This method is not intended for direct use by user. For internal implementation only.</summary>
		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
				// The level is raised before delegating, so direct children are recorded one level
				// below the caller. For example, a call with 0 passes 1 to the hook. The caller's
				// variable is unchanged because the int is passed by value.
				nHierarchyLevel++;


                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("User.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#region InternalGetChildSubObjects

		///<summary>This method is not intended for direct use by user. For internal implementation only.</summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
                // Collection of child sub-objects is delegated entirely to the inherited hook,
                // which fills the caller's list.
                OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("User.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#region InternalIsReferencedInHierarchy

		///<summary>This method is not intended for direct use by user. For internal implementation only.</summary>
		public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
		{
			try
			{

				// Matching this object's own OID counts as found, so true is returned without
				// looking further down.
				if (this.OID == nOid)
				{
					// found in hierarchy, returning true for first occurance
					return true;
				}
				else
				{

                    return OnInternalIsReferencedInHierarchy(nOid);
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("User.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion
		#endregion
	}
}
