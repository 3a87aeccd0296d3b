/*
 * Client-side proxy for a server object that holds one string property, a VerificationRules
 * composite, an int-keyed Comments dictionary and an ordered ExternalLinks list. Constructors
 * either ask the server to create a new object, in a given folder or in the session's temp folder,
 * or wrap an existing one fetched by OID, by path or from a data contract; every path ends in
 * LoadData, which maps the OID, registers the proxy in the session cache and merges the three
 * children. Reads come from local fields, while the property setter and the collection change
 * handlers first send the change to the server through a service channel inside a transaction.
 * Server notifications come back in through the Process*Notification methods. Remote calls share
 * one retry loop under LockObject, and the Find and hierarchy methods visit the children in the
 * same fixed order before falling through to custom hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// <para>
	/// Entity type chain
	/// </para>
	/// PrinterVerificationItemRuleSet :
	///		<a href="ObjectBase.htm">ObjectBase</a> : 
	///		<a href="IObject.htm">IObject</a>, 
	///		<a href="InternalIObject.htm">InternalIObject</a>, 
	///		<a href="ServerObjectBase.htm">ServerObjectBase</a> : 
	///			<a href="LocalIdentifiableObject.htm">LocalIdentifiableObject</a>, 
	///			<a href="NamedObjectBase.htm">NamedObjectBase</a> : 
	///				<a href="IdentifiableObject.htm">IdentifiableObject</a>, 
	///				<a href="INamedObject.htm">INamedObject</a>, 
	///				<a href="InternalINamedObject.htm">InternalINamedObject</a>
	/// </summary>
	[Serializable]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor","Siemens.SiplacePro.Framework")]
	public sealed partial class PrinterVerificationItemRuleSet : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Composite child. LoadData reloads it in place or replaces it, a create notification may
		/// set it, and a delete notification clears it to null. The Find and hierarchy walks always
		/// visit it first.
		/// </summary>
		private VerificationRules _fieldVerificationRules;
		/// <summary>
		/// Comment strings keyed by int. The first LoadData creates this dictionary and later loads
		/// merge into the same instance, so a reference obtained through Comments stays valid
		/// across reloads.
		/// </summary>
		private DictionaryProxy<Int32,String> _fieldComments;
		/// <summary>
		/// Ordered list of link children. Like the comments it is created on the first load and
		/// synchronised in place afterwards.
		/// </summary>
		private ListProxy<ExternalLink> _fieldExternalLinks;

		/// <summary>
		/// Runs after the whole graph has been deserialized. It binds the proxy to the session that
		/// is currently initializing for deserialization, caches resource objects under their OID,
		/// and then restores parent links.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
		    SetSessionInstance(Session.InitializingSessionForDeserialization);
			// The null check covers the case where no initializing session was set. Only resource
			// objects are put into the static cache at this point.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticObject(OID_Long, this);
			}

		    SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Starts as an empty string, matching the property's DefaultValue, so the setter's Equals
		/// call has an instance to run on before any load.
		/// </summary>
		private String _fieldLastUpdateInDoraVersion = "";

		#region Constructors

		/// <summary>
		/// Constructor of PrinterVerificationItemRuleSet  that creates an empty Proxy object.
		/// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterVerificationItemRuleSet(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterVerificationItemRuleSet()
		{
			// A logging context and a session transaction wrap the whole creation. Commit is
			// reached only when the loop ends without a rethrown exception.
			using (new Log4NetRuntimeContextScope("PrinterVerificationItemRuleSet()"))
			using (var transaction = new TransactionScope(SessionInstance))
			{
				// Counts attempts. The helpers below receive it by ref and may advance it, and the
				// loop stops once it reaches the session's MaxNumberOfRetryAttempts.
				int nRetryCounter = 0;
				// Serialises channel use and loading with other calls on this proxy. LoadData
				// takes the same lock again, which is allowed because Monitor locks are reentrant
				// on the same thread.
				lock (LockObject)
				{
					// The loop ends by break after success, by a rethrown exception, or when the
					// counter reaches the limit. In that last case LoadData has not run.
					while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
			                // When the session is marked down and is not initializing, no create
			                // call is made on this pass. The helper checks connectivity instead,
			                // and the next iteration tries again.
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    // The counter is passed by ref, so a failed connectivity check can
			                    // use up attempts.
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
			                }
			                else
			                {
			                    // No parent folder was given, so the server creates the object in
			                    // the session's temp folder for this object type.
			                    long nTempFolderOID = SessionInstance.GetTempFolder(ObjectServerType.PrinterVerificationItemRuleSet).OID_Long;
			                    // The server creates the object and returns its data contract.
			                    // LoadData turns that contract into this proxy's OID, cache entry
			                    // and children.
			                    LoadData(GetChannel().CreateFromFolder_Long(nTempFolderOID));
			                    // A successful call marks the session alive again, so the next
			                    // remote call skips the connectivity check.
			                    SessionInstance.IsServiceAlive = true;
			                    break;
			                }
						}
						catch (CommunicationException err)
						{
							// Communication failures go to the helper, which updates the counter;
							// the loop then carries on with the next attempt.
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
						}
						catch (SocketException err)
						{
							// Socket failures get the same treatment as communication failures.
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
						}
						catch (Exception err)
						{
							// Any other exception is logged and rethrown unchanged, leaving the
							// using block before Commit is called.
							Logger.DoLog("PrinterVerificationItemRuleSet(): Got exception!", Logger.LogLevel.Error, err);
							throw;
						}
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Constructor of PrinterVerificationItemRuleSet  that takes a <a href="Folder.htm">Folder</a> as parameter which will be parent object to the new PrinterVerificationItemRuleSet object.
		/// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterVerificationItemRuleSetProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterVerificationItemRuleSet(Folder folder)
		{
			// Same retry and transaction pattern as the parameterless constructor, but the object
			// is created under the caller's folder. A null folder raises an exception when
			// OID_Long is read; the general catch logs it and rethrows it.
			using (new Log4NetRuntimeContextScope("PrinterVerificationItemRuleSet(ProxyBiz.Folder folder)"))
			using (var transaction = new TransactionScope(SessionInstance))
			{
				int nRetryCounter = 0;
				lock (LockObject)
				{
					while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
			                }
			                else
			                {
			                    // The parent is the caller's folder, identified by its OID,
			                    // instead of the temp folder.
			                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
			                    SessionInstance.IsServiceAlive = true;
			                    break;
			                }
						}
						catch (CommunicationException err)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
						}
						catch (SocketException err)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
						}
						catch (Exception err)
						{
							Logger.DoLog("PrinterVerificationItemRuleSet(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, err);
							throw;
						}
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Constructor of PrinterVerificationItemRuleSet  that takes arguments for attributes that are marked as Model.
		/// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterVerificationItemRuleSet(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterVerificationItemRuleSet(String strName, String strUserText)
		{
			// Creates the object in the temp folder and passes name and user text, so the server
			// sets both at creation rather than through later property calls.
			using (new Log4NetRuntimeContextScope("PrinterVerificationItemRuleSet(string strName,string strUserText)"))
			using (var transaction = new TransactionScope(SessionInstance))
			{
				int nRetryCounter = 0;
				lock (LockObject)
				{
					while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
			                }
			                else
			                {
			                    long nTempFolderOID = SessionInstance.GetTempFolder(ObjectServerType.PrinterVerificationItemRuleSet).OID_Long;
			                    // Name and user text are sent unchanged in one create call.
			                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nTempFolderOID,strName,strUserText));
			                    SessionInstance.IsServiceAlive = true;
			                    break;
			                }
						}
						catch (CommunicationException err)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
						}
						catch (SocketException err)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
						}
						catch (Exception err)
						{
							Logger.DoLog("PrinterVerificationItemRuleSet(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, err);
							throw;
						}
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Constructor of PrinterVerificationItemRuleSet  that takes arguments for attributes that are marked as Model.
		/// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterVerificationItemRuleSet(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterVerificationItemRuleSet(Folder folder, String strName, String strUserText)
		{
			// Combines both variants: creation under the caller's folder, with name and user text
			// sent in the same call.
			using (new Log4NetRuntimeContextScope("PrinterVerificationItemRuleSet(ProxyBiz.Folder folder,string strName,string strUserText)"))
			using (var transaction = new TransactionScope(SessionInstance))
			{
				int nRetryCounter = 0;
				lock (LockObject)
				{
					while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
			                }
			                else
			                {
			                    // One create call carries the folder OID, the name and the user
			                    // text.
			                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long,strName,strUserText));
			                    SessionInstance.IsServiceAlive = true;
			                    break;
			                }
						}
						catch (CommunicationException err)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
						}
						catch (SocketException err)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
						}
						catch (Exception err)
						{
							Logger.DoLog("PrinterVerificationItemRuleSet(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, err);
							throw;
						}
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Constructor of PrinterVerificationItemRuleSet  that takes arguments for attributes that are marked as Model.
		/// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterVerificationItemRuleSet(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterVerificationItemRuleSet(Folder folder, String strName)
		{
			// Creates under the caller's folder with only a name; user text is whatever the server
			// assigns.
			using (new Log4NetRuntimeContextScope("PrinterVerificationItemRuleSet(ProxyBiz.Folder folder,string strName)"))
			using (var transaction = new TransactionScope(SessionInstance))
			{
				int nRetryCounter = 0;
				lock (LockObject)
				{
					while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
			                }
			                else
			                {
			                    // The name-only create call on the server.
			                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long,strName));
			                    SessionInstance.IsServiceAlive = true;
			                    break;
			                }
						}
						catch (CommunicationException err)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
						}
						catch (SocketException err)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
						}
						catch (Exception err)
						{
							Logger.DoLog("PrinterVerificationItemRuleSet(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, err);
							throw;
						}
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Constructor of PrinterVerificationItemRuleSet  that creates an empty Proxy object.
		/// </summary>
		public PrinterVerificationItemRuleSet(Session session)
		    : base(session)
		{
			// base(session) binds the proxy to the given session before this body runs.
			// SessionInstance, the retry limit, the temp folder and the channel therefore all come
			// from that session. The rest matches the parameterless constructor.
			using (new Log4NetRuntimeContextScope("PrinterVerificationItemRuleSet(ProxyArch.Session session)"))
			using (var transaction = new TransactionScope(SessionInstance))
			{
				int nRetryCounter = 0;
				lock (LockObject)
				{
					while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
			                }
			                else
			                {
			                    // Temp folder of the passed session, looked up inside the loop on
			                    // each attempt.
			                    long nTempFolderOID = SessionInstance.GetTempFolder(ObjectServerType.PrinterVerificationItemRuleSet).OID_Long;
			                    LoadData(GetChannel().CreateFromFolder_Long(nTempFolderOID));
			                    SessionInstance.IsServiceAlive = true;
			                    break;
			                }
						}
						catch (CommunicationException err)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
						}
						catch (SocketException err)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
						}
						catch (Exception err)
						{
							Logger.DoLog("PrinterVerificationItemRuleSet(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, err);
							throw;
						}
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Constructor of PrinterVerificationItemRuleSet  that takes a <a href="Folder.htm">Folder</a> as parameter which will be parent object to the new PrinterVerificationItemRuleSet object.
		/// </summary>
		public PrinterVerificationItemRuleSet(Folder folder,Session session)
		    : base(session)
		{
			// Session-bound counterpart of the folder constructor; the folder's OID is read inside
			// the retry loop.
			using (new Log4NetRuntimeContextScope("PrinterVerificationItemRuleSet(ProxyBiz.Folder folder, ProxyArch.Session session)"))
			using (var transaction = new TransactionScope(SessionInstance))
			{
				int nRetryCounter = 0;
				lock (LockObject)
				{
					while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
			                }
			                else
			                {
			                    // Created under the caller's folder on the channel of the passed
			                    // session.
			                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
			                    SessionInstance.IsServiceAlive = true;
			                    break;
			                }
						}
						catch (CommunicationException err)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
						}
						catch (SocketException err)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
						}
						catch (Exception err)
						{
							Logger.DoLog("PrinterVerificationItemRuleSet(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, err);
							throw;
						}
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Constructor of PrinterVerificationItemRuleSet  that takes arguments for attributes that are marked as Model.
		/// </summary>
		public PrinterVerificationItemRuleSet(String strName, String strUserText,Session session)
		    : base(session)
		{
			// Session-bound counterpart of the name and user text constructor, creating in that
			// session's temp folder.
			using (new Log4NetRuntimeContextScope("PrinterVerificationItemRuleSet(string strName,string strUserText, ProxyArch.Session session)"))
			using (var transaction = new TransactionScope(SessionInstance))
			{
				int nRetryCounter = 0;
				lock (LockObject)
				{
					while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
			                }
			                else
			                {
			                    long nTempFolderOID = SessionInstance.GetTempFolder(ObjectServerType.PrinterVerificationItemRuleSet).OID_Long;
			                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nTempFolderOID,strName,strUserText));
			                    SessionInstance.IsServiceAlive = true;
			                    break;
			                }
						}
						catch (CommunicationException err)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
						}
						catch (SocketException err)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
						}
						catch (Exception err)
						{
							Logger.DoLog("PrinterVerificationItemRuleSet(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, err);
							throw;
						}
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Constructor of PrinterVerificationItemRuleSet  that takes arguments for attributes that are marked as Model.
		/// </summary>
		public PrinterVerificationItemRuleSet(Folder folder, String strName, String strUserText,Session session)
		    : base(session)
		{
			// Session-bound variant taking a folder, a name and a user text.
			using (new Log4NetRuntimeContextScope("PrinterVerificationItemRuleSet(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
			using (var transaction = new TransactionScope(SessionInstance))
			{
				int nRetryCounter = 0;
				lock (LockObject)
				{
					while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
			                }
			                else
			                {
			                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long,strName,strUserText));
			                    SessionInstance.IsServiceAlive = true;
			                    break;
			                }
						}
						catch (CommunicationException err)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
						}
						catch (SocketException err)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
						}
						catch (Exception err)
						{
							Logger.DoLog("PrinterVerificationItemRuleSet(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, err);
							throw;
						}
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Constructor of PrinterVerificationItemRuleSet  that takes arguments for attributes that are marked as Model.
		/// </summary>
		public PrinterVerificationItemRuleSet(Folder folder, String strName,Session session)
		    : base(session)
		{
			// Session-bound variant taking a folder and a name only.
			using (new Log4NetRuntimeContextScope("PrinterVerificationItemRuleSet(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
			using (var transaction = new TransactionScope(SessionInstance))
			{
				int nRetryCounter = 0;
				lock (LockObject)
				{
					while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
			                }
			                else
			                {
			                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long,strName));
			                    SessionInstance.IsServiceAlive = true;
			                    break;
			                }
						}
						catch (CommunicationException err)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
						}
						catch (SocketException err)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
						}
						catch (Exception err)
						{
							Logger.DoLog("PrinterVerificationItemRuleSet(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, err);
							throw;
						}
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Wraps an existing server object by OID. Unlike the public constructors there is no
		/// logging context or transaction scope; Load does the retrying.
		/// </summary>
		internal PrinterVerificationItemRuleSet(long nOid, Session session)
		    : base(session)
		{
		    Load(nOid);
		}

		/// <summary>
		/// Wraps an existing server object identified by a path string.
		/// </summary>
		internal PrinterVerificationItemRuleSet(string strPath, Session session)
		    : base(session)
		{
		    Load(strPath);
		}

		/// <summary>
		/// Wraps data that has already been fetched, without a server call. LoadObjects uses it for
		/// each batch result.
		/// </summary>
		internal PrinterVerificationItemRuleSet(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationItemRuleSet data, Session session)
		    : base(session)
		{
			LoadData(data);
		}

		/// <summary>
		/// The cast throws InvalidCastException if the base-typed data is not this object's
		/// contract type.
		/// </summary>
		internal PrinterVerificationItemRuleSet(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
		    : base(session)
		{
			LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationItemRuleSet)data);
		}

		/// <summary>
		/// Batch lookup by OID. Cached proxies are used first and the rest come from one server
		/// call. Example: ids 10, 20 and 30 with 20 cached; the list shrinks to 10 and 30, the
		/// server returns data for 10 and null for 30, and the result holds 20 and 10.
		/// </summary>
		internal static Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
		{
			// Sized for the whole request. It first receives cached proxies, then those built from
			// server data.
			var proxyObjects = new Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationItemRuleSet> dataObjects = null;

            // check session object cache first
            foreach (long id in idsOfObjects)
            {
                // A cached object of another type turns into null through 'as' and counts as a
                // miss.
                PrinterVerificationItemRuleSet proxyObject = session.ObjectCache.GetServerObject(id) as PrinterVerificationItemRuleSet;
                if (proxyObject != null)
                {
                    proxyObjects.Add(id, proxyObject);
                }
            }

            // remove objects in proxyObjects from idsOfObjects. (The collection cannot be modified while 
            // iterating through it with foreach, so we use a separate loop).
            foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> pair in proxyObjects)
            {
                // This mutates the caller's list. After the call it holds only the ids that were
                // not found in the cache.
                idsOfObjects.Remove(pair.Key);
            }
            if (idsOfObjects.Count == 0)
            {
                // Every id was cached, so no server call is made.
                return proxyObjects;
            }
		    // Same retry pattern as the constructors but on the passed session and without
		    // LockObject, since this is a static method with no instance.
		    int nRetryCounter = 0;
		    while (nRetryCounter < session.MaxNumberOfRetryAttempts)
		    {
		        try
		        {
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
			            ReliableChannelHelper.ForceCheckAlive(session, ref nRetryCounter);
                    }
                    else
                    {
	                    // One LoadMultiple call fetches every remaining id, keyed by OID.
	                    dataObjects = SessionManager.GetChannel<IPrinterVerificationItemRuleSet>("IPrinterVerificationItemRuleSet", session).LoadMultiple(idsOfObjects);
			            session.IsServiceAlive = true;
			            break;
                    }
		        }
		        catch (CommunicationException err)
		        {
		            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, session);
		        }
                catch (SocketException err)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, session);
                }
                catch (Exception err)
                {
                    Logger.DoLog("PrinterVerificationItemRuleSet.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, err);
	                throw;
                }
            }
            // dataObjects is still null if the attempts ran out, and then only the cached proxies
            // are returned.
            if (dataObjects != null)
            {
                foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationItemRuleSet> pair in dataObjects)
                {
                    // Ids the server returns with a null value are left out, so the result can
                    // have fewer entries than were requested.
                    if (pair.Value != null)
                    {
                        // The data constructor runs LoadData, which also adds the new proxy to the
                        // session cache.
                        var proxyObject = new PrinterVerificationItemRuleSet(pair.Value, session);
                        proxyObjects.Add(pair.Key, proxyObject);
                    }
                }
            }
            return proxyObjects;
		}
		#endregion Constructors

		#region Load & Reload

		/// <summary>
		/// Fetches the data contract for one OID with the shared retry loop and applies it through
		/// LoadData.
		/// </summary>
		private void Load(long nOid)
		{
            int nRetryCounter = 0;
            lock (LockObject)
            {
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                            // LoadNi_Long returns the contract and LoadData applies it.
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException err)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
                    }
                    catch (SocketException err)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
                    }
                    catch (Exception err)
                    {
                        Logger.DoLog("PrinterVerificationItemRuleSet.Load(int nOid): Got exception!", Logger.LogLevel.Error, err);
                        throw;
                    }
                }
            }
		}

		/// <summary>
		/// Same as the OID overload, but the server resolves the object from a path string.
		/// </summary>
		private void Load(string strPath)
		{
            int nRetryCounter = 0;
            lock (LockObject)
            {
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException err)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
                    }
                    catch (SocketException err)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
                    }
                    catch (Exception err)
                    {
                        Logger.DoLog("PrinterVerificationItemRuleSet.Load(string strPath): Got exception!", Logger.LogLevel.Error, err);
                        throw;
                    }
                }
            }
		}

        /// <summary>
        /// Entry point for base-typed data. Data of any other contract type is ignored without
        /// error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
            var specific = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationItemRuleSet;
            if (specific != null)
            {
                LoadData(specific);
            }
		}

		/// <summary>
		/// Applies a data contract to this proxy: it maps the OID, runs the base load, caches the
		/// proxy, and merges the property and the three children. For an already loaded resource
		/// object it returns early.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationItemRuleSet data)
		{
            lock (LockObject)
            {
				Logger.DoLog("Loading PrinterVerificationItemRuleSet with OID: {0}", data.OID_Long);

			    // Resource objects load only once. After a complete load, later calls, including
			    // Reload, return here without changing any state.
			    if (IsLoaded && IsResourceObject)
			    {
			        return;
			    }
			    // Cleared for the duration of the load and set again only at the end, so an
			    // exception part way through leaves IsLoaded false.
			    IsLoaded = false;

                // A negative OID that the session has a mapping for is replaced, and the contract
                // itself is updated so base.LoadData sees the mapped value too. Example: data
                // arriving with -5 while MapOids maps -5 to 1200 is loaded and cached as 1200.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);
                // Runs after SetOid, so base state is applied under the final OID.
                base.LoadData(data);

				// Registers the proxy under the mapped OID, so later cache lookups by that OID
				// return this instance.
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

				_fieldLastUpdateInDoraVersion = data.LastUpdateInDoraVersion;


				if (data.VerificationRules != null)
				{
					// The existing child is reloaded in place only when both its OID and its
					// object type match the incoming data. Otherwise the helper supplies a proxy
					// bound to this object through the VerificationRules association.
					if (_fieldVerificationRules != null && _fieldVerificationRules.OID_Long == data.VerificationRules.OID_Long && (int)_fieldVerificationRules.ObjectType == data.VerificationRules.ObjectType_Int)
					{					
						_fieldVerificationRules.LoadData(data.VerificationRules);
					}						
					else
					{
						_fieldVerificationRules = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationRules, VerificationRules>(SessionInstance, data.VerificationRules, this, AssociationId.PrinterVerificationItemRuleSet_m_spVerificationRules);
					}						
				}					
				else
				{
				    // Null in the data clears the child.
				    _fieldVerificationRules = null;
				}


				// The first load builds the dictionary; later loads merge into the existing
				// instance instead of replacing it.
				if (_fieldComments == null)
				{

                    var changedReproductionNumbers = new List<bool>();
                    changedReproductionNumbers.Add(false);

					// Resource objects get a dictionary with no association id and no change
					// handlers, so edits to them make no server calls from this class.
					if (IsResourceObject)
					{
						_fieldComments = new DictionaryProxy<int,String>(SessionInstance, this,false, changedReproductionNumbers);
					}
					else
					{
						_fieldComments = new DictionaryProxy<int,String>(SessionInstance, this, AssociationId.PrinterVerificationItemRuleSet_m_spComments, false, changedReproductionNumbers);

						// Only dictionaries of non-resource objects forward adds, removals and
						// clears to the server through these handlers.
						_fieldComments.DictionaryAdding += OnCommentsAdding;
						_fieldComments.DictionaryRemoving += OnCommentsRemoving;
						_fieldComments.DictionaryClearing += OnCommentsClearing;
					}

					// Each entry maps an int key to a pair. The pair's Value is the comment text,
					// and its Key goes in as AddInternal's third argument.
					if (data.Comments_CR_Long != null)
					{
						foreach (var pair in data.Comments_CR_Long)
						{
							_fieldComments.AddInternal(pair.Key, pair.Value.Value, pair.Value.Key);
						}
					}
				}
				else
				{
					// Merge path. Entries whose key and paired record already match are kept,
					// changed ones are replaced, new ones are added, and the leftovers the helper
					// lists are removed last.
					if (data.Comments_CR_Long != null)
					{
						// Remove those refs that are not in the collection anymore.
						var keysToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

						// Add new refs or refs that are in a different order.
						foreach (var pair in data.Comments_CR_Long)
						{
							// An entry is left alone when the dictionary already holds the same
							// key with the same paired record.
							if (!_fieldComments.ContainsCollectionRecord(pair.Key, pair.Value.Key))
							{
								// A key present with a different record is removed and re-added.
								// It is also taken out of keysToBeRemoved, so the final loop
								// cannot delete the entry just added. Example: local keys 1 and 2,
								// incoming keys 2 (new record) and 3; key 2 is replaced, key 3 is
								// added, and key 1 goes only if the helper listed it.
								if (_fieldComments.ContainsKey(pair.Key))
								{
									_fieldComments.RemoveInternal(pair.Key);
									keysToBeRemoved.Remove(pair.Key);
								}
								_fieldComments.AddInternal(pair.Key, pair.Value.Value, pair.Value.Key);
							}
						}

						// Remove those refs that are not in the collection anymore.
						foreach (var key in keysToBeRemoved)
						{
							_fieldComments.RemoveInternal(key);
						}
					}
					else
					{
						// No comments in the data empties the dictionary but keeps the same
						// instance.
						_fieldComments.ClearInternal();
					}			
				}

				// Same create-or-merge split as for the comments, applied to the ordered link
				// list.
				if (_fieldExternalLinks == null)
				{
					if (IsResourceObject)
					{
						// Resource objects get a list without association id or handlers.
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this,false, false);
					}
					else
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.PrinterVerificationItemRuleSet_m_spExternalLinks, false, false);

						// Five handlers forward add, remove, clear, swap and move to the server.
						_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
						_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
						_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
						_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
						_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
					}

					if (data.ExternalLinks != null)
					{
						foreach (var myData in data.ExternalLinks)
						{
							// The helper gets the list as the parent here, whereas
							// VerificationRules gets this object.
							var myNewItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, myData, _fieldExternalLinks, AssociationId.PrinterVerificationItemRuleSet_m_spExternalLinks);
							_fieldExternalLinks.AddInternal(myNewItem, -1);
						}
					}
				}
				else 
				{
					if (data.ExternalLinks != null)
					{
						// Pairs positions in the incoming list with proxies that already exist.
						// Matched items keep their identity and are reloaded, and only unmatched
						// positions get new proxies.
						var myItemsMapper = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);

						var lstChildren = new List<ExternalLink>(data.ExternalLinks.Count);
						var myIndex = 0;
						foreach (var myItem in data.ExternalLinks)
						{
							ExternalLink myNewObject = null;

							// The key is the position in the incoming data, counted by myIndex.
							if (myItemsMapper.ContainsKey(myIndex))
							{
								myNewObject = myItemsMapper[myIndex];
								myNewObject.LoadData(myItem);
							}
							else
							{
								myNewObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, myItem, _fieldExternalLinks, AssociationId.PrinterVerificationItemRuleSet_m_spExternalLinks);
							}

							// lstChildren follows the incoming order, and SyncInternal then makes
							// the list match it.
							lstChildren.Add(myNewObject);
							myIndex++;
						}

						_fieldExternalLinks.SyncInternal(lstChildren);
					}
					else
					{
						// Null link data empties the list while keeping the instance.
						_fieldExternalLinks.ClearInternal();
					}
				}


				// Sets the object type after all children are merged and before the completion
				// hook runs.
				UpdateObjectType(ObjectType.PrinterVerificationItemRuleSet);

                // The hook sees the fully merged state, while IsLoaded is still false.
                OnLoadDataComplete(data);

                IsLoaded = true;
			}
		}

        /// <summary>
        /// Reload without a retry loop or liveness check. Any failure, including communication
        /// errors, is logged and rethrown at once.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
		            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationItemRuleSet loadData = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(loadData);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception err)
            {
                Logger.DoLog("PrinterVerificationItemRuleSet.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, err);
                throw;
            }
        }

		/// <summary>
		/// Reload data from server
		/// </summary>
		public override void Reload()
		{
			// Refetches by the current OID with the retry loop and merges through LoadData, so
			// matching children stay the same instances. For a loaded resource object LoadData
			// returns early, and nothing changes.
			using (new Log4NetRuntimeContextScope("Reload"))
			{
			    int nRetryCounter = 0;
			    lock (LockObject)
			    {
			        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
			        {
			            try
			            {
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
			                }
			                else
			                {
			                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationItemRuleSet data = GetChannel().LoadNi_Long(OID_Long);
			                    LoadData(data);
			                    SessionInstance.IsServiceAlive = true;
			                    break;
			                }
			            }
			            catch (CommunicationException err)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
			            }
			            catch (SocketException err)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
			            }
			            catch (Exception err)
			            {
			                Logger.DoLog("PrinterVerificationItemRuleSet.Reload(): Got exception!", Logger.LogLevel.Error, err);
			                throw;
			            }
			        }
			    }
			}
		}

		#endregion Load & Reload

		#region Add Event Handlers

		/// <summary>
		/// Sends a new comment to the server and returns the OID the server reports. Among these
		/// handlers it is the only one whose return value is not -1.
		/// </summary>
		private Int64 OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
			{
			    Int64 newOid = -1;
			    using (var transaction = new TransactionScope(SessionInstance))
			    {
			        lock (LockObject)
			        {
			            // Key and value arrive object-typed and are cast back to Int32 and String;
			            // other types throw InvalidCastException.
			            newOid = GetChannel().CommentsAdd2_Long(OID_Long,(Int32)args.Key,(String)args.Value);
			        }
			        transaction.Commit();
			    }
			    return newOid;
			}
		}

		/// <summary>
		/// Removal is by key only. -1 is returned because nothing is created.
		/// </summary>
		private Int64 OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
			{
			    Int64 newOid = -1;
			    using (var transaction = new TransactionScope(SessionInstance))
			    {
			        lock (LockObject)
			        {
			            GetChannel().CommentsRemove_Long(OID_Long,(Int32)args.Key);
			        }
			        transaction.Commit();
			    }
			    return newOid;
			}
		}

		/// <summary>
		/// Clears every comment of this object on the server in one call.
		/// </summary>
		private Int64 OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
			{
			    Int64 newOid = -1;
			    using (var transaction = new TransactionScope(SessionInstance))
			    {
			        lock (LockObject)
			        {
			            GetChannel().CommentsClear_Long(OID_Long);
			        }
			        transaction.Commit();
			    }
			    return newOid;
			}
		}

		/// <summary>
		/// Forwards an added link by its OID. The link's session is validated first, inside the
		/// transaction but before the lock is taken.
		/// </summary>
		private Int64 OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
			{
			    Int64 newOid = -1;
			    using (var transaction = new TransactionScope(SessionInstance))
			    {
					// The link must belong to a session this proxy accepts before its OID is sent
					// to this channel.
					ValidateObjectSessionInstances(args.Item);

			        lock (LockObject)
			        {
			            GetChannel().ExternalLinksAdd_Long(OID_Long,((ExternalLink)args.Item).OID_Long);
			        }
			        transaction.Commit();
			    }
			    return newOid;
			}
		}

		/// <summary>
		/// Forwards a removal. The server call identifies the link by position, not by OID.
		/// </summary>
		private Int64 OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
			{
			    Int64 newOid = -1;
			    using (var transaction = new TransactionScope(SessionInstance))
			    {
			        lock (LockObject)
			        {
			            // The item's current index in ExternalLinks is sent, so the call depends
			            // on the item still being in the list when the handler runs.
			            GetChannel().ExternalLinksRemove_Long(OID_Long,ExternalLinks.IndexOf((ExternalLink)args.Item));
			        }
			        transaction.Commit();
			    }
			    return newOid;
			}
		}

		/// <summary>
		/// Clears every link of this object on the server in one call.
		/// </summary>
		private Int64 OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
			{
			    Int64 newOid = -1;
			    using (var transaction = new TransactionScope(SessionInstance))
			    {
			        lock (LockObject)
			        {
			            GetChannel().ExternalLinksClear_Long(OID_Long);
			        }
			        transaction.Commit();
			    }
			    return newOid;
			}
		}

		/// <summary>
		/// Value1 and Value2 from the event args are passed unchanged as the two positions to swap.
		/// </summary>
		private Int64 OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
			{
			    Int64 newOid = -1;
			    using (var transaction = new TransactionScope(SessionInstance))
			    {
			        lock (LockObject)
			        {
			            GetChannel().ExternalLinksSwap_Long(OID_Long,args.Value1,args.Value2);
			        }
			        transaction.Commit();
			    }
			    return newOid;
			}
		}

		/// <summary>
		/// Value1 and Value2 are passed unchanged to the server's move call.
		/// </summary>
		private Int64 OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
			{
			    Int64 newOid = -1;
			    using (var transaction = new TransactionScope(SessionInstance))
			    {
			        lock (LockObject)
			        {
			            GetChannel().ExternalLinksMove_Long(OID_Long,args.Value1,args.Value2);
			        }
			        transaction.Commit();
			    }
			    return newOid;
			}
		}
		#endregion Add Event Handlers

		#region Properties
		/// <summary>
		///
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue("")]
		[Documentation("")]
		[RangeValue(255)]
		public String LastUpdateInDoraVersion
		{
			get
			{
				return _fieldLastUpdateInDoraVersion;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_string LastUpdateInDoraVersion"))
				{
					// An unchanged value returns before any transaction or server call. Equals
					// runs on the stored field, which starts as an empty string.
					if (_fieldLastUpdateInDoraVersion.Equals(value))
					{
						return;
					}

				    using (var transaction = new TransactionScope(SessionInstance))
				    {
				        int nRetryCounter = 0;
    				    lock (LockObject)
    				    {
    				        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
    				        {   
    				            try
    				            {
				                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    {
				                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
				                    }
				                    else
				                    {
    				                    // The server is updated first. RollbackManager then
    				                    // records the old value, and only then does the field
    				                    // change, so a failed call leaves local state as it was.
    				                    GetChannel().set_LastUpdateInDoraVersion_Long(OID_Long, value);
    				                    RollbackManager.Set(_fieldLastUpdateInDoraVersion ,PropertyId.PrinterVerificationItemRuleSet_LastUpdateInDoraVersion, this);
    				                    _fieldLastUpdateInDoraVersion = value;
    				                    SessionInstance.IsServiceAlive = true;
    				                    break;
				                    }
    				            }
    				            catch (CommunicationException err)
    				            {
    				                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
    				            }
    				            catch (SocketException err)
    				            {
    				                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, err, SessionInstance);
    				            }
    				            catch (Exception err)
    				            {
    				                Logger.DoLog("PrinterVerificationItemRuleSet:string LastUpdateInDoraVersion: Got exception!", Logger.LogLevel.Error, err);
    				                throw;
    				            }
    				        }
    				    }
    				    // Commits after the loop, whether it ended by success or by running out of
    				    // attempts without an exception.
    				    transaction.Commit();
    				}
				}
			}
		}

		/// <summary>
		///
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("")]
		public VerificationRules VerificationRules
		{
			get
			{
				// Read-only. The child changes only through LoadData, notifications and deletion.
				return _fieldVerificationRules;
			}
		}

		/// <summary>
		///
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("Comments")]
		public DictionaryProxy<Int32,String> Comments
		{
			get
			{
				// The same instance across reloads, since LoadData merges into it.
				return _fieldComments;
			}
		}

		/// <summary>
		///
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("Collection which contains references to external documents.")]
		public ListProxy<ExternalLink> ExternalLinks
		{
			get
			{
				// The same instance across reloads; LoadData synchronises its contents.
				return _fieldExternalLinks;
			}
		}

		#endregion Properties

		#region Methods

		#region GetChannel Function

		private IPrinterVerificationItemRuleSet GetChannel()
		{
			// Resolves the channel from the session by interface name on every call; no channel is
			// stored in the proxy.
			return SessionManager.GetChannel<IPrinterVerificationItemRuleSet>("IPrinterVerificationItemRuleSet", SessionInstance);
		}

		#endregion GetChannel Function

		#region IProxy Interface Functions

		object IProxy.GetProxy()
		{
		    // Exposes the raw service channel through the IProxy interface.
		    return GetChannel();
		}
		#endregion IProxy Interface Functions

		#region CreateNotification Functions

		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The association id in the notification selects which child is affected.
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case (AssociationId.PrinterVerificationItemRuleSet_m_spVerificationRules):
					// Creates the child only when there is none yet or it still has OID 0. A child
					// with a real OID is kept as it is.
					if (_fieldVerificationRules == null || _fieldVerificationRules.OID_Long == 0)
					{
					    _fieldVerificationRules = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<VerificationRules> (SessionInstance, notificationCreate, this);
					}
					else
					{
						//Could be a create notification for an already created client side object.
						//Do nothing.
					}
					break;
				case (AssociationId.PrinterVerificationItemRuleSet_m_spComments):
			        // Delegated to the collection. It must already exist, so LoadData has to have
			        // run first.
			        _fieldComments.ProcessCreateNotification(notificationCreate);
					break; 
				case (AssociationId.PrinterVerificationItemRuleSet_m_spExternalLinks):
			        _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break; 
				default:
					// Unknown associations go to the custom hook.
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
		#endregion CreateNotification Functions

		#region DeleteNotification Functions

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Checks the composite child first; if it owns the OID, it is detached from the server
			// parent and dropped.
			if (_fieldVerificationRules != null && _fieldVerificationRules.OID_Long == nDeleteSubObjectOid)
			{
				// Removes the child from the server parent's bookkeeping before the reference is
				// cleared.
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldVerificationRules);
				}
				_fieldVerificationRules = null;
				return true;
			}
			// Each collection reports whether it owned the OID. The first one that does ends the
			// search, and the custom hook sees only OIDs that none of them claimed.
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion DeleteNotification Functions

		#region UpdateNotification Functions

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Each packet carries a property id, a version and a new value, and is applied on its
			// own.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				var version = packet.Version;   
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case (PropertyId.PrinterVerificationItemRuleSet_LastUpdateInDoraVersion):
						// The field is passed by ref, so the helper can store the new value along
						// with the packet's version.
						this.SetVersionAndUpdate<String>(PropertyId.PrinterVerificationItemRuleSet_LastUpdateInDoraVersion, version, ref _fieldLastUpdateInDoraVersion, (String)packet.NewValue);
						break;
					case (PropertyId.PrinterVerificationItemRuleSet_VerificationRules):
						this.SetVersionAndUpdate<VerificationRules>(PropertyId.PrinterVerificationItemRuleSet_VerificationRules, version, ref _fieldVerificationRules, (VerificationRules)packet.NewValue);
						break;
					default:
						// Property ids not handled here, including anything about the two
						// collections, go to the custom hook.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion UpdateNotification Functions

		#region FindObject Functions

        /// <summary>
        /// Obsolete, in .NET31 this method is no longer needed. Use the overloaded version of this method where OID is type long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]        
        public override IObject FindObject(int nOid)
        {
            // Widens the int OID to long and calls the long overload.
            return FindObject((long)nOid);
        }

		/// <summary>
		/// Finds an IObject by its OID.
		/// </summary>
        public override IObject FindObject(long nOid)
		{
			IObject returnObj = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}

			try
			{
				// Searches this object and its direct subobjects only; InternalFindObject does not
				// descend further.
				returnObj = InternalFindObject(nOid);
			}
			catch (Exception err)
			{
				Logger.DoLog("PrinterVerificationItemRuleSet.FindObject(): Got exception!", Logger.LogLevel.Error, err);
				throw;
			}
			finally
			{
				// Runs on failure too. returnObj is still null then, so a failing search logs that
				// nothing was found before the exception propagates.
				if (returnObj != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, returnObj.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
			return returnObj;
		}

        /// <summary>
        /// Obsolete, in .NET31 this method is no longer needed. Use the overloaded version of this method where OID is type long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widens the int OID to long.
            return FindObjectDeep((long)nOid);
        }

		/// <summary>
		/// Finds an IObject by its OID.
		/// </summary>
        public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject returnObj = null;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
				}

				try
				{
					// Deep search through all three children and their descendants.
					returnObj = InternalFindObjectDeep(nOid);
				}
				catch (Exception err)
				{
					Logger.DoLog("PrinterVerificationItemRuleSet.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, err);
					throw;
				}
				finally
				{
					if (returnObj != null)
					{
						Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, returnObj.GetType().Name, ToString());
					}
					else
					{
						Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
					}
				}
				return returnObj;
			}
		}

		/// <summary>
		/// Loads the children (deep) of this IIdentifiableObject.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// Checked before any logging, so a null dictionary fails with
				// ArgumentNullException right away.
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
				catch (Exception err)
				{
					Logger.DoLog("PrinterVerificationItemRuleSet.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, err);
					throw;
				}
				finally
				{
					// Logs the dictionary count even when the walk failed, counting whatever had
					// been added before the failure.
					Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Loads the child objects one level down.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
		    // A null list fails with ArgumentNullException before any search.
		    if (childObjects == null)
		    {
		        throw new ArgumentNullException("childObjects");
		    }
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception err)
			{
				Logger.DoLog("PrinterVerificationItemRuleSet.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, err);
				throw;
			}
		}

        /// <summary>
        /// Obsolete, in .NET31 this method is no longer needed. Use the overloaded version of this method where OID is type long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]        
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens the int id to long.
            return FindServerObject((long)nServerObjectId);
        }

		/// <summary>
		/// Find a server object by its OID.
		/// </summary>
        public override IObject FindServerObject(long nServerObjectId)
		{
			IObject returnObj = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}
			try
			{
				// Unlike FindObject, this search descends into the children, which decide for
				// themselves what counts as a server object.
				returnObj = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception err)
			{
				Logger.DoLog("PrinterVerificationItemRuleSet.FindServerObject(): Got exception!", Logger.LogLevel.Error, err);
				throw;
			}
			finally
			{
				if (returnObj != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, returnObj.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
			return returnObj;
		}

        /// <summary>
        /// Obsolete, in .NET31 this method is no longer needed. Use the overloaded version of this method where OID is type long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID to long.
            return IsReferencedInHierarchy((long)nOid);
        }

		/// <summary>
		/// IsReferencedInHierarchy checks whether this IObject references this IObject in its hierarchy.
		/// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool returnValue = false;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
				}
				try
				{
					// True when the OID is this object, one of its children or anything below
					// them.
					returnValue = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception err)
				{
					Logger.DoLog("PrinterVerificationItemRuleSet.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, err);
					throw;
				}
				finally
				{
					Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, ToString());
				}
				return returnValue;
			}
		}
		#endregion FindObject Functions

		#region Undo Function

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is handled.
			UndoProperty pUndoProperty = operation[0];
			PropertyId id = pUndoProperty.Id;
			object value = pUndoProperty.Value;
			if (id == PropertyId.PrinterVerificationItemRuleSet_LastUpdateInDoraVersion)
			{
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldLastUpdateInDoraVersion + "] Orig Value = [" + (value != null ? value.ToString() : null) +"].", "Undo");
				// Swaps values: the field takes the recorded value, and the undo property receives
				// the value it replaced, so applying the same operation again restores it.
				// Example: field "B" with recorded value "A" leaves the field at "A" and the
				// record at "B".
				String myNewValue = _fieldLastUpdateInDoraVersion;
				_fieldLastUpdateInDoraVersion = (String)value;
				value = myNewValue;
			}
			else
			{
				// Other property ids go to the custom hook, whose return value is stored back into
				// the undo property.
				value = OnCustomUndo(id, value);
			}

			pUndoProperty.Value = value;
		}
		#endregion Undo Function

		#region InternalFindObject Functions

        /// <summary>
        /// Obsolete, in .NET31 this method is no longer needed. Use the overloaded version of this method where OID is type long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens the int OID to long.
            return InternalFindObject((long)nOid);
        }

		/// <summary>
		/// Find a subobject that is a direct subobject of this parent.
		/// </summary>
        public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// Returns this object for its own OID; otherwise the base search over direct
				// subobjects runs.
				if (OID_Long == nOid)
				{
					return this;
				}

				return InternalFindSubObject(nOid);
			}
			catch (Exception err)
			{
				Logger.DoLog("PrinterVerificationItemRuleSet.InternalFindObject(): Got exception!", Logger.LogLevel.Error, err);
				throw;
			}
		}

        /// <summary>
        /// Obsolete, in .NET31 this method is no longer needed. Use the overloaded version of this method where OID is type long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widens the int OID to long.
            return InternalFindObjectDeep((long)nOid);
        }

		/// <summary>
		/// Finds an IObject using its OID.
		/// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject returnObj = null;
				// Order: this object, then VerificationRules, Comments and ExternalLinks. Each
				// child's own OID is checked before the recursive search, and the custom hook is
				// asked last.
				if (OID_Long == nOid)
				{
					return this;
				}
				if (_fieldVerificationRules != null)
				{
					if (_fieldVerificationRules.OID_Long == nOid)
					{
						return _fieldVerificationRules;
					}

					returnObj = _fieldVerificationRules.InternalFindObjectDeep(nOid);
					if (returnObj != null)
					{
						return returnObj;
					}
				}
				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
					{
						return _fieldComments;
					}

					returnObj = _fieldComments.InternalFindObjectDeep(nOid);
					if (returnObj != null)
					{
						return returnObj;
					}
				}
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return _fieldExternalLinks;
					}

					returnObj = _fieldExternalLinks.InternalFindObjectDeep(nOid);
					if (returnObj != null)
					{
						return returnObj;
					}
				}
				returnObj = OnInternalFindObjectDeep(nOid);

				return returnObj;

			}
			catch (Exception err)
			{
				Logger.DoLog("PrinterVerificationItemRuleSet.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, err);
				throw;
			}
		}

        /// <summary>
        /// Obsolete, in .NET31 this method is no longer needed. Use the overloaded version of this method where OID is type long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens the int id to long.
            return InternalFindServerObject((long)nServerObjectId);
        }

		/// <summary>
		/// Finds an IObject using its OID.
		/// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject returnObj = null;
				if (OID_Long == nServerObjectId)
				{
					return this;
				}
				if (_fieldVerificationRules != null)
				{
					// Unlike the deep search, children's OIDs are not compared here; each child's
					// InternalFindServerObject decides.
					returnObj = _fieldVerificationRules.InternalFindServerObject(nServerObjectId);
					if (returnObj != null)
					{
						return returnObj;
					}
				}
				if (_fieldComments != null)
				{
					returnObj = _fieldComments.InternalFindServerObject(nServerObjectId);
					if (returnObj != null)
					{
						return returnObj;
					}
				}
				if (_fieldExternalLinks != null)
				{
					returnObj = _fieldExternalLinks.InternalFindServerObject(nServerObjectId);
					if (returnObj != null)
					{
						return returnObj;
					}
				}
				// Asked only when none of the three children returned a match.
				returnObj = OnInternalFindServerObject(nServerObjectId);

				return returnObj;

			}
			catch (Exception err)
			{
				Logger.DoLog("PrinterVerificationItemRuleSet.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, err);
				throw;
			}
		}

		/// <summary>
		/// Loads the children (deep) of this IIdentifiableObject.
		/// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The int is passed by value, so only the children and the hook see the
				// incremented level; the caller's variable is unchanged. Example: called with 0,
				// the children and the hook receive 1.
				nHierarchyLevel++;
				// Resource children are skipped, so their subtrees are never added.
				if (_fieldVerificationRules != null && _fieldVerificationRules.IsResourceObject == false)
				{
					_fieldVerificationRules.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldComments != null && _fieldComments.IsResourceObject == false)
				{
					_fieldComments.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldExternalLinks != null && _fieldExternalLinks.IsResourceObject == false)
				{
					_fieldExternalLinks.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception err)
			{
				Logger.DoLog("PrinterVerificationItemRuleSet.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, err);
				throw;
			}
		}

		/// <summary>
		/// Loads the child objects one level down.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// Named and resource children are skipped, so only plain subobjects are collected
				// through the children.
				if (_fieldVerificationRules != null && _fieldVerificationRules.IsResourceObject == false && _fieldVerificationRules.IsNamedObject == false)
				{
					_fieldVerificationRules.InternalGetChildSubObjects(childObjects);
				}				
				if (_fieldComments != null && _fieldComments.IsResourceObject == false && _fieldComments.IsNamedObject == false)
				{
					_fieldComments.InternalGetChildSubObjects(childObjects);
				}
				if (_fieldExternalLinks != null && _fieldExternalLinks.IsResourceObject == false && _fieldExternalLinks.IsNamedObject == false)
				{
					_fieldExternalLinks.InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception err)
			{
				Logger.DoLog("PrinterVerificationItemRuleSet.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, err);
				throw;
			}
		}

        /// <summary>
        /// Obsolete, in .NET31 this method is no longer needed. Use the overloaded version of this method where OID is type long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]        
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

		/// <summary>
		/// IsReferencedInHierarchy checks whether this IObject references this IObject in its hierarchy.
		/// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// True for this object's own OID as well as any descendant.
				if (OID_Long == nOid)
				{
					return true;
				}
				if (_fieldVerificationRules != null)
				{
					if (_fieldVerificationRules.OID_Long == nOid)
					{
						return true;
					}
					if (_fieldVerificationRules.InternalIsReferencedInHierarchy(nOid))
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
					if (_fieldComments.InternalIsReferencedInHierarchy(nOid))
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
					if (_fieldExternalLinks.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				// Falls through to the custom hook only when no child matched.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception err)
			{
				Logger.DoLog("PrinterVerificationItemRuleSet.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, err);
				throw;
			}
		}
		#endregion InternalFindObject Functions
		#endregion Methods #1
	}
}
