#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ServiceModel;
	using System.Runtime.Serialization;

	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Service;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.Common.Proxy.Logging;

	//Data
	using CData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
	using CLogging = Cyretix.As.Oib.Common.Proxy.Logging.Logger;

	[Serializable]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed class PrinterSetup : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		private readonly Coupler _fieldLineId = new Coupler();
		private Line _fieldLine;
		private DictionaryProxy<int,string> _fieldComments;
		private ListProxy<ExternalLink> _fieldExternalLinks;

		/// <summary>
		/// Registers the rebuilt object with the deserialization session. Resource objects are
		/// added back to the static object cache, then parent links are restored.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			//This method is called on reconstruction of objects after serialization.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			if (_session != null && IsResourceObject)
			{
				// Only resource objects go into the static cache, keyed by their OID.
				_session.ObjectCache.AddStaticObject(OID, this);
			}

			SetParentsAfterDeserialization();
		}
		///<summary>Creates a new instance of the PrinterSetup class</summary>
		///<remarks>This constructor only works when connecting to one SPI adapter. Please use PrinterSetup(ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterSetup()
		{
			// These obsolete constructors pass no session and rely on SessionInstance. The remarks
			// above say this only works with a single adapter.
			using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetry = 0;
				// nRetry is advanced by ForceCheckAlive and HandleCommunicationError through ref.
				// The loop ends on success (break) or when the count reaches
				// MaxNumberOfRetryAttempts.
				while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the service is marked down, no call is made; the liveness check
						// runs and the attempt starts over. This check is skipped while the
						// session is still initializing.
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							continue;
						}

						// Constructors without a folder create the record in the session's
						// temporary folder for PrinterSetup objects.
						int folderOid = SessionInstance.GetTempFolder(ObjectServerType.PrinterSetup).OID;
						LoadData(GetChannel().CreateFromFolder(folderOid));
						// Marks the service alive again after a successful call, so later calls
						// skip the liveness check.
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError( ref nRetry , communicationException, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
					}
					catch(Exception exception)
					{
						CLogging.DoLog("PrinterSetup(): Got exception!", CLogging.LogLevel.Error, exception);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}

		///<summary>Creates a new instance of the PrinterSetup class</summary>
		///<param name="folder">The folder where this primary object is created.</param>
		///<remarks>This constructor only works when connecting to one SPI adapter. Please use PrinterSetupProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterSetupProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterSetup(Folder folder)
		{
			using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetry = 0;
				while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							continue;
						}

						LoadData(GetChannel().CreateFromFolder(folder.OID));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError( ref nRetry , communicationException, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
					}
					catch(Exception exception)
					{
						CLogging.DoLog("PrinterSetup(ProxyBiz.Folder folder): Got exception!", CLogging.LogLevel.Error, exception);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}

		///<summary>Creates a new instance of the PrinterSetup class</summary>
		///<param name="strName">The name of the primary object.</param>
		///<param name="strUserText">The userText of the primary object.</param>
		///<remarks>This constructor only works when connecting to one SPI adapter. Please use PrinterSetup(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterSetup(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterSetup(string strName,string strUserText)
		{
			using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetry = 0;
				while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							continue;
						}

						int folderOid = SessionInstance.GetTempFolder(ObjectServerType.PrinterSetup).OID;
						LoadData(GetChannel().CreateFromFolderWithNameUserText(folderOid , strName, strUserText));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError( ref nRetry , communicationException, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
					}
					catch(Exception exception)
					{
						CLogging.DoLog("PrinterSetup(string strName,string strUserText): Got exception!", CLogging.LogLevel.Error, exception);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}

		///<summary>Creates a new instance of the PrinterSetup class</summary>
		///<param name="folder">The folder where this primary object is created.</param>
		///<param name="strName">The name of the primary object.</param>
		///<param name="strUserText">The userText of the primary object.</param>
		///<remarks>This constructor only works when connecting to one SPI adapter. Please use PrinterSetup(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterSetup(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterSetup(Folder folder, string strName,string strUserText)
		{
			using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetry = 0;
				while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							continue;
						}

						LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError( ref nRetry , communicationException, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
					}
					catch(Exception exception)
					{
						CLogging.DoLog("PrinterSetup(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", CLogging.LogLevel.Error, exception);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}

		///<summary>Creates a new instance of the PrinterSetup class</summary>
		///<param name="folder">The folder where this primary object is created.</param>
		///<param name="strName">The name of the primary object.</param>
		///<remarks>This constructor only works when connecting to one SPI adapter. Please use PrinterSetup(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterSetup(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterSetup(Folder folder, string strName)
		{
			using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetry = 0;
				while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							continue;
						}

						LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError( ref nRetry , communicationException, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
					}
					catch(Exception exception)
					{
						CLogging.DoLog("PrinterSetup(ProxyBiz.Folder folder,string strName): Got exception!", CLogging.LogLevel.Error, exception);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>Creates a new instance of the PrinterSetup class</summary>
		/// <param name="session">The session object referring to this service object.</param>
		public PrinterSetup(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session)
		{
			using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetry = 0;
				while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							continue;
						}

						int folderOid = SessionInstance.GetTempFolder(ObjectServerType.PrinterSetup).OID;
						LoadData(GetChannel().CreateFromFolder(folderOid));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError( ref nRetry , communicationException, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
					}
					catch(Exception exception)
					{
						CLogging.DoLog("PrinterSetup(ProxyArch.Session session): Got exception!", CLogging.LogLevel.Error, exception);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>Creates a new instance of the PrinterSetup class</summary>
		/// <param name="folder">The folder where this primary object is created.</param>
		/// <param name="session">The session object referring to this service object.</param>
		public PrinterSetup(Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session)
		{
			using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetry = 0;
				while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							continue;
						}

						LoadData(GetChannel().CreateFromFolder(folder.OID));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError( ref nRetry , communicationException, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
					}
					catch(Exception exception)
					{
						CLogging.DoLog("PrinterSetup(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", CLogging.LogLevel.Error, exception);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>Creates a new instance of the PrinterSetup class</summary>
		/// <param name="strName">The name of the primary object.</param>
		/// <param name="strUserText">The userText of the primary object.</param>
		/// <param name="session">The session object referring to this service object.</param>
		public PrinterSetup(string strName,string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session)
		{
			using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetry = 0;
				while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							continue;
						}

						int folderOid = SessionInstance.GetTempFolder(ObjectServerType.PrinterSetup).OID;
						LoadData(GetChannel().CreateFromFolderWithNameUserText(folderOid , strName, strUserText));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError( ref nRetry , communicationException, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
					}
					catch(Exception exception)
					{
						CLogging.DoLog("PrinterSetup(string strName,string strUserText, ProxyArch.Session session): Got exception!", CLogging.LogLevel.Error, exception);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>Creates a new instance of the PrinterSetup class</summary>
		/// <param name="folder">The folder where this primary object is created.</param>
		/// <param name="strName">The name of the primary object.</param>
		/// <param name="strUserText">The userText of the primary object.</param>
		/// <param name="session">The session object referring to this service object.</param>
		public PrinterSetup(Folder folder, string strName,string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session)
		{
			using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetry = 0;
				while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							continue;
						}

						LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError( ref nRetry , communicationException, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
					}
					catch(Exception exception)
					{
						CLogging.DoLog("PrinterSetup(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", CLogging.LogLevel.Error, exception);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>Creates a new instance of the PrinterSetup class</summary>
		/// <param name="folder">The folder where this primary object is created.</param>
		/// <param name="strName">The name of the primary object.</param>
		/// <param name="session">The session object referring to this service object.</param>
		public PrinterSetup(Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session)
		{
			using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetry = 0;
				while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							continue;
						}

						LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError( ref nRetry , communicationException, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
					}
					catch(Exception exception)
					{
						CLogging.DoLog("PrinterSetup(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", CLogging.LogLevel.Error, exception);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}

		internal PrinterSetup(int nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			this.Load(nOid);
		}

		internal PrinterSetup(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session)
		{
			this.Load(strPath);
		}

		internal PrinterSetup (CData.Business.Objects.PrinterSetup data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session)
		{
			LoadData(data);
		}

		/// <summary>
		/// The cast throws InvalidCastException when the data is not PrinterSetup data.
		/// </summary>
		internal PrinterSetup (CData.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session)
		{
			LoadData((CData.Business.Objects.PrinterSetup)data);
		}

		private void Load(int nOid)
		{
			int nRetry = 0;
			while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
						continue;
					}

					LoadData(GetChannel().LoadNi(nOid));
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch(System.ServiceModel.CommunicationException communicationException)
				{
					ReliableChannelHelper.HandleCommunicationError( ref nRetry , communicationException, SessionInstance);
				}
				catch(System.Net.Sockets.SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
				}
				catch(Exception exception)
				{
					CLogging.DoLog("PrinterSetup.Load(int nOid): Got exception!", CLogging.LogLevel.Error, exception);
					throw;
				}
			}
		}

		private void Load(string strPath)
		{
			int nRetry = 0;
			while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
						continue;
					}

					LoadData(GetChannel().LoadNi(strPath));
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch(System.ServiceModel.CommunicationException communicationException)
				{
					ReliableChannelHelper.HandleCommunicationError( ref nRetry , communicationException, SessionInstance);
				}
				catch(System.Net.Sockets.SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
				}
				catch(Exception exception)
				{
					CLogging.DoLog("PrinterSetup.Load(string strPath): Got exception!", CLogging.LogLevel.Error, exception);
					throw;
				}
			}
		}

		/// <summary>
		/// Data of any other type is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(CData.Architecture.BaseClasses.ObjectBase data)
		{
			CData.Business.Objects.PrinterSetup castData = data as CData.Business.Objects.PrinterSetup;
			if(castData != null)
			{
				LoadData(castData);
			}
		}

		internal void LoadData (CData.Business.Objects.PrinterSetup data)
		{
			// Loads are serialized on LockObject, so a notification-driven reload and a user
			// reload cannot interleave.
			lock(LockObject)
			{
				CLogging.DoLog("Loading PrinterSetup with OID: {0}", data.OID);

				// A resource object that is already loaded keeps its state, so Reload,
				// ReloadInitialize and LoadDataFromBase change nothing for it after the first
				// load.
				if(IsLoaded && IsResourceObject)
					return;

				// Stays false until every step below finishes. If any step throws, the object is
				// left marked as not loaded.
				IsLoaded = false;

				// Step 1: Get object reference
				if (data.OID < 0)   // if new then get assigned OID
				{
					if(SessionInstance.MapOids.ContainsKey(data.OID)) 
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				SetOid(data.OID);

				// Step 2: Fill the internal representation
				// with values from the transmitted data
				base.LoadData(data);

				// Runs after SetOid so the cache entry uses the final OID, not the negative one.
				SessionInstance.ObjectCache.AddNamedObject(OID, this);
				_fieldLineId.SetOID(data.Line, SessionInstance);
				// Clears the cached Line so the getter resolves it again from the new coupler OID.
				// Without this, a changed line reference would still return the old Line.
				_fieldLine = null;
				if(_fieldComments == null)
				{
					// Find Collection Stereotype "DictionaryProxy"
					List<bool> clearFlag = new List<bool>();
					clearFlag.Add(false);  // Do not use ClearAllObjectOn>InternalLoad>Comments>ForCollectionKeyIsObject
					// Resource objects get no association id and no change handlers, so edits to
					// their comments are not sent to the server. Only non-resource objects forward
					// adds, removes and clears through the handlers below.
					if(IsResourceObject)
					{
						_fieldComments = new DictionaryProxy<int,string>(SessionInstance, this, false, clearFlag);									
					}
					else
					{
						_fieldComments = new DictionaryProxy<int,string>(SessionInstance, this, AssociationId.PrinterSetup_m_spComments, false, clearFlag);									
						_fieldComments.DictionaryAdding += OnCommentsAdding;
						_fieldComments.DictionaryRemoving += OnCommentsRemoving;
						_fieldComments.DictionaryClearing += OnCommentsClearing;
					}
					if(data.Comments_CR != null)
					{
						// Comments_CR maps each comment key to a pair of (collection record id,
						// text). For example, 3 -> (17, "check head") adds key 3 with text "check
						// head" under record 17.
						foreach (KeyValuePair<int, KeyValuePair<int,string>> currentInternal in data.Comments_CR)
						{
							Int32 currentKey = currentInternal.Key;
							Int32 key = currentKey;
							string value = currentInternal.Value.Value;
							int collectionRecordId = currentInternal.Value.Key;
							string internalValue = value;
							_fieldComments.AddInternal(key, internalValue, collectionRecordId);
						}
					}
				}
				else
				{
					if(data.Comments_CR != null)
					{
						// Computed before the loop below, from the collection's state before this
						// load; it is the starting set of keys that may need removing. Keys the
						// server no longer sends are removed after the adds, so each stale key is
						// removed once at the end.
						List<int> keysToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR);
						foreach (KeyValuePair<int, KeyValuePair<int,string>> currentNew in data.Comments_CR)
						{
							int key = currentNew.Key;
							Int32 newKey = key;
							string newValue = currentNew.Value.Value;
							int newCollectionRecordId = currentNew.Value.Key;
							// An entry is rewritten only when the server's record id for that key
							// differs from the local one. A key with the same record id is left
							// untouched even if its text changed, so the record id decides what
							// counts as a change.
							if(!_fieldComments.ContainsCollectionRecord(newKey, newCollectionRecordId))
							{
								if(_fieldComments.ContainsKey(newKey))
								{
									_fieldComments.RemoveInternal(newKey);
									// A key whose record id changed is removed and re-added here,
									// so it must leave the removal list; otherwise the loop below
									// would delete the entry that was just added.
									keysToBeRemoved.Remove(newKey);
								}

								_fieldComments.AddInternal(newKey, newValue, newCollectionRecordId);
							}
						}
						foreach(int currentKey in keysToBeRemoved)
						{
							_fieldComments.RemoveInternal(currentKey);
						}
					}
					else
					{
						// A missing comment set on reload means there are no comments, so every
						// local entry is dropped.
						_fieldComments.ClearInternal();
					}
				}
				if(_fieldExternalLinks == null)
				{
					if(IsResourceObject)
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);									
					}
					else
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.PrinterSetup_m_spExternalLinks, false, false);									
						_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
						_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
						_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
						_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
						_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
					}
					if(data.ExternalLinks != null)
					{
						foreach(CData.Business.Objects.ExternalLink currentData in data.ExternalLinks)
						{
							ExternalLink newElement = ObjectInstanceHelper.GetOrCreateNonserver<CData.Business.Objects.ExternalLink, ExternalLink> (SessionInstance, currentData, _fieldExternalLinks, AssociationId.PrinterSetup_m_spExternalLinks, false);
							// -1 is passed as the collection record id.
							_fieldExternalLinks.AddInternal(newElement, -1);	
						}
					}
				}
				else
				{
					if(data.ExternalLinks != null)
					{
						// Maps each position in the incoming list to an existing ExternalLink
						// proxy that can be reused. Reused proxies are reloaded in place, so other
						// code that holds them still sees current data.
						Dictionary<int, ExternalLink> indexesToBeReused = CollectionHelper.GetNewIndexesAndObjects<CData.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
						List<ExternalLink> newValues = new List<ExternalLink>(data.ExternalLinks.Count);
						// Counts positions in data.ExternalLinks; it is the key into
						// indexesToBeReused. For example, the third incoming link is looked up
						// under 2.
						int key = 0;
						foreach (CData.Business.Objects.ExternalLink currentNew in data.ExternalLinks)
						{
							ExternalLink newValue = null;
							if(indexesToBeReused.ContainsKey(key))
							{
								newValue = indexesToBeReused[key];
								newValue.LoadData(currentNew);
							}
							else
							{
								newValue = ObjectInstanceHelper.GetOrCreateNonserver<CData.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, currentNew, _fieldExternalLinks, AssociationId.PrinterSetup_m_spExternalLinks, false);
							}

							newValues.Add(newValue);
							key++;
						}
						// Brings the list into the server's order in one step, after every element
						// has been resolved or created.
						_fieldExternalLinks.SyncInternal(newValues);
					}
					else
					{
						// A missing link list on reload empties the local list.
						_fieldExternalLinks.ClearInternal();
					}
				}
				// Set before OnLoadDataComplete so the completion step sees the final object type.
				UpdateObjectType(ObjectType.PrinterSetup);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Makes a single attempt with no retry loop or liveness check; any exception, including a
		/// connection failure, is logged and rethrown.
		/// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
				CData.Business.Objects.PrinterSetup data = GetChannel().LoadNi(OID);
				LoadData(data);
				SessionInstance.IsServiceAlive = true;
			}
			catch(Exception exception)
			{
				CLogging.DoLog("PrinterSetup.ReloadInitialize(): Got exception!", CLogging.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>Reloads the PrinterSetup</summary>
		public override void Reload()
		{
			int nRetry = 0;
			while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
						continue;
					}

					CData.Business.Objects.PrinterSetup data = GetChannel().LoadNi(OID);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch(System.ServiceModel.CommunicationException communicationException)
				{
					ReliableChannelHelper.HandleCommunicationError( ref nRetry , communicationException, SessionInstance);
				}
				catch(System.Net.Sockets.SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
				}
				catch(Exception exception)
				{
					CLogging.DoLog("PrinterSetup.Reload(): Got exception!", CLogging.LogLevel.Error, exception);
					throw;
				}
			}
		}


		#pragma warning disable 1591
		private int OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{											
			int collectionRecordId = -1;			
			// Each handler runs its server call in its own transaction scope. It commits only when
			// the call returns; an exception leaves the scope without Commit.
			using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{						
				// Only the add handler returns a real value, the record id the server assigned to
				// the new comment. The other handlers always return -1.
				collectionRecordId = GetChannel().CommentsAdd2(OID, (int)args.Key, (string)args.Value);
				transactionScope.Commit();
			}
			return collectionRecordId;
		}
		private int OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			int collectionRecordId = -1;
			using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				GetChannel().CommentsRemove(OID, (int)args.Key);
				transactionScope.Commit();
			}
			return collectionRecordId;
		}
		private int OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			int collectionRecordId = -1;
			using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				GetChannel().CommentsClear(OID);
				transactionScope.Commit();
			}
			return collectionRecordId;
		}
		private int OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			int collectionRecordId = -1;
			using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				// Checks the link's session before the server call, so a link from another session
				// is not sent to this record.
				ValidateObjectSessionInstances(args.Item);												
				GetChannel().ExternalLinksAdd(OID, ((ExternalLink)args.Item).OID);
				transactionScope.Commit();
			}
			return collectionRecordId;
		}
		private int OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			int collectionRecordId = -1;
			using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				// The server removes by position, so the index is taken from the list as it stands
				// when the handler runs.
				GetChannel().ExternalLinksRemove(OID, ExternalLinks.IndexOf((ExternalLink)args.Item));
				transactionScope.Commit();
			}
			return collectionRecordId;
		}
		private int OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			int collectionRecordId = -1;
			using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				GetChannel().ExternalLinksClear(OID);
				transactionScope.Commit();
			}
			return collectionRecordId;
		}
		private int OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			int collectionRecordId = -1;
			using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				GetChannel().ExternalLinksSwap(OID, args.Value1, args.Value2);
				transactionScope.Commit();
			}
			return collectionRecordId;
		}
		private int OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			int collectionRecordId = -1;
			using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				GetChannel().ExternalLinksMove(OID, args.Value1, args.Value2);
				transactionScope.Commit();
			}
			return collectionRecordId;
		}
		#pragma warning restore 1591

		///<summary>Gets the Line for this instance of the PrinterSetup class.</summary>
		[Documentation("Use this type of link to maintain a live connection to a Line object.")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
		[DefaultValue(null)]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")][TypeConverter(typeof(ExpandableObjectConverter))]
		public Line Line
		{
			// Resolves the Line lazily from the coupler on first access and caches it. Returns
			// null while the coupler holds no loaded reference.
			get
			{
				if (_fieldLine != null)
				{
					return _fieldLine;
				}
				if (_fieldLineId.IsLoaded)
				{
					_fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
				}
				return _fieldLine;
			}
		}

		///<summary>
		///Gets the Comments for this instance of the PrinterSetup class.
		///</summary>
		[Documentation("Comments")]
		[Model(true)]
		[CollectionType ("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)][CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.String)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public DictionaryProxy<int,string> Comments
		{
			get
			{
				return _fieldComments;
			}
		}

		///<summary>
		///Gets the ExternalLinks for this instance of the PrinterSetup class.
		///</summary>
		[Documentation("Collection which contains references to external documents.")]
		[Model(true)]
		[CollectionType ("ExternalLink", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ListProxy<ExternalLink> ExternalLinks
		{
			get
			{
				return _fieldExternalLinks;
			}
		}

		/// <summary>
		/// The channel is fetched from the session manager on every call and keyed by the contract
		/// name "IPrinterSetup".
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterSetup GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterSetup>("IPrinterSetup", SessionInstance);		
		}

		#pragma warning disable 1591
		object IProxy.GetProxy()
		{
			return GetChannel();		
		}
		#pragma warning restore 1591

		#pragma warning disable 1591
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			switch((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.PrinterSetup_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.PrinterSetup_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// A deleted sub-object is offered to Comments first, then to ExternalLinks. The first
			// collection that claims it ends the search, and only unclaimed ids reach the custom
			// handler.
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			else if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);		
		}

		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{			
			// Packets are applied in order. Only the line reference is handled here, with the
			// packet's version; every other property goes to the custom handler.
			foreach(var packet in notificationUpdate.Packets)
			{												
				int nNotificationUpdatePacketVersion = packet.Version;
				var packetId = (PropertyId)packet.PropertyId_Int;
				switch(packetId)
				{					
					case PropertyId.PrinterSetup_LineRef :
						SetVersionAndUpdateReference<Line>(PropertyId.PrinterSetup_LineRef, nNotificationUpdatePacketVersion, ref _fieldLine, _fieldLineId, (int)packet.NewValue);
						break;	
					default :
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		/// <summary>
		/// Find object by Oid in properties foreign of this object or in this type, only shallow search
		/// </summary>
		/// <param name="nOid">Oid of object to find</param>
		/// <returns>The IObject with matching Oid</returns>
		///<remarks>Usually this method is not called directly by client code, it is used by InternalFindObject(nOid)</remarks>
		public override IObject FindObject(int nOid)
		{
			IObject properyObject = null;
			if (CLogging.IsDebugEnabled) 
			{
				CLogging.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}

			try
			{
				properyObject = InternalFindObject(nOid);
			}
			catch(Exception exception)
			{
				CLogging.DoLog("PrinterSetup.FindObject(): Got exception!", CLogging.LogLevel.Error, exception);
				throw;
			}
			finally 
			{
				// Runs in finally, so a failed search is also logged as "did not find".
				if(properyObject != null) 
				{
					CLogging.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, properyObject.GetType().Name, this.ToString());
				}
				else
				{
					CLogging.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
				}
			}
			return properyObject;
		}

		/// <summary>
		/// Find object by Oid in properties foreign of this object or in this type including subtypes of properties, deep search
		/// </summary>
		/// <param name="nOid">Oid of object to find</param>
		/// <returns>The IObject with matching Oid</returns>
		///<remarks>Usually this method is not called directly by client code, it is used by InternalFindObjectDeep(nOid)</remarks>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject properyObject = null;
			if(CLogging.IsDebugEnabled) 
			{
				CLogging.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}

			try
			{
				properyObject = InternalFindObjectDeep(nOid);
			}
			catch(Exception exception)
			{
				CLogging.DoLog("PrinterSetup.FindObjectDeep(): Got exception!", CLogging.LogLevel.Error, exception);
				throw;
			}
			finally 
			{
				if(properyObject != null) 
				{
					CLogging.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, properyObject.GetType().Name, ToString());
				}
				else
				{
					CLogging.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}
			return properyObject;
		}

		/// <summary>
		/// Find all child server objects including all subtypes as dictionary(key:ServerObjectBase, value:hierarchy level)
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Only include objects already loaded</param>
		/// <param name="nHierarchyLevel">Start level (usually 0)</param>
		/// <param name="dictServerObjects">Dictionary(key:ServerObjectBase, value:hierarchy level)</param>
		///<remarks>Usually this method is not called directly by client code, it is used by InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects)</remarks>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Checked before the try because the finally block reads dictServerObjects.Count.
			if(dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if (CLogging.IsDebugEnabled) 
			{
				CLogging.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception exception)
			{
				CLogging.DoLog("PrinterSetup.GetChildServerObjects(): Got exception!", CLogging.LogLevel.Error, exception);
				throw;
			}
			finally 
			{
				CLogging.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Find all child subobjects including all subtypes as flat list
		/// </summary>
		/// <param name="childObjects">List of all childs</param>
		///<remarks>Usually this method is not called directly by client code, it is used by InternalGetChildSubObjects(childObjects)</remarks>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if(childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception exception)
			{
				CLogging.DoLog("PrinterSetup.GetChildSubObjects(): Got exception!", CLogging.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Find all child objects by ID, recursive within subtypes and properties
		/// </summary>
		/// <param name="nServerObjectId">Object id to search for</param>
		/// <returns>ServerObject or null if object not found</returns>
		///<remarks>Usually this method is not called directly by client code, it is used by InternalFindServerObject(nServerObjectId)</remarks>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject properyObject = null;
			if(CLogging.IsDebugEnabled) 
			{
				CLogging.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}

			try
			{
				properyObject = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception exception)
			{
				CLogging.DoLog("PrinterSetup.FindServerObject(): Got exception!", CLogging.LogLevel.Error, exception);
				throw;
			}
			finally 
			{
				if(properyObject != null) 
				{
					CLogging.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, properyObject.GetType().Name, ToString());
				}
				else
				{
					CLogging.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
			return properyObject;
		}
			
		/// <summary>
		/// Checks if the object is referenced by this object or one of its subtypes or properties.
		/// </summary>
		/// <param name="nOid">Oid of object to find</param>
		/// <returns>True if object is referenced</returns>
		///<remarks>Usually this method is not called directly by client code, it is used by InternalIsReferencedInHierarchy(nOid)</remarks>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool isReferenced = false;
			if(CLogging.IsDebugEnabled) 
			{
				CLogging.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}

			try
			{
				isReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception exception)
			{
				CLogging.DoLog("PrinterSetup.IsReferencedInHierarchy(): Got exception!", CLogging.LogLevel.Error, exception);
				throw;
			}
			finally 
			{
				CLogging.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, ToString());
			}
			return isReferenced;
		}

		/// <summary>
		/// For UNDO purpose
		/// </summary>        
		void IUndo.Undo(UndoOperation operation)
		{
			
			// Only the first property of the operation is used. There are no property-specific
			// cases, so every undo goes through OnCustomUndo, and its result is written back into
			// the operation.
			UndoProperty operationProperty = operation[0];
			PropertyId propertyId = operationProperty.Id;
			var propertyValue = operationProperty.Value;
			switch (propertyId)
			{				
				default:
					propertyValue = OnCustomUndo(propertyId, propertyValue);
					break;
			}
			operationProperty.Value = propertyValue;
		}		
		#pragma warning restore 1591

		///<summary>
		///Find object by Oid in properties/subtypes foreign of this object, only shallow search
		///</summary>
		///<seealso cref="FindObject">FindObject</seealso>
		///<remarks>Usually it is not necessary to call this method, instead call FindObject</remarks>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				//Is this object searched?
				if (OID == nOid)
				{
					return this;
				}			
				return InternalFindSubObject(nOid);
			}
			catch(Exception exception)
			{
				CLogging.DoLog("PrinterSetup.InternalFindObject(): Got exception!", CLogging.LogLevel.Error, exception);
				throw;
			}
		}

		///<summary>
		///Find object by Oid in properties/subtypes foreign of this object, deep search
		///</summary>
		///<seealso cref="FindObjectDeep">FindObjectDeep</seealso>
		///<remarks>Usually it is not necessary to call this method, instead call FindObjectDeep</remarks>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject properyObject = null;

				//Is this object searched?
				if (OID == nOid)
				{
					return this;
				}			
			
				//Try Properties:
				if (_fieldLine == null && _fieldLineId.IsLoaded)
				{
					_fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
				}
				if (_fieldLine != null)
				{
					// The Line's own contents are searched before its OID is compared. Comments
					// and ExternalLinks follow the same order.
					properyObject = _fieldLine.InternalFindObjectDeep(nOid);
					if (properyObject != null)
					{
						return properyObject;
					}
					else if(_fieldLine.OID == nOid)
					{
						return _fieldLine;
					}
				}
				if (_fieldComments != null)
				{
					properyObject = _fieldComments.InternalFindObjectDeep(nOid);
					if (properyObject != null)
					{
						return properyObject;
					}
					else if(_fieldComments.OID == nOid)
					{
						return _fieldComments;
					}
				}
				if (_fieldExternalLinks != null)
				{
					properyObject = _fieldExternalLinks.InternalFindObjectDeep(nOid);
					if (properyObject != null)
					{
						return properyObject;
					}
					else if(_fieldExternalLinks.OID == nOid)
					{
						return _fieldExternalLinks;
					}
				}

				//Try own subtypes:
				properyObject = OnInternalFindObjectDeep(nOid);
				return properyObject;
			}
			catch(Exception exception)
			{
				CLogging.DoLog("PrinterSetup.InternalFindObjectDeep(): Got exception!", CLogging.LogLevel.Error, exception);
				throw;
			}
		}

		///<summary>
		///Find all child objects by ID, recursive within subtypes of properties
		///</summary>
		///<seealso cref="FindServerObject">FindServerObject</seealso>
		///<remarks>Usually it is not necessary to call this method, instead call FindServerObject</remarks>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject properyObject = null;

				//Is this server object searched?
				if (OID == nServerObjectId)
				{
					return this;
				}			

				//Is one property referring to this SO?
				if(_fieldLineId.IsLoaded && _fieldLineId.OID == nServerObjectId)
				{
					if(_fieldLine == null)
					{
						_fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
					}
					CLogging.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldLine.ObjectType);
					return _fieldLine;
				}
				if (_fieldComments != null)
				{
					properyObject = _fieldComments.InternalFindServerObject(nServerObjectId);
					if (properyObject != null)
					{
						return properyObject;
					}
				}
				if (_fieldExternalLinks != null)
				{
					properyObject = _fieldExternalLinks.InternalFindServerObject(nServerObjectId);
					if (properyObject != null)
					{
						return properyObject;
					}
				}

				//Try own subtypes if server:
				properyObject = OnInternalFindServerObject(nServerObjectId);
				return properyObject;
			}
			catch(Exception exception)
			{
				CLogging.DoLog("PrinterSetup.InternalFindServerObject(): Got exception!", CLogging.LogLevel.Error, exception);
				throw;
			}
		}

		///<summary>
		///Find all child ServerObjects recursive within subtypes
		///</summary>
		///<seealso cref="GetChildServerObjects">GetChildServerObjects</seealso>
		public override void InternalGetChildServerObjects (bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Children are recorded one level below the caller. For example, a call with level
				// 0 records the Line at level 1 and passes 1 on to its children.
				nHierarchyLevel++;
				// When only loaded objects are wanted, the Line is not created from its coupler,
				// so an unresolved line and its children are left out.
				if (!bOnlyIncludeLoaded)
				{
					//User does not only want Loaded objects.
					//Load at least the object references
					if (_fieldLine == null && _fieldLineId.IsLoaded)
					{
						_fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
					}
				}
			
				if (_fieldLine != null && _fieldLine.IsServerObject)
				{
					// A Line already in the dictionary keeps the level it was first recorded at.
					// Its children are not walked again.
					if(!dictServerObjects.ContainsKey(_fieldLine))
					{
						dictServerObjects.Add(_fieldLine, nHierarchyLevel);
						_fieldLine.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				if (_fieldComments != null && !_fieldComments.IsResourceObject)
				{
					_fieldComments.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
				{
					_fieldExternalLinks.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception exception)
			{
				CLogging.DoLog("PrinterSetup.InternalGetChildServerObjects(): Got exception!", CLogging.LogLevel.Error, exception);
				throw;
			}
		}

		///<summary>
		///Find all child SubObjects recursive within subtypes.
		///</summary>
		///<seealso cref="GetChildSubObjects">GetChildServerObjects</seealso>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				//Try Collections:
				if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
				{
					_fieldComments.InternalGetChildSubObjects(childObjects);
				}
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
				{
					_fieldExternalLinks.InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception exception)
			{
				CLogging.DoLog("PrinterSetup.InternalGetChildSubObjects(): Got exception!", CLogging.LogLevel.Error, exception);
				throw;
			}
		}

		///<summary>
		///Find object referenced in exactly this object, its collections or subtypes (does not look deeper into object structure)
		///</summary>
		///<seealso cref="IsReferencedInHierarchy">IsReferencedInHierarchy</seealso>
		///<remarks>Usually it is not necessary to call this method, instead call IsReferencedInHierarchy</remarks>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				//Is this object searched?
				if (OID == nOid)
				{
					return true;
				}			

				//Is one property refering to this object?		
				if (_fieldLine != null)
				{
					if (_fieldLine.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					else if (_fieldLine.OID == nOid)
					{
						return true;
					}
				}
				if (_fieldComments != null)
				{
					if (_fieldComments.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					else if (_fieldComments.OID == nOid)
					{
						return true;
					}
				}
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					else if (_fieldExternalLinks.OID == nOid)
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception exception)
			{
				CLogging.DoLog("PrinterSetup.InternalIsReferencedInHierarchy(): Got exception!", CLogging.LogLevel.Error, exception);
				throw;
			}
		}
	}
}
#pragma warning restore 1591
