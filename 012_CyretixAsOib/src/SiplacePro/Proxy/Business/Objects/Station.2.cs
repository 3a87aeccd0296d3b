/*
 * Builds Station proxy objects from data held by a remote service. The public constructors ask the
 * service to create a new station record in a folder and fill this object from the returned
 * record. The folder is either the one passed in or the session's temporary folder for station
 * objects. The internal constructors fetch an existing record by object id or path, or take
 * contract data the caller already has. Every remote call uses the same retry loop, bounded by the
 * session's MaxNumberOfRetryAttempts and driven by the session's IsServiceAlive and IsInitializing
 * flags, with ReliableChannelHelper handling socket and communication failures.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.ClientProxies;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>Physical machine (class Station)</summary>
	public sealed partial class Station : ServerObjectBase, Interfaces.IDownloadableDevice, Interfaces.IStation
	{
		#region " Constructors "

		#region " Obsolete "
		/// <summary>Creates a new instance of this class.</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationProxyBizTypes.ResourceIDs resourceId," +
				"ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Station(ResourceIDs resourceId, Folder folder)
		{
			// The creating call is wrapped in a transaction tied to the session. An exception
			// rethrown from the loop leaves the using block before Commit is reached, so only a
			// completed loop commits.
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				// The loop counter is also passed by ref to the helper calls below, so the number
				// of passes can differ from MaxNumberOfRetryAttempts. If that value is 0 or less,
				// no remote call happens and nothing is loaded.
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						// The remote call is made only while the session counts the service as
						// alive, or while the session is still initializing. Otherwise the pass is
						// spent on an alive check.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// The loop counter goes in by ref, so the helper can change how many
							// attempts remain.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						}
						else
						{
							// Creates the record in the caller's folder and copies the returned
							// data into this object. A null folder throws NullReferenceException
							// here, which lands in the general catch below and is logged and
							// rethrown, not retried.
							LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, folder.OID_Long));
							// Marking the service alive after a successful call lets later calls
							// on this session skip the alive check. The break ends the retries.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						// Communication and socket failures are handed to the helper instead of
						// rethrown. They can be retried on the next pass, unless the helper throws
						// or changes the counter.
						ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						// Any other failure is logged with this constructor's signature and then
						// rethrown unchanged, which skips the remaining attempts and the commit.
						Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}

				// Commit also runs when the loop ran out of attempts without a successful call, as
				// long as nothing was thrown. In that case no data has been loaded into this
				// object.
				transaction.Commit();
			}
		}
					
		/// <summary>Creates a new instance of this class.</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Station(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Station(ResourceIDs resourceId, string strName, string strUserText)
		{
			// This constructor passes no session, so it runs the base class's parameterless
			// constructor and uses whatever SessionInstance that leaves. The session-taking
			// overloads below pass one explicitly.
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						}
						else
						{
							// Without a folder argument, the record goes into the session's
							// temporary folder for station objects. That lookup sits inside the
							// try block, so a communication failure during it is retried like the
							// create call.
							long folderOid = SessionInstance.GetTempFolder(ObjectServerType.Station).OID_Long;
							// Name and user text are forwarded to the service as given. This
							// object's contents come from the returned record, not from these
							// arguments.
							LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folderOid, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}

				transaction.Commit();
			}
		}
			
		/// <summary>Creates a new instance of this class.</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Station(ResourceIDs resourceId, Folder folder, string strName, string strUserText)
		{
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						}
						else
						{
							// Same as the folder-only create, but the new record also receives the
							// given name and user text.
							LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folder.OID_Long, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}

				transaction.Commit();
			}
		}
			
		/// <summary>Creates a new instance of this class.</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Station(ResourceIDs resourceId, Folder folder, string strName)
		{
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						}
						else
						{
							// Name-only variant: the service is given a name but no user text.
							LoadData(GetChannel().CreateFromFolderWithName_Int_Long((int)resourceId, folder.OID_Long, strName));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}

				transaction.Commit();
			}
		}
		#endregion

		#region Session
		/// <summary>Creates a new instance of this class.</summary>
		public Station(ResourceIDs resourceId, Session session) : base(session)
		{
			// Passing the session to the base class makes every SessionInstance reference below,
			// including the transaction and retry checks, use this session.
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						}
						else
						{
							// The temporary folder is looked up on each attempt that reaches this
							// branch, not once before the loop.
							long folderOid = SessionInstance.GetTempFolder(ObjectServerType.Station).OID_Long;
							LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, folderOid));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}

				transaction.Commit();
			}
		}

		/// <summary>Creates a new instance of this class.</summary>
		public Station(ResourceIDs resourceId, Folder folder, Session session) : base(session)
		{
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						}
						else
						{
							// A null folder fails here with NullReferenceException, which is
							// logged and rethrown without retrying.
							LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, folder.OID_Long));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}

				transaction.Commit();
			}
		}

		/// <summary>Creates a new instance of this class.</summary>
		public Station(ResourceIDs resourceId, string strName, string strUserText, Session session) : base(session)
		{
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						}
						else
						{
							long folderOid = SessionInstance.GetTempFolder(ObjectServerType.Station).OID_Long;
							// Uses the session's temporary station folder, as the folder-less
							// overloads do.
							LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folderOid, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}

				transaction.Commit();
			}
		}

		/// <summary>Creates a new instance of this class.</summary>
		public Station(ResourceIDs resourceId, Folder folder, string strName, string strUserText, Session session) : base(session)
		{
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						}
						else
						{
							// Explicit folder plus name and user text. Otherwise identical to the
							// other creating constructors.
							LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folder.OID_Long, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}

				transaction.Commit();
			}
		}

		/// <summary>Creates a new instance of this class.</summary>
		public Station(ResourceIDs resourceId, Folder folder, string strName, Session session) : base(session)
		{
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						}
						else
						{
							// Explicit folder and name, with no user text.
							LoadData(GetChannel().CreateFromFolderWithName_Int_Long((int)resourceId, folder.OID_Long, strName));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}

				transaction.Commit();
			}
		}
		#endregion

		/// <summary>
		/// Fetches an existing record by its numeric object id. Unlike the creating constructors,
		/// no transaction is opened.
		/// </summary>
		internal Station(long nOid, Session session) : base(session)
		{
			Load(nOid);
		}

		internal Station(string strPath, Session session) : base(session)
		{
			// Fetches an existing record by its path string through the retry loop in
			// Load(string).
			Load(strPath);
		}

		internal Station(SiplacePro.Contracts.Data.Business.Objects.Station data, Session session) : base(session)
		{
			// Fills the object directly from contract data already in hand, with no remote call.
			LoadData(data);
		}

		internal Station(SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
		{
			// The explicit cast throws InvalidCastException when the data is a named object of
			// another type, instead of loading partial data.
			LoadData((SiplacePro.Contracts.Data.Business.Objects.Station)data);
		}

		#region Load
    
		private void Load(long nOid)
		{
			// Same retry pattern as the constructors, without a transaction, because it only reads
			// an existing record.
			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
					}
					else
					{
						// Loads by numeric object id. A successful load marks the service alive
						// and stops retrying.
						LoadData(GetChannel().LoadNi_Long(nOid));
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
				}
				catch (Exception ex)
				{
					// Non-communication failures are logged and rethrown, so the internal
					// constructor that called Load fails with the same exception.
					Logger.DoLog("Station.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);

					throw;
				}
			}
		}

		private void Load(string strPath)
		{
			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
					}
					else
					{
						// Loads by path. The path is passed to the service unchanged.
						LoadData(GetChannel().LoadNi(strPath));
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
				}
				catch (Exception ex)
				{
					// As in Load(long), the exception is rethrown after logging, ending the
					// retries.
					Logger.DoLog("Station.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);

					throw;
				}
			}
		}

		#endregion

		#region Method Override

		internal override void LoadDataFromBase(SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// The as-cast gives null for data that is not a station, so such input, or null, is
			// ignored and the current contents stay as they are.
			SiplacePro.Contracts.Data.Business.Objects.Station localData = data as SiplacePro.Contracts.Data.Business.Objects.Station;
			if (localData != null)
			{
				// Only station data reaches LoadData, which keeps this override from throwing on
				// other types.
				LoadData(localData);
			}
		}

		#endregion

		#endregion
	}
}
