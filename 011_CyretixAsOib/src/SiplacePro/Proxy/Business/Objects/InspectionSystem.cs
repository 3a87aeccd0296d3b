/*
 * Client-side proxy for one inspection system object held by a remote object server, reached
 * through a channel that the session manager returns for the "IInspectionSystem" contract.
 * Constructors either ask the server to create a new object, in a given folder or in the session's
 * temporary folder, or load an existing one by OID, path or contract data; every path ends in
 * LoadData, which fills the scalar fields, syncs the Comments dictionary and ExternalLinks list,
 * and stores the type reference in a coupler that is resolved lazily. Writes go to the server
 * first inside a transaction scope and are then mirrored locally and recorded with the rollback
 * manager, which Undo later swaps back. Most server calls share one retry loop driven by the
 * session's liveness flag and a retry counter that the reliable-channel helper receives by
 * reference. Notifications, undo and the find/traversal methods work on the same fields that
 * LoadData fills.
 */
using System;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

using STypes = System.Runtime.Serialization;


using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyBizObjects = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchBizObj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BizObjects;

using BizTypesContr = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using BizTypesProxy = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ArchBaseContr = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using ProxyArchBaseClasses = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

using ProxyArchCollections = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using ProxyArchObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchReadOnly = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ReadOnly;
using ProxyArchAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArchUI = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.UI;

using ProxyArchRollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

using ProxyArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

using SerialNotiCR = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

using ProxyLog = Cyretix.As.Oib.Common.Proxy.Logging;

using System.Net;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region InspectionSystem
	/// <summary>
	/// Proxy for InspectionSystem object type.
	/// </summary>
	[Serializable]
	[ProxyArchAttributes::SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed class InspectionSystem : ProxyArchBaseClasses.ServerObjectBase, STypes::IDeserializationCallback, ProxyArchInterfaces.IProxy, ProxyArchInterfaces.IUndo
	{
		#region Fields
		// <summary>
		// Fields used to hold scalar Property values.
		// </summary>
		private string _fieldIPName = "";
		/// <summary>
		/// Numeric form of the address as the server stores it. The dotted text form is never
		/// cached in this class; IPAddressString and GetIPAddressString fetch it from the server on
		/// each call.
		/// </summary>
		private int _fieldIPAddress = 0;
		private string _fieldSoftwareVersion = "";
		
		/// <summary>
		/// Holds only the OID of the referenced inspection system type. LoadData and the Type
		/// setter write it, and the Type getter and the find methods turn it into a proxy on
		/// demand. It is readonly, so it is the same coupler instance for the object's whole life
		/// and only its OID changes.
		/// </summary>
		private readonly ProxyArchObjects::Coupler _fieldTypeId = new ProxyArchObjects::Coupler();
		
		/// <summary>
		/// Created on the first LoadData call and reused on every later load, which syncs its
		/// contents in place rather than replacing it. The code dereferences it without a null
		/// check in the notification handlers, so those handlers depend on a completed load.
		/// </summary>
		private ProxyArchCollections::DictionaryProxy<int, string> _fieldComments;
		/// <summary>
		/// Like the comments dictionary, this list proxy is created once in LoadData and later
		/// synced in place. For non-resource objects, local edits go to the server through the five
		/// list change handlers attached at creation.
		/// </summary>
		private ProxyArchCollections::ListProxy<ProxyBiz::ExternalLink> _fieldExternalLinks;
		/// <summary>
		/// Cached proxy for the type. LoadData sets it back to null on every load, so the next Type
		/// read rebuilds it from the coupler.
		/// </summary>
		private ProxyBiz::InspectionSystemType _fieldType;
		#endregion

		#region Construction and Deserialization

		#region Construction
		// <summary>
		// Constructor when creating new instance.
		// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystem(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public InspectionSystem(ProxyBizTypes::ResourceIDs resourceId)
		{
			// Creates a new object on the server in the session's temporary folder for this object
			// type. These obsolete overloads call no explicit base constructor, so SessionInstance
			// is whatever the parameterless base constructor provides.
			using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
			{
				int retry = 0;
				// The loop body never increments retry itself. The loop ends through break after a
				// successful load, through an exception rethrown from a handler or helper, or when
				// a helper that gets retry by reference has raised it to the session's maximum.
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the session is still initializing, the liveness check is skipped
						// and the call is attempted even if the service is not yet marked alive.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// ping the host to determine whether the network is alive. An exception is thrown if it's not
							ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							// Restarts the attempt from the liveness test without calling the
							// server; the helper may already have advanced retry.
							continue;
						}

						// The temporary folder is looked up again on each attempt, so a retry
						// after a communication failure repeats the lookup as well as the create
						// call.
						int folderOid = SessionInstance.GetTempFolder(ProxyTypes::ObjectServerType.InspectionSystem).OID;
						// The server creates the object and returns its contract data, and
						// LoadData turns that into this proxy's state, including its OID. The
						// resource id enum is sent as its integer value.
						LoadData(GetChannel().CreateFromFolder_Int((int) resourceId, folderOid));
						// A successful round trip marks the whole session alive, so later calls on
						// any proxy of this session skip the liveness ping.
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						// ping the host to determine whether the network is alive. An exception is thrown if it's not
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketCommException)
					{
						// Socket errors get the same retry handling as WCF communication
						// exceptions.
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						// Any other failure, such as an error from the server or from LoadData, is
						// logged and rethrown at once, so the using block is left without reaching
						// Commit.
						ProxyLog.Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Commit runs whenever the loop ends without an exception, which also covers the
				// case where the retry counter ran out before LoadData succeeded.
				transactionScope.Commit();
			}
		}
		// <summary>
		// Constructor when creating new instance.
		// </summary>
		// <param name='folder'>
		// Sub-Folder instance to contain this instance.
		// </param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystemProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public InspectionSystem(ProxyBizTypes::ResourceIDs resourceId,ProxyBiz::Folder folder)
		{
			// Same flow as the temporary-folder overload, but the object is created in the
			// caller's folder. folder.OID is read inside the try, so a null folder raises a
			// NullReferenceException, which falls to the generic handler that logs and rethrows.
			using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
			{
				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// ping the host to determine whether the network is alive. An exception is thrown if it's not
							ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}

						// The caller's folder OID takes the place of the temporary-folder lookup;
						// the rest matches the overload without a folder.
						LoadData(GetChannel().CreateFromFolder_Int((int) resourceId, folder.OID));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						// ping the host to determine whether the network is alive. An exception is thrown if it's not
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketCommException)
					{
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						ProxyLog.Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}
		// <summary>
		// Constructor when creating new instance and assigning a name and a user text
		// </summary>
		// <param name='strName'>
		// The name being assigned to this object.
		// </param>
		// <param name='strUserText'>
		// The user text being assigned to this object.
		// </param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public InspectionSystem(ProxyBizTypes::ResourceIDs resourceId,string strName,string strUserText)
		{
			// Creates the object in the session's temporary folder and has the server set its name
			// and user text in the same create call.
			using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
			{
				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// ping the host to determine whether the network is alive. An exception is thrown if it's not
							ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}

						int folderOid = SessionInstance.GetTempFolder(ProxyTypes::ObjectServerType.InspectionSystem).OID;
						// Name and user text are sent unchanged; any validation of them is done on
						// the server side.
						LoadData(GetChannel().CreateFromFolderWithNameUserText_Int((int) resourceId, folderOid, strName, strUserText));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						// ping the host to determine whether the network is alive. An exception is thrown if it's not
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketCommException)
					{
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						ProxyLog.Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}
		// <summary>
		// Constructor when creating new instance and assigning a name and a user text.
		// </summary>
		// <param name='folder'>
		// Sub-Folder instance to contain this instance.
		// </param>
		// <param name='strName'>
		// The name being assigned to this object.
		// </param>
		// <param name='strUserText'>
		// The user text being assigned to this object.
		// </param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public InspectionSystem(ProxyBizTypes::ResourceIDs resourceId,ProxyBiz::Folder folder,string strName,string strUserText)
		{
			// Same as the name-and-user-text overload, but the object is placed in the given
			// folder.
			using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
			{
				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// ping the host to determine whether the network is alive. An exception is thrown if it's not
							ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}

						// Create call with the explicit folder OID, name and user text.
						LoadData(GetChannel().CreateFromFolderWithNameUserText_Int((int) resourceId, folder.OID, strName, strUserText));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						// ping the host to determine whether the network is alive. An exception is thrown if it's not
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketCommException)
					{
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						ProxyLog.Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}
		// <summary>
		// Constructor when creating new instance and assigning a name.
		// </summary>
		// <param name='folder'>
		// Sub-Folder instance to contain this instance.
		// </param>
		// <param name='strName'>
		// The name being assigned to this object.
		// </param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public InspectionSystem(ProxyBizTypes::ResourceIDs resourceId,ProxyBiz::Folder folder,string strName)
		{
			// Creates the object in the given folder with a name and without user text.
			using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
			{
				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// ping the host to determine whether the network is alive. An exception is thrown if it's not
							ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}

						// Only the name is sent; the server decides the user text of the new
						// object.
						LoadData(GetChannel().CreateFromFolderWithName_Int((int) resourceId, folder.OID, strName));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						// ping the host to determine whether the network is alive. An exception is thrown if it's not
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketCommException)
					{
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						ProxyLog.Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}
		// <summary>
		// Constructor when creating new instance.
		// </summary>
		public InspectionSystem(ProxyBizTypes::ResourceIDs resourceId, ProxyArch::Session session) : 
			base(session)
		{
			// From here on the overloads pass the given session to the base constructor, so
			// SessionInstance, the transaction scope and the channel all belong to that session.
			// They are not obsolete and mirror the obsolete overloads one to one.
			using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
			{
				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// ping the host to determine whether the network is alive. An exception is thrown if it's not
							ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}

						// The temporary folder comes from the given session, so each session has
						// its own.
						int folderOid = SessionInstance.GetTempFolder(ProxyTypes::ObjectServerType.InspectionSystem).OID;
						LoadData(GetChannel().CreateFromFolder_Int((int) resourceId, folderOid));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						// ping the host to determine whether the network is alive. An exception is thrown if it's not
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketCommException)
					{
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						ProxyLog.Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}
		// <summary>
		// Constructor when creating new instance.
		// </summary>
		// <param name='folder'>
		// Sub-Folder instance to contain this instance.
		// </param>
		public InspectionSystem(ProxyBizTypes::ResourceIDs resourceId,ProxyBiz::Folder folder, ProxyArch::Session session) : 
			base(session)
		{
			// Session-aware variant that creates the object in the caller's folder.
			using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
			{
				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// ping the host to determine whether the network is alive. An exception is thrown if it's not
							ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}

						LoadData(GetChannel().CreateFromFolder_Int((int) resourceId, folder.OID));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						// ping the host to determine whether the network is alive. An exception is thrown if it's not
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketCommException)
					{
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						ProxyLog.Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}
		// <summary>
		// Constructor when creating new instance and assigning a name and a user text
		// </summary>
		// <param name='strName'>
		// The name being assigned to this object.
		// </param>
		// <param name='strUserText'>
		// The user text being assigned to this object.
		// </param>
		public InspectionSystem(ProxyBizTypes::ResourceIDs resourceId,string strName,string strUserText, ProxyArch::Session session) : 
			base(session)
		{
			// Session-aware variant that creates the object in the temporary folder and sets its
			// name and user text.
			using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
			{
				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// ping the host to determine whether the network is alive. An exception is thrown if it's not
							ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}

						int folderOid = SessionInstance.GetTempFolder(ProxyTypes::ObjectServerType.InspectionSystem).OID;
						LoadData(GetChannel().CreateFromFolderWithNameUserText_Int((int) resourceId, folderOid, strName, strUserText));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						// ping the host to determine whether the network is alive. An exception is thrown if it's not
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketCommException)
					{
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						ProxyLog.Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}
		// <summary>
		// Constructor when creating new instance and assigning a name and a user text.
		// </summary>
		// <param name='folder'>
		// Sub-Folder instance to contain this instance.
		// </param>
		// <param name='strName'>
		// The name being assigned to this object.
		// </param>
		// <param name='strUserText'>
		// The user text being assigned to this object.
		// </param>
		public InspectionSystem(ProxyBizTypes::ResourceIDs resourceId,ProxyBiz::Folder folder,string strName,string strUserText, ProxyArch::Session session) : 
			base(session)
		{
			// Session-aware variant that takes a folder, name and user text.
			using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
			{
				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// ping the host to determine whether the network is alive. An exception is thrown if it's not
							ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}

						LoadData(GetChannel().CreateFromFolderWithNameUserText_Int((int) resourceId, folder.OID, strName, strUserText));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						// ping the host to determine whether the network is alive. An exception is thrown if it's not
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketCommException)
					{
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						ProxyLog.Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}
		// <summary>
		// Constructor when creating new instance and assigning a name.
		// </summary>
		// <param name='folder'>
		// Sub-Folder instance to contain this instance.
		// </param>
		// <param name='strName'>
		// The name being assigned to this object.
		// </param>
		public InspectionSystem(ProxyBizTypes::ResourceIDs resourceId,ProxyBiz::Folder folder,string strName, ProxyArch::Session session) : 
			base(session)
		{
			// Session-aware variant that takes a folder and a name.
			using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
			{
				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// ping the host to determine whether the network is alive. An exception is thrown if it's not
							ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}

						LoadData(GetChannel().CreateFromFolderWithName_Int((int) resourceId, folder.OID, strName));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						// ping the host to determine whether the network is alive. An exception is thrown if it's not
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketCommException)
					{
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						ProxyLog.Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}
		// <summary>
		// Internal constructor from OID of existing instance.
		// </summary>
		internal InspectionSystem(int nOid, ProxyArch::Session session) : 
			base(session)
		{
			// Loads an existing object by OID through the retry loop in Load(int). Unlike the
			// creating constructors, it opens no transaction scope.
			Load(nOid);
		}
		// <summary>
		// Internal constructor from full path of existing instance.
		// </summary>
		internal InspectionSystem(string strPath, ProxyArch::Session session) : 
			base(session)
		{
			// Loads an existing object by its folder path; the path format is whatever the
			// server's LoadNi accepts.
			Load(strPath);
		}
		// <summary>
		// Constructor when cloning existing instance.
		// </summary>
		internal InspectionSystem(BizTypesContr::InspectionSystem data, ProxyArch::Session session) : 
			base(session)
		{
			// Builds the proxy straight from contract data already received, with no server round
			// trip.
			LoadData(data);
		}
		// <summary>
		// Constructor when cloning existing instance.
		// </summary>
		internal InspectionSystem(ArchBaseContr::NamedObjectBase data, ProxyArch::Session session) : 
			base(session)
		{
			// The explicit cast throws InvalidCastException when the data is a named object of
			// another type, and passes a null reference through to LoadData.
			LoadData((BizTypesContr::InspectionSystem) data);
		}
	    #endregion

		#region Deserialization
		// <summary>
		// Restores the session and the parent links after deserialization.
		// </summary>
		void STypes::IDeserializationCallback.OnDeserialization(object sender)
		{
			// Deserialized proxies are bound to the session marked for deserialization, since no
			// session reference is restored by the serializer.
			SetSessionInstance(ProxyArchObjects::Session.InitializingSessionForDeserialization);
			// Only resource objects are put back into the object cache, as static objects under
			// their OID; other objects are not re-registered here.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticObject(OID, this);
			}
			// Restores the parent links last, after the session and cache entry are in place.
			SetParentsAfterDeserialization();
		}
		#endregion

		#region Load
		// <summary>
		// Load method used when loading existing instance by OID
		// </summary>
		private void Load(int nOid)
		{
			// Retry loop for loading by OID, with the same liveness and error handling as the
			// constructors but no transaction scope, since it only reads.
			int retry = 0;
			while (retry < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						// ping the host to determine whether the network is alive. An exception is thrown if it's not
						ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
						continue;
					}

					// LoadNi returns the contract object, and LoadData copies it into this proxy.
					LoadData(GetChannel().LoadNi(nOid));
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					// ping the host to determine whether the network is alive. An exception is thrown if it's not
					ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
				}
				catch(System.Net.Sockets.SocketException socketCommException)
				{
					ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
				}
				catch (System.Exception ex)
				{
					ProxyLog.Logger.DoLog("InspectionSystem.Load(int nOid): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		// <summary>
		// Load method used when loading existing instance by path.
		// ('/' used as folder separator).
		// </summary>
		private void Load(string strPath)
		{
			int retry = 0;
			while (retry < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						// ping the host to determine whether the network is alive. An exception is thrown if it's not
						ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
						continue;
					}

					// Same as the OID load, but the server resolves the object by path.
					LoadData(GetChannel().LoadNi(strPath));
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					// ping the host to determine whether the network is alive. An exception is thrown if it's not
					ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
				}
				catch(System.Net.Sockets.SocketException socketCommException)
				{
					ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
				}
				catch (System.Exception ex)
				{
					ProxyLog.Logger.DoLog("InspectionSystem.Load(string strPath): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		// <summary>
		// Method used when loading existing instance from contracts object.
		// </summary>
		internal override void LoadDataFromBase(ArchBaseContr::ObjectBase data)
		{
			// The as-cast makes this method do nothing when the data is of another type or null,
			// instead of throwing.
			BizTypesContr::InspectionSystem obj = data as BizTypesContr::InspectionSystem;
			if (obj != null)
			{
				LoadData(obj);
			}
		}
		#endregion

		#region LoadData
		// <summary>
		// Called by outside proxies.
		// </summary>
		internal void LoadData(BizTypesContr::InspectionSystem data)
		{
			// The whole load runs under the object's lock, so a load and a concurrent notification
			// or collection sync through the same lock cannot interleave.
			lock (LockObject)
			{
				// Logs before the early return, so repeated loads of a resource object still show
				// up in the log.
				ProxyLog.Logger.DoLog("Loading InspectionSystem with OID: {0}", data.OID);
				// Resource objects are loaded once and never refreshed afterwards; any later data
				// for them is dropped here.
				if (IsLoaded && IsResourceObject) return;

				// IsLoaded stays false until the last line. If any step throws, the object remains
				// marked as not loaded.
				IsLoaded = false;

				//Map the Oids for Unsaved objects
				if (data.OID < 0)
				{
					// Negative OIDs belong to objects that have not yet been saved. If the session
					// has mapped such an OID to a real one, the data is rewritten before use; for
					// example, with MapOids holding -5 → 1200, incoming OID -5 becomes 1200.
					// Unmapped negative OIDs are kept as they are.
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				// The OID must be set before base.LoadData and before the cache registration on
				// the next lines, which key on it.
				SetOid(data.OID);
				
				base.LoadData(data);
				// Registers this proxy as the named object for its OID, so later lookups in the
				// session cache return this instance.
				SessionInstance.ObjectCache.AddNamedObject(OID, this);
				_fieldIPName = data.IPName;
				_fieldIPAddress = data.IPAddress;
				_fieldSoftwareVersion = data.SoftwareVersion;

				// First load: create the dictionary proxy, then fill it from the data without
				// going back to the server.
				if (_fieldComments == null)
				{
				    // A one-element flag list passed through to the dictionary proxy; its meaning
				    // is defined by DictionaryProxy.
				    var key = new List<bool> { false };

				    // For resource objects the dictionary has no association id and no change
				    // handlers, so edits to it are not sent to the server by this class.
				    if (IsResourceObject)
				    {
				        _fieldComments = new ProxyArchCollections::DictionaryProxy<int,string>(SessionInstance, this, false,key);
				    }
				    else
				    {
				        // For ordinary objects the dictionary is tied to the comments association,
				        // and each add, remove or clear is routed to the handlers below, which
				        // call the server.
				        _fieldComments = new ProxyArchCollections::DictionaryProxy<int,string>(SessionInstance, this, ProxyTypes::AssociationId.InspectionSystem_m_spComments, false, key);
    				    _fieldComments.DictionaryAdding += new ProxyArchCollections.DictionaryChangeEvent(OnCommentsAdding);
				    	_fieldComments.DictionaryRemoving += new ProxyArchCollections.DictionaryChangeEvent(OnCommentsRemoving);
				    	_fieldComments.DictionaryClearing += new ProxyArchCollections.DictionaryChangeEvent(OnCommentsClearing);
					}

					// Each incoming entry carries the dictionary key and a pair whose Key is a
					// record id and whose Value is the comment text. AddInternal takes them in
					// that order and fires no change handler.
					if (data.Comments_CR != null)
					{
						foreach (var item in data.Comments_CR)
						{
							_fieldComments.AddInternal(item.Key, item.Value.Value, item.Value.Key);
						}
					}
				}
				else
				{
					if (data.Comments_CR != null)
					{
						// Reload path: the helper lists the local keys it considers stale against
						// the incoming data. The loop then adds or replaces entries whose key and
						// record id pair is not already present. Example: local {1:r10, 2:r11},
						// incoming {1:r10, 3:r12}; if the helper reports key 2, then key 1 is
						// kept, key 3 is added, and key 2 is removed afterwards.
						List<int> keysToRemove = ProxyArchCollections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR);
						foreach (var item in data.Comments_CR)
						{
							if (!_fieldComments.ContainsCollectionRecord(item.Key, item.Value.Key))
							{
								// A key that exists under a different record id is removed first
								// so the add cannot collide. It is also dropped from keysToRemove
								// so the final pass does not delete the entry just added.
								if (_fieldComments.ContainsKey(item.Key))
								{
									_fieldComments.RemoveInternal(item.Key);
									keysToRemove.Remove(item.Key);
								}
							    _fieldComments.AddInternal(item.Key, item.Value.Value, item.Value.Key);
							}
						}

						// Removes the stale keys last, after every incoming entry has been
						// applied.
						foreach (var key in keysToRemove)
						{
							_fieldComments.RemoveInternal(key);
						}
					}
					else
					{
						// No comments in the data means the server has none, so the local
						// dictionary is emptied without calling the server.
						_fieldComments.ClearInternal();
					}
				}
				// First load of the list: create it, then fill it in server order.
				if (_fieldExternalLinks == null)
				{
				    if (IsResourceObject)
				    {
				        // Resource objects get a list with no association and no handlers, like
				        // the dictionary above.
				        _fieldExternalLinks = new ProxyArchCollections::ListProxy<ProxyBiz::ExternalLink>(SessionInstance, this, false, false);
				    }
				    else
				    {
				        // The five handlers forward add, remove, clear, swap and move to the
				        // server. They are attached only here, at creation, so a reload never
				        // attaches them twice.
				        _fieldExternalLinks = new ProxyArchCollections::ListProxy<ProxyBiz::ExternalLink>(SessionInstance, this, ProxyTypes::AssociationId.InspectionSystem_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += new ProxyArchCollections.ListChangeEvent(OnExternalLinksAdding);
						_fieldExternalLinks.ListRemoving += new ProxyArchCollections.ListChangeEvent(OnExternalLinksRemoving);
						_fieldExternalLinks.ListClearing += new ProxyArchCollections.ListChangeEvent(OnExternalLinksClearing);
						_fieldExternalLinks.ListSwapping += new ProxyArchCollections.ListChangeEvent(OnExternalLinksSwapping);
						_fieldExternalLinks.ListMoving += new ProxyArchCollections.ListChangeEvent(OnExternalLinksMoving);
					}

					if (data.ExternalLinks != null)
					{
						foreach (BizTypesContr::ExternalLink item in data.ExternalLinks)
						{
						    // Each contract link is matched to an existing proxy for the same item
						    // or gets a new one, owned by this list under the external-links
						    // association. An index of -1 passes no explicit position, and
						    // AddInternal fires none of the change handlers.
						    var obj = ProxyArchObjects::ObjectInstanceHelper.GetOrCreateNonserver<BizTypesContr::ExternalLink, BizTypesProxy::ExternalLink>(SessionInstance, item, _fieldExternalLinks, ProxyTypes::AssociationId.InspectionSystem_m_spExternalLinks, false);
							_fieldExternalLinks.AddInternal(obj, -1);
						}
					}
				}
				else
				{
					if (data.ExternalLinks != null)
					{
						// Reload path: the helper maps each position in the incoming list to a
						// local proxy it can reuse. Example: with three incoming links and a map
						// {0: A, 2: C}, position 0 reuses A, position 1 gets a new proxy, and
						// position 2 reuses C.
						Dictionary<int, BizTypesProxy::ExternalLink> existingObjects = ProxyArchCollections.CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
						// The new list is built in the server's order so that SyncInternal can
						// make the local list match it exactly.
						List<BizTypesProxy::ExternalLink> newList = new List<BizTypesProxy::ExternalLink>(data.ExternalLinks.Count);

						int index = 0;
						foreach (BizTypesContr::ExternalLink item in data.ExternalLinks)
						{
							BizTypesProxy::ExternalLink obj = null;
							// Reused proxies are refreshed from the incoming data, so a proxy
							// reference a caller holds stays valid across reloads.
							if (existingObjects.ContainsKey(index))
							{
								obj = existingObjects[index];
								obj.LoadData(item);
							}
							else
							{
								obj = ProxyArchObjects::ObjectInstanceHelper.GetOrCreateNonserver<BizTypesContr::ExternalLink, BizTypesProxy::ExternalLink>(SessionInstance, item, _fieldExternalLinks,
									ProxyTypes::AssociationId.InspectionSystem_m_spExternalLinks, false);
							}
							newList.Add(obj);
							index++;
						}
						// Replaces the local contents with the rebuilt list in one step instead of
						// through individual adds and removes.
						_fieldExternalLinks.SyncInternal(newList);
					}
					else
					{
						// A null list in the data empties the local list without any server call.
						_fieldExternalLinks.ClearInternal();
					}
				}
				// Only the type's OID is stored. Clearing the cached proxy forces the next Type
				// read, or a find, to resolve the type again from this OID.
				_fieldTypeId.SetOID(data.Type, SessionInstance);
				_fieldType = null;

				// These calls run before IsLoaded is set, so code reached from them still sees the
				// object as loading.
				UpdateObjectType(ProxyTypes::ObjectType.InspectionSystem);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		// <summary>
		// Called when reloading existing instance.
		// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
				// Single-attempt reload with no retry loop and no transaction scope. Any failure,
				// including a communication error, is logged and rethrown to the caller.
				BizTypesContr::InspectionSystem data = GetChannel().LoadNi(OID);

				LoadData(data);

				SessionInstance.IsServiceAlive = true;
			}
			catch (System.Exception ex)
			{
				ProxyLog.Logger.DoLog("InspectionSystem.ReloadInitialize(): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		// <summary>
		// Called when reloading existing instance from outside proxy.
		// </summary>
		// <remarks>
		// This reload should only be called from the outside. It calls <see cref="BizTypesProxy::InspectionSystem.ReloadInitialize" /> before calling OnObjectChanged.
		// </remarks>
		public override void Reload()
		{
			// Public reload with the standard retry loop. LoadData's early return for resource
			// objects means that for them this fetches data that is then dropped.
			int retry = 0;
			while (retry < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						// ping the host to determine whether the network is alive. An exception is thrown if it's not
						ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
						continue;
					}

					BizTypesContr::InspectionSystem data = GetChannel().LoadNi(OID);

					LoadData(data);

					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					// ping the host to determine whether the network is alive. An exception is thrown if it's not
					ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
				}
				catch(System.Net.Sockets.SocketException socketCommException)
				{
					ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
				}
				catch (System.Exception ex)
				{
					ProxyLog.Logger.DoLog("InspectionSystem.Reload(): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#endregion		
		#endregion

		#region Collection Handling
		/// <summary>
		/// Fires when a comment is added through the Comments dictionary of a non-resource object.
		/// The server's CommentsAdd2 result is returned to the dictionary proxy. Key and value are
		/// cast from object, so values of another type throw InvalidCastException.
		/// </summary>
		private int OnCommentsAdding(Object sender, ProxyArchCollections::DictionaryChangeArgs args)
		{
			int retVal = -1;
			using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
			{
				retVal = GetChannel().CommentsAdd2(OID, (int) args.Key, (string)args.Value);
				transactionScope.Commit();
			}
			return retVal;
		}
		/// <summary>
		/// Fires on removal of a comment; only the key goes to the server. The -1 return value is
		/// passed back to the dictionary proxy unchanged.
		/// </summary>
		private int OnCommentsRemoving(Object sender, ProxyArchCollections::DictionaryChangeArgs args)
		{
			int retVal = -1;
			using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
			{
				GetChannel().CommentsRemove(OID, (int) args.Key);
				transactionScope.Commit();
			}
			return retVal;
		}
		/// <summary>
		/// Clears all comments on the server in one call. Like the other handlers, it makes a
		/// single attempt with no retry loop.
		/// </summary>
		private int OnCommentsClearing(Object sender, ProxyArchCollections::DictionaryChangeArgs args)
		{
			int retVal = -1;
			using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
			{
				GetChannel().CommentsClear(OID);
				transactionScope.Commit();
			}
			return retVal;
		}
			/// <summary>
			/// Fires when a link is added to ExternalLinks. The item's session is checked against
			/// this object's before its OID is sent, so a link from another session is refused
			/// before any server call.
			/// </summary>
			private int OnExternalLinksAdding(Object sender, ProxyArchCollections::ListChangeArgs args)
			{
				int retVal = -1;
				using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
				{
					ValidateObjectSessionInstances(args.Item);
			
					
					GetChannel().ExternalLinksAdd(OID, ((ProxyBiz::ExternalLink) args.Item).OID);
					transactionScope.Commit();
				}
				return retVal;
			}
			private int OnExternalLinksRemoving(Object sender, ProxyArchCollections::ListChangeArgs args)
			{
				int retVal = -1;
				using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
				{
			
					
					// The server is told the position rather than the OID. That position is taken
					// from the local list when the event fires, so it refers to the right item
					// only while the item is still in the list.
					GetChannel().ExternalLinksRemove(OID, this.ExternalLinks.IndexOf((ProxyBiz::ExternalLink)args.Item));
					transactionScope.Commit();
				}
				return retVal;
			}
			/// <summary>
			/// Clears all external links on the server.
			/// </summary>
			private int OnExternalLinksClearing(Object sender, ProxyArchCollections::ListChangeArgs args)
			{
				int retVal = -1;
				using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
				{
					GetChannel().ExternalLinksClear(OID);
					transactionScope.Commit();
				}
				return retVal;
			}
			/// <summary>
			/// Value1 and Value2 are forwarded unchanged as the two positions to swap.
			/// </summary>
			private int OnExternalLinksSwapping(Object sender, ProxyArchCollections::ListChangeArgs args)
			{
				int retVal = -1;
				using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
				{
					GetChannel().ExternalLinksSwap(OID, args.Value1, args.Value2);
					transactionScope.Commit();
				}
				return retVal;
			}
			/// <summary>
			/// Value1 and Value2 are forwarded unchanged as the move's source and target as
			/// ListProxy defines them.
			/// </summary>
			private int OnExternalLinksMoving(Object sender, ProxyArchCollections::ListChangeArgs args)
			{
				int retVal = -1;
				using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
				{
					GetChannel().ExternalLinksMove(OID, args.Value1, args.Value2);
					transactionScope.Commit();
				}
				return retVal;
			}
		#endregion
					
		#region InspectionSystem Properties
	#region Scalar Properties
	    #region Proxy Implemented Properties
	    #region IPName
		[ProxyArchAttributes::RangeValue(50)]
		[System.ComponentModel.DefaultValue("")]
		[ProxyArchAttributes::Documentation("Printer computer or 'Host' name.")]
		[ProxyArchAttributes::Model(true)]
		[ProxyArchAttributes::PropertyStereoType(ProxyArchTypes::PropertyType.Primitive)]
		public string IPName
		{
			get { return _fieldIPName; }
			set
			{
			    // An unchanged value returns before any server call, so no transaction, no
			    // rollback entry and no liveness check occur.
			    if (_fieldIPName.Equals(value)) return;
			    
				using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
				{
					int retry = 0;
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// ping the host to determine whether the network is alive. An exception is thrown if it's not
								ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
								continue;
							}

							// Order matters: the server is updated first, then the old value is
							// recorded for rollback, then the field changes. If the server call
							// throws, neither the rollback record nor the local field is touched.
							GetChannel().set_IPName(OID, value);
							RollbackManager.Set(_fieldIPName, ProxyTypes::PropertyId.InspectionSystem_IPName, this);
							_fieldIPName = value;

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							// ping the host to determine whether the network is alive. An exception is thrown if it's not
							ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch(System.Net.Sockets.SocketException socketCommException)
						{
							ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
						}
						catch (System.Exception ex)
						{
							ProxyLog.Logger.DoLog("InspectionSystem:string IPName: Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
	    #endregion

	    #region IPAddress
		[System.ComponentModel.DefaultValue(0)]		
		[ProxyArchAttributes::Documentation("For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a printer computer's IP address.")]
		[ProxyArchAttributes::Model(true)]
		[ProxyArchAttributes::PropertyStereoType(ProxyArchTypes::PropertyType.Primitive)]
		//int32
		public int IPAddress
		{
			get { return _fieldIPAddress; }
			set
			{
			    // For example, setting 5 while the field holds 5 returns at once; setting 6 goes
			    // to the server.
			    if (_fieldIPAddress.Equals(value)) return;
			    
				using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
				{
					int retry = 0;
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// ping the host to determine whether the network is alive. An exception is thrown if it's not
								ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
								continue;
							}

							// Same order as IPName: server first, then the rollback record of the
							// old number, then the local field.
							GetChannel().set_IPAddress(OID, value);
							RollbackManager.Set(_fieldIPAddress, ProxyTypes::PropertyId.InspectionSystem_IPAddress, this);
							_fieldIPAddress = value;

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							// ping the host to determine whether the network is alive. An exception is thrown if it's not
							ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch(System.Net.Sockets.SocketException socketCommException)
						{
							ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
						}
						catch (System.Exception ex)
						{
							ProxyLog.Logger.DoLog("InspectionSystem:int IPAddress: Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
	    #endregion


    	#endregion

	    #region Dictionary Properties
	    #region Comments
		[ProxyArchAttributes::Documentation("Comments")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArchAttributes::Model(true)]
		[ProxyArchAttributes::CollectionType("int", ProxyArchAttributes::CollectionTypeAttribute.PartType.Key, 1, ProxyTypes::ObjectStereotype.Int)]
		[ProxyArchAttributes::CollectionType("string", ProxyArchAttributes::CollectionTypeAttribute.PartType.Value, 1, ProxyTypes::ObjectStereotype.String)]
		[ProxyArchAttributes::PropertyStereoType(ProxyArchTypes::PropertyType.Collection)]
		public ProxyArchCollections::DictionaryProxy<int, string> Comments
		{
			// Returns the live dictionary proxy. It is null until the first LoadData, and changes
			// made through it reach the server through the handlers attached there.
			get { return _fieldComments; }
		}
	    #endregion
	    #endregion

	    #region List Properties
	    #region ExternalLinks
		[ProxyArchAttributes::Documentation("Collection which contains references to external documents.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArchAttributes::Model(true)]
		[ProxyArchAttributes::CollectionType("ExternalLink", ProxyArchAttributes::CollectionTypeAttribute.PartType.Value, 1, ProxyTypes::ObjectStereotype.Object)]
		[ProxyArchAttributes::PropertyStereoType(ProxyArchTypes::PropertyType.Collection)]
		public ProxyArchCollections::ListProxy<ProxyBiz::ExternalLink> ExternalLinks
		{
			// Returns the live list proxy. It is null before the first load, and for non-resource
			// objects its changes reach the server through the list handlers.
			get { return _fieldExternalLinks; }
		}
	    #endregion
	    #endregion

	    #region Read-Only Properties
	    #region IPAddressString
		[ProxyArchAttributes::RangeValue(15)]
		[System.ComponentModel.DefaultValue("255.255.255.255")]
		[ProxyArchAttributes::Documentation("Specify the IP Address string")]
		[ProxyArchAttributes::Model(false)]
		//string
		public string IPAddressString
		{
			get
			{
				// Not cached: every read makes a server round trip. If the retry counter runs out
				// without a successful call, null is returned.
				string retVal = null;
				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// ping the host to determine whether the network is alive. An exception is thrown if it's not
							ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}

						retVal = GetChannel().get_IPAddressString(OID);

						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						// ping the host to determine whether the network is alive. An exception is thrown if it's not
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketCommException)
					{
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						ProxyLog.Logger.DoLog("InspectionSystem:string IPAddressString: Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return retVal;
			}
			set
			{
				// The setter has no equality check and writes no rollback record. It also leaves
				// _fieldIPAddress untouched, so the numeric field changes locally only through
				// LoadData or an update notification.
				using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
				{
					int retry = 0;
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// ping the host to determine whether the network is alive. An exception is thrown if it's not
								ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
								continue;
							}

							GetChannel().set_IPAddressString(OID, value);

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							// ping the host to determine whether the network is alive. An exception is thrown if it's not
							ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch(System.Net.Sockets.SocketException socketCommException)
						{
							ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
						}
						catch (System.Exception ex)
						{
							ProxyLog.Logger.DoLog("InspectionSystem:string IPAddressString: Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
	    #endregion

	    #region SoftwareVersions
		[ProxyArchAttributes::Documentation("Returns a string Array of the available Software Versions for this Inspection System (Type)")]
		[ProxyArchAttributes::Model(false)]
		//string
		public System.Collections.ArrayList SoftwareVersions
		{
			get
			{
				// Read-only list fetched from the server on each access. It is null if the retry
				// counter runs out before a successful call.
				System.Collections.ArrayList retVal = null;
				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// ping the host to determine whether the network is alive. An exception is thrown if it's not
							ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}

						retVal = GetChannel().get_SoftwareVersions(OID);

						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						// ping the host to determine whether the network is alive. An exception is thrown if it's not
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketCommException)
					{
						ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						ProxyLog.Logger.DoLog("InspectionSystem:System.Collections.ArrayList SoftwareVersions: Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return retVal;
			}
		}
	    #endregion

	    #region SoftwareVersion
		[ProxyArchAttributes::RangeValue(50)]
		[System.ComponentModel.DefaultValue("")]
		[ProxyArchAttributes::Documentation("Software version which is installed on the inspection system.")]
		[ProxyArchAttributes::Model(true)]
		public string SoftwareVersion
		{
			get { return _fieldSoftwareVersion; }
			set
			{
			    // Same pattern as IPName: skip if equal, else update the server, record the old
			    // value for rollback and store the new one.
			    if (_fieldSoftwareVersion.Equals(value)) return;
			    
				using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
				{
					int retry = 0;
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// ping the host to determine whether the network is alive. An exception is thrown if it's not
								ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
								continue;
							}

							GetChannel().set_SoftwareVersion(OID, value);
							RollbackManager.Set(_fieldSoftwareVersion, ProxyTypes::PropertyId.InspectionSystem_SoftwareVersion, this);
							_fieldSoftwareVersion = value;

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							// ping the host to determine whether the network is alive. An exception is thrown if it's not
							ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch(System.Net.Sockets.SocketException socketCommException)
						{
							ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
						}
						catch (System.Exception ex)
						{
							ProxyLog.Logger.DoLog("InspectionSystem:string SoftwareVersion: Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
	    #endregion


    	#endregion

	    #region Reference Properties
	    #region Type
		[ProxyArchAttributes::Documentation("Coupler containing the current InspectionSystemType object")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArchAttributes::SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[System.ComponentModel.DefaultValue(null)]
		[ProxyArchAttributes::Model(true)]
		[ProxyArchAttributes::PropertyStereoType(ProxyArchTypes::PropertyType.Coupler)]
		public ProxyBiz::InspectionSystemType Type
		{
			get
			{
				try
				{
					// Lazy resolution: a proxy is fetched or created from the coupler's OID only
					// when the coupler is loaded. An unloaded coupler gives null without any
					// server call.
					if (_fieldType == null)
					{
						if (_fieldTypeId.IsLoaded)
						{
							_fieldType = ProxyArchObjects::ObjectInstanceHelper.GetOrCreateServerFromCoupler<BizTypesProxy::InspectionSystemType>(SessionInstance, _fieldTypeId);
						}
					}
					return _fieldType;
				}
				catch (System.Exception ex)
				{
					ProxyLog.Logger.DoLog("InspectionSystem:ProxyBiz.InspectionSystemType Type: Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set
			{
			    // Returns early when the same type is set again, or when clearing a type that was
			    // never set.
			    if ((_fieldType != null && _fieldType.Equals(value)) || (!_fieldTypeId.IsLoaded && value == null)) return;
				ValidateObjectSessionInstances(value);
				// This reads the Type getter, so it resolves the coupler if needed. Any existing
				// type, once resolved, makes the setter throw, including an attempt to clear it
				// with null. A type can therefore only be set once.
				if (this.Type != null)
				{
					throw new System.ArgumentException("Attempting to re-initialize object type [InspectionSystem] error. This type of object can only be initialized once.");
				}
				using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
				{
					int retry = 0;
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// ping the host to determine whether the network is alive. An exception is thrown if it's not
								ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
								continue;
							}

							// Sets the server reference by OID, then updates the coupler, then
							// records the previous proxy for rollback before replacing it.
							if(value != null)
							{
								GetChannel().set_TypeRef(OID, value.OID);
							    _fieldTypeId.SetOID(value.OID, SessionInstance);
							    RollbackManager.Set(_fieldType, ProxyTypes::PropertyId.InspectionSystem_TypeRef, this);
								_fieldType = value;
							}
							else
							{
								// Clearing uses a separate server call and resets the coupler OID
								// to 0.
								GetChannel().set_Type(OID, null);
							    _fieldTypeId.SetOID(0, SessionInstance);
							    RollbackManager.Set(_fieldType, ProxyTypes::PropertyId.InspectionSystem_TypeRef, this);
								_fieldType = null;
							}

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							// ping the host to determine whether the network is alive. An exception is thrown if it's not
							ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch(System.Net.Sockets.SocketException socketCommException)
						{
							ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
						}
						catch (System.Exception ex)
						{
							ProxyLog.Logger.DoLog("InspectionSystem:ProxyBiz.InspectionSystemType Type: Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
	    #endregion


    	#endregion

	#endregion

		#region Methods

		#region InspectionSystem Methods
	#region GetIPAddressString()
		/// <summary>
		/// Refer to IPAddressString property.
		/// </summary>
		public string GetIPAddressString()
		{
			// Unlike the property getter, this runs inside a transaction scope. Only communication
			// and socket errors are retried; any other exception goes to the outer catch, which
			// logs and rethrows it.
			try
			{
				string retVal = null;
				string IPAddressString = null;

				using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
				{
					int retry = 0;
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// ping the host to determine whether the network is alive. An exception is thrown if it's not
								ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
								continue;
							}

							IPAddressString = GetChannel().GetIPAddressString(OID);

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							// ping the host to determine whether the network is alive. An exception is thrown if it's not
							ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch(System.Net.Sockets.SocketException socketCommException)
						{
							ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
						}
					}

					// Null if the retries ran out before a successful call; the scope is still
					// committed in that case.
					retVal = IPAddressString;
					transactionScope.Commit();
				}

				return retVal;
			}
			catch (System.Exception ex)
			{
				ProxyLog.Logger.DoLog("InspectionSystem.GetIPAddressString(): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
				throw;
			}
		}
	    #endregion

	    #region PutIPAddressString(...)
		/// <summary>
		/// Refer to IPAddressString property.
		/// </summary>
		public void PutIPAddressString(string newVal)
		{
			try
			{
				// Copies the argument into a local before the retry loop, so the same value is
				// sent on every attempt.
				string IPAddressString = newVal;

				using (ProxyArchObjects::TransactionScope transactionScope = new ProxyArchObjects::TransactionScope(SessionInstance))
				{
					int retry = 0;
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// ping the host to determine whether the network is alive. An exception is thrown if it's not
								ProxyArchObjects::ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
								continue;
							}

							GetChannel().PutIPAddressString(OID, IPAddressString);

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							// ping the host to determine whether the network is alive. An exception is thrown if it's not
							ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch(System.Net.Sockets.SocketException socketCommException)
						{
							ProxyArchObjects::ReliableChannelHelper.HandleCommunicationError(ref retry, socketCommException, SessionInstance);
						}
					}

					transactionScope.Commit();
				}
				// Runs only after the transaction committed. A failure here is logged and rethrown
				// by the outer catch even though the server already holds the new value.
				OnPutIPAddressStringBusinessRuleCheck(newVal);
			}
			catch (System.Exception ex)
			{
				ProxyLog.Logger.DoLog("InspectionSystem.PutIPAddressString(): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		// <summary>
		// Reloads the object after the IP address string has been put.
		// </summary>
		private void OnPutIPAddressStringBusinessRuleCheck(string newVal)
		{
			// Delegates to the base class reload hook, so the proxy can pick up values the server
			// derived from the new address, such as the numeric IPAddress.
			BusinessRuleReload();
		}
	    #endregion
	    #endregion
	
		#region Communication Support Methods
		// <summary>
		// Returns service interface.
		// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IInspectionSystem GetChannel()
		{
			// Fetched on every call rather than cached. Each retry attempt therefore uses whatever
			// channel the session manager hands out for this contract and session at that moment.
			return ProxyArchObjects::SessionManager.GetChannel< Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IInspectionSystem>("IInspectionSystem", SessionInstance);
		}
		// <summary>
		// Returns proxy instance.
		// </summary>
		object ProxyArchInterfaces::IProxy.GetProxy()
		{
			// Exposes the service channel itself, not this proxy object.
			return GetChannel();
		}
		
		#endregion

		#region Notifications/Find Object

		// <summary>
		// Create notification
		// </summary>
		internal override void ProcessCreateNotification(SerialNotiCR::NotificationCreateSubObject notificationCreate)
		{
			// The association id in the notification decides which collection receives the new
			// sub-object; unknown ids go to the custom hook.
			switch ((ProxyTypes::AssociationId)notificationCreate.AID_Int)
			{
				case ProxyTypes::AssociationId.InspectionSystem_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case ProxyTypes::AssociationId.InspectionSystem_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
		// <summary>
		// Delete sub object notification
		// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// The comments dictionary is asked first, then the links list; the first one that
			// claims the OID ends the search, and only if neither does is the custom hook called.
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
		/// <summary>
		/// Update notification
		/// </summary>
		internal override void ProcessUpdateNotification(SerialNotiCR::NotificationUpdate notificationUpdate)
		{
			// Each packet updates one property. The packet's version is passed on, and
			// SetVersionAndUpdate decides whether the value is applied.
			foreach (var packet in notificationUpdate.Packets)
			{
				int updateVersion = packet.Version;
				switch ((ProxyTypes::PropertyId)packet.PropertyId_Int)
				{
				case ProxyTypes::PropertyId.InspectionSystem_IPName:
					// NewValue arrives as object and is cast to the field's type. A packet with a
					// mismatched type throws InvalidCastException and stops the remaining packets.
					this.SetVersionAndUpdate(ProxyTypes::PropertyId.InspectionSystem_IPName, updateVersion, ref _fieldIPName, (string) packet.NewValue);
					break;
				case ProxyTypes::PropertyId.InspectionSystem_IPAddress:
					this.SetVersionAndUpdate(ProxyTypes::PropertyId.InspectionSystem_IPAddress, updateVersion, ref _fieldIPAddress, (int) packet.NewValue);
					break;
				case ProxyTypes::PropertyId.InspectionSystem_SoftwareVersion:
					this.SetVersionAndUpdate(ProxyTypes::PropertyId.InspectionSystem_SoftwareVersion, updateVersion, ref _fieldSoftwareVersion, (string) packet.NewValue);
					break;
				case ProxyTypes::PropertyId.InspectionSystem_TypeRef:
					// The new value is the type's OID. The reference helper updates both the
					// coupler and the cached proxy field.
					this.SetVersionAndUpdateReference(ProxyTypes::PropertyId.InspectionSystem_TypeRef, updateVersion, ref _fieldType, _fieldTypeId, (int) packet.NewValue);
					break;
				default:
					OnCustomProcessUpdateNotification(packet);
					break;
				}
			}
		}

		/// <summary>
		/// Finds a given object in this hierarchy and descendants.
		/// </summary>
		public override ProxyArchInterfaces::IObject FindObject(int nOid)
		{
			// Public wrapper around InternalFindObject that adds logging. The start message is
			// written only at debug level, while the result message is always passed to the
			// logger.
			ProxyArchInterfaces::IObject retVal = null;

			if (ProxyLog.Logger.IsDebugEnabled)
			{
				ProxyLog.Logger.DoLog("Starting {1}:FindObject({0})", nOid, this);
			}

			try
			{					
				retVal = InternalFindObject(nOid);
			}
			catch (System.Exception ex)
			{
				ProxyLog.Logger.DoLog("InspectionSystem.FindObject(): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The finally block also runs when the search throws; retVal is then still null,
				// so a "did not find" line is logged before the exception propagates.
				if (retVal != null)
				{
					ProxyLog.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, this);
				}
				else
				{
					ProxyLog.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this);
				}
			}
			
			return retVal;
		}
		/// <summary>
		/// Finds an object deep in the hierarchy.
		/// </summary>
		public override ProxyArchInterfaces::IObject FindObjectDeep(int nOid)
		{
			// Logging wrapper around InternalFindObjectDeep, with the same start, result and
			// exception logging as FindObject.
			ProxyArchInterfaces::IObject retVal = null;

			if (ProxyLog.Logger.IsDebugEnabled)
			{
				ProxyLog.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this);
			}

			try
			{
				retVal = InternalFindObjectDeep(nOid);
			}
			catch (System.Exception ex)
			{
				ProxyLog.Logger.DoLog("InspectionSystem.FindObjectDeep(): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					ProxyLog.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, this);
				}
				else
				{
					ProxyLog.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this);
				}
			}
			
			return retVal;
		}
		/// <summary>
		/// Recursively gets all referenced/commposed ServerObjects in the entire hierarchy.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArchBaseClasses::ServerObjectBase,int> dictServerObjects)
		{
			// The null check comes before any logging, so a null dictionary throws
			// ArgumentNullException without a start message.
			if (dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");

			if (ProxyLog.Logger.IsDebugEnabled)
			{
				ProxyLog.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this);
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception ex)
			{
				ProxyLog.Logger.DoLog("InspectionSystem.GetChildServerObjects(): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Logs the dictionary's total count after traversal. It includes any entries that
				// were in it before the call.
				ProxyLog.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this, dictServerObjects.Count);
			}
		}
		/// <summary>
		/// Recursively gets all referenced/commposed SubObjects in this object and its SubObjects.
		/// </summary>
		public override void GetChildSubObjects(List<ProxyArchInterfaces::IObject> childObjects)
		{
			// Validates the list, then delegates to the internal traversal; there is no start or
			// result log here.
			if (childObjects == null) throw new System.ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception ex)
			{
				ProxyLog.Logger.DoLog("InspectionSystem.GetChildSubObjects(): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Finds a ServerObject in this and descendent objects and returns it.
		/// </summary>
		public override ProxyArchInterfaces::IObject FindServerObject(int nServerObjectId)
		{
			// Logging wrapper around InternalFindServerObject.
			ProxyArchInterfaces::IObject retVal = null;

			if (ProxyLog.Logger.IsDebugEnabled)
			{
				ProxyLog.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this);
			}

			try
			{					
				retVal = InternalFindServerObject(nServerObjectId);
			}
			catch (System.Exception ex)
			{
				ProxyLog.Logger.DoLog("InspectionSystem.FindServerObject(): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					ProxyLog.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, this);
				}
				else
				{
					ProxyLog.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this);
				}
			}
			
			return retVal;
		}
		/// <summary>
		/// Finds a reference to the given object somewhere in the hierarchy.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Logging wrapper around InternalIsReferencedInHierarchy. The finally block logs false
			// when the inner call throws, because retVal keeps its initial value.
			bool retVal = false;

			if (ProxyLog.Logger.IsDebugEnabled)
			{
				ProxyLog.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this);
			}

			try
			{
				retVal = InternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception ex)
			{
				ProxyLog.Logger.DoLog("InspectionSystem.IsReferencedInHierarchy(): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				ProxyLog.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, this);
			}
			
			return retVal;
		}
		#endregion Notifications/Find Object

		#region IUndo Methods
		/// <summary>
		/// Restore pre-edit state of IUndo properties.
		/// </summary>
		void ProxyArchInterfaces::IUndo.Undo(ProxyArchRollback::UndoOperation operation)
		{
			// Only the first property tuple of the operation is handled. The switch swaps values:
			// the field gets the recorded original, and the tuple receives the value being
			// replaced.
			ProxyArchRollback::UndoProperty undoPropertyTuple = operation[0];

			ProxyTypes::PropertyId propertyId = undoPropertyTuple.Id;
			object origValue = undoPropertyTuple.Value;
			switch (propertyId)
			{
				case ProxyTypes::PropertyId.InspectionSystem_IPName:
					ProxyLog.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldIPName + "] Orig Value = [" + origValue + "].", "Undo");

					// The swap makes undo repeatable as redo. For example, with an original value
					// of "A" and a current value of "B", undo sets the field to "A" and stores "B"
					// in the tuple, so applying the same tuple again restores "B".
					object oldValue_IPName = _fieldIPName;
					_fieldIPName = (string) origValue;
					origValue = oldValue_IPName;
				break;
				case ProxyTypes::PropertyId.InspectionSystem_IPAddress:
					ProxyLog.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldIPAddress + "] Orig Value = [" + origValue + "].", "Undo");

					object oldValue_IPAddress = _fieldIPAddress;
					_fieldIPAddress = (int) origValue;
					origValue = oldValue_IPAddress;
				break;
				case ProxyTypes::PropertyId.InspectionSystem_SoftwareVersion:
					ProxyLog.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSoftwareVersion + "] Orig Value = [" + origValue + "].", "Undo");

					object oldValue_SoftwareVersion = _fieldSoftwareVersion;
					_fieldSoftwareVersion = (string) origValue;
					origValue = oldValue_SoftwareVersion;
				break;
				case ProxyTypes::PropertyId.InspectionSystem_TypeRef:
					ProxyLog.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldType + "] Orig Value = [" + origValue + "].", "Undo");

					object oldValue_Type = _fieldType;
					// The coupler is kept in step with the restored proxy, and a null type resets
					// its OID to 0.
					_fieldType = (ProxyBiz::InspectionSystemType) origValue;
					if(_fieldType != null)
					{
						_fieldTypeId.SetOID(_fieldType.OID, SessionInstance);
					}
					else
					{
							_fieldTypeId.SetOID(0, SessionInstance);
					}
					origValue = oldValue_Type;
				break;
				default:
					// Property ids not handled here go to the custom hook, whose return value
					// becomes the value stored back in the tuple.
					origValue = OnCustomUndo(propertyId, origValue);
					break;
			}

			// Writing the swapped value back is what lets the rollback manager apply this tuple
			// again in the other direction.
			undoPropertyTuple.Value = origValue;
		}
		#endregion

		#region Internal Find and Loading Methods
		/// <summary>
		/// Internal version of FindObject
		/// </summary>
		public override ProxyArchInterfaces::IObject InternalFindObject(int nOid)
		{
			try
			{
				// A match on this object's own OID wins before any sub-object search.
				if (OID == nOid)
				{
					return this;
				}
				// The sub-object search itself is done by the base class.
				return InternalFindSubObject(nOid);
			}
			catch (System.Exception ex)
			{
				ProxyLog.Logger.DoLog("InspectionSystem.InternalFindObject(): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Internal version of FindObjectDeep.
		/// </summary>
		public override ProxyArchInterfaces::IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				ProxyArchInterfaces::IObject retVal = null;

				if(OID == nOid)
				{
					return this;
				}
				// The order of search is comments, then links, then type, then the custom hook. In
				// each, nested objects are tried before the container's own OID.
				if (_fieldComments != null)
				{
					retVal = ((ProxyArchInterfaces::InternalIObject) _fieldComments).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}
					if (((ProxyArchInterfaces::IObject) _fieldComments).OID == nOid)
					{
						return _fieldComments;
					}
				}

				if (_fieldExternalLinks != null)
				{
					retVal = ((ProxyArchInterfaces::InternalIObject) _fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}
					if (((ProxyArchInterfaces::IObject) _fieldExternalLinks).OID == nOid)
					{
						return _fieldExternalLinks;
					}
				}

				// A deep search may resolve the type proxy from its coupler and cache it as a side
				// effect, which can require a server fetch.
				if (_fieldType == null && _fieldTypeId.IsLoaded)
				{
					_fieldType = ProxyArchObjects::ObjectInstanceHelper.GetOrCreateServerFromCoupler<BizTypesProxy::InspectionSystemType>(SessionInstance, _fieldTypeId);
				}

				if (_fieldType != null)
				{
					retVal = ((ProxyArchInterfaces::InternalIObject) _fieldType).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}
					if (((ProxyArchInterfaces::IObject) _fieldType).OID == nOid)
					{
						return _fieldType;
					}
				}

				// The custom hook is reached only when nothing above matched, and its result,
				// possibly null, is returned as is.
				retVal = OnInternalFindObjectDeep(nOid);

				return retVal;
			}
			catch (System.Exception ex)
			{
				ProxyLog.Logger.DoLog("InspectionSystem.InternalFindObjectDeep(): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Find a ServerObject
		/// </summary>
		public override ProxyArchInterfaces::IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				ProxyArchInterfaces::IObject retVal = null;

				// Searches for a server object with this OID among the collections, then checks
				// the type reference.
				if (OID == nServerObjectId)
				{
					return this;
				}
				if (_fieldComments != null)
				{
					retVal = ((ProxyArchInterfaces::InternalIObject) _fieldComments).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{
						return retVal;
					}
				}

				if (_fieldExternalLinks != null)
				{
					retVal = ((ProxyArchInterfaces::InternalIObject) _fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{
						return retVal;
					}
				}

				// The type is matched by the OID in its coupler, so its proxy is resolved only
				// when it is the object sought. The type's own children are not searched.
				if(_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
				{
					if (_fieldType == null)
					{
						_fieldType = ProxyArchObjects::ObjectInstanceHelper.GetOrCreateServerFromCoupler<BizTypesProxy::InspectionSystemType>(SessionInstance, _fieldTypeId);
					}
					// The log line reads ObjectType from the resolved proxy.
					ProxyLog.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
					return _fieldType;
				}

				// Falls through to the custom hook when neither the collections nor the type
				// match.
				retVal = OnInternalFindServerObject(nServerObjectId);
				return retVal;
			}
			catch (System.Exception ex)
			{
				ProxyLog.Logger.DoLog("InspectionSystem.InternalFindServerObject(): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Internal version of GetChildServerObjects.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArchBaseClasses::ServerObjectBase,int> dictServerObjects)
		{
			try
			{
				// Children are collected one hierarchy level below the level passed in; for
				// example, a call with level 0 passes level 1 to the collections.
				++nHierarchyLevel;

				// Collections belonging to resource objects are skipped. The type reference is not
				// traversed here, only the two collections and the custom hook.
				if (_fieldComments != null && !((ProxyArchInterfaces::IObject) _fieldComments).IsResourceObject)
				{
					((ProxyArchInterfaces::InternalIObject) _fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (_fieldExternalLinks != null && !((ProxyArchInterfaces::IObject) _fieldExternalLinks).IsResourceObject)
				{
					((ProxyArchInterfaces::InternalIObject) _fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// The custom hook receives the already incremented level.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception ex)
			{
				ProxyLog.Logger.DoLog("InspectionSystem.InternalGetChildServerObjects(): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Internal version of GetChildSubObjects.
		/// </summary>
		public override void InternalGetChildSubObjects(List<ProxyArchInterfaces::IObject> childObjects)
		{
			try
			{
				// Only containers that are neither resource objects nor named objects are
				// traversed for sub-objects.
				if (_fieldComments != null && !((ProxyArchInterfaces::IObject) _fieldComments).IsResourceObject && !((ProxyArchInterfaces::IObject) _fieldComments).IsNamedObject)
				{
					((ProxyArchInterfaces::InternalIObject) _fieldComments).InternalGetChildSubObjects(childObjects);
				}

				if (_fieldExternalLinks != null && !((ProxyArchInterfaces::IObject) _fieldExternalLinks).IsResourceObject && !((ProxyArchInterfaces::IObject) _fieldExternalLinks).IsNamedObject)
				{
					((ProxyArchInterfaces::InternalIObject) _fieldExternalLinks).InternalGetChildSubObjects(childObjects);
				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception ex)
			{
				ProxyLog.Logger.DoLog("InspectionSystem.InternalGetChildSubObjects(): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// See <see cref='BizTypesProxy::InspectionSystem.IsReferencedInHierarchy' />.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// True if the OID is this object itself, is inside either collection, is one of
				// the collections, or is the type or something reachable from it.
				if (OID == nOid)
				{
					return true;
				}

				if (_fieldComments != null)
				{
					if (((ProxyArchInterfaces::InternalIObject) _fieldComments).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((ProxyArchInterfaces::IObject) _fieldComments).OID == nOid)
					{
						return true;
					}
				}

				if (_fieldExternalLinks != null)
				{
					if (((ProxyArchInterfaces::InternalIObject) _fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((ProxyArchInterfaces::IObject) _fieldExternalLinks).OID == nOid)
					{
						return true;
					}
				}

				// Unlike the deep find, the type is checked only if its proxy is already cached; a
				// type still held only in the coupler is not resolved here.
				if (_fieldType != null)
				{
					if (((ProxyArchInterfaces::InternalIObject) _fieldType).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((ProxyArchInterfaces::IObject) _fieldType).OID == nOid)
					{
						return true;
					}
				}

				// Only when nothing here matched does the custom hook decide the result.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception ex)
			{
				ProxyLog.Logger.DoLog("InspectionSystem.InternalIsReferencedInHierarchy(): Got exception!", ProxyLog.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion Internal Find and Loading Methods



		#endregion

		#endregion
	}
	#endregion
}
