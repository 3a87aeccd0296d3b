using System;
using System.ComponentModel;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.ServiceModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Operations;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	///<summary>
	///The class MultiLineJob.
	///</summary>
	[Serializable()]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed class MultiLineJob : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region members
		///<summary>
		///Contains the data stream.
		///</summary>
		private StreamWrapper _fieldOptimizerStream = null;
		///<summary>
		///Comments
		///</summary>
		private DictionaryProxy<int, string> _fieldComments;
		///<summary>
		///Collection of referenced Objects
		///</summary>
		private DictionaryProxy<string, IReferableNamedObject> _fieldReferencedObjects;
		///<summary>
		///Collection of references to folders.
		///</summary>
		private DictionaryProxy<string, Folder> _fieldReferencedFolders;
		///<summary>
		///Collection which contains references to external documents.
		///</summary>
		private ListProxy<ExternalLink> _fieldExternalLinks;

		#endregion


		#region IDeserializationCallback Members

		///<summary>
		///Raises the System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(System.Object) event. 
		///</summary>
		///<param name="sender">The object that initiated the callback. The functionality for this parameter is not currently implemented.</param>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// Deserialized instances attach to the session used for deserialization first, because
			// the cache registration and parent fix-up below both go through that session.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

			// Only resource objects go into the static cache. Other instances stay out of it until
			// a later LoadData registers them as named objects.
			if ((_session != null) && (IsResourceObject))
			{
				_session.ObjectCache.AddStaticObject(OID_Long, this);
			}

			// Parents are restored last, after the object has its session and cache entry.
			SetParentsAfterDeserialization();
		}

		#endregion
		
		
		#region construct / destruct MultiLineJob

		///<summary>
		///Initializes a new instance of the MultiLineJob class.
		///</summary>
		///<remarks>This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
		public MultiLineJob()
		{
			// The object is created inside a transaction scope, so the create call is grouped with
			// the server work it starts. This overload has no session argument, so it uses
			// whatever SessionInstance resolves to by default.
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Retry loop. Nothing here increments attempt directly. It advances only through
				// ForceCheckAlive and HandleCommunicationError, which take it by reference. If
				// neither moves it, the loop never ends.
				var attempt = 0;
				while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the service is marked dead and the session is not initializing,
						// each pass probes the connection instead of calling the server.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
						}
						else
						{
							// With no folder given, the new job is created in the session's
							// temporary folder for this object type.
							var tempFolderOID = SessionInstance.GetTempFolder(ObjectServerType.MultiLineJob).OID_Long;
							LoadData(GetChannel().CreateFromFolder_Long(tempFolderOID));

							// A successful round trip marks the service alive again, so later
							// calls skip the probe.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException commEx)
					{
						// Communication and socket failures are retried. Every other exception is
						// logged and rethrown at once, without retry.
						ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("MultiLineJob(): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}

				// Commit runs once the loop ends, whether it ended by break or because the attempt
				// count reached MaxNumberOfRetryAttempts.
				myTransactionScope.Commit();
			}
		}

		///<summary>
		///Initializes a new instance of the MultiLineJob class with and struct assigns values to the properties of the object according to the values in a folder.
		///</summary>
		///<param name="folder">Folder where you want to store the created object.</param>
		///<remarks>This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultiLineJobProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
		public MultiLineJob(Folder folder)
		{
			// Same create-and-retry pattern as the parameterless constructor. The job is created
			// in the given folder, so folder must not be null.
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				var attempt = 0;
				while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
						}
						else
						{
							LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));

							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("MultiLineJob(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}

				myTransactionScope.Commit();
			}
		}

		///<summary>
		///Initializes a new instance of the MultiLineJob class. the user text is generated from the object type description and OID.
		///</summary>
		///<param name="strName">The name of the object.</param>
		///<remarks>This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
		public MultiLineJob(string strName, string strUserText)
		{
			// Same retry pattern, but the server also receives the name and the user text. The job
			// is created in the session's temporary folder.
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				var attempt = 0;
				while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
						}
						else
						{
							var tempFolderOID = SessionInstance.GetTempFolder(ObjectServerType.MultiLineJob).OID_Long;
							LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempFolderOID, strName, strUserText));

							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("MultiLineJob(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}

				myTransactionScope.Commit();
			}
		}

		///<summary>
		///Initializes a new instance of the MultiLineJob class and struct assigns values to the properties of the object according to the values in a folder. the user text is generated from the object type description and OID.
		///</summary>
		///<param name="folder">Folder where you want to store the created object.</param>
		///<remarks>This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
		public MultiLineJob(Folder folder, string strName, string strUserText)
		{
			// Same retry pattern: create in the given folder, with a name and a user text.
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				var attempt = 0;
				while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
						}
						else
						{
							LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));

							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("MultiLineJob(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}

				myTransactionScope.Commit();
			}
		}

		///<summary>
		///Initializes a new instance of the MultiLineJob class and struct assigns values to the properties of the object according to the values in a folder. the user text is generated from the object type description and OID.
		///</summary>
		///<param name="folder">Folder where you want to store the created object.</param>
		///<param name="strName">The name of the object.</param>
		///<remarks>This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
		public MultiLineJob(Folder folder, string strName)
		{
			// Same retry pattern: create in the given folder with a name only.
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				var attempt = 0;
				while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
						}
						else
						{
							LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));

							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("MultiLineJob(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}

				myTransactionScope.Commit();
			}
		}

		///<summary>
		///Initializes a new instance of the MultiLineJob class.
		///</summary>
		///<param name="session">The session instance in which the object should be created.</param>
		public MultiLineJob(ProxyArch.Objects.Session session) : base(session)
		{
			// The session is passed to the base first, so SessionInstance below refers to that
			// session and not the default one. Apart from that, it matches the parameterless
			// constructor.
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				var attempt = 0;
				while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
						}
						else
						{
							var tempFolderOID = SessionInstance.GetTempFolder(ObjectServerType.MultiLineJob).OID_Long;
							LoadData(GetChannel().CreateFromFolder_Long(tempFolderOID));

							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("MultiLineJob(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}

				myTransactionScope.Commit();
			}
		}

		///<summary>
		///Initializes a new instance of the MultiLineJob class with and struct assigns values to the properties of the object according to the values in a folder.
		///</summary>
		///<param name="folder">Folder where you want to store the created object.</param>
		///<param name="session">The session instance in which the object should be created.</param>
		public MultiLineJob(Folder folder, ProxyArch.Objects.Session session) : base(session)
		{
			// Session-bound variant of creating in a folder. The retry and commit rules are the
			// same as above.
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				var attempt = 0;
				while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
						}
						else
						{
							LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));

							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("MultiLineJob(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}
				myTransactionScope.Commit();
			}
		}

	  
		///<summary>
		///Initializes a new instance of the MultiLineJob class and struct assigns values to the properties of the object according to the values in a folder. the user text is generated from the object type description and OID.
		///</summary>
		///<param name="strName">The name of the object.</param>
		///<param name="strUserText">A descriptive user text of the object.</param>
		///<param name="session">The session instance in which the object should be created.</param>
		public MultiLineJob(string strName, string strUserText, ProxyArch.Objects.Session session) : base(session)
		{
			// Session-bound variant that creates in the temporary folder with a name and a user
			// text.
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				var attempt = 0;
				while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
						}
						else
						{
							var tempFolderOID = SessionInstance.GetTempFolder(ObjectServerType.MultiLineJob).OID_Long;
							LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempFolderOID, strName, strUserText));

							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("MultiLineJob(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}

				myTransactionScope.Commit();
			}
		}


		///<summary>
		///Initializes a new instance of the MultiLineJob class and struct assigns values to the properties of the object according to the values in a folder. the user text is generated from the object type description and OID.
		///</summary>
		///<param name="folder">Folder where you want to store the created object.</param>
		///<param name="strName">The name of the object.</param>
		///<param name="strUserText">A descriptive user text of the object.</param>
		///<param name="session">The session instance in which the object should be created.</param>
		public MultiLineJob(Folder folder, string strName, string strUserText, ProxyArch.Objects.Session session) : base(session)
		{
			// Session-bound variant that creates in the given folder with a name and a user text.
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				var attempt = 0;
				while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
						}
						else
						{
							LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));

							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("MultiLineJob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}

				myTransactionScope.Commit();
			}
		}

	  
		///<summary>
		///Initializes a new instance of the MultiLineJob class and struct assigns values to the properties of the object according to the values in a folder. the user text is generated from the object type description and OID.
		///</summary>
		///<param name="folder">Folder where you want to store the created object.</param>
		///<param name="strName">The name of the object.</param>
		///<param name="session">The session instance in which the object should be created.</param>
		public MultiLineJob(Folder folder, string strName, ProxyArch.Objects.Session session) : base(session)
		{
			// Session-bound variant that creates in the given folder with a name.
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				var attempt = 0;
				while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
						}
						else
						{
							LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));

							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("MultiLineJob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}

				myTransactionScope.Commit();
			}
		}

		#endregion

		#region construct / destruct MultiLineJob
		
		///<summary>
		///Constructor for deserialization 
		///</summary>
		///<param name="nOid">OID the object.</param>
		///<param name="session">The session instance in which the object should be created.</param>
		internal MultiLineJob(long nOid, ProxyArch.Objects.Session session) : base(session)
		{
			// Loads an existing job by OID, with the same retry rules as the constructors but
			// without a transaction scope.
			Load(nOid);
		}


		///<summary>
		///Constructor for deserialization 
		///</summary>
		///<param name="strPath">Path of the object.</param>
		///<param name="session">The session instance in which the object should be created.</param>
		internal MultiLineJob(string strPath, ProxyArch.Objects.Session session) : base(session)
		{
			// Loads an existing job by path, with the same retry rules.
			Load(strPath);
		}


		///<summary>
		///Constructor for initialization from packet. 
		///</summary>
		///<param name="data">Data received from the server packet.</param>
		///<param name="session">The session instance in which the object should be created.</param>
		internal MultiLineJob(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultiLineJob data, ProxyArch.Objects.Session session) : base(session)
		{
			LoadData(data);
		}
		
		///<summary>
		///Constructor for initialization from packet. 
		///</summary>
		///<param name="data">Data received from the server packet.</param>
		///<param name="session">The session instance in which the object should be created.</param>
		internal MultiLineJob(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session) : base(session)
		{
			// The cast throws InvalidCastException if the packet is not a MultiLineJob data
			// object.
			LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultiLineJob)data);
		}
		#endregion
	   
		#region load MultiLineJob

		///<summary>
		///Load an object from database
		///</summary>
		private void Load(long nOid)
		{
			// Same retry pattern as the constructors. If all attempts are used up, the method
			// returns without loading anything and without throwing.
			var attempt = 0;
			while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
					}
					else
					{
						LoadData(GetChannel().LoadNi_Long(nOid));

						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException commEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
				}
				catch (SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("MultiLineJob.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);

					throw;
				}
			}
		}


		///<summary>
		///Load an object from database
		///</summary>
		private void Load(string strPath)
		{
			// Same retry pattern, loading by path.
			var attempt = 0;
			while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
					}
					else
					{
						LoadData(GetChannel().LoadNi(strPath));

						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException commEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
				}
				catch (SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("MultiLineJob.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);

					throw;
				}
			}
		}
			#endregion

		#region intialize from ClassAttributeValueSet dienste

		///<summary>
		///Initializes this object from the given data. 
		///</summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other type is ignored without error.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultiLineJob objectInstance = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultiLineJob;

			if (objectInstance != null)
			{
				LoadData(objectInstance);
			}
		}

		
		///<summary>
		///Loads an object from another one of the same type.
		///</summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultiLineJob data)
		{
			// The whole load runs under the object lock, so notifications and reloads cannot
			// interleave with a partly filled object.
			lock (LockObject)
			{
				Logger.DoLog("Loading MultiLineJob with OID: {0}", data.OID_Long);

				// A resource object is filled only once. Every later LoadData returns here and
				// leaves its data and collections unchanged.
				if (IsLoaded && IsResourceObject)
				{
					// static objects where already loaded during initializing, 
					return;
				}
			
				// IsLoaded stays false for the whole load. It becomes true only at the end, so an
				// exception part way through leaves the object marked as not loaded.
				IsLoaded = false;

				// A negative OID that the session has mapped is replaced by the mapped OID before
				// use. For example, if -5 maps to 1200, the object takes 1200 and is cached under
				// 1200. A negative OID that is not in the map is kept as it is.
				if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				// The OID must be final before base.LoadData and the cache registration, because
				// both key on it.
				SetOid(data.OID_Long);
				base.LoadData(data);

				// The object is registered under its final OID, so lookups in the session cache
				// return this proxy.
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

				#region load OptimizerStream

				if (data.OptimizerStream != null)
				{
					// The existing stream wrapper is reused and refreshed only when both its OID
					// and its object type match the packet. In any other case a new instance is
					// taken from the helper.
					if (_fieldOptimizerStream != null && _fieldOptimizerStream.OID_Long == data.OptimizerStream.OID_Long && _fieldOptimizerStream.ObjectType == (ObjectType)data.OptimizerStream.ObjectType_Int)
					{
						_fieldOptimizerStream.LoadData(data.OptimizerStream);
					}
					else
					{
						_fieldOptimizerStream = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper, StreamWrapper>(SessionInstance, data.OptimizerStream, this, AssociationId.MultiLineJob_m_spOptimizerStream, false);
					}
				}
				else
				{
					// A null stream in the packet removes the local wrapper.
					_fieldOptimizerStream = null;
				}

				#endregion

				
				#region load Comments

				// The collection proxies are built only on the first load. Later loads change
				// their contents in place, so handlers and outside references stay attached to the
				// same instance.
				if (_fieldComments == null)
				{
					List<bool> hasGenericParameters = new List<bool>() { false };

					// Resource objects get a proxy without an association id and with no change
					// handlers, so local edits are never sent to the server.
					if (IsResourceObject)
					{	// static objects are read-only
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this,	false, hasGenericParameters);
					}
					else
					{
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.MultiLineJob_m_spComments, false, hasGenericParameters);
						// The handlers are attached before the initial items are added. The
						// initial fill uses AddInternal.
						_fieldComments.DictionaryAdding += OnCommentsAdding;
						_fieldComments.DictionaryRemoving += OnCommentsRemoving;
						_fieldComments.DictionaryClearing += OnCommentsClearing;
					}

					if (data.Comments_CR_Long != null)
					{
						foreach (var item in data.Comments_CR_Long)
						{
							var key = item.Key;
							var val = item.Value.Value;
							var dataOid = item.Value.Key;

							var dataItem = val;

							// Each comment keeps the collection-record OID sent by the server. The
							// update path uses it to detect changed records.
							_fieldComments.AddInternal(key, dataItem, dataOid);
						}
					}
				}
				else
				{
					if (data.Comments_CR_Long != null)
					{
						// The keys to remove are worked out before any adds, against the state
						// that existed before this load.
						var collectionRecordOidsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

						foreach (var item in data.Comments_CR_Long)
						{
							var key = item.Key;
							var val = item.Value.Value;
							var dataOid = item.Value.Key;

							var dataItem = val;

							// An entry whose key and record OID both already match is left
							// untouched. Only new or changed records are written.
							if (!_fieldComments.ContainsCollectionRecord(key, dataOid))
							{
								if (_fieldComments.ContainsKey(key))
								{
									// A key whose record OID changed is removed and added again
									// with the new record.
									_fieldComments.RemoveInternal(key);

									// The key is taken off the removal list. Otherwise the final
									// loop would delete the entry that was just re-added.
									collectionRecordOidsToBeRemoved.Remove(key);
								}
								_fieldComments.AddInternal(key, dataItem, dataOid);
							}
						}

						foreach (var oidToBeRemoved in collectionRecordOidsToBeRemoved)
						{
							_fieldComments.RemoveInternal(oidToBeRemoved);
						}
					}
					else
					{
						// A null comment collection in the packet clears all local comments.
						_fieldComments.ClearInternal();
					}
				}

				#endregion

				#region load ReferencedObjects

				if (_fieldReferencedObjects == null)
				{
					// Same creation rules as for Comments: read-only for resource objects, and
					// change handlers for all others.
					List<bool> hasGenericParameters = new List<bool>() { false };

					if (IsResourceObject)
					{	// static objects are read-only
						_fieldReferencedObjects = new DictionaryProxy<string, IReferableNamedObject>(SessionInstance, this,	false, hasGenericParameters);
					}
					else
					{
						_fieldReferencedObjects = new DictionaryProxy<string, IReferableNamedObject>(SessionInstance, this, AssociationId.MultiLineJob_m_spReferencedObjects, false, hasGenericParameters);
						_fieldReferencedObjects.DictionaryAdding += OnReferencedObjectsAdding;
						_fieldReferencedObjects.DictionaryRemoving += OnReferencedObjectsRemoving;
						_fieldReferencedObjects.DictionaryClearing += OnReferencedObjectsClearing;
					}

					if (data.ReferencedObjects != null)
					{
						foreach (var item in data.ReferencedObjects)
						{
							var key = item.Key;
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReferableNamedObject cdata = item.Value;
							IReferableNamedObject dataItem = null;
							var objectOid = cdata.OID_Long;


							
							// Only these seven object types are resolved to proxies. A reference
							// of any other type is added with a null value under its key.
							if (cdata.ObjectType_Int == (int)ObjectType.Board)
							{
								dataItem = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, objectOid, typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board)) as IReferableNamedObject;
							}
							else if (cdata.ObjectType_Int == (int)ObjectType.Recipe)
							{
								dataItem = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, objectOid, typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Recipe)) as IReferableNamedObject;
							}
							else if (cdata.ObjectType_Int == (int)ObjectType.Setup)
							{
								dataItem = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, objectOid, typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup)) as IReferableNamedObject;
							}
							else if (cdata.ObjectType_Int == (int)ObjectType.Job)
							{
								dataItem = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, objectOid, typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Job)) as IReferableNamedObject;
							}
							else if (cdata.ObjectType_Int == (int)ObjectType.ClusterJob)
							{
								dataItem = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, objectOid, typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ClusterJob)) as IReferableNamedObject;
							}
							else if (cdata.ObjectType_Int == (int)ObjectType.Inventory)
							{
								dataItem = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, objectOid, typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Inventory)) as IReferableNamedObject;							
							}
							else if (cdata.ObjectType_Int == (int)ObjectType.OptRestrictions)
							{
								dataItem = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, objectOid, typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.OptRestrictions)) as IReferableNamedObject;
							}
							// Reference entries carry no collection-record OID. Here that is -1.
							_fieldReferencedObjects.AddInternal(key, dataItem, -1L);
						}
					}
				}
				else
				{
					if (data.ReferencedObjects != null)
					{
						Dictionary<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReferableNamedObject> dataObjectsToBeAdded;
						// The helper returns the keys to drop and, through dataObjectsToBeAdded,
						// the keys whose value differs from the local one.
						Dictionary<string, IReferableNamedObject> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(_fieldReferencedObjects, data.ReferencedObjects, out dataObjectsToBeAdded);

						foreach (var item in data.ReferencedObjects)
						{
							var key = item.Key;
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReferableNamedObject cdata = item.Value;
							IReferableNamedObject dataItem = null;
							var objectOid = cdata.OID_Long;


							if (cdata.ObjectType_Int == (int)ObjectType.Board)
							{
								dataItem = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, objectOid, typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board)) as IReferableNamedObject;
							}
							else if (cdata.ObjectType_Int == (int)ObjectType.Recipe)
							{
								dataItem = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, objectOid, typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Recipe)) as IReferableNamedObject;
							}
							else if (cdata.ObjectType_Int == (int)ObjectType.Setup)
							{
								dataItem = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, objectOid, typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup)) as IReferableNamedObject;
							}
							else if (cdata.ObjectType_Int == (int)ObjectType.Job)
							{
								dataItem = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, objectOid, typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Job)) as IReferableNamedObject;
							}
							else if (cdata.ObjectType_Int == (int)ObjectType.ClusterJob)
							{
								dataItem = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, objectOid, typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ClusterJob)) as IReferableNamedObject;
							}
							else if (cdata.ObjectType_Int == (int)ObjectType.Inventory)
							{
								dataItem = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, objectOid, typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Inventory)) as IReferableNamedObject;							
							}
							else if (cdata.ObjectType_Int == (int)ObjectType.OptRestrictions)
							{
								dataItem = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, objectOid, typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.OptRestrictions)) as IReferableNamedObject;
							}
							
							// A new key is added. An existing key is replaced only if the helper
							// reported a changed value for it. Unchanged keys stay as they are.
							if (!_fieldReferencedObjects.ContainsKey(key))
							{
								_fieldReferencedObjects.AddInternal(key, dataItem, -1L);
							}
							else if (dataObjectsToBeAdded.ContainsKey(key))
							{
								_fieldReferencedObjects.RemoveInternal(key);
								_fieldReferencedObjects.AddInternal(key, dataItem, -1L);
								// kurz gueltig dann ersetzt dataItem wird ersetzt
							}
						}

						// Removals run after the adds and replacements, so a key that is both
						// replaced and listed here is removed.
						foreach (var kvp in itemsToBeRemoved)
						{
							_fieldReferencedObjects.RemoveInternal(kvp.Key);
						}
					}
					else
					{
						_fieldReferencedObjects.ClearInternal();
					}
				}

				#endregion

				#region load ReferencedFolders

				if (_fieldReferencedFolders == null)
				{
					// Same creation rules as for Comments and ReferencedObjects.
					List<bool> hasGenericParameters = new List<bool>() { false };

					if (IsResourceObject)
					{	// static objects are read-only
						_fieldReferencedFolders = new DictionaryProxy<string, Folder>(SessionInstance, this,	false, hasGenericParameters);
					}
					else
					{
						_fieldReferencedFolders = new DictionaryProxy<string, Folder>(SessionInstance, this, AssociationId.MultiLineJob_m_spReferencedFolders, false, hasGenericParameters);
						_fieldReferencedFolders.DictionaryAdding += OnReferencedFoldersAdding;
						_fieldReferencedFolders.DictionaryRemoving += OnReferencedFoldersRemoving;
						_fieldReferencedFolders.DictionaryClearing += OnReferencedFoldersClearing;
					}

					if (data.ReferencedFolders != null)
					{
						foreach (var item in data.ReferencedFolders)
						{
							var key = item.Key;
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder cdata = item.Value;

							// Folders are resolved through the folder helper and not by object
							// type, so every entry gets a Folder instance.
							var dataItem = ObjectInstanceHelper.GetOrCreateFolder(SessionInstance, cdata);

							_fieldReferencedFolders.AddInternal(key, dataItem, -1L);
						}
					}
				}
				else
				{
					if (data.ReferencedFolders != null)
					{
						Dictionary<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder> dataObjectsToBeAdded;
						Dictionary<string, Folder> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(_fieldReferencedFolders, data.ReferencedFolders, out dataObjectsToBeAdded);

						foreach (var item in data.ReferencedFolders)
						{
							var key = item.Key;
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder cdata = item.Value;

							var dataItem = ObjectInstanceHelper.GetOrCreateFolder(SessionInstance, cdata);

							if (!_fieldReferencedFolders.ContainsKey(key))
							{
								_fieldReferencedFolders.AddInternal(key, dataItem, -1L);
							}
							else if (dataObjectsToBeAdded.ContainsKey(key))
							{
								_fieldReferencedFolders.RemoveInternal(key);
								_fieldReferencedFolders.AddInternal(key, dataItem, -1L);
								// kurz gueltig dann ersetzt dataItem wird ersetzt
							}
						}

						// Removals happen first. The removed folder instances are then reparented
						// below.
						foreach (var kvp in itemsToBeRemoved)
						{
							_fieldReferencedFolders.RemoveInternal(kvp.Key);
						}

						// reparenting
						foreach (var kvp in itemsToBeRemoved)
						{
							if (kvp.Value != null)
							{
								kvp.Value.SetParent(_fieldReferencedFolders, false, true);

								kvp.Value.AddToServerObjectSubObjectCache(_fieldReferencedFolders);
							}
						}
					}
					else
					{
						_fieldReferencedFolders.ClearInternal();
					}
				}

				#endregion

				#region load ExternalLinks

				// External links are an ordered list. The list proxy also reports swap and move,
				// which the dictionaries do not.
				if (_fieldExternalLinks == null)
				{
					if (IsResourceObject)
					{
						// static objects are read-only
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.MultiLineJob_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
						_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
						_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
						_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
						_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
					}

					if (data.ExternalLinks != null)
					{
						foreach (var item in data.ExternalLinks)
						{
							var dataItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.MultiLineJob_m_spExternalLinks, false);

							// During the first fill, -1 is passed to AddInternal for every item.
							_fieldExternalLinks.AddInternal(dataItem, -1);
						}
					}
				}
				else if (data.ExternalLinks != null)
				{
					// Existing items are matched to the incoming list by position. For example, if
					// index 2 is returned, the local item is reused for incoming element 2 and
					// reloaded in place.
					System.Collections.Generic.Dictionary<long, ExternalLink> objectsToBeAdded = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
					// Despite its name, this list collects the complete new ordered content.
					// SyncInternal brings the proxy into line with it.
					var objectsToBeRemoved = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(data.ExternalLinks.Count);

					var index = 0;
					foreach (var item in data.ExternalLinks)
					{
						ExternalLink dataItem = null;

						if (objectsToBeAdded.ContainsKey(index))
						{
							dataItem = objectsToBeAdded[index];
							dataItem.LoadData(item);
						}
						else
						{
							dataItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.MultiLineJob_m_spExternalLinks, false);
						}

						// Every incoming element, whether reused or new, is added in the same
						// order as the packet, so the list order follows the server.
						objectsToBeRemoved.Add(dataItem);

						index++;
					}

					_fieldExternalLinks.SyncInternal(objectsToBeRemoved);
				}
				else
				{
					// A null link list in the packet clears the local list.
					_fieldExternalLinks.ClearInternal();
				}

				#endregion



				// The type is set and completion is signalled only after every collection is in
				// sync. IsLoaded follows last.
				UpdateObjectType(ObjectType.MultiLineJob);

				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}
		#endregion

		#region core update MultiLineJob
		
		///<summary>
		///Load object again from database.
		///</summary>
		internal override void ReloadInitialize()
		{
			// Unlike Reload, this makes one attempt only. Any failure, including a communication
			// failure, is logged and rethrown.
			try
			{
				var dataObject = GetChannel().LoadNi_Long(OID_Long);
				LoadData(dataObject);

				SessionInstance.IsServiceAlive = true;
			}
			catch (Exception ex)
			{
				Logger.DoLog("MultiLineJob.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);

				throw;
			}
		}

	  
			
		///<summary>
		///Loads this object with values from the business layer.
		///</summary>
		public override void Reload()
		{
			// Same retry pattern as Load. If attempts run out, the method returns and the old data
			// is kept.
			var attempt = 0;
			while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
					}
					else
					{
						var dataObject = GetChannel().LoadNi_Long(OID_Long);
						LoadData(dataObject);

						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException commEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
				}
				catch (SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("MultiLineJob.Reload(): Got exception!", Logger.LogLevel.Error, ex);

					throw;
				}
			}
		}

	 
		#endregion
		
		#region events owned associations
		#region Comments

		
		///<summary>
		///Fires when an item is added to the Dictionary.
		///</summary>
		private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			// Only the comment-add call returns a transaction id from the server. The other
			// handlers always return -1.
			var transactionId = -1L;
			
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Key and value are cast directly, so the dictionary must hold int keys and string
				// values.
				transactionId = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
			
				myTransactionScope.Commit();
			}
		
			return transactionId;
		}

		///<summary>
		///Fires when an item is removed to the Dictionary.
		///</summary>
		private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			var transactionId = -1L;
			
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
			
				myTransactionScope.Commit();
			}
			
			return transactionId;
		}

		///<summary>
		///Fires when items are removed from the Dictionary.
		///</summary>
		private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			var transactionId = -1L;
			
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				GetChannel().CommentsClear_Long(OID_Long);
			
				myTransactionScope.Commit();
			}

			return transactionId;
		}
		
		#endregion
		#region ReferencedObjects

		
		///<summary>
		///Fires when an item is added to the Dictionary.
		///</summary>
		private long OnReferencedObjectsAdding(object sender, DictionaryChangeArgs args)
		{
			var transactionId = -1L;
			
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// The referenced object must belong to this session before its OID is sent to the
				// server.
				ValidateObjectSessionInstances(args.Value);
				
				// Only the OID of the value is sent. The server resolves the object itself.
				GetChannel().ReferencedObjectsAdd_Long(OID_Long, (string)args.Key, ((IReferableNamedObject)args.Value).OID_Long);
			
				myTransactionScope.Commit();
			}
		
			return transactionId;
		}

		///<summary>
		///Fires when an item is removed to the Dictionary.
		///</summary>
		private long OnReferencedObjectsRemoving(object sender, DictionaryChangeArgs args)
		{
			var transactionId = -1L;
			
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				GetChannel().ReferencedObjectsRemove_Long(OID_Long, (string)args.Key);
			
				myTransactionScope.Commit();
			}
			
			return transactionId;
		}

		///<summary>
		///Fires when items are removed from the Dictionary.
		///</summary>
		private long OnReferencedObjectsClearing(object sender, DictionaryChangeArgs args)
		{
			var transactionId = -1L;
			
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				GetChannel().ReferencedObjectsClear_Long(OID_Long);
			
				myTransactionScope.Commit();
			}

			return transactionId;
		}
		#endregion
		#region ReferencedFolders

		
		///<summary>
		///Fires when an item is added to the Dictionary.
		///</summary>
		private long OnReferencedFoldersAdding(object sender, DictionaryChangeArgs args)
		{
			var transactionId = -1L;
			
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// As with referenced objects, the folder must belong to this session, and only its
				// OID is sent.
				ValidateObjectSessionInstances(args.Value);
				
				GetChannel().ReferencedFoldersAdd_Long(OID_Long, (string)args.Key, ((Folder)args.Value).OID_Long);
			
				myTransactionScope.Commit();
			}
		
			return transactionId;
		}

		///<summary>
		///Fires when an item is removed to the Dictionary.
		///</summary>
		private long OnReferencedFoldersRemoving(object sender, DictionaryChangeArgs args)
		{
			var transactionId = -1L;
			
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				GetChannel().ReferencedFoldersRemove_Long(OID_Long, (string)args.Key);
			
				myTransactionScope.Commit();
			}
			
			return transactionId;
		}

		///<summary>
		///Fires when items are removed from the Dictionary.
		///</summary>
		private long OnReferencedFoldersClearing(object sender, DictionaryChangeArgs args)
		{
			var transactionId = -1L;
			
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				GetChannel().ReferencedFoldersClear_Long(OID_Long);
			
				myTransactionScope.Commit();
			}

			return transactionId;
		}
		#endregion
		#region ExternalLinks

		
		///<summary>
		///Fires when an item is added to the List.
		///</summary>
		private long OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			var transactionId = -1L;
			
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// The link must belong to this session before it is added on the server.
				ValidateObjectSessionInstances(args.Item);
				
				GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
			
				myTransactionScope.Commit();
		
			}
		
			return transactionId;
		}

		///<summary>
		///Fires when an item is removed from the List.
		///</summary>
		private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			var transactionId = -1L;
			
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// The index is read from the current list, so this handler must run before the
				// item is actually taken out of it. Otherwise IndexOf returns -1.
				GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
			
				myTransactionScope.Commit();
			}
			
			return transactionId;
		}

		///<summary>
		///Fires when items are removed from the List.
		///</summary>
		private long OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			var transactionId = -1L;
			
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				GetChannel().ExternalLinksClear_Long(OID_Long);
			
				myTransactionScope.Commit();
			}

			return transactionId;
		}


		///<summary>
		///Fires when two items of the List are swapped.
		///</summary>
		private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			var transactionId = -1L;
			
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Value1 and Value2 are the two list positions, passed through unchanged.
				GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
			
				myTransactionScope.Commit();
			}

			return transactionId;
		}

		///<summary>
		///Fires when the item of the List is moved.
		///</summary>
		private long OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			var transactionId = -1L;
			
			using (ProxyArch.Objects.TransactionScope myTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Value1 and Value2 are passed to the server as they are, following the list
				// proxy's order for move arguments.
				GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
			
				myTransactionScope.Commit();
			}

			return transactionId;
		}
		#endregion
		#endregion
		#region properties

		#region OptimizerStream
		///<summary>
		///Contains the data stream.
		///</summary>
		[Documentation("Contains the data stream.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		public StreamWrapper OptimizerStream
		{
			get { return _fieldOptimizerStream; }
		}
		#endregion

		#region Comments
		///<summary>
		///Comments
		///</summary>
		[Documentation("Comments")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public DictionaryProxy<int, string> Comments
		{
			get { return _fieldComments; }
		}
		#endregion

		#region ReferencedObjects
		///<summary>
		///Collection of referenced Objects
		///</summary>
		[Documentation("Collection of referenced Objects")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.ReferableNamedObjectReferenceCollection_Token1)]
		[CollectionType("ReferableNamedObject", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ReferableNamedObjectReferenceCollection_Token2)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public DictionaryProxy<string, IReferableNamedObject> ReferencedObjects
		{
			get { return _fieldReferencedObjects; }
		}
		#endregion

		#region ReferencedFolders
		///<summary>
		///Collection of references to folders.
		///</summary>
		[Documentation("Collection of references to folders.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.FolderReferenceCollection_Token1)]
		[CollectionType("Folder", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.ServerObject, PropertyId.FolderReferenceCollection_Token2)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public DictionaryProxy<string, Folder> ReferencedFolders
		{
			get { return _fieldReferencedFolders; }
		}
		#endregion

		#region ExternalLinks
		///<summary>
		///Collection which contains references to external documents.
		///</summary>
		[Documentation("Collection which contains references to external documents.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public ListProxy<ExternalLink> ExternalLinks
		{
			get { return _fieldExternalLinks; }
		}
		#endregion

		
		#endregion
		#region client / server connection

		///<summary>
		///Returns the service method client channel.
		///</summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IMultiLineJob GetChannel()
		{
			// Channels are looked up per session under the contract name, so each session talks to
			// its own adapter.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IMultiLineJob>("IMultiLineJob", SessionInstance);
		}

		///<summary>
		/// Returns the service method client channel in object type.
		///</summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}


		#endregion

		#region process notifications owned subObjects and collections

		#region ProcessCreateNotification

		///<summary>
		///Updates the internal value of a create-notification-element.
		///</summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The association id in the notification chooses which owned member is updated.
			// Unknown ids go to the custom hook.
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.MultiLineJob_m_spOptimizerStream :
					// A create notification replaces the stream only when there is none yet or its
					// OID is still 0. An existing stream with a real OID is kept.
					if (_fieldOptimizerStream == null || _fieldOptimizerStream.OID_Long == 0)
					{
						_fieldOptimizerStream = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StreamWrapper>(SessionInstance, notificationCreate, this);
					}
					break;
				case AssociationId.MultiLineJob_m_spComments :
					// The collection notification handlers assume LoadData has already created the
					// proxies. Before the first load these members are null.
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.MultiLineJob_m_spReferencedObjects :
					_fieldReferencedObjects.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.MultiLineJob_m_spReferencedFolders :
					_fieldReferencedFolders.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.MultiLineJob_m_spExternalLinks :
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;

				default :
					OnCustomProcessCreateNotification(notificationCreate);

					break;
			}
		}

		#endregion
		#region ProcessDeleteSubObjectNotification

		///<summary>
		///Updates the internal value of a delete-notification-element.
		///</summary>
		internal override bool ProcessDeleteSubObjectNotification( long nDeleteSubObjectOid)
		{
			// The stream is checked first and then each collection in a fixed order. The first
			// member that claims the OID ends the search.
			if (_fieldOptimizerStream != null && _fieldOptimizerStream.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					// The stream is detached from the named server parent before the field is
					// cleared.
					ServerParentNamed.RemoveSubObject(_fieldOptimizerStream);
				}
				
				_fieldOptimizerStream = null;
				return true;
			}

			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldReferencedObjects.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldReferencedFolders.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			// If no owned member claimed the OID, the custom hook decides.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		#endregion
		#region ProcessUpdateNotification

		///<summary>
		///Updates the internal value of a update-notification-element.
		///</summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				// Each packet carries its own version, which is applied together with the new
				// value.
				var version = packet.Version;

				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.MultiLineJob_OptimizerStream :
						// OptimizerStream is the only property handled here. Every other property
						// id goes to the custom hook.
						SetVersionAndUpdate(PropertyId.MultiLineJob_OptimizerStream, version, ref _fieldOptimizerStream, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StreamWrapper)packet.NewValue);
						break;
					default :
						OnCustomProcessUpdateNotification(packet);
					break;
				}
			}
		}

		#endregion
		#endregion

		#region Find object

		///<summary>
		///Searches this given object graph for an object instance with a given oid.
		///</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// The int overloads widen to long and forward, so both return the same result.
			return FindObject((long)nOid);
		}
		
		///<summary>
		///Searches this given object graph for an object instance with a given oid.
		///</summary>
		public override IObject FindObject(long nOid)
		{
			IObject result = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}

			try
			{
				result = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("MultiLineJob.FindObject(): Got exception!", Logger.LogLevel.Error, ex);

				throw;
			}
			finally
			{
				// The finally block logs the outcome even when the search throws. In that case
				// result is still null and the log says nothing was found.
				if (result != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}

			return result;
		}



		///<summary>
		///Searches this given object graph for an object instance with a given oid.
		///</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		
		///<summary>
		///Searches this given object graph for an object instance with a given oid.
		///</summary>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject result = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}

			try
			{
				result = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("MultiLineJob.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);

				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}

			return result;
		}


		///<summary>
		///Searches this given object graph for an object instance with a given oid.
		///</summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// dictServerObjects must not be null. It is also read in the finally block for the
			// count.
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
			catch (Exception ex)
			{
				Logger.DoLog("MultiLineJob.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);

				throw;
			}
			finally
			{
				// The count logged is the size of the whole dictionary, including entries the
				// caller passed in.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}

		///<summary>
		///Searches this given object graph for server objects.
		///</summary>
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
			catch (Exception ex)
			{
				Logger.DoLog("MultiLineJob.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);

				throw;
			}
		}

		///<summary>
		///Searches this given object graph for an server object instance with the given oid.
		///</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		///<summary>
		///Searches this given object graph for an server object instance with the given oid.
		///</summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject result = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}

			try
			{
				result = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("MultiLineJob.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);

				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}

			return result;
		}

		///<summary>
		///Check if an object with the specified OID is referenced.
		///</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		
		///<summary>
		///Check if an object with the specified OID is referenced.
		///</summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			var result =  false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}

			try
			{
				result = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("MultiLineJob.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);

				throw;
			}
			finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, ToString());
			}

			return result;
		}
		#endregion

		#region IUndo Members

		///<summary>
		///Reverses the last change to this object.
		///</summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property in the operation is undone. Its value is replaced by
			// whatever the custom hook returns.
			UndoProperty myUndo = operation[0];
			PropertyId id = myUndo.Id;

			object data = myUndo.Value;

			data = OnCustomUndo(id, data);

			myUndo.Value = data;
		}

		#endregion

		#region find an object with a spezific oid
				///<summary>
		///Returns reference from this private association (does not search hierarchy).
		///</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		
		///<summary>
		///Returns reference from this private association (does not search hierarchy).
		///</summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// Only this object's own OID is compared here. Everything else is left to
				// InternalFindSubObject.
				if (OID_Long == nOid)
					return this;

				return InternalFindSubObject(nOid);

			}
			catch (Exception ex)
			{
				Logger.DoLog("MultiLineJob.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);

				throw;
			}
		}


		///<summary>
		///Searches for a given object instance with the given OID and returns the found object instance.
		///</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		
		///<summary>
		///Searches for a given object instance with the given OID and returns the found object instance.
		///</summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject foundObject = null;
				
				// Search order: this object, then the stream, comments, referenced objects,
				// referenced folders and external links. The first match wins.
				if (OID_Long == nOid)
				{
					return this;
				}

				//BEGIN SUBITEMS
				
				                                
				if (_fieldOptimizerStream != null)
				{
					if (_fieldOptimizerStream.OID_Long == nOid)
					{
						return _fieldOptimizerStream;
					}
					// The search descends into each member even if the member's own OID did not
					// match.
					foundObject = ((InternalIObject)_fieldOptimizerStream).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}

				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
					{
						return _fieldComments;
					}
					foundObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}

				if (_fieldReferencedObjects != null)
				{
					if (_fieldReferencedObjects.OID_Long == nOid)
					{
						return _fieldReferencedObjects;
					}
					foundObject = ((InternalIObject)_fieldReferencedObjects).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}

				if (_fieldReferencedFolders != null)
				{
					if (_fieldReferencedFolders.OID_Long == nOid)
					{
						return _fieldReferencedFolders;
					}
					foundObject = ((InternalIObject)_fieldReferencedFolders).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}

				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return _fieldExternalLinks;
					}
					foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}

				//END SUBITEMS

				foundObject = OnInternalFindObjectDeep(nOid);
				
				return foundObject;

			}
			catch (Exception ex)
			{
				Logger.DoLog("MultiLineJob.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);

				throw;
			}
		}


		///<summary>
		///Returns a server object reference from this private association (does not search hierarchy).
		///</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		///<summary>
		///Returns a server object reference from this private association (does not search hierarchy).
		///</summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject foundObject = null;
				
				// Unlike the deep search, member OIDs are not compared here. Each member decides
				// for itself whether it holds the server object.
				if (OID_Long == nServerObjectId)
				{
					return this;
				}

				//BEGIN SUBITEMS
				
				                                
				if (_fieldOptimizerStream != null)
				{
					foundObject = ((InternalIObject)_fieldOptimizerStream).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}

				if (_fieldComments != null)
				{
					foundObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}

				if (_fieldReferencedObjects != null)
				{
					foundObject = ((InternalIObject)_fieldReferencedObjects).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}

				if (_fieldReferencedFolders != null)
				{
					foundObject = ((InternalIObject)_fieldReferencedFolders).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}

				if (_fieldExternalLinks != null)
				{
					foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}

				//END SUBITEMS

				foundObject = OnInternalFindServerObject(nServerObjectId);
				
				return foundObject;

			}
			catch (Exception ex)
			{
				Logger.DoLog("MultiLineJob.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);

				throw;
			}
		}



		
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once, here, so every direct member is visited at the
				// caller's level plus one. The caller's value is not changed.
				nHierarchyLevel++;

				//BEGIN SUBITEMS
				
				                                
				if (_fieldOptimizerStream != null && !_fieldOptimizerStream.IsResourceObject)
				{
					((InternalIObject)_fieldOptimizerStream).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (_fieldComments != null && !_fieldComments.IsResourceObject)
				{
					((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (_fieldReferencedObjects != null && !_fieldReferencedObjects.IsResourceObject)
				{
					((InternalIObject)_fieldReferencedObjects).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (_fieldReferencedFolders != null && !_fieldReferencedFolders.IsResourceObject)
				{
					((InternalIObject)_fieldReferencedFolders).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
				{
					((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				//END SUBITEMS

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("MultiLineJob.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);

				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				//BEGIN SUBITEMS
				
				                                
				if (_fieldOptimizerStream != null && !_fieldOptimizerStream.IsResourceObject && !_fieldOptimizerStream.IsNamedObject)
				{
					((InternalIObject)_fieldOptimizerStream).InternalGetChildSubObjects(childObjects);
				}

				if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
				{
					((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
				}

				if (_fieldReferencedObjects != null && !_fieldReferencedObjects.IsResourceObject && !_fieldReferencedObjects.IsNamedObject)
				{
					((InternalIObject)_fieldReferencedObjects).InternalGetChildSubObjects(childObjects);
				}

				if (_fieldReferencedFolders != null && !_fieldReferencedFolders.IsResourceObject && !_fieldReferencedFolders.IsNamedObject)
				{
					((InternalIObject)_fieldReferencedFolders).InternalGetChildSubObjects(childObjects);
				}

				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
				{
					((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
				}

				//END SUBITEMS

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("MultiLineJob.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);

				throw;
			}
		}

		///<summary>
		///Returns information about object graph
		///</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		///<summary>
		///Returns information about object graph
		///</summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				bool bFound = false;
				
				// An OID counts as referenced if it is this object, any member, or anything found
				// under a member. The custom hook is checked last.
				if (OID_Long == nOid)
				{
					return true;
				}

				//BEGIN SUBITEMS
				
				                                
				if (_fieldOptimizerStream != null)
				{
					if (_fieldOptimizerStream.OID_Long == nOid)
					{
						return true;
					}
					bFound = ((InternalIObject)_fieldOptimizerStream).InternalIsReferencedInHierarchy(nOid);
					if (bFound)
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
					bFound = ((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid);
					if (bFound)
					{
						return true;
					}
				}

				if (_fieldReferencedObjects != null)
				{
					if (_fieldReferencedObjects.OID_Long == nOid)
					{
						return true;
					}
					bFound = ((InternalIObject)_fieldReferencedObjects).InternalIsReferencedInHierarchy(nOid);
					if (bFound)
					{
						return true;
					}
				}

				if (_fieldReferencedFolders != null)
				{
					if (_fieldReferencedFolders.OID_Long == nOid)
					{
						return true;
					}
					bFound = ((InternalIObject)_fieldReferencedFolders).InternalIsReferencedInHierarchy(nOid);
					if (bFound)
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
					bFound = ((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid);
					if (bFound)
					{
						return true;
					}
				}

				//END SUBITEMS
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("MultiLineJob.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);

				throw;
			}
		}
		#endregion
	}
}
