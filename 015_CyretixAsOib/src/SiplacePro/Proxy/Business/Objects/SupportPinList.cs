/*
 * Keeps a client-side SupportPinList object in step with a remote service reached through an
 * ISupportPinList channel. Constructors, Load and Reload fetch a data snapshot, and LoadData
 * copies it into three collection proxies: an int-to-string comment dictionary, a string-keyed
 * dictionary of SupportPinPosition proxies and an ordered ExternalLink list. For non-resource
 * objects, each collection raises events when it is edited, and handlers here send the same change
 * to the service inside a TransactionScope. Server notifications, object searches and child
 * enumeration go through the same three collections, with On-prefixed hooks asked last. Channel
 * calls run under LockObject, and most retry communication failures up to the session's
 * MaxNumberOfRetryAttempts.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProxyArch=Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyArchAtts=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArchBase=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchColl=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using ProxyArchIF=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchIntern=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject;
using ProxyArchObjs=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchUtil=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Util;
using DataArch=Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using DataArchBase=Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using DataArchNotify=Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ServiceArh=Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Biz=Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBiz=Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// The SupportPinList class.
	/// </summary>
	[Serializable]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed class SupportPinList: global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		#region Private Fields

		/// <summary>
		/// Comment text keyed by int; each entry also carries a server record key (the long passed
		/// as the third AddInternal argument), which LoadData compares on later loads to tell
		/// whether an entry changed.
		/// </summary>
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> _fieldComments;
		/// <summary>
		/// SupportPinPosition proxies keyed by string; entries are always added with record key -1,
		/// so reconciling this collection relies on the helper's oldIDs/newIDs split instead of
		/// record keys.
		/// </summary>
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinPosition> _fieldSupportPinPositions;
		/// <summary>
		/// Ordered ExternalLink proxies; the server addresses entries by position, as the remove,
		/// swap and move handlers send indexes rather than keys.
		/// </summary>
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> _fieldExternalLinks;

		#endregion Private Fields

		#region IDeserializationCallback

		/// <summary>
		/// Runs after the serializer has rebuilt the object graph. The session is set first, so the
		/// cache check below has a session to test and use.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
		    if (_session != null && IsResourceObject)
		    {
		        // Only resource objects are registered here, in the session's static object cache
		        // under their OID; other objects skip this step.
		        _session.ObjectCache.AddStaticObject(OID_Long, this);
		    }

			// Parent links are restored last, after the session and cache steps.
			SetParentsAfterDeserialization();
		}

		#endregion IDeserializationCallback


		#region Constructors

		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Please use SupportPinList(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinList(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public SupportPinList(): base()
		{
			// Every constructor that creates a new server object follows this pattern: a logging
			// context scope, a TransactionScope on the session, then a retry loop under LockObject
			// that asks the service to create the object and loads the returned snapshot.
			using (new Common.Utilities.Log4NetRuntimeContextScope("SupportPinList()"))
			{
				// Commit runs only after the loop has ended normally; an exception that escapes
				// the loop skips Commit and the scope is disposed uncommitted.
				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					// Retry counter passed by reference to the ReliableChannelHelper calls, which
					// can advance it; the loop stops once it reaches
					// SessionInstance.MaxNumberOfRetryAttempts.
					int nCounter = 0;
					lock (LockObject)
					{
						// With MaxNumberOfRetryAttempts of 3, for example, the body can run while
						// nCounter is 0, 1 or 2; each pass either breaks after a successful load
						// or returns to this test.
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// When the session marks the service as not alive and is not
								// initializing, this pass only probes the service; the create call
								// waits for a later pass.
								if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
								{
									ProxyArchObjs.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								}
								else
								{
									// No folder is given, so the object is created in the
									// session's temporary folder for the SupportPinList object
									// type, found by its OID.
									long nOIDTemp = SessionInstance.GetTempFolder(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.SupportPinList).OID_Long;
									global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList data = GetChannel().CreateFromFolder_Long(nOIDTemp);
									// LoadData fills this proxy from the server's snapshot: OID,
									// base fields and all three collections.
									LoadData(data);
									// A successful call counts as proof that the service is
									// reachable, clearing any earlier not-alive state for the next
									// caller.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException exception)
							{
								// Communication failures go to the helper with the counter and the
								// loop tries again; these catches must stay ahead of the general
								// Exception catch, as C# rejects a specific catch placed after a
								// more general one.
								ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exception)
							{
								// Socket failures get the same retry treatment as communication
								// failures.
								ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
							}
							catch (System.Exception exception)
							{
								// Any other exception is logged at Error level and rethrown
								// unchanged, ending the loop with no retry and no Commit.
								Common.Proxy.Logging.Logger.DoLog("SupportPinList(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}


		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Please use SupportPinListProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		/// <param name="folder">The folder, if null the object is added to root level</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinListProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public SupportPinList(ProxyBiz.Folder folder): base()
		{
			// Same retry and transaction pattern as the parameterless constructor; only the create
			// call differs, using the given folder.
			using (new Common.Utilities.Log4NetRuntimeContextScope("SupportPinList(ProxyBiz.Folder folder)"))
			{
				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					int nCounter = 0;
					lock (LockObject)
					{
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
								{
									ProxyArchObjs.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								}
								else
								{
									// Creates the object directly in the given folder by its OID.
									// The folder is read without a null check, so a null folder
									// raises NullReferenceException, which the general catch logs
									// and rethrows.
									global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList data = GetChannel().CreateFromFolder_Long(folder.OID_Long);
									LoadData(data);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException exception)
							{
								ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exception)
							{
								ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
							}
							catch (System.Exception exception)
							{
								Common.Proxy.Logging.Logger.DoLog("SupportPinList(ProxyBiz.Folder folder): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}


		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Please use SupportPinList(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		/// <param name="strName">The name of the object</param>
		/// <param name="strUserText">The usertext of the object</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinList(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public SupportPinList(string strName, string strUserText): base()
		{
			// Same pattern as the parameterless constructor, with a name and user text sent along
			// with the create request.
			using (new Common.Utilities.Log4NetRuntimeContextScope("SupportPinList(string strName,string strUserText)"))
			{
				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					int nCounter = 0;
					lock (LockObject)
					{
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
								{
									ProxyArchObjs.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								}
								else
								{
									// No folder is passed, so the temporary folder for this object
									// type is used again.
									long nOIDTemp = SessionInstance.GetTempFolder(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.SupportPinList).OID_Long;
									// Name and user text go to the server with the create request,
									// so they are already part of the returned snapshot.
									global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList data = GetChannel().CreateFromFolderWithNameUserText_Long(nOIDTemp, strName, strUserText);
									LoadData(data);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException exception)
							{
								ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exception)
							{
								ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
							}
							catch (System.Exception exception)
							{
								Common.Proxy.Logging.Logger.DoLog("SupportPinList(string strName,string strUserText): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}


		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Please use SupportPinList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		/// <param name="folder">The folder, if null the object is added to root level</param>
		/// <param name="strName">The name of the object</param>
		/// <param name="strUserText">The usertext of the object</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public SupportPinList(ProxyBiz.Folder folder, string strName, string strUserText): base()
		{
			// Same pattern, combining an explicit folder with name and user text.
			using (new Common.Utilities.Log4NetRuntimeContextScope("SupportPinList(ProxyBiz.Folder folder,string strName,string strUserText)"))
			{
				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					int nCounter = 0;
					lock (LockObject)
					{
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
								{
									ProxyArchObjs.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								}
								else
								{
									// As with the folder-only overload, folder.OID_Long is read
									// directly, so folder must not be null.
									global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList data = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText);
									LoadData(data);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException exception)
							{
								ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exception)
							{
								ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
							}
							catch (System.Exception exception)
							{
								Common.Proxy.Logging.Logger.DoLog("SupportPinList(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Please use SupportPinList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		/// <param name="folder">The folder, if null the object is added to root level</param>
		/// <param name="strName">The name of the object</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public SupportPinList(ProxyBiz.Folder folder, string strName) : base()
		{
			// Same pattern with folder and name only.
			using (new Common.Utilities.Log4NetRuntimeContextScope("SupportPinList(ProxyBiz.Folder folder,string strName)"))
			{
				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					int nCounter = 0;
					lock (LockObject)
					{
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
								{
									ProxyArchObjs.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								}
								else
								{
									// The name-only create call is used, so no user text is sent.
									global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList data = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName);
									LoadData(data);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException exception)
							{
								ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exception)
							{
								ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
							}
							catch (System.Exception exception)
							{
								Common.Proxy.Logging.Logger.DoLog("SupportPinList(ProxyBiz.Folder folder,string strName): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="session">An instance of ProxyArch.Session</param>
		public SupportPinList(ProxyArch.Objects.Session session): base(session)
		{
			// Session-aware counterpart of the parameterless constructor: the session goes to the
			// base constructor, unlike the obsolete overloads that call base() with none, before
			// SessionInstance is read below.
			using (new Common.Utilities.Log4NetRuntimeContextScope("SupportPinList(ProxyArch.Session session)"))
			{
				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					int nCounter = 0;
					lock (LockObject)
					{
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
								{
									ProxyArchObjs.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								}
								else
								{
									// Temporary folder for the SupportPinList type, as in the
									// parameterless constructor.
									long nOIDTemp = SessionInstance.GetTempFolder(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.SupportPinList).OID_Long;
									global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList data = GetChannel().CreateFromFolder_Long(nOIDTemp);
									LoadData(data);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException exception)
							{
								ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exception)
							{
								ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
							}
							catch (System.Exception exception)
							{
								Common.Proxy.Logging.Logger.DoLog("SupportPinList(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="folder">The folder, if null the object is added to root level</param>
		/// <param name="session">An instance of ProxyArch.Session</param>
		public SupportPinList(ProxyBiz.Folder folder, ProxyArch.Objects.Session session): base(session)
		{
			// Session-aware counterpart of the folder-only constructor; the loop body is the same.
			using (new Common.Utilities.Log4NetRuntimeContextScope("SupportPinList(ProxyBiz.Folder folder, ProxyArch.Session session)"))
			{
				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					int nCounter = 0;
					lock (LockObject)
					{
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
								{
									ProxyArchObjs.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								}
								else
								{
									// folder is read directly here too, so it must not be null.
									global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList data = GetChannel().CreateFromFolder_Long(folder.OID_Long);
									LoadData(data);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException exception)
							{
								ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exception)
							{
								ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
							}
							catch (System.Exception exception)
							{
								Common.Proxy.Logging.Logger.DoLog("SupportPinList(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="strName">The name of the object</param>
		/// <param name="strUserText">The usertext of the object</param>
		/// <param name="session">An instance of ProxyArch.Session</param>
		public SupportPinList(string strName, string strUserText, ProxyArch.Objects.Session session): base(session)
		{
			// Session-aware counterpart of the name and user-text constructor.
			using (new Common.Utilities.Log4NetRuntimeContextScope("SupportPinList(string strName,string strUserText, ProxyArch.Session session)"))
			{
				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					int nCounter = 0;
					lock (LockObject)
					{
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
								{
									ProxyArchObjs.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								}
								else
								{
									// Temporary folder again, as no folder is passed.
									long nOIDTemp = SessionInstance.GetTempFolder(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.SupportPinList).OID_Long;
									global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList data = GetChannel().CreateFromFolderWithNameUserText_Long(nOIDTemp, strName, strUserText);
									LoadData(data);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException exception)
							{
								ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exception)
							{
								ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
							}
							catch (System.Exception exception)
							{
								Common.Proxy.Logging.Logger.DoLog("SupportPinList(string strName,string strUserText, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="folder">The folder, if null the object is added to root level</param>
		/// <param name="strName">The name of the object</param>
		/// <param name="strUserText">The usertext of the object</param>
		/// <param name="session">An instance of ProxyArch.Session</param>
		public SupportPinList(ProxyBiz.Folder folder, string strName, string strUserText, ProxyArch.Objects.Session session): base(session)
		{
			// Session-aware counterpart of the folder, name and user-text constructor.
			using (new Common.Utilities.Log4NetRuntimeContextScope("SupportPinList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
			{
				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					int nCounter = 0;
					lock (LockObject)
					{
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
								{
									ProxyArchObjs.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								}
								else
								{
									// Folder OID, name and user text all go to the server in one
									// create call.
									global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList data = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText);
									LoadData(data);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException exception)
							{
								ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exception)
							{
								ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
							}
							catch (System.Exception exception)
							{
								Common.Proxy.Logging.Logger.DoLog("SupportPinList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="folder">The folder, if null the object is added to root level</param>
		/// <param name="strName">The name of the object</param>
		/// <param name="session">An instance of ProxyArch.Session</param>
		public SupportPinList(ProxyBiz.Folder folder, string strName, ProxyArch.Objects.Session session): base(session)
		{
			// Session-aware counterpart of the folder-and-name constructor.
			using (new Common.Utilities.Log4NetRuntimeContextScope("SupportPinList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
			{
				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					int nCounter = 0;
					lock (LockObject)
					{
						while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
								{
									ProxyArchObjs.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
								}
								else
								{
									// Name-only create call; no user text is sent.
									global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList data = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName);
									LoadData(data);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException exception)
							{
								ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exception)
							{
								ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
							}
							catch (System.Exception exception)
							{
								Common.Proxy.Logging.Logger.DoLog("SupportPinList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

        /// <summary>
		/// Internal constructor
		/// </summary>
		/// <param name="nOid">The object OID</param>
		/// <param name="session">An instance of ProxyArch.Session</param>
		internal SupportPinList(long nOid, ProxyArch.Objects.Session session):base(session)
		{
			// Loads an existing object by OID through Load(long), which retries but opens no
			// TransactionScope.
			Load(nOid);
		}


		/// <summary>
		/// Internal constructor
		/// </summary>
		/// <param name="strPath">The object path</param>
		/// <param name="session">An instance of ProxyArch.Session</param>
		internal SupportPinList(string strPath, ProxyArch.Objects.Session session): base(session)
		{
			// Loads an existing object by path through Load(string), with the same retry loop.
			Load(strPath);
		}

		/// <summary>
		/// Internal constructor
		/// </summary>
		/// <param name="data">Provides the data object from which to load.</param>
		/// <param name="session">An instance of ProxyArch.Session</param>
		internal SupportPinList(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList data, ProxyArch.Objects.Session session) : base(session)
		{
			// Wraps a snapshot that was already fetched, with no server call; LoadObjects uses
			// this for each batch result.
			LoadData(data);
		}

		/// <summary>
		/// Internal constructor
		/// </summary>
		/// <param name="data">*.servicebase object to load from</param>
		/// <param name="session">An instance of ProxyArch.Session</param>
		internal SupportPinList(DataArchBase.NamedObjectBase data, ProxyArch.Objects.Session session) : base(session)
		{
			// Explicit cast: data that is not a SupportPinList snapshot throws
			// InvalidCastException here, whereas LoadDataFromBase ignores such data.
			LoadData((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList)data);
		}

		#endregion Constructors

		#region Internal Methods

		/// <summary>
		/// Batch loader: returns proxies for the given OIDs, taking those already in the session
		/// cache and fetching the rest from the server in one LoadMultiple call.
		/// </summary>
		internal static Dictionary<long, ProxyArchBase.NamedObjectBase> LoadObjects(List<long> idsOfObjects, ProxyArch.Objects.Session session)
		{
			// Capacity set to the requested id count, the most entries the result can hold.
			Dictionary<long, ProxyArchBase.NamedObjectBase> objects = new Dictionary<long, ProxyArchBase.NamedObjectBase>(idsOfObjects.Count);

			// First pass over the ids: a cached entry is used only if it is a SupportPinList; an
			// entry of another type gives null from the as-cast and is fetched from the server
			// instead.
			foreach (long nId in idsOfObjects)
			{
				SupportPinList cachedObject = session.ObjectCache.GetServerObject(nId) as SupportPinList;
				if (null != cachedObject)
				{
					objects.Add(nId, cachedObject);
				}
			}

			// Removes the cached ids from the caller's own list, so that list is changed in place
			// and afterwards holds only the ids sent to the server. Example: [10, 11, 12] with 11
			// cached becomes [10, 12].
			foreach (KeyValuePair<long, ProxyArchBase.NamedObjectBase> cacheObjectEntry in objects)
			{
				idsOfObjects.Remove(cacheObjectEntry.Key);
			}

			// Stays null when no server call was needed or none succeeded.
			Dictionary<long, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList> loadedObjects = null;
			int nCounter = 0;
            // The Count test skips the server entirely when every id came from the cache.
            while (idsOfObjects.Count != 0 && nCounter < session.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Same alive check as the constructors, using the session parameter because
					// this method is static.
					if (false == session.IsServiceAlive && false == session.IsInitializing)
					{
						ProxyArchObjs.ReliableChannelHelper.ForceCheckAlive(session, ref nCounter);
					}
					else
					{
						// One batched request for all remaining ids; the channel comes straight
						// from SessionManager because a static method has no instance GetChannel.
						loadedObjects = ProxyArchObjs.SessionManager.GetChannel<ISupportPinList>("ISupportPinList", session).LoadMultiple(idsOfObjects);
						session.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException exception)
				{
					ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, session);
				}
				catch (System.Net.Sockets.SocketException exception)
				{
					ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, session);
				}
				catch (System.Exception exception)
				{
					// Non-communication failures are logged and rethrown, so the caller gets no
					// partial result.
					Common.Proxy.Logging.Logger.DoLog("SupportPinList.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
					throw;
				}
			}
			// When all attempts failed or nothing was sent, loadedObjects is null and only cached
			// objects are returned.
			if (loadedObjects != null)
			{
				foreach (KeyValuePair<long, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList> item in loadedObjects)
				{
					// Entries the server returned with a null value are skipped, so such ids are
					// simply absent from the result. Continuing the example, if 12 comes back null
					// the result holds 10 and 11.
					if (null != item.Value)
					{
						// The data constructor runs LoadData, which also registers the new proxy
						// in the session's object cache.
						SupportPinList obj = new SupportPinList(item.Value, session);
						objects.Add(item.Key, obj);
					}
				}
			}

			return objects;
		}

		#endregion Internal Methods

		#region Private Methods

        /// <summary>
        /// Retry loop like the constructors, but with no TransactionScope and no logging context;
        /// LoadNi_Long fetches the snapshot by OID.
        /// </summary>
        private void Load(long nOid)
        {
            int nCounter = 0;
            lock (LockObject)
            {
                while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                        {
                            // Probes the service instead of loading while the session marks it not
                            // alive.
                            ProxyArchObjs.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                        }
                        else
                        {
                            // LoadData runs while LockObject is still held; C# locks are
                            // re-entrant, so its own lock on the same object does not block.
                            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList data = GetChannel().LoadNi_Long(nOid);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
                    }
                    catch (System.Exception exception)
                    {
                        Common.Proxy.Logging.Logger.DoLog("SupportPinList.Load(int nOid): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

		/// <summary>
		/// Path-based twin of Load(long); the path is passed unchanged to LoadNi.
		/// </summary>
		private void Load(string strPath)
        {
            int nCounter = 0;
            lock (LockObject)
            {
                while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                        {
                            ProxyArchObjs.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                        }
                        else
                        {
                            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList data = GetChannel().LoadNi(strPath);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
                    }
                    catch (System.Exception exception)
                    {
                        Common.Proxy.Logging.Logger.DoLog("SupportPinList.Load(string strPath): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

		/// <summary>
		/// Base-typed entry point: data of another type gives null from the as-cast and is ignored,
		/// with nothing loaded and no exception.
		/// </summary>
		internal override void LoadDataFromBase(DataArch.BaseClasses.ObjectBase data)
		{
			global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList supportPinListData = data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList ;
			if (null != supportPinListData)
			{
				LoadData(supportPinListData);
			}
		}

		/// <summary>
		/// Central loader used by every constructor, Load, Reload, ReloadInitialize and
		/// LoadObjects: it settles the OID, loads base fields, registers the object, reconciles the
		/// three collections with the snapshot and marks the object loaded.
		/// </summary>
		internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList data)
		{
			lock (LockObject)
			{
				// data is read here before any other step, so a null snapshot fails with
				// NullReferenceException before anything changes.
				Logger.DoLog("Loading SupportPinList with OID: {0}", data.OID_Long);

                // A resource object is loaded only once; later snapshots are ignored and its
                // collections keep their first contents.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
				// Cleared for the length of the load and set again only at the end, so an
				// exception part way through leaves IsLoaded false.
				IsLoaded = false;				

                // A negative OID the session has a mapping for is replaced, and the snapshot
                // itself is updated. Example: with MapOids[-7] = 4711, data.OID_Long becomes 4711
                // and SetOid gets 4711; a negative OID with no entry is kept.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);

				// Base fields are loaded from the snapshot once its OID has been settled.
				base.LoadData(data);

                // Registered as a named object in the session cache under the settled OID, before
                // the collections are filled.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                #region Handling of Comments structure

                // First load builds and fills the collection; later loads take the else branch and
                // reconcile the same instance instead of replacing it.
                if (null == _fieldComments)
                {
                    List<bool> blockModel = new List<bool>();
                    blockModel.Add(false);

                    // Resource objects get a collection with no association id and no event
                    // handlers, so edits to it are not forwarded to the server by this class.
                    if (true == IsResourceObject)
				    {
					    _fieldComments = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, false, blockModel);
				    }
				    else
				    {
						// Non-resource objects bind the collection to its association id and
						// subscribe the handlers that send add, remove and clear to the server.
						_fieldComments = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.SupportPinList_m_spComments, false, blockModel);
						_fieldComments.DictionaryAdding += new ProxyArchColl.DictionaryChangeEvent(OnCommentsAdding);
						_fieldComments.DictionaryRemoving += new ProxyArchColl.DictionaryChangeEvent(OnCommentsRemoving);
						_fieldComments.DictionaryClearing += new ProxyArchColl.DictionaryChangeEvent(OnCommentsClearing);
				    }

                    // Comments_CR_Long maps each comment key to a pair of server record key and
                    // text; a null map leaves the new collection empty.
                    if (data.Comments_CR_Long != null)
					{
						foreach (KeyValuePair<int, KeyValuePair<long, string>> item in data.Comments_CR_Long)
						{
							// The record key stored here is what ContainsCollectionRecord checks
							// on later loads.
							_fieldComments.AddInternal(item.Key, item.Value.Value, item.Value.Key);
						}
					}
                }
                else
                {
                    // On a later load a null map empties the collection through ClearInternal.
                    if (data.Comments_CR_Long != null)
                    {
                        // Starts from the helper's list of keys to remove; keys that the loop
                        // below replaces are taken out of it so they are not removed a second
                        // time.
                        List<int> keysToBeRemoved = ProxyArchColl.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

                        foreach (KeyValuePair<int, KeyValuePair<long, string>> item in data.Comments_CR_Long)
                        {
                            // An entry whose key and record key both match is left as is. Example:
                            // local {1: rec10, 2: rec11}, snapshot {1: rec10, 2: rec15, 3: rec16};
                            // key 1 is skipped, key 2 is removed and re-added with rec15, key 3 is
                            // added.
                            if (false == _fieldComments.ContainsCollectionRecord(item.Key, item.Value.Key))
                            {
                                // A key present with a different record is removed first, as the
                                // dictionary cannot hold the key twice, then dropped from
                                // keysToBeRemoved.
                                if (_fieldComments.ContainsKey(item.Key))
                                {
                                    _fieldComments.RemoveInternal(item.Key);
                                    keysToBeRemoved.Remove(item.Key);
                                }

                                _fieldComments.AddInternal(item.Key, item.Value.Value, item.Value.Key);
                            }
                        }
                        // Whatever keys remain in keysToBeRemoved are deleted after all additions.
                        foreach (int key in keysToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        _fieldComments.ClearInternal();
                    }
                }

                #endregion
                #region Handling of Supportpinpositions structure

                // Same first-load versus reconcile split as the comments, for the string-keyed
                // positions.
                if (null == _fieldSupportPinPositions)
                {
                    List<bool> blockModel = new List<bool>();
                    blockModel.Add(false);

                    if (true == IsResourceObject)
				    {
					    _fieldSupportPinPositions = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinPosition>(SessionInstance, this, false, blockModel);
				    }
				    else
				    {
						_fieldSupportPinPositions = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinPosition>(SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.SupportPinList_m_spSupportPinPositions, false, blockModel);
						_fieldSupportPinPositions.DictionaryAdding += new ProxyArchColl.DictionaryChangeEvent(OnSupportPinPositionsAdding);
						_fieldSupportPinPositions.DictionaryRemoving += new ProxyArchColl.DictionaryChangeEvent(OnSupportPinPositionsRemoving);
						_fieldSupportPinPositions.DictionaryClearing += new ProxyArchColl.DictionaryChangeEvent(OnSupportPinPositionsClearing);
				    }

                    // A null SupportPinPositions map leaves the new collection empty.
                    if (data.SupportPinPositions != null)
					{
						foreach (KeyValuePair<string, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition> item in data.SupportPinPositions)
						{
							string strKey = item.Key;
							global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition dataObject = item.Value;
							// GetOrCreateNonserver supplies the proxy for each snapshot entry,
							// tied to this collection and association; every entry is added with
							// record key -1.
							global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinPosition proxy = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinPosition>(SessionInstance, dataObject, _fieldSupportPinPositions, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.SupportPinList_m_spSupportPinPositions, false);
							_fieldSupportPinPositions.AddInternal(strKey, proxy, -1);
						}
					}
                }
                else
                {
                    // Reconcile path: the helper returns oldIDs, the entries to drop, and fills
                    // newIDs, the keys whose entries are to be replaced.
                    if (data.SupportPinPositions != null)
                    {
                        Dictionary<string, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition> newIDs;
                        Dictionary<string, ProxyBiz.SupportPinPosition> oldIDs = ProxyArchColl.CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(_fieldSupportPinPositions, data.SupportPinPositions, out newIDs);

                        foreach (KeyValuePair<string, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition> item in data.SupportPinPositions)
                        {
							string strKey = item.Key;
							global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition dataObject = item.Value;
							// A proxy is obtained for every snapshot entry, including entries that
							// end up kept as they were.
							global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinPosition proxy = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinPosition>(SessionInstance, dataObject, _fieldSupportPinPositions, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.SupportPinList_m_spSupportPinPositions, false);

							// Missing keys are added; an existing key is replaced only when newIDs
							// lists it, otherwise the current proxy stays in place.
							if (false == _fieldSupportPinPositions.ContainsKey(strKey))
                            {
								_fieldSupportPinPositions.AddInternal(strKey, proxy, -1);
                            }
							else if (newIDs.ContainsKey(strKey))
                            {
								_fieldSupportPinPositions.RemoveInternal(strKey);
								_fieldSupportPinPositions.AddInternal(strKey, proxy, -1);
                            }
                        }

                        // Stale keys are removed only after all additions and replacements.
                        foreach (KeyValuePair<string, ProxyBiz.SupportPinPosition> item in oldIDs)
                        {
							_fieldSupportPinPositions.RemoveInternal(item.Key);				
                        }
                        // Second pass over oldIDs, run only after every removal has finished: each
                        // non-null removed proxy is handed SetParent with this collection and put
                        // back into the server object's sub-object cache.
                        foreach (KeyValuePair<string, ProxyBiz.SupportPinPosition> item in oldIDs)
                        {
                            if (null != item.Value)
                            {
                                item.Value.SetParent(_fieldSupportPinPositions, false, true);
                                item.Value.AddToServerObjectSubObjectCache(_fieldSupportPinPositions);
                            }
                        }
                    }
                    else
                    {
						// A null map on a later load empties the positions collection.
						_fieldSupportPinPositions.ClearInternal();
                    }
                }

                #endregion
                #region Handling of Externallinks structure

                // ExternalLinks follow the same first-load versus reconcile split, and resource
                // objects again get no handlers.
                if (null == _fieldExternalLinks)
                {
                    if (true == IsResourceObject)
				    {
					    _fieldExternalLinks = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, this, false, false);
				    }
				    else
				    {
						_fieldExternalLinks = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.SupportPinList_m_spExternalLinks, false, false);
						// Five handlers, as the list supports swap and move in addition to add,
						// remove and clear.
						_fieldExternalLinks.ListAdding += new ProxyArchColl.ListChangeEvent(OnExternalLinksAdding);
 						_fieldExternalLinks.ListRemoving += new ProxyArchColl.ListChangeEvent(OnExternalLinksRemoving);
 						_fieldExternalLinks.ListClearing += new ProxyArchColl.ListChangeEvent(OnExternalLinksClearing);
 						_fieldExternalLinks.ListSwapping += new ProxyArchColl.ListChangeEvent(OnExternalLinksSwapping);
 						_fieldExternalLinks.ListMoving += new ProxyArchColl.ListChangeEvent(OnExternalLinksMoving);
				    }

                    // Entries are appended in the order the snapshot lists them, which sets the
                    // list order on first load.
                    if (data.ExternalLinks != null)
					{
						foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink dataObject in data.ExternalLinks)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink proxy = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, dataObject, _fieldExternalLinks, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.SupportPinList_m_spExternalLinks, false);
							_fieldExternalLinks.AddInternal(proxy, -1);
						}
					}
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        // Maps positions in the snapshot to existing proxies the helper chose to
                        // reuse; keys are indexes into data.ExternalLinks.
                        Dictionary<long, ProxyBiz.ExternalLink> proxyDict = ProxyArchColl.CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                        List<ProxyBiz.ExternalLink> proxies = new List<ProxyBiz.ExternalLink>(data.ExternalLinks.Count);

                        // Position of the current snapshot entry, matched against the proxyDict
                        // keys.
                        int nIndex = 0;
                        foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
                        {
							ProxyBiz.ExternalLink proxy = null;
							// A reused proxy is refreshed in place from its snapshot entry; other
							// positions get a proxy from GetOrCreateNonserver. Example: proxyDict
							// {0: a} and three snapshot entries give [a refreshed, new, new].
							if (proxyDict.ContainsKey(nIndex))
							{
								proxy = proxyDict[nIndex];
								proxy.LoadData(item);
							}
							else
							{
								proxy = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, item, _fieldExternalLinks, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.SupportPinList_m_spExternalLinks, false);
							}
							
							proxies.Add(proxy);
							nIndex++;
                        }

                        // The complete ordered list is passed in one call, so the collection ends
                        // up in snapshot order.
                        _fieldExternalLinks.SyncInternal(proxies);
                    }
                    else
                    {
						// A null ExternalLinks list on a later load empties the collection.
						_fieldExternalLinks.ClearInternal();
                    }
                }

                #endregion
                
                
                // The object type is set and the completion hook receives the snapshot only after
                // all three collections are filled.
                UpdateObjectType(Types.ObjectType.SupportPinList);
                OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}


		/// <summary>
		/// Reload with no alive check and no retry loop: any failure, communication errors
		/// included, is logged and rethrown at once.
		/// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
				lock (LockObject)
				{
					global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList data = GetChannel().LoadNi_Long(OID_Long);
					LoadData(data);
	                // Marks the service alive after a successful call, as the retrying paths do.
	                SessionInstance.IsServiceAlive = true;
				}
			}
			catch (System.Exception exception)
			{
				Common.Proxy.Logging.Logger.DoLog("SupportPinList.ReloadInitialize(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
		}

		#endregion Private Methods

		#region Public Methods

		/// <summary>
		/// Reloads data from data server.
		/// </summary>
		public override void Reload()
		{
			// Public refresh by the current OID using the same retry loop as Load(long); note that
			// LoadData returns early for a resource object that is already loaded.
			using (new Common.Utilities.Log4NetRuntimeContextScope("Reload"))
			{
				int nCounter = 0;
				lock (LockObject)
				{
					while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
							{
								ProxyArchObjs.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
							}
							else
							{
								// The snapshot is fetched by the object's current OID, which
								// LoadData may have remapped on an earlier load.
								global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList data = GetChannel().LoadNi_Long(OID_Long);
								LoadData(data);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ProxyArchObjs.ReliableChannelHelper.HandleCommunicationError(ref nCounter, exception, SessionInstance);
						}
						catch (System.Exception exception)
						{
							Common.Proxy.Logging.Logger.DoLog("SupportPinList.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}

		#endregion Public Methods


		#region MemberType Comments event handlers

		/// <summary>
		/// Adding handler for Comments: the server creates the entry and the record key it returns
		/// becomes the handler's result; the other handlers in this class all return -1.
		/// </summary>
		private long OnCommentsAdding(object sender, ProxyArchColl.DictionaryChangeArgs args)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("OnCommentsAdding"))
			{				
				long nRecordKey = -1;

				// Channel call and Commit share one TransactionScope; an exception from the
				// channel skips Commit, and these handlers have no retry loop.
				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						// Key and value are cast to int and string; arguments of other types throw
						// InvalidCastException before any call is made.
						nRecordKey = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
					}
					transactionScope.Commit();
				}
				return nRecordKey;
			}
		}

		/// <summary>
		/// Removes by key only; no record key is sent and -1 is returned.
		/// </summary>
		private long OnCommentsRemoving(object sender, ProxyArchColl.DictionaryChangeArgs args)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("OnCommentsRemoving"))
			{				
				long nRecordKey = -1;

				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
					}
					transactionScope.Commit();
				}
				return nRecordKey;
			}
		}

		/// <summary>
		/// Clears every comment of this object on the server in one call.
		/// </summary>
		private long OnCommentsClearing(object sender, ProxyArchColl.DictionaryChangeArgs args)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("OnCommentsClearing"))
			{				
				long nRecordKey = -1;

				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().CommentsClear_Long(OID_Long);
					}
					transactionScope.Commit();
				}
				return nRecordKey;
			}
		}


		#endregion MemberType Comments event handlers



		#region MemberType SupportPinPositions event handlers

		/// <summary>
		/// Adding handler for SupportPinPositions: ValidateObjectSessionInstances runs on the value
		/// before the lock is taken, and only the position's OID is sent, not its data.
		/// </summary>
		private long OnSupportPinPositionsAdding(object sender, ProxyArchColl.DictionaryChangeArgs args)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("OnSupportPinPositionsAdding"))
			{				
				long nRecordKey = -1;

				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					ValidateObjectSessionInstances(args.Value);
					lock (LockObject)
					{
						// args.Key must be a string and args.Value a SupportPinPosition, or the
						// casts throw InvalidCastException.
						GetChannel().SupportPinPositionsAdd_Long(OID_Long, (string)args.Key, ((SupportPinPosition)args.Value).OID_Long);
					}
					transactionScope.Commit();
				}
				return nRecordKey;
			}
		}

		/// <summary>
		/// Removes a position by its string key.
		/// </summary>
		private long OnSupportPinPositionsRemoving(object sender, ProxyArchColl.DictionaryChangeArgs args)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("OnSupportPinPositionsRemoving"))
			{				
				long nRecordKey = -1;

				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().SupportPinPositionsRemove_Long(OID_Long, (string)args.Key);
					}
					transactionScope.Commit();
				}
				return nRecordKey;
			}
		}

		/// <summary>
		/// Clears every position of this object on the server.
		/// </summary>
		private long OnSupportPinPositionsClearing(object sender, ProxyArchColl.DictionaryChangeArgs args)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("OnSupportPinPositionsClearing"))
			{				
				long nRecordKey = -1;

				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().SupportPinPositionsClear_Long(OID_Long);
					}
					transactionScope.Commit();
				}
				return nRecordKey;
			}
		}


		#endregion MemberType SupportPinPositions event handlers



		#region MemberType ExternalLinks event handlers

		/// <summary>
		/// Adding handler for ExternalLinks: the item is passed to ValidateObjectSessionInstances
		/// first, then only its OID is sent.
		/// </summary>
		private long OnExternalLinksAdding(object sender, ProxyArchColl.ListChangeArgs args)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksAdding"))
			{				
				long nRecordKey = -1;

				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					ValidateObjectSessionInstances(args.Item);
					lock (LockObject)
					{
						GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
					}
					transactionScope.Commit();
				}
				return nRecordKey;
			}
		}

		/// <summary>
		/// Removal is sent by position: the index is looked up in the current ExternalLinks list
		/// while the handler runs, and that index goes to the server instead of the item.
		/// </summary>
		private long OnExternalLinksRemoving(object sender, ProxyArchColl.ListChangeArgs args)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
			{				
				long nRecordKey = -1;

				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
					}
					transactionScope.Commit();
				}
				return nRecordKey;
			}
		}

		/// <summary>
		/// Clears every external link of this object on the server.
		/// </summary>
		private long OnExternalLinksClearing(object sender, ProxyArchColl.ListChangeArgs args)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksClearing"))
			{				
				long nRecordKey = -1;

				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().ExternalLinksClear_Long(OID_Long);
					}
					transactionScope.Commit();
				}
				return nRecordKey;
			}
		}

		/// <summary>
		/// Value1 and Value2 from the event args are passed unchanged as the two positions to swap.
		/// </summary>
		private long OnExternalLinksSwapping(object sender, ProxyArchColl.ListChangeArgs args)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
			{				
				long nRecordKey = -1;

				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
					}
					transactionScope.Commit();
				}
				return nRecordKey;
			}
		}

		/// <summary>
		/// Value1 and Value2 are passed unchanged to the move call, in that order.
		/// </summary>
		private long OnExternalLinksMoving(object sender, ProxyArchColl.ListChangeArgs args)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksMoving"))
			{				
				long nRecordKey = -1;

				using (ProxyArchObjs.TransactionScope transactionScope = new ProxyArchObjs.TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
					}
					transactionScope.Commit();
				}
				return nRecordKey;
			}
		}


		#endregion MemberType ExternalLinks event handlers

		#region Properties

		/// <summary>
		/// Comments
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Comments")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", ProxyArchAtts.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, Types.PropertyId.CommentCollection_Token1 )]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", ProxyArchAtts.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Types.PropertyId.CommentCollection_Token2 )]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> Comments
		{
			// Null until LoadData has run once; afterwards the same instance is kept across
			// reloads, which reconcile its contents.
			get { return _fieldComments; }
		}


		/// <summary>
		/// Collection that lists existing SupportPinPositions
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection that lists existing SupportPinPositions")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", ProxyArchAtts.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Types.PropertyId.SupportPinPositionCollection_Token1 )]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("SupportPinPosition", ProxyArchAtts.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Types.PropertyId.SupportPinPositionCollection_Token2 )]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinPosition> SupportPinPositions
		{
			// Null before the first LoadData; reloads reconcile this same instance.
			get { return _fieldSupportPinPositions; }
		}



		/// <summary>
		/// Collection which contains references to external documents.
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", ProxyArchAtts.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Types.PropertyId.ExternalLinkCollection_Token1 )]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> ExternalLinks
		{
			// Null before the first LoadData; reloads sync this same instance to the snapshot
			// order.
			get { return _fieldExternalLinks; }
		}

		#endregion Properties

		#region Proxy objects

		/// <summary>
		/// Fetched from SessionManager on every call, keyed by the contract name and this object's
		/// session; the object keeps no channel field of its own.
		/// </summary>
		private ISupportPinList GetChannel()
		{
			return global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<ISupportPinList>("ISupportPinList", SessionInstance);
		}

		object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			// IProxy callers get the same channel as the rest of this class.
			return GetChannel();
		}

		#endregion Proxy objects
		#region Notifications

		/// <summary>
		/// Routes a sub-object creation by association id to the collection it belongs to; any
		/// other association id goes to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			switch ((Types.AssociationId)notificationCreate.AID_Int)
			{
                case Types.AssociationId.SupportPinList_m_spComments:
            		_fieldComments.ProcessCreateNotification(notificationCreate);
            		break;
                case Types.AssociationId.SupportPinList_m_spSupportPinPositions:
            		_fieldSupportPinPositions.ProcessCreateNotification(notificationCreate);
            		break;
                case Types.AssociationId.SupportPinList_m_spExternalLinks:
            		_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
            		break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Asks each collection in turn and stops at the first that reports handling the OID; only
        /// if none does is the custom hook asked.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if( _fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) )
            {
                return true;
            }
            if( _fieldSupportPinPositions.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) )
            {
                return true;
            }
            if( _fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) )
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// The switch has only a default branch, so every packet, whatever its property id, is
        /// passed to OnCustomProcessUpdateNotification in packet order.
        /// </summary>
        internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                switch((Types.PropertyId)packet.PropertyId_Int)
                {
                    default:
						OnCustomProcessUpdateNotification(packet);
						break;
                }
            }
        }
        #endregion Notifications

        #region Internal find/delete methods

		/// <summary>
		/// Searches for the object with the specified id in the whole
		/// </summary>
		/// <param name="nOid">the oid of the object that should be found</param>
		/// <returns>null, if the object with the given oid is not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
			// The int OID is widened to long, which loses no value, and the long overload does the
			// work.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Searches for the object with the specified id in the collection
		/// </summary>
		/// <param name="nOid">the oid of the object that should be found</param>
		/// <returns>null, if the object with the given oid is not found</returns>
		public override ProxyArch.Interfaces.IObject FindObject(long  nOid)
		{
			ProxyArch.Interfaces.IObject objectToFind = null;

            // The start message is written only with debug logging enabled, while the result
            // message in finally is written on every call, also when the search throws.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
    		try
			{
				// Delegates to InternalFindObject, which looks at this object and its sub-objects
				// only.
				objectToFind = InternalFindObject(nOid);
				return objectToFind;
			}
			catch (System.Exception exception)
			{
				Common.Proxy.Logging.Logger.DoLog("SupportPinList.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (null != objectToFind)
				{
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, objectToFind.GetType().Name, ToString());
				}
				else
				{
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
			
		}


		/// <summary>
		/// Searches for the object with the specified id recursive in the whole tree.
		/// </summary>
		/// <param name="nOid">the oid of the object that should be found</param>
		/// <returns>null, if the object with the given oid is not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
		{
			// Widened to long and passed on to the long overload.
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Searches for the object with the specified id recursive in the whole tree.
		/// </summary>
		/// <param name="nOid">the oid of the object that should be found</param>
		/// <returns>null, if the object with the given oid is not found</returns>
		public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				ProxyArch.Interfaces.IObject objectToFind = null;

                // Start message only at debug level; the finally block logs the outcome whether or
                // not an object was found.
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
                }
				try
				{
					// Delegates to InternalFindObjectDeep, which also walks the three collections.
					objectToFind = InternalFindObjectDeep(nOid);
					return objectToFind;
				}
				catch (System.Exception exception)
				{
					Common.Proxy.Logging.Logger.DoLog("SupportPinList.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
					throw;
				}
				finally
				{
					if (null != objectToFind)
					{
						Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, objectToFind.GetType().Name, ToString());
					}
					else
					{
						Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
					}
				}				
			}
		}


		/// <summary>
		/// Puts a list of IObjects to the childObjects collection.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">if set to <c>true</c> only already loaded objects are put to the collection.</param>
		/// <param name="nHierarchyLevel">If zero, only direct children</param>
		/// <param name="dictServerObjects">The ObjectCollection, that should be filled with all found servers</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary <ProxyArchBase.ServerObjectBase, int> dictServerObjects)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// The null check runs before any logging or search.
				if (null == dictServerObjects)
				{
					throw new ArgumentNullException("dictServerObjects");
				}
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
				}

				try
				{
					// The internal walk starts at the level the caller passed; it raises the level
					// itself before descending.
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (System.Exception exception)
				{
					Common.Proxy.Logging.Logger.DoLog("SupportPinList.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
					throw;
				}
				finally
				{
					// Logs the dictionary's total count, which includes any entries the caller put
					// in before this call.
					Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Gets the child named objects.
		/// </summary>
		/// <param name="childObjects">The collection with child objects</param>
		public override void GetChildSubObjects(List <ProxyArch.Interfaces.IObject> childObjects)
		{
			// Unlike GetChildServerObjects, there is no logging context scope and no start or
			// result logging here.
			if (null == childObjects)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception exception)
			{
				Common.Proxy.Logging.Logger.DoLog("SupportPinList.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
		}


		/// <summary>
		/// Works like InternalFindObject, but only looks for ServerObjects.
		/// </summary>
		/// <param name="nServerObjectId">The SPI object id</param>
		/// <returns>Returns the ServerObject with the given OID</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			// Widened to long and passed on to the long overload.
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Works like InternalFindObject, but only looks for ServerObjects.
		/// </summary>
		/// <param name="nServerObjectId">The SPI object id</param>
		/// <returns>Returns the ServerObject with the given OID</returns>
		public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			ProxyArch.Interfaces.IObject objectToFind = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
			try
			{
				// Delegates to InternalFindServerObject, which skips comparing the collections'
				// own OIDs.
				objectToFind = InternalFindServerObject(nServerObjectId);
				return objectToFind;
			}
			catch (System.Exception exception)
			{
				Common.Proxy.Logging.Logger.DoLog("SupportPinList.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (null != objectToFind)
				{
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, objectToFind.GetType().Name, ToString());
				}
				else
				{
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
		}

		/// <summary>
		/// Checks whether the object referenced in this instance.
		/// </summary>
		/// <param name="nOid">The id of the object this instance should be checked for. </param>
		/// <returns>True, if object is referenced; otherwise false</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Widened to long and passed on to the long overload.
			return IsReferencedInHierarchy((long)nOid);
		}
			
		/// <summary>
		/// Checks whether the object referenced in this instance.
		/// </summary>
		/// <param name="nOid">The id of the object this instance should be checked for. </param>
		/// <returns>True, if object is referenced; otherwise false</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				// If the internal check throws, result is still false, so finally then logs false.
				bool result = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
                }
				try
				{
					result = InternalIsReferencedInHierarchy(nOid);
					return result;
				}
				catch (System.Exception exception)
				{
					Common.Proxy.Logging.Logger.DoLog("SupportPinList.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
					throw;
				}
				finally
				{
					Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, ToString());
				}				
			}
		}
		#endregion

		#region Undo support
		/// <summary>
		/// Passes the first property of the operation through OnCustomUndo; whatever value the hook
		/// returns is written back into that property, so the caller sees the replaced value.
		/// </summary>
		void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
		{
			ProxyArch.Rollback.UndoProperty undoProperty = operation[0]; // SupportPinList currently only supports a single undo value.

			Types.PropertyId id = undoProperty.Id;
			object value = undoProperty.Value;
			value = OnCustomUndo(id, value);
			undoProperty.Value = value;
		}		

		#endregion Undo support


		#region Internal Find/Delete Methods

		/// <summary>
		/// Internal method. Searches for the object with the specified id.
		/// </summary>
		/// <param name="nOid">the oid of the object that should be found</param>
		/// <returns>null, if the object with the given oid is not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchIF.IObject  InternalFindObject(int nOid)
		{
			// Widened to long and passed on to the long overload.
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Internal method. Searches for the object with the specified id .
		/// </summary>
		/// <param name="nOid">the oid of the object that should be found</param>
		/// <returns>null, if the object with the given oid is not found</returns>
		public override ProxyArchIF.IObject  InternalFindObject(long nOid)
		{
			try
			{
				// Checks only this object, then InternalFindSubObject; it does not walk the
				// collections itself as InternalFindObjectDeep does.
				if (OID_Long == nOid)
				{
					return this;
				}
				else
				{
					return InternalFindSubObject(nOid);
				}
			}
			catch (System.Exception exception)
			{
				Common.Proxy.Logging.Logger.DoLog("SupportPinList.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
		}


		/// <summary>
		/// Internal method. Searches for the object with the specified id recursive in the whole tree.
		/// </summary>
		/// <param name="nOid">the oid of the object that should be found</param>
		/// <returns>null, if the object with the given oid is not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchIF.IObject  InternalFindObjectDeep(int nOid)
		{
			// Widened to long and passed on to the long overload.
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Internal method. Searches for the object with the specified id recursive in the whole tree.
		/// </summary>
		/// <param name="nOid">the oid of the object that should be found</param>
		/// <returns>null, if the object with the given oid is not found</returns>
		public override ProxyArchIF.IObject  InternalFindObjectDeep(long nOid)
		{
			try
			{
				ProxyArch.Interfaces.IObject found = null;

				// Search order is this object, then Comments, SupportPinPositions and
				// ExternalLinks, each compared by its own OID before its contents are searched,
				// then the custom hook; the first match wins.
				if (OID_Long == nOid)
				{
					return this;
				}
				// Null checks allow a search before the first LoadData has created the
				// collections.
				if (null != _fieldComments)
				{
					if (_fieldComments.OID_Long == nOid)
					{
						return _fieldComments;
					}

					found = ((ProxyArchIntern)_fieldComments).InternalFindObjectDeep(nOid);
					if (null != found)
					{
						return found;
					}
				}
				if (null != _fieldSupportPinPositions)
				{
					if (_fieldSupportPinPositions.OID_Long == nOid)
					{
						return _fieldSupportPinPositions;
					}

					found = ((ProxyArchIntern)_fieldSupportPinPositions).InternalFindObjectDeep(nOid);
					if (null != found)
					{
						return found;
					}
				}
				if (null != _fieldExternalLinks)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return _fieldExternalLinks;
					}

					found = ((ProxyArchIntern)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (null != found)
					{
						return found;
					}
				}

				// Returns whatever the hook finds, null when nothing matched.
				found = OnInternalFindObjectDeep(nOid);

				return found;
			}
			catch (System.Exception exception)
			{
				Common.Proxy.Logging.Logger.DoLog("SupportPinList.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Internal method. Searches for the object with the specified id recursive in the whole tree.
		/// </summary>
		/// <param name="nServerObjectId">the oid of the object that should be found</param>
		/// <returns>null, if the object with the given oid is not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchIF.IObject  InternalFindServerObject(int nServerObjectId)
		{
			// Widened to long and passed on to the long overload.
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Internal method. Searches for the object with the specified id recursive in the whole tree.
		/// </summary>
		/// <param name="nServerObjectId">the oid of the object that should be found</param>
		/// <returns>null, if the object with the given oid is not found</returns>
		public override ProxyArchIF.IObject  InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				ProxyArch.Interfaces.IObject found = null;
					
				// Unlike the deep search, a collection's own OID is not compared; only its
				// contents are searched for server objects.
				if (OID_Long == nServerObjectId)
				{
					return this;
				}
				if (null != _fieldComments)
				{

					found = ((ProxyArchIntern)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (null != found)
					{
						return found;
					}
				}
				if (null != _fieldSupportPinPositions)
				{

					found = ((ProxyArchIntern)_fieldSupportPinPositions).InternalFindServerObject(nServerObjectId);
					if (null != found)
					{
						return found;
					}
				}
				if (null != _fieldExternalLinks)
				{

					found = ((ProxyArchIntern)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (null != found)
					{
						return found;
					}
				}

				// The custom hook is asked only after all three collections found nothing.
				found = OnInternalFindServerObject(nServerObjectId);
				return found;			
			}
			catch (System.Exception exception)
			{
				Common.Proxy.Logging.Logger.DoLog("SupportPinList.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Internal method. query all children
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">if set to <c>true</c> only already loaded objects are put to the collection.</param>
		/// <param name="nHierarchyLevel">Zero when direct children are queried, 1 for all children</param>
		/// <param name="dictServerObjects">The dictionary of ServerObjects</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary <ProxyArchBase.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised by one before descending, so a call with 0 passes 1 to the
				// collections and to the hook.
				nHierarchyLevel++;
				// Collections that are resource objects are skipped; the others add their server
				// objects to the shared dictionary in field order.
				if( null != _fieldComments && !_fieldComments.IsResourceObject )
				{
    				((ProxyArchIntern)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if( null != _fieldSupportPinPositions && !_fieldSupportPinPositions.IsResourceObject )
				{
    				((ProxyArchIntern)_fieldSupportPinPositions).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if( null != _fieldExternalLinks && !_fieldExternalLinks.IsResourceObject )
				{
    				((ProxyArchIntern)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The hook receives the same raised level and dictionary as the collections.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

			}
			catch (System.Exception exception)
			{
				Common.Proxy.Logging.Logger.DoLog("SupportPinList.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
		}


		/// <summary>
		/// Puts a list of ChildNamedObject to the referenced list.
		/// </summary>
		/// <param name="childObjects">The collection with objects.</param>
		public override void InternalGetChildSubObjects(List <ProxyArchIF.IObject> childObjects)
		{
			try
			{
				// Collections that are resource objects or named objects are skipped; the
				// remaining ones add their sub-objects to childObjects, then the hook runs.
				if( null != _fieldComments && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject )
				{
    				((ProxyArchIntern)_fieldComments).InternalGetChildSubObjects(childObjects);
				}
				if( null != _fieldSupportPinPositions && !_fieldSupportPinPositions.IsResourceObject && !_fieldSupportPinPositions.IsNamedObject )
				{
    				((ProxyArchIntern)_fieldSupportPinPositions).InternalGetChildSubObjects(childObjects);
				}
				if( null != _fieldExternalLinks && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject )
				{
    				((ProxyArchIntern)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);

			}
			catch (System.Exception exception)
			{
				Common.Proxy.Logging.Logger.DoLog("SupportPinList.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Internal method. Checks whether the object referenced in this instance.
		/// </summary>
		/// <param name="nOid">The id of the object this instance should be checked for. </param>
		/// <returns>True, if object is referenced; otherwise false</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// Widened to long and passed on to the long overload.
			return InternalIsReferencedInHierarchy((long)nOid);
		}
			
		/// <summary>
		/// Internal method. Checks whether the object referenced in this instance.
		/// </summary>
		/// <param name="nOid">The id of the object this instance should be checked for. </param>
		/// <returns>True, if object is referenced; otherwise false</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Same order as InternalFindObjectDeep, returning true at the first hit: this
				// object's OID, each collection's OID, then its contents, and finally the custom
				// hook.
				if (OID_Long == nOid)
				{
					return true;
				}
				if (null != _fieldComments)
				{
					if (_fieldComments.OID_Long == nOid)
					{
						return true;
					}

					if (((ProxyArchIntern)_fieldComments).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (null != _fieldSupportPinPositions)
				{
					if (_fieldSupportPinPositions.OID_Long == nOid)
					{
						return true;
					}

					if (((ProxyArchIntern)_fieldSupportPinPositions).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (null != _fieldExternalLinks)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return true;
					}

					if (((ProxyArchIntern)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception exception)
			{
				Common.Proxy.Logging.Logger.DoLog("SupportPinList.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
		}

		#endregion Internal Find/Delete Methods
	}
}
