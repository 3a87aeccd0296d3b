using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceModel;
using System.Threading;
using System.Timers;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SystemMonitor;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
	/// <summary>
	/// The session setup on the adapter in the router to seperate different clients.
	/// </summary>
	/// 
	/// <remarks>
	/// This is the interface to the SIPLACE Pro Adapter.
	/// </remarks>
	public sealed partial class Session : IProxy, IDisposable
	{
		#region public events

		/// <summary>
		/// Will be raised after the Adapter was unreachable.
		/// </summary>
		public event ServiceUnreachableEvent ServiceUnreachable;

		/// <summary>
		/// Will be raised after a successfull Re-Connect to the Adapter.
		/// </summary>
		public event ServiceReconnectEvent ServiceReconnect;

		/// <summary>
		/// Takes an object parameter so it can serve as a thread callback. A non-string argument
		/// fails the cast and is only logged. If no address is known, the endpoint is reported as
		/// "Unknown".
		/// </summary>
		private void FireServiceReconnect(object param)
		{
			try
			{
				string strComment = (string)param;
				var strEndpoint = "Unknown";
				if (_factory?.Endpoint.Address != null)
				{
					strEndpoint = _factory.Endpoint.Address.ToString();
				}
				else if (_address != null)
				{
					strEndpoint = _address.ToString();
				}

				// Handler exceptions are logged and not propagated. If the first event throws
				// synchronously, the extended event is not raised.
				if (ServiceReconnect != null)
				{
					if (NeedSendOrPostCallback)
					{
						SendOrPostCallback callback = delegate (object a) { ServiceReconnect(strEndpoint, strComment); };
						SendCallback(callback);
					}
					else
					{
						ServiceReconnect.Invoke(strEndpoint, strComment);
					}
				}

				if (ServiceReconnectExtended != null)
				{
					if (NeedSendOrPostCallback)
					{
						SendOrPostCallback callback = delegate (object a) { ServiceReconnectExtended(this, strComment); };
						SendCallback(callback);
					}
					else
					{
						ServiceReconnectExtended(this, strComment);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("FireServiceReconnect callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		/// <summary>
		/// Will be raised after the Adapter was unreachable.
		/// </summary>
		public event ServiceUnreachableExtendedEvent ServiceUnreachableExtended;

		/// <summary>
		/// Will be raised after a successfull Re-Connect to the Adapter.
		/// </summary>
		public event ServiceReconnectExtendedEvent ServiceReconnectExtended;

		/// <summary>
		/// Same rules as FireServiceReconnect: the endpoint falls back to "Unknown", and exceptions
		/// are logged instead of thrown.
		/// </summary>
		private void FireServiceUnreachable(object param)
		{
			try
			{
				string strComment = (string)param;
				var strEndpoint = "Unknown";
				if (_factory?.Endpoint.Address != null)
				{
					strEndpoint = _factory.Endpoint.Address.ToString();
				}
				else if (_address != null)
				{
					strEndpoint = _address.ToString();
				}

				if (ServiceUnreachable != null)
				{
					if (NeedSendOrPostCallback)
					{
						SendOrPostCallback callback = delegate (object a) { ServiceUnreachable(strEndpoint, strComment); };
						SendCallback(callback);
					}
					else
					{
						ServiceUnreachable(strEndpoint, strComment);
					}
				}

				if (ServiceUnreachableExtended != null)
				{
					if (NeedSendOrPostCallback)
					{
						SendOrPostCallback callback = delegate (object a) { ServiceUnreachableExtended(this, strComment); };
						SendCallback(callback);
					}
					else
					{
						ServiceUnreachableExtended(this, strComment);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("FireServiceUnreachable callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		/// <summary>
		/// Waits 100 ms before collecting. An abort is reset, so the exception does not propagate
		/// out of the worker.
		/// </summary>
		private void ForceGarbageCollectionWorker()
		{
			// Do as we are not in a hurry
			try
			{
				Thread.Sleep(100);

				GC.Collect();
			}
			catch (ThreadAbortException ex)
			{
				Logger.DoLog("ForceGarbageCollectionWorker Time out called with exception " + ex.Message);
				Thread.ResetAbort();
			}
		}

		internal static object LockForDeserializationOfStaticObjects = new object();

		private static long s_proxySymbolicId = -1073741824;

		public static bool MarshalEventsToSessionCreatorThreadGlobal = true;

		internal class SPIVersionInformation
		{
			internal int BuildVersion;

			internal int MajorVersion;

			internal int MinorVersion;

			internal int ServicePackVersion;
		}

		/// <summary>
		/// Returns the named mutex owned by the calling thread, or null on any failure. A mutex
		/// that was opened is closed before null is returned. A non-null result must be released by
		/// the caller.
		/// </summary>
		private static Mutex GetMutex(string strMutexName)
		{
			Mutex mutex = null;
			try
			{
				bool createdNew;
				// initiallyOwned only gives ownership when this call creates the mutex. An
				// existing mutex is not owned yet and has to be waited on below.
				mutex = new Mutex(true, strMutexName, out createdNew);

				if (createdNew)
				{
					try
					{
						// Create a rule that gives access to everyone.
						var mutexRule = new MutexAccessRule(
							new SecurityIdentifier(WellKnownSidType.WorldSid, null),
							MutexRights.FullControl,
							AccessControlType.Allow);

						// Set the mutex security to make sure everyone has access
						MutexSecurity mutexSecurity = mutex.GetAccessControl();
						mutexSecurity.AddAccessRule(mutexRule);
						mutex.SetAccessControl(mutexSecurity);
					}
					catch (UnauthorizedAccessException acUauthException)
					{
						Logger.DoLog(
						    "Getting mutex Unauthorized exception on set security: " + acUauthException,
						    Logger.LogLevel.Error);
						CloseMutex(mutex);
						return null;                        
					}
					catch (Exception ex)
					{
						Logger.DoLog("Can not set security on new mutex;  returning null." + ex, Logger.LogLevel.Error);
						CloseMutex(mutex);
						return null;
					}

				}
				else
				{
					// The mutex already existed.  Try to get it.  Will throw exception.
					try
					{
						// Blocks with no timeout until the current owner releases the mutex.
						mutex.WaitOne();
					}
					catch (AbandonedMutexException ex)
					{
						// User most likeley came in while we are still shutting down.
						Logger.DoLog("GetMutex() got an abandoned mutex exception.  This is normal and operations will continue.", ex);
					}
					catch (Exception ex)
					{
						Logger.DoLog("GetMutex(): WaitOne() got an exception;  returning null.", Logger.LogLevel.Error, ex);
						CloseMutex(mutex);
						return null;

					}

				}              
			}
			catch (Exception ex)
			{
				Logger.DoLog("Can not create mutex;  returning null.", Logger.LogLevel.Error, ex);
				CloseMutex(mutex);
				return null;
			}

			return mutex;
		}

		/// <summary>
		/// When Succeeded is false, Exception must be set, because ToString dereferences it.
		/// </summary>
		public struct DumpProxyCacheResult
		{
			public bool Succeeded;
			public string FilePath;
			public Exception Exception;

			public override string ToString()
			{
				return $@"Succeeded={Succeeded}, FilePath={FilePath}{(Succeeded ? "" : Exception.ToString())}";
			}
		}

		#endregion

		#region IProxy implementation
		/// <summary>
		/// The proxy handed out is the channel itself.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion  // IProxy implementation

		#region private methods
		private void Initialize(EndpointAddress address)
		{
			Logger.DoLog(Logger.LogLevel.Info,
			    $"Session.Initialize({address}) starting, SynchronizationContext is {(_sync != null ? "assigned, Type: " + _sync.GetType() + ", MarshalEventsToSessionCreatorThread is " + MarshalEventsToSessionCreatorThread : "null")} ");
			using (var performanceTrace = new PerformanceTrace(true))
			{
				lock (_lockObjectInitializing)
				{
					// Make all subsequent method calls wait until the initialization has finished
					_bInitializing = true;

					// These counters are updated before the try block, so they change even when
					// initialization fails.
					s_numberAliveSessions++;
					_instanceId = s_currentInstanceId++;
					try
					{
						Globals.Initialize();

						if (address == null)
						{
							// No endpoint address specified, use the one from the config
							_address = Globals.MakeComparable(((IClientChannel)GetChannel()).RemoteAddress);
						}
						else
						{
							// Takover passed endpoint address
							_address = address;

							// Make sure the ChannelFactory gets created so we at least have some info in it, e.g. for the fault callback
							// Especially needed for TCP and HTTP clients because else we might never reach out to connect since we only can do that 
							// from within SPI. The Messagetype will be something like this then: 
							// ""-//w3c//dtd soap 1.1//en"" ""http://schemas.xmlsoap.org/soap/envelope/"" ""http://www.w3.org/TR/2000/NOTE-SOAP-20000508/soap-envelope.html"" Error message:: There was no endpoint listening at http://test/tcp/TCPBinding that could accept the message. This is often caused by an incorrect address or SOAP action. See InnerException, if present, for more details. 
							// But now the user will factually have to connect to the SPI without trying to find a router first. See Proxy Test Client for example.
							GetChannel();
						}

						ClientIdMessageInspector = ClientIdManager.GetOrCreateSPIMessageInspector(_address.ToString());
						ClientIdMessageInspector.Initialize(true);

						// Create and store the session
						SessionManager.AddSession(_address, this);

						_dataSession = ReliableChannelHelper.ExecuteInitializingDelegate(this, GetChannel().LoadData, this);

						var dllVersion = Assembly.GetExecutingAssembly().GetName().Version;
						// Fails only when both the proxy assembly version and the contracts
						// version are newer than the adapter's. A proxy at 2.0 with contracts 5
						// may connect to an adapter at 1.9 with contracts 5.
						if (dllVersion > _dataSession.AdapterVersion && Constants.ContractsVersion > _dataSession.AdapterDataContractsVersion)
						{
							// This means inconsistent versions
							throw new NotSupportedException(Logger.TryFormat(
							                                  @"You are trying to connect against a SIPLACE Pro Adapter Version '{0}' [Data Contracts Version '{1}'] with a Proxy Version '{2}' [Data Contracts Version '{3}']. This is not supported! You need to install an OIB Adapter that is higher or equal to the Proxy version.",
							                                  _dataSession.AdapterVersion, _dataSession.AdapterDataContractsVersion, dllVersion,
							                                  Constants.ContractsVersion));
						}

						_strCallbackEndpointBase = SessionManager.CurrentCallbackEndpointBase;

						// Create the SubscriptionService
						_subscriptionService = new Architecture.Notifications.SubscriptionService.SubscriptionService(this);

						// Create the SystemMonitor
						_systemMonitor = new SystemMonitor(this);

						// Create the ClientUpdateService
						_clientUpdateService = new ClientUpdateService(this);

						IdentityList = new IdentityList(this);
						Units = new Units();
						_performanceFacade = new PerformanceFacade(this);

						// Create the TransactionNotification Service
						_transactionNotificationService =
						    new Architecture.Notifications.TransactionNotificationService(this);
						_transactionNotificationService.InitializeCallbackService();

						// Initialize local Caches
						FolderCache.Initialize(_dataSession.FolderCount);
						IdentityCache.Initialize(_dataSession.IdentityCount);
						// The highest valid id is one below the count: 500 resource ids give 499,
						// and 0 gives -1.
						ObjectCache.HighestResourceId = _dataSession.MaxOIDInfo.ResourceIdCount - 1;

						_rollbackManager = new RollbackManager(this);

						if (SessionManager.LoadResourceObjectsOnDemand == false)
						{
							CacheResourceObjectsLocal();
						}

						// Runs one alive check before the periodic timer is started further down.
						CheckAlive(true);

						ObjectCache.StartCleanupTimer();

						_productionDataManager = new ProductionDataManager(ReliableChannelHelper.ExecuteInitializingDelegate(this, GetChannel().GetProductionDataManager, this), this);

						_securityManager = new SecurityManager(ReliableChannelHelper.ExecuteInitializingDelegate(this, GetChannel().GetSecurityManager, this), this);

						FolderCache.InitializeSecurity(_dataSession.FolderCount);
                        StartCheckAliveTimer();
						Logger.DoLog(Logger.LogLevel.Info,
							"{0} Created new Session: {1}, Total alive sessions in this process:{2}.",
							performanceTrace.ElapsedTime, this, s_numberAliveSessions);
					}
					catch (Exception ex)
					{
						// Any failure disposes the half-built session and then rethrows the
						// original exception. A failure inside Dispose is only logged, so it does
						// not replace that exception.
						Logger.DoLog(Logger.LogLevel.Error,
							"Session.Initialize() after {1} got exception: {0}", ex, performanceTrace.ElapsedTime);

						try
						{
							Dispose();
						}
						catch (Exception ex2)
						{
							Logger.DoLog(
							    "Session.Initialize()  got exception trying to Dispose: " + ex2,
							    Logger.LogLevel.Error);
						}

						throw;
					}
					finally
					{
						// Reset in finally so that calls waiting on initialization are never
						// blocked by a failed attempt.
						_bInitializing = false;
					}
				}
			}
		}

		/// <summary>
		/// Always reload the Managers after a rollback or a serviceunreachable/reconnect.
		/// </summary>
		/// <param name="bReloadVDM"></param>
		/// <param name="bReloadComments"></param>
		/// <param name="bReloadProduction"></param>
		private void InternalReloadManagers(bool bReloadVDM, bool bReloadComments, bool bReloadProduction)
		{
			try
			{
				if (bReloadVDM && _visionDataManager != null)
				{
					Logger.DoLog(
					    Logger.LogLevel.Info,
					    $"InternalReloadManagers(bReloadVDM=true, bReloadComments={bReloadComments}, bReloadProduction={bReloadProduction}): Reloading VisionDataManager");
					_visionDataManager.Reload();
				}

				if (bReloadComments && _commentManager != null)
				{
					Logger.DoLog(
					    Logger.LogLevel.Info,
					    $"InternalReloadManagers(bReloadVDM={bReloadVDM}, bReloadComments=true, bReloadProduction={bReloadProduction}): Reloading CommentManager");
					_commentManager.Reload();
				}

				if (bReloadProduction && _productionDataManager != null)
				{
					Logger.DoLog(
					    Logger.LogLevel.Info,
					    $"InternalReloadManagers(bReloadVDM={bReloadVDM}, bReloadComments={bReloadComments}, bReloadProduction=true): Reloading ProductionDataManager");
					_productionDataManager.Reload();
				}

				if (_securityManager != null)
				{
					Logger.DoLog(
					    Logger.LogLevel.Info,
					    $"InternalReloadManagers(bReloadVDM={bReloadVDM}, bReloadComments={bReloadComments}, bReloadProduction={bReloadProduction}): Reloading SecurityManager");
					_securityManager.Reload();
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("Session:InternalReloadManagers({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, ex, bReloadVDM, bReloadComments, bReloadProduction);
				throw;
			}

		}

		private void InternalRollback(bool useMutex = true)
		{
			Logger.DoLog("Starting Session:InternalRollback({0}): TransactionCount: " + _nTransactionCount, useMutex);
			// Nothing is rolled back unless EnterClosingTransactionMethod accepts the call.
			if (EnterClosingTransactionMethod("Rollback", useMutex))
			{
				try
				{
					// The server rollback is skipped while the service is unreachable. Local
					// objects are still reset.
					if (IsServiceAlive)
					{
						ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().Rollback);
					}

					// Reset the objects from the rollback list
					_rollbackManager.Rollback(_rollbackReloads.Values);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Session:InternalRollback(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// The cleanup runs even when a rollback step throws. It releases every
					// transaction nesting level and re-enables transaction notifications.
					_rollbackReloads.Clear();

					// Cleanup all client side orphaned objects from caches
					ObjectCache.RemoveOrpanedObjectsFromCache();
					IdentityCache.RemoveOrpanedObjectsFromCache();
					FolderCache.RemoveOrpanedObjectsFromCache();

					_rollbackManager.ClearStacks();

					// now that the server-side delete didn't happen, remove the flag
					foreach (Identity identity in IdentityCache.PendingDeleteIdentityList)
					{
						if (_listDeleteServerObjectsWaitingForUpdate.ContainsKey(identity.OID_Long))
							_listDeleteServerObjectsWaitingForUpdate.Remove(identity.OID_Long);
					}
					IdentityCache.UndoPendingDeletesOnRollback();
					foreach (var folder in FolderCache.PendingDeleteFolderList)
					{
						if (_listDeleteFoldersWaitingForUpdate.ContainsKey(folder.OID_Long))
							_listDeleteFoldersWaitingForUpdate.Remove(folder.OID_Long);
					}
					FolderCache.UndoPendingDeletesOnRollback();

					Logger.DoLog("Leaving Session:InternalRollback(): TransactionCount before resetting to 0: " + _nTransactionCount);

					ReleaseTransactionLock( true, useMutex );
					TransactionNotificationService.Enable();
				}
			}
			else
			{
				Logger.DoLog("Leaving Session:InternalRollback(): !! No transaction open !! TransactionCount: " + _nTransactionCount);
			}
		}

		private void Reinitialize()
		{
			Logger.DoLog("Session:Reinitialize called.");
			// Neither a disposed session nor one that is still initializing is touched. The flag
			// is checked before the try block, so an early return does not clear _bInitializing.
			if (_bInitializing || _bDisposed)
			{
				// If we got disposed no value is to be set anymore nor do we have to reconnect
				// If we were initializing all is already set.
				Logger.DoLog("Session:Reinitialize({2}) returning without operation since _bInitializing = {0}, _bDisposed= {1}.", _bInitializing, _bDisposed, AdapterHostName);
				return;
			}

			try
			{
				// Make all subsequent method calls wait until the initialization has finished
				_bInitializing = true;

				lock (_reinitializedLockObject)
				{
					_bReinitializedProxy = true;
				}

				// Fresh instances replace these collections, which drops any OID mappings,
				// rollback and commit objects, and pending deletes from before the reconnect.
				_mapOids = new Dictionary<long, long>();

				// To make the rollback stuff work we need to clear the previous and the commit objects
				_rollbackReloads = new Dictionary<long, ObjectBase>();
				_commitReloads = new Dictionary<long, ObjectBase>();

				// Clear the pending delete objects lists
				_listDeleteServerObjectsWaitingForUpdate = new Dictionary<long, Identity>();
				_listDeleteFoldersWaitingForUpdate = new Dictionary<long, Folder>();

				// Clear the LastResult as this might have occurred during till the reconnect click and it might lead to problems because it is out of date
				_rollbackManager.ClearStacks();

				// Get a new connection
				var channel = (ISession)GetChannel();
				var oldSessionId = SessionId;
				var workerProcessIdBeforeReload = _workerProcessId;
				_dataSession = ReliableChannelHelper.ExecuteReinitialize(this, channel.LoadData);
				_workerProcessId = _dataSession.WorkerProcessId;

				Logger.DoLog("Session:Reinitialize(): LoadData was called successfully.", AdapterHostName);

				// A changed SessionId with a different WorkerProcessId means a new worker process.
				// With the same WorkerProcessId, the adapter-side session was recreated instead.
				if (oldSessionId != SessionId)
				{
					Logger.DoLog(Logger.LogLevel.Info, _workerProcessId != workerProcessIdBeforeReload
					         ? "Session.Reinitialize({2}) got changed SessionId (this means a new worker process has started)! Previous SessionId: {0}, new SessionId: {1}, Previous WorkerProcessId: {3}, new WorkerProcessId: {4}"
					         : "Session.Reinitialize({2}) got changed SessionId but same worker process Id, the SPI Session must have been disposed and newly created! Previous SessionId: {0}, new SessionId: {1}",
					         oldSessionId, SessionId, this, workerProcessIdBeforeReload, _workerProcessId);
				}

				// Create and store the session
				SessionManager.RemoveAndAddSession(_address, SessionId, this, channel);
				Logger.DoLog("Session:Reinitialize({0}): SessionManager.RemoveAndAddSession finished.");

				// Cleanup all orphaned objects from caches
				ObjectCache.RemoveOrpanedObjectsFromCache();
				IdentityCache.RemoveOrpanedObjectsFromCache();
				FolderCache.RemoveOrpanedObjectsFromCache();

				Logger.DoLog("Session:Reinitialize({0}): Removed Orphans from caches.");

				// Reinitialize local Caches
				FolderCache.Reinitialize(_dataSession.FolderCount);
				IdentityCache.Reinitialize(_dataSession.IdentityCount);
				ObjectCache.Reinitialize();
				ObjectCache.HighestResourceId = _dataSession.MaxOIDInfo.ResourceIdCount - 1;

				Logger.DoLog("Session:Reinitialize({0}): Reinitialized caches.");

				// Create the ClientUpdateService
				if (this._clientUpdateService == null)
				{
					this._clientUpdateService = new ClientUpdateService(this);
					Logger.DoLog("Session:Reinitialize({0}): Created new ClientUpdateService.", AdapterHostName);
				}

				// Create the SubscriptionService
				if (this._subscriptionService == null)
				{
					this._subscriptionService = new Architecture.Notifications.SubscriptionService.SubscriptionService(this);
					Logger.DoLog("Session:Reinitialize({0}): Created new SubscriptionService.", AdapterHostName);
				}

				// Create the SystemMonitor
				if (this._systemMonitor == null)
				{
					this._systemMonitor = new SystemMonitor(this);
					Logger.DoLog("Session:Reinitialize({0}): Created new SystemMonitor.", AdapterHostName);
				}

				// Create or reinitialize the TransactionNotification Service
				if (this._transactionNotificationService == null)
				{
					this._transactionNotificationService = new Architecture.Notifications.TransactionNotificationService(this);
					this._transactionNotificationService.InitializeCallbackService();
					Logger.DoLog("Session:Reinitialize({0}): Created new TransactionNotificationService.", AdapterHostName);
				}
				else
				{
					TransactionNotificationService.Reinitialize();
					Logger.DoLog("Session:Reinitialize({0}): Reinitialized TransactionNotificationService.", AdapterHostName);
				}

				// New worker process detected, we have to clear the cookie here manually. This has to happen before the Channels will be opened
				ClientIdMessageInspector.Restart(true);

				// Marked alive only after the cookie reset, and before the managers reload over
				// the new channel.
				IsServiceAlive = true;

				// All three flags are true. The SecurityManager is reloaded in any case.
				InternalReloadManagers(true, true, true);
			}
			catch (Exception ex)
			{
				Logger.DoLog(Logger.LogLevel.Error, "Session.Reinitialize({0})  got exception: {1}", AdapterHostName, ex);
				throw;
			}
			finally
			{
				_bInitializing = false;
			}
		}

		/// <summary>
		/// A null mutex is ignored, and release failures are only logged.
		/// </summary>
		private static void ReleaseMutex(Mutex mutex)
		{
			try
			{
				mutex?.ReleaseMutex();
			}
			catch(Exception ex)
			{
				Logger.DoLog("ReleaseMutex(): Can not release mutex on Exception.", Logger.LogLevel.Error, ex);                
			}
		}

        /// <summary>
        /// Each nesting level took the mutex once, so each level must release it once. With
        /// rollback, every level is unwound: a count of 3 gives three ReleaseMutex calls and leaves
        /// the count at 0. Otherwise only one level is released. Errors are logged and never
        /// thrown.
        /// </summary>
        private void ReleaseTransactionLock(bool rollback = false, bool releaseMutex = true)
		{
			try
			{
				if (rollback)
				{
					while (_nTransactionCount > 0)
					{
						_nTransactionCount--;
						if (releaseMutex)
						{
							try
							{
								// ApplicationException means this thread no longer owns the mutex.
								// The count has already been decremented, so the loop still ends.
								_transactionMutex.ReleaseMutex();
							}
							catch (ApplicationException ae)
							{
								Logger.DoLog(Logger.LogLevel.Error, "### [{2}] ReleaseTransactionLock(rollback, releaseMutex = {3}) [{1}] TransactionCount: {0}, got exception since this thread does not own Mutex any more: " + ae, _nTransactionCount, Logger.CurrentThreadId, _transactionNumber, true);
							}
						}
					}

					Logger.DoLog("### [{2}] ReleaseTransactionLock(rollback, releaseMutex = {3}) [{1}] TransactionCount: {0}", _nTransactionCount, Logger.CurrentThreadId, _transactionNumber, releaseMutex);
				}
				else
				{
					_nTransactionCount--;
					if (releaseMutex)
					{
						try
						{
							_transactionMutex.ReleaseMutex();
						}
						catch (ApplicationException ae)
						{
							Logger.DoLog(Logger.LogLevel.Error, "### [{2}] ReleaseTransactionLock(rollback, releaseMutex = {3}) [{1}] TransactionCount: {0}, got exception since this thread does not own Mutex any more: " + ae, _nTransactionCount, Logger.CurrentThreadId, _transactionNumber, true);
						}
					}
					Logger.DoLog("### [{2}] ReleaseTransactionLock(releaseMutex = {3}) [{1}] , TransactionCount: {0}", _nTransactionCount, Logger.CurrentThreadId, _transactionNumber, releaseMutex);
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog(Logger.LogLevel.Warn, "### ReleaseTransactionLock({0}, releaseMutex = {3}) [{2}]: Got exception: " + ex, rollback, Logger.CurrentThreadId, _transactionNumber, releaseMutex);
			}
		}

		/// <summary>
		/// Deserializes the client cache into the caches
		/// </summary>
		private bool DeserializeResourceObjects()
		{
			// Captured before loading so that the log below can show the value before and after.
			long symbolicId = s_proxySymbolicId;
			bool bRet = false;
			string strFile = ResourceFilePath;
			FileStream fs = null;
			try
			{
				if (File.Exists(strFile))
				{
					// Let us use a buffered file
					fs = new FileStream(strFile, FileMode.Open);
					IFormatter formatter = new BinaryFormatter();

					ObjectCache.DeserializeResourceObjects(fs, formatter);

					bRet = true;
					fs.Close();
					fs = null;
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("Session:DeserializeResourceObjects(): Got exception!", Logger.LogLevel.Warn, ex);
				bRet = false;
			}
			finally
			{
				if (fs != null)
					fs.Close();

				if (!bRet)
				{
					try
					{
						File.Delete(strFile);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Session:DeserializeResourceObjects(): Got exception!", Logger.LogLevel.Warn, ex);
					}
				}
			}

			var counts = ObjectCache.StaticObjectsCount;
			Logger.DoLog(
			    "DeserializeResourceObjects() deserialized {0} server objects {1} nonserver objects and {2} collections. Next Symbolic id is now {3}, before it was {4}",
			    counts[0], counts[1], counts[2], s_proxySymbolicId, symbolicId);
			return bRet;
		}

		/// <summary>
		/// Serializes the client cache into the resource file
		/// </summary>
		private void SerializeResourceObjects()
		{
			FileStream fs = null;
			try
			{
				// Let us use a buffered file
				fs = new FileStream(ResourceFilePath, FileMode.Create);

				IFormatter formatter = new BinaryFormatter();

				ObjectCache.SerializeResourceObjects(fs, formatter);

				fs.Close();
				fs = null;
			}
			catch (Exception ex)
			{
				Logger.DoLog("SerializeResourceObjects(): Got exception!", Logger.LogLevel.Error, ex);
			}
			finally
			{
				if (fs != null)
					try
					{
						fs.Close();
					}
					catch (Exception ex)
					{
						Logger.DoLog("Session:SerializeResourceObjects(): Got exception!", Logger.LogLevel.Error, ex);
					}
				SidTranslator.SetDefaultAccesRightsForFile(ResourceFilePath);

				var counts = ObjectCache.StaticObjectsCount;
				Logger.DoLog(
					"SerializeResourceObjects() serialized {0} server objects {1} nonserver objects and {2} collections. Next Symbolic id is now {3}.",
				    counts[0], counts[1], counts[2], s_proxySymbolicId);
			}
		}

		/// <summary>
		/// The interval comes from CheckAliveFrequency, in milliseconds. The handler is added on
		/// every call.
		/// </summary>
		private void StartCheckAliveTimer()
		{
			//Force alive state to true, so we don't have to wait for CheckAliveFrequency until timer is first executed
			IsServiceAlive = true;
			_timerCheckAlive.Interval = (double)EndpointHelper.CheckAliveFrequency;
			_timerCheckAlive.Elapsed += new ElapsedEventHandler(timerCheckAlive_OnElapsed);
			_timerCheckAlive.Enabled = true;
		}

		/// <summary>
		/// Do the check in a method
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>		
		private void timerCheckAlive_OnElapsed(object sender, ElapsedEventArgs e)
		{
			// Timer callbacks can still arrive after Dispose, so a disposed session skips the
			// check.
			if (_bDisposed == false)
			{
				CheckAlive(false);
			}
		}
		#endregion  // private methods
	}
}
