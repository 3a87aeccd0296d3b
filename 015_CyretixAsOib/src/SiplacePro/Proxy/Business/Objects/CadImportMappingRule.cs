using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
///<summary>
///<para>Represents a proxy for a CadImportMappingRule.</para>
///<para>Is using the Session singleton to communicate with the CadImportMappingRule Service.</para>
///</summary>

[Serializable]
[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor","Siemens.SiplacePro.Framework")]
public sealed partial class CadImportMappingRule : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
{
	#region Fields

	/// <summary>
	/// Keyed by an int, each entry also carries a collection record id from the server; LoadData
	/// compares that id to decide whether an entry changed.
	/// </summary>
	private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> _fieldComments;
	private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> _fieldExternalLinks;
	/// <summary>
	/// Single aggregated sub-object; null when the server sends no stream. Replaced rather than
	/// reloaded when its OID or object type differs.
	/// </summary>
	private StreamWrapper _fieldStream;

	#endregion Fields

	///<summary>
	///Called after deserialization to attach this instance to the session again.
	///</summary>
	void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
	{
		// This method is called when the object is deserialized
		SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

		// we can only insert this object if this is a resource object
		// since the OnDeserialized stuff happens before the session deserialization.
		if (_session != null && IsResourceObject)
		{
			// Add this object to the cache again because we are a singleton
			_session.ObjectCache.AddStaticObject(OID_Long, this);
		}

		// Runs after the cache registration so parents are restored on an instance the session can
		// already find by OID.
		SetParentsAfterDeserialization();
	}

	#region ctors

	///<summary>
	///<para>Use this constructor if you are only connected to one SPI-Adapter.</para>
	///<para>This constructor creates a new instance of the CadImportMappingRule on the SPI-Server.</para>
	///</summary>
	[Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadImportMappingRule(ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public CadImportMappingRule() : base()
	{
		// Every public creating constructor follows the same shape: log scope, transaction, lock,
		// bounded retry loop, then commit.
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("CadImportMappingRule()"))
		{
			using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				// Counts failed attempts; ForceCheckAlive and HandleCommunicationError both take
				// it by ref and advance it, which is what ends the loop.
				int nRetryAttempts = 0;
				lock(LockObject)
				{
					// If every attempt fails the loop just ends without LoadData, so the object
					// stays unloaded and the transaction is still committed below.
					while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the service is known dead the attempt probes the connection
							// instead of calling it; during session initialisation the call is
							// made anyway.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryAttempts);
							}
							else
							{
								//first create the object in the Session's temp folder
								long iOid_Long = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.CadImportMappingRule).OID_Long;
		
								//create the new proxy object with indata from the SPI Server
								LoadData(GetChannel().CreateFromFolder_Long(iOid_Long));
								// A successful round trip marks the service alive so later calls
								// skip the probe.
								SessionInstance.IsServiceAlive = true;
		
								// No files on this object, so no upload and rewrite here
								break; // break from loop
							}
						}
						catch(CommunicationException communicationException)
						{
							// Connection drops are absorbed here and the loop tries again; only
							// other exceptions escape.
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,communicationException,SessionInstance);
						}
						catch (SocketException socketException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,socketException,SessionInstance);
						}
						catch(Exception exception)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
							// Anything that is not a connection failure is logged and rethrown at
							// once with no retry, so the transaction is disposed without Commit.
							throw;
						}
					}
				}
		
				// Reached both after success and after retries run out; only an escaping exception
				// skips it.
				transactionScope.Commit();
			}
		}
	}

	///<summary>
	///<para>Use this constructor if you are only connected to one SPI-Adapter.</para>
	///<para>This constructor creates a new instance of the CadImportMappingRule on the SPI-Server.</para>
	///</summary>
	[Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadImportMappingRuleProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public CadImportMappingRule(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder) : base()
	{
		// Same as the parameterless constructor, but the object is created in the given folder
		// rather than the temp folder; a null folder throws on OID_Long and is not retried.
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("CadImportMappingRule(ProxyBiz.Folder folder)"))
		{
			using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nRetryAttempts = 0;
				lock(LockObject)
				{
					while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryAttempts);
							}
							else
							{
								//create the new proxy object with indata from the SPI Server
								LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
								SessionInstance.IsServiceAlive = true;
		
								// No files on this object, so no upload and rewrite here
								break; // break from loop
							}
						}
						catch(CommunicationException communicationException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,communicationException,SessionInstance);
						}
						catch (SocketException socketException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,socketException,SessionInstance);
						}
						catch(Exception exception)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule(ProxyBiz.Folder folder): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
							throw;
						}
					}
				}
		
				transactionScope.Commit();
			}
		}
	}

	///<summary>
	///<para>Use this constructor if you are only connected to one SPI-Adapter.</para>
	///<para>This constructor creates a new instance of the CadImportMappingRule on the SPI-Server.</para>
	///</summary>
	[Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadImportMappingRule(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public CadImportMappingRule(string strName,string strUserText) : base()
	{
		// Creates in the temp folder with name and user text in one server call, so no separate
		// rename is needed.
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("CadImportMappingRule(string strName,string strUserText)"))
		{
			using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nRetryAttempts = 0;
				lock(LockObject)
				{
					while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryAttempts);
							}
							else
							{
								//first create the object in the Session's temp folder
								long iOid_Long = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.CadImportMappingRule).OID_Long;
		
								//create the new proxy object with indata from the SPI Server
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(iOid_Long,strName,strUserText));
								SessionInstance.IsServiceAlive = true;
		
								// No files on this object, so no upload and rewrite here
								break; // break from loop
							}
						}
						catch(CommunicationException communicationException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,communicationException,SessionInstance);
						}
						catch (SocketException socketException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,socketException,SessionInstance);
						}
						catch(Exception exception)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule(string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
							throw;
						}
					}
				}
		
				transactionScope.Commit();
			}
		}
	}

	///<summary>
	///<para>Use this constructor if you are only connected to one SPI-Adapter.</para>
	///<para>This constructor creates a new instance of the CadImportMappingRule on the SPI-Server.</para>
	///</summary>
	[Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadImportMappingRule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public CadImportMappingRule(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName,string strUserText) : base()
	{
		// Creates in the given folder with name and user text; a null folder fails through the
		// generic catch and is rethrown.
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("CadImportMappingRule(ProxyBiz.Folder folder,string strName,string strUserText)"))
		{
			using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nRetryAttempts = 0;
				lock(LockObject)
				{
					while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryAttempts);
							}
							else
							{
								//create the new proxy object with indata from the SPI Server
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long,strName,strUserText));
								SessionInstance.IsServiceAlive = true;
		
								// No files on this object, so no upload and rewrite here
								break; // break from loop
							}
						}
						catch(CommunicationException communicationException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,communicationException,SessionInstance);
						}
						catch (SocketException socketException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,socketException,SessionInstance);
						}
						catch(Exception exception)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
							throw;
						}
					}
				}
		
				transactionScope.Commit();
			}
		}
	}

	///<summary>
	///<para>Use this constructor if you are only connected to one SPI-Adapter.</para>
	///<para>This constructor creates a new instance of the CadImportMappingRule on the SPI-Server.</para>
	///</summary>
	[Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadImportMappingRule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public CadImportMappingRule(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName) : base()
	{
		// Creates in the given folder with a name only; user text is left to the server.
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("CadImportMappingRule(ProxyBiz.Folder folder,string strName)"))
		{
			using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nRetryAttempts = 0;
				lock(LockObject)
				{
					while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryAttempts);
							}
							else
							{
								//create the new proxy object with indata from the SPI Server
								LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long,strName));
								SessionInstance.IsServiceAlive = true;
		
								// No files on this object, so no upload and rewrite here
								break; // break from loop
							}
						}
						catch(CommunicationException communicationException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,communicationException,SessionInstance);
						}
						catch (SocketException socketException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,socketException,SessionInstance);
						}
						catch(Exception exception)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule(ProxyBiz.Folder folder,string strName): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
							throw;
						}
					}
				}
		
				transactionScope.Commit();
			}
		}
	}

	///<summary>
	///<para>Use this constructor if you want to create a CadImportMappingRule instance in the Session's temp folder.</para>
	///</summary>
	///<param name="session">Allows to specify a specififc session to be use.</param>
	public CadImportMappingRule(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
	{
		// Same flow as the parameterless constructor, but bound to the passed session instead of
		// the default one.
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("CadImportMappingRule(ProxyArch.Session session)"))
		{
			using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nRetryAttempts = 0;
				lock(LockObject)
				{
					while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryAttempts);
							}
							else
							{
								//first create the object in the Session's temp folder
								long iOid_Long = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.CadImportMappingRule).OID_Long;
		
								//create the new proxy object with indata from the SPI Server
								LoadData(GetChannel().CreateFromFolder_Long(iOid_Long));
								SessionInstance.IsServiceAlive = true;
		
								// No files on this object, so no upload and rewrite here
								break; // break from loop
							}
						}
						catch(CommunicationException communicationException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,communicationException,SessionInstance);
						}
						catch (SocketException socketException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,socketException,SessionInstance);
						}
						catch(Exception exception)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
							throw;
						}
					}
				}
		
				transactionScope.Commit();
			}
		}
	}

	///<summary>
	///<para>Use this constructor if you want to create a CadImportMappingRule instance inside an other folder on the SPI server.</para>
	///</summary>
	///<param name="folder">The folder where this object should be created.</param>
	///<param name="session">Allows to specify a specififc session to be use.</param>
	public CadImportMappingRule(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
	{
		// Creates in the given folder through the passed session.
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("CadImportMappingRule(ProxyBiz.Folder folder, ProxyArch.Session session)"))
		{
			using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nRetryAttempts = 0;
				lock(LockObject)
				{
					while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryAttempts);
							}
							else
							{
								//create the new proxy object with indata from the SPI Server
								LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
								SessionInstance.IsServiceAlive = true;
		
								// No files on this object, so no upload and rewrite here
								break; // break from loop
							}
						}
						catch(CommunicationException communicationException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,communicationException,SessionInstance);
						}
						catch (SocketException socketException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,socketException,SessionInstance);
						}
						catch(Exception exception)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
							throw;
						}
					}
				}
		
				transactionScope.Commit();
			}
		}
	}

	///<summary>
	///<para>Use this constructor if you want to create a CadImportMappingRule instance with specific name in the Session's temp folder.</para>
	///</summary>
	///<param name="strName">The Name of the object (of Class NamedObjectBase).</param>
	///<param name="session">Allows to specify a specififc session to be use.</param>
	public CadImportMappingRule(string strName,string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
	{
		// Creates in the passed session's temp folder with name and user text.
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("CadImportMappingRule(string strName,string strUserText, ProxyArch.Session session)"))
		{
			using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nRetryAttempts = 0;
				lock(LockObject)
				{
					while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryAttempts);
							}
							else
							{
								//first create the object in the Session's temp folder
								long iOid_Long = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.CadImportMappingRule).OID_Long;
		
								//create the new proxy object with indata from the SPI Server
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(iOid_Long,strName,strUserText));
								SessionInstance.IsServiceAlive = true;
		
								// No files on this object, so no upload and rewrite here
								break; // break from loop
							}
						}
						catch(CommunicationException communicationException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,communicationException,SessionInstance);
						}
						catch (SocketException socketException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,socketException,SessionInstance);
						}
						catch(Exception exception)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule(string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
							throw;
						}
					}
				}
		
				transactionScope.Commit();
			}
		}
	}

	///<summary>
	///<para>Use this constructor if you want to create a CadImportMappingRule instance with specific name inside an other folder on the SPI server.</para>
	///</summary>
	///<param name="folder">The folder where this object should be created.</param>
	///<param name="strName">The Name of the object (of Class NamedObjectBase).</param>
	///<param name="session">Allows to specify a specififc session to be use.</param>
	public CadImportMappingRule(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName,string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
	{
		// Creates in the given folder with name and user text through the passed session.
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("CadImportMappingRule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
		{
			using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nRetryAttempts = 0;
				lock(LockObject)
				{
					while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryAttempts);
							}
							else
							{
								//create the new proxy object with indata from the SPI Server
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long,strName,strUserText));
								SessionInstance.IsServiceAlive = true;
		
								// No files on this object, so no upload and rewrite here
								break; // break from loop
							}
						}
						catch(CommunicationException communicationException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,communicationException,SessionInstance);
						}
						catch (SocketException socketException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,socketException,SessionInstance);
						}
						catch(Exception exception)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
							throw;
						}
					}
				}
		
				transactionScope.Commit();
			}
		}
	}

	///<summary>
	///<para>Use this constructor if you want to create a CadImportMappingRule instance with specific name inside an other folder on the SPI server.</para>
	///</summary>
	///<param name="folder">The folder where this object should be created.</param>
	///<param name="strName">The Name of the object (of Class NamedObjectBase).</param>
	///<param name="session">Allows to specify a specififc session to be use.</param>
	public CadImportMappingRule(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
	{
		// Creates in the given folder with a name through the passed session.
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("CadImportMappingRule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
		{
			using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nRetryAttempts = 0;
				lock(LockObject)
				{
					while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryAttempts);
							}
							else
							{
								//create the new proxy object with indata from the SPI Server
								LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long,strName));
								SessionInstance.IsServiceAlive = true;
		
								// No files on this object, so no upload and rewrite here
								break; // break from loop
							}
						}
						catch(CommunicationException communicationException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,communicationException,SessionInstance);
						}
						catch (SocketException socketException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,socketException,SessionInstance);
						}
						catch(Exception exception)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
							throw;
						}
					}
				}
		
				transactionScope.Commit();
			}
		}
	}

	///<summary>
	///internal ctor used by the SPI Proxies
	///</summary>
	internal CadImportMappingRule(long nOid , Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
	{
		// Loads an existing object by OID; no transaction is opened because nothing is created.
		Load(nOid);
	}

	///<summary>
	///internal ctor used by the SPI Proxies
	///</summary>
	internal CadImportMappingRule(string strPath , Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
	{
		// Loads an existing object by server path.
		Load(strPath);
	}

	///<summary>
	///internal ctor used by the SPI Proxies
	///</summary>
	internal CadImportMappingRule(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadImportMappingRule data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
	{
		// Wraps data already fetched, with no server call.
		LoadData(data);
	}

	///<summary>
	///internal ctor used by the SPI Proxies
	///</summary>
	internal CadImportMappingRule(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
	{
		// The cast throws InvalidCastException if the data is some other NamedObjectBase type.
		LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadImportMappingRule)data);
	}
	#endregion

	#region LoadObjects
	/// <summary>
	/// Batch load: cached proxies are reused and only the rest are fetched from the server in one
	/// call. The passed list is modified: the ids found in the cache are removed from it.
	/// </summary>
	internal static Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
	{
		// Capacity is the requested count, since each id yields at most one proxy.
		Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> proxies = new Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
		Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadImportMappingRule> datas = null;
		
		int nRetryAttempts = 0;
		
		foreach (long idsOfObject in idsOfObjects)
		{
			// The "as" cast skips cached entries of another type, so those ids are still fetched
			// from the server.
			CadImportMappingRule cadImportMappingRule = session.ObjectCache.GetServerObject(idsOfObject) as CadImportMappingRule;
			if (cadImportMappingRule != null)
			{
				proxies.Add(idsOfObject, cadImportMappingRule);
			}
		}
		
		// Removal is done after the scan, because changing idsOfObjects inside the first foreach
		// would make it throw.
		foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> pair in proxies)
		{
			idsOfObjects.Remove(pair.Key);
		}
		
		// Everything came from the cache, so the server is not contacted.
		if (idsOfObjects.Count == 0)
		{
			return proxies;
		}
		
		// This static path has no instance lock; the retry handling is otherwise the same as the
		// instance methods.
		while (nRetryAttempts < session.MaxNumberOfRetryAttempts)
		{
			try
			{
				if (!session.IsServiceAlive && !session.IsInitializing)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref nRetryAttempts);
				}
				else
				{
					datas = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICadImportMappingRule>("ICadImportMappingRule", session).LoadMultiple(idsOfObjects);
					session.IsServiceAlive = true;
					break;
				}
			}
			catch(CommunicationException communicationException)
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, session);
			}
			catch (SocketException socketException)
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, session);
			}
			catch(Exception exception)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		// Null when all retries failed; the method then returns only the cached proxies and does
		// not throw.
		if (datas != null)
		{
			foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadImportMappingRule> pair in datas)
			{
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadImportMappingRule data = pair.Value;
				// Ids the server returns with null data are left out, so the result can hold fewer
				// entries than were asked for.
				if (data != null)
				{
					CadImportMappingRule cadImportMappingRule = new CadImportMappingRule(data, session);
					proxies.Add(pair.Key, cadImportMappingRule);
				}
			}
		}
		
		return proxies;
	}
	#endregion LoadObjects

	#region Load Datacontract


	///<summary>
	///<para>This method is used by the Session class as a callback for loading missing state in the Session's object cache.</para>
	///</summary>
	private void Load(long nOid)
	{
		int nRetryAttempts = 0;
		lock(LockObject)
		{
			while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryAttempts);
					}
					else
					{
						// Loads into this instance under its lock; on repeated connection failure
						// the object stays unloaded and no exception is raised.
						LoadData(GetChannel().LoadNi_Long(nOid));

						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch(CommunicationException communicationException)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,communicationException,SessionInstance);
				}
				catch (SocketException socketException)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,socketException,SessionInstance);
				}
				catch(Exception exception)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.Load(int nOid): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
					throw;
				}
			}
		}
	}

	///<summary>
	///<para>This method is used by the Session class as a callback for loading missing state in the Session's object cache.</para>
	///</summary>
	private void Load(string strPath)
	{
		int nRetryAttempts = 0;
		lock(LockObject)
		{
			while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryAttempts);
					}
					else
					{
						// Path lookup follows the same retry rules as the OID lookup.
						LoadData(GetChannel().LoadNi(strPath));

						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch(CommunicationException communicationException)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,communicationException,SessionInstance);
				}
				catch (SocketException socketException)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,socketException,SessionInstance);
				}
				catch(Exception exception)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.Load(string strPath): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
					throw;
				}
			}
		}
	}


	///<summary>
	///<para>This method is used internally for loading all properties of this object from an Data contract.</para>
	///<para>It will check the type of the contract and call the appropriate LoadData method.</para>
	///</summary>
	internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
	{
		// Contracts of any other type are ignored silently.
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadImportMappingRule dataCadImportMappingRule = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadImportMappingRule;

		if(dataCadImportMappingRule != null)
		{
			LoadData(dataCadImportMappingRule);
		}
	}

	///<summary>
	///<para>This method is internally used for loading all properties of this object from an Data contract.</para>
	///</summary>
	internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadImportMappingRule data)
	{
		// Rebuilds proxy state from a server contract. Used for first load and for reload, so
		// every collection is either built fresh or synced with what is already there.
		lock(LockObject)
		{
			Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading CadImportMappingRule with OID: {0}", data.OID_Long);

			// Resource objects load only once; after that, reloads leave them unchanged.
			if (IsLoaded && IsResourceObject)
			{
				return;
			}

			// Cleared during the update so that IsLoaded is true only after a full pass; an
			// exception leaves it false.
			IsLoaded = false;

			// A negative OID is a client-side id that the session may have mapped to a server id;
			// the mapped id is used so cache keys match.
			if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
			{
				data.OID_Long = SessionInstance.MapOids[data.OID_Long];
			}

			SetOid(data.OID_Long);

			base.LoadData(data);

			// Registered in the cache before the children are built, so children created below can
			// resolve this parent.
			SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
			if(_fieldComments==null)
			{
				// A single false entry, passed to the collection proxy as its server update
				// arguments.
				List<bool> serverUpdateArguments=new List<bool>();
				serverUpdateArguments.Add(false);
				// Resource objects get a collection with no association id and no server handlers,
				// so local edits are not sent to the server.
				if(IsResourceObject)
				{
					_fieldComments=new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, false, serverUpdateArguments);
				}
				else
				{
					_fieldComments=new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadImportMappingRule_m_spComments, false, serverUpdateArguments);
					// Handlers are attached before the initial fill; the fill uses AddInternal,
					// which is expected not to raise them.
					_fieldComments.DictionaryAdding += OnCommentsAdding;
					_fieldComments.DictionaryRemoving += OnCommentsRemoving;
					_fieldComments.DictionaryClearing += OnCommentsClearing;
				}
				if(data.Comments_CR_Long!=null)
				{
				foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
				{
					int nKey = kvp.Key;
					string value = kvp.Value.Value;
					// The outer value's Key is the collection record id and its Value is the
					// comment text.
					long nCollectionId = kvp.Value.Key;
					_fieldComments.AddInternal(nKey, value, nCollectionId);
				}
			}
			}
			else
			{
				if(data.Comments_CR_Long!=null)
				{
					// Starts from the keys the server no longer has; keys that are re-added below
					// are taken off this list.
					List<int> rgKeysToBeRemoved = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);

					foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
					{
						int nKey2 = kvp.Key;
						string strCurrentValue = kvp.Value.Value;
						long cid = kvp.Value.Key;
						// Entries whose key and record id already match are left untouched.
						if (!_fieldComments.ContainsCollectionRecord(nKey2, cid))
						{
							if (_fieldComments.ContainsKey(nKey2))
							{
								// A stale record under the same key is replaced, and the key is
								// taken off the removal list so the new entry survives.
								_fieldComments.RemoveInternal(nKey2);
								rgKeysToBeRemoved.Remove(nKey2);
							}
							_fieldComments.AddInternal(nKey2, strCurrentValue ,cid);
						}
					}

					foreach (int key in rgKeysToBeRemoved)
					{
						_fieldComments.RemoveInternal(key);
					}
				}
				else
				{
					// A null comment set from the server clears the local comments.
					_fieldComments.ClearInternal();
				}
			}

			if(_fieldExternalLinks==null)
			{
				if(IsResourceObject)
				{
					_fieldExternalLinks=new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, false, false);
				}
				else
				{
					_fieldExternalLinks=new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadImportMappingRule_m_spExternalLinks, false, false);
					_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
					_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
					_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
					_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
					_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
				}
				// New links are appended with index -1, which keeps the server's order.
				if(data.ExternalLinks!=null)
				{
					foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink childData in data.ExternalLinks)
					{
						ExternalLink childObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, childData, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadImportMappingRule_m_spExternalLinks, false);
						_fieldExternalLinks.AddInternal(childObject, -1);
					}
				}
			}
			else
			{
				if(data.ExternalLinks!=null)
				{
					// Maps server positions to proxies that already exist, so they are reloaded in
					// place and keep their identity.
					Dictionary<long, ExternalLink> rgIndexToBeCorrected = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);

					List<ExternalLink> rgNewChildObjects = new List<ExternalLink>(data.ExternalLinks.Count);
					int index2 = 0;
					foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink childData in data.ExternalLinks)
					{
						ExternalLink childObject = null;
						if (rgIndexToBeCorrected.ContainsKey(index2))
						{
							childObject = rgIndexToBeCorrected[index2];
							// Existing children are refreshed rather than recreated, so references
							// held elsewhere stay valid.
							childObject.LoadData(childData);
						}
						else
						{
							childObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, childData, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadImportMappingRule_m_spExternalLinks, false);
						}
						rgNewChildObjects.Add(childObject);
						index2++;
					}
					// Replaces the contents in a single sync so the final order matches the server
					// list.
					_fieldExternalLinks.SyncInternal(rgNewChildObjects);
				}
				else
				{
					_fieldExternalLinks.ClearInternal();
				}
			}

			if(data.Stream!=null)
			{
				// The existing wrapper is reused only if both OID and object type match; otherwise
				// a new one is obtained.
				if(_fieldStream!=null && _fieldStream.OID_Long==data.Stream.OID_Long && _fieldStream.ObjectType==(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.Stream.ObjectType_Int)
				{
					_fieldStream.LoadData(data.Stream);
				}
				else
				{
					_fieldStream = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper, StreamWrapper>(SessionInstance, data.Stream, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadImportMappingRule_m_spStream, false);
				}
			}
			else
			{
				// A null stream from the server drops the local reference.
				_fieldStream = null;
			}
			// Set before OnLoadDataComplete so the hook sees the final object type.
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.CadImportMappingRule);

			OnLoadDataComplete(data);

			IsLoaded = true;
		}
	}
	#endregion LoadData
	#region ReloadInitialize
	///<summary>
	///Is called from the Session singleton to reload all properties into this instance.
	///</summary>
	internal override void ReloadInitialize()
	{
		// Called by the session with no retry loop: any failure, including a connection failure,
		// is logged and rethrown.
		try
		{
			lock(LockObject)
			{
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadImportMappingRule data = GetChannel().LoadNi_Long(OID_Long);
				LoadData(data);

				SessionInstance.IsServiceAlive = true;
			}
		}
		catch(Exception exception)
		{
			Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.ReloadInitialize(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
			throw;
		}
	}
	#endregion ReloadInitialize

	#region Reload
	///<summary>
	///Reloads this object in the state from the server. Therefore client-side changes get lost.
	///</summary>
	public override void Reload()
	{
		// Discards client-side state and takes the server's; connection failures are retried up to
		// the session's limit.
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload"))
		{
			int nRetryAttempts = 0;
			lock(LockObject)
			{
				while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryAttempts);
						}
						else
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadImportMappingRule data = GetChannel().LoadNi_Long(OID_Long);
							LoadData(data);

							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch(CommunicationException communicationException)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,communicationException,SessionInstance);
					}
					catch (SocketException socketException)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,socketException,SessionInstance);
					}
					catch(Exception exception)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
						throw;
					}
				}
			}
		}
	}

	#endregion Reload

	#region projection to Contract

	#region Rules
	/// <summary>
	/// Forwards a local comment add to the server and returns the server's record id, which the
	/// dictionary keeps as the entry's collection id.
	/// </summary>
	private long OnCommentsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
	{
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCommentsAdding"))
		{
			long retVal = -1;
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					retVal = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
				}
				transactionScope.Commit();
			}
			return retVal;
		}
	}
	/// <summary>
	/// Returns -1 because removal produces no new record id.
	/// </summary>
	private long OnCommentsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
	{
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCommentsRemoving"))
		{
			long retVal = -1;
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
				}
				transactionScope.Commit();
			}
			return retVal;
		}
	}
	private long OnCommentsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
	{
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCommentsClearing"))
		{
			long retVal = -1;
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					GetChannel().CommentsClear_Long(OID_Long);
				}
				transactionScope.Commit();
			}
			return retVal;
		}
	}
	/// <summary>
	/// Rejects a link from another session before the server call, so nothing is half-applied.
	/// </summary>
	private long OnExternalLinksAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
	{
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksAdding"))
		{
			long retVal = -1;
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				//validate if the added object has this or one of its parent. If Not raise an exception
				ValidateObjectSessionInstances(args.Item);

				lock(LockObject)
				{
					GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
				}
				transactionScope.Commit();
			}
			return retVal;
		}
	}
	private long OnExternalLinksRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
	{
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
		{
			long retVal = -1;
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					// The server removes by position, so the index is read from the current list;
					// the item must still be in the list at this point, otherwise IndexOf returns
					// -1.
					GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
				}
				transactionScope.Commit();
			}
			return retVal;
		}
	}
	private long OnExternalLinksClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
	{
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksClearing"))
		{
			long retVal = -1;
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					GetChannel().ExternalLinksClear_Long(OID_Long);
				}
				transactionScope.Commit();
			}
			return retVal;
		}
	}
	private long OnExternalLinksSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
	{
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
		{
			long retVal = -1;
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					// Value1 and Value2 are the two list positions, passed to the server
					// unchanged.
					GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
				}
				transactionScope.Commit();
			}
			return retVal;
		}
	}
	private long OnExternalLinksMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
	{
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksMoving"))
		{
			long retVal = -1;
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					// Value1 and Value2 are the source and target positions of the move.
					GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
				}
				transactionScope.Commit();
			}
			return retVal;
		}
	}
	#endregion Rules
	#endregion projection to Contract

	#region Properties

	///<summary>
	///Getting property information of property  Comments.
	///</summary>
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Comments")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token1)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token2)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
	public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int,string> Comments
	{
		// Null until the first LoadData has run.
		get
		{
			return _fieldComments;
		}
		
	}

	///<summary>
	///Getting property information of property  ExternalLinks.
	///</summary>
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ExternalLinkCollection_Token1)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
	public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> ExternalLinks
	{
		// Null until the first LoadData has run.
		get
		{
			return _fieldExternalLinks;
		}
		
	}

	///<summary>
	///Getting/Setting data from/to property  Stream.
	///</summary>
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The stream contains the mapping rules in a proprietary format.")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
	public StreamWrapper Stream
	{
		// Null when no stream is assigned.
		get
		{
			return _fieldStream;
		}
		// Sends the new stream to the server, records the old value for undo, then re-parents the
		// new value. Assigning an equal value does nothing.
		set
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.StreamWrapper Stream"))
			{
				//if value is already the same -> do nothing
				if (_fieldStream != null && _fieldStream.Equals(value ))
				{
					// Note that assigning null while the current value is null still reaches the
					// server.
					return;
				}

				//validate if the added object has this or one of its parent. If Not raise an exception
				ValidateObjectSessionInstances(value );

				// Assignment runs inside a transaction so that the change and its undo record are
				// committed together.
				using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					lock(LockObject)
					{
						while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryAttempts);
								}
								else
								{
									//Server call
									if(_fieldStream!=null && !ReferenceEquals(_fieldStream,value))
									{
										// remove old object from object cache
										_fieldStream.RemoveFromSubObjectCacheAndSetParentNull();
									}

									if(value!=null)
									{
										// The server is updated before any client state changes;
										// if the call throws, the local field is not touched.
										GetChannel().set_Stream_Long(OID_Long, value.OID_Long);
										// The old value is recorded for undo; Undo later swaps it
										// back.
										RollbackManager.Set(_fieldStream, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadImportMappingRule_Stream, this );

										//client change
										_fieldStream = value;

										// Set new parent
										_fieldStream.SetParent(this, false, true);

										// Add new object to object cache for back references
										_fieldStream.AddToServerObjectSubObjectCache(this);
									}
									else
									{
										// The server call uses a null OID to clear the stream.
										GetChannel().set_Stream_Long(OID_Long, null);
										RollbackManager.Set(_fieldStream, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadImportMappingRule_Stream, this );

										//client change
										_fieldStream = null;
									}
		
									// If retries run out, nothing is assigned, yet the transaction
									// is still committed.
									SessionInstance.IsServiceAlive = true;
									break; // break from loop
								}
							}
							catch(CommunicationException communicationException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,communicationException,SessionInstance);
							}
							catch (SocketException socketException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,socketException,SessionInstance);
							}
							catch(Exception exception)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule:ProxyBiz.StreamWrapper Stream: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
	}
#endregion Properties
#region Methods
	///<summary>
	///Method for read the method name code
	///</summary>
	public bool PopulateRules()
	{
		// The server's answer goes through the business rule hook before it is returned; it stays
		// false if every retry failed.
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("PopulateRules_Long"))
		{
			try
			{
				bool bProxyReturn = false;
				bool bServerReturn = false;
				using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					lock(LockObject)
					{
						while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryAttempts);
								}
								else
								{
									// The call runs under the instance lock. This retry loop has
									// no generic catch, so other errors escape to the outer catch.
									bServerReturn = GetChannel().PopulateRules_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break; // break from loop
								}
							}
							catch(CommunicationException communicationException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,communicationException,SessionInstance);
							}
							catch (SocketException socketException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,socketException,SessionInstance);
							}
		
						}
					}
					// Copied outside the lock; when no attempt succeeded this is still false.
					bProxyReturn =bServerReturn;
					transactionScope.Commit();
				}
				
				bProxyReturn = OnPopulateRulesBusinessRuleCheck(bProxyReturn);
				return bProxyReturn;
			}
			catch(Exception exception)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.PopulateRules(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
				throw;
			}
		}
	}
	///<summary>
	///Method for read the method name code
	///</summary>
	public string GetMatchedComponentShapeName(string strValueToCompareForMatch)
	{
		// Asks the server to match the value against the rule; returns null if all retries failed
		// or nothing matched.
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetMatchedComponentShapeName_Long"))
		{
			try
			{
				string strProvidedValueToCompareForMatch = strValueToCompareForMatch;
				string strProxyReturn = null;
				string strServerReturn = null;
				using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					lock(LockObject)
					{
						while(nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryAttempts);
								}
								else
								{
									strServerReturn = GetChannel().GetMatchedComponentShapeName_Long(OID_Long, strProvidedValueToCompareForMatch);
									SessionInstance.IsServiceAlive = true;
									break; // break from loop
								}
							}
							catch(CommunicationException communicationException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,communicationException,SessionInstance);
							}
							catch (SocketException socketException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts,socketException,SessionInstance);
							}
		
						}
					}
					// Null when no attempt reached the server.
					strProxyReturn =strServerReturn;
					transactionScope.Commit();
				}
				
				// The hook is given the original input along with the server's answer.
				strProxyReturn = OnGetMatchedComponentShapeNameBusinessRuleCheck(strProxyReturn, strValueToCompareForMatch);
				return strProxyReturn;
			}
			catch(Exception exception)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.GetMatchedComponentShapeName(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
				throw;
			}
		}
	}
#endregion Methods
	#region Service Channel Handling
	///<summary>
	///Gets the current context related service channel.
	///</summary>
	private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICadImportMappingRule GetChannel()
	{
		// The channel is resolved per call from the session manager, so reconnects are picked up.
		return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICadImportMappingRule>("ICadImportMappingRule", SessionInstance);
	}

	///<summary>
	///Explicitly defines the interface method that can be used for getting the BasicHttp service instance.
	///</summary>
	object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
	{
		// Exposes the channel through IProxy.
		return this.GetChannel();
	}
	#endregion

	#region Process Create Notification

	///<summary>
	///<para>This method is called from the Session if an Domain notification for creation of an subobject is received.</para>
	///</summary>
	///<param name="notificationCreate">The DataCreate Notification Object</param>
	internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
	{
		// Notifications are sent to the member named by their association id; unknown ids go to
		// the custom hook.
		switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
		{
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadImportMappingRule_m_spComments:
			{
				_fieldComments.ProcessCreateNotification(notificationCreate);
				break;
			}
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadImportMappingRule_m_spExternalLinks:
			{
				//object is already created but not in collection
				_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
				break;
			}
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.CadImportMappingRule_m_spStream:
			{
				// A create notification is applied only while no stream is loaded, which keeps an
				// existing wrapper from being replaced.
				if(_fieldStream==null || _fieldStream.OID_Long == 0)
				{
					//member not loaded yet
					_fieldStream = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StreamWrapper>(SessionInstance, notificationCreate, this);
				}
				break;
			}
			default:
			{
				OnCustomProcessCreateNotification(notificationCreate);
				break;
			}
		}
	}

	#endregion

	#region Process Delete Notification

	///<summary>
	///<para>This method is called from the Session if an Domain notification for subobject deletion is received.</para>
	///</summary>
	///<param name="nDeleteSubObjectOid">The OID of the subobject which should be removed from this instance.</param>
	internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
	{
		// check the collections first
		if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
		{
			// Collections are checked before the stream; the first member that handles the OID
			// ends the search.
			return true;
		}
		if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
		{
			return true;
		}

		// The stream is removed from the parent's cache before the field is cleared.
		if (_fieldStream != null && _fieldStream.OID_Long == nDeleteSubObjectOid)
		{
			//remove the subobject from the object cache
			if(ServerParentNamed!=null)
			{
				ServerParentNamed.RemoveSubObject(_fieldStream);
			}
			_fieldStream = null;
			return true;
		}

		return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
	}

	#endregion

	#region Process Update notification

	///<summary>
	///<para>This method is called from the Session if a domain notification for property update is received.</para>
	///</summary>
	///<param name="notificationUpdate">The DataUpdate Notification Object</param>
	internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
	{
		foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationPacket in notificationUpdate.Packets)
		{
			// Each packet carries its own version, used when applying the value.
			int version = notificationPacket.Version;

			switch(notificationPacket.PropertyId_Int)
			{
				// Property id of the Stream property; every other id goes to the custom hook.
				case 2127:
				{
					this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadImportMappingRule_Stream, version, ref _fieldStream, (StreamWrapper)notificationPacket.NewValue);
					break;
				}
				default:
				{
					OnCustomProcessUpdateNotification(notificationPacket);
					break;
				}
			}
		}
	}
	#endregion

	#region Find Objects

	///<summary>
	///<para>This method is part of the IObject Interface. This method is deprecated due to the change of OIDs to Long.</para>
	///</summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
	{
		// Widening the int to long cannot lose information.
		return FindObject((long)nOid);
	}

	///<summary>
	///<para>This method is part of the IObject Interface</para>
	///</summary>
	public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
	{
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;

		if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		{
			Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
		}

		try
		{
			// The lookup result is logged in the finally block, so a null result is logged as
			// well.
			retVal = InternalFindObject(nOid);
			return retVal;
		}
		catch(Exception exception)
		{
			Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
			throw;
		}
		finally
		{
			if (retVal != null)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, ToString());
			}
			else
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
			}
		}
	}

	///<summary>
	///<para>This method is part of the IObject Interface. This method is deprecated due to the change of OIDs to Long.</para>
	///</summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
	{
		return FindObjectDeep((long)nOid);
	}

	///<summary>
	///<para>This method is part of the IObject Interface.</para>
	///</summary>
	public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
	{
		// The deep search also looks into the collections and the stream, not only direct
		// sub-objects.
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}

			try
			{
				retVal = InternalFindObjectDeep(nOid);
				return retVal;
			}
			catch(Exception exception)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, ToString());
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}
		}
	}

	///<summary>
	///<para>This method is part of the IObject Interface.</para>
	///</summary>
	public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
	{
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
		{
			if (dictServerObjects == null)
			{
				// Checked before the finally block, which logs dictServerObjects.Count and would
				// otherwise fail on null.
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch(Exception exception)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
				throw;
			}
			finally
			{
				// Runs on both success and failure, so the count it reports may be partial.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}
	}

	///<summary>
	///<para>This method is part of the IObject Interface.</para>
	///</summary>
	public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
	{
		if(childObjects==null)
		{
			throw new ArgumentNullException ("childObjects");
		}

		try
		{
			InternalGetChildSubObjects(childObjects);
		}
		catch(Exception exception)
		{
			Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
			throw;
		}
	}

	///<summary>
	///<para>This method is part of the IObject Interface. This method is deprecated due to the change of OIDs to Long.</para>
	///</summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
	{
		return FindServerObject((long)nServerObjectId);
	}

	///<summary>
	///<para>This method is part of the IObject Interface.</para>
	///</summary>
	public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
	{
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;

		if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		{
			Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
		}

		try
		{
			retVal = InternalFindServerObject(nServerObjectId);
			return retVal;
		}
		catch(Exception exception)
		{
			Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
			throw;
		}
		finally
		{
			if (retVal != null)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, ToString());
			}
			else
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
			}
		}
	}

	///<summary>
	///<para>This method is part of the IObject Interface. This method is deprecated due to the change of OIDs to Long.</para>
	///</summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override bool IsReferencedInHierarchy(int nOid)
	{
		return IsReferencedInHierarchy((long)nOid);
	}

	///<summary>
	///<para>This method is part of the IObject Interface.</para>
	///</summary>
	public override bool IsReferencedInHierarchy(long nOid)
	{
		using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
		{
			bool bRetVal = false;

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}

			try
			{
				bRetVal = InternalIsReferencedInHierarchy(nOid);
				return bRetVal;
			}
			catch(Exception exception)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
				throw;
			}
			finally
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, ToString());
			}
		}
	}
	#endregion Find Objects

	#region IUndo Methods

	///<summary>
	///<para>This method is part of the IUndo Interface.</para>
	///</summary>
	void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
	{
		// Only the first property of the operation is applied.
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty prop = operation[0];
		Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = prop.Id;
		object value = prop.Value;

		switch (id)
		{
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadImportMappingRule_Stream:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + (OID_Long).ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldStream + "] Orig Value = [" + ((value != null) ?value.ToString():null) + "].", "Undo");

					// The current stream is detached unless it is the same object that is being
					// restored.
					if (_fieldStream != null && !ReferenceEquals(_fieldStream, (StreamWrapper)value))
					{
						 _fieldStream.RemoveFromSubObjectCacheAndSetParentNull();
					}

					StreamWrapper temp = _fieldStream;
					_fieldStream = (StreamWrapper)value;

					if (_fieldStream != null)
					{
						//propagate changes to subobjects
						_fieldStream.SetParent(this, false, true);
		
						//notify the session
						_fieldStream.AddToServerObjectSubObjectCache(this);
					}

					// The value that was replaced goes back into the undo record, so doing the
					// same operation again swaps the two values back (redo).
					value = temp;
				}
				break;

			default:
				// Other property ids go to the custom hook, which returns the value to store back
				// for redo.
				value = OnCustomUndo(id, value);
				break;
		}
		prop.Value = value;
	}
	#endregion
	#region Internal Find Objects

	///<summary>
	///<para>This method is internally used for finding an object inside the object hierarchy. This method is deprecated due to the change of OIDs to Long.</para>
	///</summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
	{
		return InternalFindObject((long)nOid);
	}

	///<summary>
	///<para>This method is internally used for finding an object inside the object hierarchy.</para>
	///</summary>
	public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
	{
		try
		{
			if (OID_Long == nOid)
				return this;
			// Searches the direct sub-objects only; use InternalFindObjectDeep for a recursive
			// search.
			return InternalFindSubObject(nOid);
		}
		catch(Exception exception)
		{
			Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
			throw;
		}
	}

	///<summary>
	///<para>This method is internally used for finding an object inside the object hierarchy. This method is deprecated due to the change of OIDs to Long.</para>
	///</summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
	{
		return InternalFindObjectDeep((long)nOid);
	}

	///<summary>
	///<para>This method is internally used for finding an object inside the object hierarchy.</para>
	///</summary>
	public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
	{
		try
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

			// Order: this object, then comments, external links and stream, then the custom hook;
			// the first match wins.
			if (OID_Long == nOid)
				return this;

			if (_fieldComments != null)
			{
				if(_fieldComments.OID_Long == nOid)
					return _fieldComments;
				foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
				if (foundObject != null)
					return foundObject;
			}
			if (_fieldExternalLinks != null)
			{
				if(_fieldExternalLinks.OID_Long == nOid)
					return _fieldExternalLinks;
				foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
				if (foundObject != null)
					return foundObject;
			}
			if (_fieldStream != null)
			{
				if(_fieldStream.OID_Long == nOid)
					return _fieldStream;
				foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStream).InternalFindObjectDeep(nOid);
				if (foundObject != null)
					return foundObject;
			}

			foundObject = OnInternalFindObjectDeep(nOid);
			return foundObject;
		}
		catch(Exception exception)
		{
			Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
			throw;
		}
	}

	///<summary>
	///<para>This method is internally used for finding an object inside the object hierarchy. This method is deprecated due to the change of OIDs to Long.</para>
	///</summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
	{
		return InternalFindServerObject((long)nServerObjectId);
	}

	///<summary>
	///<para>This method is internally used for finding an object inside the object hierarchy.</para>
	///</summary>
	public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
	{
		try
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
			if (OID_Long == nServerObjectId)
				return this;

			if (_fieldComments != null)
			{
				foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
				if (foundObject != null)
					return foundObject;
			}
			if (_fieldExternalLinks != null)
			{
				foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
				if (foundObject != null)
					return foundObject;
			}
			if (_fieldStream != null)
			{
				foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStream).InternalFindServerObject(nServerObjectId);
				if (foundObject != null)
					return foundObject;
			}

			foundObject = OnInternalFindServerObject(nServerObjectId);
			return foundObject;
		}
		catch(Exception exception)
		{
			Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
			throw;
		}
	}

	///<summary>
	///<para>This method is internally used for getting all child objects on the server.</para>
	///</summary>
	public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
	{
		try
		{
			// Children are reported one level deeper than this object.
			nHierarchyLevel++;
			// Resource children are skipped, so shared resources are not counted as owned.
			if(_fieldComments!=null && !_fieldComments.IsResourceObject)
			{
				((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}

			if(_fieldExternalLinks!=null && !_fieldExternalLinks.IsResourceObject)
			{
				((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}

			if(_fieldStream!=null && !_fieldStream.IsResourceObject)
			{
				((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStream).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}

			OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		}
		catch(Exception exception)
		{
			Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
			throw;
		}
	}

	///<summary>
	/// <para>This method is internally used for getting all child objects of this instance.</para>
	///</summary>
	public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
	{

		try
		{
			// Named and resource children are skipped, since they are not sub-objects of this
			// rule.
			if(_fieldComments!=null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
			{
				((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
			}

			if(_fieldExternalLinks!=null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
			{
				((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
			}

			if(_fieldStream!=null && !_fieldStream.IsResourceObject && !_fieldStream.IsNamedObject)
			{
				((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStream).InternalGetChildSubObjects(childObjects);
			}

			OnInternalGetChildSubObjects(childObjects);
		}
		catch(Exception exception)
		{
			Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
			throw;
		}
	}

	///<summary>
	///<para>This method is internally used for finding an object inside the object hierarchy. This method is deprecated due to the change of OIDs to Long.</para>
	///</summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override bool InternalIsReferencedInHierarchy(int nOid)
	{
		return InternalIsReferencedInHierarchy((long)nOid);
	}

	///<summary>
	///<para>This method is internally used for finding an object inside the object hierarchy.</para>
	///</summary>
	public override bool InternalIsReferencedInHierarchy(long nOid)
	{
		try
		{
			// True if the OID is this object or appears anywhere below it.
			if (OID_Long==	nOid)
				return true;

			if (_fieldComments != null)
			{
				if(_fieldComments.OID_Long == nOid)
					return true;
				if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
					return true;
			}
			if (_fieldExternalLinks != null)
			{
				if(_fieldExternalLinks.OID_Long == nOid)
					return true;
				if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
					return true;
			}
			if (_fieldStream != null)
			{
				if(_fieldStream.OID_Long == nOid)
					return true;
				if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStream).InternalIsReferencedInHierarchy(nOid))
					return true;
			}
		
			return OnInternalIsReferencedInHierarchy(nOid);
		}
		catch(Exception exception)
		{
			Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadImportMappingRule.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
			throw;
		}
	}
	#endregion Internal Find Objects
}
}
