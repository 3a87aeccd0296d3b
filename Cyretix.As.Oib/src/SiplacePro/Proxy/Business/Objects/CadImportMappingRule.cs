/*
 * Client-side proxy for one remote mapping-rule object, identified by OID_Long, that forwards
 * creates, loads, property sets and service actions through the ICadImportMappingRule channel.
 * Most remote calls run in the same retry loop: it checks the session's service state and hands
 * communication and socket errors to ReliableChannelHelper. Creating, changing and action calls
 * also run inside a TransactionScope that is committed afterwards. LoadData is the one point where
 * server data enters: it maps OIDs, registers the object in the session cache and builds or syncs
 * the Comments, ExternalLinks and Stream members. The notification, search and undo methods then
 * walk those same three members.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

	/// <summary>
	/// Sealed proxy type. It is Serializable and implements IDeserializationCallback so a
	/// deserialized copy can attach to a session again. It implements IProxy so the framework can
	/// reach its service channel, and IUndo so a Stream assignment can be reversed and redone.
	/// </summary>
	[Serializable]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed class CadImportMappingRule : ServerObjectBase, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		#region Constructor

		#region void OnDeserialization(object sender)

		/// <summary>
		/// Runs after the runtime has rebuilt the object graph. The session must be set first from
		/// Session.InitializingSessionForDeserialization, because the cache registration below
		/// reads _session. Parent links among the deserialized members are restored only after
		/// that.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

			// Only resource objects are put back into the static object cache under their OID.
			// When no session is available (_session is null) the registration is skipped and the
			// method carries on to the parent links.
			if (_session != null && IsResourceObject)
				_session.ObjectCache.AddStaticObject(OID_Long, this);

			SetParentsAfterDeserialization();
		}

		#endregion

		#region public CadImportMappingRule()

		/// <summary>
		/// Creates a new server object in the session's temporary folder for this object type. No
		/// session is passed to the base class, so SessionInstance is whatever the base default
		/// constructor supplies. The Obsolete text points callers that use several adapters to the
		/// session overload.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadImportMappingRule(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public CadImportMappingRule()
		{
			// The scope opens before the lock and the retry loop. Commit is reached only if the
			// loop ends without an exception escaping. When one does escape, the using block
			// disposes the scope without Commit having been called.
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				// nAttempt is passed by reference to ForceCheckAlive and HandleCommunicationError.
				// The loop body never increments it itself, so only those helpers can move it
				// towards SessionInstance.MaxNumberOfRetryAttempts.
				int nAttempt = 0;
				// Add the object to the server's cache.
				lock (LockObject)
				{
					// Each pass works in one of two ways. If the session is marked dead and is not
					// initializing, it is probed with ForceCheckAlive instead of making the call.
					// Otherwise the server call runs, the session is marked alive and the loop
					// breaks. CommunicationException and SocketException go to
					// HandleCommunicationError and the loop goes round again. Any other exception
					// is logged and rethrown at once. Example with a limit of 3: passes can start
					// while nAttempt is 0, 1 or 2.
					while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						// If the object is not resource object or session is invalid in ProxyArch.ObjectBase constructor, we have to reset here according to different cyretix Exceptions.
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							else
							{
								// Always call the namespace here, do Not store packageBase to instance field.
								long temporaryFolderOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.CadImportMappingRule).OID_Long;
								// CreateFromFolder_Long makes the server object and returns its
								// data. LoadData turns that data into this proxy's OID, cache
								// entry and members. The session is flagged alive only after both
								// steps succeed.
								LoadData(GetChannel().CreateFromFolder_Long(temporaryFolderOid));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketEx, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							// The bare throw keeps the original stack trace and leaves the loop
							// for good; only communication and socket errors are retried.
							throw;
						}
					}
				}

				// Commit runs after the lock on LockObject has been released, so the transaction
				// is closed outside the object's lock.
				sessionTs.Commit();
			}
		}

		#endregion

		#region public CadImportMappingRule(ProxyBiz.Folder folder)

		/// <summary>
		/// Same create-and-retry pattern as the parameterless constructor, but the server object is
		/// created in the given folder, identified by folder.OID_Long. A null folder raises
		/// NullReferenceException inside the try, and the general catch logs and rethrows it.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadImportMappingRuleProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public CadImportMappingRule(Folder folder)
		{
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nAttempt = 0;
				// Add the object to the server's cache.
				lock (LockObject)
				{
					while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						// If the object is not resource object or session is invalid in ProxyArch.ObjectBase constructor, we have to reset here according to different cyretix Exceptions.
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							else
							{
								LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketEx, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule(ProxyBiz.Folder folder): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				sessionTs.Commit();
			}
		}

		#endregion

		#region public CadImportMappingRule(string strName,string strUserText)

		/// <summary>
		/// Creates the object in the temporary folder and sets its name and user text during
		/// creation through CreateFromFolderWithNameUserText_Long. Both strings are passed exactly
		/// as given, with no local checks.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadImportMappingRule(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public CadImportMappingRule(string strName, string strUserText)
		{
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nAttempt = 0;
				// Add the object to the server's cache.
				lock (LockObject)
				{
					while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						// If the object is not resource object or session is invalid in ProxyArch.ObjectBase constructor, we have to reset here according to different cyretix Exceptions.
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							else
							{
								// Always call the namespace here, do Not store packageBase to instance field.
								long temporaryFolderOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.CadImportMappingRule).OID_Long;
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(temporaryFolderOid, strName, strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketEx, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule(string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				sessionTs.Commit();
			}
		}

		#endregion

		#region public CadImportMappingRule(ProxyBiz.Folder folder,string strName,string strUserText)

		/// <summary>
		/// Creates the object in the given folder with a name and user text in one server call. As
		/// with the other folder overloads, a null folder fails on folder.OID_Long inside the try
		/// and is logged and rethrown.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadImportMappingRule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public CadImportMappingRule(Folder folder, string strName, string strUserText)
		{
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nAttempt = 0;
				// Add the object to the server's cache.
				lock (LockObject)
				{
					while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						// If the object is not resource object or session is invalid in ProxyArch.ObjectBase constructor, we have to reset here according to different cyretix Exceptions.
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							else
							{
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketEx, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				sessionTs.Commit();
			}
		}

		#endregion

		#region public CadImportMappingRule(ProxyBiz.Folder folder,string strName)

		/// <summary>
		/// Creates the object in the given folder through CreateFromFolderWithName_Long. Only the
		/// name is sent; no user text is set by this overload.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadImportMappingRule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public CadImportMappingRule(Folder folder, string strName)
		{
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nAttempt = 0;
				// Add the object to the server's cache.
				lock (LockObject)
				{
					while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						// If the object is not resource object or session is invalid in ProxyArch.ObjectBase constructor, we have to reset here according to different cyretix Exceptions.
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							else
							{
								LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketEx, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule(ProxyBiz.Folder folder,string strName): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				sessionTs.Commit();
			}
		}

		#endregion

		#region public CadImportMappingRule(ProxyArch.Session session)

		/// <summary>
		/// Session-explicit form of the parameterless constructor. base(session) sets
		/// SessionInstance before the body runs, so the temporary folder, the channel and the retry
		/// limit all come from that session.
		/// </summary>
		public CadImportMappingRule(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nAttempt = 0;
				// Add the object to the server's cache.
				lock (LockObject)
				{
					while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						// If the object is not resource object or session is invalid in ProxyArch.ObjectBase constructor, we have to reset here according to different cyretix Exceptions.
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							else
							{
								// Always call the namespace here, do Not store packageBase to instance field.
								long temporaryFolderOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.CadImportMappingRule).OID_Long;
								LoadData(GetChannel().CreateFromFolder_Long(temporaryFolderOid));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketEx, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				sessionTs.Commit();
			}
		}

		#endregion

		#region public CadImportMappingRule(ProxyBiz.Folder folder, ProxyArch.Session session)

		/// <summary>
		/// Session-explicit form of the folder constructor: creates the object in folder.OID_Long,
		/// using the given session for the channel and retries.
		/// </summary>
		public CadImportMappingRule(Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nAttempt = 0;
				// Add the object to the server's cache.
				lock (LockObject)
				{
					while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						// If the object is not resource object or session is invalid in ProxyArch.ObjectBase constructor, we have to reset here according to different cyretix Exceptions.
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							else
							{
								LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketEx, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				sessionTs.Commit();
			}
		}

		#endregion

		#region public CadImportMappingRule(string strName,string strUserText, ProxyArch.Session session)

		/// <summary>
		/// Session-explicit form of the name and user-text constructor, creating the object in that
		/// session's temporary folder for this object type.
		/// </summary>
		public CadImportMappingRule(string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nAttempt = 0;
				// Add the object to the server's cache.
				lock (LockObject)
				{
					while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						// If the object is not resource object or session is invalid in ProxyArch.ObjectBase constructor, we have to reset here according to different cyretix Exceptions.
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							else
							{
								// Always call the namespace here, do Not store packageBase to instance field.
								long temporaryFolderOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.CadImportMappingRule).OID_Long;
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(temporaryFolderOid, strName, strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketEx, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule(string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				sessionTs.Commit();
			}
		}

		#endregion

		#region public CadImportMappingRule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)

		/// <summary>
		/// Session-explicit form of the folder, name and user-text constructor; only the source of
		/// SessionInstance differs from the obsolete overload.
		/// </summary>
		public CadImportMappingRule(Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nAttempt = 0;
				// Add the object to the server's cache.
				lock (LockObject)
				{
					while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						// If the object is not resource object or session is invalid in ProxyArch.ObjectBase constructor, we have to reset here according to different cyretix Exceptions.
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							else
							{
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketEx, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				sessionTs.Commit();
			}
		}

		#endregion

		#region public CadImportMappingRule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)

		/// <summary>
		/// Session-explicit form of the folder and name constructor, built on
		/// CreateFromFolderWithName_Long.
		/// </summary>
		public CadImportMappingRule(Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nAttempt = 0;
				// Add the object to the server's cache.
				lock (LockObject)
				{
					while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						// If the object is not resource object or session is invalid in ProxyArch.ObjectBase constructor, we have to reset here according to different cyretix Exceptions.
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							else
							{
								LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketEx, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				sessionTs.Commit();
			}
		}

		#endregion

		#region internal CadImportMappingRule(long nOid, ProxyArch.Session session)

		/// <summary>
		/// Wraps an existing server object by OID. Load(nOid) fetches its data with retries, but
		/// nothing is created on the server and no TransactionScope is opened.
		/// </summary>
		internal CadImportMappingRule(long nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			Load(nOid);
		}

		#endregion

		#region internal CadImportMappingRule(string strPath, ProxyArch.Session session)

		/// <summary>
		/// Wraps an existing server object addressed by path. Load(strPath) resolves the path
		/// through the service's LoadNi call.
		/// </summary>
		internal CadImportMappingRule(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			Load(strPath);
		}

		#endregion

		#region internal CadImportMappingRule(ArchData.CadImportMappingRule data, ProxyArch.Session session)

		/// <summary>
		/// Builds the proxy from data that has already been fetched, so there is no server round
		/// trip. LoadData still maps the OID and registers the object in the session cache.
		/// </summary>
		internal CadImportMappingRule(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadImportMappingRule data
			, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			LoadData(data);
		}

		#endregion

		#region internal CadImportMappingRule(ArchData.NamedObjectBase data, ProxyArch.Session session)

		/// <summary>
		/// Casts the general named-object data to this type's data contract. Data of another type
		/// throws InvalidCastException here, whereas LoadDataFromBase silently ignores a mismatch.
		/// </summary>
		internal CadImportMappingRule(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data
			, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadImportMappingRule)data);
		}

		#endregion

		#region internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, ProxyArch.Session session)

		/// <summary>
		/// Batch loader that returns proxies keyed by OID. Ids whose proxies are already cached in
		/// the session are answered from the cache. Only the remaining ids are sent in a single
		/// LoadMultiple call, and each returned data object becomes a new proxy. Example: ids [10,
		/// 11, 12] with 11 cached: 11 comes from the cache and LoadMultiple receives [10, 12].
		/// </summary>
		internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
		{
			// idsOfObjects is changed in place, because cached ids are removed from the caller's
			// list below. Ids should be distinct: a repeated cached id makes Dictionary.Add throw
			// ArgumentException.
			Dictionary<long, NamedObjectBase> retObjects = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
			Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadImportMappingRule> dataObjects = null;
			int nAttempt = 0;

			// Check if some ids of the objects were loaded already.
			foreach (long nObLongOid in idsOfObjects)
			{
				// The as-cast gives null both when the OID is not cached and when it is cached as
				// another type, so both cases go on to be fetched from the server.
				CadImportMappingRule proxyObject = session.ObjectCache.GetServerObject(nObLongOid) as CadImportMappingRule;
				if (proxyObject != null)
					retObjects.Add(nObLongOid, proxyObject);
			}

			// Remove the objects which are already loaded into session cache.
			foreach (KeyValuePair<long, NamedObjectBase> pair in retObjects)
				idsOfObjects.Remove(pair.Key);

			// All objects are already loaded.
			if (idsOfObjects.Count == 0)
				return retObjects;

			// No lock or TransactionScope is taken here, unlike the instance loaders. The channel
			// comes straight from SessionManager because a static method has no instance on which
			// to call GetChannel.
			while (nAttempt < session.MaxNumberOfRetryAttempts)
			{
				// If the object is not resource object or session is invalid in ProxyArch.ObjectBase constructor, we have to reset here according to different cyretix Exceptions.
				try
				{
					if (!session.IsServiceAlive && !session.IsInitializing)
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref nAttempt);
					else
					{
						dataObjects =
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICadImportMappingRule>("ICadImportMappingRule", session).LoadMultiple(idsOfObjects);
						session.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException comEx)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, session);
				}
				catch (System.Net.Sockets.SocketException socketEx)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketEx, session);
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,
					                                       ex);
					throw;
				}
			}

			// Convert the result to server proxy objects and add to cache
			if (dataObjects != null)
			{
				// dataObjects stays null if every attempt fails, and then only the cached proxies
				// are returned. Entries with a null value are skipped, so an id that comes back
				// with null is absent from the result.
				foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadImportMappingRule> pair in dataObjects)
				{
					if (pair.Value != null)
					{
						// Constructing the proxy runs LoadData, which registers it through
						// AddNamedObject in the session's ObjectCache.
						CadImportMappingRule proxyObject = new CadImportMappingRule(pair.Value, session);
						retObjects.Add(pair.Key, proxyObject);
					}
				}
			}

			return retObjects;
		}

		#endregion

		#region private void Load(long nOid)

		/// <summary>
		/// Loads an existing object by OID with the shared retry loop under LockObject. No
		/// TransactionScope is opened. If the attempts run out, LoadData is never called and the
		/// proxy stays unloaded.
		/// </summary>
		private void Load(long nOid)
		{
			int nAttempt = 0;
			lock (LockObject)
			{
				while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					// If the object is not resource object or session is invalid in ProxyArch.ObjectBase constructor, we have to reset here according to different cyretix Exceptions.
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
						else
						{
							LoadData(GetChannel().LoadNi_Long(nOid));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException comEx)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketEx)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.Load(int nOid): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		#endregion

		#region private void Load(string strPath)

		/// <summary>
		/// Same as Load(long), but the object is addressed by path through LoadNi. The path string
		/// is passed to the service unchanged.
		/// </summary>
		private void Load(string strPath)
		{
			int nAttempt = 0;
			lock (LockObject)
			{
				while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					// If the object is not resource object or session is invalid in ProxyArch.ObjectBase constructor, we have to reset here according to different cyretix Exceptions.
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
						else
						{
							LoadData(GetChannel().LoadNi(strPath));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException comEx)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketEx)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.Load(string strPath): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		#endregion

		#region internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)

		/// <summary>
		/// Entry point for callers that hold only the base data type. Data of any other type, or
		/// null, makes the as-cast yield null and the call does nothing.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadImportMappingRule castedData = data
				as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadImportMappingRule;
			if (castedData != null)
				LoadData(castedData);
		}

		#endregion

		#region internal void LoadData(ArchData.CadImportMapping data)

		/// <summary>
		/// Central refresh routine used by every constructor, Load, Reload, ReloadInitialize and
		/// LoadObjects. It runs entirely under LockObject. IsLoaded is false while it works and
		/// becomes true only at the very end, so an exception partway through leaves IsLoaded
		/// false.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadImportMappingRule data)
		{
			lock (LockObject)
			{
				// The log call reads data.OID_Long, so null data fails here with
				// NullReferenceException before any state is touched.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading CadImportMappingRule with OID: {0}", data.OID_Long);
				// Resource objects are loaded only once. A second LoadData on a loaded resource
				// object returns at once and ignores the new data, while non-resource objects are
				// refreshed on every call.
				if (IsLoaded && IsResourceObject)
					return;

				// After the flag is reset, negative OIDs are looked up in SessionInstance.MapOids
				// and replaced by the mapped value. The incoming data object is changed as well.
				// Example: data.OID_Long -7 with MapOids[-7] = 5012 gives OID 5012. A negative id
				// that is not in the map is kept as it is.
				IsLoaded = false;
				// Map nOid
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];

				// SetOid runs before AddNamedObject, so the cache entry is keyed by the already
				// mapped OID.
				SetOid(data.OID_Long);

				base.LoadData(data);
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
				// Do this in case the entire object is to be refreshed
				// Deal with collection member of non server type
				if (_fieldComments == null)
				{
					List<bool> reloadItems = new List<bool>();
					reloadItems.Add(false);
					// Resource objects get a DictionaryProxy with no association id and none of
					// this class's change handlers attached. Other objects bind the dictionary to
					// CadImportMappingRule_m_spComments and route adds, removals and clears to the
					// OnComments handlers. The dictionary is built only when the field is still
					// null, so later loads reuse the same instance.
					if (IsResourceObject)
						_fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Int32, System.String>(SessionInstance, this, false, reloadItems);
					else
					{
						_fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Int32, System.String>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadImportMappingRule_m_spComments,
						                                                                                                                   false, reloadItems);
						_fieldComments.DictionaryAdding += OnCommentsAdding;
						_fieldComments.DictionaryRemoving +=  OnCommentsRemoving;
						_fieldComments.DictionaryClearing += OnCommentsClearing;
					}
					// Each incoming entry maps a key to a pair of record id and text. AddInternal
					// takes key, text and record id in that order. Example: entry 4 with (880,
					// "checked") calls AddInternal(4, "checked", 880).
					if (data.Comments_CR_Long != null)
					{
						foreach (KeyValuePair<int, KeyValuePair<long, string>> dataPair in data.Comments_CR_Long)
						{
							_fieldComments.AddInternal(dataPair.Key, dataPair.Value.Value, dataPair.Value.Key);
						}
					}
				}
				else
				{
					// On refresh the existing dictionary is synced rather than replaced, which
					// keeps its handlers. A null Comments_CR_Long clears it. realCollectionKeys
					// starts as the helper's list of keys to drop. An incoming entry is added only
					// when its exact key and record pair is not already present, and any older
					// entry under the same key is replaced.
					if (data.Comments_CR_Long != null)
					{
						List<int> realCollectionKeys = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

						foreach (KeyValuePair<int, KeyValuePair<long, string>> dataPair in data.Comments_CR_Long)
						{
							if (!_fieldComments.ContainsCollectionRecord(dataPair.Key, dataPair.Value.Key))
							{
								if (_fieldComments.ContainsKey(dataPair.Key))
								{
									_fieldComments.RemoveInternal(dataPair.Key);
									// The replaced key is taken out of realCollectionKeys so that
									// the removal pass below does not delete the entry just added.
									// Example: key 2 held record 10 and arrives with record 11:
									// RemoveInternal(2), then AddInternal(2, text, 11), and 2
									// leaves the removal list.
									realCollectionKeys.Remove(dataPair.Key);
								}

								_fieldComments.AddInternal(dataPair.Key, dataPair.Value.Value, dataPair.Value.Key);
							}
						}

						// Remove the items which should not be in the collection now
						foreach (int realCollectionKey in realCollectionKeys)
						{
							// Keys still listed here were not re-added in this pass and are
							// dropped from the dictionary.
							_fieldComments.RemoveInternal(realCollectionKey);
						}
					}
					else
						_fieldComments.ClearInternal();
				}

				// Deal with collection member of server type
				if (_fieldExternalLinks == null)
				{
					// Same split as for comments. Resource objects get a ListProxy with no
					// association and no handlers. Others bind to
					// CadImportMappingRule_m_spExternalLinks and route add, remove, clear, swap
					// and move to the OnExternalLinks handlers. The list is created only once and
					// reused on later loads.
					if (IsResourceObject)
						_fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, false, false);
					else
					{
						_fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadImportMappingRule_m_spExternalLinks, false,
						                                                                                                  false);
						_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
						_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
						_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
						_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
						_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
					}
					if (data.ExternalLinks != null)
					{
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink containedData in data.ExternalLinks)
						{
							// GetOrCreateNonserver returns a proxy for each contained data item,
							// tied to the list and the association. Items are added with index -1
							// in the order of data.ExternalLinks.
							ExternalLink containedObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver
								<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, containedData,
								                                                                                _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadImportMappingRule_m_spExternalLinks, false);
							_fieldExternalLinks.AddInternal(containedObject, -1);
						}
					}
					
				}
				else if (data.ExternalLinks != null)
				{
					// The helper returns existing proxies keyed by the position they take in the
					// new data. Those are reloaded in place, all other positions are fetched or
					// created, and SyncInternal makes the list match orderedObjList. A null
					// ExternalLinks instead clears the list. Example: three links with only key 1
					// in indexesToBeChanged: positions 0 and 2 come from GetOrCreateNonserver, and
					// position 1 reuses and reloads its proxy.
					Dictionary<long, ExternalLink> indexesToBeChanged = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects
						<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);

					List<ExternalLink> orderedObjList = new List<ExternalLink>(data.ExternalLinks.Count);
					// Now go through each one and update it
					int i = 0;
					foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink containedData in data.ExternalLinks)
					{
						ExternalLink containedProxyObject = null;
						if (indexesToBeChanged.ContainsKey(i))
						{
							containedProxyObject = indexesToBeChanged[i];
							containedProxyObject.LoadData(containedData);
						}
						else
						{
							containedProxyObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver
								<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, containedData,
								                                                                                _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadImportMappingRule_m_spExternalLinks,
								                                                                                false);
						}
						orderedObjList.Add(containedProxyObject);
						i++;
					}

					_fieldExternalLinks.SyncInternal(orderedObjList);
				}
				else
					_fieldExternalLinks.ClearInternal();
				// The current wrapper is reloaded in place only when it has the same OID and
				// object type as the incoming stream data. ObjectType_Int is cast to ObjectType
				// for that comparison. Otherwise a wrapper is obtained for the
				// CadImportMappingRule_m_spStream association, and null stream data sets the field
				// to null.
				if (data.Stream != null)
				{
					if (_fieldStream != null && _fieldStream.OID_Long == data.Stream.OID_Long && _fieldStream.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.Stream.ObjectType_Int)
					{
						_fieldStream.LoadData(data.Stream);
					}
					else
					{
						_fieldStream = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper, StreamWrapper>(SessionInstance,
						                                                                                                                                                                                     data.Stream, this,
						                                                                                                                                                                                     Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadImportMappingRule_m_spStream,
						                                                                                                                                                                                     false);
					}
				}
				else
					_fieldStream = null;
				// The object type update and OnLoadDataComplete run only after all three members
				// are in place, and IsLoaded turns true only after both.
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.CadImportMappingRule);
				// Conclude load operation
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		#endregion

		#region internal override void ReloadInitialize()

		/// <summary>
		/// Single-shot reload under LockObject, without the retry loop or the service-state check.
		/// Any exception, communication errors included, is logged and rethrown to the caller.
		/// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
				lock (LockObject)
				{
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadImportMappingRule data = GetChannel().LoadNi_Long(OID_Long);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
				}
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.ReloadInitialize(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#region public override void Reload()

		/// <summary>
		/// Re-reads this object by its current OID with the retry loop and rebuilds its members
		/// through LoadData. For a loaded resource object LoadData returns early, so Reload fetches
		/// the data but changes nothing locally.
		/// </summary>
		public override void Reload()
		{
			int nAttempt = 0;
			lock (LockObject)
			{
				while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					// If the object is not resource object or session is invalid in ProxyArch.ObjectBase constructor, we have to reset here according to different cyretix Exceptions.
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
						else
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadImportMappingRule data = GetChannel().LoadNi_Long(OID_Long);
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException comEx)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketEx)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		#endregion

		#region Subobject communication methods

		#region Collection member

		#region private long OnCommentsAdding( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args )

		/// <summary>
		/// DictionaryAdding handler, attached only for non-resource objects. It sends the key and
		/// text to CommentsAdd2_Long inside its own TransactionScope and returns the service's long
		/// result to whoever raised the event. There is no retry loop, so communication errors
		/// reach that caller. A key or value of another type fails the casts with
		/// InvalidCastException.
		/// </summary>
		private long OnCommentsAdding( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args )
		{
			long nRetVal = -1;
			using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				lock( LockObject )
					nRetVal = GetChannel( ).CommentsAdd2_Long( OID_Long, ( System.Int32 )args.Key, ( System.String )args.Value );

				sessionTs.Commit( );
			}
			return nRetVal;
		}

		#endregion


		#region private long OnCommentsRemoving( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args )

		/// <summary>
		/// Removes by key only. Unlike adding, this handler returns -1 whatever the service does.
		/// </summary>
		private long OnCommentsRemoving( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args )
		{
			long nRetVal = -1;
			using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				lock( LockObject )
					GetChannel( ).CommentsRemove_Long( OID_Long, ( System.Int32 )args.Key );

				sessionTs.Commit( );
			}
			return nRetVal;
		}

		#endregion


		#region private long OnCommentsClearing( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args )

		/// <summary>
		/// Clears every comment of this object on the server in one call and returns -1.
		/// </summary>
		private long OnCommentsClearing( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args )
		{
			long nRetVal = -1;
			using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				lock( LockObject )
					GetChannel( ).CommentsClear_Long( OID_Long );

				sessionTs.Commit( );
			}
			return nRetVal;
		}

		#endregion


		#region private long OnExternalLinksAdding( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args )

		/// <summary>
		/// The new item is checked by ValidateObjectSessionInstances before any server call,
		/// outside the lock. The server receives the link's OID, not a position. Returns -1.
		/// </summary>
		private long OnExternalLinksAdding( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args )
		{
			long nRetVal = -1;
			using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				ValidateObjectSessionInstances( args.Item );
				lock( LockObject )
					GetChannel( ).ExternalLinksAdd_Long( OID_Long, ( ( ExternalLink )( args.Item ) ).OID_Long );

				sessionTs.Commit( );
			}
			return nRetVal;
		}

		#endregion


		#region private long OnExternalLinksRemoving( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args )

		/// <summary>
		/// Removal is sent by position, found with ExternalLinks.IndexOf when the event is handled.
		/// If the item is not in the list at that moment, IndexOf yields -1 and that value is sent.
		/// </summary>
		private long OnExternalLinksRemoving( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args )
		{
			long nRetVal = -1;
			using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				lock( LockObject )
					GetChannel( ).ExternalLinksRemove_Long( OID_Long, ExternalLinks.IndexOf( ( ExternalLink )( args.Item ) ) );

				sessionTs.Commit( );
			}
			return nRetVal;
		}

		#endregion


		#region private long OnExternalLinksClearing( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args )

		/// <summary>
		/// Clears the server-side link list for this OID and returns -1; no item from args is read.
		/// </summary>
		private long OnExternalLinksClearing( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args )
		{
			long nRetVal = -1;
			using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				lock( LockObject )
					GetChannel( ).ExternalLinksClear_Long( OID_Long );

				sessionTs.Commit( );
			}
			return nRetVal;
		}

		#endregion


		#region private long OnExternalLinksSwapping( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args )

		/// <summary>
		/// args.Value1 and args.Value2 are passed unchanged to ExternalLinksSwap_Long inside a
		/// TransactionScope.
		/// </summary>
		private long OnExternalLinksSwapping( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args )
		{
			long nRetVal = -1;
			using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				lock( LockObject )
					GetChannel( ).ExternalLinksSwap_Long( OID_Long, args.Value1, args.Value2 );

				sessionTs.Commit( );
			}
			return nRetVal;
		}

		#endregion


		#region private long OnExternalLinksMoving( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args )

		/// <summary>
		/// args.Value1 and args.Value2 are passed unchanged to ExternalLinksMove_Long, in the same
		/// pattern as swapping.
		/// </summary>
		private long OnExternalLinksMoving( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args )
		{
			long nRetVal = -1;
			using( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				lock( LockObject )
					GetChannel( ).ExternalLinksMove_Long( OID_Long, args.Value1, args.Value2 );

				sessionTs.Commit( );
			}
			return nRetVal;
		}

		#endregion


		#endregion

		#endregion

		#endregion

		#region Attributes

		#region Comments

		/// <summary>
		/// Null until the first LoadData and assigned only there, so Comments returns null on an
		/// instance that has never loaded.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Int32, System.String> _fieldComments = null;

		/// <summary>
		/// Read-only property. Callers change comments through the returned DictionaryProxy, whose
		/// events reach the OnComments handlers for non-resource objects.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Comments")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token2)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Int32, System.String> Comments
		{
			get { return _fieldComments; }
		}

		#endregion

		#region ExternalLinks

		/// <summary>
		/// Like the comments field, null until the first LoadData and then kept as the same
		/// ListProxy instance.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> _fieldExternalLinks = null;

		/// <summary>
		/// Read-only property. Edits go through the returned ListProxy, which forwards them through
		/// the OnExternalLinks handlers when the object is not a resource object.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ExternalLinkCollection_Token1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> ExternalLinks
		{
			get { return _fieldExternalLinks; }
		}

		#endregion

		#region Stream

		/// <summary>
		/// Replaced by LoadData, the Stream setter, create and delete notifications, update
		/// notifications and Undo. Null means the object has no stream.
		/// </summary>
		private StreamWrapper _fieldStream = null;

		/// <summary>
		/// Reading only returns the held wrapper. Assigning makes a server call with retries,
		/// records the old value for undo and re-parents the new wrapper.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The stream contains the mapping rules in a proprietary format.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
		public StreamWrapper Stream
		{
			get { return _fieldStream; }
			set
			{
				// Assigning the current value again does nothing. When the current value is null
				// the call always goes to the server, even if value is null too.
				if (_fieldStream != null && _fieldStream.Equals(value))
					return;

				// The new value is validated before the scope, the lock and any server call.
				ValidateObjectSessionInstances(value);

				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int nAttempt = 0;
					lock (LockObject)
					{
						while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							// If the object is not resource object or session is invalid in ProxyArch.ObjectBase constructor, we have to reset here according to different cyretix Exceptions.
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
								else
								{
									// Remove Old Association (from server's cache and set old value's parent to null.)
									if (_fieldStream != null && ReferenceEquals(_fieldStream, value) == false)
									{
										// The old wrapper is detached from this object's cache and
										// parent only when it is a different instance from value.
										_fieldStream.RemoveFromSubObjectCacheAndSetParentNull();
									}

									// Invoke server method and do value set.
									if (value != null)
									{
										// The server is updated first. The old value is recorded
										// for undo and the field replaced only after
										// set_Stream_Long returns normally, so a communication
										// error changes nothing locally apart from the detach
										// above. The new wrapper is then parented to this object
										// and added to its sub-object cache.
										GetChannel().set_Stream_Long(OID_Long, value.OID_Long);
										// Store also old value to the Undo operation.
										RollbackManager.Set(_fieldStream, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadImportMappingRule_Stream, this);
										// Update new value
										_fieldStream = value;
										_fieldStream.SetParent(this, false, true);
										_fieldStream.AddToServerObjectSubObjectCache(this);
									}
									else
									{
										// Clearing sends null as the stream OID. The undo record
										// still keeps the previous wrapper, so Undo can restore
										// it.
										GetChannel().set_Stream_Long(OID_Long, null);
										// Store also old value to the Undo operation.
										RollbackManager.Set(_fieldStream, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadImportMappingRule_Stream, this);
										// Update new value
										_fieldStream = null;
									}
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException comEx)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketEx)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketEx, SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule:ProxyBiz.StreamWrapper Stream: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// The transaction is committed after the lock is released, covering both the
					// server update and the undo record.
					sessionTs.Commit();
				}
			}
		}

		#endregion

		#endregion

		#region Direct service actions

		#region public bool PopulateRules()

		/// <summary>
		/// Asks the service to run PopulateRules_Long for this OID, with the retry loop inside a
		/// TransactionScope. Inside the loop only communication and socket errors are caught;
		/// anything else leaves through the outer catch, which logs and rethrows. If every attempt
		/// fails, proxyReturn keeps false and false is returned.
		/// </summary>
		public bool PopulateRules()
		{
			try
			{
				bool retVal = false;
				bool proxyReturn = false;
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int nAttempt = 0;
					lock (LockObject)
					{
						while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							// If the object is not resource object or session is invalid in ProxyArch.ObjectBase constructor, we have to reset here according to different cyretix Exceptions.
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
								else
								{
									proxyReturn = GetChannel().PopulateRules_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException comEx)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketEx)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketEx, SessionInstance);
							}
						}
					}
					retVal = proxyReturn;
					sessionTs.Commit();
				}

				// Perform business rule check on return value
				retVal = OnPopulateRulesBusinessRuleCheck(retVal);
				return retVal;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.PopulateRules(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#region public string GetMatchedComponentShapeName(string strValueToCompareForMatch)

		/// <summary>
		/// Sends strValueToCompareForMatch to the service for this OID and returns the name it
		/// reports. Null is the result when the service returns null or when every attempt fails.
		/// The original argument is also handed to the business rule check, whose return value
		/// becomes the result.
		/// </summary>
		public string GetMatchedComponentShapeName(string strValueToCompareForMatch)
		{
			try
			{
				string proxyParam0 = strValueToCompareForMatch;
				string retVal = null;
				string proxyReturn = null;
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope sessionTs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int nAttempt = 0;
					lock (LockObject)
					{
						while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							// If the object is not resource object or session is invalid in ProxyArch.ObjectBase constructor, we have to reset here according to different cyretix Exceptions.
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
								else
								{
									proxyReturn = GetChannel().GetMatchedComponentShapeName_Long(OID_Long, proxyParam0);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException comEx)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketEx)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketEx, SessionInstance);
							}
						}
					}

					retVal = proxyReturn;
					sessionTs.Commit();
				}

				// Perform business rule check on return value
				retVal = OnGetMatchedComponentShapeNameBusinessRuleCheck(retVal, strValueToCompareForMatch);
				return retVal;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.GetMatchedComponentShapeName(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#endregion

		#region private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICadImportMappingRule GetChannel()

		/// <summary>
		/// No channel is stored in the object. Each remote call asks SessionManager again by
		/// service name and SessionInstance.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICadImportMappingRule GetChannel()
		{
			return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICadImportMappingRule>("ICadImportMappingRule", SessionInstance);
		}

		#endregion

		/// <summary>
		/// IProxy access to the raw service channel for this object's session.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return this.GetChannel();
		}

		#region internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)

		/// <summary>
		/// Dispatches a create notification by its association id. Comment and external-link ids go
		/// to the matching collection proxy. A stream id creates a wrapper only when there is none
		/// or the current one still has OID 0. Any other id goes to
		/// OnCustomProcessCreateNotification.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadImportMappingRule_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadImportMappingRule_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadImportMappingRule_m_spStream:
					// Only create new object when object is null or oid == 0
					if (_fieldStream == null || _fieldStream.OID_Long == 0)
					{
						_fieldStream = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification
							<StreamWrapper>(SessionInstance, notificationCreate, this);
					}
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		#endregion

		#region internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)

		/// <summary>
		/// Offers the deleted OID to Comments, then ExternalLinks, then the Stream, and stops at
		/// the first that claims it. A matching stream is removed from ServerParentNamed, when that
		/// is set, and the field is cleared. Otherwise the custom hook decides the result.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			if (_fieldStream != null && ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldStream).OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
					ServerParentNamed.RemoveSubObject(_fieldStream);
				_fieldStream = null;
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		#endregion

		#region internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)

		/// <summary>
		/// Handles the packets in order. A Stream packet applies packet.NewValue, cast to
		/// StreamWrapper, together with its version through SetVersionAndUpdate, which replaces
		/// _fieldStream by ref. A NewValue of another type throws InvalidCastException. Any other
		/// property id goes to OnCustomProcessUpdateNotification.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				// Get the new version packet
				int nNewVersion = packet.Version;

				switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadImportMappingRule_Stream:
						{
							SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadImportMappingRule_Stream, nNewVersion, ref _fieldStream,
							                    (StreamWrapper)packet.NewValue);
							break;
						}
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		#endregion

		#region public override IObject FindObject(int nOid)

		/// <summary>
		/// The int overloads widen to long, which never loses a value, and forward to the long
		/// versions.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			return this.FindObject((long)nOid);
		}

		/// <summary>
		/// Public wrapper. It logs entry only when debug logging is on, delegates to
		/// InternalFindObject, and logs and rethrows failures. The finally block always logs the
		/// outcome; after an exception retObject is still null, so that log reports that no object
		/// was found.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retObject = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, this);

			try
			{
				retObject = InternalFindObject(nOid);
				return retObject;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retObject != null)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retObject.GetType().Name, this);
				else
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this);
			}
		}

		#endregion

		#region public override IObject FindObjectDeep(int nOid)

		/// <summary>
		/// Obsolete int form; widens the OID and forwards to the long overload.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return this.FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same wrapper pattern as FindObject, around the depth-first InternalFindObjectDeep.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retObject = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this);

			try
			{
				retObject = InternalFindObjectDeep(nOid);
				return retObject;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retObject != null)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retObject.GetType().Name, this);
				else
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this);
			}
		}

		#endregion

		#region public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)

		/// <summary>
		/// A null dictionary is rejected before logging starts, because the finally block reads
		/// dictServerObjects.Count. nHierarchyLevel is passed on as given, and the internal method
		/// adds one.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this);

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this, dictServerObjects.Count);
			}
		}

		#endregion

		#region public override void GetChildSubObjects(List<IObject> childObjects)

		/// <summary>
		/// A null list is rejected before the walk. Unlike the other wrappers, there is no entry or
		/// outcome logging here.
		/// </summary>
		public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#region public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)

		/// <summary>
		/// Obsolete int form of FindServerObject; widens and forwards.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return this.FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Same wrapper pattern as FindObject, around InternalFindServerObject.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retObject = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this);

			try
			{
				retObject = InternalFindServerObject(nServerObjectId);
				return retObject;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retObject != null)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retObject.GetType().Name, this);
				else
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this);
			}
		}

		#endregion

		#region public override bool IsReferencedInHierarchy(int nOid)

		/// <summary>
		/// Obsolete int form; widens the OID and forwards to the long overload.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Wrapper around InternalIsReferencedInHierarchy. The finally log reports false when an
		/// exception was thrown, because retValue is still at its initial value.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool retValue = false;

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this);

			try
			{
				retValue = InternalIsReferencedInHierarchy(nOid);
				return retValue;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retValue, this);
			}
		}

		#endregion

		#region void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)

		/// <summary>
		/// Swaps the Stream field with the value held in the undo record and writes the displaced
		/// value back into the record, so applying the operation again redoes it. Example: the
		/// field holds wrapper A and the record holds B; afterwards the field is B (parented and
		/// cached) and the record holds A. Only operation[0] is read.
		/// </summary>
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId undoId = property.Id;
			object refVal = property.Value;

			switch (undoId)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadImportMappingRule_Stream:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + undoId + "] Value ] [" + (_fieldStream != null ? _fieldStream.ToString() : null) + "] Orig Value = [" + (refVal != null ? refVal.ToString() : null) + "].", "Undo");
					// The outgoing wrapper is detached unless it is the very instance being
					// restored.
					if (_fieldStream != null && ReferenceEquals(_fieldStream, (StreamWrapper)refVal) == false)
					{
						_fieldStream.RemoveFromSubObjectCacheAndSetParentNull();
					}

					StreamWrapper undoValue = _fieldStream;
					_fieldStream = (StreamWrapper)refVal;
					if (_fieldStream != null)
					{
						_fieldStream.SetParent(this, false, true);
						_fieldStream.AddToServerObjectSubObjectCache(this);
					}
					refVal = undoValue;
					break;
				default:
					// Other property ids go to OnCustomUndo, and its return value is what gets
					// stored for redo.
					refVal = OnCustomUndo(undoId, refVal);
					break;
			}
			// Save the value for redo operation.
			property.Value = refVal;
		}

		#endregion

		#region public override IObject InternalFindObject(int nOid)

		/// <summary>
		/// Obsolete int form; widens and forwards to the long InternalFindObject.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			return this.InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Matches this object's own OID first, then defers to InternalFindSubObject for everything
		/// below it.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
					return this;

				return InternalFindSubObject(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#region public override IObject InternalFindObjectDeep(int nOid)

		/// <summary>
		/// Obsolete int form; widens and forwards to the long InternalFindObjectDeep.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return this.InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Depth-first search in a fixed order: this object, Comments, ExternalLinks, Stream, then
		/// OnInternalFindObjectDeep. Each member is tested by its own OID before its contents, and
		/// the first match wins. If two entries share an OID, the earlier one in that order is
		/// returned.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1500")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject internalObject = null;
				if (this.OID_Long == nOid)
					return this;

				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
						return _fieldComments;
					else
					{
						internalObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
						if (internalObject != null)
							return internalObject;
					}
				}

				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
						return _fieldExternalLinks;
					else
					{
						internalObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
						if (internalObject != null)
							return internalObject;
					}
				}

				if (_fieldStream != null)
				{
					if (_fieldStream.OID_Long == nOid)
						return _fieldStream;
					else
					{
						internalObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStream).InternalFindObjectDeep(nOid);
						if (internalObject != null)
							return internalObject;
					}
				}
				internalObject = OnInternalFindObjectDeep(nOid);
				return internalObject;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#region public override IObject InternalFindServerObject(int nServerObjectId)

		/// <summary>
		/// Obsolete int form; widens and forwards to the long InternalFindServerObject.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Unlike the deep search, the members' own OIDs are not compared here. Each member's
		/// InternalFindServerObject decides, in the same order, before OnInternalFindServerObject
		/// is asked.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1500")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject internalObject = null;
				if (this.OID_Long == nServerObjectId)
					return this;

				if (_fieldComments != null)
				{
					internalObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (internalObject != null)
						return internalObject;
				}
				if (_fieldExternalLinks != null)
				{
					internalObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (internalObject != null)
						return internalObject;
				}
				if (_fieldStream != null)
				{
					internalObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStream).InternalFindServerObject(nServerObjectId);
					if (internalObject != null)
						return internalObject;
				}

				internalObject = OnInternalFindServerObject(nServerObjectId);
				return internalObject;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#region public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)

		/// <summary>
		/// The level is raised once before descending, so each member reports its objects one level
		/// deeper than the caller passed. Example: called with 0, the members are walked with 1.
		/// Members that are resource objects are skipped entirely.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1804")]
		//It makes no sense to have 'Object obj = null;' factored out side of the loop.
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1500")]
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				nHierarchyLevel++;

				if (_fieldComments != null && !_fieldComments.IsResourceObject)
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

				if (_fieldStream != null && !_fieldStream.IsResourceObject)
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStream).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#region public override void InternalGetChildSubObjects(List<IObject> childObjects)

		/// <summary>
		/// Collects sub-objects only from members that are neither resource objects nor named
		/// objects. OnInternalGetChildSubObjects then adds to the same list.
		/// </summary>
		public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);

				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);

				if (_fieldStream != null && !_fieldStream.IsResourceObject && !_fieldStream.IsNamedObject)
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStream).InternalGetChildSubObjects(childObjects);

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#region public override bool InternalIsReferencedInHierarchy(int nOid)

		/// <summary>
		/// Obsolete int form; widens and forwards to the long InternalIsReferencedInHierarchy.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Same walk order as InternalFindObjectDeep, but it returns true at the first OID match
		/// instead of the object. When nothing matches, OnInternalIsReferencedInHierarchy gives the
		/// answer.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1500")]
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
					return true;

				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
						return true;
					else
					{
						if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
							return true;
					}
				}

				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
						return true;
					else
					{
						if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
							return true;
					}
				}

				if (_fieldStream != null)
				{
					if (_fieldStream.OID_Long == nOid)
						return true;
					else
					{
						if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStream).InternalIsReferencedInHierarchy(nOid))
							return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#region Business Rule Checks

		#region private bool OnPopulateRulesBusinessRuleCheck(bool ret)

		/// <summary>
		/// Hook applied to the PopulateRules result after the transaction; as written it returns
		/// the value unchanged.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1801", Justification = "Partial methods may not use all parameters in every class that uses it.")]
		private bool OnPopulateRulesBusinessRuleCheck(bool ret)
		{
			return ret;
		}

		#endregion

		#region private string OnGetMatchedComponentShapeNameBusinessRuleCheck(string proxyReturn, string strValueToCompareForMatch)

		/// <summary>
		/// Hook applied to the matched name, which also receives the compared value; as written it
		/// returns proxyReturn unchanged.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1801", Justification = "Partial methods may not use all parameters in every class that uses it.")]
		private string OnGetMatchedComponentShapeNameBusinessRuleCheck(string proxyReturn, string strValueToCompareForMatch)
		{
			return proxyReturn;
		}

		#endregion

		#endregion


	}
}
