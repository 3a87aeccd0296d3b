using System;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>Contains vacuum tool types </summary>
	[System.SerializableAttribute()]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed class VacuumToolType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		#region IDeserializationCallback member implementation
		/// <summary>
		/// Deserialized proxies take the session that is currently being initialized for
		/// deserialization, not a session that was stored with the data.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			
			// Only resource objects are registered as static cache entries at this point. Other
			// objects are added to the cache when their data is loaded.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticObject(this.OID_Long, this);
			}
			
			// Parent links are restored after the session and cache are set, so the parents can be
			// resolved in the same session.
			SetParentsAfterDeserialization();

			
		}
		#endregion

		#region Locals
		
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> _fieldComments;
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> _fieldExternalLinks;
		
		/// <summary>
		/// These defaults must stay in step with the DefaultValue attributes on SizeX (250) and
		/// SizeY (100). LoadData overwrites both with server values.
		/// </summary>
		private double _fieldSizeX = 250;
		private double _fieldSizeY = 100;
		#endregion

		#region Obsolete properties
		/// <summary>
		/// Always null.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		[System.Obsolete("Do not use this. It was never filled with anything. It is now only null.")]
		public Barcode VerificationBarcode
		{
			// Always returns null, whatever the object's state.
			get
			{
				return null;
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Creates an new instance of the <see cref="VacuumToolType"/> class.
		/// </summary>
		/// <remarks>This constructor only works when connecting to one SPI adapter. Please use VacuumToolType(ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use VacuumToolType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public VacuumToolType()
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("VacuumToolType()"))
			{
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					// Attempt counter for the retry loop. The helper methods take it by ref and
					// may change it. The loop ends when it reaches MaxNumberOfRetryAttempts or
					// when a call succeeds.
					int i = 0;
					// The lock is held for every retry attempt, so other calls on this object wait
					// until the whole retry sequence ends.
					lock (LockObject)
					{
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// When the service is marked as down, a liveness check replaces
								// the call, except during session initialization, when calls go
								// straight through.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								}
								else
								{
									// Without a folder, the new object is created in the session's
									// temporary folder for VacuumToolType.
									long nNewObjectOid = this.SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.VacuumToolType).OID_Long;
									this.LoadData(GetChannel().CreateFromFolder_Long(nNewObjectOid));
									// A successful call marks the service as alive again, so later
									// calls skip the liveness check.
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch(Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					// The commit runs only once the retry loop has ended without an escaping
					// exception.
					transactionScope.Commit();
				}
			}
        }

		/// <summary>
		/// Creates an new instance of the <see cref="VacuumToolType"/> class and initializes the object by loading its data from database.
		/// </summary>
		/// <param name="folder">Specifies in which folder the new instance is to be created.</param>
		/// <remarks>This constructor only works when connecting to one SPI adapter. Please use VacuumToolTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use VacuumToolTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public VacuumToolType(Folder folder)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("VacuumToolType(ProxyBiz.Folder folder)"))
			{
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int i = 0;
					lock (LockObject)
					{
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								}
								else
								{
									// The new object is created in the given folder. folder must
									// not be null, because its OID is read here.
									this.LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch(Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType(ProxyBiz.Folder folder): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
        }

		/// <summary>
		/// Creates an new instance of the <see cref="VacuumToolType"/> class and stores its data to the database.
		/// </summary>
		/// <param name="strName">Specifies the value of the property Name.</param>
		/// <param name="strUserText">Specifies the value of the property UserText.</param>
		/// <remarks>This constructor only works when connecting to one SPI adapter. Please use VacuumToolType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use VacuumToolType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public VacuumToolType(string strName, string strUserText)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("VacuumToolType(string strName,string strUserText)"))
			{
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int i = 0;
					lock (LockObject)
					{
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								}
								else
								{
									// Without a folder, the object is created in the temporary
									// folder, with the name and user text set by the server in the
									// same call.
									long nNewObjectOid = this.SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.VacuumToolType).OID_Long;
									this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nNewObjectOid, strName, strUserText));
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch(Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType(string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
        }

		/// <summary>
		/// Creates an new instance of the <see cref="VacuumToolType"/> class and stores its data to the database.
		/// </summary>
		/// <param name="folder">Specifies in which folder the new instance is to be created.</param>
		/// <param name="strName">Specifies the value of the property Name.</param>
		/// <param name="strUserText">Specifies the value of the property UserText.</param>
		/// <remarks>This constructor only works when connecting to one SPI adapter. Please use VacuumToolType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use VacuumToolType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public VacuumToolType(Folder folder, string strName, string strUserText)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("VacuumToolType(ProxyBiz.Folder folder,string strName,string strUserText)"))
			{
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int i = 0;
					lock (LockObject)
					{
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								}
								else
								{
									// Name and user text are passed to the server along with the
									// target folder, so the object is created with them in one
									// call.
									this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch(Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
        }

		/// <summary>
		/// Creates an new instance of the <see cref="VacuumToolType"/> class and stores its data to the database.
		/// </summary>
		/// <param name="folder">Specifies in which folder the new instance is to be created.</param>
		/// <param name="strName">Specifies the value of the property Name.</param>
		/// <remarks>This constructor only works when connecting to one SPI adapter. Please use VacuumToolType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use VacuumToolType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public VacuumToolType(Folder folder, string strName)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("VacuumToolType(ProxyBiz.Folder folder,string strName)"))
			{
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int i = 0;
					lock (LockObject)
					{
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								}
								else
								{
									// The name-only variant sets only the name. The user text is
									// left to the server.
									this.LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch(Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType(ProxyBiz.Folder folder,string strName): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
        }

		/// <summary>
		/// Creates an new instance of the <see cref="VacuumToolType"/> class.
		/// </summary>
		/// <param name="session">Specifies in which session the new instance is to be created.</param>
		public VacuumToolType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// The overloads that take a session use it through the base constructor instead of a
			// shared default. The creation sequence is the same as in the parameterless form.
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("VacuumToolType(ProxyArch.Session session)"))
			{
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int i = 0;
					lock (LockObject)
					{
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								}
								else
								{
									long nNewObjectOid = this.SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.VacuumToolType).OID_Long;
									this.LoadData(GetChannel().CreateFromFolder_Long(nNewObjectOid));
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch(Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
        }

		/// <summary>
		/// Creates an new instance of the <see cref="VacuumToolType"/> class and initializes the object by loading its data from database.
		/// </summary>
		/// <param name="folder">Specifies in which folder the new instance is to be created.</param>
		/// <param name="session">Specifies in which session the new instance is to be created.</param>
		public VacuumToolType(Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("VacuumToolType(ProxyBiz.Folder folder, ProxyArch.Session session)"))
			{
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int i = 0;
					lock (LockObject)
					{
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								}
								else
								{
									this.LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch(Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
        }

		/// <summary>
		/// Creates an new instance of the <see cref="VacuumToolType"/> class and stores its data to the database.
		/// </summary>
		/// <param name="strName">Specifies the value of the property Name.</param>
		/// <param name="strUserText">Specifies the value of the property UserText.</param>
		/// <param name="session">Specifies in which session the new instance is to be created.</param>
		public VacuumToolType(string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("VacuumToolType(string strName,string strUserText, ProxyArch.Session session)"))
			{
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int i = 0;
					lock (LockObject)
					{
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								}
								else
								{
									long nNewObjectOid = this.SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.VacuumToolType).OID_Long;
									this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nNewObjectOid, strName, strUserText));
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch(Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
        }

		/// <summary>
		/// Creates an new instance of the <see cref="VacuumToolType"/> class and stores its data to the database.
		/// </summary>
		/// <param name="folder">Specifies in which folder the new instance is to be created.</param>
		/// <param name="strName">Specifies the value of the property Name.</param>
		/// <param name="strUserText">Specifies the value of the property UserText.</param>
		/// <param name="session">Specifies in which session the new instance is to be created.</param>
		public VacuumToolType(Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("VacuumToolType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
			{
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int i = 0;
					lock (LockObject)
					{
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								}
								else
								{
									this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch(Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
        }

		/// <summary>
		/// Creates an new instance of the <see cref="VacuumToolType"/> class and stores its data to the database.
		/// </summary>
		/// <param name="folder">Specifies in which folder the new instance is to be created.</param>
		/// <param name="strName">Specifies the value of the property Name.</param>
		/// <param name="session">Specifies in which session the new instance is to be created.</param>
		public VacuumToolType(Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("VacuumToolType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
			{
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int i = 0;
					lock (LockObject)
					{
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								}
								else
								{
									this.LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch(Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
        }

		/// <summary>
		/// Creates an new instance of the <see cref="VacuumToolType"/> class and initializes the object by loading its data from the database.
		/// </summary>
		/// <param name="nOid">Specifies the unigue OID of the object to load from the database.</param>
		/// <param name="session">Specifies in which session the new instance is to be created.</param>
		internal VacuumToolType(long nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Loading by OID runs the retry loop but opens no transaction scope, unlike the public
			// constructors.
			Load(nOid);
		}
		/// <summary>
		/// Creates an new instance of the <see cref="VacuumToolType"/> class and initializes the object by loading its data from the database.
		/// </summary>
		/// <param name="strPath">Specifies the path of the object in the form "Folder/Subfolder/Objectname".</param>
		/// <param name="session">Specifies in which session the new instance is to be created.</param>
		internal VacuumToolType(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// The path has the form Folder/Subfolder/Objectname and is resolved by the server.
			Load(strPath);
		}
		/// <summary>
		/// Creates an new instance of the <see cref="VacuumToolType"/> class and initializes the object by loading its data from the given data object.
		/// </summary>
		/// <param name="data">Specifies the data object to load the data of the new object from.</param>
		/// <param name="session">Specifies in which session the new instance is to be created.</param>
		internal VacuumToolType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			LoadData(data);
		}
		/// <summary>
		/// Creates an new instance of the <see cref="VacuumToolType"/> class and initializes the object by loading its data from a generic base object.
		/// </summary>
		/// <param name="data">Specifies the base object to load the data of the new object from.</param>
		/// <param name="session">Specifies in which session the new instance is to be created.</param>
		internal VacuumToolType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// The direct cast throws InvalidCastException if data is not the VacuumToolType
			// contract type. LoadDataFromBase ignores such input instead.
			LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType)data);
		}
        #endregion

		#region Static methods

		/// <summary>
		/// Static method which loads the data of objects specified by the list of OIDs into local objects.
		/// </summary>
		/// <param name="idsOfObjects">
		/// List of ids which data should be loaded. This method also alters the list by removing the ids of objects which are already loaded in the client.
		/// This can be used since named objects have unique ids throughout all derived objects.
		/// Types loaded by this method can only be: Folder and Bin. To load VacuumToolTypes you have to specify the real target type in the list, otherwise sub types might be missing.
		/// </param>
		/// <param name="session">
		/// Session to use to load the specified data
		/// </param>
		/// <returns>
		/// The dictionary containing all loaded objects
		/// </returns>
		internal static System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> LoadObjects(System.Collections.Generic.List<long> idsOfObjects, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
		{
			// Create resulting dictionary
			System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> resultingDictionary = new System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);

			// Create return objects
			System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType> returnObjects = null;

			// Check wether any of the objects is already loaded
			foreach(long id in idsOfObjects)
			{
				// Objects already in the session cache are returned without a server call. The
				// cast filters out cached objects of other types, so those ids stay in the
				// request.
				VacuumToolType serverObject = session.ObjectCache.GetServerObject(id) as VacuumToolType;
				if (serverObject != null)
				{
					// Dictionary.Add throws ArgumentException if the same cached id appears twice
					// in idsOfObjects.
					resultingDictionary.Add(id, serverObject);
				}
			}
			
			// Remove objects from ids which are already loaded into resulting dictionary
			foreach(KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> pairs in resultingDictionary)
			{
				// The caller's list is modified, leaving only ids that still need loading.
				// List.Remove drops only the first occurrence of a duplicate id.
				idsOfObjects.Remove(pairs.Key);
			}
			
			// Check if all objects are already loaded by checking if ids list is empty
			if (idsOfObjects.Count > 0)
			{
				int i = 0;
				while (i < session.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Check if service is alive
						if (!session.IsServiceAlive && !session.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref i);
						}
						else
						{
							returnObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVacuumToolType>("IVacuumToolType", session).LoadMultiple(idsOfObjects);
							session.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, session);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, session);
					}
					catch(Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}

				// If every retry attempt fails without an exception escaping, returnObjects stays
				// null and only the cached objects are returned.
				if (returnObjects != null)
				{
					// Add new objects into dictionary
					foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType> pair in returnObjects)
					{
						// A null entry means the server returned no data for that id, and it is
						// left out of the result rather than mapped to null.
						if (pair.Value != null)
						{
							VacuumToolType createdObject = new VacuumToolType(pair.Value,  session);
							resultingDictionary.Add(pair.Key, createdObject);
						}
					}
				}
			}

			return resultingDictionary;
		}
		#endregion
		
		#region Load methods
		
		/// <summary>
		/// The only method where the server is being accessed to retrieve the data in order to instantiate this VacuumToolType object on the server instance and
		/// initializes this proxy object with the data of the instantiated VacuumToolType of the server instance. 
		/// </summary>
		/// <param name="nOid">The OID of the VacuumToolType which to use for instantiating the VacuumToolType on the server.</param>
		void Load(long nOid)
		{
			int i = 0;
			lock (LockObject)
			{
				while(i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						}
						else
						{
							// The OID passed here is sent unchanged. The remapping of negative
							// OIDs happens later, inside LoadData.
							LoadData(GetChannel().LoadNi_Long(nOid));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch(Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.Load(int nOid): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		/// <summary>
		/// The only method where the server is being accessed to retrieve the data in order to instantiate this VacuumToolType object on the server instance and
		/// initializes this proxy object with the data of the instantiated VacuumToolType of the server instance. 
		/// </summary>
		/// <param name="strPath">The path of the VacuumToolType which to use for instantiating the VacuumToolType on the server.</param>
		void Load(string strPath)
		{
			int i = 0;
			lock (LockObject)
			{
				while(i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						}
						else
						{
							LoadData(GetChannel().LoadNi(strPath));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch(Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.Load(string strPath): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		/// <summary>
		/// Method that initializes this object instance with the given data of the given data object. 
		/// </summary>
		/// <param name="data">The data object to use for initialization of this object.</param>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType tData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType;
			// Data of any other type is silently ignored and leaves the object unchanged.
			if (tData != null)
			{
				LoadData(tData);
			}
		}
		/// <summary>
		/// Method that initializes this object instance with the given data of the given data object. 
		/// </summary>
		/// <param name="data">The data object to use for initialization of this object.</param>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType data)
		{
			lock(LockObject)
			{
				// data must not be null, because its OID is read before any check.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading VacuumToolType with OID: {0}", data.OID_Long);

				// A resource object that is already loaded is never overwritten by later data. The
				// early return also leaves IsLoaded true, so callers still see a loaded object.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				// IsLoaded stays false from here until the last step of this method. If loading
				// throws part way through, the object is not reported as loaded with partly
				// updated fields.
				IsLoaded = false;

				// A negative OID that the session has remapped is swapped for its mapped value
				// before anything else uses it. For example, if MapOids holds -7 → 1234, the
				// proxy, the cache entry and the stored data all carry 1234. Non-negative OIDs and
				// unmapped negative OIDs pass through unchanged.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				
				// The OID is set before the base data is loaded and before the object is added to
				// the cache, so the cache key is the final, remapped OID.
				this.SetOid(data.OID_Long);
				
				// Load data of base class
				
				base.LoadData(data);
				
				// Add ourselves to ObjectCache so we can be retrieved while loading data for references
				SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);
	
				// Initialize SizeX
				_fieldSizeX = data.SizeX;
				
				
				// Initialize SizeY
				_fieldSizeY = data.SizeY;
				
				// Initialize collection of Comments
				if (_fieldComments == null)
				{
					var empty = new System.Collections.Generic.List<bool>();
					empty.Add(false);
					// A resource object's collections are built without an association id, and no
					// change handlers are attached. Local edits to them are therefore never
					// forwarded to the server by this class.
					if(IsResourceObject)
					{
						_fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, false, empty);
					}
					else
					{
						_fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VacuumToolType_m_spComments, false, empty);
						// Handlers are attached only when the collection is first created. A
						// reload reuses the same collection, so the handlers are never attached
						// twice.
						_fieldComments.DictionaryAdding += OnCommentsAdding;
						_fieldComments.DictionaryRemoving += OnCommentsRemoving;
						_fieldComments.DictionaryClearing += OnCommentsClearing;
					}
					
					// Comments_CR_Long maps each comment key to a pair of collection record OID
					// and text. The record OID is kept so that later reloads can detect replaced
					// entries.
					if (data.Comments_CR_Long != null)
					{
						foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<long, System.String>> entry in data.Comments_CR_Long)
						{
							// The record OID from the server is stored with each entry. The
							// reconciliation branch compares against it through
							// ContainsCollectionRecord.
							_fieldComments.AddInternal(entry.Key, entry.Value.Value, entry.Value.Key);
						}
					}
				}
				else
				{
					if (data.Comments_CR_Long != null)
					{
						// Comments are reconciled by key. The helper supplies the keys that are
						// candidates for removal. A key whose collection record OID differs from
						// the server's is removed and added again, and then taken off the removal
						// list so it is not removed a second time. Keys left on the list are
						// removed at the end. For example, local {1: rec 10, 2: rec 11} and server
						// {2: rec 12, 3: rec 13} leave key 2 re-added with record 12, key 3 added
						// and key 1 removed.
						System.Collections.Generic.List<int> itemsToBeRemoved = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, (data.Comments_CR_Long));
						foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<long, System.String>> entry in data.Comments_CR_Long)
						{
							// An entry that already matches on both key and record OID is left
							// untouched, so an unchanged comment costs no remove and re-add.
							if (!_fieldComments.ContainsCollectionRecord(entry.Key, entry.Value.Key))
							{
								if (_fieldComments.ContainsKey(entry.Key))
								{
									_fieldComments.RemoveInternal(entry.Key);
									itemsToBeRemoved.Remove(entry.Key);
								}
								_fieldComments.AddInternal(entry.Key, entry.Value.Value, entry.Value.Key);
							}
						}
						foreach(int key in itemsToBeRemoved)
						{
							_fieldComments.RemoveInternal(key);
						}
					}
					else
					{
						// When the server sends no comment data, it is treated as an empty
						// collection and every local entry is dropped.
						_fieldComments.ClearInternal();
					}
				}
				
				// Initialize collection of ExternalLinks
				if (_fieldExternalLinks == null)
				{
					// Same split as for comments: a resource object gets a list without an
					// association id or change handlers.
					if(IsResourceObject)
					{
						_fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance,(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, false, false);
					}
					else
					{
						_fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance,(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VacuumToolType_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
						_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
						_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
						_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
						_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
					}
					if (data.ExternalLinks != null)
					{
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink datum in data.ExternalLinks)
						{
							var proxy = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, datum, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VacuumToolType_m_spExternalLinks, false);
							// An index of -1 is passed for every initial item, and items are added
							// in server order.
							_fieldExternalLinks.AddInternal(proxy, -1);
						}
					}
				}
				else
				{
					if (data.ExternalLinks != null)
					{
						// index2Item maps positions in the incoming list to existing link proxies
						// that can be reused. Reused proxies are refreshed in place and all others
						// are created. The rebuilt list then replaces the local order in a single
						// sync. For example, with three incoming links where positions 0 and 2
						// match existing proxies, those two are reloaded, one proxy is created for
						// position 1, and the result is synced as [p0, new, p2].
						var index2Item = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink,  Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
						var listItemsNew = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(data.ExternalLinks.Count);
						// This counter tracks the position in data.ExternalLinks and must advance
						// once per incoming item, matching the keys of index2Item.
						int i = 0;
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink datum in data.ExternalLinks)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink newProxy = null;
							if (index2Item.ContainsKey(i))
							{
								newProxy = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink)index2Item[i];
								newProxy.LoadData(datum);
							}
							else
							{
								newProxy = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, datum, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VacuumToolType_m_spExternalLinks, false);
							}
							listItemsNew.Add(newProxy);
							i++;
						}
						_fieldExternalLinks.SyncInternal(listItemsNew);
					}
					else
					{
						// When the server sends no link data, it is treated as an empty list.
						_fieldExternalLinks.ClearInternal();
					}
				}
				// The object type and the completion hook run only after all fields and
				// collections are filled, so the hook sees the complete new state.
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.VacuumToolType);
				OnLoadDataComplete(data);
				// This is the only place IsLoaded becomes true again after being reset above.
				this.IsLoaded = true;
			}
        }

		internal override void ReloadInitialize()
		{
			try
			{
				lock(LockObject)
				{
					// This path makes a single call with no retry or liveness check. Any exception
					// is logged and rethrown.
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType data = GetChannel().LoadNi_Long(OID_Long);
					LoadData(data);
					this.SessionInstance.IsServiceAlive = true;
				}
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.ReloadInitialize(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Refreshes the local attributes of this Business Object with the values of the remote object. The remote
		/// object will be loaded again by using the Load method sending the OID from the local object to the server.
		/// Please note that making such a call is obmitting all local changes done so far (if any) unless save has been called before.
		/// </summary>
		public override void Reload()
		{
			// Local changes that were not saved are replaced by the server state. A loaded
			// resource object is not refreshed, because LoadData returns early for it.
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload"))
			{
				int i = 0;
				lock(LockObject)
				{
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else
							{
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType data = GetChannel().LoadNi_Long(OID_Long);
								LoadData(data);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch(Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		#endregion
		#region EventHandlers

		#region OnAdding
		long OnCommentsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCommentsAdding"))
			{
				// Adding a comment returns the collection record OID created by the server. The
				// other handlers return -1 because they create no record.
				long nNewCollectionRecordOid = -1;
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					lock(LockObject)
					{
						// The key and value are cast from the change args. A key that is not a
						// boxed int, or a value that is not a string, throws here.
						nNewCollectionRecordOid = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (System.String)args.Value);
					}
					transactionScope.Commit();
				}

				return nNewCollectionRecordOid;
			}
        }
		long OnCommentsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCommentsRemoving"))
			{
				long nNewCollectionRecordOid = -1;
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					lock(LockObject)
					{
						GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
					}
					transactionScope.Commit();
				}

				return nNewCollectionRecordOid;
			}
        }
		long OnCommentsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCommentsClearing"))
			{
				long nNewCollectionRecordOid = -1;
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					lock(LockObject)
					{
						GetChannel().CommentsClear_Long(OID_Long);
					}
					transactionScope.Commit();
				}

				return nNewCollectionRecordOid;
			}
        }
		long OnExternalLinksAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksAdding"))
			{
				long nNewCollectionRecordOid = -1;
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					// The link's session is validated before the server is asked to add it, so a
					// mismatch throws before any server change.
					ValidateObjectSessionInstances(args.Item);
					lock(LockObject)
					{
						// Only the link's OID is sent, so the link must already exist on the
						// server.
						GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
					}
					transactionScope.Commit();
				}

				return nNewCollectionRecordOid;
			}
        }
		long OnExternalLinksRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
			{
				long nNewCollectionRecordOid = -1;
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					lock(LockObject)
					{
						// The server removes by position. IndexOf requires the item to still be in
						// the list when this handler runs, otherwise the index sent is -1.
						GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf(((ExternalLink)args.Item)));
					}
					transactionScope.Commit();
				}

				return nNewCollectionRecordOid;
			}
        }
		long OnExternalLinksClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksClearing"))
			{
				long nNewCollectionRecordOid = -1;
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					lock(LockObject)
					{
						GetChannel().ExternalLinksClear_Long(OID_Long);
					}
					transactionScope.Commit();
				}

				return nNewCollectionRecordOid;
			}
        }
		long OnExternalLinksSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
			{
				long nNewCollectionRecordOid = -1;
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					lock(LockObject)
					{
						// Value1 and Value2 are the two positions to exchange, passed through
						// unchanged.
						GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
					}
					transactionScope.Commit();
				}

				return nNewCollectionRecordOid;
			}
        }
		long OnExternalLinksMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksMoving"))
			{
				long nNewCollectionRecordOid = -1;
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					lock(LockObject)
					{
						// Value1 and Value2 are passed through unchanged as the move's positions.
						GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
					}
					transactionScope.Commit();
				}

				return nNewCollectionRecordOid;
			}
        }
		#endregion
		#endregion

		#region Properties

        #region SizeX
		/// <summary>
		/// Link SizeX
		/// </summary>
		/// <value>A <see cref="System.Double"/> value.</value>
		
		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,9999)]
		[System.ComponentModel.DefaultValue(250)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Size in X")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double SizeX
        {
			get
			{
				return _fieldSizeX;
			}
			// The RangeValue attribute of 0 to 9999 is not checked in this setter, so the value is
			// sent to the server unchanged.
			set
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double SizeX"))
				{
					// Equal values return without a server call or a rollback entry. double.Equals
					// treats NaN as equal to NaN, so setting NaN twice is also a no-op.
					if(_fieldSizeX.Equals(value))
					{
						return;
					}

					
					using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
						int i = 0;
						lock(LockObject)
						{
							while (i < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
									}
									else
									{
										GetChannel().set_SizeX_Long(OID_Long, value);
										// The order here matters. The server is updated first,
										// then the old value is recorded for rollback, then the
										// local field changes. If the server call throws, no
										// rollback entry is recorded and the field keeps its old
										// value.
										RollbackManager.Set(_fieldSizeX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VacuumToolType_SizeX, this);
										_fieldSizeX = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
								}
								catch(Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType:double SizeX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
        }
		#endregion
		
        #region SizeY
		/// <summary>
		/// Link SizeY
		/// </summary>
		/// <value>A <see cref="System.Double"/> value.</value>
		
		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,9999)]
		[System.ComponentModel.DefaultValue(100)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Size in Y")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double SizeY
        {
			get
			{
				return _fieldSizeY;
			}
			// The RangeValue of 0 to 9999 is not checked here.
			set
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double SizeY"))
				{
					// Equal values, including a repeated NaN, skip the server call and the
					// rollback record.
					if(_fieldSizeY.Equals(value))
					{
						return;
					}

					
					using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
						int i = 0;
						lock(LockObject)
						{
							while (i < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
									}
									else
									{
										GetChannel().set_SizeY_Long(OID_Long, value);
										// Same order as SizeX: server first, then the rollback
										// record of the old value, then the local field.
										RollbackManager.Set(_fieldSizeY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VacuumToolType_SizeY, this);
										_fieldSizeY = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
								}
								catch(Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType:double SizeY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
        }
		#endregion
		#region Comments
		/// <summary>Collection of Comments </summary> 
		/// <value>A <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy`2"/> value.</value>
		/// <remarks> It contains key and value pairs of <see cref="System.Int32"/>, <see cref="System.String"/>. The key plays the major role in determine whether the collection is empty or not.</remarks>
		
		
		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token2)]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Comments")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, System.String> Comments
		{
			get 
			{ 
				return _fieldComments;
			}
		}
		#endregion

		#region ExternalLinks
		/// <summary>Collection which contains references to external documents. </summary> 
		/// <value>A <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy`1"/> value.</value>
		/// <remarks> It contains value type of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink"/>. The contained item type plays the major role in determining whether the collection is empty or not. </remarks>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ExternalLinkCollection_Token1)]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> ExternalLinks
		{
			get 
			{ 
				return _fieldExternalLinks;
			}
		}
		#endregion
		#endregion
		#region Channel

		Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVacuumToolType GetChannel()
		{
			// A new channel is requested from the session manager on each call. The service name
			// must stay IVacuumToolType to match the contract.
			return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVacuumToolType>("IVacuumToolType", SessionInstance);
		}

		#endregion
		#region IProxy member implementation
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			// The proxy object exposed here is the service channel itself, not this business
			// object.
			return GetChannel();
		}
		#endregion
        #region Notifications

		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// The association id selects which collection receives the sub-object. Unknown ids go
			// to the custom hook.
			switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VacuumToolType_m_spComments:
				{
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VacuumToolType_m_spExternalLinks:
				{
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				}
				default:
				{
					OnCustomProcessCreateNotification(notificationCreate);
					break;
				}
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// call recoursive
			
			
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

		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{	
				// Each packet carries its own version, which SetVersionAndUpdate uses to decide
				// whether to apply the value.
				int version = updatePacket.Version;

				switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)updatePacket.PropertyId_Int)
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VacuumToolType_SizeX:
					{
						// The unboxing cast requires NewValue to be a boxed double. Any other type
						// throws InvalidCastException.
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VacuumToolType_SizeX, version, ref _fieldSizeX, (double) updatePacket.NewValue);
						break;
					}
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VacuumToolType_SizeY:
					{
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VacuumToolType_SizeY, version, ref _fieldSizeY, (double) updatePacket.NewValue);
						break;
					}
					default:
					{
						// Properties this class does not own go to the custom hook, one packet at
						// a time.
						OnCustomProcessUpdateNotification(updatePacket);
						break;
					}
				}
			}			
		}
		#endregion
		
		#region Overridden methods
		
		#region FindObject methods
		
		/// <summary>
		/// Method to find object by OID on the server.
		/// </summary>
		/// <param name="nOid">The oid to search for.</param>
		/// <returns>When object is found returns the object.</returns>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			// The int overloads widen to long and delegate, so the results are the same for the
			// same number.
			return FindObject((long)nOid);
		}
		
		/// <summary>
		/// Method to find object by OID on the server.
		/// </summary>
		/// <param name="nOid">The oid to search for.</param>
		/// <returns>When object is found returns the object.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject loObject = null;
			
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}
			
			try 
			{
				loObject = InternalFindObject(nOid);
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The result is logged in finally, so a search that throws is also logged as
				// having found nothing.
				if (loObject != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, loObject.GetType().Name, ToString());
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
			
			return loObject;
		}
		
		/// <summary>
		/// Internal method to find object by OID on the server.
		/// </summary>
		/// <param name="nOid">The oid to search for.</param>
		/// <returns>When object is found returns the object.</returns>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		
		/// <summary>
		/// Internal method to find object by OID on the server.
		/// </summary>
		/// <param name="nOid">The oid to search for.</param>
		/// <returns>When object is found returns the object.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				
				// The shallow search checks only this object and then delegates to
				// InternalFindSubObject.
				return InternalFindSubObject(nOid);
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}


		/// <summary>
		/// Method to find object by OID on the server.
		/// This method looks deep into the hierarchy of the object.
		/// </summary>
		/// <param name="nOid">The oid to search for.</param>
		/// <returns>When object is found returns the object.</returns>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		
		/// <summary>
		/// Method to find object by OID on the server.
		/// This method looks deep into the hierarchy of the object.
		/// </summary>
		/// <param name="nOid">The oid to search for.</param>
		/// <returns>When object is found returns the object.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject loObject = null;
			
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
				}
			
				try 
				{
					loObject = InternalFindObjectDeep(nOid);
				}
				catch(Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (loObject != null)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, loObject.GetType().Name, ToString());
					}
					else
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
					}
				}
			
				return loObject;
			}
		}
	
		/// <summary>
		/// Internal method to find object by OID on the server. 
		/// </summary>
		/// <param name="nOid">The oid to search for.</param>
		/// <returns>When object is found returns the object.</returns>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		
		/// <summary>
		/// Internal method to find object by OID on the server. 
		/// </summary>
		/// <param name="nOid">The oid to search for.</param>
		/// <returns>When object is found returns the object.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject loObject = null;
				
				if (OID_Long == nOid)
				{
					return this;
				}
				
				if (_fieldComments != null)
				{
					// Unlike the server-object search, the deep search also matches the collection
					// proxies' own OIDs.
					if (_fieldComments.OID_Long == nOid)
					{
						return _fieldComments;
					}
					
					loObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
					if (loObject != null)
					{
						return loObject;
					}
				}
				
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return _fieldExternalLinks;
					}
					
					loObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (loObject != null)
					{
						return loObject;
					}
				}
				

				// The custom hook is consulted only after both collections have been searched.
				loObject = OnInternalFindObjectDeep(nOid);
				return loObject;
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
        }

		/// <summary>
		/// Method to find server object by OID on the server.
		/// </summary>
		/// <param name="nServerObjectId">The OID to search for.</param>
		/// <returns>When object is found returns the object.</returns>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		

		/// <summary>
		/// Method to find server object by OID on the server.
		/// </summary>
		/// <param name="nServerObjectId">The OID to search for.</param>
		/// <returns>When object is found returns the object.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject loObject = null;
			
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}

			try 
			{
				loObject = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (loObject != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, loObject.GetType().Name, ToString());
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
			
			return loObject;
		}
		
		/// <summary>
		/// Internal method to find server object by OID on the server. 
		/// </summary>
		/// <param name="nServerObjectId">The OID to search for.</param>
		/// <returns>When object is found returns the object.</returns>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		
		/// <summary>
		/// Internal method to find server object by OID on the server. 
		/// </summary>
		/// <param name="nServerObjectId">The OID to search for.</param>
		/// <returns>When object is found returns the object.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject loObject = null;
				
				if (OID_Long == nServerObjectId)
				{
					return this;
				}

				if (_fieldComments != null)
				{
					// The collections' own OIDs are not compared here; only their contents are
					// searched.
					loObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (loObject != null)
					{
						return loObject;
					}
				}
				
				if (_fieldExternalLinks != null)
				{
					loObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (loObject != null)
					{
						return loObject;
					}
				}
				

				loObject = OnInternalFindServerObject(nServerObjectId);
				return loObject;
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
        }

		#endregion
		
        #region Hierarchy

		/// <summary>
		/// Method to reference the child server objects that ARE contained in this object.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">true to include already loaded objects only, false to include all objects.</param>
		/// <param name="nHierarchyLevel">The zero-based hierarchy level. Can be used to determine the distance to the object hierarchy root; ie. root objects usually have nHierarchyLevel = 0.</param>
		/// <param name="dictServerObjects">A dictionary containig all child object references of this server object. Out parameter.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// A null dictionary is rejected before logging, because the finally block reads
				// its Count.
				if (dictServerObjects == null)
				{
					throw new System.ArgumentNullException("dictServerObjects");
				}
				
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
				}

				try 
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch(Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// The count is logged even when the search throws, so it can show a partly
					// filled dictionary.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Method to fetch the child server objects that are contained in this object.
		/// </summary>
		/// <param name="childObjects">A list containig all child object references of this server object. Out parameter, the elements will be added to the end of this list.</param>
		public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			// A null list is rejected before any traversal starts.
			if (childObjects == null)
			{
				throw new System.ArgumentNullException("childObjects");
			}
			
			try 
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Method to reference the child server objects that ARE contained in this object.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">true to include already loaded objects only, false to include all objects.</param>
		/// <param name="nHierarchyLevel">The zero-based hierarchy level. Can be used to determine the distance to the object hierarchy root; ie. root objects usually have nHierarchyLevel = 0.</param>
		/// <param name="dictServerObjects">A dictionary containig all child object references of this server object. Out parameter.</param>
		
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try 
			{
				// Children are reported one level below this object. For example, a call at level
				// 0 passes 1 to the collections. The increment changes only the local copy.
				nHierarchyLevel++;

				// Resource collections are skipped, so their contents are not reported as children
				// of this object.
				if (_fieldComments != null && !_fieldComments.IsResourceObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Method to fetch the child server objects that are contained in this object.
		/// </summary>
		/// <param name="childObjects">A list containig all child object references of this server object. Out parameter, the elements will be added to the end of this list.</param>
		
		public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try 
			{
				// Do not descend into Named and Resource objects while getting child (sub) objects.
				if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
				}
				
				// Do not descend into Named and Resource objects while getting child (sub) objects.
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
				}
				
				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
	
		/// <summary>
		/// Method to check whether the object with the given OID is referenced somewhere in the hierarchy of the object.
		/// </summary>
		/// <param name="nOid">The OID to check the existance of.</param>
		/// <returns>true if the object is reference in the hierarchy.</returns>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		
		/// <summary>
		/// Method to check whether the object with the given OID is referenced somewhere in the hierarchy of the object.
		/// </summary>
		/// <param name="nOid">The OID to check the existance of.</param>
		/// <returns>true if the object is reference in the hierarchy.</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool lbRet = false;
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
				}
			
				try 
				{
					lbRet = InternalIsReferencedInHierarchy(nOid);
				}
				catch(Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, lbRet, ToString());
				}
			
				return lbRet;
			}
		}
		
		/// <summary>
		/// Method to check whether the object with the given OID is referenced somewhere in the hierarchy of the object.
		/// </summary>
		/// <param name="nOid">The OID to check the existance of.</param>
		/// <returns>true if the object is reference in the hierarchy.</returns>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		
		/// <summary>
		/// Method to check whether the object with the given OID is referenced somewhere in the hierarchy of the object.
		/// </summary>
		/// <param name="nOid">The OID to check the existance of.</param>
		/// <returns>true if the object is reference in the hierarchy.</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// This object's own OID counts as referenced.
				if (OID_Long == nOid)
				{
					return true;
				}
				
				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
					{
						return true;
					}
					
					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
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
					
					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				

				// The custom hook decides only when neither this object nor its collections match.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		#endregion
		#endregion
		
		#region Undo/rollback

		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			// Only the first property of the operation is handled. Other entries in the operation
			// are not read by this method.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[0];
			
			// determine which property is being undone
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = property.Id;
			
			// get the original value
			object oValue = property.Value;

			switch (id)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VacuumToolType_SizeX:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldSizeX.ToString() + "] Orig Value = [" + ((oValue != null) ? oValue.ToString() : null) + "].", "Undo");

					// The current and stored values are swapped. For example, if SizeX is 300 and
					// the stored original is 250, the field becomes 250 and the operation keeps
					// 300, so running the same operation again redoes the change. The server is
					// not contacted here.
					object tmpValue = _fieldSizeX;
					// The unboxing cast needs a boxed double. A boxed value of any other numeric
					// type throws InvalidCastException.
					_fieldSizeX = (System.Double) oValue;
					oValue = tmpValue;
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VacuumToolType_SizeY:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldSizeY.ToString() + "] Orig Value = [" + ((oValue != null) ? oValue.ToString() : null) + "].", "Undo");

					// The same swap as SizeX: the field takes the stored value, and the operation
					// keeps the value that was replaced.
					object tmpValue = _fieldSizeY;
					_fieldSizeY = (System.Double) oValue;
					oValue = tmpValue;
					break;
				}
				// Properties not handled here go to the custom hook. Its return value becomes the
				// value stored back into the operation.
				default:
				{
					// Give derived managed code the chance to undo properties
					oValue = OnCustomUndo(id, oValue);
					break;
				}
			}
			// Feed the old value back to undo operation because it will be re-stored to keep it undoable/redoable
			property.Value = oValue;
		}
		#endregion

}
}
